using System.ComponentModel;
using System.Text.RegularExpressions;
using IWAppForm;
using IWCompEdit;
using IWCompMemo;
using Xunit;

namespace Tests
{
    /// <summary>A form in partial update mode: its main form sits in a hidden frame the page loads.</summary>
    public class TPartialForm : TIWAppForm
    {
        public TPartialForm(Component AOwner) : base(AOwner)
        {
            UpdateMode = IWTypes.TIWFormUpdateMode.umPartial;
            new TIWEdit(this) { Name = "IWEdit1", Parent = this };
        }
    }

    /// <summary>A form with a required memo and a required edit.</summary>
    public class TRequiredForm : TIWAppForm
    {
        public TRequiredForm(Component AOwner) : base(AOwner)
        {
            new TIWMemo(this) { Name = "IWMemo1", Parent = this, Required = true };
            new TIWEdit(this) { Name = "IWEdit1", Parent = this, Top = 100, Required = true };
        }
    }

    /// <summary>What the page scripts rest on, over HTTP.</summary>
    public class PageScriptTests
    {
        [Fact]
        public void PartialUpdateFrameIsServedAsAPage()
        {
            Assert.NotEmpty(Http.StartURL);
            string LPage = Http.OpenSession(out string LSessionID, typeof(TPartialForm));
            string LFrame = Regex.Match(LPage, "<iframe src=\"([^\"]+)\" id=\"IW_FileUpload\"").Groups[1].Value;
            var LResponse = Http.Request(LFrame);
            Assert.Equal("text/html", LResponse.ContentType);
            Assert.Contains("<form name=\"mainform\"", System.Text.Encoding.UTF8.GetString(Http.Bytes(LResponse)));
        }

        /// <summary>Each required field's check in Validate names a control object the page declares.</summary>
        [Fact]
        public void RequiredChecksNameDeclaredObjects()
        {
            string LPage = Http.OpenSession(out string LSessionID, typeof(TRequiredForm));
            MatchCollection LChecks = Regex.Matches(Regex.Match(LPage, "function Validate\\(\\) \\{(.*?)return true;\\}", RegexOptions.Singleline).Groups[1].Value, @"(\w+)\.value\.length");
            Assert.Equal(2, LChecks.Count);
            foreach (Match M in LChecks) Assert.Contains("var " + M.Groups[1].Value + " = null;", LPage);
        }

        /// <summary>A hooked event handler (a TIWImage's mouse-down: ImageClick(this.name, ...)) runs with its element as this.</summary>
        [Fact]
        public void HookedHandlersRunOnTheirElement()
        {
            string LPage = Http.OpenSession(out string LSessionID, typeof(TRequiredForm));
            Assert.Contains("LHandlers[i].call(this, AEvent)", Http.Send(Regex.Match(LPage, "src=\"(/js/IWCL.js[^\"]*)\"").Groups[1].Value));
        }

        /// <summary>A partial update asks the page to enable history where the server controller has it on.</summary>
        [Fact]
        public void PartialUpdateEnablesHistoryWhenItIsOn()
        {
            string LPage = Http.OpenSession(out string LSessionID, typeof(TPartialForm));
            string LFrame = Http.Send(Regex.Match(LPage, "<iframe src=\"([^\"]+)\" id=\"IW_FileUpload\"").Groups[1].Value);
            string LTrack = Regex.Match(LFrame, "/UPDATE/(\\d+)/").Groups[1].Value;
            var LController = IWGlobal.Units.IWGlobal.GServerController;
            bool LHistory = LController.HistoryEnabled;
            LController.HistoryEnabled = true;
            try
            {
                string LAnswer = Http.Send(Http.URL("/UPDATE/" + LTrack + "/" + LSessionID), "IWEDIT1=x&IW_FormId_=TPartialForm&IW_TrackID_=" + LTrack + "&IW_SessionID_=" + LSessionID);
                Assert.Contains("IWTop().IWEnableHistory();", LAnswer);
            }
            finally { LController.HistoryEnabled = LHistory; }
        }
    }
}
