// Body of TIWDBCheckBox, whose metaclass (DBStdCtrls.cs) and constructor (IWDBStdCtrls.Ctors.cs) are
// all that the parts hold: the HTML 4 check box bound to a field. It works as TIWDBCheckBox32 does
// (the field text ValueChecked checks the box), in the shape of the other HTML 4 data-aware controls
// (TIWDBMemo, TIWDBText): a data link made in InitControl and freed in Destroy, and CheckData run
// before each render.
namespace IWDBStdCtrls
{
	public partial class TIWDBCheckBox
	{
		internal TIWDataLink FDataLink = default(TIWDataLink);
		protected internal bool FAutoEditable = false;
		protected internal string FDataField = "";
		protected internal Borland.Vcl.TDataSource FDataSource = default(Borland.Vcl.TDataSource);
		protected internal string FValueChecked = "";
		protected internal string FValueUnchecked = "";
		internal void SetDataSource([System.Runtime.InteropServices.In()] Borland.Vcl.TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}
		
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}
		
		/// <summary>
		/// Writes the posted checked state back into the bound field as ValueChecked or
		/// ValueUnchecked. The dataset is put into edit mode only when the text really differs,
		/// compared case-insensitively, so an unchanged box does not dirty the record.
		/// </summary>
		protected internal override void SetValue(string AValue)
		{
			base.SetValue(AValue);
			Borland.Vcl.TField tfield = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref tfield))
			{
				string value = SWSystem.Units.SWSystem.iif(FChecked, ValueChecked, ValueUnchecked);
				if (!Borland.Vcl.Units.SysUtils.AnsiSameText(IWDBCommon.Units.IWDBCommon.GetFieldText(tfield), value))
				{
					FDataSource.Edit();
					tfield.Text = value;
				}
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataLink = new TIWDataLink(this);
			ValueChecked = "true";
			ValueUnchecked = "false";
			FDataField = "";
		}
		
		/// <summary>
		/// Checks the box when the field text matches ValueChecked case-insensitively; any other
		/// value, or no usable binding, shows it unchecked.
		/// </summary>
		protected internal virtual void CheckData()
		{
			Borland.Vcl.TField tfield = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref tfield))
			{
				FChecked = Borland.Vcl.Units.SysUtils.AnsiSameText(ValueChecked, IWDBCommon.Units.IWDBCommon.GetFieldText(tfield));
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
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object temp = FDataLink;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp);
				FDataLink = temp as TIWDataLink;
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			IWXMLTag.TIWXMLTag result = base.RenderAsync(AContext);
			return result;
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			CheckData();
			IWHTMLTag.TIWHTMLTag result = base.RenderHTML(AContext);
			return result;
		}
		[System.ComponentModel.Browsable(true)]
		public bool AutoEditable
		{
			get
			{
				return FAutoEditable;
			}
			set
			{
				FAutoEditable = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string DataField
		{
			get
			{
				return FDataField;
			}
			set
			{
				FDataField = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				return FDataSource;
			}
			[param: System.Runtime.InteropServices.In()] set
			{
				SetDataSource(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string ValueChecked
		{
			get
			{
				return FValueChecked;
			}
			set
			{
				FValueChecked = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string ValueUnchecked
		{
			get
			{
				return FValueUnchecked;
			}
			set
			{
				FValueUnchecked = value;
			}
		}
	}
}
