using System.ComponentModel;
using System.Text.RegularExpressions;
using IWAppForm;
using IWCompEdit;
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
    }
}
