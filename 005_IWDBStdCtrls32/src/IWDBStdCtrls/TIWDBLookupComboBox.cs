using System;

namespace IWDBStdCtrls
{
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using IWCompListbox;
    using IWTypes;
    using IWRenderContext;
    using IWHTMLTag;
    using IWAppForm;
    using IWGlobal;
    using IWControl;
    using IWColor;
    using IWCompEdit;
    using IWBaseHTMLInterfaces;
    using IWCompButton;
    using IWApplication;
    using IWXMLTag;

    /// <summary>
    ///  TIWDBLookupComboBox is an IWComboBox control that gets its displayed
    ///  values from a dataset.
    /// </summary>
    /// <remarks>
    ///  TIWDBLookupComboBox differs from TIWDBComboBox in that its items come
    ///  from the ListSource dataset and the key value of the selected item is
    ///  written to the DataField.
    /// </remarks>
    [TUnitName("IWDBStdCtrls")]
    public partial class TIWDBLookupComboBox : TIWCustomComboBox
    {

        /// <summary>
        ///  Stores a binding to the dataset for this control.
        /// </summary>
        internal TIWDataLink FDataLink = default(TIWDataLink);

        /// <summary>
        ///  Copy of the data used to populate the list
        /// </summary>
        protected internal Borland.Vcl.TStrings FKeyItems = default(Borland.Vcl.TStrings);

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
            this.FDataSource = Value;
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
        ///  Whether the component should be disabled when there are no items in
        ///  the list.
        /// </summary>
        /// <remarks>
        ///  Default value is True.
        /// </remarks>
        protected internal bool FDisableWhenEmpty = default(bool);

        [System.ComponentModel.Browsable(true)]
        public bool DisableWhenEmpty {
            get {
                return FDisableWhenEmpty;
            }
            [param: In]
            set {
                SetDisableWhenEmpty(value);
            }
        }

        internal void SetDisableWhenEmpty([In] bool Value)
        {
            // Invalidate only runs on a real change, so setting the same value does not cause a
            // needless re-render.
            if (FDisableWhenEmpty != Value)
            {
                FDisableWhenEmpty = Value;
                Invalidate();
            }
        }

        /// <summary>
        ///  Stores the field from the data set that specifies the value to
        ///  be stored in the dataset when a selection is made.
        /// </summary>
        protected internal string FKeyField = default(string);

        /// <summary>
        ///  Stores the field from the data set that specifies the value to
        ///  be stored in the dataset when a selection is made.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string KeyField {
            get {
                return FKeyField;
            }
            set {
                FKeyField = value;
            }
        }
        /// <summary>
        ///  Stores the field from the data set that specifies the value to
        ///  be displayed in the list.
        /// </summary>
        protected internal string FListField = default(string);

        /// <summary>
        ///  Stores the field from the data set that specifies the value to
        ///  be displayed in the list.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string ListField {
            get {
                return FListField;
            }
            set {
                FListField = value;
            }
        }
        /// <summary>
        ///  Specifies the dataset to be used to populate the ListField portion
        ///  of the list items
        /// </summary>
        protected internal Borland.Vcl.TDataSource FListSource = null;

        /// <summary>
        ///  Specifies the dataset to be used to populate the ListField portion
        ///  of the list items
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TDataSource ListSource {
            get {
                return FListSource;
            }
            set {
                FListSource = value;
            }
        }

        /// <summary>
        ///  Stores a value that has been set before the dataset has been
        ///  set.
        /// </summary>
        /// <remarks>
        ///  This field is used to hold the value before the dataset
        ///  has been filled in so that the correct item in the list can be set.
        /// </remarks>
        protected internal object FKeyValue = null;

        [System.ComponentModel.Browsable(false)]
        [Borland.Vcl.Variant]
        public object KeyValue {
            [return: Borland.Vcl.Variant]
            get {
                return GetKeyValue();
            }
            [param: In]
            [param: Borland.Vcl.Variant]
            set {
                SetKeyValue(value);
            }
        }

        [return: Borland.Vcl.Variant]
        internal object GetKeyValue()
        {
            object Result = default(object);
            Borland.Vcl.TField Temp = default(Borland.Vcl.TField);
            // FKeyItems runs parallel to Items; the guard covers the case where the key list is
            // shorter than the selected index, which yields -1.
            if (FItemIndex != -1)
            {
                if (FKeyItems.Count > FItemIndex)
                {
                    Result = Borland.Vcl.VariantHelper.op_Implicit(FKeyItems.get_Strings(FItemIndex));
                }
                else
                {
                    Result = Borland.Vcl.VariantHelper.op_Implicit((sbyte)(-1));
                }
            }
            else if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref Temp))
            {
                // When the binding is usable but nothing is selected, Null is returned rather than
                // the cached FKeyValue, because the field itself is the source of truth.
                Result = Borland.Vcl.Units.Variants.Null();
            }
            else
            {
                // The cached value is returned only while there is no usable binding, which lets a
                // key set before the data is connected be read back.
                Result = FKeyValue;
            }

            return Result;
        }

        internal void SetKeyValue([In] [Borland.Vcl.Variant] object Value)
        {
            // Selection matches the key's string form exactly, so a key whose text differs, such
            // as 1 and "01", leaves nothing selected.
            FItemIndex = FKeyItems.IndexOf(Borland.Vcl.VariantHelper.op_Implicit(Value));
            Borland.Vcl.TField Temp = default(Borland.Vcl.TField);
            // The value is cached only while unbound, so it can be applied once the dataset is
            // connected.
            if (!IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref Temp))
            {
                FKeyValue = Value;
            }
        }

        /// <summary>
        ///  The dataset being used for data binding must notify this control if it
        ///  is destroyed or is about to be destroyed.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            // Both sources are checked independently, because one component can serve as both the
            // DataSource and the ListSource.
            if (AOperation == TOperation.opRemove)
            {
                if (object.Equals(FDataSource, AComponent))
                {
                    FDataSource = null;
                }
                if (object.Equals(FListSource, AComponent))
                {
                    FListSource = null;
                }
            }
        }

        /// <summary>
        ///  Sets the text to be displayed in the control.
        /// </summary>
        protected internal override void SetValue([In] string AValue)
        {
            Borland.Vcl.TField Temp = default(Borland.Vcl.TField);
            // The index is captured before base.SetValue changes it, so a selection change can be
            // detected in the unbound branch.
            int SaveIndex = base.ItemIndex;
            string FSelected = default(string);

            // A post is applied only when unbound, when editable, or when the dataset is already
            // editing or inserting; otherwise the posted value is ignored entirely.
            if (FDataSource == null || base.Editable || FDataSource.State == Borland.Vcl.TDataSetState.dsEdit || FDataSource.State == Borland.Vcl.TDataSetState.dsInsert)
            {
                base.SetValue(AValue);
                if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref Temp))
                {
                    if (base.ItemIndex == -1)
                    {
                        // A single "\0" character marks no selection, because a real key could be
                        // the empty string.
                        FSelected = "\0";
                    }
                    else
                    {
                        FSelected = FKeyItems.get_Strings(base.ItemIndex);
                    }

                    // A null field is rewritten only if something is selected, any other field if
                    // its text differs from the chosen key; for example, a field holding "3" with
                    // key "5" chosen is set to "5".
                    if (Temp.IsNull ? string.CompareOrdinal(FSelected, "\0") != 0 : string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(Temp), FSelected) != 0)
                    {
                        FDataSource.Edit();
                        if (string.CompareOrdinal(FSelected, "\0") == 0)
                        {
                            // Deselecting clears the field to null instead of writing the marker
                            // character into it.
                            Temp.Clear();
                        }
                        else
                        {
                            Temp.Text = FSelected;
                        }
                    }
                }
                else if (base.ItemIndex != SaveIndex)
                {
                    if (base.ItemIndex == -1)
                    {
                        // Unbound, clearing the selection also clears the cached key, so a stale
                        // key does not come back on the next read.
                        FKeyValue = Borland.Vcl.Units.Variants.Null();
                    }
                }
            }
        }

        /// <summary>
        ///  Initializes a new instance of the TIWLookupComboBox class.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FDataLink = new TIWDataLink(this);
            // The key list has the same indexes as Items; entry i holds the key of displayed item
            // i.
            FKeyItems = new Borland.Vcl.TStringList();
            // must have this!
            FItemIndex = -1;
            FDataField = "";
            FKeyField = "";
            // DisableWhenEmpty defaults to true, to match the documented default.
            FDisableWhenEmpty = true;
            FListField = "";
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
                System.Object TMP_TempObj0 = FKeyItems;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TMP_TempObj0);
                this.FKeyItems = TMP_TempObj0 as Borland.Vcl.TStrings;
                base.Destroy();
                Disposed_ = true;
            }
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            CheckData();

            IWHTMLTag.TIWHTMLTag Result = default(IWHTMLTag.TIWHTMLTag);
            // With no items the control is either disabled, or a single selected placeholder
            // option with value -1 and the no-selection text is appended after the base render.
            if (base.Items.Count == 0)
            {
                if (FDisableWhenEmpty)
                {
                    // The control is disabled only for this render; Enabled is restored afterwards
                    // so it can be used once items appear.
                    bool SaveEnabled = base.Enabled;
                    base.Enabled = false;
                    Result = base.RenderHTML(AContext);
                    base.Enabled = SaveEnabled;
                }
                else
                {
                    Result = base.RenderHTML(AContext);
                    IWHTMLTag.TIWHTMLTag tag = Result.Contents.AddTag("OPTION", false);
                    tag.Add("SELECTED");
                    tag.AddIntegerParam("VALUE", -1);
                    tag.Contents.AddText(FNoSelectionText, false);
                }
            }
            else
            {
                Result = base.RenderHTML(AContext);
            }
            return Result;
        }

        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            CheckData();
            IWXMLTag.TIWXMLTag Result = base.RenderAsync(AContext);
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

        /// <summary>
        ///  Creates the combo box for the given owner.
        /// </summary>
        public TIWDBLookupComboBox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

} // namespace IWDBStdCtrls
