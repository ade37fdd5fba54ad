/*
 * Tests session lifetime against a running standalone server, using a test form whose button runs
 * a static callback and helpers that post a click for a session and poll a condition. The tests
 * hook events on the global server controller, change its redirect delay and set
 * TSessionForm.OnClick. All of that is shared static state, so each test that changes it puts it
 * back in a finally block. Most tests assert Http.StartURL is non-null first, because reading it
 * starts the server that creates the controller they use.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using Borland.Vcl;
using IWAppForm;
using IWApplication;
using IWBaseForm;
using IWCompButton;
using IWCompLabel;
using Xunit;

namespace Tests
{
    /// <summary>A form whose button runs what the test sets in OnClick.</summary>
    public class TSessionForm : TIWAppForm
    {
        /// <summary>
        /// Static, so every instance of the form, in every session, calls the same handler. Tests
        /// set it before opening a session and null it afterwards. It receives the session the
        /// click arrived in, through the form's WebApplication.
        /// </summary>
        public static Action<TIWApplication> OnClick;
        public TIWLabel IWLabel1;
        public TIWButton IWButton1;

        public TSessionForm(Component AOwner) : base(AOwner)
        {
            IWLabel1 = new TIWLabel(this) { Name = "IWLabel1", Parent = this, Caption = "clicks" };
            IWButton1 = new TIWButton(this) { Name = "IWButton1", Parent = this, Caption = "Go" };
            // The label gains its '+' before the callback runs, so the page answering one handled
            // click shows "clicks+" even when the callback ends the session.
            IWButton1.OnClick = S => { IWLabel1.Caption += "+"; OnClick?.Invoke(WebApplication); };
        }
    }

    /// <summary>
    /// Sessions and the server: a session's end, a page posted again, the first form chosen in
    /// OnNewSession, the data module pool and the test framework's sessions.
    /// </summary>
    public class SessionTests
    {
        /// <summary>
        /// Read on each access, so it always returns whichever controller the started server has
        /// set globally.
        /// </summary>
        static IWServerControllerBase.TIWServerControllerBase Controller => IWGlobal.Units.IWGlobal.GServerController;

        /// <summary>The standalone server, which keeps the active-session count the main window shows.</summary>
        static IWStandAloneServer.TIWStandAloneServer Server =>
            (IWStandAloneServer.TIWStandAloneServer)IWApplication.Units.IWApplication.GSessions.get_OnDestroySession().Target;

        /// <summary>
        /// Posts a click on IWButton1 to /EXEC/{track}/{session}, repeating both IDs in the form
        /// fields, and returns the answer page. For example, track 1 and session "abc" post to
        /// /EXEC/1/abc. Posting twice with the same track ID repeats the same page's post.
        /// </summary>
        static string Click(string ASessionID, int ATrackID) =>
            Http.Send(Http.URL("/EXEC/" + ATrackID + "/" + ASessionID),
                "IWBUTTON1=&IW_MainPageSubmitControl=IWBUTTON1&IW_FormId_=TSessionForm&IW_TrackID_=" + ATrackID + "&IW_SessionID_=" + ASessionID);

        /// <summary>
        /// Polls every 100 ms until the condition holds or ASeconds pass. With 2 seconds that is
        /// about 20 tries.
        /// </summary>
        static bool WaitFor(Func<bool> ACondition, int ASeconds)
        {
            var W = Stopwatch.StartNew();
            while (!ACondition() && W.Elapsed.TotalSeconds < ASeconds) Thread.Sleep(100);
            // Checks once more after the loop, so a condition that turns true during the last
            // sleep still passes.
            return ACondition();
        }

        /// <summary>
        /// Each case ends the session a different way; all must raise OnCloseSession and free the
        /// session's Data.
        /// </summary>
        [Theory]
        [InlineData("Terminate")]
        [InlineData("TerminateAndRedirect")]
        [InlineData("TimeOut")]
        [InlineData("ClearSessions")]
        public void SessionEndFiresOnCloseSessionAndFreesTheUserSession(string AEnd)
        {
            Assert.NotNull(Http.StartURL);
            var LClosed = new System.Collections.Generic.List<string>();
            bool LUserSessionFreed = false;
            // Each new session gets a user-session object as Data; its Disposed event marks that
            // the session freed it.
            Controller.set_OnNewSession((TIWApplication S, ref TIWBaseForm F) =>
            {
                S.Data = new IWUserSessionBase.TIWUserSessionBase(null);
                ((Component)S.Data).Disposed += (o, e) => LUserSessionFreed = true;
            });
            // Records the AppID of every session that closes. The assert below matches it against
            // the session ID taken from the URL.
            Controller.set_OnCloseSession(S => LClosed.Add(S.AppID));
            TSessionForm.OnClick = A =>
            {
                if (AEnd == "Terminate") A.Terminate("Bye");
                else if (AEnd == "TerminateAndRedirect") A.TerminateAndRedirect("http://localhost/elsewhere");
                else if (AEnd == "TimeOut") A.SessionTimeOut = 0;
            };
            try
            {
                // The count is taken before opening, so the test holds even while other tests'
                // sessions are alive.
                int LCount = Server.ActiveSessions;
                Http.OpenSession(out string LSessionID, typeof(TSessionForm));
                Assert.Equal(LCount + 1, Server.ActiveSessions);
                if (AEnd == "ClearSessions") Server.ClearSessions();
                else Click(LSessionID, 1);
                Assert.True(WaitFor(() => LClosed.Contains(LSessionID), AEnd == "TimeOut" ? 20 : 2));
                // For the final count check: with 3 sessions before, one opened and 4 closed by
                // ClearSessions, the server must show 3 + 1 - 4 = 0.
                Assert.True(LUserSessionFreed);
                // ClearSessions ends the other tests' sessions as well.
                Assert.Equal(LCount + 1 - LClosed.Count, Server.ActiveSessions);
            }
            finally
            {
                // Clearing the handlers stops sessions opened by later tests from being given this
                // test's user-session object and close list.
                Controller.set_OnNewSession(null);
                Controller.set_OnCloseSession(null);
                TSessionForm.OnClick = null;
            }
        }

        [Fact]
        public void TerminateWithRedirectAndMessageWaitsTheControllersDelayInSeconds()
        {
            Assert.NotNull(Http.StartURL);
            // The current delay is kept so the finally block can restore it for other tests.
            int LDelay = Controller.RedirectMsgDelay;
            Controller.RedirectMsgDelay = 2;
            TSessionForm.OnClick = A => A.TerminateAndRedirect("http://localhost/elsewhere", "Bye");
            try
            {
                Http.OpenSession(out string LSessionID, typeof(TSessionForm));
                // The answer's refresh meta content starts with the delay in seconds, here 2,
                // followed by the target URL.
                Assert.Contains("CONTENT=\"2;URL=http://localhost/elsewhere\"", Click(LSessionID, 1));
            }
            finally
            {
                Controller.RedirectMsgDelay = LDelay;
                TSessionForm.OnClick = null;
            }
        }

        [Fact]
        public void PostingAnOldPageAgainAnswersTheFormWithAWarning()
        {
            Http.OpenSession(out string LSessionID, typeof(TSessionForm));
            // The first post runs the click once, adding one '+'.
            Assert.Contains(">clicks+</span>", Click(LSessionID, 1));
            // The browser's Back button, then the same post: the click does not run again.
            string LPage = Click(LSessionID, 1);
            Assert.Contains(">clicks+</span>", LPage);
            // The repeated post is answered with the form and a browser alert; the label still
            // shows a single '+'.
            Assert.Contains("window.alert(", LPage);
        }

        [Fact]
        public void OnNewSessionChoosesTheFirstForm()
        {
            Assert.NotNull(Http.StartURL);
            // The handler sets the ref form, so the session starts on TSessionForm without a form
            // type being passed to OpenSession.
            Controller.set_OnNewSession((TIWApplication S, ref TIWBaseForm F) => F = new TSessionForm(S));
            try
            {
                // The form-id hidden field names the form the session started on.
                Assert.Contains("value=\"TSessionForm\"", Http.OpenSession(out string LSessionID));
            }
            finally { Controller.set_OnNewSession(null); }
        }

        [Fact]
        public void DataModulePoolCountsOnlyTheModulesInUse()
        {
            // A pool of one module, created by the OnCreateDataModule handler once the pool is
            // active.
            var LPool = new IWDataModulePool.TIWDataModulePool(null) { PoolCount = 1 };
            LPool.OnCreateDataModule += (ref TDataModule D) => D = new TDataModule(null);
            LPool.Active = true;
            TDataModule LModule = LPool.Lock();
            // With its only module locked, the pool throws on a second Lock instead of handing out
            // another one.
            Assert.ThrowsAny<Exception>(() => LPool.Lock());
            Assert.Equal(1, LPool.CurrentThreadsInUse());
            // Unlock takes the module by ref and returns it, so the in-use count goes back to 0.
            LPool.Unlock(ref LModule);
            Assert.Equal(0, LPool.CurrentThreadsInUse());
        }

        [Fact]
        public void TestFrameworkSessionWithTheControllersDefaults()
        {
            Assert.NotNull(Http.StartURL);
            // The framework session below runs with this controller default, which rejects unknown
            // browsers.
            Assert.Equal(IWTypes.TIWUnknownBrowserAction.ubReject, Controller.UnknownBrowserAction);
            // Builds a session without an HTTP request; its main form is the application's
            // TIWForm1.
            var LSession = IWTestFramework.Units.IWTestFramework.NewSession("");
            Assert.IsType<Start.TIWForm1>(LSession.MainForm());
            LSession.Free();
        }
    }
}
