/*
 * Declares the byte enums for session tracking and logging, and the callback signatures the server
 * controller raises. Each callback hands its answer back through ref parameters, so a handler
 * reports a decision by assigning them instead of returning a value.
 */
namespace IWServerControllerBase {
    public enum TIWSessionTrackingMethod : byte {
        tmURL = 0,
        tmCookie = 1,
        tmHidden = 2,
    }
    public enum TLogOptions : byte {
        loNone = 0,
        loFile = 1,
    }
    public delegate void TOnAuthRequest(string AUserName, string APassword, ref bool AValid);
    /// <summary>
    /// A handler can set the two ref flags separately, so marking the event handled does not decide
    /// whether it executes.
    /// </summary>
    public delegate void TOnBackButtonEvent(int ASubmittedSequence, int ACurrentSequence, string AFormName, ref bool VHandled, ref bool VExecute);
    public delegate void TOnDispatch(object Sender, Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response, ref bool Handled);
    public delegate void TOnFileAccess(Borland.Vcl.TWebRequest ARequest, string AUsername, string APassword, string AFile, ref bool AValid);
    public delegate void TOnInvalidCommandEvent(Borland.Vcl.TWebRequest ARequest, Borland.Vcl.TWebResponse AResponse, string AMsg);
}
