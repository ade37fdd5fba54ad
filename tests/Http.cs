using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program's standalone server as start/ joins it (started once for all tests, on
    /// 127.0.0.1 and a free port without a licence key), and a browser's requests to it.
    /// </summary>
    static class Http
    {
        public const string Browser = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-US; rv:1.8.1) Gecko/20061010 Firefox/2.0";

        static readonly Lazy<string> GStartURL = new Lazy<string>(StartServer);

        public static string StartURL => GStartURL.Value;

        /// <summary>
        /// What the program's Main and main window do, without the window: register the server
        /// controller and the main form, then create the standalone server, which creates the
        /// controller and starts the HTTP server.
        /// </summary>
        static string StartServer()
        {
            IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(typeof(Start.TIWServerController));
            Start.TIWForm1.SetAsMainForm(typeof(Start.TIWForm1));
            var LServer = new IWStandAloneServer.TIWStandAloneServer(null);
            Assert.True(LServer.Initalized);
            return LServer.StartURL(false, false, "");
        }

        public static string URL(string APath) => new Uri(new Uri(StartURL), APath).ToString();

        /// <summary>A request to the server (a path or a whole URL); the body, if any, is posted with its content type.</summary>
        public static HttpWebResponse Request(string AURL, byte[] ABody = null, string AContentType = "application/x-www-form-urlencoded", string AUserAgent = Browser)
        {
            var LRequest = (HttpWebRequest)WebRequest.Create(AURL.StartsWith("http") ? AURL : URL(AURL));
            LRequest.UserAgent = AUserAgent;
            LRequest.KeepAlive = false;
            LRequest.ServicePoint.Expect100Continue = false;
            if (ABody != null)
            {
                LRequest.Method = "POST";
                LRequest.ContentType = AContentType;
                LRequest.ContentLength = ABody.Length;
                using (Stream S = LRequest.GetRequestStream()) S.Write(ABody, 0, ABody.Length);
            }
            try { return (HttpWebResponse)LRequest.GetResponse(); }
            catch (WebException E) when (E.Response != null) { return (HttpWebResponse)E.Response; }
        }

        public static byte[] Bytes(HttpWebResponse AResponse)
        {
            using (AResponse)
            using (var M = new MemoryStream())
            {
                AResponse.GetResponseStream().CopyTo(M);
                return M.ToArray();
            }
        }

        /// <summary>The page at AURL; with APost, the page that answers that urlencoded post.</summary>
        public static string Send(string AURL, string APost = null, string AUserAgent = Browser)
        {
            using (var LResponse = Request(AURL, APost == null ? null : Encoding.UTF8.GetBytes(APost), AUserAgent: AUserAgent))
            using (var R = new StreamReader(LResponse.GetResponseStream()))
                return R.ReadToEnd();
        }

        public static HttpStatusCode Status(string AURL)
        {
            using (var R = Request(AURL)) return R.StatusCode;
        }

        /// <summary>
        /// A new browser session: the start URL's page (the browser's window size goes back to the
        /// form's action), then the first form, AMainForm where given (start/'s TIWForm1 otherwise).
        /// </summary>
        public static string OpenSession(out string ASessionID, Type AMainForm = null)
        {
            string LStartURL = StartURL; // the server's start registers start/'s main form
            if (AMainForm != null) IWAppForm.TIWAppForm.SetAsMainForm(AMainForm);
            string LPage;
            try
            {
                string LStart = Send(LStartURL);
                ASessionID = Regex.Match(LStart, "name=\"IW_SessionID_\" value=\"([^\"]+)\"").Groups[1].Value;
                string LAction = Regex.Match(LStart, "action=\"([^\"]+)\"").Groups[1].Value;
                Assert.NotEqual("", ASessionID);
                LPage = Send(URL(LAction), "IW_width=800&IW_height=600&IW_SessionID_=" + ASessionID + "&IW_TrackID_=0");
            }
            finally { if (AMainForm != null) IWAppForm.TIWAppForm.SetAsMainForm(typeof(Start.TIWForm1)); }
            // Without a licence key the program now and then answers with its evaluation notice
            // first; a user follows its Continue link to the form.
            Match LContinue = Regex.Match(LPage, "<A HREF=\"([^\"]+)\">Continue</A>");
            return LContinue.Success ? Send(URL(LContinue.Groups[1].Value)) : LPage;
        }
    }
}
