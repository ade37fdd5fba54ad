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
using IWCompButton;
using IWCompEdit;
using IWCompLabel;
using IWExtCtrls;
using Xunit;

namespace Tests
{
    /// <summary>A form with a picture written as JPEG and one written as GIF.</summary>
    public class TFilesImageForm : TIWAppForm
    {
        public TFilesImageForm(Component AOwner) : base(AOwner)
        {
            new TIWImage(this) { Name = "IWImageJpg", Parent = this, Left = 8, Top = 8, Width = 20, Height = 10 }.Picture.Graphic = Picture();
            new TIWImage(this) { Name = "IWImageGif", Parent = this, Left = 8, Top = 40, Width = 20, Height = 10, OutputType = TIWImageOutput.ioGIF }.Picture.Graphic = Picture();
        }

        static TBitmap Picture()
        {
            var b = new TBitmap { Width = 20, Height = 10 };
            b.Canvas.Brush.Color = TColor.clRed;
            b.Canvas.FillRect(new TRect(0, 0, 10, 10));
            return b;
        }
    }

    /// <summary>A form with two upload controls, an edit and a button that saves both uploads.</summary>
    public class TFilesUploadForm : TIWAppForm
    {
        public static string GSaved;
        public TIWFile IWFile1, IWFile2;
        public TIWEdit IWEdit1;
        public TIWLabel IWLabel1;

        public TFilesUploadForm(Component AOwner) : base(AOwner)
        {
            IWFile1 = new TIWFile(this) { Name = "IWFile1", Parent = this, Left = 8, Top = 8 };
            IWFile2 = new TIWFile(this) { Name = "IWFile2", Parent = this, Left = 8, Top = 100 };
            IWEdit1 = new TIWEdit(this) { Name = "IWEdit1", Parent = this, Left = 8, Top = 200 };
            IWLabel1 = new TIWLabel(this) { Name = "IWLabel1", Parent = this, Left = 8, Top = 230, Caption = "none" };
            var b = new TIWButton(this) { Name = "IWButton1", Parent = this, Left = 8, Top = 260, Caption = "Save" };
            b.OnClick = Sender =>
            {
                IWFile1.SaveToFile(Path.Combine(GSaved, "1-" + IWFile1.Filename));
                IWFile2.SaveToFile(Path.Combine(GSaved, "2-" + IWFile2.Filename));
                IWLabel1.Caption = "saved " + IWEdit1.Text;
            };
        }
    }

    public class FilesTests
    {
        static byte[] Get(string APath) => Http.Bytes(Http.Request(APath));

        /// <summary>A session whose first form is AForm (the server started first, since starting it sets start/'s form).</summary>
        static string Open(out string ASessionID, Type AForm)
        {
            Assert.NotEmpty(Http.StartURL);
            return Http.OpenSession(out ASessionID, AForm);
        }

        static bool StartsWith(byte[] AData, params byte[] AMagic) =>
            AData.Length >= AMagic.Length && AMagic.Select((b, i) => AData[i] == b).All(x => x);

        [Fact]
        public void PicturesAreServedFromTheCacheAsJpegAndGif()
        {
            string LPage = Open(out _, typeof(TFilesImageForm));
            string Source(string AName) => Regex.Match(LPage, "<img src=\"(/Cache/[^\"]+)\" name=\"" + AName + "\"").Groups[1].Value;
            Assert.True(StartsWith(Get(Source("IWIMAGEJPG")), 0xFF, 0xD8), LPage);
            Assert.True(StartsWith(Get(Source("IWIMAGEGIF")), (byte)'G', (byte)'I', (byte)'F', (byte)'8'), LPage);
        }

        [Fact]
        public void AFileOfTheFilesFolderIsServed()
        {
            Http.Send(Http.StartURL);
            string LFolder = IWGlobal.Units.IWGlobal.GServerController.FilesDir;
            Directory.CreateDirectory(LFolder);
            File.WriteAllText(LFolder + "readme.txt", "from the files folder");
            Assert.Equal("from the files folder", Encoding.UTF8.GetString(Get("/Files/readme.txt")));
        }

        [Fact]
        public void AMultipartPostOfTwoFilesReachesTheFormAndTheUploadControls()
        {
            TFilesUploadForm.GSaved = Path.Combine(Path.GetTempPath(), "h11-upload-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(TFilesUploadForm.GSaved);
            string LPage = Open(out string LSessionID, typeof(TFilesUploadForm));
            string LAction = Regex.Match(LPage, "name=\"mainform\" method=\"post\" action=\"([^\"]+)\"").Groups[1].Value;
            string LTrackID = Regex.Match(LAction, "/EXEC/(\\d+)/").Groups[1].Value;
            const string B = "----h11boundary";
            var LBody = new StringBuilder();
            void Field(string AName, string AValue) => LBody.Append("--" + B + "\r\nContent-Disposition: form-data; name=\"" + AName + "\"\r\n\r\n" + AValue + "\r\n");
            void Upload(string AName, string AFile, string AText) => LBody.Append("--" + B + "\r\nContent-Disposition: form-data; name=\"" + AName + "\"; filename=\"" + AFile + "\"\r\nContent-Type: text/plain\r\n\r\n" + AText + "\r\n");
            Field("IW_SessionID_", LSessionID);
            Field("IW_TrackID_", LTrackID);
            Field("IW_FormId_", "TFilesUploadForm");
            Field("IWEDIT1", "hello");
            Upload("IWFILE1", "one.txt", "first file\r\nline two");
            Upload("IWFILE2", "two.txt", "second file");
            Field("IWBUTTON1", "");
            Field("IW_MainPageSubmitControl", "IWBUTTON1");
            Field("IW_MainPageSubmitControlParam", "");
            LBody.Append("--" + B + "--\r\n");
            string LAnswer = Encoding.UTF8.GetString(Http.Bytes(Http.Request(Http.URL(LAction), Encoding.UTF8.GetBytes(LBody.ToString()), "multipart/form-data; boundary=" + B)));
            Assert.Contains("saved hello", LAnswer);
            Assert.Equal("first file\r\nline two", File.ReadAllText(Path.Combine(TFilesUploadForm.GSaved, "1-one.txt")));
            Assert.Equal("second file", File.ReadAllText(Path.Combine(TFilesUploadForm.GSaved, "2-two.txt")));
        }
    }
}
