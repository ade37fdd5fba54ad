using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces;
using IWCompListbox32;
using IWCompMemo32;
using IWCompText32;
using IWDBCommon.Units;
using IWFont;
using IWHTMLTag;
using IWNETFileParser;
using IWRenderContext;
using IWTypes;
using System.ComponentModel;

namespace IWDBStdCtrls32
{
    [TUnitName("IWDBStdCtrls32")]
    public class TIWDBListbox32 : TIWCustomListbox32, IIWInputControl
    {
        protected internal bool FAutoEditable;
        protected internal string FDataField;
        protected internal TDataSource FDataSource;
        protected internal override void Notification(Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove && object.Equals((object)FDataSource, (object)AComponent))
            {
                FDataSource = null;
            }
        }

        protected internal override void SetValue([System.Runtime.InteropServices.In] string AValue)
        {
            base.SetValue(AValue);
            TField xfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xfield))
            {
                string xitem = "";
                if (FItemIndex > -1)
                {
                    TStringList xlItems = Items;
                    xitem = ItemsHaveValues ? ((TStrings)xlItems).get_Values(((TStrings)xlItems).get_Names(FItemIndex)) : ((TStrings)Items).get_Strings(FItemIndex);
                }
                if (string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(xfield), xitem) != 0)
                {
                    FDataSource.Edit();
                    xfield.Text = xitem;
                }
            }
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            FDataField = "";
        }

        override public void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }
        override public TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag xresult;
            TField xfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xfield))
            {
                FItemIndex = Items.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(xfield));
                if (ItemsHaveValues)
                {
                    // SetValue stores the value part of a name=value item, so that part is matched.
                    FItemIndex = -1;
                    for (int i = 0; (i < Items.Count) && (FItemIndex == -1); i++)
                    {
                        if (string.CompareOrdinal(((TStrings)Items).get_Values(((TStrings)Items).get_Names(i)), IWDBCommon.Units.IWDBCommon.GetFieldText(xfield)) == 0)
                        {
                            FItemIndex = i;
                        }
                    }
                }
                if (AutoEditable)
                {
                    base.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
                }
            }
            else
            {
                FItemIndex = -1;
                if (AutoEditable)
                {
                    base.Editable = false;
                }
            }
            xresult = base.RenderHTML(AContext);
            return xresult;
        }


        [BrowsableAttribute(true)]
        public bool AutoEditable
        {
            get
            {
                bool xresult = FAutoEditable;
                return xresult;
            }
            set
            {
                FAutoEditable = value;
            }
        }
        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string xresult = FDataField;
                return xresult;
            }
            set
            {
                FDataField = value;
            }
        }
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource xresult = FDataSource;
                return xresult;
            }
            set
            {
                FDataSource = value;
            }
        }
        [BrowsableAttribute(true)]
        public TStringList Items
        {
            get
            {
                TStringList xresult = base.Items;
                return xresult;
            }
            set
            {
                base.Items = value;
            }
        }
        [BrowsableAttribute(true)]
        public int ItemIndex
        {
            get
            {
                int xresult = base.ItemIndex;
                return xresult;
            }
            set
            {
                base.ItemIndex = value;
            }
        }
        [BrowsableAttribute(true)]
        public bool Sorted
        {
            get
            {
                bool xresult = base.Sorted;
                return xresult;
            }
            set
            {
                base.Sorted = value;
            }
        }

        public IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode xresult = base.ControlEncode;
            return xresult;
        }

        public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }

        public bool get_Editable()
        {
            bool xresult = base.Editable;
            return xresult;
        }

        public override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }

        protected internal bool get_NonEditableAsLabel()
        {
            bool xresult = base.NonEditableAsLabel;
            return xresult;
        }

        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }

        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }

        protected internal override bool IsForThisControl(string AName)
        {
            bool xresult = base.IsForThisControl(AName);
            return xresult;
        }

        static TIWDBListbox32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }

        public TIWDBListbox32(Component AOwner) : base(AOwner)
        {
        }
    }

    [TUnitName("IWDBStdCtrls32")]
    public class TIWDBLookupComboBox32 : TIWCustomComboBox32, IIWInputControl
    {
        protected internal bool FAutoEditable;
        protected internal string FDataField;
        protected internal TDataSource FDataSource;
        protected internal string FKeyField;
        protected internal TStrings FKeyItems;
        protected internal string FListField;
        protected internal TDataSource FListSource;
        protected internal override void Notification(Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove)
            {
                if (object.Equals((object)FDataSource, (object)AComponent))
                {
                    FDataSource = null;
                }
                if (object.Equals((object)FListSource, (object)AComponent))
                {
                    FListSource = null;
                }
            }
        }

        protected internal override void SetValue([System.Runtime.InteropServices.In] string AValue)
        {
            base.SetValue(AValue);
            string xitem;
            TField xfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xfield))
            {


                xitem = ItemIndex == -1 ? string.Intern(IWDBStdCtrls.StringDecoder.Decode("", 1109186662)) : FKeyItems.get_Strings(ItemIndex);
                if ((xfield.IsNull && string.CompareOrdinal(xitem, string.Intern(IWDBStdCtrls.StringDecoder.Decode("", 1625141092))) != 0) || string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(xfield), xitem) != 0)
                {
                    FDataSource.Edit();
                    if (string.CompareOrdinal(xitem, string.Intern(IWDBStdCtrls.StringDecoder.Decode("", 1282741492))) == 0)
                    {
                        xfield.Clear();
                    }
                    else
                    {
                        xfield.Text = xitem;
                    }
                }
            }
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            FKeyItems = new TStringList();
            FItemIndex = -1;
            FDataField = "";
            FListField = "";
            FKeyField = "";
        }

        override public void Destroy()
        {
            if (!Disposed_)
            {
                object xtmp = FKeyItems;
                SysUtils.FreeAndNil(ref xtmp);
                FKeyItems = xtmp as TStrings; ;
                base.Destroy();
                Disposed_ = true;
            }
        }
        override public TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {

            TIWHTMLTag xresult;
            ((TStrings)Items).Clear();
            FKeyItems.Clear();
            TField xtestField = null, xfield = null, xmfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, ListField, ref xtestField) && IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, KeyField, ref xfield))
            {
                FListSource.DataSet.First();
                while (!FListSource.DataSet.Eof)
                {
                    ((TStrings)Items).Add(IWDBCommon.Units.IWDBCommon.GetFieldText(xtestField));
                    FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(xfield));
                    FListSource.DataSet.Next();
                }
            }
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xmfield))
            {
                if (xmfield.IsNull)
                {
                    FItemIndex = -1;
                }
                else
                {
                    FItemIndex = FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(xmfield));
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
            xresult = base.RenderHTML(AContext);
            return xresult;
        }


        [BrowsableAttribute(true)]
        public bool AutoEditable
        {
            get
            {
                bool xresult = FAutoEditable;
                return xresult;
            }
            set
            {
                FAutoEditable = value;
            }
        }
        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string xresult = FDataField;
                return xresult;
            }
            set
            {
                FDataField = value;
            }
        }
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource xresult = FDataSource;
                return xresult;
            }
            set
            {
                FDataSource = value;
            }
        }
        [BrowsableAttribute(true)]
        public string KeyField
        {
            get
            {
                string xresult = FKeyField;
                return xresult;
            }
            set
            {
                FKeyField = value;
            }
        }
        [BrowsableAttribute(true)]
        public string ListField
        {
            get
            {
                string xresult = FListField;
                return xresult;
            }
            set
            {
                FListField = value;
            }
        }
        [BrowsableAttribute(true)]
        public TDataSource ListSource
        {
            get
            {
                TDataSource xresult = FListSource;
                return xresult;
            }
            set
            {
                FListSource = value;
            }
        }

        public IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode xresult = base.ControlEncode;
            return xresult;
        }

        public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }

        public bool get_Editable()
        {
            bool xresult = base.Editable;
            return xresult;
        }

        public override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }

        protected internal bool get_NonEditableAsLabel()
        {
            bool xresult = base.NonEditableAsLabel;
            return xresult;
        }

        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }

        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }

        protected internal override bool IsForThisControl(string AName)
        {
            bool xresult = base.IsForThisControl(AName);
            return xresult;
        }
        static TIWDBLookupComboBox32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }

        public TIWDBLookupComboBox32(Component AOwner) : base(AOwner)
        {
        }
    }

    [TUnitName("IWDBStdCtrls32")]
    public class TIWDBLookupListBox32 : TIWCustomListbox32, IIWInputControl
    {
        protected internal bool FAutoEditable;
        protected internal string FDataField;
        protected internal TDataSource FDataSource;
        protected internal string FKeyField;
        protected internal TStrings FKeyItems;
        protected internal string FListField;
        protected internal TDataSource FListSource;
        protected internal override void Notification(Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove)
            {
                if (object.Equals((object)FDataSource, (object)AComponent))
                {
                    FDataSource = null;
                }
                if (object.Equals((object)FListSource, (object)AComponent))
                {
                    FListSource = null;
                }
            }
        }

        protected internal override void SetValue([System.Runtime.InteropServices.In] string AValue)
        {
            string xitem;
            base.SetValue(AValue);

            TField xfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xfield))
            {
                if (FItemIndex == -1)
                {
                    xitem = string.Intern(IWDBStdCtrls.StringDecoder.Decode("", 1467490414));
                }
                else
                {
                    xitem = FKeyItems.get_Strings(FItemIndex);
                }
                if ((xfield.IsNull && string.CompareOrdinal(xitem, string.Intern(IWDBStdCtrls.StringDecoder.Decode("", 1062245593))) != 0) || string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(xfield), xitem) != 0)
                {
                    FDataSource.Edit();
                    if (string.CompareOrdinal(xitem, string.Intern(IWDBStdCtrls.StringDecoder.Decode("", 1298889478))) == 0)
                    {
                        xfield.Clear();
                    }
                    else
                    {
                        xfield.Text = xitem;
                    }
                }
            }
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            FKeyItems = new TStringList();
            FDataField = "";
            FKeyField = "";
            FListField = "";
        }

        override public void Destroy()
        {
            if (!Disposed_)
            {
                object xtmp = FKeyItems;
                SysUtils.FreeAndNil(ref xtmp);
                FKeyItems = xtmp as TStrings; ;
                base.Destroy();
                Disposed_ = true;
            }
        }
        override public TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag xresult;
            ((TStrings)Items).Clear();
            FKeyItems.Clear();
            TField xtestField = null, xfield = null, xmfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, ListField, ref xtestField) && IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, KeyField, ref xfield))
            {
                FListSource.DataSet.First();
                while (!FListSource.DataSet.Eof)
                {
                    ((TStrings)Items).Add(IWDBCommon.Units.IWDBCommon.GetFieldText(xtestField));
                    FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(xfield));
                    FListSource.DataSet.Next();
                }
            }
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xmfield))
            {
                if (xmfield.IsNull)
                {
                    FItemIndex = -1;
                }
                else
                {
                    FItemIndex = FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(xmfield));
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
            xresult = base.RenderHTML(AContext);
            return xresult;
        }


        [BrowsableAttribute(true)]
        public bool AutoEditable
        {
            get
            {
                bool xresult = FAutoEditable;
                return xresult;
            }
            set
            {
                FAutoEditable = value;
            }
        }
        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string xresult = FDataField;
                return xresult;
            }
            set
            {
                FDataField = value;
            }
        }
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource xresult = FDataSource;
                return xresult;
            }
            set
            {
                FDataSource = value;
            }
        }
        [BrowsableAttribute(true)]
        public string KeyField
        {
            get
            {
                string xresult = FKeyField;
                return xresult;
            }
            set
            {
                FKeyField = value;
            }
        }
        [BrowsableAttribute(true)]
        public string ListField
        {
            get
            {
                string xresult = FListField;
                return xresult;
            }
            set
            {
                FListField = value;
            }
        }
        [BrowsableAttribute(true)]
        public TDataSource ListSource
        {
            get
            {
                TDataSource xresult = FListSource;
                return xresult;
            }
            set
            {
                FListSource = value;
            }
        }

        public IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode xresult = base.ControlEncode;
            return xresult;
        }

        public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }

        public bool get_Editable()
        {
            bool xresult = base.Editable;
            return xresult;
        }

        public override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }

        protected internal bool get_NonEditableAsLabel()
        {
            bool xresult = base.NonEditableAsLabel;
            return xresult;
        }

        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }

        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }

        protected internal override bool IsForThisControl(string AName)
        {
            bool xresult = base.IsForThisControl(AName);
            return xresult;
        }
        static TIWDBLookupListBox32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }

        public TIWDBLookupListBox32(Component AOwner) : base(AOwner)
        {
        }
    }

    [TUnitName("IWDBStdCtrls32")]
    public class TIWDBMemo32 : TIWCustomMemo32, IIWInputControl
    {
        protected internal bool FAutoEditable;
        protected internal string FDataField;
        protected internal TDataSource FDataSource;
        protected internal override void Notification(Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove && object.Equals((object)FDataSource, (object)AComponent))
            {
                FDataSource = null;
            }
        }

        protected internal override void SetValue([System.Runtime.InteropServices.In] string AValue)
        {
            base.SetValue(AValue);
            TField xfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xfield) && string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(xfield), ((TIWCustomMemo32)this).Text) != 0)
            {
                FDataSource.Edit();
                xfield.AsString = ((TIWCustomMemo32)this).Text;
            }
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            FDataField = "";
        }

        override public void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }
        override public TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag xresult;
            TField xfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xfield))
            {
                ((TStrings)FLines).Text = IWDBCommon.Units.IWDBCommon.GetFieldText(xfield);
                FEndsWithCRLF = string.CompareOrdinal(((TStrings)FLines).Text, IWDBCommon.Units.IWDBCommon.GetFieldText(xfield)) == 0;
                if (AutoEditable)
                {
                    base.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
                }
            }
            else
            {
                ((TStrings)FLines).Clear();
                if (AutoEditable)
                {
                    base.Editable = false;
                }
            }
            xresult = base.RenderHTML(AContext);
            return xresult;
        }


        [BrowsableAttribute(true)]
        public bool AutoEditable
        {
            get
            {
                bool xresult = FAutoEditable;
                return xresult;
            }
            set
            {
                FAutoEditable = value;
            }
        }
        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string xresult = FDataField;
                return xresult;
            }
            set
            {
                FDataField = value;
            }
        }
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource xresult = FDataSource;
                return xresult;
            }
            set
            {
                FDataSource = value;
            }
        }

        public IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode xresult = base.ControlEncode;
            return xresult;
        }

        public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }

        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }

        public bool get_Editable()
        {
            bool xresult = base.Editable;
            return xresult;
        }

        public override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }

        protected internal bool get_NonEditableAsLabel()
        {
            bool xresult = base.NonEditableAsLabel;
            return xresult;
        }

        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }

        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }

        protected internal override bool IsForThisControl(string AName)
        {
            bool xresult = base.IsForThisControl(AName);
            return xresult;
        }
        static TIWDBMemo32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }

        public TIWDBMemo32(Component AOwner) : base(AOwner)
        {
        }
    }

    [TUnitName("IWDBStdCtrls32")]
    public class TIWDBText32 : TIWCustomText32
    {
        protected internal string FDataField;
        protected internal TDataSource FDataSource;
        protected internal override void Notification(Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove && object.Equals((object)FDataSource, (object)AComponent))
            {
                FDataSource = null;
            }
        }

        protected internal override void InitControl()
        {
            base.InitControl();
            FDataField = "";
        }

        override public void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }
        override public TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag xresult;
            TField xfield = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref xfield))
            {
                TFieldType xtype = xfield.DataType;
                if (xtype >= TFieldType.ftDate && xtype <= TFieldType.ftDateTime)
                {
                    ((TStrings)FLines).Text = xfield.DisplayText;
                }
                else
                {
                    ((TStrings)FLines).Text = IWDBCommon.Units.IWDBCommon.GetFieldText(xfield);
                }
            }
            else
            {
                ((TStrings)FLines).Clear();
            }
            xresult = base.RenderHTML(AContext);
            return xresult;
        }


        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string xresult = FDataField;
                return xresult;
            }
            set
            {
                FDataField = value;
            }
        }
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource xresult = FDataSource;
                return xresult;
            }
            set
            {
                FDataSource = value;
            }
        }
        [BrowsableAttribute(true)]
        public TIWFont WebFont
        {
            get
            {
                TIWFont xresult = base.WebFont;
                return xresult;
            }
            set
            {
                base.WebFont = value;
            }
        }
        [BrowsableAttribute(true)]
        public bool RawText
        {
            get
            {
                bool xresult = base.RawText;
                return xresult;
            }
            set
            {
                base.RawText = value;
            }
        }
        [BrowsableAttribute(true)]
        public bool WantReturns
        {
            get
            {
                bool xresult = base.WantReturns;
                return xresult;
            }
            set
            {
                base.WantReturns = value;
            }
        }
        static TIWDBText32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }

        public TIWDBText32(Component AOwner) : base(AOwner)
        {
        }
    }

    namespace Units
    {
        public class IWDBStdCtrls32
        {
        }
    }
}
