// The runtime's keyed resource strings (003_Borland/strings/ResourceStrings.resx) read through the
// page that shows them, served by the program's standalone server (tests/Http.cs).
using Xunit;

namespace Tests
{
    public class ResourceStringTests
    {
        /// <summary>
        /// A re-entry URL naming an unknown session gets the error page: the session-not-found text
        /// and the expiry text with the controller's time-out in minutes and the plural "s" in place.
        /// </summary>
        [Fact]
        public void UnknownSessionPageReadsTheExpiryWithTheMinutes()
        {
            _ = Http.StartURL; // the server and its controller
            var LController = IWGlobal.Units.IWGlobal.GServerController;
            string LOldCmd = LController.ReEntryOptions.Cmd;
            int LOldTimeout = LController.SessionTimeout;
            try
            {
                LController.ReEntryOptions.Cmd = "REENTER";
                LController.SessionTimeout = 12;
                string LPage = Http.Send(Http.URL("/REENTER/nosuchsession"));
                Assert.Contains("<p>Session not found.</p><p>Your session has expired: it was idle for more than 12 minutes.</p>", LPage);
            }
            finally
            {
                LController.ReEntryOptions.Cmd = LOldCmd;
                LController.SessionTimeout = LOldTimeout;
            }
        }
    }
}
