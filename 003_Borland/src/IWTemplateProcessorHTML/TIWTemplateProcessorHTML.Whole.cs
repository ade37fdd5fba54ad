/*
 * Renders a container's controls by filling an HTML template. Process chooses the template file,
 * by browser and by the first language in the request's Accept-Language header, and lets
 * OnBeforeProcess supply or swap the stream. For forms it merges in the active master template,
 * then hands the stream to ProcessStream and lets OnAfterProcess replace the finished output.
 * ProcessStream parses the template twice with a copying parser: the first pass only records the
 * component tags and drops those controls' CSS rules from the page style tag, and the second
 * writes the real output. In that output each component tag becomes the control's HTML, and BODY,
 * HEAD and TITLE are rebuilt from the page context. A TTemplateParseRec, passed by reference,
 * carries contexts, placed control names and the head-written flag between the static helpers.
 */
namespace IWTemplateProcessorHTML
{
    /// <summary>Layout that renders a form through an HTML template.</summary>
    [Borland.Delphi.TUnitNameAttribute("IWTemplateProcessorHTML")]
    public partial class TIWTemplateProcessorHTML : IWContainerLayout.TIWContainerLayout
    {
        /// <summary>
        /// Template file names read by TemplatePathname. The object is created in InitControl and
        /// freed in Dispose; SetTemplates calls Assign on it rather than swapping the reference.
        /// </summary>
        private TIWTemplateFiles FTemplates;
        /// <summary>
        /// When true, ProcessStream opens its own FORM element right after the BODY tag and closes
        /// it before /BODY, unless the application is terminated or NoFormTag is set. InitControl
        /// turns it on.
        /// </summary>
        private bool FMasterFormTag;
        /// <summary>
        /// Chooses the component tag syntax: ttBorland recognises &lt;#Name&gt; and ttIntraWeb
        /// recognises {%Name%}. A tag in the other syntax is handled as ordinary markup or text.
        /// </summary>
        private IWTypes.TIWTemplateLayoutHTMLTagType FTagType;
        /// <summary>
        /// Each event holds at most one handler, stored in these fields and read through the
        /// synchronized get_ accessors.
        /// </summary>
        private IWTypes.TIWUnknownTagEvent FOnUnknownTag;
        private IWTypes.TIWTemplateProcessEvent FOnBeforeProcess;
        private IWTypes.TIWTemplateProcessEvent FOnAfterProcess;
        /// <summary>
        /// Read by ProcessControl to decide whether a control's own STYLE is filtered and prefixed
        /// with RenderStyle output; InitControl sets it to true.
        /// </summary>
        private bool FRenderStyles;
        /// <summary>
        /// Per-call parse state shared by ProcessStream and its static helpers. Because this is a
        /// struct, every helper takes it by ref; by value, WriteHead's flag change would be lost
        /// when it returns.
        /// </summary>
        private struct TTemplateParseRec
        {
            public IWBaseRenderContext.TIWBasePageContext APageContext;
            public IWBaseRenderContext.TIWContainerContext AContainerContext;
            /// <summary>
            /// Names of controls met as component tags in either pass. At /BODY, form entries for
            /// input controls not in this list are removed. ProcessStream creates and frees it.
            /// </summary>
            public Borland.Vcl.TStringList LProcessedControls;
            /// <summary>
            /// Set once the head has been written or a BODY tag has been handled. For a container
            /// that is not a form it also decides whether template text is copied at all, which is
            /// why /BODY resets it.
            /// </summary>
            public bool LHeaderHasBeenWritten;
        }

        #region Property Event Source Support

        /// <summary>
        /// Synchronized instance methods lock on the object, so reads and writes of the handler
        /// fields from several threads are serialized.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public IWTypes.TIWUnknownTagEvent get_OnUnknownTag()
        {
            return FOnUnknownTag;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnUnknownTag(IWTypes.TIWUnknownTagEvent Value)
        {
            FOnUnknownTag = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public IWTypes.TIWTemplateProcessEvent get_OnBeforeProcess()
        {
            return FOnBeforeProcess;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnBeforeProcess(IWTypes.TIWTemplateProcessEvent Value)
        {
            FOnBeforeProcess = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public IWTypes.TIWTemplateProcessEvent get_OnAfterProcess()
        {
            return FOnAfterProcess;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnAfterProcess(IWTypes.TIWTemplateProcessEvent Value)
        {
            FOnAfterProcess = Value;
        }

        #endregion

        #region Class TIWTemplateProcessorHTML Support

        /// <summary>
        /// Calls Assign on the existing FTemplates instead of storing AValue. FTemplates therefore
        /// stays the object created in InitControl and freed in Dispose, and the caller keeps
        /// AValue.
        /// </summary>
        internal void SetTemplates([System.Runtime.InteropServices.InAttribute()] TIWTemplateFiles AValue)
        {
            FTemplates.Assign(AValue);
        }

        internal void SetMasterFormTag([System.Runtime.InteropServices.InAttribute()] bool AValue)
        {
            FMasterFormTag = AValue;
        }

        /// <summary>
        /// Lets the OnUnknownTag handler supply markup for a tag whose name is not a valid
        /// component. The handler fills LResult by ref; with no handler, or one that leaves it
        /// alone, the tag renders as an empty string.
        /// </summary>
        protected internal string DoUnknownTag([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            string LResult = "";
            if (get_OnUnknownTag() != null)
            {
                get_OnUnknownTag().Invoke(AName, ref LResult);
            }
            return LResult;
        }

        /// <summary>
        /// All field setup lives in InitControl; the constructor only passes the owner on.
        /// </summary>
        public TIWTemplateProcessorHTML(System.ComponentModel.Component AOnwer) : base(AOnwer)
        {
        }

        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public bool MasterFormTag
        {
            get
            {
                return FMasterFormTag;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetMasterFormTag(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public IWTypes.TIWTemplateLayoutHTMLTagType TagType
        {
            get
            {
                return FTagType;
            }
            set
            {
                FTagType = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public TIWTemplateFiles Templates
        {
            get
            {
                return FTemplates;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetTemplates(value);
            }
        }

        /// <summary>Event fired when a template tag names a component that does not exist.</summary>
        public event IWTypes.TIWUnknownTagEvent OnUnknownTag
        {
            // add stores the given handler in place of any earlier one instead of combining
            // delegates, so only the last handler added is called. remove clears the slot only
            // when given that same handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnUnknownTag(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnUnknownTag() == value)
                {
                    set_OnUnknownTag(null);
                }
            }
        }

        /// <summary>Event fired when the template is loaded but before it is processed.</summary>
        public event IWTypes.TIWTemplateProcessEvent OnBeforeProcess
        {
            // Same single-handler rule as OnUnknownTag: adding replaces the stored handler, and
            // removing clears it only on a match.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnBeforeProcess(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnBeforeProcess() == value)
                {
                    set_OnBeforeProcess(null);
                }
            }
        }

        /// <summary>Event fired after the template has been processed; a returned stream replaces the output.</summary>
        public event IWTypes.TIWTemplateProcessEvent OnAfterProcess
        {
            // Same single-handler rule. Process frees the stream this handler returns when it
            // differs from the one passed in.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnAfterProcess(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnAfterProcess() == value)
                {
                    set_OnAfterProcess(null);
                }
            }
        }

        /// <summary>If RenderStyles is true then the style of a control is stripped of its position and size
        /// settings and added after the style the control renders.</summary>
        [System.ComponentModel.Browsable(true)]
        public bool RenderStyles
        {
            get
            {
                return FRenderStyles;
            }
            set
            {
                FRenderStyles = value;
            }
        }

        /// <summary>
        /// Forces the class constructor of the unit type to run before this class is used, so
        /// unit-level initialisation is in place first.
        /// </summary>
        static TIWTemplateProcessorHTML()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
        }
        #endregion

        /// <summary>
        /// Drops a placed control's CSS rule from the page's style tag, so the head written later
        /// carries no rule for a control positioned by the template.
        /// </summary>
        static private void RemoveStyle([System.Runtime.InteropServices.InAttribute()] ref TTemplateParseRec ARec, string LCtrlName)
        {
            // Only components with the HTML 4.0 control interface are handled; any other component
            // leaves the style tag untouched.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(ARec.AContainerContext.get_Components(LCtrlName), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
            {
                int I;
                IWHTMLTag.TIWHTMLTag LStyle;
                IWHTML40Interfaces.IIWHTML40Control LControl;
                IWBaseHTMLInterfaces.IIWBaseHTMLComponent LBaseControl;
                string LClassName;
                LControl = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(ARec.AContainerContext.get_Components(LCtrlName));
                LBaseControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(ARec.AContainerContext.get_Components(LCtrlName));
                // The rule prefix is a dot, the upper-cased HTMLName and "CSS"; for example,
                // HTMLName IWEdit1 gives ".IWEDIT1CSS".
                LClassName = "." + Borland.Vcl.Units.SysUtils.UpperCase(LBaseControl.HTMLName) + "CSS";
                LStyle = (ARec.APageContext as IWRenderContext.TIWPageContext40).StyleTag;
                // The loop stops right after Delete, so only the first matching text element is
                // removed and the shift of later indexes after deletion never matters.
                for (I = 0; I <= (LStyle.Contents.Count - 1); I++)
                {
                    if (LStyle.Contents[I] is IWMarkupLanguageTag.TIWTextElement)
                    {
                        string LText;
                        LText = (LStyle.Contents[I] as IWMarkupLanguageTag.TIWTextElement).Text;
                        // AnsiPos equal to 1 requires the element's text to start exactly with the
                        // prefix; a rule found later inside the text is left alone.
                        if (Borland.Vcl.Units.SysUtils.AnsiPos(LClassName, LText) == 1)
                        {
                            LStyle.Contents[I].Free();
                            LStyle.Contents.Delete(I);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First-pass handler for a component tag. It reads the possibly dotted name, records the
        /// last part of a valid name and removes that control's style rule, but writes no component
        /// HTML.
        /// </summary>
        static private void ScanSubComponent([System.Runtime.InteropServices.InAttribute()] TIWTemplateProcessorHTML Self, [System.Runtime.InteropServices.InAttribute()] ref TTemplateParseRec ARec, Borland.Vcl.TCopyParser AParser, [System.Runtime.InteropServices.InAttribute()] char AEndTagChar1, [System.Runtime.InteropServices.InAttribute()] char AEndTagChar2)
        {
            // Moves from the tag opener ('#' or '%') to the first part of the name; each later
            // SkipToken steps to the next token.
            AParser.SkipToken(true);
            string LCtrlName = AParser.TokenString();
            AParser.SkipToken(true);
            // Joins dotted parts, e.g. IWFrame1 . IWEdit1 becomes "IWFrame1.IWEdit1", so nested
            // components can be named through their container.
            while (AParser.Token == '.')
            {
                AParser.SkipToken(true);
                LCtrlName += "." + AParser.TokenString();
                AParser.SkipToken(true);
            }

            if ((LCtrlName != null ? LCtrlName.Length : default(int)) > 0)
            {
                // Invalid names are simply ignored in this pass; DoUnknownTag is only consulted
                // during the second pass.
                if (ARec.AContainerContext.IsValidComponent(LCtrlName))
                {
                    // Cuts everything up to the last dot, so "IWFrame1.IWEdit1" is recorded and
                    // passed to RemoveStyle as "IWEdit1".
                    while (LCtrlName.IndexOf('.') >= 0)
                    {
                        LCtrlName = LCtrlName.Substring(LCtrlName.IndexOf('.') + 1);
                    }
                    ARec.LProcessedControls.Add(LCtrlName);
                    RemoveStyle(ref ARec, LCtrlName);
                }
            }
            // In ttBorland mode the first end character is not checked, so <#Name> needs only '>'.
            // In ttIntraWeb mode both '%' and '}' must follow the name, or CheckToken rejects the
            // tag.
            if (Self.TagType != IWTypes.TIWTemplateLayoutHTMLTagType.ttBorland)
            {
                AParser.CheckToken(AEndTagChar1);
                AParser.SkipToken(true);
            }
            AParser.CheckToken(AEndTagChar2);
            AParser.SkipToken(true);
        }

        /// <summary>
        /// Second-pass handler for a component tag. It returns the HTML that replaces the tag: the
        /// control's rendered markup, the OnUnknownTag result for an unknown name, or an empty
        /// string.
        /// </summary>
        static private string ParseSubComponent([System.Runtime.InteropServices.InAttribute()] TIWTemplateProcessorHTML Self, [System.Runtime.InteropServices.InAttribute()] ref TTemplateParseRec ARec, Borland.Vcl.TCopyParser AParser, [System.Runtime.InteropServices.InAttribute()] char AEndTagChar1, [System.Runtime.InteropServices.InAttribute()] char AEndTagChar2)
        {
            IWHTMLTag.TIWHTMLTag LStyle;
            IWStreams.TIWRenderStream FStream;
            IWBaseRenderContext.TIWBaseComponentContext LComponentContext;
            IWBaseRenderContext.TIWContainerContext Li;
            string Result;
            Result = "";
            AParser.SkipToken(true);
            string LCtrlName = AParser.TokenString();
            AParser.SkipToken(true);
            // Same dotted-name assembly as ScanSubComponent.
            while (AParser.Token == '.')
            {
                AParser.SkipToken(true);
                LCtrlName += "." + AParser.TokenString();
                AParser.SkipToken(true);
            }

            if ((LCtrlName != null ? LCtrlName.Length : default(int)) > 0)
            {
                if (ARec.AContainerContext.IsValidComponent(LCtrlName))
                {
                    // Unlike ScanSubComponent, the full dotted name is added here, and it is this
                    // name that is used for all lookups below.
                    ARec.LProcessedControls.Add(LCtrlName);
                    IWBaseHTMLInterfaces.IIWBaseHTMLComponent LBaseControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(ARec.AContainerContext.get_Components(LCtrlName));
                    // The HTML tag already prepared in the component context is what gets
                    // rendered; when the context holds no tag, the result stays empty.
                    LStyle = (ARec.AContainerContext.get_ComponentContext(LCtrlName) as IWRenderContext.TIWBaseHTMLComponentContext).HTMLTag;
                    RemoveStyle(ref ARec, LCtrlName);
                    Result = "";
                    if (LStyle != null)
                    {
                        // An EAbort raised while rendering is caught and ignored, leaving Result
                        // empty; the tag then vanishes from the output and parsing goes on.
                        try
                        {
                            FStream = new IWStreams.TIWRenderStream();
                            try
                            {
                                LComponentContext = ARec.AContainerContext.get_ComponentContext(LCtrlName);
                                Li = LComponentContext.ContainerContext;
                                // A component that belongs to another container context, such as
                                // one named through a dotted path, is rendered here as if it
                                // belonged to this container.
                                if (!object.Equals(ARec.AContainerContext, Li))
                                {
                                    // The context is registered with this container only while it
                                    // renders, and the finally block removes it again even when
                                    // rendering throws.
                                    ARec.AContainerContext.AddComponent(LComponentContext, LComponentContext.MarkupLanguageTag, true);
                                    try
                                    {
                                        LComponentContext.ContainerContext = ARec.AContainerContext;
                                        // Only this branch calls ProcessControl, which adds the
                                        // CSS class and the filtered style to the tag before
                                        // MakeHTMLTag writes it.
                                        Self.ProcessControl(ARec.AContainerContext, ARec.APageContext as IWRenderContext.TIWBaseHTMLPageContext, LBaseControl);
                                        LBaseControl.MakeHTMLTag(LStyle, FStream);
                                        Result = FStream.Extract();
                                    }
                                    finally
                                    {
                                        ARec.AContainerContext.RemoveComponent(LComponentContext);
                                    }
                                }
                                else
                                {
                                    LBaseControl.MakeHTMLTag(LStyle, FStream);
                                    Result = FStream.Extract();
                                }
                            }
                            finally
                            {
                                FStream.Free();
                            }
                        }
                        catch (Borland.Vcl.EAbort)
                        {
                        }
                    }
                }
                else
                {
                    // The name is not a valid component, so the OnUnknownTag handler decides what
                    // replaces the tag.
                    Result = Self.DoUnknownTag(LCtrlName);
                }
            }
            // Closing characters are checked after rendering, with the same ttBorland rule as in
            // ScanSubComponent.
            if (Self.TagType != IWTypes.TIWTemplateLayoutHTMLTagType.ttBorland)
            {
                AParser.CheckToken(AEndTagChar1);
                AParser.SkipToken(true);
            }
            AParser.CheckToken(AEndTagChar2);
            AParser.SkipToken(true);
            return Result;
        }

        /// <summary>
        /// Copies the current token unchanged to the parser's output stream and moves on to the
        /// next token, copying blanks along the way.
        /// </summary>
        static private void ParseDefault(Borland.Vcl.TCopyParser AParser)
        {
            AParser.CopyTokenToOutput();
            AParser.SkipToken(true);
        }

        /// <summary>
        /// Moves the parser past the text before the next end tag and past that end tag itself. For
        /// "My page&lt;/TITLE&gt;" after &lt;TITLE&gt;, the parser ends after '&gt;'. CheckToken
        /// rejects a '&lt;' that is not followed by '/'.
        /// </summary>
        static private void SkipToEndTag(Borland.Vcl.TCopyParser AParser)
        {
            AParser.SkipToToken('<');
            AParser.SkipToken(true);
            AParser.CheckToken('/');
            AParser.SkipToToken('>');
            AParser.SkipToken(true);
        }

        /// <summary>
        /// Writes the page's HEAD opening, the optional charset META, HeadContent, the style tag
        /// and the script section. It does not write &lt;/HEAD&gt;; the template's own closing tag
        /// passes through later.
        /// </summary>
        static private void WriteHead([System.Runtime.InteropServices.InAttribute()] TIWTemplateProcessorHTML Self, [System.Runtime.InteropServices.InAttribute()] ref TTemplateParseRec ARec, IWStreams.TIWRenderStream AStream)
        {
            // The flag is set first so that neither a later HEAD nor a later BODY tag writes the
            // head a second time.
            ARec.LHeaderHasBeenWritten = true;
            IWRenderContext.TIWPageContext40 LPageContext;
            LPageContext = ARec.APageContext as IWRenderContext.TIWPageContext40;
            // iif picks either the META line carrying the server controller's CharSet or an empty
            // string.
            IWUtils.Units.IWUtils.StreamWrite(AStream, "<HEAD>" + IWUtils.Units.IWUtils.DebugEOL + SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=" + IWGlobal.Units.IWGlobal.GServerController.CharSet + "\">" + IWUtils.Units.IWUtils.DebugEOL, "") + Self.HeadContent + IWUtils.Units.IWUtils.DebugEOL);
            // An empty style tag is skipped. By now the first pass has removed the rules of every
            // control placed by the template.
            if (LPageContext.StyleTag.Contents.Count > 0)
            {
                LPageContext.StyleTag.Render(AStream);
            }

            IWUtils.Units.IWUtils.StreamWrite(AStream, Self.ScriptSection(ARec.APageContext as IWRenderContext.TIWPageContext40));
        }

        /// <summary>
        /// Removes the first child tag of the form tag whose "name" parameter equals AControl,
        /// ignoring case; no match leaves the form tag unchanged.
        /// </summary>
        static private void RemoveFormControl(IWHTMLTag.TIWHTMLTag AFormTag, string AControl)
        {
            int I;
            for (I = 0; I <= (AFormTag.Contents.Count - 1); I++)
            {
                if (AFormTag.Contents[I] is IWHTMLTag.TIWHTMLTag)
                {
                    IWHTMLTag.TIWHTMLTag LStyle;
                    LStyle = (IWHTMLTag.TIWHTMLTag)AFormTag.Contents[I];
                    if (Borland.Vcl.Units.SysUtils.AnsiSameText(LStyle.Params["name"], AControl))
                    {
                        // The entry leaves the list before it is freed, and the loop breaks at
                        // once, so the shifted indexes are never visited.
                        AFormTag.Contents.Delete(I);
                        LStyle.Free();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the defaults: master form tag on, an empty template set, no frames, flow layout,
        /// and style rendering on.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            // Goes through the property, so SetMasterFormTag is the single writer of
            // FMasterFormTag.
            this.MasterFormTag = true;
            FTemplates = new TIWTemplateFiles();
            this.SetAllowFrames(false);
            // A flow layout lets the template's own markup place controls rather than absolute
            // coordinates.
            this.SetLayoutType(IWContainerLayout.TIWLayoutType.ltFlow);
            FRenderStyles = true;
        }

        /// <summary>
        /// FreeAndNil needs an object variable by ref, so the field is copied out, freed and cast
        /// back; FTemplates ends up null before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            object LTemplates;
            LTemplates = FTemplates;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemplates);
            FTemplates = LTemplates as TIWTemplateFiles;
            base.Dispose(ADispose);
        }

        /// <summary>
        /// The layout can render only when it is enabled and either the template file exists or an
        /// OnBeforeProcess handler can supply a stream. For example, an enabled layout with no file
        /// and no handler returns false.
        /// </summary>
        public override bool Able()
        {
            bool result;
            result = false;
            if (Enabled)
            {
                if (Borland.Vcl.Units.SysUtils.FileExists(this.TemplatePathname()) || FOnBeforeProcess != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return result;
        }

        /// <summary>Adds the CSS class and the style of a control to its HTML tag.</summary>
        /// <param name="AContainerContext">
        ///   Context of this layout control
        /// </param>
        /// <param name="APageContext">
        ///   Context of the page being rendered
        /// </param>
        /// <param name="AControl">
        ///   Current control being rendered.
        /// </param>
        public override void ProcessControl(IWBaseRenderContext.TIWContainerContext AContainerContext, IWRenderContext.TIWBaseHTMLPageContext APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLComponent AControl)
        {
            // Only components with the HTML 4.0 component interface are adjusted; every control
            // still reaches the base ProcessControl at the end.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Component).TypeHandle))
            {
                IWHTML40Interfaces.IIWHTML40Component LHTMLControl;
                IWMarkupLanguageTag.TIWMarkupLanguageTag LMarkUp;
                IWRenderContext.TIWBaseHTMLComponentContext LContext;
                string LStyle;
                string LPreStyle;
                LHTMLControl = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance());
                // The component context is looked up by HTMLName, and its HTML tag is the markup
                // that will be rendered for the control.
                LContext = AContainerContext.get_ComponentContext(AControl.HTMLName) as IWRenderContext.TIWBaseHTMLComponentContext;
                LMarkUp = LContext.HTMLTag;
                if (LMarkUp != null)
                {
                    // The CSS class is added whenever the tag exists, whether or not RenderStyles
                    // is set.
                    LMarkUp.AddStringParam("CLASS", LHTMLControl.RenderCSSClass(null));
                    LStyle = LMarkUp.Params["STYLE"];
                    // STYLE is cleared before anything is added back. When RenderStyles is false
                    // it stays empty, so the control's original inline style is dropped.
                    LMarkUp.Params["STYLE"] = "";
                    if (this.RenderStyles)
                    {
                        // The loop runs until LStyle is used up by the Fetch calls. Each pass
                        // takes one declaration name and then its value.
                        while (!string.IsNullOrEmpty(LStyle))
                        {
                            LPreStyle = SWStrings.Units.SWStrings.Fetch(ref LStyle, ":", true, true);
                            // Position and size declarations are dropped so the template decides
                            // placement. For example, "position:absolute;left:10px;color:red;"
                            // keeps only "color:red;".
                            if (LPreStyle == "position" || LPreStyle == "left" || LPreStyle == "top" || LPreStyle == "width" || LPreStyle == "height" || LPreStyle == "z-index")
                            {
                                SWStrings.Units.SWStrings.Fetch(ref LStyle, ";", true, true);
                            }
                            else
                            {
                                LMarkUp.Params["STYLE"] += LPreStyle + ":" + SWStrings.Units.SWStrings.Fetch(ref LStyle, ";", true, true) + ";";
                            }
                        }

                        // The final STYLE is the control's RenderStyle output followed by the kept
                        // declarations, e.g. RenderStyle text + "color:red;".
                        LMarkUp.AddStringParam("STYLE", LHTMLControl.RenderStyle(LContext) + LMarkUp.Params["STYLE"]);
                    }
                }
            }

            // The base layout processing always runs, after this method's own class and style
            // changes.
            base.ProcessControl(AContainerContext, APageContext, AControl);
        }

        /// <summary>
        ///   Process the template file and output the results to AStream.
        /// </summary>
        /// <param name="AStream">
        ///   Stream in which results will be output to.
        /// </param>
        /// <param name="AContainerContext">
        ///   Layout control context
        /// </param>
        /// <param name="APageContext">
        ///   Page context being rendered
        /// </param>
        /// <remarks>
        ///   <para>Open and or select the template stream
        ///     <br/>
        ///   </para>
        ///   <para>Call Process Stream
        ///   </para>
        /// </remarks>
        public override void Process(IWStreams.TIWRenderStream AStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
        {
            // Initialize runs first with the request's browser; TemplatePathname, called below,
            // reads Browser to choose a browser-specific template.
            Initialize(APageContext.WebApplication.Browser);
            Borland.Vcl.TStream LStream;
            Borland.Vcl.TStream LMasterStream;
            Borland.Vcl.TStream LNewStream;
            object LObject;
            string LMasterFileName;
            string LFileName = this.TemplatePathname();
            string LFile;
            // Reduces the Accept-Language header to its first primary tag; for example,
            // "de-DE,de;q=0.9" becomes "de-DE" and then "de".
            string LLanguage = APageContext.WebApplication.Request.GetFieldByName("Accept-Language");
            LLanguage = SWStrings.Units.SWStrings.Fetch(ref LLanguage, ",", true, true);
            LLanguage = SWStrings.Units.SWStrings.Fetch(ref LLanguage, "-", true, true);
            // Puts the language before the extension, e.g. "templates/Main.html" becomes
            // "templates/Main.de.html"; the split happens at the first dot in the path.
            LFile = SWStrings.Units.SWStrings.Fetch(ref LFileName, ".", true, true) + "." + LLanguage + "." + LFileName;
            // A language holding characters invalid in file names is never used to build a path;
            // in that case, or when the localized file is missing, the plain template is used.
            if ((LLanguage == null || LLanguage.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0) && Borland.Vcl.Units.SysUtils.FileExists(LFile))
            {
                LFileName = LFile;
            }
            else
            {
                // The pathname is computed again because the Fetch above consumed LFileName.
                LFileName = this.TemplatePathname();
            }

            if (Borland.Vcl.Units.SysUtils.FileExists(LFileName))
            {
                // Opened read-only and denying writes, so the template cannot be changed while it
                // is parsed.
                LStream = new Borland.Vcl.TFileStream(LFileName, (ushort)(Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
                try
                {
                    // The handler gets the stream by ref and may swap it. Whatever LStream holds
                    // afterwards is the stream processed and then freed in the finally block.
                    if (FOnBeforeProcess != null)
                    {
                        get_OnBeforeProcess().Invoke(ref LStream);
                    }

                    // Only a container with the HTML 4.0 form interface gets the application's
                    // active master template. Its name is resolved under the server's template
                    // directory and merged only when that file exists.
                    if (IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(this.Container.InterfaceInstance()) != null)
                    {
                        LMasterFileName = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().ActiveMasterTemplate;
                        if (!string.IsNullOrEmpty(LMasterFileName))
                        {
                            LMasterFileName = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LMasterFileName;
                            if (Borland.Vcl.Units.SysUtils.FileExists(LMasterFileName))
                            {
                                LMasterStream = new Borland.Vcl.TFileStream(LMasterFileName, (ushort)(Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
                                try
                                {
                                    // MergeTemplates takes LStream by ref, so the merged result
                                    // may be a different stream; that stream is the one processed
                                    // and freed.
                                    IWUtils.Units.IWUtils.MergeTemplates(ref LStream, LMasterStream);
                                }
                                finally
                                {
                                    LObject = LMasterStream;
                                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                                    LMasterStream = LObject as Borland.Vcl.TStream;
                                }
                            }
                        }
                    }

                    // The stream is freed in the finally block even when ProcessStream throws.
                    this.ProcessStream(AStream, LStream, AContainerContext, APageContext);
                }
                finally
                {
                    LObject = LStream;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                    LStream = LObject as Borland.Vcl.TStream;
                }
            }
            else
            {
                // With no template file, the only source is OnBeforeProcess. When the handler
                // leaves LStream null, nothing is written here, and only OnAfterProcess can still
                // supply output.
                LStream = null;
                if (FOnBeforeProcess != null)
                {
                    get_OnBeforeProcess().Invoke(ref LStream);
                }

                if (LStream != null)
                {
                    try
                    {
                        // Same master template merge as in the file branch.
                        if (IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(this.Container.InterfaceInstance()) != null)
                        {
                            LMasterFileName = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().ActiveMasterTemplate;
                            if (!string.IsNullOrEmpty(LMasterFileName))
                            {
                                LMasterFileName = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LMasterFileName;
                                if (Borland.Vcl.Units.SysUtils.FileExists(LMasterFileName))
                                {
                                    LMasterStream = new Borland.Vcl.TFileStream(LMasterFileName, (ushort)(Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
                                    try
                                    {
                                        IWUtils.Units.IWUtils.MergeTemplates(ref LStream, LMasterStream);
                                    }
                                    finally
                                    {
                                        LObject = LMasterStream;
                                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                                        LMasterStream = LObject as Borland.Vcl.TStream;
                                    }
                                }
                            }
                        }

                        this.ProcessStream(AStream, LStream, AContainerContext, APageContext);
                    }
                    finally
                    {
                        LObject = LStream;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                        LStream = LObject as Borland.Vcl.TStream;
                    }
                }
            }

            // Runs whether or not a template was processed. A handler that returns a different
            // stream replaces the whole output.
            if (FOnAfterProcess != null)
            {
                LNewStream = AStream;
                get_OnAfterProcess().Invoke(ref LNewStream);
                if (!object.Equals(LNewStream, AStream))
                {
                    try
                    {
                        // AStream is truncated, then refilled with the returned stream's entire
                        // contents (Count 0 copies everything). The returned stream is then freed,
                        // so the processor owns it.
                        AStream.Size = 0;
                        AStream.CopyFrom(LNewStream, 0);
                    }
                    finally
                    {
                        LNewStream.Free();
                    }
                }
            }
        }

        /// <summary>
        ///   Process the template stream and output the results to AStream.
        /// </summary>
        /// <param name="AStream">
        ///   Stream in which results will be output to.
        /// </param>
        /// <param name="ATemplateStream">
        ///   Stream holding the template.
        /// </param>
        /// <param name="AContainerContext">
        ///   Layout control context
        /// </param>
        /// <param name="APageContext">
        ///   Page context being rendered
        /// </param>
        public void ProcessStream(IWStreams.TIWRenderStream AStream, Borland.Vcl.TStream ATemplateStream, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
        {
            // The record is passed by ref to every helper, so the list of placed controls and the
            // head flag carry across both passes.
            TTemplateParseRec LRec = new TTemplateParseRec();
            LRec.APageContext = APageContext;
            LRec.AContainerContext = AContainerContext;
            Borland.Vcl.TCopyParser LParser;
            int LPos;
            bool LIsLayout;
            IWRenderContext.TIWBaseHTMLPageContext netbase;
            Borland.Vcl.TMemoryStream LTempStream;
            string LCtrlName;
            string LTempString;
            string LTemp;
            string LParam;
            bool LTerminated;
            object LObject;
            netbase = LRec.APageContext as IWRenderContext.TIWBaseHTMLPageContext;
            // Scratch target for the first pass. Its contents are never read; the pass exists only
            // for its side effects on LProcessedControls and the style tag.
            LTempStream = new Borland.Vcl.TMemoryStream();
            LRec.LProcessedControls = new Borland.Vcl.TStringList();
            LRec.LProcessedControls.Sorted = true;
            LRec.LHeaderHasBeenWritten = false;
            // True when the container is an HTML 4.0 form. Only then does the template's full page
            // markup, including HEAD, TITLE and BODY attributes, reach the output. For regions and
            // frames, only the markup inside BODY is kept.
            LIsLayout = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this.Container.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle);
            // Read once, so the FORM opening at BODY and the closing at /BODY follow the same
            // rule.
            LTerminated = LRec.APageContext.WebApplication.Terminated;
            try
            {
                // First pass: component tags are only scanned, and all other markup goes to the
                // scratch stream. This must finish before the second pass, whose head output
                // depends on RemoveStyle having run for every placed control.
                LParser = new Borland.Vcl.TCopyParser(ATemplateStream, LTempStream);
                try
                {
                    while (LParser.Token != '\0')
                    {
                        switch (LParser.Token)
                        {
                            case '<':
                                // SkipToken returns the token after '<'. A '#' starts a component
                                // tag only in ttBorland mode.
                                if (LParser.SkipToken(true) == '#' && this.TagType == IWTypes.TIWTemplateLayoutHTMLTagType.ttBorland)
                                {
                                    ScanSubComponent(this, ref LRec, LParser, '#', '>');
                                }
                                else
                                {
                                    // Rebuilds an ordinary tag into the scratch stream, in the
                                    // same way as the second pass, so the parser ends up past the
                                    // tag.
                                    LCtrlName = LParser.TokenString();
                                    LCtrlName += LParser.SkipToToken('>');
                                    LPos = Borland.Delphi.Units.System.Pos(" ", LCtrlName);
                                    if (LPos > 0)
                                    {
                                        LTemp = LCtrlName.Substring(LPos);
                                        LCtrlName = LCtrlName.Substring(0, LPos - 1);
                                        LTemp = Borland.Vcl.Units.SysUtils.StringReplace(LTemp, "../files/", netbase.URLBase + "/files/", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
                                    }
                                    else
                                    {
                                        LTemp = "";
                                    }

                                    IWUtils.Units.IWUtils.StreamWrite(LTempStream, "<" + Borland.Vcl.Units.SysUtils.Trim(LCtrlName + " " + LTemp) + ">");
                                    LParser.SkipToken(true);
                                }

                                break;

                            case '{':
                                // Reads two characters from '{'; only "{%" in ttIntraWeb mode
                                // starts a component tag.
                                LTempString = LParser.SkipTo(2);
                                if (LTempString == "{%" && this.TagType == IWTypes.TIWTemplateLayoutHTMLTagType.ttIntraWeb)
                                {
                                    ScanSubComponent(this, ref LRec, LParser, '%', '}');
                                }
                                else
                                {
                                    ParseDefault(LParser);
                                }

                                break;

                            default:
                                ParseDefault(LParser);
                                break;
                        }
                    }
                }
                finally
                {
                    LObject = LParser;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                    LParser = LObject as Borland.Vcl.TCopyParser;
                }

                // The first pass consumed the template, so it is rewound before the second parse.
                ATemplateStream.Position = 0;
                // Second pass: this time the output goes to the caller's stream.
                LParser = new Borland.Vcl.TCopyParser(ATemplateStream, AStream);
                try
                {
                    while (LParser.Token != '\0')
                    {
                        switch (LParser.Token)
                        {
                            case '<':
                                if (LParser.SkipToken(true) == '#' && this.TagType == IWTypes.TIWTemplateLayoutHTMLTagType.ttBorland)
                                {
                                    // The whole component tag is replaced by the string
                                    // ParseSubComponent returns.
                                    IWUtils.Units.IWUtils.StreamWrite(AStream, ParseSubComponent(this, ref LRec, LParser, '#', '>'));
                                }
                                else
                                {
                                    // Collects the tag text up to '>'. For "img
                                    // src=../files/a.gif", Pos gives 4 (1-based), the name is
                                    // "img", and the rest is "src=../files/a.gif".
                                    LCtrlName = LParser.TokenString();
                                    LCtrlName += LParser.SkipToToken('>');
                                    LPos = Borland.Delphi.Units.System.Pos(" ", LCtrlName);
                                    if (LPos > 0)
                                    {
                                        LTemp = LCtrlName.Substring(LPos);
                                        LCtrlName = LCtrlName.Substring(0, LPos - 1);
                                        // Relative "../files/" references are rewritten to the
                                        // page's URLBase, ignoring case, so "src=../files/a.gif"
                                        // becomes "src=" + URLBase + "/files/a.gif".
                                        LTemp = Borland.Vcl.Units.SysUtils.StringReplace(LTemp, "../files/", netbase.URLBase + "/files/", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
                                    }
                                    else
                                    {
                                        LTemp = "";
                                    }

                                    // A BODY tag is not copied. Its attributes move into the
                                    // page's own body tag, and that tag is rendered in its place.
                                    if (Borland.Vcl.Units.SysUtils.AnsiSameText(LCtrlName, "BODY"))
                                    {
                                        if (LIsLayout)
                                        {
                                            // Splits the attribute text at spaces and each piece
                                            // at "="; a name without a value gets an empty value.
                                            while ((LTemp != null ? LTemp.Length : default(int)) > 0)
                                            {
                                                LParam = Borland.Vcl.Units.SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref LTemp, " ", true, true));
                                                LTempString = LParam;
                                                LParam = Borland.Vcl.Units.SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref LTempString, "=", true, true));
                                                // For a quoted value, the opening quote is removed.
                                                // When the closing quote is not in the same piece,
                                                // the piece goes back in front of the remaining text
                                                // and the value runs up to the next matching quote.
                                                if (Borland.Vcl.Units.SysUtils.AnsiPos("\"", LTempString) > 0)
                                                {
                                                    SWStrings.Units.SWStrings.Fetch(ref LTempString, "\"", true, true);
                                                    if (Borland.Vcl.Units.SysUtils.AnsiPos("\"", LTempString) == 0)
                                                    {
                                                        LTemp = LTempString + LTemp;
                                                        LTempString = SWStrings.Units.SWStrings.Fetch(ref LTemp, "\"", true, true);
                                                    }
                                                    else
                                                    {
                                                        LTempString = SWStrings.Units.SWStrings.Fetch(ref LTempString, "\"", true, true);
                                                    }
                                                }
                                                else
                                                    if (Borland.Vcl.Units.SysUtils.AnsiPos("'", LTempString) > 0)
                                                {
                                                    SWStrings.Units.SWStrings.Fetch(ref LTempString, "'", true, true);
                                                    if (Borland.Vcl.Units.SysUtils.AnsiPos("'", LTempString) == 0)
                                                    {
                                                        LTemp = LTempString + LTemp;
                                                        LTempString = SWStrings.Units.SWStrings.Fetch(ref LTemp, "'", true, true);
                                                    }
                                                    else
                                                    {
                                                        LTempString = SWStrings.Units.SWStrings.Fetch(ref LTempString, "'", true, true);
                                                    }
                                                }

                                                if (!string.IsNullOrEmpty(LParam))
                                                {
                                                    // A template BGCOLOR is used only when the page gave
                                                    // none. OnLoad code goes to the page's init
                                                    // procedure, OnBlur is appended with ";" to any
                                                    // existing handler, and any other attribute
                                                    // overwrites the body parameter of that name.
                                                    if (Borland.Vcl.Units.SysUtils.AnsiSameText(LParam, "BGCOLOR"))
                                                    {
                                                        if (string.IsNullOrEmpty(netbase.BodyTag.Params["BGCOLOR"]))
                                                        {
                                                            netbase.BodyTag.AddStringParam("BGCOLOR", LTempString);
                                                        }
                                                    }
                                                    else
                                                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(LParam, "OnLoad"))
                                                    {
                                                        (LRec.APageContext as IWRenderContext.TIWPageContext40).AddToInitProc(LTempString + ";");
                                                    }
                                                    else
                                                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(LParam, "OnBlur"))
                                                    {
                                                        netbase.BodyTag.Params[LParam] += LTempString + ";";
                                                    }
                                                    else
                                                    {
                                                        netbase.BodyTag.Params[LParam] = LTempString;
                                                    }
                                                }
                                            }

                                            // A template without a HEAD tag still gets the page
                                            // head, written just before the body.
                                            if (!LRec.LHeaderHasBeenWritten)
                                            {
                                                WriteHead(this, ref LRec, AStream);
                                            }

                                            // The body tag is rendered without its closing tag;
                                            // the /BODY handling writes "</BODY>" after the form
                                            // markup.
                                            netbase.BodyTag.ClosingTag = IWMarkupLanguageTag.TIWCloseTag.cbFalse;
                                            netbase.BodyTag.Render(AStream);
                                            LParser.SkipToken(true);
                                            // Opens the page-wide form wrapper right after the
                                            // body tag, as long as the application is not
                                            // terminated and neither MasterFormTag nor NoFormTag
                                            // rules it out.
                                            if (!LTerminated && this.MasterFormTag && !this.NoFormTag)
                                            {
                                                IWUtils.Units.IWUtils.StreamWrite(AStream, "<FORM onSubmit=\"return FormDefaultSubmit();\" style=\"display:inline;\">");
                                            }
                                        }
                                        else
                                        {
                                            // For a region or frame, the BODY tag itself is
                                            // dropped, and only a region opens a FORM here.
                                            LParser.SkipToken(false);
                                            if (this.Container.InterfaceInstance() is IWRegion.TIWCustomRegion)
                                            {
                                                if (!LTerminated && this.MasterFormTag)
                                                {
                                                    IWUtils.Units.IWUtils.StreamWrite(AStream, "<FORM onSubmit=\"return FormDefaultSubmit();\" style=\"display:inline;\">");
                                                }
                                            }
                                        }

                                        // From here on, a non-form container copies template text,
                                        // because the default branch and ordinary tags check this
                                        // flag.
                                        LRec.LHeaderHasBeenWritten = true;
                                    }
                                    else
                                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(LCtrlName, "/BODY"))
                                    {
                                        if (LIsLayout)
                                        {
                                            // Form markup is written only for a full page update
                                            // of an application that is not terminated; otherwise
                                            // only "</BODY>" is written.
                                            if (!LTerminated && (LRec.APageContext as IWRenderContext.TIWPageContext40).UpdateMode == IWTypes.TIWFormUpdateMode.umAll)
                                            {
                                                if (this.MasterFormTag && !this.NoFormTag)
                                                {
                                                    IWUtils.Units.IWUtils.StreamWriteLn(AStream, "</FORM>");
                                                }

                                                // Removes the form tag entries of input components
                                                // that the template never placed. The page form then
                                                // carries no fields for controls missing from the
                                                // output.
                                                for (LPos = 0; LPos <= LRec.AContainerContext.ComponentsCount - 1; LPos++)
                                                {
                                                    if (IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(LRec.AContainerContext.get_ComponentsList(LPos)) && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(LRec.AContainerContext.get_ComponentsList(LPos)))
                                                    {
                                                        LCtrlName = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(LRec.AContainerContext.get_ComponentsList(LPos)).HTMLName;
                                                        if (LRec.LProcessedControls.IndexOf(LCtrlName) == -1)
                                                        {
                                                            RemoveFormControl(netbase.FormTag, LCtrlName);
                                                        }
                                                    }
                                                }

                                                // The page's form tag is rendered after the wrapper
                                                // FORM is closed and before "</BODY>".
                                                netbase.FormTag.Render(AStream);
                                            }

                                            IWUtils.Units.IWUtils.StreamWrite(AStream, "</BODY>");
                                            LParser.SkipToken(true);
                                        }
                                        else
                                        {
                                            // A region closes the FORM it opened at BODY; other
                                            // containers that are not forms write nothing here.
                                            if (this.Container.InterfaceInstance() is IWRegion.TIWCustomRegion)
                                            {
                                                if (!LTerminated && this.MasterFormTag)
                                                {
                                                    if (!this.NoFormTag)
                                                    {
                                                        IWUtils.Units.IWUtils.StreamWriteLn(AStream, "</FORM>");
                                                    }
                                                }
                                            }

                                            LParser.SkipToken(false);
                                            // Resetting the flag stops a region or frame from
                                            // copying any template text after its body.
                                            LRec.LHeaderHasBeenWritten = false;
                                        }
                                    }
                                    else
                                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(LCtrlName, "HEAD"))
                                    {
                                        // For a form, the template's HEAD tag is replaced by the
                                        // page head, written at most once; the template's own head
                                        // contents are still copied after it.
                                        if (LIsLayout)
                                        {
                                            if (!LRec.LHeaderHasBeenWritten)
                                            {
                                                WriteHead(this, ref LRec, AStream);
                                            }

                                            LParser.SkipToken(true);
                                        }
                                        else
                                        {
                                            LParser.SkipToken(false);
                                        }
                                    }
                                    else
                                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(LCtrlName, "TITLE"))
                                    {
                                        // A page title, when set, replaces the template's title
                                        // text completely. Otherwise the template's title is kept
                                        // and only the opening tag is written here.
                                        if (LIsLayout)
                                        {
                                            if ((netbase.Title != null ? netbase.Title.Length : default(int)) > 0)
                                            {
                                                SkipToEndTag(LParser);
                                                IWUtils.Units.IWUtils.StreamWriteLn(AStream, "<TITLE>" + netbase.Title + "</TITLE>");
                                            }
                                            else
                                            {
                                                IWUtils.Units.IWUtils.StreamWrite(AStream, "<TITLE>");
                                                LParser.SkipToken(true);
                                            }
                                        }
                                    }
                                    else
                                        if (LIsLayout || LRec.LHeaderHasBeenWritten)
                                    {
                                        // Ordinary tags are written, with normalized spacing and
                                        // rewritten file paths, for a form anywhere and for other
                                        // containers only inside the body.
                                        IWUtils.Units.IWUtils.StreamWrite(AStream, "<" + Borland.Vcl.Units.SysUtils.Trim(LCtrlName + " " + LTemp) + ">");
                                        LParser.SkipToken(true);
                                    }
                                    else
                                    {
                                        LParser.SkipToken(false);
                                    }
                                }

                                break;

                            case '{':
                                // Same "{%" check as the first pass; here the component's HTML is
                                // written in place of the tag.
                                LTempString = LParser.SkipTo(2);
                                if (LTempString == "{%" && this.TagType == IWTypes.TIWTemplateLayoutHTMLTagType.ttIntraWeb)
                                {
                                    IWUtils.Units.IWUtils.StreamWrite(AStream, ParseSubComponent(this, ref LRec, LParser, '%', '}'));
                                }
                                else
                                {
                                    ParseDefault(LParser);
                                }

                                break;

                            default:
                                // Plain text follows the same rule as ordinary tags: for a region
                                // or frame, text outside the body is skipped, not copied.
                                if (LIsLayout || LRec.LHeaderHasBeenWritten)
                                {
                                    ParseDefault(LParser);
                                }
                                else
                                {
                                    LParser.SkipToken(false);
                                }

                                break;
                        }
                    }
                }
                finally
                {
                    LObject = LParser;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                    LParser = LObject as Borland.Vcl.TCopyParser;
                }
            }
            finally
            {
                // The control list and the scratch stream are freed even when parsing throws.
                LObject = LRec.LProcessedControls;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                LRec.LProcessedControls = LObject as Borland.Vcl.TStringList;
                LObject = LTempStream;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                LTempStream = LObject as Borland.Vcl.TMemoryStream;
            }
        }

        /// <summary>
        /// Returns the full template path for the current browser. As a side effect, it may fill
        /// Templates.Default with a name derived from the container class.
        /// </summary>
        public string TemplatePathname()
        {
            string LResult = default(string);
            string LFileName;
            if (string.IsNullOrEmpty(this.Templates.Default))
            {
                if (this.Container != null)
                {
                    // Derives a name from the container class name: dots are removed, then one
                    // leading T (any case) is dropped. "TIWForm1" gives "IWForm1.html", while
                    // "Unit1.TMain" gives "Unit1TMain.html".
                    LFileName = Borland.Vcl.Units.SysUtils.StringReplace(this.Container.ContainerClassname(), ".", "", default(Borland.Vcl.TReplaceFlags));
                    if ((LFileName != null ? LFileName.Length : default(int)) > 0 && Borland.Vcl.Units.SysUtils.AnsiSameText(LFileName[0].ToString(), "T"))
                    {
                        LFileName = LFileName.Remove(0, 1);
                    }
                    LFileName += ".html";
                }
                else
                {
                    LFileName = "";
                }
                // The derived name is stored as Default only when that file exists under
                // TemplateDir; otherwise it is derived again on each call.
                if (IWGlobal.Units.IWGlobal.GServerController != null && Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LFileName))
                {
                    FTemplates.Default = LFileName;
                }
            }

            // A browser-specific entry wins when it is set for the current browser; otherwise
            // Default is used. With neither, the result is just TemplateDir.
            if (this.Browser == IWTypes.TIWBrowser.brNetscape6 && (this.Templates.Netscape6 != null ? this.Templates.Netscape6.Length : default(int)) > 0)
            {
                LResult = this.Templates.Netscape6;
            }
            else if (this.Browser == IWTypes.TIWBrowser.brIE && (this.Templates.IE != null ? this.Templates.IE.Length : default(int)) > 0)
            {
                LResult = this.Templates.IE;
            }
            else if (this.Browser == IWTypes.TIWBrowser.brOpera && !string.IsNullOrEmpty(this.Templates.Opera))
            {
                LResult = this.Templates.Opera;
            }
            else if ((this.Templates.Default != null ? this.Templates.Default.Length : default(int)) > 0)
            {
                LResult = this.Templates.Default;
            }

            LResult = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LResult;
            return LResult;
        }

        /// <summary>
        /// Adds "position:relative;" to the base style of any control that is itself an HTML 4.0
        /// container, so positioned children are placed against it.
        /// </summary>
        public override string RenderStyle(IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
        {
            string result;
            IWHTML40Interfaces.IIWHTML40Control LControl;
            IWBaseHTMLInterfaces.IIWBaseHTMLComponent LBaseControl;
            LControl = (IWHTML40Interfaces.IIWHTML40Control)AControl;
            LBaseControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AControl.InterfaceInstance());
            result = base.RenderStyle(AControl);
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LBaseControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Container).TypeHandle))
            {
                result += "position:relative;";
            }

            return result;
        }

        #region Class Factory
        /// <summary>
        /// Class factory that lets the framework create this layout by type: Create returns a new
        /// instance for the given owner.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliant(false)]
        public class MetaTIWTemplateProcessorHTML : IWContainerLayout.TIWContainerLayout.MetaTIWContainerLayout
        {
            public static MetaTIWTemplateProcessorHTML Instance;
            public MetaTIWTemplateProcessorHTML()
            {
                FInstanceTypeHandle = typeof(TIWTemplateProcessorHTML).TypeHandle;
                // The parent factory is the container layout's, so this factory ranks below it in
                // the class chain.
                FClassParent = IWContainerLayout.TIWContainerLayout.MetaTIWContainerLayout.Instance;
            }
            public override object Create(System.ComponentModel.Component AOnwer)
            {
                return new TIWTemplateProcessorHTML(AOnwer);
            }
            static MetaTIWTemplateProcessorHTML()
            {
                // The single Instance is built on first use of the factory, and the layout class's
                // own static constructor is then forced to run.
                Instance = new TIWTemplateProcessorHTML.MetaTIWTemplateProcessorHTML();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTemplateProcessorHTML).TypeHandle);
            }
        }
        #endregion
    }
}
