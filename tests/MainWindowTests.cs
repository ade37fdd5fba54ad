// The standalone server's main window: its device simulation choice decides what the start URL serves; its menus and About box.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Linq;
using System.Text.RegularExpressions;
using IWMain;
using Xunit;
using WF = System.Windows.Forms;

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
        static TFormIWMain FForm;

        // One window for all: the window's own server (a second one) makes a controller of its own, and the
        // tests' one is put back. The window is never freed: freeing it would free the controller all tests share.
        static TFormIWMain Window()
        {
            lock (typeof(MainWindowTests))
            {
                if (FForm != null) return FForm;
                _ = Http.StartURL; // the tests' server runs first
                var LController = IWGlobal.Units.IWGlobal.GServerController;
                FForm = new TFormIWMain(null);
                IWGlobal.Units.IWGlobal.GServerController = LController;
                return FForm;
            }
        }

        [Fact]
        public void DeviceSimulation_StartUrlServesADesktopBrowserTheChosenDevice()
        {
            var LForm = Window();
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

        [Fact]
        public void ResetSentData_CountsTheSentBytesFromNothingAgain()
        {
            var LForm = Window();
            object Field(string AName) => typeof(TFormIWMain).GetField(AName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LForm);
            ((IWStandAloneServer.TIWStandAloneServer)Field("FStandaloneServer")).LogBytes(50 << 20);
            typeof(TFormIWMain).GetMethod("actnResetBytesExecute", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(LForm, new object[] { LForm });
            Assert.DoesNotContain(" MB", ((Borland.Vcl.TLabel)Field("lablData")).Caption); // other tests' requests may add a few bytes meanwhile
        }

        [Fact]
        public void Window_OneMenuBarWhoseTicksAndGreyingFollowTheActions_AboutShowsItsLabelsOverTheSplash()
        {
            var LForm = Window();
            void Call(string AName, params object[] AArgs) => typeof(TFormIWMain).GetMethod(AName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(LForm, AArgs);
            _ = LForm.Handle; // as the window's constructor does when Start.iwb holds a speed or device
            LForm.Show();
            try
            {
                WF.MenuStrip LMenu = ((WF.Form)LForm.NativeControl).Controls.OfType<WF.MenuStrip>().Single();
                WF.ToolStripItemCollection Open(int AIndex)
                {
                    var LItem = (WF.ToolStripMenuItem)LMenu.Items[AIndex];
                    LItem.ShowDropDown(); LItem.HideDropDown();
                    return LItem.DropDownItems;
                }
                foreach (bool LOn in new[] { true, false })
                {
                    Call("actnDebugExecute", LForm); // Settings > Debug Log, then what the application's idle runs
                    Call("alstMainUpdate", null, false);
                    Assert.Equal(LOn, ((WF.ToolStripMenuItem)Open(1)[2]).Checked);
                }
                Assert.False(Open(3)[1].Enabled); // Script Recorder > Stop while nothing records
                string LFront = null;
                var LTimer = new WF.Timer { Interval = 200 };
                LTimer.Tick += (s, e) => { LTimer.Stop(); var LAbout = WF.Application.OpenForms.Cast<WF.Form>().Last(); LFront = LAbout.Controls[0].Text; LAbout.Close(); };
                LTimer.Start();
                Call("menuAboutClick", LForm);
                Assert.Equal("9", LFront); // the version label over the splash
            }
            finally { LForm.Visible = false; }
        }
    }
}
