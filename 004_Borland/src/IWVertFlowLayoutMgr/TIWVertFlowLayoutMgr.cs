using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;


namespace IWVertFlowLayoutMgr
{
	[TUnitNameAttribute("IWVertFlowLayoutMgr")]
	public class TIWVertFlowLayoutMgr : IWContainer32Layout.TIWContainer32Layout
	{
		private bool FNewLineAfterEachControl;

		protected internal override void InitControl()
		{
			base.InitControl();

			// Components laid out vertically will be newline aftereach control by default
			FNewLineAfterEachControl = true;
		}
		
		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
		{
			int I;
			IWHTMLTag.TIWHTMLTag tag;
			IWStreams.TIWRenderStream buffer;
			IWHTML32Interfaces.IIWHTML32Control control;
			IWBaseHTMLInterfaces.IIWBaseHTMLControl baseControl;
			bool terminated = APageContext.WebApplication.Terminated;

			IWRenderContext.TIWBaseHTMLComponentContext componentContext;

			// process the children on the form
			// create a new RenderStream
			IWRenderContext.TIWBaseHTMLPageContext pageContext = (object)APageContext as IWRenderContext.TIWBaseHTMLPageContext;
			buffer = new IWStreams.TIWRenderStream();
			try
			{
				int startIndex = 0;
				int stopIndex = AContainerContext.ComponentsCount - 1;
				for(I = startIndex; I <= stopIndex; I++)
				{
					// Does the control support the HTML 3.2 control interface?
					System.ComponentModel.Component component = AContainerContext.get_ComponentsList(I);
					// Get the interface and work with this as a real control
					if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IWHTML32Interfaces.IIWHTML32Control).TypeHandle))
					{
						control = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ControlInterface(AContainerContext.get_ComponentsList(I));
						baseControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLControlInterface(AContainerContext.get_ComponentsList(I));
						try
						{
							// If the control is visible, convert the table to a renderstream
							componentContext = AContainerContext.get_ComponentContext(control.HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext;
							tag = componentContext.HTMLTag;
							if(IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(I)).Visible && tag != null)
							{
								// Add the name if asked to
								// Some components use thier name for something else
								// Use the HTMLName instead
								if(control.SupportsInput())
								{
									if(string.IsNullOrEmpty(tag.Params[Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("'\"n9L+er", 1227417228)]))
									{
										tag.AddStringParam(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("o\x08\x03\x06\x05\x12\x07\x00\x06", 1513108161), control.HTMLName);
									}
								}
								try
								{
									// Control is visible, add it's data to the table tage
									((IWBaseHTMLInterfaces.IIWBaseHTMLComponent)control).MakeHTMLTag(tag, buffer);
									if(FNewLineAfterEachControl)
									{
										buffer.WriteString(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1113190295));
									}
								}
								catch(Borland.Vcl.EAbort)
								{
								}
							}
						}
						finally
						{
							// Release the interface references
							control = null;
							baseControl = null;
						}
					}
				}
				if(Container.InterfaceInstance() is IWBaseForm.TIWBaseForm)
				{
					// We are rendering a form so just add to the form so the form will 
					// get the form tag
					if(!terminated)
					{
						// Don't attempt to create anything if terminated
						pageContext.FormTag.Contents.AddBuffer(buffer, false);
					}
					// Since we are a form we need to create the HTML tag and attach the body to it
					IWStreams.TIWRenderStream formStream = new IWStreams.TIWRenderStream();
					try
					{
						pageContext.FormTag.Render(formStream);
						pageContext.BodyTag.Contents.AddBuffer(formStream, false);
					}
					finally
					{
						// Everything has been copied, this instance can go away
						formStream.Free();
					}
					// Write out the page header
					AStream.WriteString("<html><head>" + IWUtils.Units.IWUtils.DebugEOL
						+ SWSystem.Units.SWSystem.iif(pageContext.Title, Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("0u\0!\x1fw6p+l<g", 761857219) + pageContext.Title + Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("?\x0f|O8p5z\x1c{~?pJ)c9q", 780181113) + IWUtils.Units.IWUtils.DebugEOL, "")
						+ HeadContent + IWUtils.Units.IWUtils.DebugEOL
						+ "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET="
						+ SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, IWGlobal.Units.IWGlobal.GServerController.CharSet, "UTF-8")
						+ Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 312620234) + IWUtils.Units.IWUtils.DebugEOL
						+ Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1622007688) + IWUtils.Units.IWUtils.DebugEOL);
					// Render the body
					pageContext.BodyTag.Render(AStream);
					// Close the HTML tag
					AStream.WriteString(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a(" &(-\v|*{.a~\x05%&!", 371956387));
				}
				else
				{
					// We are rendering part of a form and have a header for anything rendered
					AStream.WriteRenderStream(buffer);
				}
			}
			finally
			{
				// Everything has been copied, this instance can go away
				buffer.Free();
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short)(-1))]
		public bool NewLineAftereachControl
		{
			get
			{
				bool result = FNewLineAfterEachControl;
				return result;
			}
			set
			{
				FNewLineAfterEachControl = value;
			}
		}

		static TIWVertFlowLayoutMgr()
		{
			// The static constructor is used to initialize the unit.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVertFlowLayoutMgr.Units.IWVertFlowLayoutMgr).TypeHandle);
		}

		public TIWVertFlowLayoutMgr(System.ComponentModel.Component AOnwer) : base(AOnwer)
		{
		}

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTIWVertFlowLayoutMgr : IWContainer32Layout.TIWContainer32Layout.nh
		{
			public static MetaTIWVertFlowLayoutMgr Instance;

			public MetaTIWVertFlowLayoutMgr() : base()
			{
				FInstanceTypeHandle = typeof(TIWVertFlowLayoutMgr).TypeHandle;
				FClassParent = IWContainer32Layout.TIWContainer32Layout.nh.bqj;
			}
			
			static MetaTIWVertFlowLayoutMgr() 
			{
				// Register the metaclass instance
				Instance = new TIWVertFlowLayoutMgr.MetaTIWVertFlowLayoutMgr();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWVertFlowLayoutMgr).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOnwer)
			{
				// 		** Call the Constructor
				object result = new TIWVertFlowLayoutMgr(AOnwer);
				return result;
			}
		}
	}
}
