/*
 * Declares option enums for rendering, session tracking and logging, and callback types for
 * authentication, back-button handling, dispatch, file access and invalid commands.
 */
using System.Security.Principal;
using Borland.Delphi;
using Borland.Vcl;
using IWActions;
using IWBaseInterfaces;
using IWCompute;
using IWControl;
using IWForm;
using IWGlobal;
using IWGlobalObject;
using IWInit;
using IWLocalUtils;
using IWMimeTypes;
using IWModuleController;
using IWSiteController;
using IWStringList;
using IWSystem;

namespace IWServerControllerBase
{
  public enum TIWRendering : byte { rnInFile, rnInMemory };

  /// <summary>
  /// AValid is passed by ref, so the handler's assignment becomes the result, and leaving it
  /// untouched keeps the caller's initial value.
  /// </summary>
  public delegate void TOnAuthRequest(string AUserName, string APassword, ref bool AValid);

  public enum TIWSessionTrackingMethod : byte { tmURL, tmCookie, tmHidden };

  public enum TLogOptions : byte { loNone, loFile };

  /// <summary>
  /// Both flags are passed by ref, so a handler reports separately whether it handled the event and
  /// whether execution goes ahead.
  /// </summary>
  public delegate void TOnBackButtonEvent(int ASubmittedSequence, int ACurrentSequence, string AFormName, ref bool VHandled, ref bool VExecute);

  public delegate void TOnDispatch(object Sender, Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response, ref bool Handled);

  public delegate void TOnFileAccess(Borland.Vcl.TWebRequest ARequest, string AUsername, string APassword, string AFile, ref bool AValid);

  public delegate void TOnInvalidCommandEvent(Borland.Vcl.TWebRequest ARequest, Borland.Vcl.TWebResponse AResponse, string AMsg);
}
