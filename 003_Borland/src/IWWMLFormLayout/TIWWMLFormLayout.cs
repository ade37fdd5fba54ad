/*
 * Renders a WML page or fragment from a container's WAP controls. Process walks the container's
 * components in order and writes each visible one that has a WAP tag into a temporary stream. For
 * each input control it also adds a postfield tag to the page's form and appends that tag's markup
 * to PostFields. When the container is a form, the output is wrapped in a WML deck with one card,
 * the form tag may be rendered, and {$FORMTAG$} placeholders are replaced with the collected
 * postfields; otherwise the controls are written bare. NewLineAftereachControl, on by default,
 * writes a <br/> after each control.
 */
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
using IWWapTag;
using IWWapTag.Units;
using IWWAPRenderContext;
using IWWAPRenderContext.Units;
using IWWMLFormLayout;
using IWWMLFormLayout.Units;

namespace IWWMLFormLayout
{
	[TUnitName("IWWMLFormLayout")]
	public partial class TIWWMLFormLayout : TIWWMLContainerLayout
	{
		private bool FNewLineAftereachControl;
		protected internal override void InitControl()
		{
			base.InitControl();
			FNewLineAftereachControl = true;
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class va : TIWWMLContainerLayout.MetaTIWWMLContainerLayout
		{
			public static va beb;
			public va()
			{
				FInstanceTypeHandle = typeof(TIWWMLFormLayout).TypeHandle;
				FClassParent = TIWWMLContainerLayout.MetaTIWWMLContainerLayout.Instance;
			}

			[SpecialName]
			public override object Create(Component AOnwer)
			{
				TIWWMLFormLayout c = new TIWWMLFormLayout(AOnwer);
				return c;
			}

			static va()
			{
				beb = new TIWWMLFormLayout.va();
				RuntimeHelpers.RunClassConstructor(typeof(TIWWMLFormLayout).TypeHandle);
			}
		}

		public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
		{
			// Process expects a TIWPageContextWAP, because FormTag and PostFields are used below
			// without a null check.
			TIWPageContextWAP pageContext = APageContext as TIWPageContextWAP;
			// Controls render here first so that the form case can wrap them. The outer finally
			// frees this stream on every path.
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
						TIWWAPTag tIWWAPTag = tIWBaseWAPComponentContext.MarkupLanguageTag as TIWWAPTag;
						// Hidden controls, and controls whose context holds no WAP tag, are
						// skipped entirely, including their postfields.
						if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(i)).Visible && tIWWAPTag != null)
						{
							if (iIWBaseWAPControl.SupportsInput())
							{
								// An explicit NAME already on the tag is kept; otherwise the
								// component name becomes the field name.
								if (string.IsNullOrEmpty(tIWWAPTag.Params["NAME"]))
								{
									tIWWAPTag.AddStringParam("NAME", iIWBaseWAPControl.ComponentName);
								}
								// For a control named Edit1, this builds a self-closing postfield
								// with name Edit1 and value $(Edit1), so the submitted value comes
								// from the WML variable of that name. The tag goes into the form
								// tag, and its rendered text is appended to PostFields for the
								// placeholder substitution below.
								TIWWAPTag tIWWAPTag2 = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default(IWWapTag.TIWWAPTagCreateMarker));
								tIWWAPTag2.AddStringParam("name", iIWBaseWAPControl.ComponentName);
								tIWWAPTag2.AddStringParam("value", "$(" + iIWBaseWAPControl.ComponentName + ")");
								pageContext.FormTag.Contents.AddTagAsObject(tIWWAPTag2, false);
								pageContext.PostFields = pageContext.PostFields + tIWWAPTag2.Render();
							}
							// A control that raises EAbort is skipped: its <br/> is not written
							// and the loop goes on. Any other exception leaves Process after
							// controlsStream is freed.
							try
							{
								iIWBaseWAPControl.MakeWAPTag(tIWWAPTag, controlsStream);
								if (FNewLineAftereachControl)
								{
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
					// The prologue, DOCTYPE, deck and a single card with id card1 come before the
					// control markup, which all sits inside one <p> element.
					AStream.WriteString("<?xml version=\"1.0\"?>" + IWUtils.Units.IWUtils.DebugEOL + "<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">" + IWUtils.Units.IWUtils.DebugEOL + "<wml>" + IWUtils.Units.IWUtils.DebugEOL + "<card id=\"card1\" title=\"" + pageContext.Title + "\" newcontext=\"true\">" + IWUtils.Units.IWUtils.DebugEOL + "<p>" + IWUtils.Units.IWUtils.DebugEOL);
					AStream.WriteRenderStream(controlsStream);
					AStream.WriteString(IWUtils.Units.IWUtils.DebugEOL + "</p>");
					// This cast is unchecked, so the form branch needs a TIWPageContextWML. The
					// form tag renders after the paragraph, inside the card.
					if ((pageContext as TIWPageContextWML).RenderFormTag)
					{
						pageContext.FormTag.Render(AStream);
					}
					AStream.WriteString(IWUtils.Units.IWUtils.DebugEOL + "</card>" + IWUtils.Units.IWUtils.DebugEOL + "</wml>");
					TIWRenderStream tIWRenderStream = new TIWRenderStream();
					try
					{
						// The whole text written so far is taken back out of AStream. Every
						// {$FORMTAG$} in it is replaced with the accumulated postfield markup, and
						// the result is written back.
						string value = AStream.Extract();
						value = global::Borland.Vcl.Units.SysUtils.StringReplace(value, "{$FORMTAG$}", pageContext.PostFields, TReplaceFlags.rfReplaceAll);
						AStream.WriteString(value);
					}
					finally
					{
						object Obj = tIWRenderStream;
						global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref Obj);
						tIWRenderStream = Obj as TIWRenderStream;
					}
				}
				else
				{
					// For a container that is not a form, the control markup passes through with
					// no deck, card or placeholder substitution.
					AStream.WriteRenderStream(controlsStream);
				}
			}
			finally
			{
				controlsStream.Free();
			}
		}

		[Browsable(false)]
		public bool NewLineAftereachControl
		{
			get
			{
				return FNewLineAftereachControl;
			}
			set
			{
				FNewLineAftereachControl = value;
			}
		}

		public TIWWMLFormLayout(Component AOnwer)
			: base(AOnwer)
		{
		}
	}
}
