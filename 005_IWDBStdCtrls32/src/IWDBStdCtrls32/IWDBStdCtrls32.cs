/*
 * Data-aware web controls (check box, combo box, edit, label, list box) that show and edit one
 * field of a bound data source. Each stores DataSource and DataField; RenderHTML resolves the
 * field through CheckDataSource, copies its text into the checked flag, item index, text or
 * caption, and with AutoEditable sets Editable from the dataset's edit mode. The four input
 * controls override SetValue: after the base call they compare the control's state with the field
 * text and, only on a difference, call Edit on the source and assign the field's Text.
 * Notification clears DataSource when the linked component is removed.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseHTMLInterfaces;                                 ///Units
using IWBaseInterfaces;                                     ///Units
using IWBaseComponent;                                      ///Units
using IWCompButton32;                                       ///Units
using IWCompCheckbox32;                                     ///Units
using IWCompEdit32;                                         ///Units
using IWCompLabel32;                                        ///Units
using IWTypes;                                              ///Units
using IWCompListbox32;                                      ///Units
using IWContainer;                                          ///Units
using IWDBGrids;                                            ///Units
using IWDBCommon;                                           ///Units
using IWCompRectangle32;                                    ///Units
using IWControl;                                            ///Units
using IWException;                                          ///Units
using IWHTMLTag;                                            ///Units
using IWCompText;                                           ///Units
using IWAppForm;                                            ///Units
using IWVCLBaseContainer;                                   ///Units
using IWRenderContext;                                      ///Units
using IWNETFileParser;                                      ///Units

namespace IWDBStdCtrls32
{
	[TUnitName("IWDBStdCtrls32")]
	public partial class TIWDBCheckBox32 : TIWCustomCheckBox32, IIWInputControl
	{
		
		/// <summary>
		/// When true, each render makes the control editable only while the dataset is in edit
		/// mode, and read-only when the binding cannot be resolved.
		/// </summary>
		internal bool FAutoEditable;
		internal string FDataField;
		internal TDataSource FDataSource;
		/// <summary>
		/// Field text that renders as checked, compared ignoring case; SetValue writes it when the
		/// box is checked.
		/// </summary>
		internal string FValueChecked;
		/// <summary>
		/// Written by SetValue when the box is cleared; RenderHTML never reads it, so any field
		/// text other than ValueChecked renders unchecked.
		/// </summary>
		internal string FValueUnchecked;
		/// <summary>
		/// Calls Invalidate after storing the name; the other controls' DataField setters only
		/// store the value.
		/// </summary>
		internal void SetDataField(string AValue)
		{
			FDataField = AValue;
			Invalidate();
		}
		
		/// <summary>
		/// Forgets the bound source once it is removed, so no reference to the removed component is
		/// kept.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if ((AOperation == TOperation.opRemove) && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}
		
		/// <summary>
		/// After base.SetValue, FChecked is read as the box's state and mapped to ValueChecked or
		/// ValueUnchecked. The field is written only when its text differs ignoring case, so an
		/// unchanged box does not put the dataset into edit mode. Example: field text TRUE, box
		/// checked, ValueChecked true: AnsiSameText matches and nothing is written.
		/// </summary>
		protected internal override void SetValue(string AValue)
		{
			base.SetValue(AValue);
			string TempValue;
			TField TempField = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
			{
				TempValue = SWSystem.Units.SWSystem.iif(FChecked, ValueChecked, ValueUnchecked);
				if (!SysUtils.AnsiSameText(IWDBCommon.Units.IWDBCommon.GetFieldText(TempField), TempValue))
				{
					// Edit is called before the assignment so the field is written while the
					// dataset is in edit mode.
					FDataSource.Edit();
					TempField.Text = TempValue;
				}
			}
		}
		
		/// <summary>
		/// The defaults are lower case, but matching ignores case, so a field whose text is True
		/// renders checked.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			ValueChecked = "true";
			ValueUnchecked = "false";
			FDataField = "";
		}
		
		/// <summary>
		/// FChecked is recomputed from the field on every render, replacing any earlier state; an
		/// unresolved binding renders unchecked and, with AutoEditable, read-only.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result;
			TField TempField = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
			{
				FChecked = SysUtils.AnsiSameText(ValueChecked, IWDBCommon.Units.IWDBCommon.GetFieldText(TempField));
				if (AutoEditable)
				{
					Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
				}
			}
			else
			{
				FChecked = false;
				if (AutoEditable)
				{
					Editable = false;
				}
			}
			result = base.RenderHTML(AContext);
			return result;
		}
		
		/// <summary>
		/// The Disposed_ guard makes every call after the first do nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		[Browsable(true)]
		public bool AutoEditable
		{
			get { bool result; result = FAutoEditable; return result; }
			set { FAutoEditable = value; }
		}
		[Browsable(true)]
		public string DataField
		{
			get { string result; result = FDataField; return result; }
			set { SetDataField(value); }
		}
		[Browsable(true)]
		public TDataSource DataSource
		{
			get { TDataSource result; result = FDataSource; return result; }
			set { FDataSource = value; }
		}
		[Browsable(true)]
		public string ValueChecked
		{
			get { string result; result = FValueChecked; return result; }
			set { FValueChecked = value; }
		}
		[Browsable(true)]
		public string ValueUnchecked
		{
			get { string result; result = FValueUnchecked; return result; }
			set { FValueUnchecked = value; }
		}
		
		public TIWDBCheckBox32(Component AOwner): base(AOwner)
		{
		}
		
		public TIWControlEncode get_ControlEncode() { return base.ControlEncode; }
		public void set_ControlEncode(TIWControlEncode AValue) { base.ControlEncode = AValue; }
		/// <summary>
		/// The explicit interface members forward to the inherited properties through the accessors
		/// declared here and add no behaviour of their own.
		/// </summary>
		TIWControlEncode IIWInputControl.ControlEncode { get { return get_ControlEncode(); } set { set_ControlEncode(value); } }
		
		/// <summary>
		/// This override and those below only call the base implementation.
		/// </summary>
		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		
		protected new bool get_Editable() { return base.Editable; }
		protected internal override void set_Editable(bool aValue) { base.Editable = aValue; }
		protected new bool get_NonEditableAsLabel() { return base.NonEditableAsLabel; }
		protected new void set_NonEditableAsLabel(bool AValue) { base.NonEditableAsLabel = AValue; }
		
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		
		bool IIWInputControl.IsForThisControl(string AName) {return IsForThisControl(AName);}
		
		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
	}
	
	[TUnitName("IWDBStdCtrls32")]
	public partial class TIWDBComboBox32 : TIWCustomComboBox32, IIWInputControl
	{
		
		internal bool FAutoEditable;
		internal string FDataField;
		internal TDataSource FDataSource;
		
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if ((AOperation == TOperation.opRemove) && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}
		
		/// <summary>
		/// Derives the value to store from the selected item: with ItemsHaveValues, the value part
		/// of a name=value entry, otherwise the whole entry; no selection (-1) gives an empty
		/// string. Example: Items Red=R and Blue=B with index 1 yields B.
		/// </summary>
		protected internal override void SetValue(string AValue)
		{
			base.SetValue(AValue);
			TStringList TempList;
			string TempValue;
			TField TempField = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
			{
				if (FItemIndex > (-1))
				{
					TempList = Items;
					if (ItemsHaveValues)
					{
						TempValue = TempList.get_Values(TempList.get_Names(FItemIndex));
					}
					else
					{
						TempValue = Items.get_Strings(FItemIndex);
					}
				}
				else
				{
					TempValue = "";
				}
				// An empty value is never written, so clearing the selection or choosing an item
				// with an empty value leaves the field unchanged.
				if ((IWDBCommon.Units.IWDBCommon.GetFieldText(TempField) != TempValue) && (TempValue != ""))
				{
					FDataSource.Edit();
					TempField.Text = TempValue;
				}
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataField = "";
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Selects the item matching the field text: a whole-entry match by IndexOf or, with
		/// ItemsHaveValues, the entry whose value part matches. Example: Items Red=R and Blue=B
		/// with field text B select index 1, where IndexOf alone would give -1. An unresolved
		/// binding selects nothing.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result;
			TField TempField = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
			{
				FItemIndex = Items.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(TempField));
				if (ItemsHaveValues)
				{
					// SetValue stores the value part of a name=value item, so that part is matched.
					FItemIndex = -1;
					// The loop stops at the first match, so when two entries share a value the
					// earlier one is selected.
					for (int i = 0; (i < Items.Count) && (FItemIndex == -1); i++)
					{
						if (Items.get_Values(Items.get_Names(i)) == IWDBCommon.Units.IWDBCommon.GetFieldText(TempField))
						{
							FItemIndex = i;
						}
					}
				}
				if (AutoEditable)
				{
					Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
				}
			}
			else
			{
				FItemIndex = -1;
				if (AutoEditable)
				{
					Editable = false;
				}
			}
			result = base.RenderHTML(AContext);
			return result;
		}
		[Browsable(true)]
		public bool AutoEditable
		{
			get { bool result; result = FAutoEditable; return result; }
			set { FAutoEditable = value; }
		}
		[Browsable(true)]
		public string DataField
		{
			get { string result; result = FDataField; return result; }
			set { FDataField = value; }
		}
		[Browsable(true)]
		public TDataSource DataSource
		{
			get { TDataSource result; result = FDataSource; return result; }
			set { FDataSource = value; }
		}
		/// <summary>
		/// ItemIndex, Items and Sorted only forward to the inherited properties, exposed here as
		/// browsable.
		/// </summary>
		[Browsable(true)]
		public int ItemIndex
		{
			get { int result; result = base.ItemIndex; return result; }
			set { base.ItemIndex = value; }
		}
		[Browsable(true)]
		public TStringList Items
		{
			get { TStringList result; result = base.Items; return result; }
			set { base.Items = value; }
		}
		[Browsable(true)]
		public bool Sorted
		{
			get { bool result; result = base.Sorted; return result; }
			set { base.Sorted = value; }
		}
		
		public TIWDBComboBox32(Component AOwner): base(AOwner)
		{
		}
		
		public TIWControlEncode get_ControlEncode() { return base.ControlEncode; }
		public void set_ControlEncode(TIWControlEncode AValue) { base.ControlEncode = AValue; }
		TIWControlEncode IIWInputControl.ControlEncode { get { return get_ControlEncode(); } set { set_ControlEncode(value); } }
		
		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		
		public new bool get_Editable() { return base.Editable; }
		public override void set_Editable(bool aValue) { base.Editable = aValue; }
		protected internal new bool get_NonEditableAsLabel() { return base.NonEditableAsLabel; }
		protected internal new void set_NonEditableAsLabel(bool AValue) { base.NonEditableAsLabel = AValue; }
		
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		
		bool IIWInputControl.IsForThisControl(string AName) {return IsForThisControl(AName);}
		
		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
	}
	
	[TUnitName("IWDBStdCtrls32")]
	public partial class TIWDBEdit32 : TIWCustomEdit32, IIWInputControl
	{
		
		internal bool FAutoEditable;
		internal string FDataField;
		internal TDataSource FDataSource;
		
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if ((AOperation == TOperation.opRemove) && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}
		
		/// <summary>
		/// Sets the text to the DataField name before the base paints, so the painted control shows
		/// the bound field's name rather than data.
		/// </summary>
		protected internal override void Paint()
		{
			Text = DataField;
			base.Paint();
		}
		
		/// <summary>
		/// Compares the current Text with GetFieldText rather than DisplayText and writes only on a
		/// difference, calling Edit first.
		/// </summary>
		protected internal override void SetValue(string AValue)
		{
			base.SetValue(AValue);
			TField TempField = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField) && (IWDBCommon.Units.IWDBCommon.GetFieldText(TempField) != Text))
			{
				FDataSource.Edit();
				TempField.Text = Text;
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataField = "";
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// AutoEditable is applied first because the text choice depends on Editable. Editable
		/// controls show GetFieldText, except date and time fields, which show DisplayText;
		/// read-only controls always show DisplayText; an unresolved binding shows empty text.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TField TempField = default(TField);
			TIWHTMLTag result;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
			{
				if (AutoEditable)
				{
					Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
				}
				if (Editable)
				{
					switch (TempField.DataType)
					{
						case TFieldType.ftDate:
						case TFieldType.ftTime:
						case TFieldType.ftDateTime:
							{
								Text = TempField.DisplayText;
								break;
							}
						default:
							{
								Text = IWDBCommon.Units.IWDBCommon.GetFieldText(TempField);
								break;
							}
					}
				}
				else
				{
					Text = TempField.DisplayText;
				}
			}
			else
			{
				Text = "";
				if (AutoEditable)
				{
					Editable = false;
				}
			}
			result = base.RenderHTML(AContext);
			return result;
		}
		[Browsable(true)]
		public bool AutoEditable
		{
			get { bool result; result = FAutoEditable; return result; }
			set { FAutoEditable = value; }
		}
		[Browsable(true)]
		public string DataField
		{
			get { string result; result = FDataField; return result; }
			set { FDataField = value; }
		}
		[Browsable(true)]
		public TDataSource DataSource
		{
			get { TDataSource result; result = FDataSource; return result; }
			set { FDataSource = value; }
		}
		/// <summary>
		/// Forwards to the inherited password setting, exposed here as browsable.
		/// </summary>
		[Browsable(true)]
		public bool PasswordPrompt
		{
			get { bool result; result = base.PasswordPrompt; return result; }
			set { base.PasswordPrompt = value; }
		}
		
		public TIWDBEdit32(Component AOwner): base(AOwner)
		{
		}
		
		public TIWControlEncode get_ControlEncode() { return base.ControlEncode; }
		public void set_ControlEncode(TIWControlEncode AValue) { base.ControlEncode = AValue; }
		TIWControlEncode IIWInputControl.ControlEncode { get { return get_ControlEncode(); } set { set_ControlEncode(value); } }
		
		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		
		protected new bool get_Editable() { return base.Editable; }
		protected internal override void set_Editable(bool aValue) { base.Editable = aValue; }
		protected new bool get_NonEditableAsLabel() { return base.NonEditableAsLabel; }
		protected new void set_NonEditableAsLabel(bool AValue) { base.NonEditableAsLabel = AValue; }
		
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		
		bool IIWInputControl.IsForThisControl(string AName) {return IsForThisControl(AName);}
		
		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
	}
	
	[TUnitName("IWDBStdCtrls32")]
	public partial class TIWDBLabel32 : TIWCustomLabel32
	{
		
		internal string FDataField;
		internal TDataSource FDataSource;
		
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if ((AOperation == TOperation.opRemove) && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}
		
		/// <summary>
		/// Shows the bound field's name, or the component's Name when DataField is null or empty.
		/// </summary>
		protected internal override void Paint()
		{
			string LDataField = DataField;
			if ((LDataField?.Length ?? 0) == 0)
			{
				Caption = Name;
			}
			else
			{
				Caption = DataField;
			}
			base.Paint();
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataField = "";
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Date-time fields are formatted with the field's DisplayFormat applied to AsDateTime;
		/// other fields use DisplayText; an unresolved binding clears the caption. The label has no
		/// SetValue, so it only reads the field.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result;
			TField TempField = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
			{
				if (TempField is TDateTimeField)
				{
					Caption = SysUtils.FormatDateTime((TempField as TDateTimeField).DisplayFormat, TempField.AsDateTime);
				}
				else
				{
					Caption = TempField.DisplayText;
				}
			}
			else
			{
				Caption = "";
			}
			result = base.RenderHTML(AContext);
			return result;
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool AutoSize
		{
			get { bool result; result = base.AutoSize; return result; }
			set { base.AutoSize = value; }
		}
		[Browsable(true)]
		public string DataField
		{
			get { string result; result = FDataField; return result; }
			set { FDataField = value; }
		}
		[Browsable(true)]
		public TDataSource DataSource
		{
			get { TDataSource result; result = FDataSource; return result; }
			set { FDataSource = value; }
		}
		
		public TIWDBLabel32(Component AOwner): base(AOwner)
		{
		}
	}
	
	[TUnitName("IWDBStdCtrls32")]
	public partial class TIWDBListbox32 : TIWCustomListbox32, IIWInputControl
	{
		
		internal bool FAutoEditable;
		internal string FDataField;
		internal TDataSource FDataSource;
		
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if ((AOperation == TOperation.opRemove) && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}
		
		/// <summary>
		/// Same selection-to-value mapping as the combo box but without its empty-value check: with
		/// no selection, or an item whose value is empty, an empty string is written whenever the
		/// field text is not already empty. Example: field text R with index -1 calls Edit and
		/// writes an empty string.
		/// </summary>
		protected internal override void SetValue(string AValue)
		{
			base.SetValue(AValue);
			TStringList TempList;
			string TempValue;
			TField TempField = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
			{
				if (FItemIndex > (-1))
				{
					TempList = Items;
					if (ItemsHaveValues)
					{
						TempValue = TempList.get_Values(TempList.get_Names(FItemIndex));
					}
					else
					{
						TempValue = Items.get_Strings(FItemIndex);
					}
				}
				else
				{
					TempValue = "";
				}
				if (IWDBCommon.Units.IWDBCommon.GetFieldText(TempField) != TempValue)
				{
					FDataSource.Edit();
					TempField.Text = TempValue;
				}
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataField = "";
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Selects the item whose text (with values, whose value part) equals the field text, or
		/// none (-1) when unbound. With AutoEditable the list is editable only while the dataset is
		/// being edited.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag result;
			TField TempField = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref TempField))
			{
				// This whole-entry match stands only when ItemsHaveValues is false; otherwise the
				// loop below replaces it.
				FItemIndex = Items.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(TempField));
				if (ItemsHaveValues)
				{
					// SetValue stores the value part of a name=value item, so that part is matched.
					FItemIndex = -1;
					// Stops at the first matching value part, so duplicate values select the
					// earliest entry.
					for (int i = 0; (i < Items.Count) && (FItemIndex == -1); i++)
					{
						if (Items.get_Values(Items.get_Names(i)) == IWDBCommon.Units.IWDBCommon.GetFieldText(TempField))
						{
							FItemIndex = i;
						}
					}
				}
				if (AutoEditable)
				{
					Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
				}
			}
			else
			{
				FItemIndex = -1;
				if (AutoEditable)
				{
					Editable = false;
				}
			}
			result = base.RenderHTML(AContext);
			return result;
		}
		[Browsable(true)]
		public bool AutoEditable
		{
			get { bool result; result = FAutoEditable; return result; }
			set { FAutoEditable = value; }
		}
		[Browsable(true)]
		public string DataField
		{
			get { string result; result = FDataField; return result; }
			set { FDataField = value; }
		}
		[Browsable(true)]
		public TDataSource DataSource
		{
			get { TDataSource result; result = FDataSource; return result; }
			set { FDataSource = value; }
		}
		/// <summary>
		/// Items, ItemIndex and Sorted forward to the inherited properties.
		/// </summary>
		[Browsable(true)]
		public TStringList Items
		{
			get { TStringList result; result = base.Items; return result; }
			set { base.Items = value; }
		}
		[Browsable(true)]
		public int ItemIndex
		{
			get { int result; result = base.ItemIndex; return result; }
			set { base.ItemIndex = value; }
		}
		[Browsable(true)]
		public bool Sorted
		{
			get { bool result; result = base.Sorted; return result; }
			set { base.Sorted = value; }
		}
		
		public TIWDBListbox32(Component AOwner): base(AOwner)
		{
		}
		
		public TIWControlEncode get_ControlEncode() { return base.ControlEncode; }
		public void set_ControlEncode(TIWControlEncode AValue) { base.ControlEncode = AValue; }
		TIWControlEncode IIWInputControl.ControlEncode { get { return get_ControlEncode(); } set { set_ControlEncode(value); } }
		
		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		
		public new bool get_Editable() { return base.Editable; }
		public override void set_Editable(bool aValue) { base.Editable = aValue; }
		protected internal new bool get_NonEditableAsLabel() { return base.NonEditableAsLabel; }
		protected internal new void set_NonEditableAsLabel(bool AValue) { base.NonEditableAsLabel = AValue; }
		
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		
		bool IIWInputControl.IsForThisControl(string AName) {return IsForThisControl(AName);}
		
		protected internal override bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
	}
}
