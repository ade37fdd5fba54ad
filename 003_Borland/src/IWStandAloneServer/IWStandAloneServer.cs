/*
 * Declares a byte-backed browser choice that defaults to wbDefault, and three sender-plus-value
 * callbacks: one carries a log string and two carry integer byte counts.
 */
using System.Timers;
using Borland.Delphi;
using Borland.Vcl;
using System.Net.Sockets;
using IWBaseForm;
using IWColor;
using IWControl;
using IWForm;
using IWGlobal;
using IWInit;
using IWKlooch;
using IWServerController;
using IWServerControllerBase;
using IWApplication;

namespace IWStandAloneServer
{
  public enum TIWWebBrowser : byte { wbDefault, wbIE, wbNS6, wbMozilla, wbOpera, wbFirefox };

  public delegate void TOnDebugLog(object ASender, string ALog);

  public delegate void TOnDebugLogBytes(object ASender, int ABytes);

  public delegate void TOnUpdateTotalBytes(object ASender, int ABytes);
}
