/*
 * Declares two delegates with the same signature; because they are distinct types, an instance of
 * one does not convert implicitly to the other.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseRenderContext;
using IWControl;
using IWDBStdCtrls;
using IWDBExtCtrls;
using IWRenderContext;
using IWScriptEvents;
using IWTypes;

namespace IWFormListManager
{
	public delegate void TDataModuleEvent(TDataModule DataModule);
  public delegate void TDataModuleCreateEvent(TDataModule DataModule);
}
