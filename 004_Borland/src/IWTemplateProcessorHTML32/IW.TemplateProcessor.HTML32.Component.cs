/*
 * Renders a page container from an HTML template file by streaming it through a token parser and
 * rewriting its tags into the render stream. Process picks the template path, which may be a
 * per-language variant taken from the request's Accept-Language header. It opens the file or takes
 * a stream from OnBeforeProcess, and it may merge in the application's active master template.
 * ProcessStream then walks the tokens: it splices rendered component HTML in place of placeholder
 * tags, and for HTML32 forms it replaces the template's HEAD, BODY and TITLE with page-context
 * output. OnAfterProcess may finally swap the whole rendered output.
 */
namespace IWTemplateProcessorHTML32 {
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using IWBaseHTMLInterfaces;
    using IWApplication;
    using IWBaseInterfaces;
    using IWBaseRenderContext;
    using IWContainer32Layout;
    using IWGlobal;
    using InGlobal;
    using IWHTML32Interfaces;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWStreams;
    using IWTemplateProcessorHTML32;
    using IWTypes;
    using IWUtils;
    using static IWUtils.Units.IWUtils;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("IWTemplateProcessorHTML32")]
    public partial class TIWTemplateProcessorHTML32:TIWContainer32Layout {
        /// <summary>
        /// Same value as the Delphi fmOpenRead (0) combined with fmShareDenyWrite ($20): the file
        /// is opened read-only while other writers are blocked.
        /// </summary>
        private const ushort fmOpenReadShareDenyWrite = 32;

        /// <summary>
        /// Returns the replacement text for a placeholder that names no component of the container;
        /// with no handler assigned the placeholder renders as an empty string.
        /// </summary>
        protected internal string DoUnknownTag([In] string AName) {
            string LResult = "";
            if (get_OnUnknownTag() != null)
                get_OnUnknownTag().Invoke(AName, ref LResult);
            return LResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWUnknownTagEvent get_OnUnknownTag() {
            TIWUnknownTagEvent LResult = FOnUnknownTag;
            return LResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUnknownTag(TIWUnknownTagEvent Value) {
            FOnUnknownTag = Value;
        }
        /// <summary>
        /// Holds a single handler, not a multicast list: adding replaces any previous handler, and
        /// removing clears it only when the same delegate instance is passed.
        /// </summary>
        public event TIWUnknownTagEvent OnUnknownTag {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnUnknownTag(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (object.ReferenceEquals(get_OnUnknownTag(), value))
                    set_OnUnknownTag(null);
            }
        }
        
        /// <summary>
        /// Defaults to true in InitControl. When false, ProcessStream rewrites a literal
        /// "&lt;form&gt;" in the template itself and renders the page form tag at "&lt;/HEAD&gt;"
        /// rather than at "&lt;HEAD&gt;".
        /// </summary>
        [BrowsableAttribute(true)]
        public bool MasterFormTag {
            get {
                bool LResult = FMasterFormTag;
                return LResult;
            }
            set { FMasterFormTag = value; }
        }
        
        [BrowsableAttribute(true)]
        public TIWTemplateLayoutHTMLTagType TagType {
            get {
                TIWTemplateLayoutHTMLTagType LResult = FTagType;
                return LResult;
            }
            set { FTagType = value; }
        }
        
        [BrowsableAttribute(true)]
        public TIWTemplateFiles32 Templates {
            get {
                TIWTemplateFiles32 LResult = FTemplates;
                return LResult;
            }
            set { SetTemplates(value); }
        }
        /// <summary>
        /// Copies the contents into the instance created by InitControl instead of replacing the
        /// reference, so FTemplates stays owned and freed by this component.
        /// </summary>
        protected internal void SetTemplates([In] TIWTemplateFiles32 AValue) {
            FTemplates.Assign(AValue);
        }
        /// <summary>
        /// The templates object must exist before anything calls TemplatePathname or the Templates
        /// setter, since both dereference FTemplates directly.
        /// </summary>
        protected internal override void InitControl() {
            base.InitControl();
            FMasterFormTag = true;
            FTemplates = new TIWTemplateFiles32();
        }
        /// <summary>
        /// Frees the owned templates before the base class tears down, and nulls the field so it
        /// cannot be used after it is freed.
        /// </summary>
        protected override void Dispose(bool ADispose) {
            FTemplates.Free();
            FTemplates = null;
            base.Dispose(ADispose);
        }
        /// <summary>
        /// Reports the processor usable only when enabled and a template source exists: either the
        /// resolved template file is on disk or OnBeforeProcess can supply a stream. For example, a
        /// missing file with no OnBeforeProcess handler gives false.
        /// </summary>
        public override bool Able() {
            bool LResult = false;
            if (Enabled) {
                int LAble;
                if (!SysUtils.FileExists(TemplatePathname()) && FOnBeforeProcess == null)
                    LAble = 0;
                else
                    LAble = 1;
                LResult = LAble!=0;
            }
            return LResult;
        }
        /// <summary>
        /// Either branch ends with the same merge-and-parse sequence; the only difference is
        /// whether the template stream comes from disk (and may be swapped by OnBeforeProcess) or
        /// comes only from OnBeforeProcess.
        /// </summary>
        public override void Process(TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext) {
            TStream pTemplateStream;
            TStream LOutputStream, LMasterStream;
            string LApplicationAcceptedLanguage;
            string  path = TemplatePathname();
            string  appAcceptedLangs = APageContext.WebApplication.Request.GetFieldByName("Accept-Language");
            // Keeps only the first language tag: the text before the first ';' and then before the
            // first ','. For example "de-DE,de;q=0.9" becomes "de-DE".
            appAcceptedLangs = InGlobal.Units.InGlobal.Fetch(ref appAcceptedLangs, ";", true, true);
            appAcceptedLangs = InGlobal.Units.InGlobal.Fetch(ref appAcceptedLangs, ",", true, true);
            // Inserts the language before the extension by splitting the path at its first dot, so
            // ".../Main.html" gives ".../Main.de-DE.html". path itself is consumed here and
            // reassigned below.
            LApplicationAcceptedLanguage = InGlobal.Units.InGlobal.Fetch(ref path, ".", true, true) + "." +
                                           appAcceptedLangs + "." + path;
            // The language variant is used only if the tag contains no characters invalid in file
            // names and the file exists; otherwise the plain template path is used again.
            if ((appAcceptedLangs == null || appAcceptedLangs.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0)
                && SysUtils.FileExists(LApplicationAcceptedLanguage))
                path = LApplicationAcceptedLanguage;
            else
                path = TemplatePathname();
            if (SysUtils.FileExists(path)) {
                pTemplateStream = new TFileStream(path, fmOpenReadShareDenyWrite);
                try {
                    if (FOnBeforeProcess != null)
                        get_OnBeforeProcess().Invoke(ref pTemplateStream);
                    // Master-template merging applies only to containers that expose the HTML32
                    // form interface, and only when the active master file exists under the
                    // server's TemplateDir.
                    if (IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32FormInterface(Container.InterfaceInstance()) != null) {
                        string activeMasterTemplate = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().ActiveMasterTemplate;
                        if (!string.IsNullOrEmpty(activeMasterTemplate)) {
                            activeMasterTemplate = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + activeMasterTemplate;
                            if (SysUtils.FileExists(activeMasterTemplate)) {
                                LMasterStream = new TFileStream(activeMasterTemplate, fmOpenReadShareDenyWrite);
                                try {
                                    IWUtils.Units.IWUtils.MergeTemplates(ref pTemplateStream, LMasterStream);
                                }
                                finally {
                                    LMasterStream.Free();
                                }
                            }
                        }
                    }
                    ProcessStream(AStream, pTemplateStream, AContainerContext, APageContext);
                }
                finally {
                    pTemplateStream.Free();
                }
            }
            else {
                // With no template file, output is produced only if OnBeforeProcess supplies a
                // stream; otherwise nothing is rendered, but OnAfterProcess still runs below.
                pTemplateStream = null;
                if (FOnBeforeProcess != null)
                    get_OnBeforeProcess().Invoke(ref pTemplateStream);
                if (pTemplateStream != null) {
                    try {
                        if (IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32FormInterface(Container.InterfaceInstance()) != null) {
                            string activeMasterTemplate = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().ActiveMasterTemplate;
                            if (!string.IsNullOrEmpty(activeMasterTemplate)) {
                                activeMasterTemplate = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + activeMasterTemplate;
                                if (SysUtils.FileExists(activeMasterTemplate)) {
                                    LMasterStream = new TFileStream(activeMasterTemplate, fmOpenReadShareDenyWrite);
                                    try {
                                        IWUtils.Units.IWUtils.MergeTemplates(ref pTemplateStream, LMasterStream);
                                    }
                                    finally {
                                        LMasterStream.Free();
                                    }
                                }
                            }
                        }
                        ProcessStream(AStream, pTemplateStream, AContainerContext, APageContext);
                    }
                    finally {
                        pTemplateStream.Free();
                    }
                }
            }
            // The after-handler may hand back a different stream. In that case the render stream
            // is truncated and refilled with the whole contents of the returned stream, since a
            // VCL CopyFrom count of 0 copies from the start. The returned stream is then freed
            // here.
            if (FOnAfterProcess != null) {
                LOutputStream = AStream;
                get_OnAfterProcess().Invoke(ref LOutputStream);
                if (!object.Equals(LOutputStream, AStream)) {
                    try {
                        AStream.Size = 0;
                        AStream.CopyFrom(LOutputStream, 0);
                    }
                    finally {
                        LOutputStream.Free();
                    }
                }
            }
        }
		
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWTemplateProcessEvent get_OnBeforeProcess() {
            TIWTemplateProcessEvent LResult = FOnBeforeProcess;
            return LResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeforeProcess(TIWTemplateProcessEvent Value) {
            FOnBeforeProcess = Value;
        }
        /// <summary>
        /// Single-handler event with the same replace-on-add, clear-on-matching-remove behaviour as
        /// OnUnknownTag.
        /// </summary>
        public event TIWTemplateProcessEvent OnBeforeProcess {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnBeforeProcess(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (object.ReferenceEquals(get_OnBeforeProcess(), value))
                    set_OnBeforeProcess(null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIWTemplateProcessEvent get_OnAfterProcess() {
            TIWTemplateProcessEvent LResult = FOnAfterProcess;
            return LResult;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAfterProcess(TIWTemplateProcessEvent Value) {
            FOnAfterProcess = Value;
        }
        /// <summary>
        /// Single-handler event; its stream argument is the render stream, which the handler may
        /// replace by reference.
        /// </summary>
        public event TIWTemplateProcessEvent OnAfterProcess {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnAfterProcess(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (object.ReferenceEquals(get_OnAfterProcess(), value))
                    set_OnAfterProcess(null);
            }
        }
        /// <summary>
        /// pHeaderHasBeenWritten gates what is copied. For containers that are not HTML32 forms,
        /// text and ordinary tags are emitted only between &lt;HEAD&gt; and &lt;/HEAD&gt;. For
        /// HTML32 forms it also keeps the generated HEAD from being written twice.
        /// </summary>
        public void ProcessStream(TIWRenderStream AStream, TStream ATemplateStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext) {
            bool isHTML32Form;
            bool appTerminated;
            IWApplication.TIWApplication app;
            string strTemp;
            TCopyParser pCopyParser;
            int zPos;
            string pTagName;
            string part2;
            bool pHeaderHasBeenWritten;
            TIWPageContext32 pageContext = APageContext as TIWPageContext32;
            // Rewind first, because the stream may come from a file, an event handler or a merge,
            // at any position.
            ATemplateStream.Position = 0;
            // The ANSI text is rewritten and wrapped in a new string stream that this method owns
            // and frees at the end. The caller's stream stays the caller's to free.
            if (!MasterFormTag) {
                string formTag = string.Concat("<form action=\"", APageContext.WebApplication.FormAction, "\" method=\"post\">");
                string  data = InGlobal.Units.InGlobal.ReadStringFromStream(ATemplateStream, checked((int)ATemplateStream.Size), TIdEncoding.enANSI);
                data = IWTextReplace(data, "<form>", formTag);
                ATemplateStream = new TStringStream(data);
                ATemplateStream.Position = 0;
            }
            pCopyParser = new TCopyParser(ATemplateStream, AStream);
            try {
                pHeaderHasBeenWritten = false;
                isHTML32Form = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Container.InterfaceInstance(), typeof(IIWHTML32Form).TypeHandle);
                appTerminated = false;
                // The thread-variable accessor is itself checked for null before it is called. A
                // terminated application suppresses the form tag and the closing </HEAD>.
                if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null) {
                    app = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
                    appTerminated = app != null && app.Terminated;
                }
                while (pCopyParser.Token != '\x0') {
                    switch (pCopyParser.Token) {
                        case '<':
                            {
                                // A '#' right after '<' marks a component placeholder only in
                                // ttBorland mode; in every other case the token is treated as an
                                // ordinary tag.
                                if (pCopyParser.SkipToken(true) == '#' && TagType == TIWTemplateLayoutHTMLTagType.ttBorland) {
                                    StreamWrite(AStream, GetUserString(pCopyParser, AContainerContext, '#', '>'));
                                }
                                else {
                                    pTagName = pCopyParser.TokenString();
                                    pTagName += pCopyParser.SkipToToken('>');
                                    // Pos is 1-based, so for "HEAD lang=x" zPos is 5: the name is
                                    // "HEAD" and the attributes are "lang=x".
                                    zPos = Borland.Delphi.Units.System.Pos(" ", pTagName);
                                    if (zPos > 0) {
                                        strTemp = pTagName.Substring(zPos);
                                        pTagName = pTagName.Substring(0, zPos - 1);
                                        // Attribute values that start with "/WEBAPP/" are rebased
                                        // onto the page's URLBase, ignoring case.
                                        strTemp = SysUtils.StringReplace(strTemp, "\"/WEBAPP/", pageContext.URLBase + "/", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
                                    }
                                    else {
                                        strTemp = "";
                                    }
                                    // For an HTML32 form, the template's HEAD attributes are
                                    // parsed into the page's BodyTag, a CHARSET only if none is
                                    // set yet. The generated header is written once, then the
                                    // BodyTag and, with MasterFormTag, the FormTag are rendered
                                    // open.
                                    if (SysUtils.AnsiSameText(pTagName, "HEAD")) {
                                        if (isHTML32Form) {
                                            string pAttr;
                                            while (!string.IsNullOrEmpty(strTemp)) {
                                                // Each space-separated chunk is split at '='. pAttr
                                                // is the name and part2 the remainder, which the
                                                // Content-Type checks below may re-slice.
                                                pAttr = SysUtils.Trim(InGlobal.Units.InGlobal.Fetch(ref strTemp, " ", true, true)); part2 = pAttr;
                                                pAttr = SysUtils.Trim(InGlobal.Units.InGlobal.Fetch(ref part2, "=", true, true));
                                                if (SysUtils.AnsiPos(" http-equiv=\"Content-Type\"", part2) > 0) {
                                                    InGlobal.Units.InGlobal.Fetch(ref part2, "content=\"", true, true);
                                                    if (SysUtils.AnsiPos("iso-8859-1", part2) == 0) {
                                                        strTemp = part2 + strTemp;
                                                        part2 = InGlobal.Units.InGlobal.Fetch(ref strTemp, "/", true, true);
                                                    }
                                                    else
                                                        part2 = InGlobal.Units.InGlobal.Fetch(ref part2, "/", true, true);
                                                }
                                                else if (SysUtils.AnsiPos(" HTTP-EQUIV=\"Content-Type\"", part2) > 0) {
                                                    InGlobal.Units.InGlobal.Fetch(ref part2, "CONTENT=\"", true, true);
                                                    if (SysUtils.AnsiPos("iso-8859-1", part2) == 0) {
                                                        strTemp = part2 + strTemp;
                                                        part2 = InGlobal.Units.InGlobal.Fetch(ref strTemp, "/", true, true);
                                                    }
                                                    else
                                                        part2 = InGlobal.Units.InGlobal.Fetch(ref part2, "/", true, true);
                                                }
                                                if (!string.IsNullOrEmpty(pAttr)) {
                                                    if (SysUtils.AnsiSameText(pAttr, "CHARSET")) {
                                                        if (string.IsNullOrEmpty(pageContext.BodyTag.Params["charset"]))
                                                            pageContext.BodyTag.AddStringParam("charset", part2);
                                                    }
                                                    else if (!string.IsNullOrEmpty(part2))
                                                        pageContext.BodyTag.AddStringParam(pAttr, part2);
                                                    else
                                                        pageContext.BodyTag.Add(pAttr);
                                                }
                                            }
                                            if (pHeaderHasBeenWritten == false) {
                                                pHeaderHasBeenWritten = true;
                                                WriteHeader(AStream);
                                            }
                                            pageContext.BodyTag.ClosingTag = TIWCloseTag.cbFalse;
                                            pageContext.BodyTag.Render(AStream);
                                            pCopyParser.SkipToken(true);
                                            if (MasterFormTag && !appTerminated) {
                                                pageContext.FormTag.ClosingTag = TIWCloseTag.cbFalse;
                                                pageContext.FormTag.Render(AStream);
                                            }
                                        }
                                        else
                                            pCopyParser.SkipToken(false);
                                        pHeaderHasBeenWritten = true;
                                    }
                                    else {
                                        // For HTML32 forms the template's </HEAD> is replaced by
                                        // generated output that always ends with "<BODY>". For
                                        // other containers the header flag is cleared, so later
                                        // text is dropped.
                                        if (SysUtils.AnsiSameText(pTagName, "/HEAD")) {
                                            if (isHTML32Form) {
                                                if (!appTerminated) {
                                                    if (MasterFormTag == false) {
                                                        pageContext.FormTag.ClosingTag = TIWCloseTag.cbFalse;
                                                        pageContext.FormTag.Render(AStream);
                                                    }
                                                    StreamWrite(AStream, "</HEAD>" + DebugEOL);
                                                }
                                                StreamWrite(AStream, "<BODY>");
                                                pCopyParser.SkipToken(true);
                                            }
                                            else {
                                                pHeaderHasBeenWritten = false;
                                                pCopyParser.SkipToken(false);
                                            }
                                        }
                                        else if (SysUtils.AnsiSameText(pTagName, "BODY")) {
                                            if (isHTML32Form) {
                                                if (!pHeaderHasBeenWritten) {
                                                    pHeaderHasBeenWritten = true;
                                                    WriteHeader(AStream);
                                                }
                                                pCopyParser.SkipToken(true);
                                            }
                                            else
                                                pCopyParser.SkipToken(false);
                                        }
                                        else if (SysUtils.AnsiSameText(pTagName, "TITLE")) {
                                            if (isHTML32Form) {
                                                string title = pageContext.Title;
                                                if (!string.IsNullOrEmpty(title)) {
                                                    SkipClosingTag(pCopyParser);
                                                    StreamWriteLn(AStream, "<TITLE>" + pageContext.Title + "</TITLE>");
                                                }
                                                else {
                                                    StreamWrite(AStream, "<TITLE/>");
                                                    pCopyParser.SkipToken(true);
                                                }
                                            }
                                            else
                                                pCopyParser.SkipToken(false);
                                        }
                                        else if (pHeaderHasBeenWritten || isHTML32Form) {
                                            StreamWrite(AStream, "<" + SysUtils.Trim(pTagName + " " + strTemp) + ">");
                                            pCopyParser.SkipToken(true);
                                        }
                                        else
                                            pCopyParser.SkipToken(false);
                                    }
                                }
                                break;
                            }
                        case '{':
                            {
                                // The "{%SESSIONID%" form of placeholder is honoured only in
                                // ttDefault mode; otherwise the brace is copied through like text.
                                if (pCopyParser.SkipTo(2) == "%SESSIONID%" && TagType == TIWTemplateLayoutHTMLTagType.ttDefault) {
                                    StreamWrite(AStream, GetUserString(pCopyParser, AContainerContext, '%', '}'));
                                }
                                else {
                                    CopyTokenAndSkip(pCopyParser);
                                }
                                break;
                            }
                        default: {
                                if (pHeaderHasBeenWritten || isHTML32Form) {
                                    CopyTokenAndSkip(pCopyParser);
                                }
                                else
                                    pCopyParser.SkipToken(false);
                                break;
                            }
                    }
                }
            }
            finally {
				pCopyParser.Free();
            }
            // Frees only the string stream created above; when MasterFormTag is true,
            // ATemplateStream still belongs to the caller.
            if (!MasterFormTag) {
                ATemplateStream.Free();
            }
        }
        
        static TIWTemplateProcessorHTML32() {
            RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML32.Units.IWTemplateProcessorHTML32).TypeHandle);
        }
        public TIWTemplateProcessorHTML32(Component AOnwer):base(AOnwer) {
        }
        /// <summary>
        /// With no explicit default, derives the name from the container class: ".XHTML" is
        /// removed, a leading "T" or "t" is dropped and ".xhtml" is appended. For example
        /// "TMainForm" becomes "MainForm.xhtml".
        /// </summary>
        public string TemplatePathname() {
            string LResult, LName;
            if (string.IsNullOrEmpty(Templates.Default)) {
                if (Container != null) {
                    LName = SysUtils.StringReplace(Container.ContainerClassname(), ".XHTML", "", default(TReplaceFlags));
                    if (!string.IsNullOrEmpty(LName) && SysUtils.AnsiSameText(LName[0].ToString(), "T"))
                        LName = LName.Remove(0, 1);
                    LName += ".xhtml";
                }
                else
                    LName = "";
                // The derived name is stored as the default only when that file exists, so later
                // calls skip the derivation; otherwise the result is just TemplateDir.
                if (IWGlobal.Units.IWGlobal.GServerController != null && SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + LName))
                    FTemplates.Default = LName;
            }
            LResult = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.Default;
            return LResult;
        }
        /// <summary>
        /// Called with the parser on the opening marker. It reads a possibly dotted name such as
        /// "Panel1.Edit1", then consumes the closing delimiters, so the placeholder never reaches
        /// the output.
        /// </summary>
        private string GetUserString(TCopyParser AParser, TIWContainerContext AContainerContext, char AOpenChar, char ACloseChar) {
            string LResult = "";
            AParser.SkipToken(true);
            string LName = AParser.TokenString();
            AParser.SkipToken(true);
            while (AParser.Token == '.') {
                AParser.SkipToken(true);
                LName = LName + "." + AParser.TokenString();
                AParser.SkipToken(true);
            }
            if (!string.IsNullOrEmpty(LName)) {
                if (AContainerContext.IsValidComponent(LName)) {
                    // Renders the component's tag into a temporary stream and returns its text.
                    // EAbort during rendering is swallowed and yields an empty string.
                    IIWBaseHTMLComponent LComponent = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_Components(LName));
                    TIWHTMLTag LTag = (AContainerContext.get_ComponentContext(LName) as TIWBaseHTMLComponentContext).HTMLTag;
                    LResult = "";
                    if (LTag != null) {
                        try {
                            TIWRenderStream LStream = new TIWRenderStream();
                            try {
                                LComponent.MakeHTMLTag(LTag, LStream);
                                LResult = LStream.Extract();
                            }
                            finally {
                                LStream.Free();
                            }
                        }
                        catch (EAbort) {
                        }
                    }
                }
                else
                    LResult = DoUnknownTag(LName);
            }
            // In ttBorland syntax ("<#Name>") there is no closing marker before '>'. In the other
            // syntax the name must be followed by AOpenChar and then ACloseChar, as in "%}".
            if (TagType != TIWTemplateLayoutHTMLTagType.ttBorland) {
                AParser.CheckToken(AOpenChar);
                AParser.SkipToken(true);
            }
            // VCL CheckToken raises a parser error if the current token is not the expected one.
            AParser.CheckToken(ACloseChar);
            AParser.SkipToken(true);
            return LResult;
        }
        /// <summary>
        /// Emits the current token unchanged and advances to the next one.
        /// </summary>
        private static void CopyTokenAndSkip(TCopyParser AParser) {
            AParser.CopyTokenToOutput();
            AParser.SkipToken(true);
        }
        /// <summary>
        /// Moves past the next tag that begins with '/', such as "&lt;/TITLE&gt;", so the
        /// template's original element contents are discarded.
        /// </summary>
        private static void SkipClosingTag(TCopyParser AParser) {
            AParser.SkipToToken('<');
            AParser.SkipToken(true);
            AParser.CheckToken('/');
            AParser.SkipToToken('>');
            AParser.SkipToken(true);
        }
        /// <summary>
        /// Writes the generated &lt;HEAD&gt; opening, an optional Content-Type META built from the
        /// server CharSet, and the container's HeadContent. The HEAD is closed later, when the
        /// template's &lt;/HEAD&gt; is reached.
        /// </summary>
        private void WriteHeader(TIWRenderStream AStream) {
            AStream.WriteString("<HEAD>" + DebugEOL + SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.CharSet, "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; CHARSET=" + IWGlobal.Units.IWGlobal.GServerController.CharSet + "\">" + DebugEOL, "") + HeadContent);
        }
    }
}
