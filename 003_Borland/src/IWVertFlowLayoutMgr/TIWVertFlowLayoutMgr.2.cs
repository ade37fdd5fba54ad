using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm;
using IWBaseHTMLInterfaces;
using IWStreams;
using IWContainer32Layout;
using IWBaseRenderContext;
using IWRenderContext;
using IWHTMLTag;
using SWSystem;
using IWHTML32Interfaces;


namespace IWVertFlowLayoutMgr  {

	[TUnitNameAttribute("IWVertFlowLayoutMgr")]
	public partial class TIWVertFlowLayoutMgr : TIWContainer32Layout {

		protected internal override void InitControl() {
			base.InitControl();
			 ave = true;
		}

		public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext) {
			int  index;
			int  loopEnd;
			TIWHTMLTag  aSubHTML;
			TIWRenderStream  aBSubHTML;
			IIWHTML32Control  html32Control;
			TIWBaseHTMLComponentContext  ComponentContext;
			bool  WasTerminated = APageContext.WebApplication.Terminated;
			TIWBaseHTMLPageContext  PageContext = (object)APageContext as TIWBaseHTMLPageContext;
			aBSubHTML = new TIWRenderStream();
			try {
				index = 0;
				loopEnd = checked(AContainerContext.ComponentsCount - 1);
				if (loopEnd >= index) {
					loopEnd++;
					do {
						if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AContainerContext.get_ComponentsList(index), typeof(IIWHTML32Control).TypeHandle)) {
							html32Control = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ControlInterface(AContainerContext.get_ComponentsList(index));
							try {
								ComponentContext = (object)AContainerContext.get_ComponentContext(html32Control.HTMLName) as TIWBaseHTMLComponentContext;
								aSubHTML = ComponentContext.HTMLTag;
								if ((IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AContainerContext.get_ComponentsList(index)).Visible && aSubHTML != null)) {
									if (html32Control.SupportsInput()) {
										if (System.String.IsNullOrEmpty((string)aSubHTML.Params[System.String.Intern("id")])) {
											aSubHTML.AddStringParam(System.String.Intern("id"), html32Control.HTMLName);
										}
									}
									try {
										((IIWBaseHTMLComponent)html32Control).MakeHTMLTag(aSubHTML, aBSubHTML);
										if (ave) {
											aBSubHTML.WriteString(System.String.Intern("<BR>"));
										}
									}
									catch(EAbort ) {
									}
								}
							}
							finally {
								html32Control = null;
							}
						}
						index++;
					} while (index != loopEnd);
				}
				if (Container.InterfaceInstance() is TIWBaseForm) {
					if (!WasTerminated) {
						PageContext.FormTag.Contents.AddBuffer(aBSubHTML, false);
					}
					TIWRenderStream  aStream2 = new TIWRenderStream();
					try {
						PageContext.FormTag.Render(aStream2);
						PageContext.BodyTag.Contents.AddBuffer(aStream2, false);
					}
					finally {
						aStream2.Free();
					}
					AStream.WriteString(
						"<html><head>" + 
						IWUtils.Units.IWUtils.DebugEOL + 
						SWSystem.Units.SWSystem.iif(PageContext.Title, 
						"<title>" + PageContext.Title + "</title>" + IWUtils.Units.IWUtils.DebugEOL, "") + 
						HeadContent + 
						IWUtils.Units.IWUtils.DebugEOL + 
						"<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=" + 
						SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, IWGlobal.Units.IWGlobal.GServerController.CharSet, 
						"UTF-8") + System.String.Intern("\">") + 
						IWUtils.Units.IWUtils.DebugEOL + System.String.Intern("</head>") + 
						IWUtils.Units.IWUtils.DebugEOL);
					PageContext.BodyTag.Render(AStream);
					AStream.WriteString(System.String.Intern("</html>"));
				}
				else {
					AStream.WriteRenderStream(aBSubHTML);
				}
			}
			finally {
				aBSubHTML.Free();
			}
		}

		[DefaultValueAttribute((short)(-1))]
		[BrowsableAttribute(true)]
		public bool NewLineAftereachControl {
			get {
				bool  result = ave;
				return result;
			}
			set { 
				 ave = (bool)value; }
		}

		// Class/type variables

		static TIWVertFlowLayoutMgr() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWVertFlowLayoutMgr).TypeHandle);
		}
		// Constructors

		public TIWVertFlowLayoutMgr(Component AOnwer) : base(AOnwer) {
		}
		// Class Trailer

		[ComVisibleAttribute(false)]
		[CLSCompliantAttribute(false)]
		public partial class rc : TIWContainer32Layout.nh {

			public rc() : base() {
				FInstanceTypeHandle = typeof(TIWVertFlowLayoutMgr).TypeHandle;
				FClassParent = TIWContainer32Layout.nh.bqj;
			}
			static rc() {
				buc = new rc();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWVertFlowLayoutMgr).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(Component AOnwer) {
				object result;
				result = new TIWVertFlowLayoutMgr(AOnwer);
				return result;
			}
		}
	}
}
