/*
 * Defines eighteen byte-backed command kinds; cmdUnknown is 0, so an unset or default value reads
 * as unknown rather than as any real command.
 */
using System.Security.Principal;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseForm;
using IWBaseInterfaces;
using IWControl;
using IWException;
using IWInit;
using IWServerController;
using IWServerControllerBase;
using IWApplication;
using IWNETBaseContainer;

namespace IWServer
{
  public enum TCmdCondition : byte { cmdUnknown, cmdReentry, cmdStart, cmdStop, cmdExec, cmdFiles, cmdFilesNC, cmdUpdate, cmdCache, cmdGfx, cmdJs, cmdFavIcon, cmdResize, cmdCall, cmdUpload, cmdCSS, cmdPing, cmdCallback };
}
