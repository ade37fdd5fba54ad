/*
 * Renders a container's controls into an HTML template read from a file or supplied by an event
 * handler. Process picks the template path (a browser-specific or default name, or a variant for
 * the Accept-Language header when such a file exists). It lets OnBeforeProcess replace or supply
 * the stream, merges the active master template for forms, and then calls ProcessStream.
 * ProcessStream parses the template twice with TCopyParser: a scan pass records which controls the
 * template places and removes their rules from the page style tag, then a render pass writes the
 * output with the control markup and a rebuilt HEAD, BODY, TITLE and FORM. Finally OnAfterProcess
 * may substitute the output, which is copied back into the render stream.
 */
namespace IWTemplateProcessorHTML
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWApplication.Units;
    using IWBaseHTMLInterfaces;
    using IWBaseHTMLInterfaces.Units;
    using IWBaseInterfaces.Units;
    using IWBaseRenderContext;
    using IWContainerLayout;
    using IWGlobal.Units;
    using IWHTML40Interfaces;
    using IWHTML40Interfaces.Units;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRegion;
    using IWRenderContext;
    using IWStreams;
    using IWTemplateProcessorHTML.Units;
    using IWTypes;
    using IWUtils.Units;
    using SWStrings.Units;
    using SWSystem.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Container layout that places controls through an HTML template instead of by position;
    /// InitControl sets flow layout, no frames, a master form tag and style rendering as the
    /// defaults.
    /// </summary>
    [TUnitNameAttribute("IWTemplateProcessorHTML")]
    public class TIWTemplateProcessorHTML : TIWContainerLayout
    {
        // Read access, other processes may not write the template meanwhile.
        private const ushort TemplateFileMode = 0x0020;

        /// <summary>
        /// When true, Process writes FORM wrapper tags around the template body, unless the
        /// application is terminating or (for forms) NoFormTag is set.
        /// </summary>
        private bool fMasterFormTag;
        /// <summary>
        /// Selects the placeholder syntax: ttBorland matches tags written as &lt;#Name&gt;,
        /// ttIntraWeb matches {%Name%} in the template text.
        /// </summary>
        private TIWTemplateLayoutHTMLTagType fTagType;
        /// <summary>
        /// Owned set of template file names, one per browser plus a default; created in
        /// InitControl, freed in Dispose, and filled by copying when Templates is assigned.
        /// </summary>
        private TIWTemplateFiles fTemplates;
        private TIWUnknownTagEvent FOnUnknownTag;
        private TIWTemplateProcessEvent FOnBeforeProcess;
        private TIWTemplateProcessEvent FOnAfterProcess;
        /// <summary>
        /// When false, ProcessControl still empties each HTML 4.0 control's style attribute but
        /// does not rebuild it.
        /// </summary>
        private bool FRenderStyles;

        /// <summary>
        /// Per-call state that ProcessStream shares with MarkControl, RenderTag, WriteHeader and
        /// RemoveControlStyle; it is passed by ref so the list and header flag changed in one
        /// helper are seen by the next.
        /// </summary>
        private struct ProcessState
        {
            public TIWBasePageContext APageContext;
            public TIWContainerContext AContainerContext;
            /// <summary>
            /// Sorted names of the controls the template references, filled during both passes; at
            /// /HEAD it decides which input controls keep their form fields.
            /// </summary>
            public TStringList LProcessedControls;
            /// <summary>
            /// Keeps WriteHeader to one call per render; for containers that are not forms it also
            /// gates whether ordinary template text and tags are copied at all.
            /// </summary>
            public bool LHeaderHasBeenWritten;
        }

        public TIWTemplateProcessorHTML(Component AOnwer) : base(AOnwer)
        {
        }

        /// <summary>
        /// Copies the given names into the owned fTemplates through Assign instead of keeping a
        /// reference to value.
        /// </summary>
        internal void SetTemplates([In] TIWTemplateFiles value) => fTemplates.Assign(value);

        internal void SetMasterFormTag([In] bool value) => fMasterFormTag = value;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWUnknownTagEvent get_OnUnknownTag() => FOnUnknownTag;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUnknownTag(TIWUnknownTagEvent Value) => FOnUnknownTag = Value;

        /// <summary>
        /// Single-handler event: adding replaces any current handler instead of combining with it,
        /// and removing clears it only when the same delegate instance is passed.
        /// </summary>
        public event TIWUnknownTagEvent OnUnknownTag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnUnknownTag(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(get_OnUnknownTag(), value))
                {
                    set_OnUnknownTag(null);
                }
            }
        }

        /// <summary>
        /// Returns the handler's replacement HTML for a placeholder that names no valid component;
        /// with no handler, or one that leaves the string alone, the placeholder renders as an
        /// empty string.
        /// </summary>
        protected internal string DoUnknownTag([In] string AName)
        {
            string result = "";
            if (get_OnUnknownTag() != null)
            {
                get_OnUnknownTag()(AName, ref result);
            }
            return result;
        }

        /// <summary>
        /// fTemplates must exist before Templates or TemplatePathname is used, since both read it
        /// without a null check.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            MasterFormTag = true;
            fTemplates = new TIWTemplateFiles();
            SetAllowFrames(false);
            SetLayoutType(TIWLayoutType.ltFlow);
            FRenderStyles = true;
        }

        /// <summary>
        /// Runs the unit class's static constructor before this class is first used, so unit-level
        /// setup has happened by then.
        /// </summary>
        static TIWTemplateProcessorHTML() => RuntimeHelpers.RunClassConstructor(typeof(global::IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);

        /// <summary>
        /// FreeAndNil frees the owned template set and leaves fTemplates null; the temporary object
        /// variable is needed because the ref parameter is typed object.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            object templates = fTemplates;
            SysUtils.FreeAndNil(ref templates);
            fTemplates = templates as TIWTemplateFiles;
            base.Dispose(ADispose);
        }

        /// <summary>
        /// Usable only when Enabled and the resolved template file exists, or an OnBeforeProcess
        /// handler is set that could supply the template stream. TemplatePathname may store a
        /// derived default name as a side effect.
        /// </summary>
        public override bool Able()
        {
            bool result = false;
            if (Enabled)
            {
                int able;
                if (!SysUtils.FileExists(TemplatePathname()) && FOnBeforeProcess == null)
                {
                    able = 0;
                }
                else
                {
                    able = 1;
                }
                result = able != 0;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWTemplateProcessEvent get_OnBeforeProcess() => FOnBeforeProcess;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeforeProcess(TIWTemplateProcessEvent Value) => FOnBeforeProcess = Value;

        /// <summary>
        /// Same single-handler rules as OnUnknownTag. The handler receives the template stream by
        /// ref and may replace it; when no template file exists it is the only source of a
        /// template.
        /// </summary>
        public event TIWTemplateProcessEvent OnBeforeProcess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnBeforeProcess(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(get_OnBeforeProcess(), value))
                {
                    set_OnBeforeProcess(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWTemplateProcessEvent get_OnAfterProcess() => FOnAfterProcess;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAfterProcess(TIWTemplateProcessEvent Value) => FOnAfterProcess = Value;

        /// <summary>
        /// Same single-handler rules as OnUnknownTag. The handler receives the finished output
        /// stream by ref; if it returns a different stream, Process copies that back into the
        /// output and frees it.
        /// </summary>
        public event TIWTemplateProcessEvent OnAfterProcess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnAfterProcess(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (ReferenceEquals(get_OnAfterProcess(), value))
                {
                    set_OnAfterProcess(null);
                }
            }
        }

        /// <summary>
        /// For HTML 4.0 components, sets the tag's class from RenderCSSClass and rebuilds its style
        /// attribute without the position, width, height, visibility, overflow and z-index
        /// properties, leaving those to the template's flow. Base processing then runs for every
        /// control, HTML 4.0 or not.
        /// </summary>
        public override void ProcessControl(TIWContainerContext AContainerContext, TIWBaseHTMLPageContext APageContext, IIWBaseHTMLComponent AControl)
        {
            if (IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IIWHTML40Component).TypeHandle))
            {
                IIWHTML40Component com = IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance());
                TIWBaseHTMLComponentContext componentContext = AContainerContext.get_ComponentContext(AControl.HTMLName) as TIWBaseHTMLComponentContext;
                TIWMarkupLanguageTag tag = componentContext.HTMLTag;
                if (tag != null)
                {
                    tag.AddStringParam(string.Intern("class"), com.RenderCSSClass(null));
                    // The original style is saved before the attribute is emptied, so the loop
                    // below can rebuild it from the saved text.
                    string style = tag.Params[string.Intern("style")];
                    tag.Params[string.Intern("style")] = "";
                    if (RenderStyles)
                    {
                        // Each step takes the text before ":" as the property name and the text
                        // before ";" as its value. For example "width:80px;color:red" drops width
                        // with its value and leaves "color:red;". Names are compared exactly, with
                        // no trimming or case folding.
                        while (!string.IsNullOrEmpty(style))
                        {
                            string styleName;
                            if (((styleName = SWStrings.Fetch(ref style, string.Intern(":"), true, true)) != "position") && ((styleName != string.Intern("width")) && ((styleName != string.Intern("height")) && ((styleName != string.Intern("visibility")) && ((styleName != string.Intern("overflow")) && (styleName != "z-index"))))))
                            {
                                tag.Params[string.Intern("style")] = string.Concat(new string[] { tag.Params[string.Intern("style")], styleName, string.Intern(":"), SWStrings.Fetch(ref style, string.Intern(";"), true, true), string.Intern(";") });
                            }
                            else
                            {
                                SWStrings.Fetch(ref style, string.Intern(";"), true, true);
                            }
                        }
                        // The control's own RenderStyle output comes first and the kept template
                        // properties follow it in the final style attribute.
                        tag.AddStringParam(string.Intern("style"), string.Format("{0}{1}", com.RenderStyle(componentContext), tag.Params[string.Intern("style")]));
                    }
                }
            }
            base.ProcessControl(AContainerContext, APageContext, AControl);
        }

        public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
        {
            // Initialize gets the request's browser; TemplatePathname below chooses a
            // browser-specific template through Browser.
            Initialize(APageContext.WebApplication.Browser);
            TStream templateStream, masterStream, resultStream;
            string masterTemplate;
            string fileName = TemplatePathname();
            // Keeps the first language of the header: "de-DE,de;q=0.9" is cut at "," and then at
            // ";" to give "de-DE".
            string language = APageContext.WebApplication.Request.GetFieldByName("Accept-Language");
            language = SWStrings.Fetch(ref language, ",", true, true);
            language = SWStrings.Fetch(ref language, ";", true, true);
            // Fetch removes the part before the first dot from fileName, so ".../Main.html" with
            // no other dots becomes ".../Main.de-DE.html". A dot earlier in the directory path
            // would split the name there instead. Because fileName is consumed here, the fallback
            // re-reads TemplatePathname.
            string localizedFileName = SWStrings.Fetch(ref fileName, ".", true, true) + "." + language + "." + fileName;
            // IsLanguageTag admits only letters, digits and hyphens, so the header can only add
            // that kind of segment to the file name. An empty language passes too and gives a name
            // like "Main..html", used only if such a file exists.
            if (IsLanguageTag(language) && SysUtils.FileExists(localizedFileName))
            {
                fileName = localizedFileName;
            }
            else
            {
                fileName = TemplatePathname();
            }
            if (SysUtils.FileExists(fileName))
            {
                // The finally below frees whatever templateStream refers to after the handler and
                // the merge, so a stream the handler puts there is freed by this method.
                templateStream = new TFileStream(fileName, TemplateFileMode);
                try
                {
                    if (FOnBeforeProcess != null)
                    {
                        get_OnBeforeProcess()(ref templateStream);
                    }
                    // Master templates apply only when the container is an HTML 4.0 form. The
                    // active master name comes from the web application of the current thread and
                    // is resolved under the server's TemplateDir.
                    if (IWHTML40Interfaces.HTML40FormInterface(Container.InterfaceInstance()) != null)
                    {
                        masterTemplate = IWApplication.GGetWebApplicationThreadVar().ActiveMasterTemplate;
                        if (!string.IsNullOrEmpty(masterTemplate))
                        {
                            masterTemplate = IWGlobal.GServerController.TemplateDir + masterTemplate;
                            if (SysUtils.FileExists(masterTemplate))
                            {
                                masterStream = new TFileStream(masterTemplate, TemplateFileMode);
                                try
                                {
                                    // MergeTemplates takes templateStream by ref, so the stream
                                    // parsed and freed below is whatever it leaves there.
                                    IWUtils.MergeTemplates(ref templateStream, masterStream);
                                }
                                finally
                                {
                                    object masterObject = masterStream;
                                    SysUtils.FreeAndNil(ref masterObject);
                                    masterStream = masterObject as TStream;
                                }
                            }
                        }
                    }
                    // Page parsing
                    ProcessStream(AStream, templateStream, AContainerContext, APageContext);
                }
                finally
                {
                    object templateObject = templateStream;
                    SysUtils.FreeAndNil(ref templateObject);
                    templateStream = templateObject as TStream;
                }
            }
            else
            {
                // With no template file, OnBeforeProcess is the only source. If it leaves the
                // stream null, no template is parsed and nothing is written for it, but
                // OnAfterProcess still runs.
                templateStream = null;
                if (FOnBeforeProcess != null)
                {
                    get_OnBeforeProcess()(ref templateStream);
                }
                if (templateStream != null)
                {
                    try
                    {
                        if (IWHTML40Interfaces.HTML40FormInterface(Container.InterfaceInstance()) != null)
                        {
                            masterTemplate = IWApplication.GGetWebApplicationThreadVar().ActiveMasterTemplate;
                            if (!string.IsNullOrEmpty(masterTemplate))
                            {
                                masterTemplate = IWGlobal.GServerController.TemplateDir + masterTemplate;
                                if (SysUtils.FileExists(masterTemplate))
                                {
                                    masterStream = new TFileStream(masterTemplate, TemplateFileMode);
                                    try
                                    {
                                        IWUtils.MergeTemplates(ref templateStream, masterStream);
                                    }
                                    finally
                                    {
                                        object masterObject = masterStream;
                                        SysUtils.FreeAndNil(ref masterObject);
                                        masterStream = masterObject as TStream;
                                    }
                                }
                            }
                        }
                        // Page parsing
                        ProcessStream(AStream, templateStream, AContainerContext, APageContext);
                    }
                    finally
                    {
                        object templateObject = templateStream;
                        SysUtils.FreeAndNil(ref templateObject);
                        templateStream = templateObject as TStream;
                    }
                }
            }
            // If the handler returns AStream itself, the output is left as it is.
            if (FOnAfterProcess != null)
            {
                resultStream = AStream;
                get_OnAfterProcess()(ref resultStream);
                // A different stream replaces the output: AStream is truncated, then refilled by
                // CopyFrom with count 0, which copies the whole source from its start. The
                // replacement is freed even if the copy fails.
                if (!Equals(resultStream, AStream))
                {
                    try
                    {
                        AStream.Size = 0L;
                        AStream.CopyFrom(resultStream, 0L);
                    }
                    finally
                    {
                        resultStream.Free();
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only ASCII letters, digits and hyphens, so "en-US" passes and "en_US" or "../x"
        /// fails. Null fails, but an empty string passes because the loop has nothing to reject.
        /// </summary>
        private static bool IsLanguageTag(string value)
        {
            if (value == null)
            {
                return false;
            }
            foreach (char c in value)
            {
                if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-'))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// For an HTML 4.0 control, deletes the first text element of the page style tag that
        /// starts with "^", the upper-cased HTML name and a space (for HTMLName Edit1 the prefix is
        /// "^EDIT1 "). AnsiPos equal to 1 means the prefix is at the very start. The loop stops
        /// after one deletion, and an unmatched name changes nothing.
        /// </summary>
        private static void RemoveControlStyle([In] ref ProcessState state, string controlName)
        {
            if (IWBaseInterfaces.SupportsInterface(state.AContainerContext.get_Components(controlName), typeof(IIWHTML40Control).TypeHandle))
            {
                IIWBaseHTMLComponent component = IWBaseHTMLInterfaces.BaseHTMLComponentInterface(state.AContainerContext.get_Components(controlName));
                string prefix = string.Intern("^") + SysUtils.UpperCase(component.HTMLName) + string.Intern(" ");
                TIWHTMLTag styleTag = (state.APageContext as TIWPageContext40).StyleTag;
                for (int i = 0; i < styleTag.Contents.Count; i++)
                {
                    if (styleTag.Contents[i] is TIWTextElement)
                    {
                        string text = (styleTag.Contents[i] as TIWTextElement).Text;
                        if (SysUtils.AnsiPos(prefix, text) == 1)
                        {
                            styleTag.Contents[i].Free();
                            styleTag.Contents.Delete(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scan-pass handler for one placeholder. It reads the control name, joining dotted parts
        /// such as Frame1.Edit1, and when the container knows that name, records it and removes its
        /// style rule. It then consumes the closing characters and writes nothing itself.
        /// </summary>
        private static void MarkControl([In] TIWTemplateProcessorHTML processor, [In] ref ProcessState state, TCopyParser parser, [In] char tagChar, [In] char endChar)
        {
            parser.SkipToken(true);
            string controlName = parser.TokenString();
            parser.SkipToken(true);
            while (parser.Token == '.')
            {
                parser.SkipToken(true);
                controlName = controlName + string.Intern(".") + parser.TokenString();
                parser.SkipToken(true);
            }
            if ((controlName != null ? controlName.Length : 0) > 0 && state.AContainerContext.IsValidComponent(controlName))
            {
                // Keeps only the text after the last space: Pos is 1-based, so Remove(0, pos)
                // drops the space and everything before it, turning "a b" into "b".
                while (System.Pos(string.Intern(" "), controlName) > 0)
                {
                    controlName = controlName.Remove(0, System.Pos(string.Intern(" "), controlName));
                }
                state.LProcessedControls.Add(controlName);
                RemoveControlStyle(ref state, controlName);
            }
            // ttBorland placeholders end with endChar alone, as in <#Name>; other tag types need
            // tagChar before endChar, as in {%Name%}.
            if (processor.TagType != TIWTemplateLayoutHTMLTagType.ttBorland)
            {
                parser.CheckToken(tagChar);
                parser.SkipToken(true);
            }
            parser.CheckToken(endChar);
            parser.SkipToken(true);
        }

        /// <summary>
        /// Render-pass counterpart of MarkControl. It returns the control's HTML, or DoUnknownTag's
        /// text for a name the container does not know, or "" for an empty name or a control
        /// without an HTML tag. Like MarkControl, it consumes the closing characters.
        /// </summary>
        private static string RenderTag([In] TIWTemplateProcessorHTML processor, [In] ref ProcessState state, TCopyParser parser, [In] char tagChar, [In] char endChar)
        {
            TIWHTMLTag tag;
            TIWRenderStream stream;
            TIWBaseComponentContext context;
            TIWContainerContext ownerContext;
            string html = "";
            parser.SkipToken(true);
            string controlName = parser.TokenString();
            parser.SkipToken(true);
            while (parser.Token == '.')
            {
                parser.SkipToken(true);
                controlName = controlName + string.Intern(".") + parser.TokenString();
                parser.SkipToken(true);
            }
            if ((controlName != null ? controlName.Length : 0) > 0)
            {
                if (state.AContainerContext.IsValidComponent(controlName))
                {
                    state.LProcessedControls.Add(controlName);
                    IIWBaseHTMLComponent com = IWBaseHTMLInterfaces.BaseHTMLComponentInterface(state.AContainerContext.get_Components(controlName));
                    tag = (state.AContainerContext.get_ComponentContext(controlName) as TIWBaseHTMLComponentContext).HTMLTag;
                    // The style rule is removed again here, so it is also absent from the style
                    // tag written later in the render pass.
                    RemoveControlStyle(ref state, controlName);
                    html = "";
                    if (tag != null)
                    {
                        try
                        {
                            stream = new TIWRenderStream();
                            try
                            {
                                context = state.AContainerContext.get_ComponentContext(controlName);
                                ownerContext = context.ContainerContext;
                                // A control whose context belongs to another container is added to
                                // this container's context for the duration of the render. Its
                                // context is pointed here and it is run through ProcessControl so
                                // its class and style are rewritten. The finally removes it from
                                // this container again.
                                if (!Equals(state.AContainerContext, ownerContext))
                                {
                                    state.AContainerContext.AddComponent(context, context.MarkupLanguageTag, true);
                                    try
                                    {
                                        context.ContainerContext = state.AContainerContext;
                                        // re-render the controls static text
                                        processor.ProcessControl(state.AContainerContext, state.APageContext as TIWBaseHTMLPageContext, com);
                                        // render the control by the template HTMLTag
                                        com.MakeHTMLTag(tag, stream);
                                        html = stream.Extract();
                                    }
                                    finally
                                    {
                                        state.AContainerContext.RemoveComponent(context);
                                    }
                                }
                                else
                                {
                                    // render the control by the template HTMLTag
                                    com.MakeHTMLTag(tag, stream);
                                    html = stream.Extract();
                                }
                            }
                            finally
                            {
                                stream.Free();
                            }
                        }
                        catch (EAbort)
                        {
                        }
                    }
                }
                else
                {
                    html = processor.DoUnknownTag(controlName);
                }
            }
            if (processor.TagType != TIWTemplateLayoutHTMLTagType.ttBorland)
            {
                parser.CheckToken(tagChar);
                parser.SkipToken(true);
            }
            parser.CheckToken(endChar);
            parser.SkipToken(true);
            return html;
        }

        /// <summary>
        /// Writes the current token unchanged to the parser's output and moves to the next token.
        /// </summary>
        private static void CopyToken(TCopyParser parser)
        {
            parser.CopyTokenToOutput();
            parser.SkipToken(true);
        }

        /// <summary>
        /// Moves the parser past the next closing tag, such as &lt;/TITLE&gt;. A "/" must follow
        /// the "&lt;" it reaches, or CheckToken rejects it.
        /// </summary>
        private static void SkipClosingTag(TCopyParser parser)
        {
            parser.SkipToToken('<');
            parser.SkipToken(true);
            parser.CheckToken('/');
            parser.SkipToToken('>');
            parser.SkipToken(true);
        }

        /// <summary>
        /// Writes &lt;HEAD&gt;, a Content-Type META built from the server CharSet through iif,
        /// HeadContent, the page style tag when it has any contents, and the script section. The
        /// flag is set first so later HEAD or BODY tags in the template do not write the header
        /// again.
        /// </summary>
        private static void WriteHeader([In] TIWTemplateProcessorHTML processor, [In] ref ProcessState state, TIWRenderStream stream)
        {
            state.LHeaderHasBeenWritten = true;
            TIWPageContext40 pageContext = state.APageContext as TIWPageContext40;
            IWUtils.StreamWrite(stream, string.Concat(new string[] {
                "<HEAD>",
                IWUtils.DebugEOL,
                SWSystem.iif(IWGlobal.GServerController.CharSet, string.Concat("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=", IWGlobal.GServerController.CharSet, string.Intern("\">"), IWUtils.DebugEOL), ""),
                processor.HeadContent,
                IWUtils.DebugEOL }));
            if (pageContext.StyleTag.Contents.Count > 0)
            {
                pageContext.StyleTag.Render(stream);
            }
            IWUtils.StreamWrite(stream, processor.ScriptSection(state.APageContext as TIWPageContext40));
        }

        /// <summary>
        /// Deletes and frees the first direct child tag of the form whose NAME matches fieldName,
        /// ignoring case. Nested tags are not searched, and a name with no match changes nothing.
        /// </summary>
        private static void RemoveFormField(TIWHTMLTag formTag, string fieldName)
        {
            for (int i = 0; i < formTag.Contents.Count; i++)
            {
                if (formTag.Contents[i] is TIWHTMLTag)
                {
                    TIWHTMLTag field = formTag.Contents[i] as TIWHTMLTag;
                    if (SysUtils.AnsiSameText(field.Params[string.Intern("NAME")], fieldName))
                    {
                        formTag.Contents.Delete(i);
                        field.Free();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the template in two passes over the same stream. The scan pass writes into a
        /// memory stream that is then thrown away. It runs only for its side effects: it fills the
        /// list of placed controls and removes their style rules. Both must be finished before the
        /// render pass writes the header and the form fields.
        /// </summary>
        public void ProcessStream(TIWRenderStream AStream, TStream ATemplateStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
        {
            ProcessState state = default(ProcessState);
            state.APageContext = APageContext;
            state.AContainerContext = AContainerContext;
            TCopyParser parser;
            int spacePos;
            bool isForm;
            TMemoryStream scanStream;
            string tagName;
            string tagParams;
            string peek;
            string attrName;
            string attrValue;
            bool terminated;
            TIWBaseHTMLPageContext pageContext = state.APageContext as TIWBaseHTMLPageContext;
            scanStream = new TMemoryStream();
            state.LProcessedControls = new TStringList();
            state.LProcessedControls.Sorted = true;
            state.LHeaderHasBeenWritten = false;
            // Form containers get the full page: header, BODY, FORM and TITLE handling. Other
            // containers copy only what follows a HEAD tag in the template.
            isForm = IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IIWHTML40Form).TypeHandle);
            // Read once per call; while the application is terminating, no FORM tags or form field
            // block are written.
            terminated = state.APageContext.WebApplication.Terminated;
            try
            {
                parser = new TCopyParser(ATemplateStream, scanStream);
                try
                {
                    while (parser.Token != '\0')
                    {
                        switch (parser.Token)
                        {
                            case '<':
                                // SkipToken returns the character after "<"; "#" under ttBorland
                                // starts a placeholder, and anything else is handled as an
                                // ordinary tag.
                                if ((parser.SkipToken(true) == '#') && (TagType == TIWTemplateLayoutHTMLTagType.ttBorland))
                                {
                                    MarkControl(this, ref state, parser, '#', '>');
                                }
                                else
                                {
                                    tagName = parser.TokenString();
                                    tagName = tagName + parser.SkipToToken('>');
                                    // Check for Tag Params
                                    spacePos = System.Pos(" ", tagName);
                                    if (spacePos > 0)
                                    {
                                        tagParams = tagName.Substring(spacePos);
                                        tagName = tagName.Substring(0, spacePos - 1);
                                        tagParams = SysUtils.StringReplace(tagParams, "/", pageContext.URLBase + "/", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
                                    }
                                    else
                                    {
                                        tagParams = "";
                                    }
                                    // Write out the replaced tag
                                    IWUtils.StreamWrite(scanStream, "<" + SysUtils.Trim(tagName + " " + tagParams) + ">");
                                    parser.SkipToken(true);
                                }
                                break;

                            case '{':
                                // Looks at the next two characters; only "{%" under ttIntraWeb
                                // starts a placeholder, and any other brace is copied as text.
                                peek = parser.SkipTo(2);
                                if ((peek == "{%") && (TagType == TIWTemplateLayoutHTMLTagType.ttIntraWeb))
                                {
                                    MarkControl(this, ref state, parser, '%', '}');
                                }
                                else
                                {
                                    CopyToken(parser);
                                }
                                break;

                            default:
                                CopyToken(parser);
                                break;
                        }
                    }
                }
                finally
                {
                    object parserObject = parser;
                    SysUtils.FreeAndNil(ref parserObject);
                    parser = parserObject as TCopyParser;
                }
                // Rewinds the template so the render pass reads it from the start again, this time
                // writing to AStream.
                ATemplateStream.Position = 0L;
                parser = new TCopyParser(ATemplateStream, AStream);
                try
                {
                    while (parser.Token != '\0')
                    {
                        switch (parser.Token)
                        {
                            case '<':
                                if ((parser.SkipToken(true) == '#') && (TagType == TIWTemplateLayoutHTMLTagType.ttBorland))
                                {
                                    IWUtils.StreamWrite(AStream, RenderTag(this, ref state, parser, '#', '>'));
                                }
                                else
                                {
                                    tagName = parser.TokenString();
                                    tagName = tagName + parser.SkipToToken('>');
                                    // Check for Tag Params
                                    spacePos = System.Pos(" ", tagName);
                                    if (spacePos > 0)
                                    {
                                        tagParams = tagName.Substring(spacePos);
                                        tagName = tagName.Substring(0, spacePos - 1);
                                        tagParams = SysUtils.StringReplace(tagParams, "/", pageContext.URLBase + "/", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
                                    }
                                    else
                                    {
                                        tagParams = "";
                                    }
                                    // The template's own HEAD tag is never copied. For forms, its
                                    // attributes are read as settings and the generated header and
                                    // an unclosed BODY tag are written in its place. Other
                                    // containers drop it, and a region container opens a FORM
                                    // instead.
                                    if (SysUtils.AnsiSameText(tagName, "HEAD"))
                                    {
                                        if (isForm)
                                        {
                                            // Splits the params at spaces into NAME=value pairs.
                                            // For BODY="main" JAVASCRIPT="x()", the opening quote
                                            // is removed and the rest is put back in front of
                                            // tagParams, so the next Fetch at the closing quote
                                            // returns "main". A value containing "document.create"
                                            // is cut at the next quote within the same
                                            // space-separated piece instead.
                                            while ((tagParams != null ? tagParams.Length : 0) > 0)
                                            {
                                                attrName = SysUtils.Trim(SWStrings.Fetch(ref tagParams, " ", true, true));
                                                attrValue = attrName;
                                                attrName = SysUtils.Trim(SWStrings.Fetch(ref attrValue, "=", true, true));
                                                if (SysUtils.AnsiPos("\"", attrValue) > 0)
                                                {
                                                    SWStrings.Fetch(ref attrValue, "\"", true, true);
                                                    if (SysUtils.AnsiPos("document.create", attrValue) == 0)
                                                    {
                                                        tagParams = attrValue + tagParams;
                                                        attrValue = SWStrings.Fetch(ref tagParams, "\"", true, true);
                                                    }
                                                    else
                                                    {
                                                        attrValue = SWStrings.Fetch(ref attrValue, "\"", true, true);
                                                    }
                                                }
                                                else if (SysUtils.AnsiPos("'", attrValue) > 0)
                                                {
                                                    SWStrings.Fetch(ref attrValue, "'", true, true);
                                                    if (SysUtils.AnsiPos("document.create", attrValue) == 0)
                                                    {
                                                        tagParams = attrValue + tagParams;
                                                        attrValue = SWStrings.Fetch(ref tagParams, "'", true, true);
                                                    }
                                                    else
                                                    {
                                                        attrValue = SWStrings.Fetch(ref attrValue, "'", true, true);
                                                    }
                                                }
                                                if (!string.IsNullOrEmpty(attrName))
                                                {
                                                    // BODY sets the body class only when none is set
                                                    // yet. JAVASCRIPT adds the value to the page's init
                                                    // code. CSS appends the value and ";" to a body
                                                    // parameter of that name. Any other name sets a body
                                                    // parameter directly, replacing its old value.
                                                    if (SysUtils.AnsiSameText(attrName, "BODY"))
                                                    {
                                                        if (string.IsNullOrEmpty(pageContext.BodyTag.Params["class"]))
                                                        {
                                                            pageContext.BodyTag.AddStringParam("class", attrValue);
                                                        }
                                                    }
                                                    else if (SysUtils.AnsiSameText(attrName, "JAVASCRIPT"))
                                                    {
                                                        (state.APageContext as TIWPageContext40).AddToInitProc(attrValue + ";");
                                                    }
                                                    else if (SysUtils.AnsiSameText(attrName, "CSS"))
                                                    {
                                                        pageContext.BodyTag.Params[attrName] = pageContext.BodyTag.Params[attrName] + attrValue + ";";
                                                    }
                                                    else
                                                    {
                                                        pageContext.BodyTag.Params[attrName] = attrValue;
                                                    }
                                                }
                                            }
                                            if (!state.LHeaderHasBeenWritten)
                                            {
                                                WriteHeader(this, ref state, AStream);
                                            }
                                            // The BODY tag is rendered without a closing tag, so
                                            // the rest of the template is written inside it.
                                            pageContext.BodyTag.ClosingTag = TIWCloseTag.cbFalse;
                                            pageContext.BodyTag.Render(AStream);
                                            parser.SkipToken(true);
                                            // The FORM opened here is closed with the </FORM>
                                            // written at /HEAD.
                                            if (!terminated && MasterFormTag && !NoFormTag)
                                            {
                                                IWUtils.StreamWrite(AStream, "<FORM onSubmit=\"return FormDefaultSubmit();\" style=\"display:inline;\">");
                                            }
                                        }
                                        else
                                        {
                                            parser.SkipToken(false);
                                            if ((Container.InterfaceInstance() is TIWCustomRegion) && !terminated && MasterFormTag)
                                            {
                                                IWUtils.StreamWrite(AStream, "<FORM onSubmit=\"return FormDefaultSubmit();\" style=\"display:inline;\">");
                                            }
                                        }
                                        // Set for every container type, which turns on copying of
                                        // ordinary text and tags for the rest of the template.
                                        state.LHeaderHasBeenWritten = true;
                                    }
                                    else if (SysUtils.AnsiSameText(tagName, "/HEAD"))
                                    {
                                        if (isForm)
                                        {
                                            // In full update mode, opens a FORM and removes the
                                            // form field of each input control the template never
                                            // placed; for example, an Edit2 with no placeholder
                                            // loses its field. It then renders the remaining form
                                            // tag.
                                            if (!terminated && (state.APageContext as TIWPageContext40).UpdateMode == TIWUpdateMode.umAll)
                                            {
                                                if (MasterFormTag && !NoFormTag)
                                                {
                                                    IWUtils.StreamWriteLn(AStream, "<FORM onSubmit=\"return FormDefaultSubmit();\" style=\"display:inline;\">");
                                                }
                                                for (int i = 0; i < state.AContainerContext.ComponentsCount; i++)
                                                {
                                                    if (IWBaseInterfaces.isInputControl(state.AContainerContext.get_ComponentsList(i)) && IWBaseInterfaces.isBaseComponent(state.AContainerContext.get_ComponentsList(i)))
                                                    {
                                                        string controlName = IWBaseHTMLInterfaces.BaseHTMLComponentInterface(state.AContainerContext.get_ComponentsList(i)).HTMLName;
                                                        if (state.LProcessedControls.IndexOf(controlName) == -1)
                                                        {
                                                            RemoveFormField(pageContext.FormTag, controlName);
                                                        }
                                                    }
                                                }
                                                pageContext.FormTag.Render(AStream);
                                            }
                                            // For form containers, </FORM> is written whether or
                                            // not the block above ran.
                                            IWUtils.StreamWrite(AStream, "</FORM>");
                                            parser.SkipToken(true);
                                        }
                                        else
                                        {
                                            if ((Container.InterfaceInstance() is TIWCustomRegion) && !terminated && MasterFormTag && !NoFormTag)
                                            {
                                                IWUtils.StreamWriteLn(AStream, "</FORM>");
                                            }
                                            parser.SkipToken(false);
                                            // Clearing the flag makes a non-form container skip
                                            // template text again after /HEAD, so only the part
                                            // between HEAD and /HEAD is written.
                                            state.LHeaderHasBeenWritten = false;
                                        }
                                    }
                                    else if (SysUtils.AnsiSameText(tagName, "BODY"))
                                    {
                                        if (isForm)
                                        {
                                            if (!state.LHeaderHasBeenWritten)
                                            {
                                                WriteHeader(this, ref state, AStream);
                                            }
                                            parser.SkipToken(true);
                                        }
                                        else
                                        {
                                            parser.SkipToken(false);
                                        }
                                    }
                                    else if (SysUtils.AnsiSameText(tagName, "TITLE"))
                                    {
                                        if (isForm)
                                        {
                                            // A non-empty page Title replaces the template's title
                                            // text and its closing tag. An empty Title writes
                                            // "<TITLE>" and lets the template's own title text
                                            // follow.
                                            string title = pageContext.Title;
                                            if ((title != null ? title.Length : 0) > 0)
                                            {
                                                SkipClosingTag(parser);
                                                IWUtils.StreamWriteLn(AStream, "<TITLE>" + pageContext.Title + "</TITLE>");
                                            }
                                            else
                                            {
                                                IWUtils.StreamWrite(AStream, "<TITLE>");
                                                parser.SkipToken(true);
                                            }
                                        }
                                    }
                                    else if (isForm || state.LHeaderHasBeenWritten)
                                    {
                                        IWUtils.StreamWrite(AStream, "<" + SysUtils.Trim(tagName + " " + tagParams) + ">");
                                        parser.SkipToken(true);
                                    }
                                    else
                                    {
                                        parser.SkipToken(false);
                                    }
                                }
                                break;

                            // Same placeholder test as the scan pass, but here the control's
                            // rendered HTML is written in place of the placeholder.
                            case '{':
                                peek = parser.SkipTo(2);
                                if ((peek == "{%") && (TagType == TIWTemplateLayoutHTMLTagType.ttIntraWeb))
                                {
                                    IWUtils.StreamWrite(AStream, RenderTag(this, ref state, parser, '%', '}'));
                                }
                                else
                                {
                                    CopyToken(parser);
                                }
                                break;

                            default:
                                // Plain text follows the same rule as tags: it is copied for
                                // forms, or once a HEAD tag has been seen, and skipped otherwise.
                                if (isForm || state.LHeaderHasBeenWritten)
                                {
                                    CopyToken(parser);
                                }
                                else
                                {
                                    parser.SkipToken(false);
                                }
                                break;
                        }
                    }
                }
                finally
                {
                    object parserObject = parser;
                    SysUtils.FreeAndNil(ref parserObject);
                    parser = parserObject as TCopyParser;
                }
            }
            finally
            {
                // Frees the control list and the scan stream even when either pass raises.
                object controlsObject = state.LProcessedControls;
                SysUtils.FreeAndNil(ref controlsObject);
                state.LProcessedControls = controlsObject as TStringList;
                object scanObject = scanStream;
                SysUtils.FreeAndNil(ref scanObject);
                scanStream = scanObject as TMemoryStream;
            }
        }

        /// <summary>
        /// With no default template set, builds a name from the container class: the first "TIW" is
        /// removed (case-sensitive, since no flags are given), then a leading F or f, and ".html"
        /// is appended. For example "TIWFMain" and "TIWMain" both give "Main.html". The name is
        /// stored as the default only when that file exists under TemplateDir, so otherwise the
        /// name is built again on each call.
        /// </summary>
        public string TemplatePathname()
        {
            string templateFile = default(string);
            string fileName;
            if (string.IsNullOrEmpty(Templates.Default))
            {
                if (Container == null)
                {
                    fileName = "";
                }
                else
                {
                    fileName = SysUtils.StringReplace(Container.ContainerClassname(), "TIW", "", 0);
                    if ((fileName != null ? fileName.Length : 0) > 0 && SysUtils.AnsiSameText(fileName.Substring(0, 1), "F"))
                    {
                        fileName = fileName.Remove(0, 1);
                    }
                    fileName = fileName + ".html";
                }
                if (IWGlobal.GServerController != null && SysUtils.FileExists(IWGlobal.GServerController.TemplateDir + fileName))
                {
                    fTemplates.Default = fileName;
                }
            }
            // Browser-specific names win over the default when set: Netscape 6, IE, then Opera.
            // With no name at all, the result is TemplateDir alone.
            if ((Browser == TIWBrowser.brNetscape6) && ((Templates.Netscape6 != null ? Templates.Netscape6.Length : 0) > 0))
            {
                templateFile = Templates.Netscape6;
            }
            else if ((Browser == TIWBrowser.brIE) && ((Templates.IE != null ? Templates.IE.Length : 0) > 0))
            {
                templateFile = Templates.IE;
            }
            else if ((Browser == TIWBrowser.brOpera) && !string.IsNullOrEmpty(Templates.Opera))
            {
                templateFile = Templates.Opera;
            }
            else if ((Templates.Default != null ? Templates.Default.Length : 0) > 0)
            {
                templateFile = Templates.Default;
            }
            templateFile = IWGlobal.GServerController.TemplateDir + templateFile;
            return templateFile;
        }

        /// <summary>
        /// Controls that are HTML 4.0 containers get a ";" after the base style, so "left:0"
        /// becomes "left:0;".
        /// </summary>
        public override string RenderStyle(IIWBaseHTMLControl AControl)
        {
            string style;
            IIWBaseHTMLComponent comp = IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AControl.InterfaceInstance());
            style = base.RenderStyle(AControl);
            if (IWBaseInterfaces.SupportsInterface(comp.InterfaceInstance(), typeof(IIWHTML40Container).TypeHandle))
            {
                style = style + string.Intern(";");
            }
            return style;
        }

        [Browsable(true)]
        [DefaultValue((short)-1)]
        public bool MasterFormTag
        {
            get { return fMasterFormTag; }
            set { SetMasterFormTag(value); }
        }

        [Browsable(true)]
        public TIWTemplateLayoutHTMLTagType TagType
        {
            get { return fTagType; }
            set { fTagType = value; }
        }

        [Browsable(true)]
        public TIWTemplateFiles Templates
        {
            get { return fTemplates; }
            set { SetTemplates(value); }
        }

        [Browsable(true)]
        public bool RenderStyles
        {
            get => FRenderStyles;
            set => FRenderStyles = value;
        }
    }
}
