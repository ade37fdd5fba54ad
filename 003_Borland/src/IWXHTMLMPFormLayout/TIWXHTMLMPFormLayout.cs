using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseForm;
using IWBaseForm.Units;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWBaseInterfaces.Units;
using IWBaseLayoutComponent;
using IWBaseRenderContext;
using IWBaseRenderContext.Units;
using IWBaseWAPComponent;
using IWBaseWAPComponent.Units;
using IWBaseWAPInterfaces;
using IWBaseWAPInterfaces.Units;
using IWExtCtrls;
using IWGlobal;
using IWGlobal.Units;
using IWHTML40Container;
using IWMarkupLanguageTag;
using IWMarkupLanguageTag.Units;
using IWStreams;
using IWStreams.Units;
using IWUtils;
using IWUtils.Units;
using IWWapContainerLayout;
using IWWapContainerLayout.Units;
using IWWapInterfaces;
using IWWapInterfaces.Units;
using IWWapTag;
using IWWapTag.Units;
using IWWAPRenderContext;
using IWWAPRenderContext.Units;
using IWWMLFormLayout;
using IWWMLFormLayout.Units;
using IWXHTMLMPFormLayout;
using IWXHTMLMPFormLayout.Units;

namespace IWXHTMLMPFormLayout
{
	/// <summary>
	/// XHTML Mobile form layout: names controls, attaches CSS classes or inline styles, and wraps
	/// the output in html, head and body.
	/// </summary>
	[TUnitName("IWXHTMLMPFormLayout")]
	public partial class TIWXHTMLMPFormLayout : TIWWMLContainerLayout
	{

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class vc : TIWWMLContainerLayout.uu
		{
			public static vc bed;
			public vc()
			{
				FInstanceTypeHandle = typeof(TIWXHTMLMPFormLayout).TypeHandle;
				FClassParent = TIWWMLContainerLayout.uu.bdv;
			}

			[SpecialName]
			public override object __n44d8890f883820620ec58307(Component AOnwer)
			{
				TIWXHTMLMPFormLayout c = new TIWXHTMLMPFormLayout(AOnwer);
				return c;
			}

			static vc()
			{
				bed = new TIWXHTMLMPFormLayout.vc();
				RuntimeHelpers.RunClassConstructor(typeof(TIWXHTMLMPFormLayout).TypeHandle);
			}
		}

		public override void ProcessControl(TIWContainerContext AContainerContext, TIWBasePageContext APageContext, IIWBaseWAPComponent AControl)
		{
			// The string list is freed in all cases and is not used otherwise.
			TStringList tStringList = new TStringList();
			try
			{
				TIWBaseWAPComponentContext tIWBaseWAPComponentContext = AContainerContext.get_ComponentContext(AControl.ComponentName) as TIWBaseWAPComponentContext;
				TIWWAPTag tIWWAPTag = tIWBaseWAPComponentContext.WapTag;
				if (tIWWAPTag != null && AControl.SupportsInput() && string.IsNullOrEmpty(tIWWAPTag.Params["NAME"]))
				{
					tIWWAPTag.AddStringParam("NAME", AControl.ComponentName);
				}
				Component component = AControl.InterfaceInstance();
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IIWXHTMLMPComponent).TypeHandle))
				{
					IIWXHTMLMPComponent xhtmlmpComponent = IWWapInterfaces.Units.IWWapInterfaces.XHTMLMPComponentInterface(AControl.InterfaceInstance());
					if (tIWWAPTag != null)
					{
						if (string.IsNullOrEmpty(tIWWAPTag.Params["CLASS"]))
						{
							tIWWAPTag.AddStringParam("CLASS", xhtmlmpComponent.RenderCSSClass(null));
						}
						// When the class is the control's own generated name, e.g. Edit1 gives
						// Edit1CSS, the style goes into the page stylesheet as a rule. Otherwise
						// it is put in front of any existing inline STYLE.
						if (string.CompareOrdinal(tIWWAPTag.Params["CLASS"], AControl.ComponentName + "CSS") == 0)
						{
							(APageContext as TIWPageContextXHTMLMP).AddStyle("." + AControl.ComponentName + "CSS" + " {" + xhtmlmpComponent.RenderStyle(tIWBaseWAPComponentContext) + "}" + "\r\n");
						}
						else
						{
							tIWWAPTag.AddStringParam("STYLE", xhtmlmpComponent.RenderStyle(tIWBaseWAPComponentContext) + tIWWAPTag.Params["STYLE"]);
						}
					}
				}
			}
			finally
			{
				((TStrings)tStringList).Free();
			}
			base.ProcessControl(AContainerContext, APageContext, AControl);
		}

		/// <summary>
		/// Returns null for components that lack the WAP control interface; otherwise the base
		/// class produces the style.
		/// </summary>
		public override string RenderStyle(IIWBaseWAPControl AControl)
		{
			Component component = AControl.InterfaceInstance();
			string result = default(string);
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IIWBaseWAPControl).TypeHandle))
			{
				IIWBaseWAPControl iIWBaseWAPControl = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(AControl.InterfaceInstance());
				result = base.RenderStyle(AControl);
			}
			return result;
		}

		[Browsable(false)]
		public bool NewLineAftereachControl
		{
			get
			{
				bool result = FNewLineAftereachControl;
				return result;
			}
			set
			{
				FNewLineAftereachControl = value;
			}
		}

		public TIWXHTMLMPFormLayout(Component AOnwer)
			: base(AOnwer)
		{
		}
	}
}
