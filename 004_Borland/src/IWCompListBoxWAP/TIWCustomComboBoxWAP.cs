/*
 * Drop-down WAP selection control that turns a posted value into a selected item and renders its
 * items either through the shared WML renderer or as a one-row select tag. Form data reaches
 * SetValue through IIWInputControl. SetValue maps the text back to an index using the same value
 * scheme RenderWAP writes into each option: the part split off at '=' when ItemsHaveValues is set,
 * otherwise the item's position. Both methods work on the Items list and FItemIndex kept by
 * TIWCustomListComboWAP. The remaining members re-expose base members publicly or forward
 * interface calls to them.
 */
namespace IWCompListBoxWAP {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using SWStrings.Units;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWControlWAP;
    using IWWapTag;
    using IWMarkupLanguageTag;
    using IWLinkTagList;
    using IWColor;
    using IWBaseStylePublished;
    using IWVCLBaseControl;
    using IWCompLabelWAP;
    using IWBaseWAPControl;
    using IWBaseControl;
    using IWBaseInterfaces;
    using IWTypes;
    using IWNETFileParser;
    using IWWAPRenderContext;

    [TUnitName("IWCompListBoxWAP")]
    public class TIWCustomComboBoxWAP : TIWCustomListComboWAP, IIWInputControl {
        /// <summary>
        /// Runs after the base defaults (no selection, editable, selection required), then sets
        /// this control's default size on top of them.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            this.Height = 21;
            this.Width = 121;
        }

        protected internal virtual void SetValue([System.Runtime.InteropServices.In] string AValue) {
            // Parents that ask for update notification are told of the new value before the
            // selection is changed.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent)) {
                IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
            }
            int last0;
            int i0;
            string tmpValue = AValue;
            // With values, each item's value part is compared case-sensitively against the input
            // and the first match wins; e.g. items "Red=r","Blue=b" and input "b" give ItemIndex
            // 1, and duplicate values resolve to the earliest item.
            if (this.ItemsHaveValues) {
                int tempI;
                {
                    int last1 = this.Items.Count - 1;
                    tempI = 0;
                    last0 = last1;
                    i0 = tempI;
                    // The loop body runs only when the list has items; a break leaves i0 below
                    // Items.Count.
                    if (last0 >= i0) {
                        last0 += 1;
                        do {
                            if (SysUtils.CompareStr(tmpValue, this.Items.get_Values(this.Items.get_Names(i0))) == 0) {
                                this.ItemIndex = i0;
                                break;
                            }
                            i0 += 1;
                        } while (i0 != last0);
                    }
                }
                // i0 equals Items.Count only when nothing matched, including an empty list where
                // the loop is skipped and i0 stays 0; the selection is then cleared.
                if (i0 == this.Items.Count) {
                    this.ItemIndex = -1;
                    this.Invalidate();
                }
            }
            else {
                // Without values, the posted text carries the index: the part SWStrings.Fetch
                // returns for delimiter "X" is parsed, and text that is not a whole number gives
                // -1. Outside loading, SetItemIndex ignores a number at or above Items.Count, so
                // the previous selection stays.
                this.ItemIndex = SysUtils.StrToIntDef(SWStrings.Fetch(ref tmpValue, string.Intern("X"), true, true), -1);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Explicit interface members forward to the protected internal implementations, so callers
        /// holding the control as IIWInputControl reach the same code.
        /// </summary>
        void IIWInputControl.SetValue(string AValue) {
            this.SetValue(AValue);
        }

        public override TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext) {
            int last0;
            int i0;
            TIWWAPTag @Result = null;
            // Output type 0 is handed to RenderWML with the combobox variant; any other type
            // builds the select tag here.
            if (AContext.PageContext.OutputTagType == 0) {
                @Result = RenderWML(AContext, TSelectControlType.sctCombobox);
            }
            else {
                @Result = new TIWWAPTag(string.Intern("select"), null, 0);
                try {
                    @Result.AddStringParam(string.Intern("name"), this.Name);
                    // A size of 1 makes the select show a single row.
                    @Result.AddIntegerParam(string.Intern("size"), 1);
                    if (this.Items.Count > 0) {
                        // A placeholder option showing FNoSelectionText is added when nothing is
                        // selected or when selection is optional.
                        if (this.FItemIndex == -1 || !this.RequireSelection) {
                            TIWMarkupLanguageTag intOption = @Result.Contents.AddTag(string.Intern("option"), false);
                            intOption.AddStringParam(string.Intern("value"), string.Intern("never_use_this_value"));
                            intOption.AddIntegerParam(string.Intern("id"), -1);
                            intOption.Contents.AddText(this.FNoSelectionText, false);
                        }
                        int tempI;
                        {
                            int last1 = this.Items.Count - 1;
                            tempI = 0;
                            last0 = last1;
                            i0 = tempI;
                            if (last0 >= i0) {
                                last0 += 1;
                                do {
                                    string tmpLine = this.Items.get_Strings(i0);
                                    string tmpValue = "";
                                    // With values, SWStrings.Fetch splits the item at '='. The
                                    // part it returns becomes the visible text, and what it leaves
                                    // in tmpValue becomes the option value that SetValue later
                                    // compares against. Without values, the option value is the
                                    // index, e.g. the third item posts "2".
                                    if (this.ItemsHaveValues) {
                                        tmpValue = tmpLine;
                                        tmpLine = SWStrings.Fetch(ref tmpValue, string.Intern("="), true, true);
                                    }
                                    else {
                                        tmpValue = SysUtils.IntToStr(i0);
                                    }
                                    TIWMarkupLanguageTag selectItem = @Result.Contents.AddTag(string.Intern("option"), false);
                                    // Only the item at ItemIndex is marked selected; with
                                    // ItemIndex -1 no option is.
                                    if (this.ItemIndex == i0) {
                                        selectItem.AddStringParam(string.Intern("selected"), string.Intern("selected"));
                                    }
                                    selectItem.AddStringParam(string.Intern("value"), tmpValue);
                                    // The display text is passed through TextToWML before it is
                                    // added.
                                    selectItem.Contents.AddText(TIWBaseWAPControl.TextToWML(Borland.Delphi.Units.System.GetMetaFromObject(this), tmpLine, true, false), false);
                                    i0 += 1;
                                } while (i0 != last0);
                            }
                        }
                    }
                    else {
                        // An empty list still yields a select tag, with empty text content.
                        @Result.Contents.AddText("", false);
                    }
                } catch (Exception E) {
                    // The unwrapped exception is recorded in ExceptObject. The half-built tag is
                    // then freed and the exception rethrown, so no partial tag reaches the caller.
                    object _ex = E is RuntimeWrappedException ? ((RuntimeWrappedException)E).WrappedException : E;
                    Borland.Delphi.Units.System.ExceptObject = _ex;
                    object temp_object_;
                    temp_object_ = @Result;
                    SysUtils.FreeAndNil(ref temp_object_);
                    @Result = temp_object_ as TIWWAPTag;
                    throw;
                }
            }
            return @Result;
        }

        /// <summary>
        /// Items and ItemIndex are protected in the base class; these redeclarations make them
        /// public while hiding them from the property browser.
        /// </summary>
        [Browsable(false)]
        public new TStringList Items {
            get {
                TStringList TRefParam = base.Items;
                return TRefParam;
            }
            [param: System.Runtime.InteropServices.In]
            set {
                base.Items = value;
            }
        }

        [Browsable(false)]
        public new int ItemIndex {
            get {
                int TRefParam = base.ItemIndex;
                return TRefParam;
            }
            set {
                base.ItemIndex = value;
            }
        }

        [SpecialName]
        public bool get_Editable() {
            bool TRefParam = base.Editable;
            return TRefParam;
        }

        [SpecialName]
        public override void set_Editable(bool aValue) {
            base.Editable = aValue;
        }

        /// <summary>
        /// TabOrder is made public and shown in the property browser, with a default of -1.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)-1)]
        public new TTabOrder TabOrder {
            get {
                TTabOrder TRefParam = base.TabOrder;
                return TRefParam;
            }
            set {
                base.TabOrder = value;
            }
        }

        /// <summary>
        /// Runs the unit's class constructor first, so unit-level initialization is done before
        /// this type is used.
        /// </summary>
        static TIWCustomComboBoxWAP() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompListBoxWAP).TypeHandle);
        }

        public TIWCustomComboBoxWAP(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        protected internal TIWControlEncode get_ControlEncode() {
            TIWControlEncode TRefParam = base.ControlEncode;
            return TRefParam;
        }

        protected internal void set_ControlEncode(TIWControlEncode AValue) {
            base.ControlEncode = AValue;
        }

        protected internal void SetFileValue(THTTPFile AFile) {
            base.SetFileValue(AFile);
        }

        void IIWInputControl.SetFileValue(THTTPFile AFile) {
            this.SetFileValue(AFile);
        }

        protected internal bool get_NonEditableAsLabel() {
            bool TRefParam = base.NonEditableAsLabel;
            return TRefParam;
        }

        protected internal void set_NonEditableAsLabel(bool AValue) {
            base.NonEditableAsLabel = AValue;
        }

        protected internal void GetInputControlNames(TStringList ANames) {
            base.GetInputControlNames(ANames);
        }

        void IIWInputControl.GetInputControlNames(TStringList ANames) {
            this.GetInputControlNames(ANames);
        }

        protected internal bool IsForThisControl(string AName) {
            bool TRefParam = base.IsForThisControl(AName);
            return TRefParam;
        }

        bool IIWInputControl.IsForThisControl(string AName) {
            return this.IsForThisControl(AName);
        }
    }
}
