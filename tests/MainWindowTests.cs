// The standalone server's main window: its device simulation choice decides what the start URL serves.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
using IWMain;
using Xunit;

namespace Tests
{
    public class MainWindowForm32 : IWAppForm32.TIWAppForm32
    {
        public MainWindowForm32(Component AOwner) : base(AOwner) { new IWCompLabel32.TIWLabel32(this) { Name = "L32", Parent = this, Caption = "PDA form" }; }
    }

    public class MainWindowFormWAP : IWAppFormWAP.TIWAppFormWAP
    {
        public MainWindowFormWAP(Component AOwner) : base(AOwner) { new IWCompLabelWAP.TIWLabelWAP(this) { Name = "LWAP", Parent = this }.set_Caption("Phone form"); }
    }

    public class MainWindowTests
    {
        [Fact]
        public void DeviceSimulation_StartUrlServesADesktopBrowserTheChosenDevice()
        {
            _ = Http.StartURL; // the tests' server runs first
            // The window's own server (a second one) makes a controller of its own: the tests' one is put
            // back. The window is never freed: freeing it would free the controller all tests share.
            var LController = IWGlobal.Units.IWGlobal.GServerController;
            var LForm = new TFormIWMain(null);
            IWGlobal.Units.IWGlobal.GServerController = LController;
            object Field(string AName) => typeof(TFormIWMain).GetField(AName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LForm);
            var LBox = (Borland.Vcl.TComboBox)Field("cboxSimulator");
            var LServer = (IWStandAloneServer.TIWStandAloneServer)Field("FStandaloneServer");
            string Choose(int AIndex)
            {
                LBox.ItemIndex = AIndex;
                typeof(TFormIWMain).GetMethod("cboxSimulatorChange", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(LForm, new object[] { LBox });
                string LPage = Http.Send(LServer.StartURL(false, false, ""));
                Match LContinue = Regex.Match(LPage, "<A HREF=\"([^\"]+)\">Continue</A>");
                return LContinue.Success ? Http.Send(Http.URL(LContinue.Groups[1].Value)) : LPage;
            }
            Type LOld32 = IWGlobal.Units.IWGlobal.GMainForm32Class_NET, LOldWAP = IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET;
            IWAppForm32.TIWAppForm32.SetAsMainForm(typeof(MainWindowForm32));
            IWAppFormWAP.TIWAppFormWAP.SetAsMainForm(typeof(MainWindowFormWAP));
            try
            {
                Assert.Matches("<body>.*PDA form", Choose(1).Replace("\n", ""));
                Assert.Contains("<wml><card id=\"card1\" title=\"\" newcontext=\"true\"><p>Phone form", Choose(2));
                Assert.Matches("XHTML Mobile.*Phone form", Choose(3).Replace("\n", ""));
                Assert.Contains("IW_width", Choose(0));
            }
            finally
            {
                IWAppForm32.TIWAppForm32.SetAsMainForm(LOld32);
                IWAppFormWAP.TIWAppFormWAP.SetAsMainForm(LOldWAP);
            }
        }
    }
}
