using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Borland.Vcl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The framework under the example ASP.NET host (example/AspNetHost): each test deploys an
    /// application folder (bin/ with the application's assemblies, and web.config mapping every
    /// request to the framework's handler factory) and drives it over HTTP as a browser does, with
    /// the Host 127.0.0.1 that the evaluation mode asks for.
    /// </summary>
    public class AspNetHostTests
    {
        /// <summary>Deploys this test's assemblies as an application folder named AMode and serves it.</summary>
        static string Serve(string AMode)
        {
            // The GUID gives each call its own parent directory, so tests never share a folder,
            // while the last segment is AMode because Unit switches on exactly that folder name.
            string LFolder = Path.Combine(Path.GetTempPath(), "aspnethost-" + Guid.NewGuid().ToString("N"), AMode);
            string LBin = Path.Combine(LFolder, "bin");
            Directory.CreateDirectory(LBin);
            // CodeBase is a file URI, and LocalPath turns it into a path whose directory holds the
            // test assembly and its dependencies.
            string LHere = Path.GetDirectoryName(new Uri(typeof(AspNetHostTests).Assembly.CodeBase).LocalPath);
            // Only .dll and .exe files are copied, which puts this assembly (with TPageForm1,
            // TWebModule1 and Unit) and what it references into bin.
            foreach (string F in Directory.GetFiles(LHere))
                if (F.EndsWith(".dll") || F.EndsWith(".exe")) File.Copy(F, Path.Combine(LBin, Path.GetFileName(F)));
            // With verb and path both "*", every request, including scripts and images, reaches
            // the handler factory in the WebComponents assembly.
            File.WriteAllText(Path.Combine(LFolder, "web.config"),
                "<configuration><system.web><httpHandlers><add verb=\"*\" path=\"*\" type=\"Borland.Vcl.TDotNETFactory, WebComponents\" />" +
                "</httpHandlers></system.web></configuration>");
            // Callers append relative paths such as "EXEC/1/" + id or "TPageForm1" directly to
            // this URL.
            return new AspNetHost.Server(LFolder, 0).URL;
        }

        static HttpWebResponse Request(string AURL, byte[] ABody = null, string AContentType = "application/x-www-form-urlencoded")
        {
            var R = (HttpWebRequest)WebRequest.Create(AURL);
            R.Host = "127.0.0.1";
            R.UserAgent = Http.Browser;
            // Keep-alive is off, so each request uses its own connection and no pooled connection
            // carries over between tests.
            R.KeepAlive = false;
            // A body makes the request a POST with the given content type, and without one it
            // stays a GET.
            if (ABody != null)
            {
                R.Method = "POST";
                R.ContentType = AContentType;
                using (Stream S = R.GetRequestStream()) S.Write(ABody, 0, ABody.Length);
            }
            // GetResponse throws for error statuses such as 500, and the filter returns the
            // attached response so tests can assert on status and body; failures with no response
            // still propagate.
            try { return (HttpWebResponse)R.GetResponse(); }
            catch (WebException E) when (E.Response != null) { return (HttpWebResponse)E.Response; }
        }

        static string Send(string AURL, string APost = null)
        {
            // A null post string sends a GET, and otherwise the string is sent as UTF-8.
            using (var R = Request(AURL, APost == null ? null : Encoding.UTF8.GetBytes(APost)))
            using (var S = new StreamReader(R.GetResponseStream())) return S.ReadToEnd();
        }

        /// <summary>
        /// The regex captures the text after id="IWLABEL1"&gt; up to the next '&lt;', so a label
        /// with the text "Hello there" yields "Hello there". With no match the result is the empty
        /// string.
        /// </summary>
        static string Label(string APage) => Regex.Match(APage, "id=\"IWLABEL1\">([^<]*)").Groups[1].Value;

        /// <summary>A browser's session in application mode: the start page, then the main form.</summary>
        static string OpenSession(string AURL, out string AID)
        {
            string LStart = Send(AURL);
            // The start page carries the new session's ID in a hidden field.
            AID = Regex.Match(LStart, "name=\"IW_SessionID_\" value=\"([^\"]+)\"").Groups[1].Value;
            string LAction = Regex.Match(LStart, "action=\"([^\"]+)\"").Groups[1].Value;
            // The start page must post back to track 0 of this session.
            Assert.Equal("/EXEC/0/" + AID, LAction);
            // The post carries the window size, session ID and track 0, as a browser's start page
            // posts them.
            string LPage = Send(new Uri(new Uri(AURL), LAction).ToString(), "IW_width=800&IW_height=600&IW_SessionID_=" + AID + "&IW_TrackID_=0");
            Match LContinue = Regex.Match(LPage, "<A HREF=\"([^\"]+)\">Continue</A>");
            // A Continue link, when present, is followed relative to the base URL, and otherwise
            // the post's reply is already the main form.
            return LContinue.Success ? Send(new Uri(new Uri(AURL), LContinue.Groups[1].Value).ToString()) : LPage;
        }

        [Fact]
        public void ApplicationModeRendersAndPostsInEachBrowsersSession()
        {
            string LURL = Serve("application");
            string LPage = OpenSession(LURL, out string LID);
            Assert.Contains("name=\"IWEDIT1\"", LPage);
            Assert.Equal("IWLabel1", Label(LPage));
            // A second session opened on the same URL must get a different ID.
            string LOther = OpenSession(LURL, out string LOtherID);
            Assert.NotEqual(LID, LOtherID);
            // "Hello+there" is the URL-encoded text, and the click copies it into the label of
            // this session only.
            LPage = Send(LURL + "EXEC/1/" + LID, "IWEDIT1=Hello+there&IWBUTTON1=&IW_MainPageSubmitControl=IWBUTTON1&IW_FormId_=TIWForm1&IW_TrackID_=1&IW_SessionID_=" + LID);
            Assert.Equal("Hello there", Label(LPage));
            // The other session posts no edit value and must still show the default caption, so
            // the two sessions keep separate form state.
            Assert.Equal("IWLabel1", Label(Send(LURL + "EXEC/1/" + LOtherID, "IW_TrackID_=1&IW_SessionID_=" + LOtherID)));
        }

        [Fact]
        public void ApplicationModePostLongerThan32KReachesTheForm()
        {
            string LURL = Serve("application");
            OpenSession(LURL, out string LID);
            // 40000 characters make the body larger than 32K (32768 bytes), and the edit field is
            // placed last so its whole value must arrive.
            string LText = new string('a', 40000);
            Assert.Equal(LText, Label(Send(LURL + "EXEC/1/" + LID, "IWBUTTON1=&IW_MainPageSubmitControl=IWBUTTON1&IW_FormId_=TIWForm1&IW_TrackID_=1&IW_SessionID_=" + LID + "&IWEDIT1=" + LText)));
        }

        [Fact]
        public void PageModeFormRendersPostsAndServesItsScripts()
        {
            string LURL = Serve("page");
            // In page mode the form is addressed by its class name as the path.
            string LPage = Send(LURL + "TPageForm1");
            Assert.Equal("IWLabel1", Label(LPage));
            // Each root-relative src in the page is requested with its leading '/' removed, and
            // each must answer 200.
            foreach (Match M in Regex.Matches(LPage, "src=\"(/[^\"]+)\""))
                using (var R = Request(LURL + M.Groups[1].Value.Substring(1))) Assert.Equal(HttpStatusCode.OK, R.StatusCode);
            using (var R = Request(LURL + "gfx/Tp.gif"))
            {
                Assert.Equal(HttpStatusCode.OK, R.StatusCode);
                Assert.Equal("image/gif", R.ContentType);   // as application mode sends it
            }
            // A browser's multipart post: its fields reach the form.
            string LBoundary = "----b1";
            string LBody = "";
            foreach (var F in new[] { "IWEDIT1=Hello page", "IWBUTTON1=", "IW_MainPageSubmitControl=IWBUTTON1", "IW_FormId_=TPageForm1" })
                LBody += "--" + LBoundary + "\r\nContent-Disposition: form-data; name=\"" + F.Split('=')[0] + "\"\r\n\r\n" + F.Split('=')[1] + "\r\n";
            LBody += "--" + LBoundary + "--\r\n";
            using (var R = Request(LURL + "TPageForm1", Encoding.UTF8.GetBytes(LBody), "multipart/form-data; boundary=" + LBoundary))
            using (var S = new StreamReader(R.GetResponseStream()))
                Assert.Equal("Hello page", Label(S.ReadToEnd()));
        }

        [Fact]
        public void WebModuleActionsAnswerAndOnExceptionRuns()
        {
            string LURL = Serve("module");
            // The /hello action answers with the name query field appended.
            Assert.Equal("Hello you", Send(LURL + "hello?name=you"));
            // The /fail action throws, OnException writes the body, and the response comes back
            // with status 500.
            using (var R = Request(LURL + "fail"))
            using (var S = new StreamReader(R.GetResponseStream()))
            {
                Assert.Equal(HttpStatusCode.InternalServerError, R.StatusCode);
                Assert.Equal("OnException: boom", S.ReadToEnd());
            }
        }

        [Fact]
        public void DotNetStringListAsIList()
        {
            // Insert(0, "b") shifts "a" to index 1, and Remove("b") by value shifts it back to 0.
            IList L = new IWNetClasses.TDotNetStringList();
            L.Add("a");
            L.Insert(0, "b");
            Assert.Equal(1, L.IndexOf("a"));
            Assert.True(L.Contains("b"));
            L.Remove("b");
            Assert.Equal(0, L.IndexOf("a"));
        }
    }

    /// <summary>A page-mode form: a label, an edit and a button whose click puts the edit's text into the label.</summary>
    public class TPageForm1 : IWNETPageForms.TIWPageForm
    {
        public IWCompLabel.TIWLabel IWLabel1;
        public IWCompEdit.TIWEdit IWEdit1;
        public IWCompButton.TIWButton IWButton1;

        public TPageForm1(Component AOwner) : base(AOwner)
        {
            // Each control is owned and parented by the form, and it renders with an upper-cased
            // id or field name (IWLABEL1, IWEDIT1) that the tests match.
            IWLabel1 = new IWCompLabel.TIWLabel(this) { Name = "IWLabel1", Parent = this, Left = 24, Top = 24, Caption = "IWLabel1" };
            IWEdit1 = new IWCompEdit.TIWEdit(this) { Name = "IWEdit1", Parent = this, Left = 24, Top = 56 };
            IWButton1 = new IWCompButton.TIWButton(this) { Name = "IWButton1", Parent = this, Left = 24, Top = 88, Caption = "IWButton1" };
            // The click copies the edit's current text into the label caption, which is what Label
            // reads back.
            IWButton1.OnClick = S => IWLabel1.Caption = IWEdit1.Text;
        }
    }

    /// <summary>A web module with an action that answers and one that throws, and an OnException handler.</summary>
    public class TWebModule1 : TWebModule
    {
        public TWebModule1(Component AOwner) : base(AOwner)
        {
            TWebActionItem A = Actions.Add();
            A.PathInfo = "/hello";
            // Setting H to true marks the request as handled by this action.
            A.set_OnAction((object S, TWebRequest Rq, TWebResponse Rs, ref bool H) => { Rs.Content = "Hello " + Rq.QueryFields.get_Values("name"); H = true; });
            A = Actions.Add();
            A.PathInfo = "/fail";
            A.set_OnAction((object S, TWebRequest Rq, TWebResponse Rs, ref bool H) => throw new Exception("boom"));
            // OnException replaces the response content with the exception's message, so the /fail
            // request answers "OnException: boom".
            set_OnException((object S, Exception E, ref bool H) => Response.Content = "OnException: " + E.Message);
        }
    }
}

namespace Tests.AspNetApplication
{
    /// <summary>
    /// The applications' project unit (what a project's main block does), run by the handler factory
    /// in each application folder: its folder's name tells which application it is.
    /// </summary>
    public class Unit
    {
        static Unit()
        {
            // The static constructor runs once per AppDomain, so each application folder is set up
            // once. Trimming a trailing '/' lets GetFileName return the folder name, turning
            // "/tmp/x/application/" into "application". Any other name sets nothing up.
            switch (Path.GetFileName(HttpRuntime.AppDomainAppPath.TrimEnd('/')))
            {
                case "application":
                    // The server controller class is registered before the main form.
                    IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(typeof(Start.TIWServerController));
                    Start.TIWForm1.SetAsMainForm(typeof(Start.TIWForm1));
                    break;
                case "page":
                    IWNETPageModeInit.Units.IWNETPageModeInit.IWRun();
                    break;
                case "module":
                    object LModule = null;
                    // CreateForm gets TWebModule1 as a class reference, and the created module is
                    // returned through LModule.
                    Borland.Vcl.Units.WebBroker.Application.CreateForm((Borland.Delphi.TClassReference)Borland.Delphi.TClass.ForType(typeof(TWebModule1)), ref LModule);
                    break;
            }
        }
    }
}
