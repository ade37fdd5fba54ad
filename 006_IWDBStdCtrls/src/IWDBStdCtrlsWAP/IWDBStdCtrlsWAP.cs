using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces;
using IWBaseStyleRender;
using IWCompCheckboxWAP;
using IWCompEditWAP;
using IWCompLabelWAP;
using IWCompMemoWAP;
using IWCompTextHTMLWAP;
using IWNETFileParser;
using IWTypes;
using IWWAPContext;
using IWWAPHTMLTag;
using IWWAPInterfaces;
using IWWAPRenderer;
using IWWAPRenderContext;
using IWWAPRenderHTML;
using IWWAPWAPTag;
using IWWapTag;
using IWDBCommon.Units;
using IWDBStdCtrlsWAP.Units;
namespace IWDBStdCtrlsWAP
{
    /// <summary>
    /// Provides a version of the TIWLabelWAP component that is data-aware :
    /// <br />The DataField property specifies the column in the database that
    /// will be displayed by this control. The DataSource property specifies
    /// the name of the data source component that points to the dataset and
    /// column that this control will sample the data from.
    /// </summary>
    [TUnitName("IWDBStdCtrlsWAP")]
    public class TIWDBLabelWAP : TIWCustomLabelWAP
    {
        static TIWDBLabelWAP()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
        }
        
        /// <summary>
        /// The FDataField variable is <see langword="protected"/>
        /// </summary>
        protected internal string FDataField;
        
        /// <summary>
        /// The FDataSource variable is <see langword="protected"/>
        /// </summary>
        protected internal TDataSource FDataSource;
        
        /// <summary>
        /// The InitControl method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            Width = 80;
            Height = 20;
            FDataField = "";
        }
        
        /// <summary>
        /// The Notification method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove)
            {
                if (object.Equals(FDataSource, AComponent))
                {
                    FDataSource = null;
                }
            }
        }
        
        /// <summary>
        /// The Paint method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void Paint()
        {
            string LDataField = DataField;
            if (((LDataField == null) ? 0 : LDataField.Length) == 0)
            {
                Caption = Name;
            }
            else
            {
                Caption = DataField;
            }
            base.Paint();
        }
        
        /// <summary>
        /// The Destroy method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The RenderWap method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override TIWWAPTag RenderWap(TIWBaseWAPComponentContext AContext)
        {
            TIWWAPTag ResultValue = default(TIWWAPTag);
            TField LField = default(TField);
            
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LField))
            {
                if (LField is TDateTimeField)
                {
                    Caption = SysUtils.FormatDateTime(((TDateTimeField)(LField)).DisplayFormat, LField.AsDateTime);
                }
                else
                {
                    Caption = LField.DisplayText;
                }
            }
            else
            {
                Caption = "";
            }
            ResultValue = base.RenderWap(AContext);
            return ResultValue;
        }
        
        /// <summary>
        /// The AutoSize property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute((short)(-1))]
        public bool AutoSize
        {
            get
            {
                bool ResultValue = base.AutoSize;
                return ResultValue;
            }
            set
            {
                base.AutoSize = value;
            }
        }
        
        /// <summary>
        /// The DataField property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string ResultValue = FDataField;
                return ResultValue;
            }
            set
            {
                FDataField = value;
            }
        }
        
        /// <summary>
        /// The DataSource property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource ResultValue = FDataSource;
                return ResultValue;
            }
            set
            {
                FDataSource = value;
            }
        }
        
        /// <summary>
        /// The Create method is <see langword="public"/> and <see langword="constructor"/>
        /// </summary>
        public TIWDBLabelWAP(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
    }
    
    /// <summary>
    /// Provides a version of the TIWEditWAP component that is data-aware :
    /// <br />The DataField property specifies the column in the database that
    /// will be displayed and optionally modified by this control. The DataSource
    /// property specifies the name of the data source component that points to
    /// the dataset and column that this control will sample the data from and
    /// optionally write new data to.
    /// </summary>
    [TUnitName("IWDBStdCtrlsWAP")]
    public class TIWDBEditWAP : TIWCustomEditWAP, IIWInputControl
    {
        static TIWDBEditWAP()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrlsWAP.Units.IWDBStdCtrlsWAP).TypeHandle);
        }
        
        /// <summary>
        /// The FDataField variable is <see langword="protected"/>
        /// </summary>
        protected internal string FDataField;
        
        /// <summary>
        /// The FDataSource variable is <see langword="protected"/>
        /// </summary>
        protected internal TDataSource FDataSource;
        
        /// <summary>
        /// The Notification method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (AOperation == TOperation.opRemove)
            {
                if (object.Equals(FDataSource, AComponent))
                {
                    FDataSource = null;
                }
            }
        }
        
        /// <summary>
        /// The Paint method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void Paint()
        {
            Text = DataField;
            base.Paint();
        }
        
        /// <summary>
        /// The SetValue method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void SetValue([In] string AValue)
        {
            TField LField = default(TField);
            
            base.SetValue(AValue);
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LField))
            {
                if (string.Compare(IWDBCommon.Units.IWDBCommon.GetFieldText(LField), Text) != 0)
                {
                    FDataSource.Edit();
                    LField.Text = Text;
                }
            }
        }
        
        /// <summary>
        /// The InitControl method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FDataField = "";
        }
        
        /// <summary>
        /// The Destroy method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The RenderWap method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override TIWWAPTag RenderWap(TIWBaseWAPComponentContext AContext)
        {
            TIWWAPTag ResultValue = default(TIWWAPTag);
            TField LField = default(TField);
            
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LField))
            {
                TFieldType LFieldType = LField.DataType;
                if ((object.Equals(LFieldType, TFieldType.ftDate) || object.Equals(LFieldType, TFieldType.ftTime) || object.Equals(LFieldType, TFieldType.ftDateTime)))
                {
                    Text = LField.DisplayText;
                }
                else
                {
                    Text = IWDBCommon.Units.IWDBCommon.GetFieldText(LField);
                }
            }
            else
            {
                Text = "";
            }
            ResultValue = base.RenderWap(AContext);
            return ResultValue;
        }
        
        /// <summary>
        /// The DataField property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string ResultValue = FDataField;
                return ResultValue;
            }
            set
            {
                FDataField = value;
            }
        }
        
        /// <summary>
        /// The DataSource property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TDataSource DataSource
        {
            get
            {
                TDataSource ResultValue = FDataSource;
                return ResultValue;
            }
            set
            {
                FDataSource = value;
            }
        }
        
        /// <summary>
        /// The PasswordPrompt property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public bool PasswordPrompt
        {
            get
            {
                bool ResultValue = base.PasswordPrompt;
                return ResultValue;
            }
            set
            {
                base.PasswordPrompt = value;
            }
        }
        
        /// <summary>
        /// The Required property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public bool Required
        {
            get
            {
                bool ResultValue = base.Required;
                return ResultValue;
            }
            set
            {
                base.Required = value;
            }
        }
        
        /// <summary>
        /// The Create method is <see langword="public"/> and <see langword="constructor"/>
        /// </summary>
        public TIWDBEditWAP(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        /// <summary>
        /// The ControlEncode method is <see langword="protected"/>
        /// </summary>
        protected internal TIWControlEncode get_ControlEncode()
        {
            TIWControlEncode ResultValue = base.ControlEncode;
            return ResultValue;
        }
        
        /// <summary>
        /// The ControlEncode method is <see langword="protected"/>
        /// </summary>
        protected internal void set_ControlEncode(TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }
        
        /// <summary>
        /// The SetFileValue method is <see langword="protected"/>
        /// </summary>
        protected internal void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }
        void IIWInputControl.SetFileValue(THTTPFile AFile)
        {
            this.SetFileValue(AFile);
        }
        
        /// <summary>
        /// The Editable method is <see langword="protected"/>
        /// </summary>
        protected internal bool get_Editable()
        {
            bool ResultValue = base.Editable;
            return ResultValue;
        }
        
        /// <summary>
        /// The Editable method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }
        
        /// <summary>
        /// The NonEditableAsLabel method is <see langword="protected"/>
        /// </summary>
        protected internal bool get_NonEditableAsLabel()
        {
            bool ResultValue = base.NonEditableAsLabel;
            return ResultValue;
        }
        
        /// <summary>
        /// The NonEditableAsLabel method is <see langword="protected"/>
        /// </summary>
        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }
        
        /// <summary>
        /// The GetInputControlNames method is <see langword="protected"/>
        /// </summary>
        protected internal void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        void IIWInputControl.GetInputControlNames(TStringList ANames)
        {
            this.GetInputControlNames(ANames);
        }
        
        /// <summary>
        /// The IsForThisControl method is <see langword="protected"/>
        /// </summary>
        protected internal bool IsForThisControl(string AName)
        {
            bool ResultValue = base.IsForThisControl(AName);
            return ResultValue;
        }
        bool IIWInputControl.IsForThisControl(string AName)
        {
            return this.IsForThisControl(AName);
        }
    }
}
