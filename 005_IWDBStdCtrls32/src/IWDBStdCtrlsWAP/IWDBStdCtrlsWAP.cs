/*
 * Binds three WAP controls, a label, an edit box and a check box, to one field of a data source.
 * On each RenderWAP, a control reads its field through CheckDataSource and shows the value, or an
 * empty or unchecked state when the check fails. On submit, SetValue lets the base take the new
 * value and then writes it into the field. It puts the data source in edit mode only when the text
 * differs. Each control drops its DataSource reference when that component is removed, and Paint
 * shows a name instead of data.
 */
using System;
using System.ComponentModel;

using Borland.Vcl;

using IWBaseInterfaces;

namespace IWDBStdCtrlsWAP
{
	public partial class TIWDBLabelWAP : IWCompLabelWAP.TIWCustomLabelWAP
	{
		/// <summary>
		/// Field name looked up in DataSource during RenderWAP.
		/// </summary>
		protected internal string FDataField;
		protected internal TDataSource FDataSource;

		public TIWDBLabelWAP(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Default size is 80 by 20, with no bound field.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			Width = 80;
			Height = 20;
			FDataField = "";
		}

		/// <summary>
		/// Clears the data source when that component is removed, so the label no longer refers to
		/// it.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == TOperation.opRemove && object.Equals(FDataSource, AComponent))
				FDataSource = null;
		}

		/// <summary>
		/// Caption shows the control's Name while no field is bound, and otherwise the field name.
		/// </summary>
		protected internal override void Paint()
		{
			string dataField = DataField;
			if ((dataField == null ? 0 : dataField.Length) == 0)
				Caption = Name;
			else
				Caption = DataField;
			base.Paint();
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
		/// Date-time fields are formatted with their own DisplayFormat, and every other field type
		/// uses DisplayText. When CheckDataSource fails the caption is emptied, so a value from an
		/// earlier render does not remain.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			TField F = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref F))
			{
				if (F is TDateTimeField)
					Caption = Borland.Vcl.Units.SysUtils.FormatDateTime((F as TDateTimeField).DisplayFormat, F.AsDateTime);
				else
					Caption = F.DisplayText;
			}
			else
				Caption = "";
			return base.RenderWAP(AContext);
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool AutoSize
		{
			get { return base.AutoSize; }
			set { base.AutoSize = value; }
		}

		[Browsable(true)]
		public string DataField
		{
			get { return FDataField; }
			set { FDataField = value; }
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get { return FDataSource; }
			set { FDataSource = value; }
		}
	}

	public partial class TIWDBEditWAP : IWCompEditWAP.TIWCustomEditWAP, IIWInputControl
	{
		protected internal string FDataField;
		protected internal TDataSource FDataSource;

		public TIWDBEditWAP(Component AOwner) : base(AOwner)
		{
		}

		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == TOperation.opRemove && object.Equals(FDataSource, AComponent))
				FDataSource = null;
		}

		/// <summary>
		/// Text becomes the field name before painting, not the field's value.
		/// </summary>
		protected internal override void Paint()
		{
			Text = DataField;
			base.Paint();
		}

		/// <summary>
		/// Runs after the base has taken the submitted value into Text. The field is written only
		/// when its text differs from Text by an exact ordinal compare, with null read as empty.
		/// Example: a field "abc" with "abc" submitted leaves the dataset alone; "abd" calls Edit
		/// and sets the field.
		/// </summary>
		protected internal override void SetValue(string AValue)
		{
			base.SetValue(AValue);
			TField F = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref F))
			{
				string fieldText = IWDBCommon.Units.IWDBCommon.GetFieldText(F);
				if (string.CompareOrdinal(fieldText == null ? "" : fieldText, Text == null ? "" : Text) != 0)
				{
					FDataSource.Edit();
					F.Text = Text;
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
		/// Date, time and date-time fields show DisplayText. All other types use GetFieldText, the
		/// same text SetValue compares against, so for those types a submit that returns the
		/// rendered text unchanged writes nothing.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			TField F = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref F))
			{
				switch (F.DataType)
				{
					// ftDate ftTime ftDateTime
					case TFieldType.ftDate:
					case TFieldType.ftTime:
					case TFieldType.ftDateTime:
						Text = F.DisplayText;
						break;
					default:
						Text = IWDBCommon.Units.IWDBCommon.GetFieldText(F);
						break;
				}
			}
			else
				Text = "";
			return base.RenderWAP(AContext);
		}

		[Browsable(true)]
		public string DataField
		{
			get { return FDataField; }
			set { FDataField = value; }
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get { return FDataSource; }
			set { FDataSource = value; }
		}

		[Browsable(true)]
		public new bool PasswordPrompt
		{
			get { return base.PasswordPrompt; }
			set { base.PasswordPrompt = value; }
		}

		[Browsable(true)]
		public new bool Required
		{
			get { return base.Required; }
			set { base.Required = value; }
		}

		protected internal IWTypes.TIWControlEncode get_ControlEncode()
		{
			return ControlEncode;
		}

		protected internal void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			ControlEncode = AValue;
		}

		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		void IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}

		protected internal bool get_Editable()
		{
			return Editable;
		}

		/// <summary>
		/// Setting Editable through the interface lands here and assigns the inherited property.
		/// </summary>
		protected internal override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal bool get_NonEditableAsLabel()
		{
			return NonEditableAsLabel;
		}

		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			NonEditableAsLabel = AValue;
		}

		protected internal new void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		void IIWInputControl.GetInputControlNames(TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}

		protected internal new bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}

		bool IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		/// <summary>
		/// These explicit interface properties route through the get_/set_ helpers above.
		/// </summary>
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
	}

	public partial class TIWDBCheckBoxWAP : IWCompCheckBoxWAP.TIWCustomCheckBoxWAP, IIWInputControl
	{
		protected internal string FDataField;
		protected internal TDataSource FDataSource;
		/// <summary>
		/// Texts written to the field for the checked and unchecked states; InitControl sets them
		/// to "true" and "false".
		/// </summary>
		protected internal string FValueChecked;
		protected internal string FValueUnchecked;

		public TIWDBCheckBoxWAP(Component AOwner) : base(AOwner)
		{
		}

		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == TOperation.opRemove && object.Equals(FDataSource, AComponent))
				FDataSource = null;
		}

		/// <summary>
		/// Invalidate after changing the field, so the control is drawn again.
		/// </summary>
		protected internal void SetDataField(string AValue)
		{
			FDataField = AValue;
			Invalidate();
		}

		/// <summary>
		/// The field gets ValueChecked or ValueUnchecked according to the current check state, and
		/// it is written only when its text differs ignoring case. Example with the defaults: a
		/// field holding "TRUE" while checked stays as it is, and a field holding "false" while
		/// checked becomes "true".
		/// </summary>
		protected internal override void SetValue(string AValue)
		{
			base.SetValue(AValue);
			string v;
			TField F = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref F))
			{
				v = SWSystem.Units.SWSystem.iif(FChecked, ValueChecked, ValueUnchecked);
				if (!Borland.Vcl.Units.SysUtils.AnsiSameText(IWDBCommon.Units.IWDBCommon.GetFieldText(F), v))
				{
					FDataSource.Edit();
					F.Text = v;
				}
			}
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			ValueChecked = "true";
			ValueUnchecked = "false";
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
		/// The box is checked only when the field text equals ValueChecked ignoring case.
		/// ValueUnchecked, any other text and a failed CheckDataSource all leave it unchecked; for
		/// example, "yes" with the default values shows unchecked.
		/// </summary>
		public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
		{
			TField F = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref F))
				FChecked = Borland.Vcl.Units.SysUtils.AnsiSameText(ValueChecked, IWDBCommon.Units.IWDBCommon.GetFieldText(F));
			else
				FChecked = false;
			return base.RenderWAP(AContext);
		}

		[Browsable(true)]
		public string DataField
		{
			get { return FDataField; }
			set { SetDataField(value); }
		}

		[Browsable(true)]
		public TDataSource DataSource
		{
			get { return FDataSource; }
			set { FDataSource = value; }
		}

		[Browsable(true)]
		public string ValueChecked
		{
			get { return FValueChecked; }
			set { FValueChecked = value; }
		}

		[Browsable(true)]
		public string ValueUnchecked
		{
			get { return FValueUnchecked; }
			set { FValueUnchecked = value; }
		}

		protected internal IWTypes.TIWControlEncode get_ControlEncode()
		{
			return ControlEncode;
		}

		protected internal void set_ControlEncode(IWTypes.TIWControlEncode AValue)
		{
			ControlEncode = AValue;
		}

		protected internal new void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}

		void IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			this.SetFileValue(AFile);
		}

		protected internal bool get_Editable()
		{
			return Editable;
		}

		/// <summary>
		/// Setting Editable through the interface lands here and assigns the inherited property.
		/// </summary>
		protected internal override void set_Editable(bool aValue)
		{
			base.Editable = aValue;
		}

		protected internal bool get_NonEditableAsLabel()
		{
			return NonEditableAsLabel;
		}

		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			NonEditableAsLabel = AValue;
		}

		protected internal new void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}

		void IIWInputControl.GetInputControlNames(TStringList ANames)
		{
			this.GetInputControlNames(ANames);
		}

		protected internal new bool IsForThisControl(string AName)
		{
			return base.IsForThisControl(AName);
		}

		bool IIWInputControl.IsForThisControl(string AName)
		{
			return this.IsForThisControl(AName);
		}
		/// <summary>
		/// These explicit interface properties route through the get_/set_ helpers above.
		/// </summary>
		IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
	}
}
