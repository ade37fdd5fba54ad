/*
 * Four data-aware web controls that bind a checkbox, a combo box, an edit and a label to one named
 * field of a data source. During rendering, each control resolves its field through
 * CheckDataSource and copies the field's text into its own state before the base class renders.
 * The three input controls also write back in SetValue, putting the data source into edit mode
 * only when the submitted value differs from the current field text. With AutoEditable set,
 * editability follows the dataset's edit mode and becomes false when no field resolves, and each
 * control drops its data source in Notification when that component is removed.
 */
namespace IWDBStdCtrls32
{
    using System;
    
    
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls32")]
    public class TIWDBCheckBox32 : IWCompCheckbox32.TIWCustomCheckBox32, IWBaseInterfaces.IIWInputControl
    {
        
        protected internal bool FAutoEditable;
        
        protected internal string FDataField;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        /// <summary>
        /// Text written to the field when the box is checked, and matched against the field text,
        /// ignoring case, to decide the checked state when rendering.
        /// </summary>
        protected internal string FValueChecked;
        
        protected internal string FValueUnchecked;
        
        /// <summary>
        /// Clears the data-source reference when that component is removed, so later
        /// CheckDataSource calls do not use a removed component.
        /// </summary>
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (((AOperation == Borland.Vcl.TOperation.opRemove) 
                        && object.Equals(this.FDataSource, AComponent)))
            {
                this.FDataSource = null;
            }
        }
        
        /// <summary>
        /// Also invalidates the control so it repaints with the new field name; the other controls'
        /// DataField setters only store the value.
        /// </summary>
        protected internal void SetDataField([System.Runtime.InteropServices.In()] string AValue)
        {
            this.FDataField = AValue;
            this.Invalidate();
        }
        
        /// <summary>
        /// The base runs first, and then FChecked picks ValueChecked or ValueUnchecked as the value
        /// to store. The comparison ignores case, so a field whose text differs only in letter case
        /// is left unchanged and Edit is not called.
        /// </summary>
        protected internal override void SetValue([System.Runtime.InteropServices.In()] string AValue)
        {
            base.SetValue(AValue);
            string fieldValue;
            Borland.Vcl.TField field = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref field))
            {
                fieldValue = SWSystem.Units.SWSystem.iif(this.FChecked, this.ValueChecked, this.ValueUnchecked);
                if ((Borland.Vcl.Units.SysUtils.AnsiSameText(IWDBCommon.Units.IWDBCommon.GetFieldText(field), fieldValue) == false))
                {
                    // Edit is called before the assignment so the dataset is in edit mode when the
                    // field text changes.
                    this.FDataSource.Edit();
                    field.Text = fieldValue;
                }
            }
        }
        
        /// <summary>
        /// Sets the default checked and unchecked strings and an empty field name, so an
        /// unconfigured checkbox is bound to no field.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            this.ValueChecked = System.String.Intern("True\0");
            this.ValueUnchecked = System.String.Intern("False\0");
            this.FDataField = "";
        }
        
        /// <summary>
        /// Checked only when the field text equals ValueChecked, ignoring case; any other text,
        /// including ValueUnchecked, renders unchecked, and so does an unresolved field.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag result;
            Borland.Vcl.TField field = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref field))
            {
                this.FChecked = Borland.Vcl.Units.SysUtils.AnsiSameText(this.ValueChecked, IWDBCommon.Units.IWDBCommon.GetFieldText(field));
                // With AutoEditable, the box is editable only while the dataset is in edit mode;
                // otherwise the Editable value set by the user is kept.
                if (this.AutoEditable)
                {
                    this.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet);
                }
            }
            else
            {
                this.FChecked = false;
                if (this.AutoEditable)
                {
                    this.Editable = false;
                }
            }
            result = base.RenderHTML(AContext);
            return result;
        }
        
        /// <summary>
        /// The Disposed_ flag makes repeated Destroy calls run the base destruction only once.
        /// </summary>
        public override void Destroy()
        {
            if ((this.Disposed_ == false))
            {
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool AutoEditable
        {
            get
            {
                bool result = this.FAutoEditable;
                return result;
            }
            set
            {
                this.FAutoEditable = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string result = this.FDataField;
                return result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                this.SetDataField(value);
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource result = this.FDataSource;
                return result;
            }
            set
            {
                this.FDataSource = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public string ValueChecked
        {
            get
            {
                string result = this.FValueChecked;
                return result;
            }
            set
            {
                this.FValueChecked = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public string ValueUnchecked
        {
            get
            {
                string result = this.FValueUnchecked;
                return result;
            }
            set
            {
                this.FValueUnchecked = value;
            }
        }
        
        static TIWDBCheckBox32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }
        
        public TIWDBCheckBox32(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        /// <summary>
        /// This accessor and the ones after it only forward to the base members of the same name,
        /// without adding behaviour.
        /// </summary>
        public IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode result = base.ControlEncode;
            return result;
        }
        
        public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }
        
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }
        
        protected internal bool get_Editable()
        {
            bool result = base.Editable;
            return result;
        }
        
        protected internal override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }
        
        protected internal bool get_NonEditableAsLabel()
        {
            bool result = base.NonEditableAsLabel;
            return result;
        }
        
        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }
        
        protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        
        protected internal override bool IsForThisControl(string AName)
        {
            bool result = base.IsForThisControl(AName);
            return result;
        }
    }
    
    /// <summary>
    /// Combo box whose selection is matched to the field text when rendering and whose selected
    /// item text is written back when the form is submitted.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls32")]
    public class TIWDBComboBox32 : IWCompListbox32.TIWCustomComboBox32, IWBaseInterfaces.IIWInputControl
    {
        
        protected internal bool FAutoEditable;
        
        protected internal string FDataField;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (((AOperation == Borland.Vcl.TOperation.opRemove) 
                        && object.Equals(this.FDataSource, AComponent)))
            {
                this.FDataSource = null;
            }
        }
        
        /// <summary>
        /// Chooses the text to store: the value part of the selected name=value entry when
        /// ItemsHaveValues is set, the whole item otherwise, and an empty string when nothing is
        /// selected.
        /// </summary>
        protected internal override void SetValue([System.Runtime.InteropServices.In()] string AValue)
        {
            base.SetValue(AValue);
            Borland.Vcl.TStringList items;
            string value;
            Borland.Vcl.TField field = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref field))
            {
                if ((this.FItemIndex > -1))
                {
                    items = this.Items;
                    if (this.ItemsHaveValues)
                    {
                        value = items.get_Values(items.get_Names(this.FItemIndex));
                    }
                    else
                    {
                        value = this.Items.get_Strings(this.FItemIndex);
                    }
                }
                else
                {
                    value = "";
                }
                // Writes only when the chosen text differs from the field text, compared
                // case-sensitively, and is not empty, so submitting with no selection never clears
                // the field.
                if (((Borland.Delphi.Units.System.CompStr(IWDBCommon.Units.IWDBCommon.GetFieldText(field), value) != 0) 
                            && (Borland.Delphi.Units.System.CompStr(value, "") != 0)))
                {
                    this.FDataSource.Edit();
                    field.Text = value;
                }
            }
        }
        
        protected internal override void InitControl()
        {
            base.InitControl();
            this.FDataField = "";
        }
        
        public override void Destroy()
        {
            if ((this.Disposed_ == false))
            {
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag result;
            Borland.Vcl.TField field = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref field))
            {
                // First looks for an item whose whole text equals the field text; with
                // ItemsHaveValues, the loop below replaces this result.
                this.FItemIndex = this.Items.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(field));
                if (this.ItemsHaveValues)
                {
                    // SetValue stores the value part of a name=value item, so that part is matched.
                    this.FItemIndex = -1;
                    // Stops at the first match. For example, with items A=1 and B=2 and a field
                    // text of 2, FItemIndex becomes 1; if nothing matches, it stays -1.
                    for (int i = 0; (i < this.Items.Count) && (this.FItemIndex == -1); i++)
                    {
                        if (string.CompareOrdinal(this.Items.get_Values(this.Items.get_Names(i)), IWDBCommon.Units.IWDBCommon.GetFieldText(field)) == 0)
                        {
                            this.FItemIndex = i;
                        }
                    }
                }
                if (this.AutoEditable)
                {
                    this.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet);
                }
            }
            else
            {
                // With no resolvable field, nothing is selected, and AutoEditable makes the combo
                // box read-only.
                this.FItemIndex = -1;
                if (this.AutoEditable)
                {
                    this.Editable = false;
                }
            }
            result = base.RenderHTML(AContext);
            return result;
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool AutoEditable
        {
            get
            {
                bool result = this.FAutoEditable;
                return result;
            }
            set
            {
                this.FAutoEditable = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string result = this.FDataField;
                return result;
            }
            set
            {
                this.FDataField = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource result = this.FDataSource;
                return result;
            }
            set
            {
                this.FDataSource = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public int ItemIndex
        {
            get
            {
                int result = base.ItemIndex;
                return result;
            }
            set
            {
                base.ItemIndex = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TStringList Items
        {
            get
            {
                Borland.Vcl.TStringList result = base.Items;
                return result;
            }
            set
            {
                base.Items = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool Sorted
        {
            get
            {
                bool result = base.Sorted;
                return result;
            }
            set
            {
                base.Sorted = value;
            }
        }
        
        /// <summary>
        /// Forces the unit's class initializer to run before the class is first used.
        /// </summary>
        static TIWDBComboBox32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }
        
        public TIWDBComboBox32(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        public IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode result = base.ControlEncode;
            return result;
        }
        
        public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }
        
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }
        
        public bool get_Editable()
        {
            bool result = base.Editable;
            return result;
        }
        
        public override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }
        
        protected internal bool get_NonEditableAsLabel()
        {
            bool result = base.NonEditableAsLabel;
            return result;
        }
        
        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }
        
        protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        
        protected internal override bool IsForThisControl(string AName)
        {
            bool result = base.IsForThisControl(AName);
            return result;
        }
    }
    
    /// <summary>
    /// Edit box that shows the bound field's text and writes the submitted text back to that field.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls32")]
    public class TIWDBEdit32 : IWCompEdit32.TIWCustomEdit32, IWBaseInterfaces.IIWInputControl
    {
        
        protected internal bool FAutoEditable;
        
        protected internal string FDataField;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (((AOperation == Borland.Vcl.TOperation.opRemove) 
                        && object.Equals(this.FDataSource, AComponent)))
            {
                this.FDataSource = null;
            }
        }
        
        /// <summary>
        /// Each paint sets the displayed text to the DataField name before the base paints.
        /// </summary>
        protected internal override void Paint()
        {
            this.Text = this.DataField;
            base.Paint();
        }
        
        /// <summary>
        /// Writes back only when the submitted Text differs from the field text, compared
        /// case-sensitively; an unresolved field is ignored.
        /// </summary>
        protected internal override void SetValue([System.Runtime.InteropServices.In()] string AValue)
        {
            base.SetValue(AValue);
            Borland.Vcl.TField field = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref field))
            {
                if ((Borland.Delphi.Units.System.CompStr(IWDBCommon.Units.IWDBCommon.GetFieldText(field), this.Text) != 0))
                {
                    this.FDataSource.Edit();
                    field.Text = this.Text;
                }
            }
        }
        
        protected internal override void InitControl()
        {
            base.InitControl();
            this.FDataField = "";
        }
        
        public override void Destroy()
        {
            if ((this.Disposed_ == false))
            {
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag result;
            Borland.Vcl.TField field = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref field))
            {
                if (this.AutoEditable)
                {
                    this.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet);
                }
                // While editable, only date, time and date-time fields show their display text,
                // and every other type shows the text from GetFieldText. A read-only edit always
                // shows the display text.
                if (this.Editable)
                {
                    Borland.Vcl.TFieldType dataType = field.DataType;
                    // Relies on ftDate, ftTime and ftDateTime following one another in the enum,
                    // so this range test covers exactly those three types.
                    if (((dataType >= Borland.Vcl.TFieldType.ftDate) 
                                && (dataType <= Borland.Vcl.TFieldType.ftDateTime)))
                    {
                        this.Text = field.DisplayText;
                    }
                    else
                    {
                        this.Text = IWDBCommon.Units.IWDBCommon.GetFieldText(field);
                    }
                }
                else
                {
                    this.Text = field.DisplayText;
                }
            }
            else
            {
                // With no resolvable field the text is cleared, so a value from an earlier render
                // is not shown.
                this.Text = "";
                if (this.AutoEditable)
                {
                    this.Editable = false;
                }
            }
            result = base.RenderHTML(AContext);
            return result;
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool AutoEditable
        {
            get
            {
                bool result = this.FAutoEditable;
                return result;
            }
            set
            {
                this.FAutoEditable = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string result = this.FDataField;
                return result;
            }
            set
            {
                this.FDataField = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource result = this.FDataSource;
                return result;
            }
            set
            {
                this.FDataSource = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool PasswordPrompt
        {
            get
            {
                bool result = base.PasswordPrompt;
                return result;
            }
            [param: System.Runtime.InteropServices.In()]
            set
            {
                base.PasswordPrompt = value;
            }
        }
        
        /// <summary>
        /// Forces the unit's class initializer to run before the class is first used.
        /// </summary>
        static TIWDBEdit32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }
        
        public TIWDBEdit32(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        public IWTypes.TIWControlEncode get_ControlEncode()
        {
            IWTypes.TIWControlEncode result = base.ControlEncode;
            return result;
        }
        
        public void set_ControlEncode(IWTypes.TIWControlEncode AValue)
        {
            base.ControlEncode = AValue;
        }
        
        protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
        {
            base.SetFileValue(AFile);
        }
        
        protected internal bool get_Editable()
        {
            bool result = base.Editable;
            return result;
        }
        
        protected internal override void set_Editable(bool aValue)
        {
            base.Editable = aValue;
        }
        
        protected internal bool get_NonEditableAsLabel()
        {
            bool result = base.NonEditableAsLabel;
            return result;
        }
        
        protected internal void set_NonEditableAsLabel(bool AValue)
        {
            base.NonEditableAsLabel = AValue;
        }
        
        protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
        {
            base.GetInputControlNames(ANames);
        }
        
        protected internal override bool IsForThisControl(string AName)
        {
            bool result = base.IsForThisControl(AName);
            return result;
        }
    }
    
    /// <summary>
    /// Read-only label whose caption shows the bound field's text; it has no write-back path.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls32")]
    public class TIWDBLabel32 : IWCompLabel32.TIWCustomLabel32
    {
        
        protected internal string FDataField;
        
        protected internal Borland.Vcl.TDataSource FDataSource;
        
        protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (((AOperation == Borland.Vcl.TOperation.opRemove) 
                        && object.Equals(this.FDataSource, AComponent)))
            {
                this.FDataSource = null;
            }
        }
        
        /// <summary>
        /// When painted, the caption shows the DataField name, or the component's Name when no
        /// field is set.
        /// </summary>
        protected internal override void Paint()
        {
            string dataField = this.DataField;
            if (string.IsNullOrEmpty(dataField))
            {
                this.Caption = this.Name;
            }
            else
            {
                this.Caption = this.DataField;
            }
            base.Paint();
        }
        
        protected internal override void InitControl()
        {
            base.InitControl();
            this.FDataField = "";
        }
        
        public override void Destroy()
        {
            if ((this.Disposed_ == false))
            {
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag result;
            Borland.Vcl.TField field = null;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource, this.DataField, ref field))
            {
                // Date-time fields are formatted explicitly with the field's DisplayFormat; every
                // other field uses its display text.
                if ((field is Borland.Vcl.TDateTimeField))
                {
                    this.Caption = Borland.Vcl.Units.SysUtils.FormatDateTime((field as Borland.Vcl.TDateTimeField).DisplayFormat, field.AsDateTime);
                }
                else
                {
                    this.Caption = field.DisplayText;
                }
            }
            else
            {
                // An unresolved field produces an empty caption instead of keeping the previous
                // one.
                this.Caption = "";
            }
            result = base.RenderHTML(AContext);
            return result;
        }
        
        [System.ComponentModel.DefaultValueAttribute(((short)(-1))), System.ComponentModel.BrowsableAttribute(true)]
        public bool AutoSize
        {
            get
            {
                bool result = base.AutoSize;
                return result;
            }
            set
            {
                base.AutoSize = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public string DataField
        {
            get
            {
                string result = this.FDataField;
                return result;
            }
            set
            {
                this.FDataField = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TDataSource DataSource
        {
            get
            {
                Borland.Vcl.TDataSource result = this.FDataSource;
                return result;
            }
            set
            {
                this.FDataSource = value;
            }
        }
        
        /// <summary>
        /// Forces the unit's class initializer to run before the class is first used.
        /// </summary>
        static TIWDBLabel32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls32.Units.IWDBStdCtrls32).TypeHandle);
        }
        
        public TIWDBLabel32(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
    }
}
