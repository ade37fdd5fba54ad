/*
 * Lays out a container's controls as XHTML Mobile Profile markup. ProcessControl fills in each
 * control's WAP tag with params from the string table, a CSS class and the control's style, either
 * inline or as a rule in the page's style block. Process renders each visible WAP control that has
 * a tag into a scratch stream. For a form it wraps that output in a paragraph inside the page's
 * form and body tags and writes the whole document; for any other container it copies the output
 * straight through.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPInterfaces;
using IWStreams;
using IWWapTag;
using IWWAPRenderContext;
using IWWapInterfaces;
using IWUtils;
using IWWapContainerLayout;
using Borland.Vcl;
using System.Runtime.InteropServices;
namespace IWXHTMLMPFormLayout 
{
	[Borland.Delphi.TUnitName("IWXHTMLMPFormLayout")]
	public partial class TIWXHTMLMPFormLayout : IWWapContainerLayout.TIWWMLContainerLayout 
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTIWXHTMLMPFormLayout : IWWapContainerLayout.TIWWMLContainerLayout.MetaTIWWMLContainerLayout 
		{
			public MetaTIWXHTMLMPFormLayout() : base()
			 {
				FInstanceTypeHandle = typeof(TIWXHTMLMPFormLayout).TypeHandle;
				FClassParent = IWWapContainerLayout.TIWWMLContainerLayout.MetaTIWWMLContainerLayout.Instance;
			 }
			static MetaTIWXHTMLMPFormLayout()
			{
				Instance = new TIWXHTMLMPFormLayout.MetaTIWXHTMLMPFormLayout();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWXHTMLMPFormLayout).TypeHandle);
			}
			public override object Create(System.ComponentModel.Component AOnwer) { return (new TIWXHTMLMPFormLayout(AOnwer)); }
		} // Class MetaTIWXHTMLMPFormLayout
		/// <summary>
		/// Turns the line-break string on by default, so Process writes it after every rendered
		/// control unless the property below is cleared.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FNewLineAfterEachControl = true;
		} // InitControl

		/// <summary>
		/// Prepares one control's WAP tag before the base class processes it, and the base call
		/// comes last so it sees the added params. Params guarded by an emptiness check keep any
		/// value the control already set.
		/// </summary>
		public override void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext, IWBaseWAPInterfaces.IIWBaseWAPComponent AControl)
		{
			IWWapTag.TIWWAPTag waptag = null;
			IWWAPRenderContext.TIWBaseWAPComponentContext AContext = null;
			AContext = AContainerContext.get_ComponentContext(AControl.ComponentName) as TIWBaseWAPComponentContext;
			waptag = AContext.WapTag;
			// Only controls that accept input, and that have no value yet for this param, get
			// their component name written into a param.
			if ((waptag != null) && AControl.SupportsInput() && string.IsNullOrEmpty(waptag.Params[string.Intern(IWVCLComponent.StringTable.Get("", 1188683905))]))
			{
				waptag.AddStringParam(string.Intern(IWVCLComponent.StringTable.Get("", 1276622008)), AControl.ComponentName);
			}
			System.ComponentModel.Component xhtmlComponent = AControl.InterfaceInstance();
			// The CSS and style handling applies only when the control's instance implements the
			// XHTML MP component interface; other controls go straight to the base call.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(xhtmlComponent, typeof(IWWapInterfaces.IIWXHTMLMPComponent).TypeHandle))
			{
				IWWapInterfaces.IIWXHTMLMPComponent xhtmlcontrol = IWWapInterfaces.Units.IWWapInterfaces.XHTMLMPComponentInterface(AControl.InterfaceInstance());
				if (waptag != null)
				{
					if (string.IsNullOrEmpty(waptag.Params[string.Intern(IWVCLComponent.StringTable.Get("", 697761363))]))
					{
						waptag.AddStringParam(string.Intern(IWVCLComponent.StringTable.Get("", 231480784)), xhtmlcontrol.RenderCSSClass(null));
					}
					// When a param equals the component name plus a fixed suffix, the style
					// becomes a rule in the page's style block built around the component name.
					// Otherwise the style is written into a param, ahead of the current value of
					// another param.
					if (string.Equals(waptag.Params[string.Intern(IWVCLComponent.StringTable.Get("", 168679648))], string.Concat(AControl.ComponentName, string.Intern(IWVCLComponent.StringTable.Get("", 310721815)))))
					{
						(APageContext as IWWAPRenderContext.TIWPageContextXHTMLMP).AddStyle(string.Concat(new string[] { string.Intern(IWVCLComponent.StringTable.Get("", 1931709838)), AControl.ComponentName, string.Intern(IWVCLComponent.StringTable.Get("", 1770281436)), string.Intern(IWVCLComponent.StringTable.Get("", 1070790801)), xhtmlcontrol.RenderStyle(AContext), string.Intern(IWVCLComponent.StringTable.Get("", 1178786041)), string.Intern(IWVCLComponent.StringTable.Get("", 905608972)) }));
					}
					else
					{
						waptag.AddStringParam(string.Intern(IWVCLComponent.StringTable.Get("", 1690808769)), string.Concat(xhtmlcontrol.RenderStyle(AContext), waptag.Params[string.Intern(IWVCLComponent.StringTable.Get("", 81876497))]));
					}
				}
			}
			base.ProcessControl(AContainerContext, APageContext, AControl);
		} // ProcessControl

		/// <summary>
		/// Renders the controls in index order into SemiStream, then either builds a full page
		/// around them or passes them on unchanged.
		/// </summary>
		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			int i = 0;
			IWWapTag.TIWWAPTag waptag = null;
			IWStreams.TIWRenderStream SemiStream = null;
			IWBaseWAPInterfaces.IIWBaseWAPControl bc = null;
			// The flag is read once, before any control renders, so a change made during rendering
			// does not decide whether the paragraph is added.
			bool Terminated = APageContext.WebApplication.Terminated;
			IWWAPRenderContext.TIWBaseWAPComponentContext AContext = null;
			IWWAPRenderContext.TIWPageContextWAP WAPPageContext = APageContext as IWWAPRenderContext.TIWPageContextWAP;
			SemiStream = new IWStreams.TIWRenderStream();
			try
			{
				int lastIndex = AContainerContext.ComponentsCount - 1;
				for (i = 0; i <= lastIndex; i++)
				{
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AContainerContext.get_ComponentsList(i), typeof(IWBaseWAPInterfaces.IIWBaseWAPControl).TypeHandle))
					{
						bc = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(AContainerContext.get_ComponentsList(i));
						try
						{
							AContext = AContainerContext.get_ComponentContext(bc.ComponentName) as TIWBaseWAPComponentContext;
							waptag = AContext.MarkupLanguageTag as TIWWAPTag;
							// Hidden controls and controls without a WAP tag produce no output,
							// not even the line-break string.
							if ((IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(i)).Visible) && !(waptag == null))
							{
								if ((bc.SupportsInput()) && string.IsNullOrEmpty(waptag.Params[string.Intern(IWVCLComponent.StringTable.Get("", 1954258930))]))
								{
									waptag.AddStringParam(string.Intern(IWVCLComponent.StringTable.Get("", 172926715)), bc.ComponentName);
								}
								// An EAbort while rendering one control is swallowed, which skips
								// its line-break string and moves on to the next control. Any
								// other exception leaves the loop, and SemiStream is still freed
								// in the outer finally.
								try
								{
									bc.MakeWAPTag(waptag, SemiStream);
									if (FNewLineAfterEachControl)
									{
										SemiStream.WriteString(string.Intern(IWVCLComponent.StringTable.Get("", 680647812)));
									}
								}
								catch (Borland.Vcl.EAbort)
								{
								}
							}
						}
						finally
						{
							bc = null;
						}
					}
				}
				// Only when the container's instance is a TIWBaseForm is a full document built;
				// otherwise the collected markup goes as-is into AStream.
				if (Container.InterfaceInstance() is IWBaseForm.TIWBaseForm)
				{
					// A terminated application gets no control markup, but the form and body tags
					// are still rendered.
					if (!Terminated)
					{
						IWWapTag.TIWWAPTag pTag = new IWWapTag.TIWWAPTag("p", IWMarkupLanguageTag.TIWCloseTag.ctStandAlone, null, default(IWWapTag.TIWWAPTag.TWAPTagOption));
						pTag.Contents.AddBuffer(SemiStream, false);
						WAPPageContext.FormTag.Contents.AddTagAsObject(pTag, false);
					}
					// The form tag must be added to the body before the body is written below; the
					// temporary stream is freed even if rendering fails.
					IWStreams.TIWRenderStream TmpStream = new IWStreams.TIWRenderStream();
					try
					{
						WAPPageContext.FormTag.Render(TmpStream);
						WAPPageContext.BodyTag.Contents.AddBuffer(TmpStream, false);
					}
					finally
					{
						TmpStream.Free();
					}
					// Writes the XML declaration, the XHTML Mobile 1.0 doctype and the html start
					// tag. Then come pre-head content, head content and the title, wrapped in
					// string-table fragments and separated by DebugEOL.
					AStream.WriteString(string.Concat(new string[] { "<?xml version=\"1.0\"?>", IWUtils.Units.IWUtils.DebugEOL, "<!DOCTYPE html PUBLIC \"-//WAPFORUM//DTD XHTML Mobile 1.0//EN\" \"http://www.wapforum.org/DTD/xhtml-mobile10.dtd\">", IWUtils.Units.IWUtils.DebugEOL, "<html xmlns=\"http://www.w3.org/1999/xhtml\">", IWUtils.Units.IWUtils.DebugEOL, PreHeadContent, IWUtils.Units.IWUtils.DebugEOL, string.Intern(IWVCLComponent.StringTable.Get("", 1971118787)), IWUtils.Units.IWUtils.DebugEOL, HeadContent, IWUtils.Units.IWUtils.DebugEOL, string.Intern(IWVCLComponent.StringTable.Get("", 456418722)), WAPPageContext.Title, string.Intern(IWVCLComponent.StringTable.Get("", 34339227)), IWUtils.Units.IWUtils.DebugEOL }));
					((WAPPageContext as IWWAPRenderContext.TIWPageContextXHTMLMP)).StyleTag.Render(AStream);
					// The style tag has just been rendered, so only styles added before this point
					// appear; the body and a closing fragment follow.
					AStream.WriteString(string.Concat(IWUtils.Units.IWUtils.DebugEOL, string.Intern(IWVCLComponent.StringTable.Get("", 1299293227)), IWUtils.Units.IWUtils.DebugEOL));
					WAPPageContext.BodyTag.Render(AStream);
					AStream.WriteString(string.Concat(IWUtils.Units.IWUtils.DebugEOL, string.Intern(IWVCLComponent.StringTable.Get("", 1821701373))));
				}
				else
				{
					AStream.WriteRenderStream(SemiStream);
				}
			}
			finally
			{
				SemiStream.Free();
			}
		} // Process

		/// <summary>
		/// Returns the base style only when the control's instance implements IIWBaseWAPControl;
		/// otherwise the result stays null.
		/// </summary>
		public override string RenderStyle(IWBaseWAPInterfaces.IIWBaseWAPControl AControl)
		{
			string Result = default(string);
			System.ComponentModel.Component controlComponent = AControl.InterfaceInstance();
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(controlComponent, typeof(IWBaseWAPInterfaces.IIWBaseWAPControl).TypeHandle))
			{
				Result = base.RenderStyle(AControl);
			}
			return Result;
		} // RenderStyle

		static TIWXHTMLMPFormLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXHTMLMPFormLayout.Units.IWXHTMLMPFormLayout).TypeHandle);
		}
		public TIWXHTMLMPFormLayout(System.ComponentModel.Component AOnwer) : base(AOnwer)
		 {
		} // Create

		/// <summary>
		/// Exposes the flag set in InitControl; it is hidden from the designer's property browser.
		/// </summary>
		[Browsable(false)]
		public bool NewLineAftereachControl
		{
			get
			{
				return FNewLineAfterEachControl;
			}
			set	{ FNewLineAfterEachControl = value; }
		} // NewLineAftereachControl
	} // Class TIWXHTMLMPFormLayout
} // Unit IWXHTMLMPFormLayout
