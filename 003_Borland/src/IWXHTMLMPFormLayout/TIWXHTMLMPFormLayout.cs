/*
 * Renders an XHTML Mobile Profile page from a container's WAP controls. ProcessControl prepares
 * each control's tag: it fills in NAME for input controls and, for controls implementing
 * IIWXHTMLMPComponent, sets a CSS class plus either a page-level style rule or an inline STYLE. It
 * then hands over to the base class. Process writes each visible control's tag into a temporary
 * stream. For a form, it wraps that stream in a <p> inside the form tag, renders the form into the
 * body tag and emits the whole XHTML document; other containers get the control markup alone.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWAccessibility;
using IWAccessibility.Units;
using IWAnim;
using IWAnim.Units;
using IWBaseDBLayout;
using IWBaseExpander;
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
using IWConsts;
using IWConsts.Units;
using IWCoolCtrls;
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
	[TUnitName("IWXHTMLMPFormLayout")]
	public class TIWXHTMLMPFormLayout : TIWWMLContainerLayout
	{
		/// <summary>
		/// A new line after each control is on by default.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FNewLineAftereachControl = true;
		}

		/// <summary>
		/// Metaclass whose parent is the shared WML container layout metaclass, matching the
		/// class's base type.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class vc : TIWWMLContainerLayout.MetaTIWWMLContainerLayout
		{
			public vc()
			{
				FInstanceTypeHandle = typeof(TIWXHTMLMPFormLayout).TypeHandle;
				FClassParent = TIWWMLContainerLayout.MetaTIWWMLContainerLayout.Instance;
			}

			[SpecialName]
			public override object Create(Component AOnwer)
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
			TStringList tStringList = new TStringList();
			try
			{
				// The context is looked up by component name, and WapTag is read from it
				// unchecked, so a matching TIWBaseWAPComponentContext must exist.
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
						// An existing CLASS is kept; only an empty one gets the component's
						// rendered class name.
						if (string.IsNullOrEmpty(tIWWAPTag.Params["CLASS"]))
						{
							tIWWAPTag.AddStringParam("CLASS", xhtmlmpComponent.RenderCSSClass(null));
						}
						// Example: for a control named Edit1 whose CLASS is Edit1CSS, the page
						// gets the rule ".Edit1CSS {style}" followed by CRLF. With any other
						// class, the rendered style is written into STYLE, ahead of whatever STYLE
						// already held.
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
			// Base processing runs after the tag is adjusted, and it runs even when the tag is
			// null.
			base.ProcessControl(AContainerContext, APageContext, AControl);
		}

		public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
		{
			// Read once before rendering. When the application is terminated, the control markup
			// is left out of the form, but the form, body and document are still rendered.
			bool terminated = APageContext.WebApplication.Terminated;
			TIWPageContextWAP pageContext = APageContext as TIWPageContextWAP;
			TIWRenderStream controlsStream = new TIWRenderStream();
			try
			{
				for (int i = 0; i < AContainerContext.ComponentsCount; i++)
				{
					Component component = AContainerContext.get_ComponentsList(i);
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IIWBaseWAPControl).TypeHandle))
					{
						IIWBaseWAPControl iIWBaseWAPControl = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(AContainerContext.get_ComponentsList(i));
						TIWBaseWAPComponentContext tIWBaseWAPComponentContext = AContainerContext.get_ComponentContext(iIWBaseWAPControl.ComponentName) as TIWBaseWAPComponentContext;
						TIWWAPTag tAG = tIWBaseWAPComponentContext.MarkupLanguageTag as TIWWAPTag;
						// Invisible controls, and controls without a tag, produce no output.
						if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(i)).Visible && tAG != null)
						{
							if (iIWBaseWAPControl.SupportsInput() && string.IsNullOrEmpty(tAG.Params["NAME"]))
							{
								tAG.AddStringParam("NAME", iIWBaseWAPControl.ComponentName);
							}
							// EAbort from a control drops that control and its <br/>. Other
							// exceptions propagate after the finally frees controlsStream.
							try
							{
								iIWBaseWAPControl.MakeWAPTag(tAG, controlsStream);
								if (FNewLineAftereachControl)
								{
									// Self-closed break, as XHTML Mobile requires well-formed
									// markup.
									controlsStream.WriteString("<br/>");
								}
							}
							catch (EAbort)
							{
							}
						}
					}
				}
				Component component2 = ((TIWWapContainerLayout)this).Container.InterfaceInstance();
				if (component2 is TIWBaseForm)
				{
					if (!terminated)
					{
						// All control markup goes into one <p> element carried by the form tag.
						TIWWAPTag tIWWAPTag = new TIWWAPTag("p", TIWCloseTag.ctdCR, null, default(TIWWAPTag.xu));
						tIWWAPTag.Contents.AddBuffer(controlsStream, false);
						pageContext.FormTag.Contents.AddTagAsObject(tIWWAPTag, false);
					}
					// The form tag is rendered into a scratch stream, and that text is added to
					// the body tag. The body must therefore be rendered afterwards for the form to
					// appear.
					TIWRenderStream tIWRenderStream = new TIWRenderStream();
					try
					{
						pageContext.FormTag.Render(tIWRenderStream);
						pageContext.BodyTag.Contents.AddBuffer(tIWRenderStream, false);
					}
					finally
					{
						tIWRenderStream.Free();
					}
					// The order is prologue, DOCTYPE, the html element, PreHeadContent, then head
					// with HeadContent and title. The page's style tag follows, just before
					// </head>.
					AStream.WriteString("<?xml version=\"1.0\"?>" + IWUtils.Units.IWUtils.DebugEOL + "<!DOCTYPE html PUBLIC \"-//WAPFORUM//DTD XHTML Mobile 1.0//EN\" \"http://www.wapforum.org/DTD/xhtml-mobile10.dtd\">" + IWUtils.Units.IWUtils.DebugEOL + "<html xmlns=\"http://www.w3.org/1999/xhtml\">" + IWUtils.Units.IWUtils.DebugEOL + PreHeadContent + IWUtils.Units.IWUtils.DebugEOL + "<head>" + IWUtils.Units.IWUtils.DebugEOL + HeadContent + IWUtils.Units.IWUtils.DebugEOL + "<title>" + pageContext.Title + "</title>" + IWUtils.Units.IWUtils.DebugEOL);
					(pageContext as TIWPageContextXHTMLMP).StyleTag.Render(AStream);
					AStream.WriteString(IWUtils.Units.IWUtils.DebugEOL + "</head>" + IWUtils.Units.IWUtils.DebugEOL);
					pageContext.BodyTag.Render(AStream);
					AStream.WriteString(IWUtils.Units.IWUtils.DebugEOL + "</html>");
				}
				else
				{
					// Non-form containers emit the control markup with no document wrapping.
					AStream.WriteRenderStream(controlsStream);
				}
			}
			finally
			{
				controlsStream.Free();
			}
		}

		/// <summary>
		/// Returns the base style only when the control's instance supports IIWBaseWAPControl;
		/// otherwise the result stays null.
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

		static TIWXHTMLMPFormLayout()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWXHTMLMPFormLayout.Units.IWXHTMLMPFormLayout).TypeHandle);
		}

		public TIWXHTMLMPFormLayout(Component AOnwer)
			: base(AOnwer)
		{
		}
	}
}
