/*
 * Shared base for WAP list and combo controls that keeps a string list of items and a selected
 * index, and renders them as a WML select element or, when not editable, as a label. The item list
 * is created lazily on first access, and its change event invalidates the control, so any edit to
 * the items causes a redraw. Items may be plain text or name=value pairs, chosen by
 * ItemsHaveValues, which changes how Text and the renderers read each item. FItemIndex uses -1 for
 * no selection. Outside loading, the setter ignores values at or above the item count.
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
    using IWCompLabelWAP;
    using IWBaseWAPControl;
    using IWBaseControl;
    using IWBaseInterfaces;
    using IWWAPRenderContext;

    [TUnitName("IWCompListBoxWAP")]
    public class TIWCustomListComboWAP : TIWCustomControlWAP, IIWTabOrder {
        /// <summary>
        /// Backing list; it stays null until GetItems creates it, and Dispose frees it.
        /// </summary>
        internal TStringList FItems;
        /// <summary>
        /// Selected position; -1 means nothing is selected.
        /// </summary>
        protected internal int FItemIndex;
        protected internal bool FItemsHaveValues;
        /// <summary>
        /// Text for the placeholder entry that renderers add when nothing is selected or selection
        /// is optional.
        /// </summary>
        protected internal string FNoSelectionText;
        protected internal bool FRequireSelection;

        /// <summary>
        /// While loading, the value is stored unchecked, since the items may not be loaded yet.
        /// Otherwise a value at or above Items.Count is silently ignored; e.g. with 3 items, 5
        /// leaves the index unchanged. There is no lower-bound check, so -1 is always accepted.
        /// </summary>
        internal void SetItemIndex(int c) {
            if (this.isLoading) {
                this.FItemIndex = c;
            }
            else if (c < this.Items.Count) {
                this.FItemIndex = c;
                this.Invalidate();
            }
        }

        internal void SetItems([System.Runtime.InteropServices.In] TStringList c) {
            // The selection is cleared when the new list is empty or shorter than the current one;
            // e.g. 5 items at index 4 replaced by 3 items gives -1. A list of equal or greater
            // length keeps the index even if a different item now sits there.
            if (c.Count == 0 || c.Count < this.Items.Count) {
                this.FItemIndex = -1;
            }
            // Assign copies the contents into the existing list, so the OnChange handler set in
            // InitItems stays attached.
            this.Items.Assign(c);
            this.Invalidate();
        }

        internal void ItemsChanged(object Sender) {
            this.Invalidate();
        }

        protected internal virtual void InitItems() {
            this.FItems = new TStringList();
            // Wiring OnChange to ItemsChanged makes every change to the list invalidate the
            // control.
            this.FItems.OnChange = this.ItemsChanged;
        }

        /// <summary>
        /// Returns the selected item's value part when ItemsHaveValues is set, else its whole
        /// string; e.g. items "a=1","b=2" at index 1 give "2". An out-of-range index returns an
        /// empty string.
        /// </summary>
        [return: TCaption]
        protected internal override string getText() {
            string S;
            if (this.ItemIndex > -1 && this.ItemIndex < this.Items.Count) {
                if (this.ItemsHaveValues) {
                    S = this.Items.get_Values(this.Items.get_Names(this.ItemIndex));
                }
                else {
                    S = this.Items.get_Strings(this.ItemIndex);
                }
            }
            else {
                S = "";
            }
            return S;
        }

        protected internal void SetItemsHaveValues([System.Runtime.InteropServices.In] bool Value) {
            this.FItemsHaveValues = Value;
            this.Invalidate();
        }

        protected internal override void InitControl() {
            base.InitControl();
            this.FItemIndex = -1;
            // Editable and RequireSelection are set through their properties, so the virtual
            // SetRequireSelection runs and overrides of it see this default.
            this.Editable = true;
            this.RequireSelection = true;
            this.FNoSelectionText = string.Intern("");
        }

        protected internal virtual void SetRequireSelection([System.Runtime.InteropServices.In] bool AValue) {
            // Only stores the flag; unlike SetItemsHaveValues, it does not invalidate the control.
            this.FRequireSelection = AValue;
        }

        protected internal TStringList GetItems() {
            // Because of lazy creation, Items never returns null to callers, even before InitItems
            // has run.
            if (this.FItems == null) {
                this.InitItems();
            }
            TStringList TRefParam = this.FItems;
            return TRefParam;
        }

        protected override void Dispose(bool ADispose) {
            object temp;
            // The list is freed and the field set to null before base disposal.
            temp = this.FItems;
            SysUtils.FreeAndNil(ref temp);
            this.FItems = temp as TStringList;
            base.Dispose(ADispose);
        }

        protected TStringList Items {
            get {
                TStringList TRefParam = this.GetItems();
                return TRefParam;
            }
            [param: System.Runtime.InteropServices.In]
            set {
                this.SetItems(value);
            }
        }

        protected int ItemIndex {
            get {
                int TRefParam = this.FItemIndex;
                return TRefParam;
            }
            set {
                this.SetItemIndex(value);
            }
        }

        /// <summary>
        /// Editable controls get a select tag built here; read-only ones are rendered through a
        /// temporary label. On failure the partial tag is freed and the exception rethrown.
        /// </summary>
        public TIWWAPTag RenderWML(TIWBaseWAPComponentContext AContext, TSelectControlType ASelectControlType) {
            TIWWAPTag @Result = null;
            if (this.Editable) {
                @Result = new TIWWAPTag(string.Intern("select"), TIWCloseTag.ctdFull, null, 0);
                try {
                    @Result.AddStringParam(string.Intern("name"), this.Name);
                    @Result.AddStringParam(string.Intern("title"), this.Caption);
                    // The listbox and checkbox variants allow multiple selection; the combobox
                    // variant does not.
                    if (ASelectControlType == TSelectControlType.sctListbox || ASelectControlType == TSelectControlType.sctCheckBox) {
                        @Result.AddStringParam(string.Intern("multiple"), string.Intern("true"));
                    }
                    // selecteditemnumber is written only when an item is selected.
                    if (this.ItemIndex >= 0) {
                        @Result.AddIntegerParam(string.Intern("selecteditemnumber"), this.ItemIndex);
                    }
                    @Result.AddIntegerParam(string.Intern("tobarder"), (int)this.TabOrder);
                    if (this.Items.Count > 0) {
                        // The noselect placeholder, carrying id -1 and FNoSelectionText, appears
                        // when nothing is selected or selection is optional, except for the
                        // checkbox variant.
                        if (this.FItemIndex == -1 || !this.RequireSelection) {
                            if (ASelectControlType != TSelectControlType.sctCheckBox) {
                                TIWMarkupLanguageTag V = @Result.Contents.AddTag(string.Intern("noselect"), false);
                                V.AddIntegerParam(string.Intern("id"), -1);
                                V.Contents.AddText(this.FNoSelectionText, false);
                            }
                        }
                        int i = 0;
                        int last0 = this.Items.Count - 1;
                        int i0 = i;
                        if (last0 >= i0) {
                            last0 += 1;
                            do {
                                string tmpLine = this.Items.get_Strings(i0);
                                string tmpValue = "";
                                // With values, SWStrings.Fetch splits the item at '=', and the
                                // part it returns becomes the display text.
                                if (this.ItemsHaveValues) {
                                    tmpValue = tmpLine;
                                    tmpLine = SWStrings.Fetch(ref tmpValue, string.Intern("="), true, true);
                                }
                                else {
                                    tmpValue = SysUtils.IntToStr(i0);
                                }
                                // Each option's value is written as its decimal index, e.g. "0"
                                // for the first item.
                                tmpValue = SysUtils.IntToStr(i0);
                                TIWMarkupLanguageTag selectItem = @Result.Contents.AddTag(string.Intern("option"), false);
                                selectItem.AddStringParam(string.Intern("value"), tmpValue);
                                // Unlike RenderWAP in the combo box, the display text is added
                                // here without TextToWML.
                                selectItem.Contents.AddText(tmpLine, false);
                                i0 += 1;
                            } while (i0 != last0);
                        }
                    }
                    else {
                        // An empty list still yields a select tag, with empty text content.
                        @Result.Contents.AddText("", false);
                    }
                } catch (Exception E) {
                    object _ex = E is RuntimeWrappedException ? ((RuntimeWrappedException)E).WrappedException : E;
                    Borland.Delphi.Units.System.ExceptObject = _ex;
                    object temp_object_;
                    temp_object_ = @Result;
                    SysUtils.FreeAndNil(ref temp_object_);
                    @Result = temp_object_ as TIWWAPTag;
                    throw;
                }
            }
            else {
                // Read-only rendering uses a temporary label that carries this control's name,
                // extra tag params and size. Its caption is the full string of the selected item,
                // including any "=value" part, or empty when nothing is selected.
                TIWLabelWAP tmpLabelWAP;
                tmpLabelWAP = new TIWLabelWAP(this);
                try {
                    tmpLabelWAP.Name = this.Name;
                    tmpLabelWAP.ExtraTagParams.Assign(this.ExtraTagParams);
                    tmpLabelWAP.Width = this.Width;
                    tmpLabelWAP.Height = this.Height;
                    tmpLabelWAP.Caption = "";
                    if (this.Items.Count > 0 && this.ItemIndex > -1) {
                        tmpLabelWAP.Caption = this.Items.get_Strings(this.ItemIndex);
                    }
                    @Result = tmpLabelWAP.RenderWAP(AContext);
                } finally {
                    tmpLabelWAP.Free();
                }
            }
            return @Result;
        }

        [Browsable(false)]
        public string Text {
            [return: TCaption]
            get {
                string TRefParam = this.getText();
                return TRefParam;
            }
            [param: System.Runtime.InteropServices.In]
            [param: TCaption]
            set {
                this.SetText(value);
            }
        }

        [Browsable(true)]
        public string NoSelectionText {
            get {
                string TRefParam = this.FNoSelectionText;
                return TRefParam;
            }
            set {
                this.FNoSelectionText = value;
            }
        }

        /// <summary>
        /// The tab order and caption accessors forward directly to the base class.
        /// </summary>
        [SpecialName]
        public TTabOrder get_TabOrder() {
            TTabOrder TRefParam = base.TabOrder;
            return TRefParam;
        }

        [SpecialName]
        public void set_TabOrder(TTabOrder AValue) {
            base.TabOrder = AValue;
        }

        [Browsable(true)]
        public bool RequireSelection {
            get {
                bool TRefParam = this.FRequireSelection;
                return TRefParam;
            }
            [param: System.Runtime.InteropServices.In]
            set {
                this.SetRequireSelection(value);
            }
        }

        [SpecialName]
        [return: TCaption]
        public string get_Caption() {
            string TRefParam = base.Caption;
            return TRefParam;
        }

        [SpecialName]
        public void set_Caption([System.Runtime.InteropServices.In] [TCaption] string Value) {
            base.Caption = Value;
        }

        public bool stored_Caption() {
            bool TRefParam = base.stored_Caption();
            return TRefParam;
        }

        [Browsable(true)]
        public bool ItemsHaveValues {
            get {
                bool TRefParam = this.FItemsHaveValues;
                return TRefParam;
            }
            [param: System.Runtime.InteropServices.In]
            set {
                this.SetItemsHaveValues(value);
            }
        }

        /// <summary>
        /// Runs the unit's class constructor first, so unit-level initialization is done before
        /// this type is used.
        /// </summary>
        static TIWCustomListComboWAP() {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompListBoxWAP).TypeHandle);
        }

        public TIWCustomListComboWAP(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        /// <summary>
        /// These tab order queries forward unchanged to the base implementation.
        /// </summary>
        protected internal TTabOrder get_RealTabOrder() {
            TTabOrder TRefParam = base.get_RealTabOrder();
            return TRefParam;
        }

        protected internal override bool get_ShouldRenderTabOrder() {
            bool TRefParam = base.get_ShouldRenderTabOrder();
            return TRefParam;
        }

        public override bool get_HasTabOrder() {
            bool TRefParam = base.get_HasTabOrder();
            return TRefParam;
        }
    }
}
