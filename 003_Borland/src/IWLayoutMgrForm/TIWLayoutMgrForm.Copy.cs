/*
 * Renders a container's child controls as HTML in a grid layout, grouping each run of consecutive
 * input or submit controls inside a wrapper tag made by CreateFormTag. InitControl sets frames and
 * grid layout, and ProcessControls adds body-level script hooks when the container is an HTML 4.0
 * form. ProcessControl puts a CSS class and style on each component's tag before the base runs.
 * Process then walks the components in order, closing the current wrapper before each container or
 * non-input control, and for a base form writes the whole html/head/body document around the
 * collected markup. RenderStyle appends position coordinates to the base style.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWLayoutMgrForm {
	[TUnitName("IWLayoutMgrForm")]
	public class TIWLayoutMgrForm : IWContainerLayout.TIWContainerLayout {
		/// <summary>
		/// Base initialization runs first, so the frame and grid settings below are the values left
		/// in place.
		/// </summary>
		protected internal override void InitControl() {
			base.InitControl();
			SetAllowFrames(true);
			SetLayoutType (IWContainerLayout.TIWLayoutType.ltGrid);
		}
		public override void ProcessControls(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext) {
			base.ProcessControls (AContainerContext, APageContext);
			// Only for HTML 4.0 forms: the body gets an onKeyDown handler and an init script that
			// stores the scroll offsets in FScrollX and FScrollY; the page context is expected to
			// be a TIWPageContext40 here.
			if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle)) {
				APageContext.BodyTag.AddStringParam(string.Intern(@"onKeyDown"), string.Intern(@"submitEnter()"));
				(APageContext as IWRenderContext.TIWPageContext40).AddToInitProc(string.Intern(@"FScrollX = document.body.scrollLeft;FScrollY = document.body.scrollTop;"));
			}
		}
		public override void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl) {
			IWHTMLTag.TIWHTMLTag LTag = (AContainerContext.get_ComponentContext(AControl.HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext).HTMLTag;
			IWRenderContext.TIWBaseHTMLComponentContext LContext = AContainerContext.get_ComponentContext(AControl.HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext;
			// Components without a tag are not styled, but base.ProcessControl still runs for
			// them.
			if( LTag != null) {
				if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Component).TypeHandle)) {
					IWHTML40Interfaces.IIWHTML40Component LComponent = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance());
					// CompStr returning 0 means the CLASS attribute is empty, so a class already
					// set on the tag is kept.
					if(Borland.Delphi.Units.System.CompStr(LTag.Params[string.Intern(@"CLASS")], string.Intern(@"")) == 0) LTag.AddStringParam(string.Intern(@"CLASS"), LComponent.RenderCSSClass(default(string)));
					// When the tag ID is HTMLName plus "_Ctrl", the style becomes a stylesheet
					// rule: for HTMLName "EDIT1" the rule is "#EDIT1_Ctrl{...}". Otherwise the
					// rendered style is put in front of the tag's existing STYLE value.
					if(Borland.Delphi.Units.System.CompStr(LTag.Params[string.Intern(@"ID")], @AControl.HTMLName + string.Intern(@"_Ctrl")) == 0) {
						(APageContext as IWRenderContext.TIWPageContext40).AddStyle(string.Intern(@"#") + @AControl.HTMLName + string.Intern(@"_Ctrl{") + LComponent.RenderStyle(LContext) + string.Intern(@"}"));
					}
					else
						LTag.AddStringParam(string.Intern(@"STYLE"), LComponent.RenderStyle(LContext) + LTag.Params[string.Intern(@"STYLE")]);
				}
			}
			// Runs after the tag edits above, so the base sees the final CLASS and STYLE.
			base.ProcessControl (AContainerContext, APageContext, AControl);
		}
		public override void Process(IWStreams.TIWRenderStream ABuffer, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext) {
			int LIndex, LLast;
			// Captured before rendering; when the application is terminated, the page's own
			// FormTag is not rendered further down.
			bool LTerminated = (APageContext as IWRenderContext.TIWPageContext40).WebApplication != null && (APageContext as IWRenderContext.TIWPageContext40).WebApplication.Terminated;
			// Collects all body markup; ABuffer only receives it at the end, after the head has
			// been written.
			IWStreams.TIWRenderStream LBuffer = new IWStreams.TIWRenderStream();
			try {
				IWBaseHTMLInterfaces.IIWBaseHTMLComponent LComponent;
				// LFormTag is the open wrapper for the current run of input controls and is
				// replaced each time a run is closed.
				IWHTMLTag.TIWHTMLTag LFormTag = CreateFormTag(this);
				try {
					LLast = AContainerContext.ComponentsCount - 1;
					for(LIndex = 0; LIndex <= LLast; LIndex++) {
						// Entries that are not base components are skipped entirely.
						if(IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(AContainerContext.get_ComponentsList(LIndex))) {
							LComponent = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_ComponentsList(LIndex));
							IWHTMLTag.TIWHTMLTag LTag = (AContainerContext.get_ComponentContext(LComponent.HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext).HTMLTag;
							if(IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AContainerContext.get_ComponentsList(LIndex))) {
								// A container ends the current run: the pending wrapper is
								// rendered into LBuffer, freed and replaced by a fresh one, so
								// controls before and after the container end up in separate
								// wrappers.
								if(LFormTag.Contents.Count > 0) {
									LFormTag.Render(LBuffer);
									object LObject = LFormTag;
									Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
									LFormTag = LObject as IWHTMLTag.TIWHTMLTag;
									LFormTag = CreateFormTag(this);
								}
								// Input-capable containers, other than tab controls and HTML
								// containers, go inside the wrapper; all other containers are
								// written straight to LBuffer outside it.
								if((LComponent.SupportsInput() || LComponent.SupportsSubmit()) && !(LComponent.InterfaceInstance() is IWCompTabControl.TIWTabControl) && !(LComponent.InterfaceInstance() is IWHTMLContainer.TIWHTMLContainer)) {
									// The control is rendered into a temporary stream first,
									// because the wrapper's Contents take a whole buffer.
									IWStreams.TIWRenderStream LStream = new IWStreams.TIWRenderStream();
									try {
										LComponent.MakeHTMLTag(LTag, LStream);
										LFormTag.Contents.AddBuffer(LStream, false);
									}
									finally
									{
										LStream.Free();
									}
								}
								else
									if(LTag as object != null) LComponent.MakeHTMLTag(LTag, LBuffer);
							}
							else
								if(LTag as object != null) {
									// Non-container input controls join the open run. Example:
									// Edit, Button, Label, Edit gives wrapper(Edit, Button),
									// Label, wrapper(Edit).
									if(LComponent.SupportsInput() || LComponent.SupportsSubmit()) {
										IWStreams.TIWRenderStream LStream = new IWStreams.TIWRenderStream();
										try {
											LComponent.MakeHTMLTag(LTag, LStream);
											LFormTag.Contents.AddBuffer(LStream, false);
										}
										finally
										{
											LStream.Free();
										}
									}
									else {
										// The run is closed before a non-input control so that the
										// control lands outside any wrapper.
										if(LFormTag.Contents.Count > 0) {
											LFormTag.Render(LBuffer);
											object LObject = LFormTag;
											Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
											LFormTag = LObject as IWHTMLTag.TIWHTMLTag;
											LFormTag = CreateFormTag(this);
										}
										LComponent.MakeHTMLTag(LTag, LBuffer);
									}
								}
						}
					}
				}
				finally
				{
					// Runs even when an exception is thrown: the last unfinished run is rendered
					// if it has content, and the wrapper is always freed.
					if(LFormTag.Contents.Count > 0) LFormTag.Render(LBuffer);
					object LFreed = LFormTag;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref LFreed);
					LFormTag = LFreed as IWHTMLTag.TIWHTMLTag;
				}
				// Only a base form writes a full document; for any other container the collected
				// markup is copied to ABuffer as is.
				if(Container.InterfaceInstance() is IWBaseForm.TIWBaseForm) {
					// The DOCTYPE line is written only when DocType is not empty.
					if(Borland.Delphi.Units.System.CompStr((APageContext as IWRenderContext.TIWPageContext40).DocType, string.Intern(@"")) != 0) ABuffer.WriteString((APageContext as IWRenderContext.TIWPageContext40).DocType + IWUtils.Units.IWUtils.DebugEOL);
					// The head carries the charset, no-cache and script-type meta tags, and a
					// title element when Title is set; iif chooses between the controller's
					// CharSet and UTF-8.
					ABuffer.WriteString(string.Intern(@"<html><head>") + IWUtils.Units.IWUtils.DebugEOL + string.Intern(@"<META HTTP-EQUIV=""Content-Type"" CONTENT=""text/html; CHARSET=") + SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, IWGlobal.Units.IWGlobal.GServerController.CharSet, string.Intern(@"UTF-8")) + string.Intern(@""">") + IWUtils.Units.IWUtils.DebugEOL + string.Intern(@"<meta http-equiv=""cache-control"" content=""no-cache"">") + IWUtils.Units.IWUtils.DebugEOL + string.Intern(@"<meta http-equiv=""pragma"" content=""no-cache"">") + IWUtils.Units.IWUtils.DebugEOL + string.Intern(@" <meta http-equiv=""Content-Script-Type"" content=""text/javascript"">") + IWUtils.Units.IWUtils.DebugEOL + SWSystem.Units.SWSystem.iif((APageContext as IWRenderContext.TIWPageContext40).Title, string.Intern(@"<title>") + (APageContext as IWRenderContext.TIWPageContext40).Title + string.Intern(@"</title>") + IWUtils.Units.IWUtils.DebugEOL, string.Intern(@"")) );
					(APageContext as IWRenderContext.TIWPageContext40).StyleTag.Render(ABuffer);
					// The Page-Enter transition meta is added only when PageTransitions is on and
					// the user agent does not contain "MSIE 5"; the script section and HeadContent
					// follow, then the head is closed.
					ABuffer.WriteString(SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.PageTransitions && !(Borland.Delphi.Units.System.Pos(string.Intern(@"MSIE 5"), (APageContext as IWRenderContext.TIWPageContext40).WebApplication.Request.UserAgent) != 0), string.Intern(@"<meta http-equiv=""Page-Enter"" content=""blendTrans(Duration=0.25)"">") + IWUtils.Units.IWUtils.DebugEOL, string.Intern(@"") ) + IWUtils.Units.IWUtils.DebugEOL + ScriptSection(APageContext as IWRenderContext.TIWPageContext40) + HeadContent + IWUtils.Units.IWUtils.DebugEOL + string.Intern(@"</head>") + IWUtils.Units.IWUtils.DebugEOL);
					// The page FormTag goes into LBuffer after the component markup, and before
					// LBuffer is moved into the body.
					if(!LTerminated && (APageContext as IWRenderContext.TIWPageContext40).UpdateMode == IWRenderContext.TIWUpdateMode.umAll) (APageContext as IWRenderContext.TIWPageContext40).FormTag.Render(LBuffer);
					(APageContext as IWRenderContext.TIWPageContext40).BodyTag.Contents.AddBuffer(LBuffer, false);
					(APageContext as IWRenderContext.TIWPageContext40).BodyTag.Render(ABuffer);
					// Closes the document after the body tag has rendered its collected contents.
					ABuffer.WriteString(string.Intern(@"</HTML>") + IWUtils.Units.IWUtils.DebugEOL);
				}
				else
					ABuffer.WriteRenderStream(LBuffer);
			}
			finally
			{
				LBuffer.Free();
			}
		}
		/// <summary>
		/// Returns null for a control that is not a base control, or when the container is neither
		/// an HTML 4.0 form nor an HTML 4.0 container. Example: with RenderPosition and
		/// RenderAbsolute on, a parent container set, HTMLLeft 10 and HTMLTop 20, the base style is
		/// followed by "position:absolute;left:10;top:20px;".
		/// </summary>
		public override string RenderStyle(IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl) {
			int LLeft, LTop;
			string result = default;
			if(IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(AControl.InterfaceInstance())) {
				IWBaseInterfaces.IIWBaseControl LControl = IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance());
				IWHTML40Interfaces.IIWHTML40Control LHTMLControl = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(AControl.InterfaceInstance());
				if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle)) {
					result = base.RenderStyle(AControl) + SWSystem.Units.SWSystem.iif(LHTMLControl.StyleRenderOptions.RenderPosition, SWSystem.Units.SWSystem.iif(LControl.ParentContainer() != null, SWSystem.Units.SWSystem.iif(LHTMLControl.StyleRenderOptions.RenderAbsolute, string.Intern(@"position:absolute;"), string.Intern(@"")) + string.Intern(@"left:") + Borland.Vcl.Units.SysUtils.IntToStr(LHTMLControl.HTMLLeft) + string.Intern(@";") + string.Intern(@"top:") + Borland.Vcl.Units.SysUtils.IntToStr(LHTMLControl.HTMLTop) + string.Intern(@"px;"), string.Intern(@"")), string.Intern(@""));
				}
				else
				if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle)) {
					LLeft = LHTMLControl.HTMLLeft;
					LTop = LHTMLControl.HTMLTop;
					// Builds the same text as the form branch, only reading the coordinates into
					// locals first.
					result = base.RenderStyle(AControl) + SWSystem.Units.SWSystem.iif(LHTMLControl.StyleRenderOptions.RenderPosition, SWSystem.Units.SWSystem.iif(LControl.ParentContainer() != null, SWSystem.Units.SWSystem.iif(LHTMLControl.StyleRenderOptions.RenderAbsolute, string.Intern(@"position:absolute;"), string.Intern(@"")) + string.Intern(@"left:") + Borland.Vcl.Units.SysUtils.IntToStr(LLeft) + string.Intern(@";") + string.Intern(@"top:") + Borland.Vcl.Units.SysUtils.IntToStr(LTop) + string.Intern(@"px;"), string.Intern(@"")), string.Intern(@""));
				}
			}
			return result;
		}
		/// <summary>
		/// Class reference for the layout: Instance is built once in the static constructor, and
		/// Create makes a new layout for a given owner.
		/// </summary>
		[CLSCompliant(false), ComVisible(false)]
		public class TIWLayoutMgrFormMeta : IWContainerLayout.TIWContainerLayout.MetaTIWContainerLayout {
			public static TIWLayoutMgrFormMeta Instance;
			public TIWLayoutMgrFormMeta() {
				FInstanceTypeHandle = typeof(TIWLayoutMgrForm).TypeHandle;
				FClassParent = IWContainerLayout.TIWContainerLayout.MetaTIWContainerLayout.bnv;
			}
			static TIWLayoutMgrFormMeta() {
				Instance = new TIWLayoutMgrFormMeta();
				// Forces the layout's own static constructor to run as soon as the meta class is
				// initialized.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWLayoutMgrForm).TypeHandle);
			}
			public override object Create(System.ComponentModel.Component AOnwer) {
				object result = new TIWLayoutMgrForm(AOnwer);
				return result;
			}
		}
		static TIWLayoutMgrForm() {
			// Runs the unit's class constructor so that unit-level setup happens before this class
			// is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWLayoutMgrForm).TypeHandle);
		}
		public TIWLayoutMgrForm(System.ComponentModel.Component AOnwer):base(AOnwer) {
		}
		/// <summary>
		/// A NoFormTag layout gets a paired div in place of a FORM with the onSubmit handler, so
		/// Process can group runs the same way in both cases.
		/// </summary>
		private static IWHTMLTag.TIWHTMLTag CreateFormTag([In()] TIWLayoutMgrForm ALayout) {
			IWHTMLTag.TIWHTMLTag result;
			if(!ALayout.NoFormTag) {
				result = new IWHTMLTag.TIWHTMLTag(string.Intern(@"FORM"), default, IWMarkupLanguageTag.TIWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.xmPair);
				result.AddStringParam(string.Intern(@"onSubmit"), string.Intern(@"return dosubmit()"));
			}
			else
				result = new IWHTMLTag.TIWHTMLTag(string.Intern(@"div"), default, IWMarkupLanguageTag.TIWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.xmPair);
			return result;
		}
	}
}
