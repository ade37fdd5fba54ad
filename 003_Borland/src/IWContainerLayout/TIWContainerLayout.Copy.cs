/*
 * Renders each control of a container into an HTML page context and builds the page's script
 * section. ScriptSection returns one string of script tags: an external library file, then the
 * pre-script and link files, then an inline block that declares the init variable and defines the
 * init function. ProcessControls walks the container's components in index order. For each one it
 * calls ProcessControl and then hands the control its tag. ProcessControl fills in default tag
 * attributes, wraps or replaces the tag for partial updates, registers hidden inputs and appends
 * the component context to the page. AllowFrames and LayoutType read fields that are written only
 * through the protected setters. Process has an empty body and RenderStyle returns an empty
 * string.
 */
namespace IWContainerLayout {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using IWTypes;
using IWRenderContext;

    [TUnitName("IWContainerLayout")]
    public partial class TIWContainerLayout : IWBaseContainerLayout.TIWBaseContainerLayout {
		protected internal void SetAllowFrames(bool AValue) {
						aoy = AValue;
		}

		protected internal virtual string ScriptSection(IWRenderContext.TIWPageContext40 APageContext) {
			// The first script tag depends on global settings. When the server controller uses
			// internal files or the application type is CGI_DLL, the tag points to the IWxxx
			// library file under InternalURLBase; otherwise it points to IWPreScript.js.
			string result = default(string);
			// externaljs
			if (IWGlobal.Units.IWGlobal.GServerController.UseInternalFiles || IWGlobal.Units.IWGlobal.GAppType == IWGlobal.Units.TIWApplicationType.CGI_DLL)  {
				result = @"<script type=""text/javascript"" src=""" + APageContext.WebApplication.InternalURLBase + @"/js/IWxxx." + @"9.0.42" + @".js""></script>" + IWUtils.Units.IWUtils.DebugEOL;
			} else  {
				result = @"<script type=""text/javascript"" src=""" + APageContext.WebApplication.InternalURLBase + @"/js/IWPreScript.js""></script>" + IWUtils.Units.IWUtils.DebugEOL;
			}

			// prebody links and js files
			result = result + APageContext.RenderPreScriptFiles() + APageContext.RenderLinkFiles();
	
			// The inline block holds, in this order: the page JavaScript, the init variable built
			// with new IWElementsLib.InitVarClass(), IWCLInitProc, and the function named by
			// GInitFunct. That function's body runs InitProcCode before OnReadyProcCode, and
			// DebugEOL separates every piece.
			result = result + @"<script type=""text/javascript"">" + IWUtils.Units.IWUtils.DebugEOL + 
				APageContext.JavaScript + IWUtils.Units.IWUtils.DebugEOL + 
				@"var " + IWGlobal.Units.IWGlobal.GInitVar + @" = new IWElementsLib.InitVarClass()" + IWUtils.Units.IWUtils.DebugEOL + 
				APageContext.IWCLInitProc + IWUtils.Units.IWUtils.DebugEOL + 
				@"function " + IWGlobal.Units.IWGlobal.GInitFunct + @"()" + @"{" +  IWUtils.Units.IWUtils.DebugEOL + 
				APageContext.InitProcCode + IWUtils.Units.IWUtils.DebugEOL + 
				APageContext.OnReadyProcCode + IWUtils.Units.IWUtils.DebugEOL + 
				@"}" + IWUtils.Units.IWUtils.DebugEOL + 
				@"</script>" + IWUtils.Units.IWUtils.DebugEOL;

			return result;
		}

		protected internal void SetLayoutType(TIWLayoutType AType) {
						aoz = AType;
		}

		public virtual void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl) {            
			Borland.Vcl.TStringList names = default(Borland.Vcl.TStringList);
			IWBaseInterfaces.IIWInvisibleControlRenderer ICR = default(IWBaseInterfaces.IIWInvisibleControlRenderer);
			IWHTMLTag.TIWHTMLTag tag = default(IWHTMLTag.TIWHTMLTag);
			IWRenderContext.TIWBaseHTMLComponentContext LContext = default(IWRenderContext.TIWBaseHTMLComponentContext);
			bool LIsVisualControl = default(bool);

            // LIsVisualControl is true only when the container implements
            // IIWInvisibleControlRenderer and its RenderInvisibleControls is set. Further down,
            // this flag lets input names be registered for controls whose Visible is false.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IWBaseInterfaces.IIWInvisibleControlRenderer).TypeHandle)) {
                ICR = (IWBaseInterfaces.IIWInvisibleControlRenderer)(object)Container;
                if (ICR.RenderInvisibleControls) {
                    LIsVisualControl = true;
                } else {
                    LIsVisualControl = false;
                }
			} else {
				LIsVisualControl = false;
			}
			names = new Borland.Vcl.TStringList();
			try {
                    // The component context is looked up by the control's HTMLName. Its tag may be
                    // null, so every tag change below checks for that first.
                    LContext = AContainerContext.get_ComponentContext(AControl.HTMLName) as TIWBaseHTMLComponentContext;
                    tag = LContext.HTMLTag;
                    
					if (tag != null) {
						// Defaults are added only where a value is missing or empty, so values
						// already on the tag are kept. The nameforinput default is set for every
						// control, but the id default only for controls that support input.
						if (string.IsNullOrEmpty(tag.Params[@"nameforinput"])) {
							tag.AddStringParam(@"nameforinput", AControl.HTMLName);
						}
						if (AControl.SupportsInput() && string.IsNullOrEmpty(tag.Params[@"id"])) {
							tag.AddStringParam(@"id", AControl.HTMLName);
						}
					}
                    //Div-Wrapper for Components in PartialUdpate
                    if ((APageContext as TIWPageContext40).UpdateMode == IWTypes.TIWFormUpdateMode.umPartial && !(AControl.InterfaceInstance() is IWCompMenu.TIWMenu)) {
						// This branch applies only in partial update mode and only to controls
						// that are not menus. In a partial-update request with UpdateTree set, the
						// tag is wrapped. In a partial-update request without UpdateTree,
						// JavaScript is queued to replace the control. On a full page render, the
						// tag is wrapped the same way as in the first case.
						if ((APageContext as TIWPageContext40).WebApplication.IsPartialUpdate) {
							if (AContainerContext.UpdateTree) {
								if (tag != null) {
									// The SPAN wrapper gets the id HTMLName_PartialUpdateTag, for
									// example Edit1_PartialUpdateTag. A visible base control, or
									// any control that is not an IIWBaseControl, has its tag
									// nested inside the SPAN. For an invisible base control, the
									// tag is freed and the context's tag becomes the SPAN, which
									// holds only an INPUT named after the control.
									IWHTMLTag.TIWHTMLTag divTag = new IWHTMLTag.TIWHTMLTag(@"SPAN", null);
									divTag.AddStringParam(@"id", AControl.HTMLName + @"_PartialUpdateTag");
                                    if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle)) {
										if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible) {
											divTag.Contents.AddTagAsObject(tag, true);
										} else {
											IWHTMLTag.TIWHTMLTag stag = divTag.Contents.AddTag(@"INPUT", false);
											stag.AddStringParam(@"name", AControl.HTMLName);
											tag.Free();
											LContext.HTMLTag = divTag;
										}
									} else {
										divTag.Contents.AddTagAsObject(tag, true);
									}
								}
							} else {                                
								// The refresh is skipped only when the control's HTML40 interface
								// exists and reports DoRefreshControl as false. A null interface
								// counts as needing a refresh.
								if (tag != null && (IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance()) == null || IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance()).DoRefreshControl)) {
									string sl = default(string);
									Borland.Vcl.TStringList list = default(Borland.Vcl.TStringList);
									IWStreams.TIWRenderStream AStream = new IWStreams.TIWRenderStream();
									try {
										// The control renders into a temporary stream, and its
										// text is extracted before the stream is freed.
										AControl.MakeHTMLTag(tag, AStream);
										sl = AStream.Extract();
									} finally {
										AStream.Free();
									}
									list = new Borland.Vcl.TStringList();
									try {
                                        // The HTML is cut into pieces of at most 128 characters,
                                        // and each piece is passed through TextToJSStringLiteral.
                                        // For example, 300 characters give pieces of 128, 128 and
                                        // 44.
                                        while (sl != null && sl.Length > 0) {
                                            list.Add(IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.kf.bnh, sl.Substring(0, Math.Min(128, sl.Length))));                                            
                                            sl = sl.Remove(0, Math.Min(128, sl.Length));
                                        }
										// The pieces are appended to l='. Integer division by 4090
										// detects when adding the next piece would cross a
										// multiple of 4090; at that point the statement is closed
										// and a new l+=' statement is started. For example, with
										// sl at 4000 characters and a 150-character piece,
										// 4000/4090 is 0 and 4150/4090 is 1, so the split happens
										// before that piece.
										sl = "l='";
										while (list.Count > 0) {
											if (System.Convert.ToInt32((sl.Length / 4090)) < System.Convert.ToInt32((sl.Length + list.get_Strings(0).Length) / 4090)) {
												sl = sl + @"';" + @"l+='";
											}
											sl = sl + list.get_Strings(0);
											list.Delete(0);
										}
									} finally {
										list.Free();
									}
									// The literal is closed and IWUpdate is called with the
									// control name and l, giving a script such as
									// l='...';IWUpdate('Edit1',l);. This script is queued in the
									// page's update-controls code.
									sl = sl + @"';";
									sl = sl + @"IWUpdate('" + AControl.HTMLName + @"',l);";
									(APageContext as TIWPageContext40).AddToUpdateControlsProc(sl);
								}
							}
						} else {
							// On a full render in partial mode, the tag is wrapped the same way as
							// in the UpdateTree case, so later partial updates can find the
							// _PartialUpdateTag element.
							if (tag != null) {
								IWHTMLTag.TIWHTMLTag divTag = new IWHTMLTag.TIWHTMLTag(@"SPAN", null);
								divTag.AddStringParam(@"id", AControl.HTMLName + @"_PartialUpdateTag");
                                if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle)) {
									if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible) {
										divTag.Contents.AddTagAsObject(tag, true);
									} else {
										IWHTMLTag.TIWHTMLTag stag = divTag.Contents.AddTag(@"INPUT", false);
										stag.AddStringParam(@"name", AControl.HTMLName);
										tag.Free();
										LContext.HTMLTag = divTag;
									}
								} else {
									divTag.Contents.AddTagAsObject(tag, true);
								}
							}
						}
					}
                    
					// For input controls, the names from GetInputControlNames are registered as
					// hidden inputs only when ControlEncode is neEncode. For base controls, the
					// control must also be visible or LIsVisualControl must be set. Controls that
					// only need a form tag register their HTMLName instead.
					if (AControl.SupportsInput() || AControl.NeedsFormTag()) {
						names.Clear();
						if (AControl.SupportsInput()) {                             
                                IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).GetInputControlNames(names);
                             if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle)) {                                                              
                                if ((IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible || LIsVisualControl) && IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).ControlEncode == IWTypes.TIWControlEncode.neEncode) {
                                        // Names are taken from the front of the list until it is
                                        // empty.
                                        while(names.Count>0) {
                                            APageContext.AppendHiddenInput(names.get_Strings(0));
                                            names.Delete(0);
                                        }
                                    }
                                } else if (IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).ControlEncode == IWTypes.TIWControlEncode.neEncode) {
                                    while(names.Count>0) {
                                        APageContext.AppendHiddenInput(names.get_Strings(0));
                                        names.Delete(0);
                                    }
                                }

                            } else {
							    APageContext.AppendHiddenInput(AControl.HTMLName);
                             }
					}

                    // The context is appended last, after its tag may have been replaced by the
                    // SPAN wrapper.
                    APageContext.AppendContext(LContext);
			} finally {  
				// The list is freed in the finally block, so it is released even when a step above
				// throws.
				names.Free();
			}
		}

		public virtual void ProcessControls(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext) { 
			int i = default(int);
			IWHTMLTag.TIWHTMLTag tag = default(IWHTMLTag.TIWHTMLTag);
            // The upper bound is ComponentsCount minus one, computed with checked arithmetic. An
            // empty container gives -1, so the loop body never runs.
            i = checked(AContainerContext.ComponentsCount - 1);
			for (int CLVar = 0; CLVar <= i; CLVar++) {
				IWBaseHTMLInterfaces.IIWBaseHTMLComponent Control = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_ComponentsList(CLVar));
				ProcessControl(AContainerContext, APageContext, Control);
				// After ProcessControl, the tag is looked up again by ComponentName. DoHTMLTag
				// runs only when that lookup yields a TIWHTMLTag.
				tag = AContainerContext[Control.ComponentName] as IWHTMLTag.TIWHTMLTag;
				if (tag != null) {
					Control.DoHTMLTag(tag);
				}
			}
		}

		public virtual string RenderStyle(IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl) { 
            string result = @"";
            return result;
		}

		public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext) { 
		}

		[Browsable(false)]
		public bool AllowFrames {
			get { bool result = default(bool);			
                    result = aoy;
				return result; }
		}

		[Browsable(false)]
		public TIWLayoutType LayoutType {
			get { TIWLayoutType result = default(TIWLayoutType);			
                    result = aoz;
				return result; }
		}
        static TIWContainerLayout() {
            // Forces the unit's class constructor to run first, so unit-level initialization
            // happens before the class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
        }

        public TIWContainerLayout(System.ComponentModel.Component AOnwer) : base(AOnwer) {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class kt : IWBaseContainerLayout.TIWBaseContainerLayout.ku {
            /// <summary>
            /// The class-reference object records TIWContainerLayout's type handle and the parent
            /// reference bnw. Its Create method builds a TIWContainerLayout for the given owner.
            /// </summary>
            public kt() : base() {
                FInstanceTypeHandle = typeof(TIWContainerLayout).TypeHandle;
                FClassParent = IWBaseContainerLayout.TIWBaseContainerLayout.ku.bnw;
            }

            static kt() {
                // Stores one kt instance in bnv, then forces TIWContainerLayout's static
                // initialization.
                bnv = new TIWContainerLayout.kt();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWContainerLayout).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOnwer) {
                object result = new TIWContainerLayout(AOnwer);
                return result;
            }
        }

    }
}
