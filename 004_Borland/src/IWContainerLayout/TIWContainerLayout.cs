/*
 * Concrete container layout that prepares each child control of a container for HTML output.
 * ProcessControls visits the components of the container context in index order, calls
 * ProcessControl for each one, and then hands the control its stored tag through DoHTMLTag.
 * ProcessControl fills in missing tag parameters and, for partial-update pages, either wraps the
 * tag or turns the re-rendered tag into queued JavaScript. It then records hidden input names and
 * appends the component context to the page. ScriptSection builds a page's script block from the
 * page context. AllowFrames and LayoutType are read-only here and change only through the
 * protected setters.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseRenderContext;
using IWRenderContext;
using IWBaseContainerLayout;
using IWHTMLTag;
using System.Runtime.InteropServices;
namespace IWContainerLayout
{
    [Borland.Delphi.TUnitNameAttribute("IWContainerLayout")]
    public class TIWContainerLayout : IWBaseContainerLayout.TIWBaseContainerLayout
    {
        private bool FAllowFrames;
        private TIWLayoutType FLayoutType;
        protected internal void SetAllowFrames(bool AValue)
        {
            FAllowFrames = AValue;
        }
        /// <summary>
        /// Returns, in this order: one external script tag, the page's pre-script files and link
        /// files, and then an inline script block. The inline block holds the page JavaScript,
        /// IWCLInitProc, InitProcCode and OnReadyProcCode, joined by DebugEOL and fixed interned
        /// pieces.
        /// </summary>
        protected internal virtual string ScriptSection(IWRenderContext.TIWPageContext40 APageContext)
        {
            string Result;
            // When internal files are in use, or the ordinal of the application type is 0, the
            // script source is built from InternalURLBase with the literal version text between
            // two interned pieces. Otherwise it points to the fixed /js/IWPreScript.js path under
            // InternalURLBase.
            if (IWGlobal.Units.IWGlobal.GServerController.UseInternalFiles || (byte)IWGlobal.Units.IWGlobal.GAppType == 0)
            {
                Result = string.Concat(new string[] {
                                     "<script type=\"text/javascript\" src=\"",
                                     APageContext.WebApplication.InternalURLBase,
                                     string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 505128332)),
                                     "9.0.42",
                                     string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 354357543)),
                                     IWUtils.Units.IWUtils.DebugEOL });
            }
            else
            {
                Result = string.Concat(
                                        "<script type=\"text/javascript\" src=\"",
                                        APageContext.WebApplication.InternalURLBase,
                                        "/js/IWPreScript.js\"></script>",
                                        IWUtils.Units.IWUtils.DebugEOL);
            }
            // Pre-script files come before link files, and both sit after the external script tag
            // and before the inline block.
            Result = string.Concat(
                               Result,
                               APageContext.RenderPreScriptFiles(),
                               APageContext.RenderLinkFiles());
            Result = string.Concat(new string[] {
                               Result,
                               "<script type=\"text/javascript\">",
                               IWUtils.Units.IWUtils.DebugEOL,
                               APageContext.JavaScript,
                               IWUtils.Units.IWUtils.DebugEOL,
                               string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 890582162)),
                               IWUtils.Units.IWUtils.DebugEOL,
                               APageContext.IWCLInitProc,
                               IWUtils.Units.IWUtils.DebugEOL,
                               string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 394289898)),
                               string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 753295721)),
                               string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1053143457)),
                               IWUtils.Units.IWUtils.DebugEOL,
                               APageContext.InitProcCode,
                               IWUtils.Units.IWUtils.DebugEOL,
                               APageContext.OnReadyProcCode,
                               IWUtils.Units.IWUtils.DebugEOL,
                               string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1370284921)),
                               IWUtils.Units.IWUtils.DebugEOL,
                               string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 718003122)),
                               IWUtils.Units.IWUtils.DebugEOL });
            return Result;
        }
        protected internal void SetLayoutType(TIWLayoutType AType)
        {
            FLayoutType = AType;
        }
        /// <summary>
        /// Expects a component context registered under the control's HTMLName, because its HTMLTag
        /// is read straight away and every later step works on that context.
        /// </summary>
        public virtual void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl)
        {
            bool AControlRender;
            // AControlRender is true only when the container implements
            // IIWInvisibleControlRenderer and asks for invisible controls to be rendered. It later
            // decides whether a hidden control still contributes its input names.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IWBaseInterfaces.IIWInvisibleControlRenderer).TypeHandle))
            {
                AControlRender = ((IWBaseInterfaces.IIWInvisibleControlRenderer)(object)Container).RenderInvisibleControls;
            }
            else
            {
                AControlRender = false;
            }
            Borland.Vcl.TStringList AInputNames = new Borland.Vcl.TStringList();
            try
            {
                IWRenderContext.TIWBaseHTMLComponentContext AComponentContext = null;
                IWHTMLTag.TIWHTMLTag ATag = null;
                AComponentContext = AContainerContext.get_ComponentContext(AControl.HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext;
                ATag = AComponentContext.HTMLTag;
                // Each parameter is added only when the tag's current value for it is empty, so a
                // value the control set itself is kept. The second parameter is added only for
                // controls that accept input.
                if ((object)ATag != null)
                {
                    if (Borland.Delphi.Units.System.CompStr(ATag.Params[string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 659094661))], "") == 0)
                    {
                        ATag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2089895816)), AControl.HTMLName);
                    }
                    if (AControl.SupportsInput() && Borland.Delphi.Units.System.CompStr(ATag.Params[string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1891067199))], "") == 0)
                    {
                        ATag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2030347577)), AControl.HTMLName);
                    }
                }
                // Partial-update handling applies only when the page is in umPartial mode and the
                // control is not a TIWMenu. Every other control goes straight to the input-name
                // step.
                if (((object)APageContext as IWRenderContext.TIWPageContext40).UpdateMode == IWTypes.TIWFormUpdateMode.umPartial && !((object)AControl.InterfaceInstance() is IWCompMenu.TIWMenu))
                {
                    // Three cases follow: a partial request that rebuilds the tree, a partial
                    // request that refreshes the control through script, and a non-partial render.
                    if (((object)APageContext as IWRenderContext.TIWPageContext40).WebApplication.IsPartialUpdate)
                    {
                        // With UpdateTree set, the tag is wrapped in a SPAN whose parameter is the
                        // HTMLName plus a fixed suffix, the same wrapping that the non-partial
                        // render uses.
                        if (AContainerContext.UpdateTree)
                        {
                            if ((object)ATag != null)
                            {
                                IWHTMLTag.TIWHTMLTag ParentParentTag = new IWHTMLTag.TIWHTMLTag("SPAN", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, 0);
                                ParentParentTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 675108740)), string.Concat(AControl.HTMLName, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1312788521))));
                                if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle))
                                {
                                    // An invisible base control is replaced inside the SPAN by a
                                    // placeholder tag that carries its HTMLName. The original tag
                                    // is freed and the SPAN becomes the component context's tag,
                                    // so later steps see only the placeholder. In the visible case
                                    // the tag is nested in the SPAN, and the context still refers
                                    // to the original tag.
                                    if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible)
                                    {
                                        ParentParentTag.Contents.AddTagAsObject(ATag, true);
                                    }
                                    else
                                    {
                                        IWHTMLTag.TIWHTMLTag CommentTag = ParentParentTag.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 501568107)), false);
                                        CommentTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1719898741)), AControl.HTMLName);
                                        ATag?.Free();
                                        AComponentContext.HTMLTag = ParentParentTag;
                                    }
                                }
                                else
                                {
                                    ParentParentTag.Contents.AddTagAsObject(ATag, true);
                                }
                            }
                        }
                        else if ((object)ATag != null && (IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance()) == null || IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance()).DoRefreshControl))
                        {
                            // Script refresh runs when a tag exists and the control either lacks
                            // the HTML 4.0 component interface or requests it through
                            // DoRefreshControl. The tag is rendered into a temporary stream, which
                            // is freed in the finally block even if MakeHTMLTag throws.
                            string S;
                            string s;
                            IWStreams.TIWRenderStream ABuffer = new IWStreams.TIWRenderStream();
                            try
                            {
                                AControl.MakeHTMLTag(ATag, ABuffer);
                                S = ABuffer.Extract();
                            }
                            finally
                            {
                                ABuffer.Free();
                            }
                            Borland.Vcl.TStringList ALines = new Borland.Vcl.TStringList();
                            try
                            {
                                // Splits the markup into slices of 128 characters and turns each
                                // slice into a JavaScript string literal. Example: 300 characters
                                // give slices of 128, 128 and 44 characters, and escaping can make
                                // each literal longer than its slice.
                                while ((S?.Length ?? 0) > 0)
                                {
                                    ALines.Add(IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, Borland.Delphi.Units.System.Copy(S, 1, 128)));
                                    Borland.Delphi.Units.System.Delete(ref S, 1, 128);
                                }
                                // Joins the literals after l=' and starts a new l+=' statement
                                // whenever the next literal would carry the length past a multiple
                                // of 4090. Example: at length 4000, a 130-character literal gives
                                // 4000/4090 = 0 but 4130/4090 = 1, so the split comes first. The
                                // test uses the length before the separator is added.
                                s = "l='";
                                while (ALines.Count > 0)
                                {
                                    if ((s?.Length ?? 0) / 4090 < checked((s?.Length ?? 0) + (ALines.get_Strings(0)?.Length ?? 0)) / 4090)
                                    {
                                        s = string.Concat(
                                                       s,
                                                       string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1163757072)),
                                                       string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 283855193)),
                                                       "l+='");
                                    }
                                    s += ALines.get_Strings(0);
                                    ALines.Delete(0);
                                }
                            }
                            finally
                            {
                                ALines.Free();
                            }
                            // After the final terminator, the variable l is passed to IWUpdate
                            // together with the control's HTMLName, and the whole statement is
                            // queued in the page context's update-controls code.
                            s += string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1018737435));
                            S = string.Concat(new string[] {
                                          s,
                                          string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1397510767)),
                                          "IWUpdate('",
                                          AControl.HTMLName,
                                          "',l);",
                                          string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2119883293)) });
                            ((object)APageContext as IWRenderContext.TIWPageContext40).AddToUpdateControlsProc(S);
                        }
                    }
                    else if ((object)ATag != null)
                    {
                        // Wrap tags so that javascript can reference them on load
                        IWHTMLTag.TIWHTMLTag ParentParentTag = new IWHTMLTag.TIWHTMLTag("SPAN", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, 0);
                        ParentParentTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 226396687)),
                                                     string.Concat(AControl.HTMLName, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1819213207))));
                        // Same SPAN wrapping and invisible-control placeholder as the UpdateTree
                        // branch, applied here when the request is not a partial update.
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle))
                        {
                            if (IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible)
                            {
                                ParentParentTag.Contents.AddTagAsObject(ATag, true);
                            }
                            else
                            {
                                IWHTMLTag.TIWHTMLTag CommentTag = ParentParentTag.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 993244301)), false);
                                CommentTag.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 21959168)), AControl.HTMLName);
                                ATag?.Free();
                                AComponentContext.HTMLTag = ParentParentTag;
                            }
                        }
                        else
                        {
                            ParentParentTag.Contents.AddTagAsObject(ATag, true);
                        }
                    }
                }
                // Input bookkeeping runs whatever the update mode. Input controls contribute the
                // names they report, while controls that only need a form tag contribute their
                // HTMLName.
                if (AControl.SupportsInput() || AControl.NeedsFormTag())
                {
                    AInputNames.Clear();
                    if (AControl.SupportsInput())
                    {
                        IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).GetInputControlNames(AInputNames);
                        // Just add input names if visible - saves redundant data in the hidden inputs
                        // Still add data if control is invisible but rendered.
                        if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWBaseInterfaces.IIWBaseControl).TypeHandle))
                        {
                            // Names are dropped when the control is hidden and the container does
                            // not render invisible controls, or when its ControlEncode is not
                            // ceNormal. The gathered list then stays unused until it is freed.
                            if ((IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AControl.InterfaceInstance()).Visible || AControlRender) && (byte)IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).ControlEncode == (byte)IWTypes.TIWControlEncode.ceNormal)
                            {
                                while (AInputNames.Count > 0)
                                {
                                    APageContext.AppendHiddenInput(AInputNames.get_Strings(0));
                                    AInputNames.Delete(0);
                                }
                            }
                        }
                        else if ((byte)IWBaseInterfaces.Units.IWBaseInterfaces.InputInterface(AControl.InterfaceInstance()).ControlEncode == (byte)IWTypes.TIWControlEncode.ceNormal)
                        {
                            // A control without the base control interface has no visibility to
                            // check, so only its encoding decides.
                            while (AInputNames.Count > 0)
                            {
                                APageContext.AppendHiddenInput(AInputNames.get_Strings(0));
                                AInputNames.Delete(0);
                            }
                        }
                    }
                    else
                    {
                        APageContext.AppendHiddenInput(AControl.HTMLName);
                    }
                }
                // Every processed control's context is appended to the page, including controls
                // that no branch above changed.
                APageContext.AppendContext(AComponentContext);
            }
            finally
            {
                AInputNames?.Free();
            }
        }
        /// <summary>
        /// Loops over indices 0 to ComponentsCount - 1: the end bound is raised by one before the
        /// do-while, so a count of 3 gives I = 0, 1, 2 and a count of 0 skips the loop. After
        /// ProcessControl, whatever the container context returns for the control's ComponentName
        /// goes to DoHTMLTag only when it is a TIWHTMLTag.
        /// </summary>
        public virtual void ProcessControls(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext)
        {
            int I;
            IWHTMLTag.TIWHTMLTag LComponentTag;
            {
                int stop_4 = checked(AContainerContext.ComponentsCount - 1);
                I = 0;
                if (stop_4 >= I)
                {
                    stop_4++;
                    do
                    {
                        IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_ComponentsList(I));
                        ProcessControl(AContainerContext, APageContext, AControl);
                        LComponentTag = (object)AContainerContext[AControl.ComponentName] as IWHTMLTag.TIWHTMLTag;
                        if ((object)LComponentTag != null)
                        {
                            AControl.DoHTMLTag(LComponentTag);
                        }
                        I++;
                    } while (I != stop_4);
                }
            }
        }
        /// <summary>
        /// Returns an empty string for every control.
        /// </summary>
        public virtual string RenderStyle(IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
        {
            string Result = "";
            return Result;
        }
        /// <summary>
        /// Writes nothing to the stream; this class does its work in ProcessControl,
        /// ProcessControls and ScriptSection.
        /// </summary>
        public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
        {
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public bool AllowFrames
        {
            get
            {
                bool Result = FAllowFrames;
                return Result;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public TIWLayoutType LayoutType
        {
            get
            {
                TIWLayoutType Result = FLayoutType;
                return Result;
            }
        }
        /// <summary>
        /// Makes sure the unit-level class constructor has run before this type is first used.
        /// </summary>
        static TIWContainerLayout()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
        }
        public TIWContainerLayout(System.ComponentModel.Component AOnwer) : base(AOnwer)
        {
        }
        /// <summary>
        /// Class reference whose Create builds a TIWContainerLayout directly with the given owner.
        /// Its Instance names the base layout's metaclass as its parent.
        /// </summary>
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaClass : IWBaseContainerLayout.TIWBaseContainerLayout.MetaClass
        {
            public static new MetaClass Instance;
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIWContainerLayout).TypeHandle;
                FClassParent = IWBaseContainerLayout.TIWBaseContainerLayout.MetaClass.Instance;
            }
            static MetaClass()
            {
                Instance = new TIWContainerLayout.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWContainerLayout).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOnwer)
            {
                object Result = new TIWContainerLayout(AOnwer);
                return Result;
            }
        }
    }
}
