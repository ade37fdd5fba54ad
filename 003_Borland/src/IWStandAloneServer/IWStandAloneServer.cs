using System.Timers;
using Borland.Delphi;
using Borland.Vcl;
using System.Net.Sockets;
using IWActions;
using IWAuthentication;
using IWBaseFont;
using IWBaseForm;
using IWColor;
using IWControl;
using IWCookie;
using IWDispatcher;
using IWForm;
using IWCompute;
using IWFile;
using IWGlobal;
using IWGlobalObject;
using IWInit;
using IWKlooch;
using IWLocalUtils;
using IWStringList;
using IWModuleController;
using IWServerController;
using IWServerControllerBase;
using IWServerControllerTypes;
using IWSiteController;
using IWSpawn;
using IWSystem;
using IWApplication;
using IWMarkupLanguageTags;

namespace IWStandAloneServer
{
  /// <summary>
  /// wbDefault = 0 is the default.
  /// </summary>
  public enum TIWWebBrowser : byte { wbDefault, wbIE, wbNS6, wbMozilla, wbOpera, wbFirefox };

  /// <summary>
  /// ALog is the text logged by ASender.
  /// </summary>
  public delegate void TOnDebugLog(object ASender, string ALog);

  /// <summary>
  /// ABytes is an int byte count.
  /// </summary>
  public delegate void TOnDebugLogBytes(object ASender, int ABytes);

  /// <summary>
  /// The total is passed as an int.
  /// </summary>
  public delegate void TOnUpdateTotalBytes(object ASender, int ABytes);
}
