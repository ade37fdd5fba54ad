/*
 * Renders a WAP page by copying a template file into the output stream, turning embedded tags into
 * component markup. Process picks the template from the owner or container name, lets
 * OnBeforeProcess supply or swap the stream, runs ProcessStream, and lets OnAfterProcess swap the
 * result. ProcessStream walks the template with a TCopyParser and passes the shared
 * ProcessStreamState by ref to RenderTag and MarkHeaderWritten. Card or body tags are rebuilt from
 * the page context, and form tags are placed by MasterFormTag. For WML output, postfields gathered
 * while rendering replace the {$FORMTAG$} placeholder once the whole page is written.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using IWVCLComponent;
using IWTemplateProcessorWAP.Units;
using IWTypes;
using IWGlobal.Units;
using IWApplication.Units;
using SWStrings.Units;
using IWMarkupLanguageTag;
using IWUtils.Units;
using IWWapTag;
using System.Runtime.Versioning;
using IWWAPRenderContext;
using IWBaseWAPInterfaces.Units;
using IWHTMLTag;
using SWSystem.Units;
using IWVCLBaseContainer;
using IWBaseRenderContext;

namespace IWTemplateProcessorWAP
{
    public partial class TIWTemplateProcessorWAP : IWWapContainerLayout.TIWWapContainerLayout
    {
        /// <summary>
        /// Holds the template file names DefaultWML and DefaultXHTML; created in InitControl and
        /// filled by Process or TemplatePathname.
        /// </summary>
        private TIWTemplateFilesWAP FTemplates;
        /// <summary>
        /// When true, the form tag opens right after the body or card tag. When false, it is
        /// rendered just before the closing tag, and RenderTag also adds postfields or hidden
        /// inputs for input components.
        /// </summary>
        private bool FMasterFormTag;
        /// <summary>
        /// Chooses the tag syntax: ttwIntraWeb matches {%Name%}, and ttwBorland matches
        /// &lt;#Name&gt;.
        /// </summary>
        private IWTypes.TIWTemplateLayoutWAPTagType FTagType;
        private TIWUnknownTagEvent FOnUnknownTag;
        private TIWTemplateProcessEvent FOnBeforeProcess;
        private TIWTemplateProcessEvent FOnAfterProcess;
        /// <summary>
        /// Open mode passed to TFileStream when a template file is read.
        /// </summary>
        private const ushort FileModeReadShareDenyWrite = 0x0020;

        /// <summary>
        /// Per-call render state built in ProcessStream and passed by ref to the static helpers, so
        /// their changes (header flag, current control, post tag) reach the caller.
        /// </summary>
        private struct ProcessStreamState
        {
            public TIWContainerContext AContainerContext;
            public IWStreams.TIWRenderStream AStream;
            public TIWPageContextWAP LContext;
            /// <summary>
            /// True when the client's output tag type is WML; otherwise XHTML-MP rules apply
            /// throughout the parse.
            /// </summary>
            public bool GWML;
            public bool LHeaderHasBeenWritten;
            public IWBaseWAPInterfaces.IIWBaseWAPControl LControl;
            public IWBaseWAPInterfaces.IIWBaseWAPComponent LComponent;
            public TIWWAPTag LPostTag;
        }
        /// <summary>
        /// Returns the text the OnUnknownTag handler puts into its ref argument for a name that is
        /// not a component, or an empty string when no handler is assigned.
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
        /// Defaults MasterFormTag to true and creates the template name holder, which
        /// TemplatePathname and Process assume exists.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FMasterFormTag = true;
            FTemplates = new TIWTemplateFilesWAP();
        }

        /// <summary>
        /// True only when Enabled and there is something to render: a WML template file, an
        /// XHTML-MP template file, or an OnBeforeProcess handler that can supply a stream. Building
        /// each path through TemplatePathname may also fill in the default template names.
        /// </summary>
        public override bool Able()
        {
            bool result = false;
            if (Enabled)
            {
                int num;
                if (!SysUtils.FileExists(TemplatePathname(TIWWAPOutputTagType.wotWML)) && !SysUtils.FileExists(TemplatePathname(TIWWAPOutputTagType.wotXHTMLMP)) && FOnBeforeProcess == null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                result = (num != 0);
            }
            return result;
        }

        public override void Process(IWStreams.TIWRenderStream AStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
        {
            // Takes the owner's class name from its second character on (Delphi strings are
            // 1-based), so an owner class "TMainForm" gives "MainForm".
            string text = Borland.Delphi.Units.System.Copy(TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(TComponentHelper.get_Owner(this))), 2, 2147483647);
            if (IWGlobal.Units.IWGlobal.GServerController != null)
            {
                // If either <name>_WML.thtml or <name>_Layout.thtml exists in the template folder,
                // both defaults are set from the owner name, even if only one of the two files
                // exists.
                if (SysUtils.FileExists(string.Concat(new string[]
                    {
                        IWGlobal.Units.IWGlobal.GServerController.TemplateDir,
                        text,
                        "_WML.thtml"
                    })) || SysUtils.FileExists(string.Concat(new string[]
                    {
                        IWGlobal.Units.IWGlobal.GServerController.TemplateDir,
                        text,
                        "_Layout.thtml"
                    })))
                {
                    FTemplates.DefaultWML = text + "_WML.thtml";
                    FTemplates.DefaultXHTML = text + "_Layout.thtml";
                }
            }
            if (SysUtils.FileExists(TemplatePathname(APageContext.WebApplication.WAPClient.OutputTagType)))
            {
                // Opens the template for the client's markup type; TemplatePathname returns the
                // folder plus the default name for WML or XHTML-MP.
                TStream stream = new TFileStream(TemplatePathname(APageContext.WebApplication.WAPClient.OutputTagType), FileModeReadShareDenyWrite);
                try
                {
                    if (FOnBeforeProcess != null)
                    {
                        // The handler gets the stream by ref and may replace it; the finally block
                        // frees whichever stream the variable holds at that point.
                        get_OnBeforeProcess()(ref stream);
                    }
                    ProcessStream(AStream, stream, AContainerContext, APageContext);
                    // WML postfields are only fully known after every component is rendered, so
                    // the finished output is extracted and each {$FORMTAG$} is replaced with the
                    // collected PostFields before it is written back.
                    if (APageContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
                    {
                        string text2 = AStream.Extract();
                        text2 = SysUtils.StringReplace(text2, "{$FORMTAG$}", (APageContext as TIWPageContextWML).PostFields, TReplaceFlags.rfReplaceAll);
                        AStream.WriteString(text2);
                    }
                }
                finally
                {
                    object @object = stream;
                    SysUtils.FreeAndNil(ref @object);
                    stream = (@object as TStream);
                }
            }
            else
            {
                // With no template file, rendering happens only if OnBeforeProcess supplies a
                // stream through its null ref argument. Otherwise nothing is written here.
                TStream stream = null;
                if (FOnBeforeProcess != null)
                {
                    get_OnBeforeProcess()(ref stream);
                }
                if (stream != null)
                {
                    try
                    {
                        ProcessStream(AStream, stream, AContainerContext, APageContext);
                    }
                    finally
                    {
                        object object2 = stream;
                        SysUtils.FreeAndNil(ref object2);
                        stream = (object2 as TStream);
                    }
                }
            }
            // OnAfterProcess runs whether or not a template was processed. If it returns a
            // different stream, the output is cleared, refilled with that stream's whole content
            // (a CopyFrom count of 0 copies the entire source), and the returned stream is freed.
            if (FOnAfterProcess != null)
            {
                TStream processedStream = AStream;
                get_OnAfterProcess()(ref processedStream);
                if (!object.Equals(processedStream, AStream))
                {
                    try
                    {
                        AStream.Size = 0L;
                        AStream.CopyFrom(processedStream, 0L);
                    }
                    finally
                    {
                        processedStream.Free();
                    }
                }
            }
        }

        public void ProcessStream(IWStreams.TIWRenderStream AStream, TStream ATemplateStream, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
        {
            // Fills the shared state: the page context is cast to the WML or XHTML-MP type
            // according to the client's output tag type, and GWML records which one.
            ProcessStreamState ii = new ProcessStreamState();
            ii.AContainerContext = AContainerContext;
            ii.AStream = AStream;
            if (APageContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
            {
                ii.LContext = (APageContext as TIWPageContextWML);
                ii.GWML = true;
            }
            else
            {
                ii.LContext = (APageContext as TIWPageContextXHTMLMP);
                ii.GWML = false;
            }
            // The parser reads the template and copies tokens straight into the output stream; the
            // finally block frees it.
            TCopyParser tcopyParser = new TCopyParser(ATemplateStream, ii.AStream);
            try
            {
                ii.LHeaderHasBeenWritten = false;
                bool threadTerminated = false;
                // threadTerminated is true only when the thread-application getter is assigned and
                // returns an application whose Terminated flag is set. It suppresses form output
                // at card or body boundaries.
                if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null)
                {
                    IWApplication.TIWApplication tiwapplication = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
                    int cmd;
                    if (tiwapplication == null || !tiwapplication.Terminated)
                    {
                        cmd = 0;
                    }
                    else
                    {
                        cmd = 1;
                    }
                    threadTerminated = (cmd != 0);
                }
                int tcmd;
                // For WML, MasterFormTag is switched off on the property itself, so it stays off
                // for later calls. For XHTML-MP the current value is kept.
                if (ii.GWML || !MasterFormTag)
                {
                    tcmd = 0;
                }
                else
                {
                    tcmd = 1;
                }
                MasterFormTag = (tcmd != 0);
                // Runs token by token until the parser reports the '\0' end token. Each branch
                // must leave the parser on the next unprocessed token.
                while (tcopyParser.Token != '\0')
                {
                    char c = tcopyParser.Token;
                    if (c != '<')
                    {
                        if (c == '{')
                        {
                            // Reads two characters to test for the "{%" opener. In IntraWeb mode,
                            // "{%Name%}" is replaced by the component's markup, and any other
                            // brace text is copied unchanged.
                            string text = tcopyParser.SkipTo(2);
                            if (Borland.Delphi.Units.System.CompStr(text, "{%") == 0 && TagType == TIWTemplateLayoutWAPTagType.ttwIntraWeb)
                            {
                                IWUtils.Units.IWUtils.StreamWrite(ii.AStream, RenderTag(this, ref ii, tcopyParser, '%', '}'));
                            }
                            else
                            {
                                CopyToken(tcopyParser);
                            }
                        }
                        else
                        {
                            CopyToken(tcopyParser);
                        }
                    }
                    else if (tcopyParser.SkipToken(true) == '#' && TagType == TIWTemplateLayoutWAPTagType.ttwBorland)
                    {
                        IWUtils.Units.IWUtils.StreamWrite(ii.AStream, RenderTag(this, ref ii, tcopyParser, '#', '>'));
                    }
                    else
                    {
                        // Collects the tag name plus everything up to the closing '>'; the parser
                        // stays on '>', which each branch skips afterwards.
                        string gValue = tcopyParser.TokenString();
                        gValue += tcopyParser.SkipToToken('>');
                        // Splits at the first space into name and attributes. For "card id=x
                        // title=y", the space is at 5, attributes become "id=x title=y", and the
                        // name is cut to its first 4 characters, "card".
                        int num = Borland.Delphi.Units.System.Pos(" ", gValue);
                        string text2;
                        if (num > 0)
                        {
                            text2 = Borland.Delphi.Units.System.Copy(gValue, checked(num + 1), 2147483647);
                            int count = checked(num - 1);
                            if (gValue == null)
                            {
                                gValue = string.Empty;
                            }
                            if (count > gValue.Length)
                            {
                                gValue = gValue.PadRight(count);
                            }
                            else
                            {
                                gValue = gValue.Substring(0, count);
                            }
                            // Every "UrlBase", in any case, inside the attributes becomes the
                            // context's URL base followed by "/".
                            text2 = SysUtils.StringReplace(text2, "UrlBase", ii.LContext.URLBase + "/", TReplaceFlags.rfIgnoreCase | TReplaceFlags.rfReplaceAll);
                        }
                        else
                        {
                            text2 = "";
                        }
                        // The opening card (WML) or body (XHTML-MP) tag is not copied. Its
                        // attributes are moved into the context's BodyTag, which is rendered
                        // instead.
                        if (ii.GWML && SysUtils.AnsiSameText(gValue, "card") || !ii.GWML && SysUtils.AnsiSameText(gValue, "body"))
                        {
                            while (text2 != null && text2.Length > 0)
                            {
                                // Takes the next space-separated chunk and splits it at "=" into
                                // name a and raw value b2.
                                string a = SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref text2, " ", true, true));
                                string b2 = a;
                                a = SysUtils.Trim(SWStrings.Units.SWStrings.Fetch(ref b2, "=", true, true));
                                bool flag = false;
                                // A quoted value that contained spaces was cut by the space fetch.
                                // When no closing quote is left, the remainder is rejoined and
                                // read up to the quote: for title="Hello World", b2 first holds
                                // Hello, then the whole Hello World is fetched from text2.
                                if (SysUtils.AnsiPos("\"", b2) > 0)
                                {
                                    flag = true;
                                    SWStrings.Units.SWStrings.Fetch(ref b2, "\"", true, true);
                                    if (SysUtils.AnsiPos("\"", b2) == 0)
                                    {
                                        text2 = b2 + " " + text2;
                                        b2 = SWStrings.Units.SWStrings.Fetch(ref text2, "\"", true, true);
                                    }
                                    else
                                    {
                                        b2 = SWStrings.Units.SWStrings.Fetch(ref b2, "\"", true, true);
                                    }
                                }
                                else if (SysUtils.AnsiPos("'", b2) > 0)
                                {
                                    SWStrings.Units.SWStrings.Fetch(ref b2, "'", true, true);
                                    flag = true;
                                    if (SysUtils.AnsiPos("'", b2) == 0)
                                    {
                                        text2 = b2 + " " + text2;
                                        b2 = SWStrings.Units.SWStrings.Fetch(ref text2, "'", true, true);
                                    }
                                    else
                                    {
                                        b2 = SWStrings.Units.SWStrings.Fetch(ref b2, "'", true, true);
                                    }
                                }
                                if (Borland.Delphi.Units.System.CompStr(a, "") != 0)
                                {
                                    // Quoted values are added as string parameters even when
                                    // empty, so title="" keeps its empty value. An unquoted
                                    // attribute with no value is added as a bare name.
                                    if (Borland.Delphi.Units.System.CompStr(b2, "") != 0 | flag)
                                    {
                                        ii.LContext.BodyTag.AddStringParam(a, b2);
                                    }
                                    else
                                    {
                                        ii.LContext.BodyTag.Add(a);
                                    }
                                }
                            }
                            if (!ii.LHeaderHasBeenWritten)
                            {
                                MarkHeaderWritten(this, ref ii);
                            }
                            // The body or card is written only as its opening tag, because the
                            // template's own closing tag is handled in the branch below.
                            ii.LContext.BodyTag.ClosingTag = TIWCloseTag.cbFalse;
                            ii.LContext.BodyTag.Render(ii.AStream);
                            tcopyParser.SkipToken(true);
                            // With MasterFormTag set, the form opens right after the body or card.
                            // For XHTML-MP, "<p>" is inserted after the first '>' (default flags
                            // replace only the first match), which the "</p></form>" written at
                            // the closing tag pairs with.
                            if (MasterFormTag && !threadTerminated)
                            {
                                ii.LContext.FormTag.ClosingTag = TIWCloseTag.cbFalse;
                                if (ii.GWML)
                                {
                                    if ((ii.LContext as TIWPageContextWML).RenderFormTag)
                                    {
                                        ii.LContext.FormTag.Render(ii.AStream);
                                    }
                                }
                                else
                                {
                                    string text4 = ii.LContext.FormTag.Render();
                                    text4 = SysUtils.StringReplace(text4, ">", "><p>", default(TReplaceFlags));
                                    IWUtils.Units.IWUtils.StreamWrite(ii.AStream, text4);
                                }
                            }
                        }
                        else if (ii.GWML && SysUtils.AnsiSameText(gValue, "/card") || (!ii.GWML && SysUtils.AnsiSameText(gValue, "/body")))
                        {
                            if (!threadTerminated)
                            {
                                // Without MasterFormTag the form tag is rendered at the end, after
                                // RenderTag has added the postfields or hidden inputs to its
                                // contents.
                                if (!MasterFormTag)
                                {
                                    ii.LContext.FormTag.ClosingTag = TIWCloseTag.cbFalse;
                                    if (ii.GWML)
                                    {
                                        if ((ii.LContext as TIWPageContextWML).RenderFormTag)
                                        {
                                            ii.LContext.FormTag.Render(ii.AStream);
                                        }
                                    }
                                    else
                                    {
                                        string text3 = ii.LContext.FormTag.Render();
                                        text3 = SysUtils.StringReplace(text3, ">", "><p>", default(TReplaceFlags));
                                        IWUtils.Units.IWUtils.StreamWrite(ii.AStream, text3);
                                    }
                                }
                                // For WML, "</do>" is written only when the context says a form
                                // tag is rendered.
                                if (ii.GWML)
                                {
                                    if ((ii.LContext as TIWPageContextWML).RenderFormTag)
                                    {
                                        IWUtils.Units.IWUtils.StreamWrite(ii.AStream, "</do>" + IWUtils.Units.IWUtils.DebugEOL);
                                    }
                                }
                                else
                                {
                                    IWUtils.Units.IWUtils.StreamWrite(ii.AStream, "</p></form>" + IWUtils.Units.IWUtils.DebugEOL);
                                }
                            }
                            if (ii.GWML)
                            {
                                IWUtils.Units.IWUtils.StreamWrite(ii.AStream, "</card>");
                            }
                            else
                            {
                                IWUtils.Units.IWUtils.StreamWrite(ii.AStream, "</body>");
                            }
                            tcopyParser.SkipToken(true);
                        }
                        else if (!ii.GWML && SysUtils.AnsiSameText(gValue, "FormBegin"))
                        {
                            IWUtils.Units.IWUtils.StreamWrite(ii.AStream, "<form method=\"post\" enctype=\"application/x-www-form-urlencoded\">");
                            if (!ii.LHeaderHasBeenWritten)
                            {
                                MarkHeaderWritten(this, ref ii);
                            }
                            tcopyParser.SkipToken(true);
                        }
                        else if (!ii.GWML && SysUtils.AnsiSameText(gValue, "Title"))
                        {
                            string title = ii.LContext.Title;
                            if (title != null && title.Length > 0)
                            {
                                SkipTitle(tcopyParser);
                                IWUtils.Units.IWUtils.StreamWriteLn(ii.AStream, "<title>" + ii.LContext.Title + "</title>");
                            }
                            else
                            {
                                SkipTitle(tcopyParser);
                                IWUtils.Units.IWUtils.StreamWrite(ii.AStream, "<title/>");
                            }
                        }
                        else
                        {
                            // Any other tag is rebuilt from its name and UrlBase-substituted
                            // attributes. Trim drops the joining space when there are no
                            // attributes, so "<br>" stays "<br>".
                            IWUtils.Units.IWUtils.StreamWrite(ii.AStream, "<" + SysUtils.Trim(gValue + " " + text2) + ">");
                            tcopyParser.SkipToken(true);
                        }
                    }
                }
            }
            finally
            {
                object @object = tcopyParser;
                SysUtils.FreeAndNil(ref @object);
                tcopyParser = (@object as TCopyParser);
            }
        }

        /// <summary>
        /// Returns the template folder plus the default template name for the client type. When
        /// that name is empty, it first tries a name built from the container, and keeps it only if
        /// the file exists.
        /// </summary>
        public string TemplatePathname(TIWWAPOutputTagType AClient)
        {
            if (AClient == TIWWAPOutputTagType.wotWML)
            {
                if (Borland.Delphi.Units.System.CompStr(Templates.DefaultWML, "") == 0)
                {
                    string text;
                    if (Container != null)
                    {
                        // Removes the first "TIWWAP" from the container class name, then a leading
                        // 'T': "TIWWAPMain" becomes "Main", and "TMainForm" becomes "MainForm".
                        text = SysUtils.StringReplace(Container.ContainerClassname(), "TIWWAP", "", default(TReplaceFlags));
                        if (text != null && text.Length > 0 && SysUtils.AnsiSameText(Borland.Delphi.Units.System.CharToString(text[0]), "T"))
                        {
                            Borland.Delphi.Units.System.Delete(ref text, 1, 1);
                        }
                    }
                    else
                    {
                        text = "";
                    }
                    if (IWGlobal.Units.IWGlobal.GServerController != null && SysUtils.FileExists(string.Concat(new string[]
                    {
                        IWGlobal.Units.IWGlobal.GServerController.TemplateDir,
                        text,
                        "_WML.thtml"
                    })))
                    {
                        FTemplates.DefaultWML = text + "_WML.thtml";
                    }
                }
                // If no default was found, the result is just the template folder.
                return IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.DefaultWML;
            }
            if (Borland.Delphi.Units.System.CompStr(Templates.DefaultXHTML, "") == 0)
            {
                string text;
                if (Container != null)
                {
                    // The XHTML-MP name comes from the container name with the first "IWWAP"
                    // removed; no leading 'T' is stripped here.
                    text = SysUtils.StringReplace(Container.ContainerName(), "IWWAP", "", default(TReplaceFlags));
                }
                else
                {
                    text = "";
                }
                if (IWGlobal.Units.IWGlobal.GServerController != null && SysUtils.FileExists(string.Concat(new string[]
                {
                    IWGlobal.Units.IWGlobal.GServerController.TemplateDir,
                    text,
                    "_Layout.thtml"
                })))
                {
                    FTemplates.DefaultXHTML = text + "_Layout.thtml";
                }
            }
            return IWGlobal.Units.IWGlobal.GServerController.TemplateDir + FTemplates.DefaultXHTML;
        }

        /// <summary>
        /// Event accessors are synchronized, so each read or write holds the instance's monitor.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWTypes.TIWUnknownTagEvent get_OnUnknownTag()
        {
            return FOnUnknownTag;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUnknownTag(IWTypes.TIWUnknownTagEvent Value)
        {
            FOnUnknownTag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWTypes.TIWTemplateProcessEvent get_OnBeforeProcess()
        {
            return FOnBeforeProcess;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnBeforeProcess(IWTypes.TIWTemplateProcessEvent Value)
        {
            FOnBeforeProcess = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWTypes.TIWTemplateProcessEvent get_OnAfterProcess()
        {
            return FOnAfterProcess;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAfterProcess(IWTypes.TIWTemplateProcessEvent Value)
        {
            FOnAfterProcess = Value;
        }

        /// <summary>
        /// Renders one {%Name%} or &lt;#Name&gt; tag. It returns the component's markup, or the
        /// OnUnknownTag result for other names, and leaves the parser past the closing delimiter.
        /// </summary>
        private static string RenderTag([In] TIWTemplateProcessorWAP processor, [In] ref ProcessStreamState ii, TCopyParser c, [In] char openChar, [In] char closeChar)
        {
            string result = "";
            // Moves from the opener ('%' or '#') to the name token.
            c.SkipToken(true);
            string text = c.TokenString();
            if (text != null && text.Length > 0)
            {
                if (ii.AContainerContext.IsValidComponent(text))
                {
                    Component component = ii.AContainerContext.get_Components(text);
                    // The WAP tag comes from the component's context. When it is null, the result
                    // stays empty but the delimiters are still consumed.
                    TIWWAPTag tiwwaptag = (ii.AContainerContext.get_ComponentContext(text) as TIWBaseWAPComponentContext).WapTag;
                    ii.LControl = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPControlInterface(component);
                    ii.LComponent = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(component);
                    if (tiwwaptag != null)
                    {
                        result = "";
                        try
                        {
                            IWStreams.TIWRenderStream tiwrenderStream = new IWStreams.TIWRenderStream();
                            try
                            {
                                // The component writes its markup into a temporary stream, whose
                                // extracted text becomes the result.
                                ii.LComponent.MakeWAPTag(tiwwaptag, tiwrenderStream);
                                result = tiwrenderStream.Extract();
                            }
                            finally
                            {
                                object @object = tiwrenderStream;
                                SysUtils.FreeAndNil(ref @object);
                                tiwrenderStream = (@object as IWStreams.TIWRenderStream);
                            }
                            // Input components need their values posted when the form is rendered
                            // at the end. WML gets a postfield name=$(name) in the form tag, also
                            // appended to PostFields for the {$FORMTAG$} replacement. XHTML-MP
                            // gets a hidden input.
                            if (!processor.MasterFormTag && ii.LComponent.SupportsInput())
                            {
                                if (ii.GWML)
                                {
                                    ii.LPostTag = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, IWWapTag.TIWWAPTagCreateMarker.cav);
                                    ii.LPostTag.AddStringParam("name", ii.LComponent.ComponentName);
                                    ii.LPostTag.AddStringParam("value", "$(" + ii.LComponent.ComponentName + ")");
                                    ii.LContext.FormTag.Contents.AddTagAsObject(ii.LPostTag, false);
                                    ii.LContext.PostFields = ii.LContext.PostFields + ii.LPostTag.Render();
                                }
                                else
                                {
                                    TIWMarkupLanguageTag inputTag = ii.LContext.FormTag.Contents.AddTag("input", false);
                                    inputTag.AddStringParam("type", "hidden");
                                    inputTag.AddStringParam("name", ii.LComponent.ComponentName);
                                }
                            }
                        }
                        catch (EAbort)
                        {
                        }
                    }
                }
                else
                {
                    result = processor.DoUnknownTag(text);
                }
            }
            // Skips the name token. Only IntraWeb syntax has the second '%' before '}'; Borland
            // tags close directly with '>'.
            c.SkipToken(true);
            if (processor.TagType != TIWTemplateLayoutWAPTagType.ttwBorland)
            {
                c.CheckToken(openChar);
                c.SkipToken(true);
            }
            c.CheckToken(closeChar);
            c.SkipToken(true);
            return result;
        }

        /// <summary>
        /// Writes the current token to the output unchanged and advances the parser.
        /// </summary>
        private static void CopyToken(TCopyParser c)
        {
            c.CopyTokenToOutput();
            c.SkipToken(true);
        }

        /// <summary>
        /// Starting on the '&gt;' of &lt;title&gt;, skips the text, then '&lt;', checks for '/',
        /// and skips through the closing '&gt;' of &lt;/title&gt;.
        /// </summary>
        private static void SkipTitle(TCopyParser c)
        {
            c.SkipToToken('<');
            c.SkipToken(true);
            c.CheckToken('/');
            c.SkipToToken('>');
            c.SkipToken(true);
        }

        /// <summary>
        /// Only sets the header flag in the shared state; ProcessStream checks it so the flag is
        /// set once.
        /// </summary>
        private static void MarkHeaderWritten([In] TIWTemplateProcessorWAP processor, [In] ref ProcessStreamState ii)
        {
            ii.LHeaderHasBeenWritten = true;
        }
    }
}
