// Pictures, cache files, files of the Files folder and uploads, as a browser gets and sends them
// through the program's standalone server (tests/Http.cs).
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Borland.Vcl;
using IWAppForm;
using IWAppForm32;
using IWCompButton;
using IWCompEdit;
using IWCompButton32;
using IWCompEdit32;
using IWCompLabel;
using IWCompLabel32;
using IWExtCtrls;
using Xunit;

namespace Tests
{
    /// <summary>A form with a picture written as JPEG and one written as GIF.</summary>
    public class TFilesImageForm : TIWAppForm
    {
        /// <summary>
        /// Both images get the same picture; only the GIF one sets an output type, so the other is
        /// written as JPEG.
        /// </summary>
        public TFilesImageForm(Component AOwner) : base(AOwner)
        {
            new TIWImage(this) { Name = "IWImageJpg", Parent = this, Left = 8, Top = 8, Width = 20, Height = 10 }.Picture.Graphic = Picture();
            new TIWImage(this) { Name = "IWImageGif", Parent = this, Left = 8, Top = 40, Width = 20, Height = 10, OutputType = TIWImageOutput.ioGIF }.Picture.Graphic = Picture();
        }

        /// <summary>
        /// A 20 × 10 bitmap with its left half, 10 × 10, filled red.
        /// </summary>
        static TBitmap Picture()
        {
            var b = new TBitmap { Width = 20, Height = 10 };
            b.Canvas.Brush.Color = TColor.clRed;
            b.Canvas.FillRect(new TRect(0, 0, 10, 10));
            return b;
        }
    }

    /// <summary>An HTML 3.2 form with two upload controls, an edit and a button that saves both uploads.</summary>
    public class TFilesUploadForm : TIWAppForm32
    {
        /// <summary>
        /// The folder the click saves into; the test sets it before posting, since the form is
        /// created by the server.
        /// </summary>
        public static string GSaved;

        public TFilesUploadForm(Component AOwner) : base(AOwner)
        {
            var f1 = new TIWFile32(this) { Name = "IWFile1", Parent = this };
            var f2 = new TIWFile32(this) { Name = "IWFile2", Parent = this, Top = 40 };
            var e = new TIWEdit32(this) { Name = "IWEdit1", Parent = this, Top = 80 };
            var l = new TIWLabel32(this) { Name = "IWLabel1", Parent = this, Top = 120 };
            // Each upload is saved under a 1- or 2- prefix and its own file name, and the label
            // echoes the edit, so the test can check files and fields from one click.
            new TIWButton32(this) { Name = "IWButton1", Parent = this, Top = 160, Caption = "Save" }.OnClick = Sender =>
            {
                f1.SaveToFile(Path.Combine(GSaved, "1-" + f1.Filename));
                f2.SaveToFile(Path.Combine(GSaved, "2-" + f2.Filename));
                l.Caption = "saved " + e.Text;
            };
        }
    }

    /// <summary>A form with a data-aware upload control and a button.</summary>
    public class TFilesDBFileForm : TIWAppForm
    {
        public TFilesDBFileForm(Component AOwner) : base(AOwner)
        {
            new IWDBStdCtrls.TIWDBFile(this) { Name = "IWDBFile1", Parent = this, Left = 8, Top = 8 };
            var l = new TIWLabel(this) { Name = "IWLabel1", Parent = this, Left = 8, Top = 100 };
            new TIWButton(this) { Name = "IWButton1", Parent = this, Left = 8, Top = 130 }.OnClick = Sender => l.Caption = "clicked";
        }
    }

    /// <summary>A form with an upload control and a button that names the file it got, or says none came.</summary>
    public class TFilesFrameUploadForm : TIWAppForm
    {
        public TFilesFrameUploadForm(Component AOwner) : base(AOwner)
        {
            var f = new TIWFile(this) { Name = "IWFile1", Parent = this, Left = 8, Top = 8 };
            var l = new TIWLabel(this) { Name = "IWLabel1", Parent = this, Left = 8, Top = 100 };
            new TIWButton(this) { Name = "IWButton1", Parent = this, Left = 8, Top = 130 }.OnClick = Sender =>
                l.Caption = f.Filename != "" && f.ContentType != "" ? "got " + f.Filename : "no file chosen";
        }
    }

    /// <summary>An HTML 3.2 form laid out by a template that has its own form tag.</summary>
    public class TFilesTemplate32Form : TIWAppForm32
    {
        public TFilesTemplate32Form(Component AOwner) : base(AOwner)
        {
            new TIWLabel32(this) { Name = "IWLabel1", Parent = this, Caption = "label" };
            // MasterFormTag false makes the page use the template's own form tag; the default
            // template name is the file the template test writes.
            var LTemplate = new IWTemplateProcessorHTML32.TIWTemplateProcessorHTML32(this) { MasterFormTag = false };
            LTemplate.Templates.Default = "FilesTests32.html";
            LayoutMgr = LTemplate;
        }
    }

    public class FilesTests
    {
        static byte[] Get(string APath) => Http.Bytes(Http.Request(APath));

        /// <summary>
        /// The length check comes first, so a short or empty body gives false instead of reading
        /// past its end.
        /// </summary>
        static bool StartsWith(byte[] AData, params byte[] AMagic) =>
            AData.Length >= AMagic.Length && AMagic.Select((b, i) => AData[i] == b).All(x => x);

        [Fact]
        public void PicturesAreServedFromTheCacheAsJpegAndGif()
        {
            Assert.NotEmpty(Http.StartURL);
            string LPage = Http.OpenSession(out _, typeof(TFilesImageForm));
            // The img tag is matched with its name upper-cased as the page writes it; when nothing
            // matches, the source is empty.
            string Source(string AName) => Regex.Match(LPage, "<img src=\"(/Cache/[^\"]+)\" name=\"" + AName + "\"").Groups[1].Value;
            // JPEG data begins with 0xFF 0xD8 and GIF data with "GIF8"; the page is the failure
            // message so a missing tag can be seen.
            Assert.True(StartsWith(Get(Source("IWIMAGEJPG")), 0xFF, 0xD8), LPage);
            Assert.True(StartsWith(Get(Source("IWIMAGEGIF")), (byte)'G', (byte)'I', (byte)'F', (byte)'8'), LPage);
        }

        [Fact]
        public void AFileOfTheFilesFolderIsServed()
        {
            Assert.NotEmpty(Http.StartURL);
            string LFolder = IWGlobal.Units.IWGlobal.GServerController.FilesDir;
            Directory.CreateDirectory(LFolder);
            // FilesDir is joined to the name without a separator, so it must end with one.
            File.WriteAllText(LFolder + "readme.txt", "from the files folder");
            Assert.Equal("from the files folder", Encoding.UTF8.GetString(Get("/Files/readme.txt")));
        }

        /// <summary>
        /// The arguments come in triples of name, value and file name; a null file name writes a
        /// plain field, anything else, even "", a file part. The closing boundary ends the body.
        /// </summary>
        static string Multipart(string ABoundary, params string[] ANameValueFile)
        {
            var LBody = new StringBuilder();
            for (int i = 0; i < ANameValueFile.Length; i += 3)
                LBody.Append("--" + ABoundary + "\r\nContent-Disposition: form-data; name=\"" + ANameValueFile[i] + "\""
                    + (ANameValueFile[i + 2] == null ? "" : "; filename=\"" + ANameValueFile[i + 2] + "\"\r\nContent-Type: text/plain") + "\r\n\r\n" + ANameValueFile[i + 1] + "\r\n");
            return LBody.Append("--" + ABoundary + "--\r\n").ToString();
        }

        /// <summary>
        /// What a browser posts for an upload control: the file in its frame's post to /upload/
        /// (naming the button), then the main form's post, which carries the control's field
        /// without the file; the button's click on the last page sees the file, and after a later
        /// click with no file chosen, none.
        /// </summary>
        [Fact]
        public void AnUploadThroughItsFrameReachesTheClickOfTheMainFormsPost()
        {
            const string B = "----boundary";
            string Post(string AURL, params string[] ANameValueFile) => Encoding.UTF8.GetString(Http.Bytes(Http.Request(Http.URL(AURL),
                Encoding.UTF8.GetBytes(Multipart(B, ANameValueFile)), "multipart/form-data; boundary=" + B)));
            string Upload(string APage, string AFile)
            {
                // The upload control's frame is loaded from the cache URL found in the page's
                // iframe.
                string LFrame = Http.Send(Http.URL(Regex.Match(APage, "<iframe src=\"(/Cache/[^\"]+)\"", RegexOptions.IgnoreCase).Groups[1].Value));
                // The file goes to the frame's /upload/ action together with the fields naming the
                // control and the button the main form will submit.
                string LAnswer = Post(Regex.Match(LFrame, "action=\"(/upload/[^\"]+)\"").Groups[1].Value, "IWFILE1", "uploaded", AFile,
                    "IW_ActionParam", "IWFILE1", null, "IW_MainPageSubmitControl", "IWBUTTON1", null, "IW_MainPageSubmitControlParam", "", null);
                // The answer builds the next URL in script from location.host plus a path; that
                // path is where the main form posts next.
                string LNext = Regex.Match(LAnswer, "location.host \\+ \"([^\"]+)\"").Groups[1].Value;
                Assert.NotEqual("", LNext);
                // The main form's post sends the upload field empty, as a browser does, with the
                // button as the submitting control.
                return Post(LNext, "IWFILE1", "", null, "IWBUTTON1", "", null, "IW_MainPageSubmitControl", "IWBUTTON1", null,
                    "IW_MainPageSubmitControlParam", "", null, "IW_FormName_", "", null, "IW_FormId_", "TFilesFrameUploadForm", null);
            }
            string LPage = Upload(Http.OpenSession(out _, typeof(TFilesFrameUploadForm)), "note.txt");
            Assert.Contains(">got note.txt<", LPage);
            // An empty file name still writes a file part, one with an empty filename, and the
            // click must then report no file.
            Assert.Contains(">no file chosen<", Upload(LPage, ""));
        }

        /// <summary>The frame's post answers with a script that submits the main form for the control and parameter posted, each a whole script string.</summary>
        [Fact]
        public void AnUploadAnswerKeepsTheSubmitParameterOneScriptString()
        {
            const string B = "----boundary";
            string LPage = Http.OpenSession(out _, typeof(TFilesFrameUploadForm));
            string LFrame = Http.Send(Http.URL(Regex.Match(LPage, "<iframe src=\"(/Cache/[^\"]+)\"", RegexOptions.IgnoreCase).Groups[1].Value));
            string LAnswer = Encoding.UTF8.GetString(Http.Bytes(Http.Request(Http.URL(Regex.Match(LFrame, "action=\"(/upload/[^\"]+)\"").Groups[1].Value),
                Encoding.UTF8.GetBytes(Multipart(B, "IWFILE1", "uploaded", "note.txt", "IW_ActionParam", "IWFILE1", null, "IW_MainPageSubmitControl", "IWBUTTON1", null,
                    "IW_MainPageSubmitControlParam", "it's", null)), "multipart/form-data; boundary=" + B)));
            // The apostrophe of "it's" is escaped as \' so the parameter stays one single-quoted
            // script string.
            Assert.Contains("SubmitNextFile('IWBUTTON1','it\\'s');", LAnswer);
        }

        /// <summary>
        /// What a browser posts for the HTML 3.2 form: both files and the other fields in one
        /// multipart body, text and file names in UTF-8 as the page declares.
        /// </summary>
        [Fact]
        public void AMultipartPostOfTwoFilesReachesTheFormAndTheUploadControls()
        {
            // The user agent "HTML 3.2" makes the server answer with the 3.2 form.
            const string Agent = "HTML 3.2", B = "----boundary";
            // A fresh folder named by a GUID, so earlier runs' files cannot satisfy the checks.
            TFilesUploadForm.GSaved = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Assert.NotEmpty(Http.StartURL);
            Type LOld = IWGlobal.Units.IWGlobal.GMainForm32Class_NET;
            // The main form is swapped only for the request that opens the session, and put back
            // in the finally for other tests.
            TIWAppForm32.SetAsMainForm(typeof(TFilesUploadForm));
            string LPage;
            try { LPage = Http.Send(Http.StartURL, null, Agent); }
            finally { TIWAppForm32.SetAsMainForm(LOld); }
            Match LContinue = Regex.Match(LPage, "<A HREF=\"([^\"]+)\">Continue</A>");
            // A Continue link is followed when the first answer gives one.
            if (LContinue.Success) LPage = Http.Send(Http.URL(LContinue.Groups[1].Value), null, Agent);
            string LAction = Regex.Match(LPage, "action=\"([^\"]+)\"").Groups[1].Value;

            var LBody = new StringBuilder();
            // Same part layout as Multipart, written inline.
            void Part(string AName, string AValue, string AFile = null) => LBody.Append("--" + B + "\r\nContent-Disposition: form-data; name=\"" + AName + "\""
                + (AFile == null ? "" : "; filename=\"" + AFile + "\"\r\nContent-Type: text/plain") + "\r\n\r\n" + AValue + "\r\n");
            Part("IW_FormName", "");
            Part("IW_FormClass", "TFilesUploadForm");
            Part("IWFILE1", "first file\r\nline two", "one.txt");
            // A non-ASCII file name, which must reach the saved file name intact.
            Part("IWFILE2", "second file", "é.txt");
            Part("IWEDIT1", "Grüße");
            Part("IWBUTTON1", "Save");
            LBody.Append("--" + B + "--\r\n");
            var LResponse = Http.Request(Http.URL(LAction), Encoding.UTF8.GetBytes(LBody.ToString()), "multipart/form-data; boundary=" + B, Agent);
            Assert.Contains("saved Grüße", Encoding.UTF8.GetString(Http.Bytes(LResponse)));
            Assert.Equal("first file\r\nline two", File.ReadAllText(Path.Combine(TFilesUploadForm.GSaved, "1-one.txt")));
            Assert.Equal("second file", File.ReadAllText(Path.Combine(TFilesUploadForm.GSaved, "2-é.txt")));
        }

        /// <summary>A template file of the Templates folder whose own form tag is used keeps its non-ASCII text.</summary>
        [Fact]
        public void AnHtml32TemplateWithItsOwnFormTagKeepsItsNonAsciiText()
        {
            const string Agent = "HTML 3.2";
            Assert.NotEmpty(Http.StartURL);
            // TemplateDir is joined without a separator, so it must end with one; the file name
            // matches the form's default template.
            string LFile = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "FilesTests32.html";
            Directory.CreateDirectory(Path.GetDirectoryName(LFile));
            File.WriteAllText(LFile, "<html><body><form>Grüße {%IWLabel1%}</form></body></html>");
            Type LOld = IWGlobal.Units.IWGlobal.GMainForm32Class_NET;
            TIWAppForm32.SetAsMainForm(typeof(TFilesTemplate32Form));
            try
            {
                string LPage = Http.Send(Http.StartURL, null, Agent);
                Match LContinue = Regex.Match(LPage, "<A HREF=\"([^\"]+)\">Continue</A>");
                if (LContinue.Success) LPage = Http.Send(Http.URL(LContinue.Groups[1].Value), null, Agent);
                // The template's own form tag comes out with method="post", and the text after it
                // keeps its non-ASCII letters.
                Assert.Contains("method=\"post\">Grüße ", LPage);
            }
            finally { TIWAppForm32.SetAsMainForm(LOld); File.Delete(LFile); }
        }

        /// <summary>A urlencoded post carries no files: the upload control's field is taken all the same.</summary>
        [Fact]
        public void AUrlencodedPostWithAnUploadControlsFieldRunsTheClick()
        {
            Assert.NotEmpty(Http.StartURL);
            string LPage = Http.OpenSession(out string LSessionID, typeof(TFilesDBFileForm));
            string LAction = Regex.Match(LPage, "name=\"mainform\" method=\"post\" action=\"([^\"]+)\"").Groups[1].Value;
            // The track number is the number after /EXEC/ in the form's action, and is posted back
            // with the session ID.
            string LTrack = Regex.Match(LAction, "/EXEC/(\\d+)/").Groups[1].Value;
            // The upload field is sent empty in the urlencoded body, and the click must run all
            // the same.
            LPage = Http.Send(Http.URL(LAction), "IWDBFILE1=&IWBUTTON1=&IW_MainPageSubmitControl=IWBUTTON1&IW_FormId_=TFilesDBFileForm&IW_TrackID_=" + LTrack + "&IW_SessionID_=" + LSessionID);
            Assert.Contains(">clicked<", LPage);
        }
    }
}
