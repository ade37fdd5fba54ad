/*
 * Declares page-lookup options, an end-user interface that exposes login state, login and logout
 * actions and rights checks, and delegate types that get or set the current web context or end
 * user.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
  /// <summary>
  /// Each flag value is 1 shifted left by the matching TFindPageOption ordinal: fpPublished (0)
  /// gives 1 and fpLoginRequired (1) gives 2, so both together give 3.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
  [Serializable]
  [Flags]
  [Borland.Delphi.TSetElementType(typeof(TFindPageOption))]
  public enum TFindPageOptions : byte
  {
    fpPublished = 1,
    fpLoginRequired = 2
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
  public enum TFindPageOption : byte
  {
    fpPublished,
    fpLoginRequired
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
  [Guid("2DBBD12D-3C07-4F7E-BD11-B3A4E1E287CD")]
  public interface IWebEndUser
  {
    [Browsable(false)]
    string DisplayName {get;}
    [Browsable(false)]
    bool LoggedIn {get;}
    [Browsable(false)]
    Component LogoutAction {get;}
    [Browsable(false)]
    Component LoginFormAction {get;}
    [Browsable(false)]
    Component EndUserAdapter {get;}
    void LogIn([Variant] object UserID) ;
    bool ProduceLoginPage() ;
    bool HasExecuteRights(string ARights) ;
    bool HasViewRights(string ARights) ;
    bool HasModifyRights(string ARights) ;
  }
  [Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
  public delegate TAbstractWebContext TGetWebContextProc() ;
  [Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
  public delegate IWebEndUser TGetWebEndUserProc() ;
  [Borland.Delphi.TUnitName("Borland.Vcl.WebCntxt")]
  public delegate void TSetWebContextProc(TAbstractWebContext AWebContext) ;
}
