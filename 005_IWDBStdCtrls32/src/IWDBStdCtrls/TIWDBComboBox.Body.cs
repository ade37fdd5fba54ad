// Body of TIWDBComboBox, whose metaclass (DBStdCtrls.cs) and constructor (IWDBStdCtrls.Ctors.cs) are
// all that the parts hold: the HTML 4 combo box bound to a field. It works as TIWDBComboBox32 does,
// in the shape of the other HTML 4 data-aware controls (TIWDBMemo, TIWDBListbox): a data link made
// in InitControl and freed in Destroy, and CheckData run before each render.
namespace IWDBStdCtrls
{
	public partial class TIWDBComboBox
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
		
		/// <summary>
		/// Writes the selected item into the bound field. With name=value items, the value part is
		/// stored instead of the displayed name.
		/// </summary>
		protected internal override void SetValue(string AValue)
		{
			base.SetValue(AValue);
			Borland.Vcl.TField tfield = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref tfield))
			{
				string value;
				if (FItemIndex > -1)
				{
					Borland.Vcl.TStringList list = Items;
					if (ItemsHaveValues)
					{
						value = list.get_Values(list.get_Names(FItemIndex));
					}
					else
					{
						value = Items.get_Strings(FItemIndex);
					}
				}
				else
				{
					value = "";
				}
				// An empty selection is never written, so a combo box cannot clear a field.
				if (IWDBCommon.Units.IWDBCommon.GetFieldText(tfield) != value && value != "")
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
			FDataField = "";
		}
		
		/// <summary>
		/// Selects the item whose whole text equals the field text, or none (-1) when unbound.
		/// </summary>
		protected internal virtual void CheckData()
		{
			Borland.Vcl.TField tfield = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref tfield))
			{
				FItemIndex = Items.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(tfield));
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
