/*
 * Declares a single-method contract whose StartLoading takes no arguments and returns nothing.
 */
using System.Web;
using System.Drawing.Design;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWGlobal;
using IWNETBaseControl;
using IWServerController;
using IWRenderContext;
using Microsoft.Win32;
using IWApplication;

namespace IWNETBaseContainer
{
  public interface ILoading
  {
    void StartLoading();
  }
}
