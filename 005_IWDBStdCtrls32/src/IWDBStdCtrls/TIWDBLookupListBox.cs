using System;
using Borland.Vcl;

namespace IWDBStdCtrls
{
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
    using IWXMLTag;
    using IWHTMLControls;

    /// <summary>
    ///  TIWDBLookupListBox lists the values of one field of a dataset and
    ///  stores the matching key value in a field of another dataset.
    /// </summary>
    /// <example>
    ///  A table, "People," might have the last names in the field
    ///  called LastName. You could use TIWDBLookupListBox then to list
    ///  the last name, but instead of posting the value of LastName to the
    ///  table, it could post the number corresponding to the last name and
    ///  save to another field in a different table.  This could be used
    ///  to keep track of changes in last name and cross-reference them to
    ///  existing database values.
    /// </example>
    [TUnitName("IWDBStdCtrls")]
    public partial class TIWDBLookupListBox : TIWCustomListbox
    {

        /// <summary>
        ///  Represents a binding to the dataset.
        /// </summary>
        internal TIWDataLink FDataLink = default(TIWDataLink);

        /// <summary>
        ///  Trimmed internal version of the keys for comparison purposes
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
        ///  Determines which database field is to be used to store the selected
        ///  value.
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
        ///  Determines which field to look at to determine what field is
        ///  to be used in this component.
        /// </summary>
        protected internal string FKeyField = default(string);

        /// <summary>
        ///  Determines which field to look at to determine what field is
        ///  to be used in this component.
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
        ///  Determines which field to look at to determine what field is
        ///  to be displayed in this component.
        /// </summary>
        protected internal string FListField = default(string);

        /// <summary>
        ///  Determines which field to look at to determine what field is
        ///  to be displayed in this component.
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
        ///  Determines what dataset is to be used for the items to be
        ///  displayed in the list.
        /// </summary>
        protected internal Borland.Vcl.TDataSource FListSource = null;

        /// <summary>
        ///  Determines what dataset is to be used for the items to be
        ///  displayed in the list.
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
        ///  The dataset being used for data binding must notify this control if it
        ///  is destroyed or is about to be destroyed.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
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
        ///  Captures the value set and writes it to the datacontrol.
        /// </summary>
        protected internal override void SetValue([In] string AValue)
        {
            base.SetValue(AValue);
            string Selected = default(string);
            Borland.Vcl.TField Temp = default(Borland.Vcl.TField);
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref Temp))
            {
                if (FItemIndex == -1)
                {
                    // A lone "\0" stands for no selection, which keeps it apart from a real empty
                    // key and makes the field be cleared to null.
                    Selected = "\0";
                }
                else
                {
                    Selected = FKeyItems.get_Strings(FItemIndex);
                }
                if (Temp.IsNull ? string.CompareOrdinal(Selected, "\0") != 0 : string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(Temp), Selected) != 0)
                {
                    // As in the combo box, edit mode starts only on a real difference between the
                    // field and the chosen key, so an unchanged post leaves the record alone.
                    FDataSource.Edit();
                    if (string.CompareOrdinal(Selected, "\0") == 0)
                    {
                        Temp.Clear();
                    }
                    else
                    {
                        Temp.Text = Selected;
                    }
                }
            }
        }

        /// <summary>
        ///  Initializes a new instance of the TIWLookupListBox class.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FDataLink = new TIWDataLink(this);
            FKeyItems = new Borland.Vcl.TStringList();
            FDataField = "";
            FKeyField = "";
            FListField = "";
        }

        /// <summary>
        /// 	Fills the list from the ListSource and selects the item whose key
        /// 	matches the value of the data field.
        /// </summary>
        protected internal virtual void CheckData()
        {
            Borland.Vcl.TField Temp = default(Borland.Vcl.TField);
            Borland.Vcl.TField FKeyFld = default(Borland.Vcl.TField);
            // Both lists are cleared together and rebuilt on every render, which keeps their
            // indexes aligned; the list is empty whenever the list binding fails.
            base.Items.Clear();
            FKeyItems.Clear();
            // The list and key fields must both resolve on ListSource before anything is loaded;
            // if either one fails, the list stays empty.
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, ListField, ref Temp) && IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, KeyField, ref FKeyFld))
            {
                // This walks the whole list dataset from the first record and leaves it positioned
                // at Eof; it has no limit on rows.
                FListSource.DataSet.First();
                while (!(FListSource.DataSet.Eof))
                {
                    // Display text and key are added in step, so index i in Items matches index i
                    // in FKeyItems.
                    base.Items.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(Temp));
                    FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(FKeyFld));
                    FListSource.DataSet.Next();
                }
            }
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref Temp))
            {
                // A null field selects nothing, instead of matching a list entry whose key text is
                // empty.
                if (Temp.IsNull)
                {
                    FItemIndex = -1;
                }
                else
                {
                    // Matching is by the exact key text; if the key is not found, the selection
                    // becomes -1.
                    FItemIndex = FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(Temp));
                }
                if (AutoEditable)
                {
                    base.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
                }
            }
            else if (AutoEditable)
            {
                base.Editable = false;
            }
        }

        /// <summary>
        ///  Frees the data link and the key list.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                System.Object TMP_TempObj = FDataLink;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TMP_TempObj);
                this.FDataLink = TMP_TempObj as TIWDataLink;
                TMP_TempObj = FKeyItems;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TMP_TempObj);
                this.FKeyItems = TMP_TempObj as Borland.Vcl.TStrings;
                base.Destroy();
                Disposed_ = true;
            }
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            CheckData();
            IWHTMLTag.TIWHTMLTag Result = default(IWHTMLTag.TIWHTMLTag);
            Result = base.RenderHTML(AContext);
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
        ///  Creates the list box for the given owner.
        /// </summary>
        public TIWDBLookupListBox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

} // namespace IWDBStdCtrls
