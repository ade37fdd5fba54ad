using System.Security.Principal;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using IWActions;
using IWBaseControl;
using IWBaseForm;
using IWBaseFont;
using IWBaseInterfaces;
using IWCompute;
using IWControl;
using IWDispatcher;
using IWException;
using IWFile;
using IWLayoutMgr;
using IWInit;
using IWLocalUtils;
using IWStringList;
using IWSystem;
using IWSiteController;
using IWVariants;
using IWCookie;
using IWModuleController;
using IWServerController;
using IWServerControllerBase;
using IWServerControllerTypes;
using IWApplication;
using IWMimeTypes;
using IWNETBaseContainer;
using IWMarkupLanguageTags;

namespace IWServer
{
  /// <summary>
  /// cmdUnknown = 0 is the default. Ordinals follow declaration order, up to cmdCallback = 17.
  /// </summary>
  public enum TCmdCondition : byte { cmdUnknown, cmdReentry, cmdStart, cmdStop, cmdExec, cmdFiles, cmdFilesNC, cmdUpdate, cmdCache, cmdGfx, cmdJs, cmdFavIcon, cmdResize, cmdCall, cmdUpload, cmdCSS, cmdPing, cmdCallback };
}
