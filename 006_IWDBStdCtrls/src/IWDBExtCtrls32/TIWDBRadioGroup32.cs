using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWBaseLayoutComponent;
using IWBaseRenderContext;
using IWCompCheckbox;
using IWCompControlIterator;
using IWCompEdit;
using IWCompMemo;
using IWCompTextHTML;
using IWControl;
using IWControlHTMLRender;
using IWControlHTMLRenderInfo;
using IWControlRenderInfo;
using IWExtCtrls32;
using IWHTMLTag;
using IWLocale;
using IWMarkupLanguageTag;
using IWMiscConsts;
using IWModuleController;
using IWNETFileParser;
using IWRenderContext;
using IWRenderer;
using IWSchedTaskDefs;
using IWSchedTasks;
using IWServerSchedTasks;
using IWServerSessionSchedTasks;
using IWStyleRenderUtils;
using IWTypes;
using IWUtils;
using IWViewControl;
using IWVwExtCtrls32;
using IWDBCommon.Units;
using IWDBExtCtrls32.Units;
namespace IWDBExtCtrls32
{
    /// <summary>
    /// Provides a version of the TIWRadioGroup component that is data-aware :
    /// <br />The DataField property specifies the column in the database that
    /// will be displayed and optionally modified by this control.The DataSource
    /// property specifies the name of the data source component that points to
    /// the dataset and column that this control will sample the data from and
    /// optionally write new data to. The Values array specifies the strings
    /// that the different radio buttons can have. This means that a database
    /// column with a data type that is numeric or some other type that cannot be
    /// represented literally can be translated by this control to and from an
    /// arbitrary set of more user-meaningful strings. An item without a matching
    /// entry in the Values array stands for its own text.
    /// </summary>
    [TUnitName("IWDBExtCtrls32")]
    public class TIWDBRadioGroup32 : TIWCustomRadioGroup32, IIWInputControl
    {
        static TIWDBRadioGroup32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrls32.Units.IWDBExtCtrls32).TypeHandle);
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
        /// The FValues variable is <see langword="protected"/>
        /// </summary>
        protected internal TStringList FValues;
        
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
        /// The SetValues method is <see langword="protected"/>
        /// </summary>
        protected internal void SetValues([In] TStringList AValue)
        {
            FValues.Assign(AValue);
        }
        
        /// <summary>
        /// The SetValue method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void SetValue([In] string AValue)
        {
            TStringList LItems = default(TStringList);
            string LValue = "";
            TField LField = default(TField);
            
            base.SetValue(AValue);
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LField))
            {
                if (FItemIndex > (-1))
                {
                    LItems = FItems;
                    if (FValues.Count > FItemIndex)
                    {
                        LValue = FValues.get_Strings(FItemIndex);
                    }
                    else
                    {
                        LValue = FItems.get_Strings(FItemIndex);
                    }
                }
                else
                {
                    LValue = "";
                }
                if (string.Compare(IWDBCommon.Units.IWDBCommon.GetFieldText(LField), LValue) != 0)
                {
                    FDataSource.Edit();
                    LField.Text = LValue;
                }
            }
        }
        
        /// <summary>
        /// The InitControl method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FValues = new TStringList();
            FDataField = "";
        }
        
        /// <summary>
        /// The Destroy method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object LValues = FValues;
                SysUtils.FreeAndNil(ref LValues);
                FValues = LValues as TStringList;

                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The RenderHTML method is <see langword="public"/> and <see langword="override"/>
        /// </summary>
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag ResultValue = default(TIWHTMLTag);
            TField LField = default(TField);
            
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LField))
            {
                FItemIndex = FValues.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(LField));
                if (FItemIndex < 0)
                {
                    FItemIndex = FItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(LField));
                }
            }
            else
            {
                FItemIndex = -1;
            }
            ResultValue = base.RenderHTML(AContext);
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
        /// The Values property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TStringList Values
        {
            get
            {
                TStringList ResultValue = FValues;
                return ResultValue;
            }
            [param: In]
            set
            {
                SetValues(value);
            }
        }
        
        /// <summary>
        /// The Items property is <see langword="published"/>
        /// </summary>
        [BrowsableAttribute(true)]
        public TStringList Items
        {
            get
            {
                TStringList ResultValue = base.Items;
                return ResultValue;
            }
            set
            {
                base.Items = value;
            }
        }
        
        /// <summary>
        /// The Create method is <see langword="public"/> and <see langword="constructor"/>
        /// </summary>
        public TIWDBRadioGroup32(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        /// <summary>
        /// The ControlEncode method is <see langword="public"/>
        /// </summary>
        public TIWControlEncode get_ControlEncode()
        {
            TIWControlEncode ResultValue = base.ControlEncode;
            return ResultValue;
        }
        
        /// <summary>
        /// The ControlEncode method is <see langword="public"/>
        /// </summary>
        public void set_ControlEncode(TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }
        
        /// <summary>
        /// The SetFileValue method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void SetFileValue(THTTPFile AFile)
        {
            base.SetFileValue(AFile);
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
        /// The GetInputControlNames method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override void GetInputControlNames(TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        
        /// <summary>
        /// The IsForThisControl method is <see langword="protected"/> and <see langword="override"/>
        /// </summary>
        protected internal override bool IsForThisControl(string AName)
        {
            bool ResultValue = base.IsForThisControl(AName);
            return ResultValue;
        }
    }
}
