using System;
using IWApplication;
using IWBaseForm;

namespace IWServerControllerBase
{
  /// <summary>
  /// ASession is the session being closed.
  /// </summary>
  public delegate void TOnCloseSessionEvent(TIWApplication ASession);

  /// <summary>
  /// Handled is by ref; the handler sets it when it has dealt with the exception.
  /// </summary>
  public delegate void TOnExceptionEvent(TIWApplication AApplication, Exception AException, ref bool Handled);

  /// <summary>
  /// VNewSessionID is by ref; the handler may replace the ID given to the new session.
  /// </summary>
  public delegate void TOnGetSessionID(TIWApplication ASession, ref string VNewSessionID);

  /// <summary>
  /// VMainForm is by ref; the handler may set the form the new session starts with.
  /// </summary>
  public delegate void TOnNewSessionEvent(TIWApplication ASession, ref TIWBaseForm VMainForm);

  /// <summary>
  /// ASession is the session a request re-entered.
  /// </summary>
  public delegate void TOnReEntryEvent(TIWApplication ASession);

  /// <summary>
  /// AWAPClient is by ref; the handler may adjust or replace the detected WAP client.
  /// </summary>
  public delegate void TOnWAPClientDetectEvent(ref TIWWAPClient AWAPClient);

  /// <summary>
  /// AForm is the form about to be rendered; a handler that sets VNewForm has that form shown
  /// and rendered instead.
  /// </summary>
  public delegate void TOnBeforeRenderEvent(TIWApplication ASession, TIWBaseForm AForm, ref TIWBaseForm VNewForm);

  /// <summary>
  /// AForm is the form that was just rendered.
  /// </summary>
  public delegate void TOnAfterRenderEvent(TIWApplication ASession, TIWBaseForm AForm);
}
