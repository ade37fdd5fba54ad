/*
 * Tests the runtime's building blocks both directly and over raw sockets: the custom HTTP server's
 * parsing and replies, the web-broker request and response bridge, header field splitting and HTML
 * escaping, markup tags, the session store and list, server controller settings and two internet
 * date routines. The HTTP tests run a TestServer on a loopback port the system picks, hand it a
 * Handler lambda that records what was parsed, and send hand-written request text through
 * Exchange. Tests needing the runtime call Controller first, and those that change the shared
 * controller or its global class restore the old value in finally.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Vcl;
using InContext;
using InCustomHTTPServer;
using InHTTPWebBrokerBridge;
using IWMarkupLanguageTag;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the runtime's jobs rest on: the HTTP server's request parsing and answers, the
    /// web-broker bridge and field parsing, markup rendering and escaping, the session store and
    /// the server controller's settings.
    /// </summary>
    public class RuntimeRulesTests
    {
        // ---- helpers ------------------------------------------------------------------------

        /// <summary>The program's server controller (the start project's), created once as the program does.</summary>
        static IWServerControllerBase.TIWServerControllerBase Controller()
        {
            // Only the first caller builds the controller; every later call, and any code that has
            // already filled the global, gets the same one.
            if (IWGlobal.Units.IWGlobal.GServerController == null)
            {
                // The class must be registered before GAppModeInit, which creates the controller
                // from it; IWInit's class constructor is run first so its setup has happened.
                IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(typeof(Start.TIWServerController));
                RuntimeHelpers.RunClassConstructor(typeof(IWInit.Units.IWInit).TypeHandle);
                IWGlobal.Units.IWGlobal.GAppModeInit(Borland.Vcl.Units.Forms.Application);
            }
            return IWGlobal.Units.IWGlobal.GServerController;
        }

        /// <summary>An HTTP server on a free loopback port whose answers come from Handler.</summary>
        class TestServer : TInCustomHTTPServer, IDisposable
        {
            /// <summary>
            /// When Handler is null the server is given no content for the request.
            /// </summary>
            public Action<TInContext, TInHTTPRequestInfo, TInHTTPResponseInfo> Handler;

            public TestServer(bool AKeepAlive)
            {
                KeepAlive = AKeepAlive;
                // Port 0 lets the system pick a free port; PortNo reads the port actually bound
                // once Active is true.
                DefaultPort = 0;
                Bindings.Add().IP = "127.0.0.1";
                Active = true;
            }

            public int PortNo { get { return Bindings[0].Port; } }

            protected override void DoCommandGet(TInContext AThread, TInHTTPRequestInfo ARequestInfo, TInHTTPResponseInfo AResponseInfo)
            {
                if (Handler != null)
                    Handler(AThread, ARequestInfo, AResponseInfo);
            }

            /// <summary>
            /// Explicit so that a using block stops the server when the test ends.
            /// </summary>
            void IDisposable.Dispose()
            {
                Active = false;
            }

            /// <summary>Sends ARaw and returns all the server writes until it closes the connection.</summary>
            public string Exchange(string ARaw)
            {
                using (TcpClient LClient = new TcpClient("127.0.0.1", PortNo))
                {
                    // A ten-second receive timeout makes a server that never closes fail the read
                    // instead of hanging the test.
                    LClient.ReceiveTimeout = 10000;
                    NetworkStream LStream = LClient.GetStream();
                    // Code page 28591 (ISO-8859-1) maps each byte to the char of the same value,
                    // so the raw request and answer bytes survive the round trip.
                    byte[] LBytes = Encoding.GetEncoding(28591).GetBytes(ARaw);
                    LStream.Write(LBytes, 0, LBytes.Length);
                    MemoryStream LAll = new MemoryStream();
                    // CopyTo reads until the server closes the connection, so every exchange must
                    // end with the server closing.
                    LStream.CopyTo(LAll);
                    return Encoding.GetEncoding(28591).GetString(LAll.ToArray());
                }
            }
        }

        /// <summary>
        /// Joins the list's strings with "|" so a whole list is compared as one string; an empty
        /// list gives "".
        /// </summary>
        static string Lines(TStrings AList)
        {
            string[] LItems = new string[AList.Count];
            for (int i = 0; i < AList.Count; i++)
                LItems[i] = AList.get_Strings(i);
            return string.Join("|", LItems);
        }

        // ---- HTTP server: request parsing and answers ----------------------------------------

        [Fact]
        public void HttpServer_ParsesRequestLineHeadersAndBody_AndAnswersWithLengthAndClose()
        {
            string LDocument = null, LQuery = null, LVersion = null, LCommand = null, LHeader = null, LBody = null;
            using (TestServer LServer = new TestServer(false))
            {
                LServer.Handler = (ctx, req, resp) =>
                {
                    LDocument = req.Document;
                    LQuery = req.QueryParams;
                    LVersion = req.Version;
                    LCommand = req.Command;
                    LHeader = req.GetHeader("x-test");
                    LBody = new StreamReader(new MemoryStream(req.PostStream.Memory, 0, (int)req.PostStream.Size)).ReadToEnd();
                    resp.ContentText = "ok";
                };
                // The request starts with a stray line break, uses a lower-case method and an
                // absolute target, pads the header value with blanks and sends five bytes more
                // than Content-Length.
                string LAnswer = LServer.Exchange(
                    "\r\npost http://example:81/a%20b/c?x=1&y=%41 HTTP/1.1\r\nX-Test:   v  \r\nContent-Length: 5\r\n\r\nhelloEXTRA");

                Assert.Equal("/a b/c", LDocument);          // absolute target cut to its path, percent-decoded
                Assert.Equal("x=1&y=%41", LQuery);          // the query stays as sent
                Assert.Equal("HTTP/1.1", LVersion);
                Assert.Equal("POST", LCommand);
                Assert.Equal("v", LHeader);                 // field names match without case, values trimmed
                Assert.Equal("hello", LBody);               // exactly Content-Length bytes of body
                Assert.StartsWith("HTTP/1.1 200 OK\r\n", LAnswer);
                // "ok" is two bytes, and keep-alive is off, so the answer also closes the
                // connection.
                Assert.Contains("\r\nContent-Length: 2\r\n", LAnswer);
                Assert.Contains("\r\nConnection: close\r\n", LAnswer);
                Assert.EndsWith("\r\n\r\nok", LAnswer);
            }
        }

        [Fact]
        public void HttpServer_AnswersBadRequestLine400_AndHandlerException500WithMessage()
        {
            using (TestServer LServer = new TestServer(false))
            {
                bool LCalled = false;
                LServer.Handler = (ctx, req, resp) => { LCalled = true; throw new InvalidOperationException("boom"); };

                // A request line without method, target and version is answered 400 without ever
                // reaching the handler.
                string LBad = LServer.Exchange("NONSENSE\r\n\r\n");
                Assert.StartsWith("HTTP/1.1 400 Bad Request\r\n", LBad);
                Assert.False(LCalled);

                // An exception from the handler becomes a 500 whose plain-text body is the
                // exception's message.
                string LFailed = LServer.Exchange("GET /x HTTP/1.0\r\n\r\n");
                Assert.StartsWith("HTTP/1.1 500 Internal Server Error\r\n", LFailed);
                Assert.Contains("\r\nContent-Type: text/plain\r\n", LFailed);
                Assert.EndsWith("\r\n\r\nboom", LFailed);
            }
        }

        [Fact]
        public void HttpServer_KeepAliveServesSeveralRequestsOnOneConnection_OnlyWhenAskedFor()
        {
            using (TestServer LServer = new TestServer(true))
            {
                LServer.Handler = (ctx, req, resp) => resp.ContentText = req.Document;
                // The second request asks for close so that Exchange's read ends after both
                // answers.
                string LTwoRequests = "GET /one HTTP/1.1\r\n\r\nGET /two HTTP/1.1\r\nConnection: close\r\n\r\n";
                string LBoth = LServer.Exchange(LTwoRequests);
                Assert.Contains("/one", LBoth);
                Assert.EndsWith("/two", LBoth);

                // HTTP/1.0 without "Connection: keep-alive": one request, then the connection closes.
                string LOne = LServer.Exchange("GET /one HTTP/1.0\r\n\r\nGET /two HTTP/1.0\r\n\r\n");
                // The HTTP/1.0 request did not ask for keep-alive, so the connection closes after
                // /one and /two is never read.
                Assert.EndsWith("/one", LOne);
                Assert.DoesNotContain("/two", LOne);
            }
        }

        // ---- web-broker bridge --------------------------------------------------------------

        [Fact]
        public void Bridge_RequestFieldsComeFromQueryBodyCookieAndHeaders()
        {
            string LQuery = null, LContent = null, LCookies = null, LAgent = null, LBody = null;
            int LLength = -1;
            using (TestServer LServer = new TestServer(false))
            {
                LServer.Handler = (ctx, req, resp) =>
                {
                    // The bridge request is built from the raw context, request and response the
                    // server hands the handler.
                    TInHTTPAppRequest LRequest = new TInHTTPAppRequest(ctx, req, resp);
                    LQuery = Lines(LRequest.QueryFields);
                    LContent = Lines(LRequest.ContentFields);
                    LCookies = Lines(LRequest.CookieFields);
                    LAgent = LRequest.UserAgent;
                    LBody = LRequest.Content;
                    LLength = LRequest.ContentLength;
                };
                // The query has an empty field between "&&" and a bare name c; the cookie has two
                // blanks before t; the body "f=1&g=a%2Bb" is 3 + 1 + 7 = 11 bytes, matching
                // Content-Length.
                LServer.Exchange("POST /p?a=1&b=x%20y&&c HTTP/1.0\r\nUser-Agent: UA/1\r\n"
                    + "Cookie: s=1;  t=%41+b\r\nContent-Type: application/x-www-form-urlencoded\r\nContent-Length: 11\r\n\r\nf=1&g=a%2Bb");
            }
            Assert.Equal("a=1|b=x y|c", LQuery);       // '&' separated, empty fields dropped, decoded
            Assert.Equal("f=1|g=a+b", LContent);       // the posted form, decoded
            Assert.Equal("s=1|t=A b", LCookies);       // ';' separated, leading blanks skipped
            Assert.Equal("UA/1", LAgent);
            Assert.Equal("f=1&g=a%2Bb", LBody);
            Assert.Equal(11, LLength);
        }

        [Fact]
        public void Bridge_ResponseSendsStatusLocationCustomHeadersAndCookies()
        {
            using (TestServer LServer = new TestServer(false))
            {
                LServer.Handler = (ctx, req, resp) =>
                {
                    TInHTTPAppRequest LRequest = new TInHTTPAppRequest(ctx, req, resp);
                    TInHTTPAppResponse LResponse = new TInHTTPAppResponse(LRequest, ctx, req, resp);
                    // Setting the same header name twice keeps only the second value.
                    LResponse.SetCustomHeader("X-One", "1");
                    LResponse.SetCustomHeader("X-One", "2");
                    TStringList LCookies = new TStringList();
                    LCookies.Add("s=a b");
                    // With these arguments the cookie line ends right after the path, and the
                    // blank in "a b" is sent as "+".
                    LResponse.SetCookieField(LCookies, "", "/app", (Borland.Delphi.TDateTime)(-1), false);
                    LResponse.Content = "moved";
                    // The redirect sets status 302 and Location; the content set before it is
                    // still sent, 5 bytes of "moved".
                    LResponse.SendRedirect("/next");
                    LResponse.SendResponse();   // a second send writes nothing more
                };
                string LAnswer = LServer.Exchange("GET / HTTP/1.0\r\n\r\n");
                Assert.StartsWith("HTTP/1.1 302 Moved Temporarily\r\n", LAnswer);
                Assert.Contains("\r\nLocation: /next\r\n", LAnswer);
                Assert.Contains("\r\nX-One: 2\r\n", LAnswer);
                Assert.DoesNotContain("X-One: 1", LAnswer);
                Assert.Contains("\r\nSet-Cookie: s=a+b; path=/app\r\n", LAnswer);
                Assert.Contains("\r\nContent-Length: 5\r\n", LAnswer);
                Assert.EndsWith("\r\n\r\nmoved", LAnswer);
            }
        }

        [Fact]
        public void WebRequestHandler_DisposesOnceWithoutAnExtraList()
        {
            // Passes when the second Dispose returns without throwing.
            TWebRequestHandler LHandler = new TWebRequestHandler(null);
            LHandler.Dispose();
            LHandler.Dispose();   // a second dispose does nothing more
        }

        // ---- field parsing and escaping of the web-broker units ------------------------------

        [Theory]
        [InlineData(true, false, "a=1|b=\"x;y\"|c=A b")]
        [InlineData(false, false, "a=1|b=\"x;y\"|c=%41+b")]
        [InlineData(true, true, "a=1|b=x;y|c=A b")]
        public void ExtractHeaderFields_SplitsOutsideQuotes_DecodesAndStripsOnRequest(bool ADecode, bool AStripQuotes, string AExpected)
        {
            // Fields are split at ';' with ' ' as white space; the quoted "x;y" keeps its
            // semicolon, and the empty field between ";;" is dropped.
            TStringList LList = new TStringList();
            Borland.Vcl.Units.HTTPApp.ExtractHeaderFields(new byte[] { (byte)';' }, new byte[] { (byte)' ' },
                "a=1; b=\"x;y\";;  c=%41+b", LList, ADecode, AStripQuotes);
            // With decoding "%41+b" becomes "A b"; with quote stripping the quotes around x;y go.
            Assert.Equal(AExpected, Lines(LList));
        }

        [Fact]
        public void HTMLEncodeAndDecode_AreInverse_AndAnUnknownEntityIsRejected()
        {
            // Encodes <, >, & and the double quote as named entities; decoding reverses them and
            // also reads a numeric entity, &#65; giving "A".
            string LEncoded = Borland.Vcl.Units.HTTPApp.HTMLEncode("a<b>&\"c");
            Assert.Equal("a&lt;b&gt;&amp;&quot;c", LEncoded);
            Assert.Equal("a<b>&\"c", Borland.Vcl.Units.HTTPApp.HTMLDecode(LEncoded));
            Assert.Equal("xAy", Borland.Vcl.Units.HTTPApp.HTMLDecode("x&#65;y"));
            Assert.Throws<EConvertError>(() => Borland.Vcl.Units.HTTPApp.HTMLDecode("a&zz;"));
        }

        // ---- markup tags --------------------------------------------------------------------

        [Theory]
        [InlineData("DIV", TIWCloseTag.cbTrue, "<div a=\"1\"></div>")]
        [InlineData("BR", TIWCloseTag.cbTrue, "<br a=\"1\">")]          // an HTML single tag never closes
        [InlineData("X", TIWCloseTag.cbSimpleClose, "<x a=\"1\" />")]
        [InlineData("X", TIWCloseTag.cbFalse, "<x a=\"1\">")]
        [InlineData("", TIWCloseTag.cbTrue, "")]                      // no tag: only the content
        public void HTMLTag_RendersItsClosingMode(string ATag, TIWCloseTag AClosing, string AExpected)
        {
            // Makes sure the global controller exists before any tag is built.
            Controller();
            IWHTMLTag.TIWHTMLTag LTag = new IWHTMLTag.TIWHTMLTag(ATag, AClosing);
            LTag.AddStringParam("A", "1");
            Assert.Equal(AExpected, LTag.Render());
        }

        [Fact]
        public void MarkupTag_ParamsAreLowerCasedQuotedAndSkippedWhenEmpty_ContentNests()
        {
            Controller();
            IWHTMLTag.TIWHTMLTag LTag = new IWHTMLTag.TIWHTMLTag("TABLE", TIWCloseTag.cbTrue);
            LTag.AddStringParam("Class", "x y");
            // Parameter names are compared without case and written in lower case, so CLASS
            // replaces Class and the tag shows class="z".
            LTag.AddStringParam("CLASS", "z");        // same name without case: replaces
            LTag.AddStringParam("title", "");          // empty value: no parameter
            // A false boolean parameter is written as "0"; Add writes a bare word such as nowrap.
            LTag.AddBoolParam("b", false);
            LTag.Add("nowrap");
            LTag.Contents.AddText("t", false);
            LTag.Contents.AddTag("TR", false).Contents.AddTag("td", false);
            // Nested tags start on a new line indented two spaces per level; "\r\n" is normalized
            // so the expected text uses "\n".
            string LHtml = LTag.Render().Replace("\r\n", "\n");
            Assert.Equal("<table class=\"z\" b=\"0\" nowrap>t\n  <tr>\n    <td></td></tr></table>", LHtml);
        }

        /// <summary>A child added with its parent set renders once, in its place (not the whole tree again).</summary>
        [Fact]
        public void MarkupTag_ChildWithItsParentSetRendersOnce()
        {
            Controller();
            IWHTMLTag.TIWHTMLTag LTag = new IWHTMLTag.TIWHTMLTag("DIV", TIWCloseTag.cbTrue);
            // The second argument of AddTag sets the child's parent; the child must still appear
            // only once.
            LTag.Contents.AddTag("P", true);
            Assert.Equal("<div>\n  <p></p></div>", LTag.Render().Replace("\r\n", "\n"));
        }

        /// <summary>Script the page is given "once" is in its script once, however often it comes.</summary>
        [Fact]
        public void PageContext_JavaScriptOnceHoldsTheSameCodeOnce()
        {
            IWApplication.TIWApplication LApp = NewApplication();
            IWRenderContext.TIWPageContext40 LContext = new IWRenderContext.TIWPageContext40(LApp);
            try
            {
                LContext.AddToJavaScriptOnce("var a = null;");
                LContext.AddToJavaScriptOnce("var b = null;");
                LContext.AddToJavaScriptOnce("var a = null;");
                string LEOL = IWUtils.Units.IWUtils.DebugEOL;
                // The repeated "var a" is dropped, and the two kept lines stay in first-seen
                // order, each followed by DebugEOL.
                Assert.Equal("var a = null;" + LEOL + "var b = null;" + LEOL, LContext.JavaScript);
            }
            finally
            {
                LContext.Dispose();
                LApp.Dispose();
            }
        }

        [Theory]
        [InlineData(true, false, "a&lt;b&gt; &amp; &quot;q&quot; &#39;<br/>x  y")]
        [InlineData(false, true, "a&lt;b&gt;&nbsp;&amp;&nbsp;&quot;q&quot;&nbsp;&#39;\r\nx&nbsp;&nbsp;y")]
        public void TextToHTML_EscapesMarkupAndConvertsLineBreaksAndSpacesOnRequest(bool AConvertEOLs, bool AConvertSpaces, string AExpected)
        {
            // With line breaks converted, "\r\n" becomes "<br/>" and blanks stay; with spaces
            // converted, each blank becomes "&nbsp;" and the line break stays; both escape <, >,
            // &, " and '.
            Assert.Equal(AExpected, IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance,
                "a<b> & \"q\" '\r\nx  y", AConvertEOLs, AConvertSpaces));
        }

        // ---- sessions -----------------------------------------------------------------------

        static IWApplication.TIWApplication NewApplication()
        {
            Controller();
            // The last argument is the base that ExecAction uses when the controller has no
            // URLBase, as the URLBase test shows with "/req".
            return new IWApplication.TIWApplication(new IWTypes.TIWBrowserType { Browser = IWTypes.TIWBrowser.brIE },
                "UA", "127.0.0.1", "", "", "", new TStringList(), "");
        }

        [Fact]
        public void Sessions_RemoveExpiredTakesOutOnlyIdleSessions_LookupAndTerminateFollowTheStore()
        {
            IWApplication.TIWSessions LSessions = new IWApplication.TIWSessions();
            IWApplication.TIWApplication LFresh = NewApplication();
            IWApplication.TIWApplication LIdle = NewApplication();
            try
            {
                // Adding a session locks it, so each one is unlocked at once before the store is
                // searched.
                LSessions.AddSessionAndLock(LFresh);
                LFresh.Unlock();
                LSessions.AddSessionAndLock(LIdle);
                LIdle.Unlock();
                LFresh.MarkAccess();
                LIdle.MarkAccess();
                // Both sessions were just accessed, so only the one whose timeout is zero minutes
                // counts as expired.
                LIdle.SessionTimeOut = 0;               // idle for 0 minutes is already too long

                TList LExpired = new TList();
                // The expired session is taken out of the store and handed back in LExpired; it is
                // still disposed in finally.
                LSessions.RemoveExpiredSessions(LExpired);
                Assert.Equal(1, LExpired.Count);
                Assert.Same(LIdle, LExpired.get_Items(0));
                Assert.False(LSessions.IsValidSession(LIdle));
                Assert.Null(LSessions.LookupAndLock(LIdle.AppID, 0));

                Assert.Same(LFresh, LSessions.LookupAndLock(LFresh.AppID, 0));
                LFresh.Unlock();
                // Adding a session whose id the store already holds throws.
                Assert.ThrowsAny<IWException.EIWException>(() => LSessions.AddSessionAndLock(LFresh));  // same id twice

                // Terminate reports true for a session it found and false for an unknown id.
                Assert.True(LSessions.Terminate(LFresh.AppID));
                LFresh = null;                          // freed by Terminate
                Assert.False(LSessions.Terminate("no-such-session"));
            }
            finally
            {
                // Only reached when Terminate was not, so the session is taken out of the store
                // and freed here.
                if (LFresh != null)
                    LSessions.Remove(LFresh);
                if (LFresh != null)
                    LFresh.Dispose();
                LIdle.Dispose();
                LSessions.Dispose();
            }
        }

        [Fact]
        public void SessionList_RejectsADuplicateId()
        {
            IWSessionList.TIWSessionList LList = new IWSessionList.TIWSessionList();
            object LSession = new object();
            LList.Add("id1", LSession);
            // A second Add with the same id throws and leaves the first object in place.
            Assert.Throws<IWSessionList.EIWSessionListException>(() => LList.Add("id1", new object()));
            // LookUpAndRemove returns the stored object and removes it, so a later LookUp returns
            // null.
            Assert.Same(LSession, LList.LookUpAndRemove("id1"));
            Assert.Null(LList.LookUp("id1"));
        }

        // ---- server controller settings -----------------------------------------------------

        [Theory]
        [InlineData(600, true)]
        [InlineData(601, false)]
        public void ServerController_SessionTimeoutAcceptsZeroTo600Minutes(int AValue, bool AAccepted)
        {
            IWServerControllerBase.TIWServerControllerBase LController = Controller();
            int LOld = LController.SessionTimeout;
            try
            {
                // A known value first, so a rejected value can be shown to leave 37 unchanged.
                LController.SessionTimeout = 37;
                if (AAccepted)
                {
                    // 600 is accepted; 601 throws and the setting keeps its previous value.
                    LController.SessionTimeout = AValue;
                    Assert.Equal(AValue, LController.SessionTimeout);
                }
                else
                {
                    Assert.ThrowsAny<Exception>(() => LController.SessionTimeout = AValue);
                    Assert.Equal(37, LController.SessionTimeout);
                }
            }
            finally
            {
                LController.SessionTimeout = LOld;
            }
        }

        [Theory]
        [InlineData("/ctl", IWServerControllerBase.TIWSessionTrackingMethod.tmURL, "/ctl/EXEC/0/{0}")]
        [InlineData("", IWServerControllerBase.TIWSessionTrackingMethod.tmURL, "/req/EXEC/0/{0}")]
        [InlineData("/ctl", IWServerControllerBase.TIWSessionTrackingMethod.tmCookie, "/ctl/EXEC")]
        public void ServerController_URLBaseOverridesTheRequests_AndTrackingShapesTheExecAction(string AURLBase,
            IWServerControllerBase.TIWSessionTrackingMethod ATracking, string AExpected)
        {
            IWServerControllerBase.TIWServerControllerBase LController = Controller();
            string LOldBase = LController.URLBase;
            IWServerControllerBase.TIWSessionTrackingMethod LOldTracking = LController.SessionTrackingMethod;
            IWApplication.TIWApplication LApp = null;
            try
            {
                // A controller URLBase replaces the application's own "/req"; only with an empty
                // URLBase does "/req" appear in ExecAction.
                LController.URLBase = AURLBase;
                // URL tracking puts EXEC, 0 and the session id in the path; cookie tracking leaves
                // plain EXEC.
                LController.SessionTrackingMethod = ATracking;
                LApp = new IWApplication.TIWApplication(new IWTypes.TIWBrowserType { Browser = IWTypes.TIWBrowser.brIE },
                    "UA", "127.0.0.1", "", "", "", new TStringList(), "/req");
                Assert.Equal(string.Format(AExpected, LApp.AppID), LApp.ExecAction);
            }
            finally
            {
                if (LApp != null)
                    LApp.Dispose();
                LController.URLBase = LOldBase;
                LController.SessionTrackingMethod = LOldTracking;
            }
        }

        /// <summary>A controller of the start project's kind with its own class reference, as the compiler makes one.</summary>
        public class TClassRefController : Start.TIWServerController
        {
            public TClassRefController(System.ComponentModel.Component AOwner) : base(AOwner) { }

            /// <summary>
            /// Its avp instance is what the test registers; it records TClassRefController as the
            /// type and its Create builds a TClassRefController.
            /// </summary>
            public new class mm : IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase
            {
                public static new mm avp = new mm();
                public mm() { FInstanceTypeHandle = typeof(TClassRefController).TypeHandle; }
                public override object Create(System.ComponentModel.Component AOwner) { return new TClassRefController(AOwner); }
            }
        }

        [Fact]
        public void ServerController_RegisteredByClassReference_IsCreatedFromIt()
        {
            IWServerControllerBase.TIWServerControllerBase LController = Controller();
            var LClass = IWGlobal.Units.IWGlobal.GServerControllerClass;
            Type LType = IWGlobal.Units.IWGlobal.GServerControllerClass_NET;
            try
            {
                // Cleared so that only the class reference registered next is left for
                // GAppModeInit to create the controller from.
                IWGlobal.Units.IWGlobal.GServerControllerClass_NET = null;
                IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(TClassRefController.mm.avp);
                IWGlobal.Units.IWGlobal.GAppModeInit(null);
                Assert.IsType<TClassRefController>(IWGlobal.Units.IWGlobal.GServerController);
            }
            finally
            {
                // Freed here: left to the finalizer, its Dispose would clear the global controller under a later test.
                if (IWGlobal.Units.IWGlobal.GServerController != LController) IWGlobal.Units.IWGlobal.GServerController?.Dispose();
                // Every global the test touched is put back so later tests find the shared
                // controller again.
                IWGlobal.Units.IWGlobal.GServerControllerClass = LClass;
                IWGlobal.Units.IWGlobal.GServerControllerClass_NET = LType;
                IWGlobal.Units.IWGlobal.GServerController = LController;
            }
        }

        /// <summary>An internal routine of the internet date parser (InDotNetGlobal), called by name.</summary>
        static object InternetDateRoutine(string AName, params object[] AArgs) =>
            typeof(InDotNetGlobal.Units.InDotNetGlobal).GetMethod(AName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, AArgs);

        [Fact]
        public void InternetDate_ADayNumberIsNeitherMonthNorWeekday()
        {
            // "06" is neither a month name nor a weekday name, and both routines return 0 for it.
            Assert.Equal((byte)0, InternetDateRoutine("StrToMonth", "06"));
            Assert.Equal((byte)0, InternetDateRoutine("StrToDay", "06"));
        }

        [Fact]
        public void InternetDate_OffsetFromUTCIsTheMachinesOwn()
        {
            // The offset is a TDateTime, counted in days, so it is compared with the local UTC
            // offset in days to six decimal places.
            Assert.Equal(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalDays, (double)(Borland.Delphi.TDateTime)InternetDateRoutine("OffsetFromUTC"), 6);
        }
    }
}
