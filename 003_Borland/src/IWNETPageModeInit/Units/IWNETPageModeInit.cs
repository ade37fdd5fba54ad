/*
 * Boots the page-mode web application through WebBroker setup, dispatcher module creation and run,
 * then server-controller construction, global settings and application-pool creation.
 */
namespace IWNETPageModeInit.Units
{
  public sealed class IWNETPageModeInit
  {
    public static void IWRun()
    {
      Borland.Vcl.Units.WebBroker.Application.Initialize() ;
      // CreateForm takes its target by ref as object, so the static field is copied out, filled,
      // then cast back; an instance of a non-matching type becomes null.
      object moduleReference = IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GPageModeWebDispatcherModule ;
      Borland.Vcl.Units.WebBroker.Application.CreateForm(IWNETPageModeWebDispatcherModule.TIWPageModeWebDispatcherModule.MetaClass.Instance, ref moduleReference) ;
      IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GPageModeWebDispatcherModule = moduleReference as IWNETPageModeWebDispatcherModule.TIWPageModeWebDispatcherModule ;
      Borland.Vcl.Units.WebBroker.Application.Run() ;
      new IWServerControllerBase.TIWServerControllerBase(Borland.Vcl.Units.WebBroker.Application, 0, default(Borland.Vcl.TDataModule.TCreateNewKind));
      IWGlobal.Units.IWGlobal.GServerController.HistoryEnabled = true;
      IWGlobal.Units.IWGlobal.GServerController.TemplateDir = SWSystem.Units.SWSystem.GAppPathname + "wwwroot" ;
      // An existing pool is kept; a new one is created only when none is set.
      if (object.ReferenceEquals(IWGlobal.Units.IWGlobal.GIWApplicationPool,null))
        IWGlobal.Units.IWGlobal.GIWApplicationPool = new Borland.Vcl.TThreadList();
    }
  }
}
