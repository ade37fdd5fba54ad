using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program as start/ joins it: its standalone server (HTTP server, web-broker bridge,
    /// TIWServer, sessions) serving start/'s main form TIWForm1 over HTTP on 127.0.0.1.
    /// </summary>
    public class StartTests
    {
        const string Browser = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.8.1) Gecko/20061010 Firefox/2.0";

        static readonly Lazy<string> GStartURL = new Lazy<string>(StartServer);

        /// <summary>
        /// What the program's Main and main window do, without the window: register the server
        /// controller and the main form, then create the standalone server, which creates the
        /// controller and starts the HTTP server (without a licence key: on 127.0.0.1, a free port).
        /// </summary>
        static string StartServer()
        {
            IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(typeof(Start.TIWServerController));
            Start.TIWForm1.SetAsMainForm(typeof(Start.TIWForm1));
            var LServer = new IWStandAloneServer.TIWStandAloneServer(null);
            Assert.True(LServer.Initalized);
            return LServer.StartURL(false, false, "");
        }

        static string Send(string AURL, string APost = null)
        {
            var LRequest = (HttpWebRequest)WebRequest.Create(AURL);
            LRequest.UserAgent = Browser;
            LRequest.KeepAlive = false;
            LRequest.ServicePoint.Expect100Continue = false;
            if (APost != null)
            {
                byte[] LBody = Encoding.ASCII.GetBytes(APost);
                LRequest.Method = "POST";
                LRequest.ContentType = "application/x-www-form-urlencoded";
                LRequest.ContentLength = LBody.Length;
                using (Stream S = LRequest.GetRequestStream()) S.Write(LBody, 0, LBody.Length);
            }
            HttpWebResponse LResponse;
            try { LResponse = (HttpWebResponse)LRequest.GetResponse(); }
            catch (WebException E) when (E.Response != null) { LResponse = (HttpWebResponse)E.Response; }
            using (LResponse)
            using (var R = new StreamReader(LResponse.GetResponseStream()))
                return R.ReadToEnd();
        }

        /// <summary>The start URL's page (the browser's window size goes back to the form's action), then the main form.</summary>
        static string OpenSession(out string ASessionID)
        {
            string LStart = Send(GStartURL.Value);
            ASessionID = Regex.Match(LStart, "name=\"IW_SessionID_\" value=\"([^\"]+)\"").Groups[1].Value;
            string LAction = Regex.Match(LStart, "action=\"([^\"]+)\"").Groups[1].Value;
            Assert.NotEqual("", ASessionID);
            Uri LBase = new Uri(GStartURL.Value);
            string LPage = Send(new Uri(LBase, LAction).ToString(), "IW_width=800&IW_height=600&IW_SessionID_=" + ASessionID + "&IW_TrackID_=0");
            // Without a licence key the program now and then answers with its evaluation notice
            // first; a user follows its Continue link to the form.
            Match LContinue = Regex.Match(LPage, "<A HREF=\"([^\"]+)\">Continue</A>");
            return LContinue.Success ? Send(new Uri(LBase, LContinue.Groups[1].Value).ToString()) : LPage;
        }

        [Fact]
        public void StartURLRendersTheMainForm()
        {
            Assert.StartsWith("http://127.0.0.1:", GStartURL.Value);
            string LPage = OpenSession(out string LSessionID);
            Assert.Contains("value=\"TIWForm1\"", LPage);
            Assert.Matches("id=\"IWLABEL1\">IWLabel1</span>", LPage);
            Assert.Contains("name=\"IWEDIT1\"", LPage);
            Assert.Contains("name=\"IWBUTTON1\"", LPage);
            Assert.Contains("/EXEC/1/" + LSessionID, LPage);
            Assert.Contains("<span style=\"text-align:left;\" class=\"IWLABEL1CSS\"", LPage);
            // Every script the page names is one the server registered (a name it does not know gets 500).
            Uri LBase = new Uri(GStartURL.Value);
            MatchCollection LScripts = Regex.Matches(LPage, "<script type=\"text/javascript\" src=\"([^\"]+)\"");
            Assert.True(LScripts.Count >= 4);
            foreach (Match M in LScripts)
                Assert.Equal(M.Groups[1].Value + " 200", M.Groups[1].Value + " " + (int)Status(new Uri(LBase, M.Groups[1].Value).ToString()));
        }

        static HttpStatusCode Status(string AURL)
        {
            var LRequest = (HttpWebRequest)WebRequest.Create(AURL);
            LRequest.UserAgent = Browser;
            LRequest.KeepAlive = false;
            try { using (var R = (HttpWebResponse)LRequest.GetResponse()) return R.StatusCode; }
            catch (WebException E) when (E.Response != null) { using (var R = (HttpWebResponse)E.Response) return R.StatusCode; }
        }

        [Fact]
        public void ButtonSubmitPutsTheEditTextInTheLabelOfThatSession()
        {
            OpenSession(out string LSessionID);
            OpenSession(out string LOtherID);
            Assert.NotEqual(LSessionID, LOtherID);
            Uri LBase = new Uri(GStartURL.Value);
            string LPage = Send(new Uri(LBase, "/EXEC/1/" + LSessionID).ToString(),
                "IWEDIT1=Hello+there&IWBUTTON1=&IW_MainPageSubmitControl=IWBUTTON1&IW_FormId_=TIWForm1&IW_TrackID_=1&IW_SessionID_=" + LSessionID);
            Assert.Contains("id=\"IWLABEL1\">Hello there</span>", LPage);
            // The other browser's session keeps its own label.
            string LOther = Send(new Uri(LBase, "/EXEC/1/" + LOtherID).ToString(), "IW_TrackID_=1&IW_SessionID_=" + LOtherID);
            Assert.Contains("id=\"IWLABEL1\">IWLabel1</span>", LOther);
        }

        [Fact]
        public void UnknownSessionGetsTheProgramsOwnPage()
        {
            Uri LBase = new Uri(GStartURL.Value);
            string LPage = Send(new Uri(LBase, "/EXEC/1/nosuchsession").ToString(), "IW_TrackID_=1");
            Assert.Contains("IWTop().document.writeln('<html><head><title>", LPage);
            Assert.DoesNotContain("IWLABEL1", LPage);
        }
    }
}
