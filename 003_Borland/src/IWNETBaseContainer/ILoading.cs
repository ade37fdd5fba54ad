using System.Web;
using System.Drawing.Design;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWDesignUtil;
using IWGlobal;
using IWNETBaseControl;
using IWSiteController;
using IWButtonTypes;
using IWServerController;
using IWServerControllerTypes;
using IWRenderContext;
using IWBaseFont;
using Microsoft.Win32;
using IWModuleController;
using IWDispatcher;
using IWApplication;

namespace IWNETBaseContainer
{
  /// <summary>
  /// Declares only StartLoading, with no arguments.
  /// </summary>
  public interface ILoading
  {
    void StartLoading();
  }
}
