/*
 * Provides a label that a browser-side dataset fills with a field value. In the designer, Paint
 * shows the field name, or the component name if there is none, as the caption. At render time,
 * RenderHTML registers the client script file. When both a field name and a dataset are set, it
 * also returns an empty SPAN and queues init script that binds the client object to them.
 * SetCSDataSet asks the dataset for a free notification, and Notification later clears the
 * reference. TIWCSLabel only republishes the protected properties as browsable.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using IWClientSideDatasetBase;
using IWCompCheckbox;
using IWCompLabel;
using IWCompListbox;
using IWControl;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWFont;
using IWRenderContext;
using IWXMLTag;
using IWTypes;
using System;
using IWBaseLayoutComponent;
using IWColor;
using IWCompMemo;
using IWCompText;
using IWBaseComponent;
using IWBaseControl;
using IWBaseInterfaces;
using IWBaseHTMLInterfaces;
using IWBaseHTMLComponent;
using IWRegion;
using IWApplication;
using IWBaseForm;
using IWForm;
using IWHTMLControls;
using IWScriptEvents;
using IWLayoutMgrForm;
using IWUtils;
using Borland.Vcl;

namespace IWCSStdCtrls
{
	[Borland.Delphi.TUnitName("IWCSStdCtrls")]
	public partial class TIWCustomCSLabel : IWCompLabel.TIWCustomLabel
	{
		/// <summary>
		/// Set only through SetCSDataSet so the free notification is registered, and cleared by
		/// Notification when that dataset is removed.
		/// </summary>
		protected internal IWClientSideDatasetBase.TIWClientSideDatasetBase FCSDataSet = default(IWClientSideDatasetBase.TIWClientSideDatasetBase);
		protected internal string FFieldName;
		/// <summary>
		/// Stores the dataset and asks it to call Notification on this label when it is freed, so
		/// FCSDataSet does not keep pointing at a freed component; a null value just unbinds.
		/// </summary>
		protected internal void SetCSDataSet([System.Runtime.InteropServices.In()] IWClientSideDatasetBase.TIWClientSideDatasetBase Value)
		{
			FCSDataSet = Value;
			if (FCSDataSet != null)
			{
				FCSDataSet.FreeNotification(this);
			}
		}
		
		protected internal void SetFieldName([System.Runtime.InteropServices.In()] string Value)
		{
			FFieldName = Value;
			// Invalidate makes Paint run again, so the caption shown in the designer picks up the
			// new field name.
			Invalidate();
		}
		
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			// Removal of any other component is ignored; only the bound dataset is unlinked.
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(AComponent, FCSDataSet))
			{
				FCSDataSet = null;
			}
		}
		
		protected internal override void Paint()
		{
			// A label bound to field "City" shows "City"; with an empty field name it falls back
			// to its own component Name.
			if (!string.IsNullOrEmpty(FFieldName))
			{
				Caption = FFieldName;
			}
			else
			{
				Caption = Name;
			}
			base.Paint();
		}
		
		protected internal IWClientSideDatasetBase.TIWClientSideDatasetBase ClientSideDataSet
		{
			get
			{
				return FCSDataSet;
			}
			[param: System.Runtime.InteropServices.In()] set
			{
				SetCSDataSet(value);
			}
		}
		
		protected internal string FieldName
		{
			get
			{
				return FFieldName;
			}
			[param: System.Runtime.InteropServices.In()] set
			{
				SetFieldName(value);
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			// Starts unbound, and AutoSize is off so the caption text set in Paint does not resize
			// the control.
			FCSDataSet = null;
			AutoSize = false;
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result = default(IWHTMLTag.TIWHTMLTag);
			(AContext.PageContext as IWRenderContext.TIWPageContext40).AddScriptFile("/js/IWCSData.js");
			// If either the field name or the dataset is missing, result keeps its default null
			// and no init script is queued; the script file above is registered in every case.
			if (!string.IsNullOrEmpty(FieldName) && FCSDataSet != null)
			{
				result = new IWHTMLTag.TIWHTMLTag("SPAN", null);
				try
				{
					// Gives the new SPAN an empty text entry when it has no contents. Then it
					// queues script naming the client object after HTMLName; for HTMLName LBL1,
					// field City and dataset HTMLName CDS1 it emits
					// LBL1IWCL.SetIWCLType(iwclLabel), LBL1IWCL.SetFieldName("City") and
					// LBL1IWCL.SetDataSet(CSDSCDS1).
					if (result.Contents.Count == 0)
					{
						result.Contents.AddText("", false);
					}
					(AContext.PageContext as IWRenderContext.TIWPageContext40).AddToInitProc(HTMLName + "IWCL.SetIWCLType(iwclLabel);\r\n" + HTMLName + "IWCL.SetFieldName(\"" + FFieldName + "\");\r\n" + HTMLName + "IWCL.SetDataSet(CSDS" + FCSDataSet.HTMLName + ");\r\n");
				}
				catch
				{
					// On any failure the half-built tag is freed before the exception is rethrown,
					// so the caller never receives it.
					object temp = result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp);
					result = temp as IWHTMLTag.TIWHTMLTag;
					throw;
				}
			}
			return result;
		}

		static TIWCustomCSLabel()
		{
			// Forces the unit class's static constructor to run before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCSStdCtrls.Units.IWCSStdCtrls).TypeHandle);
		}
		
		public TIWCustomCSLabel(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
	
	[Borland.Delphi.TUnitName("IWCSStdCtrls")]
	public partial class TIWCSLabel : TIWCustomCSLabel
	{
		/// <summary>
		/// Republishes the inherited protected property with Browsable(true); reads and writes go
		/// through the base, so SetCSDataSet still runs.
		/// </summary>
		[Browsable(true)]
		public IWClientSideDatasetBase.TIWClientSideDatasetBase ClientSideDataSet
		{
			get
			{
				return base.ClientSideDataSet;
			}
			[param: System.Runtime.InteropServices.In()] set
			{
				base.ClientSideDataSet = value;
			}
		}
		
		[Browsable(true)]
		public string FieldName
		{
			get
			{
				return base.FieldName;
			}
			[param: System.Runtime.InteropServices.In()] set
			{
				base.FieldName = value;
			}
		}
		[Browsable(true)]
		public string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}
			set
			{
				base.FriendlyName = value;
			}
		}

		static TIWCSLabel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCSStdCtrls.Units.IWCSStdCtrls).TypeHandle);
		}
		
		public TIWCSLabel(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
}
