/*
 * Renders a form or region by streaming an HTML template file into the page output, replacing
 * control placeholders with each control's generated HTML. Process picks the template path from
 * the browser and the Accept-Language header, lets the OnBeforeProcess handler replace or supply
 * the template stream, merges an active master template for HTML 4.0 forms, calls ProcessStream,
 * and finally lets OnAfterProcess substitute the whole output. ProcessStream reads the template
 * twice with a TCopyParser. The first pass writes only into a scratch memory stream that is then
 * discarded; it records which controls the template places and removes their generated style
 * rules. The second pass writes to the real stream, turning template tags into the page's head,
 * body and form tags. ProcessStreamBlk carries the contexts, the processed-control list and the
 * header flag, passed by ref so every static helper updates the same copy.
 */
namespace IWTemplateProcessorHTML {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using SWStrings;
    using IWUtils;
    using IWApplication;
    using IWTypes;
    using IWGlobal;
    using SWSystem;
    using IWMarkupLanguageTag;
    using IWBaseRenderContext;
    using IWStreams;
    using IWRenderContext;
    using IWHTMLTag;
    using IWContainerLayout;
    using IWRegion;
    using IWHTML40Interfaces;
    using IWBaseHTMLInterfaces;
    using IWBaseInterfaces;

    [TUnitNameAttribute("IWTemplateProcessorHTML")]
    public partial class TIWTemplateProcessorHTML : IWContainerLayout.TIWContainerLayout {
        /// <summary>
        /// Shared state for one ProcessStream call, filled in there and passed by ref to
        /// MarkControlProcessed, RenderControlTag, RemoveControlStyle and WriteHead.
        /// </summary>
        private struct ProcessStreamBlk {
            public TIWBasePageContext APageContext;
            public TIWContainerContext AContainerContext;
            /// <summary>
            /// Sorted list of control names found in the template; filled by both passes and read
            /// by the form-closing step to decide which form elements to keep.
            /// </summary>
            public TStringList LProcessedControls;
            /// <summary>
            /// True once WriteHead has run or a body tag has been handled; for non-form containers
            /// it also decides whether plain template text and unrecognised tags are copied or
            /// dropped.
            /// </summary>
            public bool LHeaderHasBeenWritten;
        }

        /// <summary>
        /// Passes c to Assign on the existing apd object instead of replacing the reference, so apd
        /// remains the instance created in InitControl and freed in Dispose.
        /// </summary>
        internal void SetTemplates([In] TIWTemplateFiles c) {
            apd.Assign(c);
        }

        internal void SetMasterFormTag([In] bool c) {
            this.fc4bfd6937848866 = c;
        }

        /// <summary>
        /// Returns an empty string unless an OnUnknownTag handler is assigned and sets Result
        /// through its ref parameter; RenderControlTag calls this for placeholder names that are
        /// not valid components in the container context.
        /// </summary>
        protected internal string DoUnknownTag([In] string AName) {
            string Result = "";
            if ((this.get_OnUnknownTag() != null)) {
                this.get_OnUnknownTag().Invoke(AName, ref Result);
            }
            return Result;
        }

        /// <summary>
        /// Sets the defaults: a master form tag is written, flow layout without frames, style
        /// rewriting on, and a fresh TIWTemplateFiles owned by this component.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            this.MasterFormTag = true;
            this.apd = new TIWTemplateFiles();
            this.SetAllowFrames(false);
            this.SetLayoutType(TIWLayoutType.ltFlow);
            this.FRenderStyles = true;
        }

        /// <summary>
        /// FreeAndNil works on an object variable, so apd goes through a local and is cast back,
        /// leaving the field null before the base class is disposed.
        /// </summary>
        protected override void Dispose(bool ADispose) {
            object LTemplates = this.apd;
            SysUtils.FreeAndNil(ref LTemplates);
            this.apd = LTemplates as TIWTemplateFiles;
            base.Dispose(ADispose);
        }

        /// <summary>
        /// A disabled processor is never able; an enabled one is able when the computed template
        /// file exists or when an OnBeforeProcess handler is assigned, because that handler can
        /// supply a template stream in place of the file.
        /// </summary>
        public override bool Able() {
            bool Result = false;
            if (this.Enabled) {
                if ((SysUtils.FileExists(this.TemplatePathname())
                            || (this.FOnBeforeProcess != null))) {
                    Result = true;
                }
                else {
                    Result = false;
                }
            }
            return Result;
        }

        /// <summary>
        /// For HTML 4.0 components that have a tag, adds the CSS class and, when RenderStyles is
        /// set, rebuilds the style text without the excluded entries before prepending the
        /// component's own RenderStyle output; the base ProcessControl runs in every case.
        /// </summary>
        public override void ProcessControl(TIWContainerContext AContainerContext, TIWBaseHTMLPageContext APageContext, IIWBaseHTMLComponent AControl) {
            IIWHTML40Component LInstance;
            TIWBaseHTMLComponentContext LComponentContext;
            TIWHTMLTag LTag;
            System.ComponentModel.Component LComponent;
            string LStyle;
            string s;
            LComponent = AControl.InterfaceInstance();
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LComponent, typeof(IIWHTML40Component).TypeHandle)) {
                LInstance = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(AControl.InterfaceInstance());
                LComponentContext = (TIWBaseHTMLComponentContext)(AContainerContext.get_ComponentContext(AControl.HTMLName)
                    as TIWBaseHTMLComponentContext);
                LTag = LComponentContext.HTMLTag;
                if ((LTag != null)) {
                    // The component's CSS class from RenderCSSClass is added as a string parameter
                    // on its HTML tag.
                    LTag.AddStringParam(string.Intern("\x063C\x064C\x0645\x0644\x0643\x0662\x0651\x0645\x0646\x0248"), LInstance.RenderCSSClass(null));
                    // LStyle takes the tag's current parameter text; the next line empties a
                    // parameter so the loop below can append the entries it keeps.
                    LStyle = LTag.Params[string.Intern("\x0642\x0639\x0669\x0648")];
                    LTag.Params[string.Intern("\x0642\x0675\x0671\x066F")] = "";
                    if (this.RenderStyles) {
                        // Each pass takes one entry name from the front of LStyle with Fetch and
                        // consumes its value, so the loop ends once LStyle is empty; for text
                        // holding a "position" entry followed by a "color" entry, the first is
                        // dropped and the second is appended as its name, ": ", its value and a
                        // terminator.
                        while (Borland.Delphi.Units.System.CompStr(LStyle, "") != 0) {
                            s = SWStrings.Units.SWStrings.Fetch(ref LStyle, string.Intern("\x0073\x0060\x0009\x0076\x0016\x003D\x0033\x001E"), true, true);
                            // Excluded names include "position" and "z-index" together with the
                            // other strings listed; their values are fetched and thrown away.
                            if (((Borland.Delphi.Units.System.CompStr(s, "position") == 0)
                                        || ((Borland.Delphi.Units.System.CompStr(s, string.Intern("\x006D\x0663\x0660\x0252")) == 0)
                                        || ((Borland.Delphi.Units.System.CompStr(s, string.Intern("\x0651\x064A\x0667\x0252")) == 0)
                                        || ((Borland.Delphi.Units.System.CompStr(s, string.Intern("\x0036\x0678\x0666\x0248")) == 0)
                                        || ((Borland.Delphi.Units.System.CompStr(s, string.Intern("\x0705\x070D\x070B\x0208")) == 0)
                                        || (Borland.Delphi.Units.System.CompStr(s, "z-index") == 0))))))) {
                                SWStrings.Units.SWStrings.Fetch(ref LStyle, string.Intern("\x003E\x0040\x0034\x0033"), true, true);
                            }
                            else {
                                LTag.Params[string.Intern("\x067B\x067C\x0632\x0676")] = (LTag.Params[string.Intern("\x067E\x0037\x0700\x067B")]
                                            + (s + (": " + (SWStrings.Units.SWStrings.Fetch(ref LStyle, string.Intern("\x003B\x0041\x0033\x001D"), true, true) + string.Intern("\x0024\x0064\x0035\x0461")))));
                            }
                        }

                        // The rebuilt text is placed after the component's RenderStyle result, so
                        // both end up in one parameter; when RenderStyles is false none of this
                        // happens and the tag keeps only its cleared parameter.
                        LTag.AddStringParam(string.Intern("\x04E9\x04E8\x04F4\x045A"), (LInstance.RenderStyle(LComponentContext)
                                        + LTag.Params[string.Intern("\x06E1\x06EA\x06EC\x068F")]));
                    }
                }
            }

            base.ProcessControl(AContainerContext, APageContext, AControl);
        }

        /// <summary>
        /// Chooses a template source, runs ProcessStream on it, then lets OnAfterProcess replace
        /// the rendered output; when no file exists and no handler supplies a stream, only the
        /// OnAfterProcess step runs.
        /// </summary>
        public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext) {
            TStream ATemplateStream;
            TStream LTemplateFile;
            TFileStream LMasterTemplate;
            TStream LFinalTemplate;
            string s;
            string al;
            string LFile;
            // Initialize receives the request's browser before TemplatePathname is called, and
            // TemplatePathname selects a template by this.Browser.
            Initialize(APageContext.WebApplication.Browser);
            al = TemplatePathname();
            // Only the leading part of the Accept-Language header is kept: two successive Fetch
            // calls cut it at their separators, leaving the first language code.
            s = APageContext.WebApplication.Request.GetFieldByName("Accept-Language");
            s = SWStrings.Units.SWStrings.Fetch(ref s, string.Intern("\x003B\x0037\x0031"), true, true);
            s = SWStrings.Units.SWStrings.Fetch(ref s, string.Intern("\x004B\x0675\x0002\x0673\x002F"), true, true);
            // Fetch consumes al, so the language-specific name is built from the part of the path
            // before the separator, the language code between separator strings, and the remainder
            // left in al.
            LFile = (SWStrings.Units.SWStrings.Fetch(ref al, string.Intern("\x06AB\x0037\x055A\x0333"), true, true)
                        + (string.Intern("\x0034\x014A\x0552\x0163") + (s + (string.Intern("\x0056\x0062\x0622\x0201") + al))));
            // The language variant is used only when the code holds no character that is invalid
            // in file names and that file exists; otherwise the browser-selected path is
            // recomputed, since al was consumed by Fetch above.
            if (((s == null) || (s.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0))
                        && SysUtils.FileExists(LFile)) {
                al = LFile;
            }
            else {
                al = TemplatePathname();
            }

            // Opens the chosen file; OnBeforeProcess and MergeTemplates both take the stream by
            // ref and may swap it, and the finally block frees whatever stream LTemplateFile holds
            // at the end.
            if (SysUtils.FileExists(al)) {
                LTemplateFile = new TFileStream(al, 32);
                try {
                    if ((this.FOnBeforeProcess != null)) {
                        this.get_OnBeforeProcess().Invoke(ref LTemplateFile);
                    }

                    // A master template is merged only when the container is an HTML 4.0 form, the
                    // thread's web application names a non-empty ActiveMasterTemplate, and that
                    // file exists under the server's TemplateDir.
                    if ((IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(this.Container.InterfaceInstance()) != null)) {
                        LFile = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().ActiveMasterTemplate;
                        if ((Borland.Delphi.Units.System.CompStr(LFile, "") != 0)) {
                            LFile = (IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LFile);
                            if (SysUtils.FileExists(LFile)) {
                                LMasterTemplate = new TFileStream(LFile, 32);
                                try {
                                    IWUtils.Units.IWUtils.MergeTemplates(ref LTemplateFile, LMasterTemplate);
                                }
                                finally {
                                    object LMasterObject = LMasterTemplate;
                                    SysUtils.FreeAndNil(ref LMasterObject);
                                    LMasterTemplate = LMasterObject as TFileStream;
                                }
                            }
                        }
                    }

                    this.ProcessStream(AStream, LTemplateFile, AContainerContext, APageContext);
                }
                finally {
                    object LTemplateObject = LTemplateFile;
                    SysUtils.FreeAndNil(ref LTemplateObject);
                    LTemplateFile = LTemplateObject as TStream;
                }
            }
            else {
                // Without a template file, the handler must set ATemplateStream through its ref
                // parameter; if it leaves it null, ProcessStream is skipped and nothing is written
                // from a template.
                ATemplateStream = null;
                if ((this.FOnBeforeProcess != null)) {
                    this.get_OnBeforeProcess().Invoke(ref ATemplateStream);
                }

                if ((ATemplateStream != null)) {
                    try {
                        if ((IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(this.Container.InterfaceInstance()) != null)) {
                            LFile = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().ActiveMasterTemplate;
                            if ((Borland.Delphi.Units.System.CompStr(LFile, "") != 0)) {
                                LFile = (IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LFile);
                                if (SysUtils.FileExists(LFile)) {
                                    LMasterTemplate = new TFileStream(LFile, 32);
                                    try {
                                        IWUtils.Units.IWUtils.MergeTemplates(ref ATemplateStream, LMasterTemplate);
                                    }
                                    finally {
                                        object LMasterObject = LMasterTemplate;
                                        SysUtils.FreeAndNil(ref LMasterObject);
                                        LMasterTemplate = LMasterObject as TFileStream;
                                    }
                                }
                            }
                        }

                        // The handler-supplied stream, possibly replaced by the merge, is
                        // processed and then freed here, so this component takes ownership of it.
                        this.ProcessStream(AStream, ATemplateStream, AContainerContext, APageContext);
                    }
                    finally {
                        object LTemplateObject = ATemplateStream;
                        SysUtils.FreeAndNil(ref LTemplateObject);
                        ATemplateStream = LTemplateObject as TStream;
                    }
                }
            }

            // The handler receives the rendered stream by ref; when it returns a different stream,
            // AStream is truncated and refilled from it, and CopyFrom with a count of zero copies
            // the whole source from its start; returning AStream itself leaves the output
            // untouched and nothing is freed.
            if ((this.FOnAfterProcess != null)) {
                LFinalTemplate = AStream;
                this.get_OnAfterProcess().Invoke(ref LFinalTemplate);
                if (!object.Equals(LFinalTemplate, AStream)) {
                    try {
                        AStream.Size = 0L;
                        AStream.CopyFrom(LFinalTemplate, 0L);
                    }
                    finally {
                        // The replacement stream is freed after copying, so a handler hands it
                        // over rather than keeping it.
                        LFinalTemplate.Free();
                    }
                }
            }
        }

        /// <summary>
        /// Renders one template stream into AStream in two passes over the same input; the template
        /// stream must support setting Position back to zero, because the second pass rereads it
        /// from the start.
        /// </summary>
        public void ProcessStream(TIWRenderStream AStream, TStream ATemplateStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext) {
            ProcessStreamBlk x = new ProcessStreamBlk();
            x.APageContext = APageContext;
            x.AContainerContext = AContainerContext;
            TCopyParser LParser;
            int LPos;
            string LParse;
            string LResult;
            TMemoryStream TempStream;
            bool LIsForm;
            bool LTerminated;
            TIWBaseHTMLPageContext LPageContext;
            string LProperty;
            string LValue;
            object LObject;
            // LPageContext supplies URLBase, BodyTag, FormTag and Title; the casts to
            // TIWPageContext40 further down assume the page context is of that type.
            LPageContext = ((TIWBaseHTMLPageContext)(x.APageContext as TIWBaseHTMLPageContext));
            // TempStream only receives the first pass's copied text, which is never read and is
            // freed in the outer finally.
            TempStream = new TMemoryStream();
            x.LProcessedControls = new TStringList();
            // Sorting lets IndexOf in the form-closing step use a binary search over the control
            // names.
            x.LProcessedControls.Sorted = true;
            x.LHeaderHasBeenWritten = false;
            LIsForm = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this.Container.InterfaceInstance(), typeof(IIWHTML40Form).TypeHandle);
            // Termination is read once; while the application is terminated, no FORM wrapper or
            // form tag is written.
            LTerminated = x.APageContext.WebApplication.Terminated;
            try {
                LParser = new TCopyParser(ATemplateStream, TempStream);
                try {
                    // First pass: records the controls the template names and removes their
                    // generated style rules before any output is written, so WriteHead in the
                    // second pass renders the style tag without them.
                    while ((LParser.Token != 0)) {
                        switch (LParser.Token) {
                            // With the ttBorland tag type, a '<' followed by '#' opens a control
                            // placeholder; other '<' tags are copied so the parser stays aligned
                            // with the second pass.
                            case '<':
                                if ((LParser.SkipToken(true) == '#')
                                            && (this.TagType == TIWTemplateLayoutHTMLTagType.ttBorland)) {
                                    MarkControlProcessed(this, ref x, LParser, '#', '>');
                                }
                                else {
                                    LResult = LParser.TokenString();
                                    LResult = (LResult + LParser.SkipToToken('>'));
                                    // Pos is 1-based, so a match at position 5 leaves the first
                                    // four characters in LResult and starts LParse at the sixth;
                                    // with no match LParse is empty and LResult keeps the whole
                                    // tag text.
                                    LPos = Borland.Delphi.Units.System.Pos(string.Intern("\x05F2\x05F2\x048C\x0099"), LResult);
                                    if ((LPos > 0)) {
                                        LParse = Borland.Delphi.Units.System.Copy(LResult, (LPos + 1), int.MaxValue);
                                        LResult = LResult.Substring(0, (LPos - 1));
                                        // Occurrences of the searched text in the attribute part
                                        // are replaced, case-insensitively, with the page's
                                        // URLBase followed by a fixed suffix.
                                        LParse = SysUtils.StringReplace(LParse, string.Intern("\x068E\x068C\x0624"), (LPageContext.URLBase + string.Intern("\x01DA\x03DD\x027B\x01F0")), (TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase));
                                    }
                                    else {
                                        LParse = "";
                                    }

                                    IWUtils.Units.IWUtils.StreamWrite(TempStream, (string.Intern("\x05F9\x05F9\x048F\x009A")
                                                    + (SysUtils.Trim(LResult + string.Intern("\x05F8\x05F8\x048D\x0099") + LParse) + string.Intern("\x05F1\x05F1\x048B\x0098"))));
                                    LParser.SkipToken(true);
                                }

                                break;
                            // With the ttHTML tag type, a '{' whose next two characters match the
                            // expected text opens a control placeholder that MarkControlProcessed
                            // reads through '%' and '}'; any other '{' is copied.
                            case '{':
                                LParse = LParser.SkipTo(2);
                                if (((Borland.Delphi.Units.System.CompStr(LParse, string.Intern("\x04C6\x04C9\x04FD\x04C4")) == 0)
                                            && (this.TagType == TIWTemplateLayoutHTMLTagType.ttHTML))) {
                                    MarkControlProcessed(this, ref x, LParser, '%', '}');
                                }
                                else {
                                    CopyToken(LParser);
                                }

                                break;
                            default:
                                CopyToken(LParser);
                                break;
                        }
                    }
                }
                finally {
                    LObject = LParser;
                    SysUtils.FreeAndNil(ref LObject);
                    LParser = LObject as TCopyParser;
                }

                // The first parser read the template to its end, so it is rewound before the
                // second pass.
                ATemplateStream.Position = 0L;
                // Second pass: the parser now copies into the real output, and each tag branch
                // below decides whether the template text is kept, rewritten or dropped.
                LParser = new TCopyParser(ATemplateStream, AStream);
                try {
                    while ((LParser.Token != 0)) {
                        switch (LParser.Token) {
                            case '<':
                                if ((LParser.SkipToken(true) == '#')
                                            && (this.TagType == TIWTemplateLayoutHTMLTagType.ttBorland)) {
                                    // Control placeholders are replaced by the control's rendered
                                    // HTML, or by the OnUnknownTag result for names that are not
                                    // components.
                                    IWUtils.Units.IWUtils.StreamWrite(AStream, RenderControlTag(this, ref x, LParser, '#', '>'));
                                }
                                else {
                                    LResult = LParser.TokenString();
                                    LResult = (LResult + LParser.SkipToToken('>'));
                                    LPos = Borland.Delphi.Units.System.Pos(string.Intern("\x0488\x0488\x044F\x00A3"), LResult);
                                    if ((LPos > 0)) {
                                        LParse = Borland.Delphi.Units.System.Copy(LResult, (LPos + 1), int.MaxValue);
                                        LResult = LResult.Substring(0, (LPos - 1));
                                        LParse = SysUtils.StringReplace(LParse, string.Intern("\x069A\x0698\x0640"), (LPageContext.URLBase + string.Intern("\x0132\x02E5\x01D3\x0168")), (TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase));
                                    }
                                    else {
                                        LParse = "";
                                    }

                                    // This branch turns the template's tag into the page's body
                                    // tag: its attributes are merged into LPageContext.BodyTag,
                                    // the head is written if still missing, and the body is
                                    // opened.
                                    if (SysUtils.AnsiSameText(LResult, string.Intern("\x0502\x0502\x0440\x00AA"))) {
                                        if (LIsForm) {
                                            // Splits LParse into name and value pairs; each entry
                                            // is cut at a separator and the value is the text
                                            // after the name separator.
                                            while (!string.IsNullOrEmpty(LParse)) {
                                                LProperty = SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref LParse, string.Intern("\x0022\x0022\x0BCC"), true, true));
                                                LValue = LProperty;
                                                LProperty = SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref LValue, string.Intern("\x000C\x000C\x0FBB"), true, true));
                                                // If the value starts a quoted section that the
                                                // entry split cut short, the piece is put back in
                                                // front of LParse and the value is fetched again up
                                                // to the closing delimiter, so separators inside the
                                                // quoted value are kept; if the closing delimiter is
                                                // already in the piece, the value is simply cut
                                                // there.
                                                if ((SysUtils.AnsiPos(string.Intern("\x0505\x0505\x044A\x00AD"), LValue) > 0)) {
                                                    SWStrings.Units.SWStrings.Fetch(ref LValue, string.Intern("\x0537\x0538\x04D7\x0001"), true, true);
                                                    if ((SysUtils.AnsiPos(string.Intern("\x0516\x0516\x045A\x00B1"), LValue) == 0)) {
                                                        LParse = (LValue + LParse);
                                                        LValue = SWStrings.Units.SWStrings.Fetch(ref LParse, string.Intern("\x0028\x0028\x0FC0"), true, true);
                                                    }
                                                    else {
                                                        LValue = SWStrings.Units.SWStrings.Fetch(ref LValue, string.Intern("\x0014\x0014\x0FB8"), true, true);
                                                    }
                                                }
                                                else if ((SysUtils.AnsiPos(string.Intern("\x052D\x052D\x045D\x00BA"), LValue) > 0)) {
                                                    SWStrings.Units.SWStrings.Fetch(ref LValue, string.Intern("\x0063\x0076\x0022\x0028"), true, true);
                                                    if ((SysUtils.AnsiPos(string.Intern("\x051A\x051A\x0459\x00B4"), LValue) == 0)) {
                                                        LParse = (LValue + LParse);
                                                        LValue = SWStrings.Units.SWStrings.Fetch(ref LParse, string.Intern("\x0028\x0028\x0FC4"), true, true);
                                                    }
                                                    else {
                                                        LValue = SWStrings.Units.SWStrings.Fetch(ref LValue, string.Intern("\x0019\x0019\x0FBE"), true, true);
                                                    }
                                                }

                                                // Entries whose name is empty are ignored.
                                                if ((Borland.Delphi.Units.System.CompStr(LProperty, "") != 0)) {
                                                    // This attribute is taken from the template only
                                                    // when the body tag does not already have a value,
                                                    // so a value set by the page wins.
                                                    if (SysUtils.AnsiSameText(LProperty, string.Intern("\x0436\x0436\x0241\x0135"))) {
                                                        if ((Borland.Delphi.Units.System.CompStr(LPageContext.BodyTag.Params[string.Intern("\x03DB\x03D8\x0392")], "") == 0)) {
                                                            LPageContext.BodyTag.AddStringParam(string.Intern("\x02E4\x02E3\x02EF\x00DD"), LValue);
                                                        }
                                                    }
                                                    else if (SysUtils.AnsiSameText(LProperty, string.Intern("\x0420\x0422\x040C\x0108"))) {
                                                        ((TIWPageContext40)((object)x.APageContext as TIWPageContext40)).AddToInitProc((LValue + string.Intern("\x0641\x0646\x06AA\x05B2")));
                                                    }
                                                    else if (SysUtils.AnsiSameText(LProperty, string.Intern("\x0412\x0414\x041F\x0105"))) {
                                                        // This attribute is appended, with a fixed suffix,
                                                        // to the body tag's existing value, so page code and
                                                        // template code are both kept.
                                                        LPageContext.BodyTag.Params[LProperty] = (LPageContext.BodyTag.Params[LProperty]
                                                                    + (LValue + string.Intern("\x04C8\x04C8\x047E\x0096")));
                                                    }
                                                    else {
                                                        // Any other attribute overwrites the body tag
                                                        // parameter of the same name.
                                                        LPageContext.BodyTag.Params[LProperty] = LValue;
                                                    }
                                                }
                                            }

                                            // The head must come before the opening body tag; it
                                            // is written here only if an earlier tag has not
                                            // already caused WriteHead to run.
                                            if (!x.LHeaderHasBeenWritten) {
                                                WriteHead(this, ref x, AStream);
                                            }

                                            // The body tag is rendered without its closing tag;
                                            // the closing branch below writes the text that
                                            // follows the page content.
                                            LPageContext.BodyTag.ClosingTag = TIWCloseTag.cbFalse;
                                            LPageContext.BodyTag.Render(AStream);
                                            LParser.SkipToken(true);
                                            // The FORM wrapper opens right after the body for
                                            // forms that are not terminated, with MasterFormTag
                                            // set and NoFormTag clear.
                                            if (!LTerminated && this.MasterFormTag && !this.NoFormTag) {
                                                IWUtils.Units.IWUtils.StreamWrite(AStream, "<FORM onSubmit=\"return FormDefaultSubmit();\" style=\"display:inline;\">");
                                            }
                                        }
                                        else {
                                            // Non-form containers drop the template's body tag
                                            // but, for regions, still open the FORM wrapper under
                                            // the same conditions.
                                            LParser.SkipToken(false);
                                            if ((this.Container.InterfaceInstance() is TIWCustomRegion)
                                                        && !LTerminated && this.MasterFormTag && !this.NoFormTag) {
                                                IWUtils.Units.IWUtils.StreamWrite(AStream, "<FORM onSubmit=\"return FormDefaultSubmit();\" style=\"display:inline;\">");
                                            }
                                        }

                                        // Setting the flag makes the default branch copy the
                                        // template text that follows, even for non-form
                                        // containers.
                                        x.LHeaderHasBeenWritten = true;
                                    }
                                    else if (SysUtils.AnsiSameText(LResult, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1252350571)))) {
                                        if (LIsForm) {
                                            if (!LTerminated
                                                        && (((TIWPageContext40)((object)x.APageContext as TIWPageContext40)).UpdateMode == TPageUpdateMode.upNormal)) {
                                                if (this.MasterFormTag && !this.NoFormTag) {
                                                    IWUtils.Units.IWUtils.StreamWriteLn(AStream, string.Intern("\x072F\x072F\x05F2\x0179"));
                                                }

                                                // Input controls that the template never placed are
                                                // removed from the form tag; for a form with input
                                                // controls Edit1 and Edit2 where the template names
                                                // only Edit1, Edit2's element is deleted before the
                                                // form tag is rendered.
                                                for (LPos = 0; LPos < x.AContainerContext.ComponentsCount; LPos++) {
                                                    if ((IWBaseInterfaces.Units.IWBaseInterfaces.isInputControl(x.AContainerContext.get_ComponentsList(LPos))
                                                                && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseComponent(x.AContainerContext.get_ComponentsList(LPos)))) {
                                                        LResult = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(x.AContainerContext.get_ComponentsList(LPos)).HTMLName;
                                                        if ((x.LProcessedControls.IndexOf(LResult) == -1)) {
                                                            RemoveFormTagElement(LPageContext.FormTag, LResult);
                                                        }
                                                    }
                                                }

                                                LPageContext.FormTag.Render(AStream);
                                            }

                                            IWUtils.Units.IWUtils.StreamWrite(AStream, string.Intern("\x0115\x0115\x02E2\x01D0"));
                                            LParser.SkipToken(true);
                                        }
                                        else {
                                            // Regions write only a closing line for the FORM
                                            // wrapper opened in the body branch, and clearing the
                                            // header flag makes the default branch drop any
                                            // template text after it.
                                            if ((this.Container.InterfaceInstance() is TIWCustomRegion)
                                                        && !LTerminated && this.MasterFormTag && !this.NoFormTag) {
                                                IWUtils.Units.IWUtils.StreamWriteLn(AStream, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1591248303)));
                                            }

                                            LParser.SkipToken(false);
                                            x.LHeaderHasBeenWritten = false;
                                        }
                                    }
                                    else if (SysUtils.AnsiSameText(LResult, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1757981604)))) {
                                        // For forms, this tag makes sure the head is written at
                                        // this point; the template's own tag is consumed rather
                                        // than copied, and non-form containers drop it.
                                        if (LIsForm) {
                                            if (!x.LHeaderHasBeenWritten) {
                                                WriteHead(this, ref x, AStream);
                                            }

                                            LParser.SkipToken(true);
                                        }
                                        else {
                                            LParser.SkipToken(false);
                                        }
                                    }
                                    else if (SysUtils.AnsiSameText(LResult, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1806763704)))) {
                                        // Title handling for forms: a non-empty page Title
                                        // replaces the template's title text through its closing
                                        // tag; otherwise fixed text is written and the template's
                                        // content stays.
                                        if (LIsForm) {
                                            if (!string.IsNullOrEmpty(LPageContext.Title)) {
                                                SkipClosingTag(LParser);
                                                IWUtils.Units.IWUtils.StreamWriteLn(AStream, (string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1921553474))
                                                                + (LPageContext.Title + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1439157008)))));
                                            }
                                            else {
                                                IWUtils.Units.IWUtils.StreamWrite(AStream, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 217261358)));
                                                LParser.SkipToken(true);
                                            }
                                        }
                                    }
                                    else if ((LIsForm || x.LHeaderHasBeenWritten)) {
                                        IWUtils.Units.IWUtils.StreamWrite(AStream, (string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 422520107))
                                                        + (SysUtils.Trim(LResult + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1771501675)) + LParse) + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 899123341)))));
                                        LParser.SkipToken(true);
                                    }
                                    else {
                                        LParser.SkipToken(false);
                                    }
                                }

                                break;
                            case '{':
                                LParse = LParser.SkipTo(2);
                                if (((Borland.Delphi.Units.System.CompStr(LParse, string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 864171234))) == 0)
                                            && (this.TagType == TIWTemplateLayoutHTMLTagType.ttHTML))) {
                                    IWUtils.Units.IWUtils.StreamWrite(AStream, RenderControlTag(this, ref x, LParser, '%', '}'));
                                }
                                else {
                                    CopyToken(LParser);
                                }

                                break;
                            default:
                                // Plain text follows the same rule as unrecognised tags: it is
                                // copied for forms or after the header, and skipped otherwise.
                                if ((LIsForm || x.LHeaderHasBeenWritten)) {
                                    CopyToken(LParser);
                                }
                                else {
                                    LParser.SkipToken(false);
                                }

                                break;
                        }
                    }
                }
                finally {
                    LObject = LParser;
                    SysUtils.FreeAndNil(ref LObject);
                    LParser = LObject as TCopyParser;
                }
            }
            finally {
                // Frees the processed-control list and the scratch stream even when a pass raises,
                // leaving both variables null.
                LObject = x.LProcessedControls;
                SysUtils.FreeAndNil(ref LObject);
                x.LProcessedControls = LObject as TStringList;
                LObject = TempStream;
                SysUtils.FreeAndNil(ref LObject);
                TempStream = LObject as TMemoryStream;
            }
        }

        /// <summary>
        /// Builds the full template path: fills in a default name from the container's class name
        /// when none is set, chooses a browser-specific template if one is configured, and prefixes
        /// the server's TemplateDir.
        /// </summary>
        public string TemplatePathname() {
            string Result = null;
            string LName;
            if ((Borland.Delphi.Units.System.CompStr(this.Templates.Default, "") == 0)) {
                if ((this.Container != null)) {
                    // The default name is the container class name with a fixed substring removed,
                    // its first character dropped when it matches a given letter
                    // case-insensitively, and a fixed suffix appended.
                    LName = SysUtils.StringReplace(this.Container.ContainerClassname(), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 878259929)), "", default(TReplaceFlags));
                    if ((!string.IsNullOrEmpty(LName)
                                && SysUtils.AnsiSameText(LName[0].ToString(), string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1890959572))))) {
                        LName = LName.Substring(1);
                    }

                    LName = (LName + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 929010088)));
                }
                else {
                    LName = "";
                }

                // The derived name is stored in Templates.Default only when that file exists under
                // TemplateDir, so later calls reuse it; otherwise Default stays empty and the
                // derivation repeats on the next call.
                if (((IWGlobal.Units.IWGlobal.GServerController != null)
                            && SysUtils.FileExists((IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LName)))) {
                    this.apd.Default = LName;
                }
            }

            // Browser-specific templates win over the default only when the browser matches and
            // its entry is non-empty; with none selected, Result stays null and the method returns
            // TemplateDir alone.
            if (((this.Browser == TIWBrowser.brNetscape7) && !string.IsNullOrEmpty(this.Templates.Netscape7))) {
                Result = this.Templates.Netscape7;
            }
            else if (((this.Browser == TIWBrowser.brNetscape6) && !string.IsNullOrEmpty(this.Templates.Netscape6))) {
                Result = this.Templates.Netscape6;
            }
            else if (((this.Browser == TIWBrowser.brIE) && !string.IsNullOrEmpty(this.Templates.IE))) {
                Result = this.Templates.IE;
            }
            else if (((this.Browser == TIWBrowser.brOpera)
                        && (Borland.Delphi.Units.System.CompStr(this.Templates.Opera, "") != 0))) {
                Result = this.Templates.Opera;
            }
            else if (!string.IsNullOrEmpty(this.Templates.Default)) {
                Result = this.Templates.Default;
            }

            Result = (IWGlobal.Units.IWGlobal.GServerController.TemplateDir + Result);
            return Result;
        }

        /// <summary>
        /// Adds a fixed suffix to the base style for components that are HTML 4.0 containers; other
        /// controls get the base result unchanged.
        /// </summary>
        public override string RenderStyle(IIWBaseHTMLControl AControl) {
            string Result;
            IIWBaseHTMLComponent LComponent = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AControl.InterfaceInstance());
            Result = base.RenderStyle(AControl);
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LComponent.InterfaceInstance(), typeof(IIWHTML40Container).TypeHandle)) {
                Result = (Result + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1389947835)));
            }
            return Result;
        }

        /// <summary>
        /// When true, ProcessStream wraps the page content in a FORM element and renders the form
        /// tag at the end, unless NoFormTag is set or the application is terminated.
        /// </summary>
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool MasterFormTag {
            get {
                return this.fc4bfd6937848866;
            }
            [param: In]
            set {
                this.SetMasterFormTag(value);
            }
        }

        [Browsable(true)]
        public TIWTemplateLayoutHTMLTagType TagType {
            get {
                return this.apc;
            }
            set {
                this.apc = value;
            }
        }

        [Browsable(true)]
        public TIWTemplateFiles Templates {
            get {
                return this.apd;
            }
            [param: In]
            set {
                this.SetTemplates(value);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWUnknownTagEvent get_OnUnknownTag() {
            return this.FOnUnknownTag;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUnknownTag(TIWUnknownTagEvent Value) {
            this.FOnUnknownTag = Value;
        }

        /// <summary>
        /// Adding replaces any previous handler, so only one is held at a time; removing clears it
        /// only when the given handler is the one currently stored.
        /// </summary>
        public event TIWUnknownTagEvent OnUnknownTag {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnUnknownTag(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (((object)this.get_OnUnknownTag() == (object)value)) {
                    this.set_OnUnknownTag(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWTemplateProcessEvent get_OnBeforeProcess() {
            return this.FOnBeforeProcess;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeforeProcess(TIWTemplateProcessEvent Value) {
            this.FOnBeforeProcess = Value;
        }

        /// <summary>
        /// Same single-handler rule; the handler can replace or supply the template stream before
        /// processing, and its presence also makes Able true.
        /// </summary>
        public event TIWTemplateProcessEvent OnBeforeProcess {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnBeforeProcess(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (((object)this.get_OnBeforeProcess() == (object)value)) {
                    this.set_OnBeforeProcess(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWTemplateProcessEvent get_OnAfterProcess() {
            return this.FOnAfterProcess;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAfterProcess(TIWTemplateProcessEvent Value) {
            this.FOnAfterProcess = Value;
        }

        /// <summary>
        /// Same single-handler rule; the handler may return a different stream, whose contents then
        /// replace the output and which is then freed.
        /// </summary>
        public event TIWTemplateProcessEvent OnAfterProcess {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnAfterProcess(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (((object)this.get_OnAfterProcess() == (object)value)) {
                    this.set_OnAfterProcess(null);
                }
            }
        }

        [Browsable(true)]
        public bool RenderStyles {
            get {
                return this.FRenderStyles;
            }
            set {
                this.FRenderStyles = value;
            }
        }

        public TIWTemplateProcessorHTML(System.ComponentModel.Component AOnwer) : base(AOnwer) {
        }

        /// <summary>
        /// For an HTML 4.0 control, deletes from the page's style tag the first text element that
        /// begins with a prefix built from the control's upper-cased HTML name, so a control placed
        /// by the template loses its generated rule; at most one element is removed per call.
        /// </summary>
        private static void RemoveControlStyle(ref ProcessStreamBlk x, string AName) {
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(x.AContainerContext.get_Components(AName), typeof(IIWHTML40Control).TypeHandle)) {
                IIWBaseHTMLComponent LComponent = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(x.AContainerContext.get_Components(AName));
                string LPrefix = (string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 234800748))
                            + (SysUtils.UpperCase(LComponent.HTMLName) + string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 285025750))));
                TIWHTMLTag LStyleTag = ((TIWPageContext40)((object)x.APageContext as TIWPageContext40)).StyleTag;
                for (int i = 0; i < LStyleTag.Contents.Count; i++) {
                    if (((object)LStyleTag.Contents[i] is TIWTextElement)) {
                        string LText = ((TIWTextElement)((object)LStyleTag.Contents[i] as TIWTextElement)).Text;
                        if ((SysUtils.AnsiPos(LPrefix, LText) == 1)) {
                            LStyleTag.Contents[i].Free();
                            LStyleTag.Contents.Delete(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a placeholder name during the first pass, joining parts separated by '.' tokens,
        /// records a valid component in the processed list, removes its style rule, and consumes
        /// the closing characters.
        /// </summary>
        private static void MarkControlProcessed(TIWTemplateProcessorHTML AProcessor, ref ProcessStreamBlk x, TCopyParser AParser, char AOpenChar, char ACloseChar) {
            AParser.SkipToken(true);
            string LName = AParser.TokenString();
            AParser.SkipToken(true);
            while ((AParser.Token == '.')) {
                AParser.SkipToken(true);
                LName = (LName + (string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 833946195)) + AParser.TokenString()));
                AParser.SkipToken(true);
            }

            if ((!string.IsNullOrEmpty(LName) && x.AContainerContext.IsValidComponent(LName))) {
                // While the first string occurs in LName, LName is cut at the position Pos returns
                // for the second string; Pos is 1-based and Substring 0-based, so a hit at
                // position 4 drops the first four characters.
                while ((Borland.Delphi.Units.System.Pos(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 543522634)), LName) > 0)) {
                    LName = LName.Substring(Borland.Delphi.Units.System.Pos(string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 291379476)), LName));
                }

                x.LProcessedControls.Add(LName);
                RemoveControlStyle(ref x, LName);
            }

            // For ttHTML the open character must come before the closing one; with ttBorland only
            // the closing character is required.
            if ((AProcessor.TagType != TIWTemplateLayoutHTMLTagType.ttBorland)) {
                AParser.CheckToken(AOpenChar);
                AParser.SkipToken(true);
            }

            AParser.CheckToken(ACloseChar);
            AParser.SkipToken(true);
        }

        /// <summary>
        /// Reads a placeholder name in the same way as MarkControlProcessed and returns the HTML to
        /// write in its place: the rendered control for a valid component, the OnUnknownTag result
        /// for any other name, or an empty string.
        /// </summary>
        private static string RenderControlTag(TIWTemplateProcessorHTML AProcessor, ref ProcessStreamBlk x, TCopyParser AParser, char AOpenChar, char ACloseChar) {
            TIWHTMLTag LTag;
            TIWRenderStream LStream;
            TIWBaseComponentContext LComponentContext;
            TIWContainerContext LContainerContext;
            string Result = "";
            AParser.SkipToken(true);
            string LName = AParser.TokenString();
            AParser.SkipToken(true);
            while ((AParser.Token == '.')) {
                AParser.SkipToken(true);
                LName = (LName + (string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1672399795)) + AParser.TokenString()));
                AParser.SkipToken(true);
            }

            if (!string.IsNullOrEmpty(LName)) {
                if (x.AContainerContext.IsValidComponent(LName)) {
                    // The full qualified name is recorded here without the trimming
                    // MarkControlProcessed applies.
                    x.LProcessedControls.Add(LName);
                    IIWBaseHTMLComponent LComponent = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(x.AContainerContext.get_Components(LName));
                    LTag = ((TIWBaseHTMLComponentContext)((object)x.AContainerContext.get_ComponentContext(LName) as TIWBaseHTMLComponentContext)).HTMLTag;
                    RemoveControlStyle(ref x, LName);
                    Result = "";
                    if ((LTag != null)) {
                        try {
                            LStream = new TIWRenderStream();
                            try {
                                LComponentContext = x.AContainerContext.get_ComponentContext(LName);
                                LContainerContext = LComponentContext.ContainerContext;
                                // A component whose context belongs to another container is added
                                // to this container context just long enough to run ProcessControl
                                // and build its HTML, then removed in the finally block; its
                                // ContainerContext is pointed at this context before rendering.
                                if (!object.Equals(x.AContainerContext, LContainerContext)) {
                                    x.AContainerContext.AddComponent(LComponentContext, LComponentContext.MarkupLanguageTag, true);
                                    try {
                                        LComponentContext.ContainerContext = x.AContainerContext;
                                        AProcessor.ProcessControl(x.AContainerContext, ((object)x.APageContext as TIWBaseHTMLPageContext), LComponent);
                                        LComponent.MakeHTMLTag(LTag, LStream);
                                        Result = LStream.Extract();
                                    }
                                    finally {
                                        x.AContainerContext.RemoveComponent(LComponentContext);
                                    }
                                }
                                else {
                                    // A component already in this container was prepared by
                                    // ProcessControl earlier, so only its HTML is built here.
                                    LComponent.MakeHTMLTag(LTag, LStream);
                                    Result = LStream.Extract();
                                }
                            }
                            finally {
                                LStream.Free();
                            }
                        }
                        catch (EAbort) {
                        }
                    }
                }
                else {
                    Result = AProcessor.DoUnknownTag(LName);
                }
            }

            if ((AProcessor.TagType != TIWTemplateLayoutHTMLTagType.ttBorland)) {
                AParser.CheckToken(AOpenChar);
                AParser.SkipToken(true);
            }

            AParser.CheckToken(ACloseChar);
            AParser.SkipToken(true);
            return Result;
        }

        /// <summary>
        /// Copies the current token to the parser's output and moves to the next one.
        /// </summary>
        private static void CopyToken(TCopyParser AParser) {
            AParser.CopyTokenToOutput();
            AParser.SkipToken(true);
        }

        /// <summary>
        /// Skips the template's text up to the next '&lt;', requires a '/' after it, and consumes
        /// through its '&gt;', so one closing tag and everything before it are dropped.
        /// </summary>
        private static void SkipClosingTag(TCopyParser AParser) {
            AParser.SkipToToken('<');
            AParser.SkipToken(true);
            AParser.CheckToken('/');
            AParser.SkipToToken('>');
            AParser.SkipToken(true);
        }

        /// <summary>
        /// Sets the header flag first, then writes the opening HEAD text, a META content-type line
        /// chosen by iif on the server CharSet, the HeadContent, the style tag when it has
        /// contents, and the script section.
        /// </summary>
        private static void WriteHead(TIWTemplateProcessorHTML AProcessor, ref ProcessStreamBlk x, TIWRenderStream AStream) {
            x.LHeaderHasBeenWritten = true;
            TIWPageContext40 LPageContext = ((TIWPageContext40)((object)x.APageContext as TIWPageContext40));
            IWUtils.Units.IWUtils.StreamWrite(AStream, ("<HEAD>"
                            + (IWUtils.Units.IWUtils.DebugEOL
                            + (SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, ("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET="
                                + (IWGlobal.Units.IWGlobal.GServerController.CharSet
                                + (string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1493087490)) + IWUtils.Units.IWUtils.DebugEOL))), "")
                            + (AProcessor.HeadContent + IWUtils.Units.IWUtils.DebugEOL)))));
            // The style tag is rendered only when it still has contents after RemoveControlStyle
            // has taken out the rules for placed controls.
            if ((LPageContext.StyleTag.Contents.Count > 0)) {
                LPageContext.StyleTag.Render(AStream);
            }

            IWUtils.Units.IWUtils.StreamWrite(AStream, AProcessor.ScriptSection(((object)x.APageContext as TIWPageContext40)));
        }

        /// <summary>
        /// Deletes and frees the first HTML tag element of the form tag whose named parameter
        /// equals AName case-insensitively; nothing happens when no element matches.
        /// </summary>
        private static void RemoveFormTagElement(TIWHTMLTag AFormTag, string AName) {
            for (int i = 0; i < AFormTag.Contents.Count; i++) {
                if (((object)AFormTag.Contents[i] is TIWHTMLTag)) {
                    TIWHTMLTag LTag = ((TIWHTMLTag)((object)AFormTag.Contents[i]));
                    if (SysUtils.AnsiSameText(LTag.Params[string.Intern(IWVCLComponent.fa42545ec325a54d.e23215fe1cb1024a("", 1657231899))], AName)) {
                        AFormTag.Contents.Delete(i);
                        LTag.Free();
                        break;
                    }
                }
            }
        }
    }
}
