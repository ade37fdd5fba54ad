/*
 * Lays out the components of an HTML 3.2 container one after another in component order,
 * optionally writing a "<br>" after each one. Process renders every visible component that has an
 * HTML tag into a temporary buffer. When the container is a form, that buffer goes into the page's
 * form tag, the form goes into the body tag, and a complete html/head/body document is written to
 * the output stream. For any other container, only the buffered control markup is written.
 * NewLineAftereachControl switches the line breaks on or off and defaults to true through
 * InitControl.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using IWBaseForm;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWGlobal;
using IWHTMLTag;
using IWRenderContext;
using IWStreams;
using IWUtils;
using SWSystem;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Design;
using IWContainer32Layout;

namespace IWVertFlowLayoutMgr
{
	[TUnitNameAttribute("IWVertFlowLayoutMgr")]
	public partial class TIWVertFlowLayoutMgr : TIWContainer32Layout
	{
		protected internal override void InitControl()
		{
			base.InitControl();
			// Defaults to true, so each control appears on its own line unless a user turns this
			// off.
			this.FNewLineAftereachControl = true;
		}
		
		public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
		{
			int i, last;
			TIWHTMLTag tag;
			TIWRenderStream buffer;
			IWHTML32Interfaces.IIWHTML32Control control;
			IIWBaseHTMLControl htmlControl;
			// Read once before rendering; when the application is terminated, the control markup
			// is still rendered but is not added to the form tag.
			bool terminated = APageContext.WebApplication.Terminated;
			TIWBaseHTMLComponentContext componentContext;
			TIWBaseHTMLPageContext pageContext = APageContext as TIWBaseHTMLPageContext;
			// Collects the markup of all controls; the outer finally frees it even if a control
			// throws something other than EAbort.
			buffer = new TIWRenderStream();
			try
			{
				last = AContainerContext.ComponentsCount - 1;
				for (i = 0; i <= last; i++)
				{
					// Components that do not support IIWHTML32Control are skipped entirely and
					// produce no output.
					if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AContainerContext.get_ComponentsList(i), typeof(IWHTML32Interfaces.IIWHTML32Control).TypeHandle))
					{
						control = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ControlInterface(AContainerContext.get_ComponentsList(i));
						htmlControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLControlInterface(AContainerContext.get_ComponentsList(i));
						try
						{
							// The component context is looked up by the control's HTMLName; an
							// invisible control or a null tag writes nothing.
							componentContext = AContainerContext.get_ComponentContext(control.HTMLName) as TIWBaseHTMLComponentContext;
							tag = componentContext.HTMLTag;
							if ((IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(i)).Visible) && (tag != null))
							{
								// Input controls get a NAME attribute equal to their HTMLName only
								// when the tag has none, so an existing NAME is kept.
								if ((control.SupportsInput()) && string.IsNullOrEmpty(tag.Params["NAME"]))
								{
									tag.AddStringParam("NAME", control.HTMLName);
								}
								// An EAbort raised while rendering one control is swallowed: that
								// control gets no "<br>" and the loop goes on to the next
								// component.
								try
								{
									((IIWBaseHTMLComponent)control).MakeHTMLTag(tag, buffer);
									if ((this.FNewLineAftereachControl))
									{
										buffer.WriteString("<br>");
									}
								}
								catch (EAbort)
								{
								}
							}
						}
						finally
						{
							// The interface references are cleared after every component, whether
							// or not rendering succeeded.
							control = null;
							htmlControl = null;
						}
					}
				}
				// For a form container the order matters: the controls go into the form tag, the
				// form is rendered into its own buffer, and that buffer is added to the body
				// before the body is rendered.
				if ((this.Container.InterfaceInstance()) is TIWBaseForm)
				{
					if (!(terminated))
					{
						pageContext.FormTag.Contents.AddBuffer(buffer, false);
					}
					TIWRenderStream formBuffer = new TIWRenderStream();
					try
					{
						pageContext.FormTag.Render(formBuffer);
						pageContext.BodyTag.Contents.AddBuffer(formBuffer, false);
					}
					finally
					{
						formBuffer.Free();
					}
					// The head holds an optional title chosen through iif on the page title and a
					// charset chosen through iif on the server controller's CharSet, with "UTF-8"
					// as the alternative.
					AStream.WriteString(string.Concat(new string[] { "<html><head>", IWUtils.Units.IWUtils.DebugEOL, SWSystem.Units.SWSystem.iif(pageContext.Title, string.Concat("<title>", pageContext.Title, "</title>", IWUtils.Units.IWUtils.DebugEOL), ""), HeadContent, IWUtils.Units.IWUtils.DebugEOL, "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=", SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, IWGlobal.Units.IWGlobal.GServerController.CharSet, "UTF-8"), "\">", IWUtils.Units.IWUtils.DebugEOL, "</head>", IWUtils.Units.IWUtils.DebugEOL }));
					pageContext.BodyTag.Render(AStream);
					AStream.WriteString("</html>");
				}
				else
				{
					// Non-form containers write only the control markup, with no html, head or
					// body wrapper.
					AStream.WriteRenderStream(buffer);
				}
			}
			finally
			{
				buffer.Free();
			}
		} // Process

		/// <summary>
		/// When true, Process writes "&lt;br&gt;" after each control it renders successfully.
		/// </summary>
		protected internal bool FNewLineAftereachControl;
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTIWVertFlowLayoutMgr : TIWContainer32Layout.MetaTIWContainer32Layout
		{
			public static MetaTIWVertFlowLayoutMgr Instance;

			public MetaTIWVertFlowLayoutMgr()
			{
				this.FInstanceTypeHandle = typeof(TIWVertFlowLayoutMgr).TypeHandle;
				this.FClassParent = TIWContainer32Layout.MetaTIWContainer32Layout.Instance;
			}
			
			static MetaTIWVertFlowLayoutMgr()
			{
				Instance = new TIWVertFlowLayoutMgr.MetaTIWVertFlowLayoutMgr();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWVertFlowLayoutMgr).TypeHandle);
			}

			
			/// <summary>
			/// Lets a layout be created through the class reference with an owner component, in the
			/// same way the constructor is used.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOnwer)
			{
				object c = new TIWVertFlowLayoutMgr(AOnwer);
				return c;
			}
		}
		
		public TIWVertFlowLayoutMgr(System.ComponentModel.Component AOnwer): base(AOnwer)
		{
		}
		
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool NewLineAftereachControl
		{
			get
			{
				bool c = this.FNewLineAftereachControl;
				return c;
			}
			set
			{
				this.FNewLineAftereachControl = value;
			}
		} // NewLineAftereachControl
		
		static TIWVertFlowLayoutMgr()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVertFlowLayoutMgr.Units.IWVertFlowLayoutMgr).TypeHandle);
		}
	}
}
