// Body of TIWDBEdit, whose metaclass (DBStdCtrls.cs) and constructor (IWDBStdCtrls.Ctors.cs) are
// all that the parts hold: the HTML 4 edit bound to a field. It works as TIWDBEdit32 does, in the
// shape of the other HTML 4 data-aware controls (TIWDBMemo, TIWDBText): a data link made in
// InitControl and freed in Destroy, and CheckData run before each render.
namespace IWDBStdCtrls
{
	public partial class TIWDBEdit
	{
		internal TIWDataLink FDataLink = default(TIWDataLink);
		protected internal bool FAutoEditable = false;
		protected internal string FDataField = "";
		protected internal Borland.Vcl.TDataSource FDataSource = default(Borland.Vcl.TDataSource);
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
		
		protected internal override void SetValue([System.Runtime.InteropServices.In()] string AValue)
		{
			base.SetValue(AValue);
			Borland.Vcl.TField tfield = null;
			// Writes back only when the posted text differs from the field, so unchanged input
			// leaves the dataset out of edit mode.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref tfield) && IWDBCommon.Units.IWDBCommon.GetFieldText(tfield) != Text)
			{
				FDataSource.Edit();
				tfield.Text = Text;
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataLink = new TIWDataLink(this);
			FDataField = "";
		}
		
		/// <summary>
		/// Loads the bound field's text before each render, so the page shows the current record.
		/// </summary>
		protected internal virtual void CheckData()
		{
			Borland.Vcl.TField tfield = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref tfield))
			{
				if (AutoEditable)
				{
					Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
				}
				// While editing, date and time fields use their display text and other fields use
				// their raw text. Read-only display always uses the formatted display text.
				if (Editable)
				{
					switch (tfield.DataType)
					{
						case Borland.Vcl.TFieldType.ftDate:
						case Borland.Vcl.TFieldType.ftTime:
						case Borland.Vcl.TFieldType.ftDateTime:
							{
								Text = tfield.DisplayText;
								break;
							}
						default:
							{
								Text = IWDBCommon.Units.IWDBCommon.GetFieldText(tfield);
								break;
							}
					}
				}
				else
				{
					Text = tfield.DisplayText;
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
	}
}
