/*
 * A web label bound to one field of a client-side dataset: it renders an empty SPAN and leaves
 * filling it to browser script registered during rendering. SetCSDataSet registers for free
 * notification, so Notification can clear FCSDataSet when that dataset is removed. RenderHTML
 * emits the tag only when both FieldName and the dataset are set, and returns null otherwise.
 * TIWCSLabel adds no behaviour and only republishes the protected properties as browsable.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWBaseComponent;
using IWBaseHTMLComponent;
using IWBaseControl;
using IWControl;
using IWCompLabel;
using IWMarkupLanguageTag;
using IWHTMLTag;
using IWRenderContext;
using IWClientSideDatasetBase;

namespace IWCSStdCtrls
{
	[TUnitName("IWCSStdCtrls")]
	public class TIWCustomCSLabel : TIWCustomLabel
	{
		protected internal TIWClientSideDatasetBase FCSDataSet;
		protected internal string FFieldName;

		protected internal void SetCSDataSet([In] TIWClientSideDatasetBase Value)
		{
			// The reference is stored before the null test, so assigning null unbinds the label
			// without registering anything.
			FCSDataSet = Value;
			if (FCSDataSet != null)
				((TIWBaseComponent)FCSDataSet).FreeNotification(this);
		}

		protected internal void SetFieldName([In] string Value)
		{
			FFieldName = Value;
			// Invalidate causes a repaint, and Paint then rewrites Caption from the new field
			// name.
			Invalidate();
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);

			// Only removal of the bound dataset matters here, and clearing the field stops
			// RenderHTML from building script against a component that is gone.
			if (AOperation == TOperation.opRemove && ReferenceEquals(AComponent, FCSDataSet))
				FCSDataSet = null;
		}

		protected internal override void Paint()
		{
			// Caption is overwritten on every paint, for example FieldName "Price" shows "Price",
			// while an empty FieldName shows the component Name.
			if (!string.IsNullOrEmpty(FFieldName))
				Caption = FFieldName;
			else
				Caption = Name;
			base.Paint();
		}

		protected internal TIWClientSideDatasetBase ClientSideDataSet
		{
			get
			{
				TIWClientSideDatasetBase Result = FCSDataSet;
				return Result;
			}
			[param: In]
			set
			{
				SetCSDataSet(value);
			}
		}

		protected internal string FieldName
		{
			get
			{
				string Result = FFieldName;
				return Result;
			}
			[param: In]
			set
			{
				SetFieldName(value);
			}
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FCSDataSet = null;
			// AutoSize is turned off, so Paint's caption changes do not resize the control.
			AutoSize = false;
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			// The script file is added on every render, even when no tag is produced.
			TIWHTMLTag Result = null;
			((TIWPageContext40) AContext.PageContext).AddScriptFile(string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1825785970)));
			// With an empty FieldName or no dataset the method returns null instead of a tag.
			if (!string.IsNullOrEmpty(FieldName) && (FCSDataSet != null))
			{
				Result = new TIWHTMLTag("SPAN", (TIWMarkupLanguageElement) null, default(IWMarkupLanguageTag.__n8237f5502e21c9b92304abaa));
				try
				{
					// This ensures the SPAN has at least one content entry, because its visible
					// text is supplied by script.
					if (Result.Contents.Count == 0)
						Result.Contents.AddText("", false);
					((TIWPageContext40) AContext.PageContext).AddToInitProc(HTMLName + string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1166440176)) + string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 968306106)) + HTMLName + string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1334794211)) + FFieldName + string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 158854096)) + string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 31705816)) + HTMLName + string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 686538194)) + ((TIWBaseHTMLComponent)FCSDataSet).HTMLName + string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 398227852)) + string.Intern(IWDBStdCtrls.fa42545ec325a54d.e23215fe1cb1024a("", 1970274202)));
				}
				catch
				{
					// If building the script throws, the partly built tag is freed and Result is
					// nulled before the exception is rethrown, so the tag is not left alive.
					object by;
					by = Result;
					SysUtils.FreeAndNil(ref by);
					Result = (TIWHTMLTag) by;
					throw;
				}
			}
			return Result;
		}

		public TIWCustomCSLabel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}

	[TUnitName("IWCSStdCtrls")]
	public class TIWCSLabel : TIWCustomCSLabel
	{
		[System.ComponentModel.BrowsableAttribute(true)]
		public TIWClientSideDatasetBase ClientSideDataSet
		{
			get
			{
				TIWClientSideDatasetBase Result = base.ClientSideDataSet;
				return Result;
			}
			[param: In]
			set
			{
				base.ClientSideDataSet = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public string FieldName
		{
			get
			{
				string Result = base.FieldName;
				return Result;
			}
			[param: In]
			set
			{
				base.FieldName = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}

		public TIWCSLabel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
