/*
 * Drives the running server the way a browser would. Each test opens sessions through
 * Http.OpenSession, which starts the shared server on first use, then reads or posts pages over
 * plain HTTP. Pages are checked only as strings, so a change to the rendered markup (quoting,
 * attribute order) breaks these tests.
 */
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
        [Fact]
        public void StartURLRendersTheMainForm()
        {
            Assert.StartsWith("http://127.0.0.1:", Http.StartURL);
            string LPage = Http.OpenSession(out string LSessionID);
            Assert.Contains("value=\"TIWForm1\"", LPage);
            Assert.Matches("id=\"IWLABEL1\">IWLabel1</span>", LPage);
            Assert.Contains("name=\"IWEDIT1\"", LPage);
            Assert.Contains("name=\"IWBUTTON1\"", LPage);
            Assert.Contains("/EXEC/1/" + LSessionID, LPage);
            Assert.Contains("<span style=\"text-align:left;\" class=\"IWLABEL1CSS\"", LPage);
            // Every script the page names is one the server registered (a name it does not know gets 500).
            Uri LBase = new Uri(Http.StartURL);
            MatchCollection LScripts = Regex.Matches(LPage, "<script type=\"text/javascript\" src=\"([^\"]+)\"");
            // Each script path is resolved against the start URL and put on both sides of the
            // assert, so a failure names the script that did not return 200.
            Assert.True(LScripts.Count >= 4);
            foreach (Match M in LScripts)
                Assert.Equal(M.Groups[1].Value + " 200", M.Groups[1].Value + " " + (int)Http.Status(new Uri(LBase, M.Groups[1].Value).ToString()));
        }

        [Fact]
        public void ButtonSubmitPutsTheEditTextInTheLabelOfThatSession()
        {
            Http.OpenSession(out string LSessionID);
            // The second session is the control: both sessions start with the label's design-time
            // text.
            Http.OpenSession(out string LOtherID);
            Assert.NotEqual(LSessionID, LOtherID);
            Uri LBase = new Uri(Http.StartURL);
            // IWBUTTON1 is named as the submitting control, and the urlencoded '+' decodes to the
            // space the label shows. Track 1 matches the /EXEC/1/ action the first page rendered.
            string LPage = Http.Send(new Uri(LBase, "/EXEC/1/" + LSessionID).ToString(),
                "IWEDIT1=Hello+there&IWBUTTON1=&IW_MainPageSubmitControl=IWBUTTON1&IW_FormId_=TIWForm1&IW_TrackID_=1&IW_SessionID_=" + LSessionID);
            Assert.Contains("id=\"IWLABEL1\">Hello there</span>", LPage);
            // The other browser's session keeps its own label.
            string LOther = Http.Send(new Uri(LBase, "/EXEC/1/" + LOtherID).ToString(), "IW_TrackID_=1&IW_SessionID_=" + LOtherID);
            Assert.Contains("id=\"IWLABEL1\">IWLabel1</span>", LOther);
        }

        [Fact]
        public void UnknownSessionGetsTheProgramsOwnPage()
        {
            Uri LBase = new Uri(Http.StartURL);
            // A made-up session ID gets the program's error page, written by script into the top
            // window, instead of a form.
            string LPage = Http.Send(new Uri(LBase, "/EXEC/1/nosuchsession").ToString(), "IW_TrackID_=1");
            Assert.Contains("IWTop().document.writeln('<html><head><title>", LPage);
            Assert.DoesNotContain("IWLABEL1", LPage);
        }
    }
}
