using System;

namespace IWDBStdCtrls
{
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using IWCompListbox;
    using IWRenderContext;
    using IWHTMLTag;
    using IWGlobal;
    using IWControl;
    using IWColor;
    using IWTypes;
    using IWAppForm;

    /// <summary>
    ///  A listbox control that gets its list of values from a database field.
    /// </summary>
    /// <remarks>
    ///  TIWDBListbox is similar to TIWCustomListbox, except that TIWDBListbox
    ///  gets the values for its list items from a database field.
    /// </remarks>
    [TUnitName("IWDBStdCtrls")]
    public partial class TIWDBListbox : TIWCustomListbox
    {

        /// <summary>
        ///  Encapsulates all of the information TIWDBListbox needs to get the
        ///  values for its items and to write the selected value to the
        ///  database.
        /// </summary>
        internal TIWDataLink FDataLink = default(TIWDataLink);

        /// <summary>
        ///  Trims values from the beginning and ending of the value.
        /// </summary>
        protected internal bool FTrimValues = default(bool);

        /// <summary>
        ///  Trims values from the beginning and ending of the value.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool TrimValues {
            get {
                return FTrimValues;
            }
            set {
                FTrimValues = value;
            }
        }

        /// <summary>
        ///  Determines if the UI will reflect any changes in the connected
        ///  dataset.
        /// </summary>
        protected internal bool FAutoEditable = default(bool);

        /// <summary>
        ///  Determines if the UI will reflect any changes in the connected
        ///  dataset.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool AutoEditable {
            get {
                return FAutoEditable;
            }
            set {
                FAutoEditable = value;
            }
        }
        protected internal string FDataField = default(string);

        /// <summary>
        ///  Determines which database field to use to populate the Items.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string DataField {
            get {
                return FDataField;
            }
            set {
                FDataField = value;
            }
        }
        /// <summary>
        ///  Specifies the data source whose value is to be displayed by this
        ///  listbox.
        /// </summary>
        protected internal Borland.Vcl.TDataSource FDataSource = null;

        internal void SetDataSource([In] Borland.Vcl.TDataSource Value)
        {
            FDataSource = Value;
            FDataLink.DataSource = FDataSource;
        }

        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TDataSource DataSource {
            get {
                return FDataSource;
            }
            [param: In]
            set {
                SetDataSource(value);
            }
        }

        /// <summary>
        ///  The dataset being used for data binding must notify this control if it
        ///  is destroyed or is about to be destroyed.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove && object.Equals(FDataSource, AComponent))
            {
                FDataSource = null;
            }
        }

        /// <summary>
        ///  Writes the selected value to the data field.
        /// </summary>
        protected internal override void SetValue([In] string AValue)
        {
            // The base call runs first so that FItemIndex already reflects the value posted from
            // the browser before it is written to the field.
            base.SetValue(AValue);
            Borland.Vcl.TStringList ItemsCopy = default(Borland.Vcl.TStringList);
            string selValue = default(string);
            Borland.Vcl.TField DataFld = default(Borland.Vcl.TField);

            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref DataFld))
            {
                // No selection writes an empty string into the field, not null; this listbox never
                // calls Clear on the field.
                if (FItemIndex > -1)
                {
                    ItemsCopy = Items;
                    if (base.ItemsHaveValues)
                    {
                        // With "name=value" items the value part is stored, for example "Red=R"
                        // stores "R" while the list shows "Red".
                        selValue = ItemsCopy.get_Values(ItemsCopy.get_Names(FItemIndex));
                    }
                    else
                    {
                        selValue = ItemsCopy.get_Strings(FItemIndex);
                    }
                }
                else
                {
                    selValue = "";
                }

                // The dataset is put into edit mode only when the text differs, so posting back an
                // unchanged selection does not start an edit on the record.
                if (string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(DataFld), selValue) != 0)
                {
                    FDataSource.Edit();
                    DataFld.Text = selValue;
                }
            }
        }

        /// <summary>
        ///  Initializes a new instance of the TIWDBListbox class.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            // TrimValues defaults to true, so field text with leading or trailing blanks still
            // matches a list item.
            FTrimValues = true;
            FDataLink = new TIWDataLink(this);
            FDataField = "";
        }

        /// <summary>
        ///  Selects the item that matches the value of the data field.
        /// </summary>
        protected internal virtual void CheckData()
        {
            int TmpIdx = default(int);
            Borland.Vcl.TField DataFld = default(Borland.Vcl.TField);

            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref DataFld))
            {
                if (base.ItemsHaveValues)
                {
                    // This starts at no selection, so if no item's value part matches the field,
                    // nothing ends up selected.
                    FItemIndex = -1;
                    string FieldValue = SWSystem.Units.SWSystem.iif(
                        TrimValues,
                        SysUtils.Trim(IWDBCommon.Units.IWDBCommon.GetFieldText(DataFld)),
                        IWDBCommon.Units.IWDBCommon.GetFieldText(DataFld));

                    int basetmp = 0;
                    // The loop below is an inclusive scan from 0 to Count - 1; the bound is raised
                    // by one so the do-while stops after the last index, and an empty list skips
                    // the loop entirely.
                    int basesel = Items.Count - 1;
                    TmpIdx = basetmp;
                    if (basesel >= TmpIdx)
                    {
                        basesel++;
                        do
                        {
                            // The match is ordinal and case-sensitive, and it is made against the
                            // value part only; the first match wins if several items share a
                            // value.
                            if (string.CompareOrdinal(Items.get_Values(Items.get_Names(TmpIdx)), FieldValue) == 0)
                            {
                                FItemIndex = TmpIdx;
                                break;
                            }

                            TmpIdx++;
                        }
                        while (TmpIdx != basesel);
                    }
                }

                else
                {
                    // Without name=value pairs the whole item text is matched with IndexOf, and
                    // IndexOf returns -1 when nothing matches.
                    FItemIndex = Items.IndexOf(
                        SWSystem.Units.SWSystem.iif(
                        TrimValues, SysUtils.Trim(IWDBCommon.Units.IWDBCommon.GetFieldText(DataFld)),
                        IWDBCommon.Units.IWDBCommon.GetFieldText(DataFld)));
                    // Editable follows the dataset's edit state only in this branch; in the
                    // name=value branch above AutoEditable is not applied.
                    if (AutoEditable)
                    {
                        base.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
                    }
                }
            }

            else
            {
                // Without a usable binding, AutoEditable forces the list read-only so the user
                // cannot make a selection that has nowhere to be saved.
                FItemIndex = -1;
                if (AutoEditable)
                {
                    base.Editable = false;
                }
            }
        }

        /// <summary>
        ///  Frees the data link component.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                System.Object TMP_TempObj = FDataLink;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TMP_TempObj);
                this.FDataLink = TMP_TempObj as TIWDataLink;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        ///  Updates the item index for the currently selected item.
        /// </summary>
        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            // The selection is recomputed from the field before each render, which overrides any
            // ItemIndex that was set in code since the last render.
            CheckData();
            IWXMLTag.TIWXMLTag Result = default(IWXMLTag.TIWXMLTag);
            Result = base.RenderAsync(AContext);
            return Result;
        }

        /// <summary>
        ///  Updates the item index for the currently selected item.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            CheckData();
            IWHTMLTag.TIWHTMLTag Result = default(IWHTMLTag.TIWHTMLTag);
            Result = base.RenderHTML(AContext);
            return Result;
        }

        /// <summary>
        ///  Gets or sets a string that specifies a unique name for use by other
        ///  components to identify this component.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new string FriendlyName {
            get {
                string Result = default(string);
                Result = base.FriendlyName;
                return Result;
            }
            set {
                base.FriendlyName = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TStringList Items {
            get {
                return base.Items;
            }
            set {
                base.Items = value;
            }
        }

        /// <summary>
        ///  Gets or sets the index of the selected item.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public new int ItemIndex {
            get {
                int Result = default(int);
                Result = base.ItemIndex;
                return Result;
            }
            set {
                base.ItemIndex = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public new bool Sorted {
            get {
                bool Result = default(bool);
                Result = base.Sorted;
                return Result;
            }
            set {
                base.Sorted = value;
            }
        }

        /// <summary>
        ///  Creates the listbox for the given owner.
        /// </summary>
        public TIWDBListbox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

} // namespace IWDBStdCtrls
