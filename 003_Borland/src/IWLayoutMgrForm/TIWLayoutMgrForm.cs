/*
 * Renders a container's controls in order and groups runs of input and submit controls into one
 * FORM, or a DIV when NoFormTag is set. A group is closed and written out whenever a non-input
 * control or a container child appears. Before the base processing runs, ProcessControl gives each
 * HTML40 control a CSS class and style. RenderStyle adds absolute or relative left/top
 * positioning. When the container is a TIWBaseForm, Process writes the whole HTML document around
 * the control markup; otherwise it writes only the markup.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseRenderContext;
using IWRenderContext;
using IWStreams;
using IWHTMLTag;
using IWContainerLayout;

namespace IWLayoutMgrForm
{
	[Borland.Delphi.TUnitName("IWLayoutMgrForm")]
	public partial class TIWLayoutMgrForm : IWContainerLayout.TIWContainerLayout
	{
		/// <summary>
		/// The caller owns the returned tag and must free it. Process recreates it after each
		/// flush.
		/// </summary>
		private static IWHTMLTag.TIWHTMLTag CreateFormTag([In] TIWLayoutMgrForm Self)
		{
			IWHTMLTag.TIWHTMLTag _Result = default(IWHTMLTag.TIWHTMLTag);
			if (!Self.NoFormTag)
			{
				_Result = new IWHTMLTag.TIWHTMLTag("FORM", null);
				_Result.AddStringParam("onSubmit", "return FormDefaultSubmit();");
			}
			else
			{
				_Result = new IWHTMLTag.TIWHTMLTag("DIV", null);
			}
			return _Result;
		}

		/// <summary>
		/// Sets AllowFrames to true and the layout type to ltGrid after the base initialisation.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			this.SetAllowFrames(true);
			this.SetLayoutType(IWContainerLayout.TIWLayoutType.ltGrid);
		}

		/// <summary>
		/// For form containers this also sets the body's onResize handler and queues a
		/// Body_OnResize() call in the page's init proc.
		/// </summary>
		public override void ProcessControls(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext)
		{
			base.ProcessControls(AContainerContext, APageContext);
			if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this.Container.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
			{
				APageContext.BodyTag.AddStringParam("onResize", "return Body_OnResize();");
				(APageContext as IWRenderContext.TIWPageContext40).AddToInitProc("Body_OnResize();");
			}
		}

		/// <summary>
		/// The same context must be a TIWBaseHTMLComponentContext. Class and style are set here
		/// before the base ProcessControl adds ID, NAME, update wrappers and hidden inputs.
		/// </summary>
		public override void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl)
		{
			TIWHTMLTag vTag = default(TIWHTMLTag);
			IWRenderContext.TIWBaseHTMLComponentContext vContext = default(IWRenderContext.TIWBaseHTMLComponentContext);
			IWHTML40Interfaces.IIWHTML40Component vComp = default(IWHTML40Interfaces.IIWHTML40Component);
			vTag = (AContainerContext.get_ComponentContext(AControl.HTMLName) as TIWBaseHTMLComponentContext).HTMLTag;
			vContext = AContainerContext.get_ComponentContext(AControl.HTMLName) as TIWBaseHTMLComponentContext;
			if (vTag != null)
			{
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Component).TypeHandle))
				{
					vComp = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance());
					if (Borland.Delphi.Units.System.CompStr(vTag.Params["CLASS"], "") == 0)
					{
						// An empty CLASS is filled from RenderCSSClass(null); a class set earlier
						// is kept.
						vTag.AddStringParam("CLASS", vComp.RenderCSSClass(null));
					}
					// If the class is HTMLName + "CSS", the style goes into a page-level rule. For
					// example, IWEDIT1 with class IWEDIT1CSS adds ".IWEDIT1CSS {...}" to the page
					// styles.
					if (Borland.Delphi.Units.System.CompStr(vTag.Params["CLASS"], AControl.HTMLName + "CSS") == 0)
					{
						(APageContext as IWRenderContext.TIWPageContext40).AddStyle("." + AControl.HTMLName + "CSS" + " {" + vComp.RenderStyle(vContext) + "}" + "\r\n");
					}
					else
					{
						// Otherwise the rendered style is prepended to whatever inline STYLE the
						// tag already holds.
						vTag.AddStringParam("STYLE", vComp.RenderStyle(vContext) + vTag.Params["STYLE"]);
					}
				}
			}
			base.ProcessControl(AContainerContext, APageContext, AControl);
		}

		/// <summary>
		/// Control markup is collected in vStream first, so the document head can be written to
		/// ABuffer before the body.
		/// </summary>
		public override void Process(IWStreams.TIWRenderStream ABuffer, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			int vEnd = default(int);
			int vIdx = default(int);
			IWRenderContext.TIWPageContext40 vPageContext = default(IWRenderContext.TIWPageContext40);
			vPageContext = APageContext as IWRenderContext.TIWPageContext40;
			// Read before rendering; a terminated application skips the page FormTag below.
			bool vTerminated = vPageContext.WebApplication != null && vPageContext.WebApplication.Terminated;
			IWStreams.TIWRenderStream vStream = new IWStreams.TIWRenderStream();
			try
			{
				IWBaseHTMLInterfaces.IIWBaseHTMLComponent vComp = default(IWBaseHTMLInterfaces.IIWBaseHTMLComponent);
				IWHTMLTag.TIWHTMLTag vFormTag = CreateFormTag(this);
				try
				{
					vEnd = AContainerContext.ComponentsCount - 1;
					vIdx = 0;
					if (vEnd >= vIdx)
					{
						vEnd++;
						do
						{
							if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(AContainerContext.get_ComponentsList(vIdx)))
							{
								vComp = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_ComponentsList(vIdx));
								IWHTMLTag.TIWHTMLTag vTag = (AContainerContext.get_ComponentContext(vComp.HTMLName) as TIWBaseHTMLComponentContext).HTMLTag;
								// A container child first flushes the pending group, so earlier
								// inputs are not placed after it. An input or submit container
								// other than a tab control or HTML container goes into the fresh
								// group; the others render directly.
								if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AContainerContext.get_ComponentsList(vIdx)))
								{
									if (vFormTag.Contents.Count > 0)
									{
										vFormTag.Render(vStream);
										if (vFormTag != null)
										{
											vFormTag.Free();
										}
										vFormTag = CreateFormTag(this);
									}
									if (vComp.SupportsInput() || vComp.SupportsSubmit())
									{
										if (!(vComp.InterfaceInstance() is IWCompTabControl.TIWTabControl) && !(vComp.InterfaceInstance() is IWHTMLContainer.TIWHTMLContainer))
										{
											IWStreams.TIWRenderStream vTagStream = new IWStreams.TIWRenderStream();
											try
											{
												vComp.MakeHTMLTag(vTag, vTagStream);
												vFormTag.Contents.AddBuffer(vTagStream, false);
											}
											finally
											{
												if (vTagStream != null)
												{
													vTagStream.Free();
												}
											}
										}
										else if (vTag != null)
										{
											vComp.MakeHTMLTag(vTag, vStream);
										}
									}
									else if (vTag != null)
									{
										vComp.MakeHTMLTag(vTag, vStream);
									}
								}
								else if (vTag != null)
								{
									if (vComp.SupportsInput() || vComp.SupportsSubmit())
									{
										IWStreams.TIWRenderStream vTagStream = new IWStreams.TIWRenderStream();
										try
										{
											vComp.MakeHTMLTag(vTag, vTagStream);
											vFormTag.Contents.AddBuffer(vTagStream, false);
										}
										finally
										{
											if (vTagStream != null)
											{
												vTagStream.Free();
											}
										}
									}
									else
									{
										if (vFormTag.Contents.Count > 0)
										{
											vFormTag.Render(vStream);
											if (vFormTag != null)
											{
												vFormTag.Free();
											}
											vFormTag = CreateFormTag(this);
										}
										vComp.MakeHTMLTag(vTag, vStream);
									}
								}
							}
							vIdx++;
						} while (vIdx != vEnd);
					}
				}
				finally
				{
					// The last pending group is written even if the loop throws, and the tag is
					// freed.
					if (vFormTag.Contents.Count > 0)
					{
						vFormTag.Render(vStream);
					}
					if (vFormTag != null)
					{
						vFormTag.Free();
					}
				}
				if (this.Container.InterfaceInstance() is IWBaseForm.TIWBaseForm)
				{
					if (Borland.Delphi.Units.System.CompStr(vPageContext.DocType, "") != 0)
					{
						ABuffer.WriteString(vPageContext.DocType + "\r\n");
					}
					// iif chooses between the server's CharSet and "UTF-8". The title element is
					// written only through iif on the page title.
					ABuffer.WriteString("<html><head>" + IWUtils.Units.IWUtils.DebugEOL + "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=" + SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, IWGlobal.Units.IWGlobal.GServerController.CharSet, "UTF-8") + "\">" + IWUtils.Units.IWUtils.DebugEOL + "<meta http-equiv=\"cache-control\" content=\"no-cache\">" + IWUtils.Units.IWUtils.DebugEOL + "<meta http-equiv=\"pragma\" content=\"no-cache\">" + IWUtils.Units.IWUtils.DebugEOL + " <meta http-equiv=\"Content-Script-Type\" content=\"text/javascript\">" + IWUtils.Units.IWUtils.DebugEOL + SWSystem.Units.SWSystem.iif(vPageContext.Title, "<title>" + vPageContext.Title + "</title>" + IWUtils.Units.IWUtils.DebugEOL, ""));
					vPageContext.StyleTag.Render(ABuffer);
					// The transition meta tag is written only when PageTransitions is on and the
					// user agent does not contain "MSIE 5".
					ABuffer.WriteString(SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.PageTransitions && Borland.Delphi.Units.System.Pos("MSIE 5", vPageContext.WebApplication.Request.UserAgent) == 0, "<meta http-equiv=\"Page-Enter\" content=\"blendTrans(Duration=0.25)\">" + IWUtils.Units.IWUtils.DebugEOL, "") + IWUtils.Units.IWUtils.DebugEOL + this.ScriptSection(vPageContext) + HeadContent + IWUtils.Units.IWUtils.DebugEOL + "</head>" + IWUtils.Units.IWUtils.DebugEOL);
					// On full updates the page FormTag is rendered after the controls, and the
					// whole stream then becomes the body's content.
					if (!vTerminated && (APageContext as IWRenderContext.TIWPageContext40).UpdateMode == IWTypes.TIWFormUpdateMode.umAll)
					{
						vPageContext.FormTag.Render(vStream);
					}
					vPageContext.BodyTag.Contents.AddBuffer(vStream, false);
					vPageContext.BodyTag.Render(ABuffer);
					ABuffer.WriteString("</html>" + IWUtils.Units.IWUtils.DebugEOL);
				}
				else
				{
					// Non-form containers emit only their control markup, which the enclosing
					// layout embeds.
					ABuffer.WriteRenderStream(vStream);
				}
			}
			finally
			{
				{
					if (vStream != null)
					{
						vStream.Free();
					}
				}
			}
		}

		/// <summary>
		/// Only base controls get a style, and only inside an HTML40 form or container, where both
		/// branches build the same string. Otherwise the result stays null. Position is written
		/// only when RenderPosition is set and the control has a parent container. For example,
		/// absolute at 10,20 gives "position:absolute;left:10px;top:20px;".
		/// </summary>
		public override string RenderStyle(IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
		{
			string _Result = default(string);
			int vLeft = default(int);
			int vTop = default(int);
			if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(AControl.InterfaceInstance()))
			{
				IWBaseInterfaces.IIWBaseControl vBase = IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance());
				IWHTML40Interfaces.IIWHTML40Control vHTML = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(AControl.InterfaceInstance());
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this.Container.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
				{
					_Result = base.RenderStyle(AControl) + SWSystem.Units.SWSystem.iif(vHTML.get_StyleRenderOptions().RenderPosition, SWSystem.Units.SWSystem.iif(vBase.ParentContainer() != null, SWSystem.Units.SWSystem.iif(vHTML.get_StyleRenderOptions().RenderAbsolute, "position:absolute;", "position:relative;") + "left:" + Borland.Vcl.Units.SysUtils.IntToStr(vHTML.HTMLLeft) + "px;" + "top:" + Borland.Vcl.Units.SysUtils.IntToStr(vHTML.HTMLTop) + "px;", ""), "");
				}
				else if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this.Container.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle))
				{
					vLeft = vHTML.HTMLLeft;
					vTop = vHTML.HTMLTop;
					_Result = base.RenderStyle(AControl) + SWSystem.Units.SWSystem.iif(vHTML.get_StyleRenderOptions().RenderPosition, SWSystem.Units.SWSystem.iif(vBase.ParentContainer() != null, SWSystem.Units.SWSystem.iif(vHTML.get_StyleRenderOptions().RenderAbsolute, "position:absolute;", "position:relative;") + "left:" + Borland.Vcl.Units.SysUtils.IntToStr(vLeft) + "px;" + "top:" + Borland.Vcl.Units.SysUtils.IntToStr(vTop) + "px;", ""), "");
				}
			}
			return _Result;
		}

		static TIWLayoutMgrForm()
		{
			// Runs the unit class constructor before the type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWLayoutMgrForm.Units.IWLayoutMgrForm).TypeHandle);
		}

		public TIWLayoutMgrForm([In] Component AOnwer) : base(AOnwer)
		{
		}

		[CLSCompliant(false), ComVisible(false)]
		public partial class MetaTIWLayoutMgrForm : IWContainerLayout.TIWContainerLayout.MetaTIWContainerLayout
		{
			/// <summary>
			/// Assigned once by the static constructor below.
			/// </summary>
			public static MetaTIWLayoutMgrForm Instance;
			public MetaTIWLayoutMgrForm() : base()
			{
				// Records this layout type and links to the TIWContainerLayout metaclass as
				// parent.
				FInstanceTypeHandle = typeof(TIWLayoutMgrForm).TypeHandle;
				FClassParent = IWContainerLayout.TIWContainerLayout.MetaTIWContainerLayout.Instance;
			}

			static MetaTIWLayoutMgrForm()
			{
				Instance = new TIWLayoutMgrForm.MetaTIWLayoutMgrForm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWLayoutMgrForm).TypeHandle);
			}

			/// <summary>
			/// Creates a TIWLayoutMgrForm owned by AOnwer.
			/// </summary>
			public override object Create(Component AOnwer)
			{
				object _Result = default(TIWLayoutMgrForm);
				_Result = new TIWLayoutMgrForm(AOnwer);
				return _Result;
			}
		}
	}
}
