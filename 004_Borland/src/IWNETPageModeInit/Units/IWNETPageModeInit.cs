#region Source

#endregion

#region Using Directives
using Borland.Vcl;
using Borland.Delphi;
using IWInit;
using IWInit.Units;
using IWNETPageModeWebDispatcherModule;
using IWNETPageModeWebDispatcherModule.Units;
using IWServerControllerBase;
using IWServerControllerBase.Units;
using IWGlobal;
using IWGlobal.Units;
using SWSystem;
using SWSystem.Units;

#endregion

namespace IWNETPageModeInit.Units
{
	///<summary>
	/// <para>
	///  Page mode start-up unit. Creates the page mode web dispatcher module in the .NET web
	///  broker application, runs it and sets up the server controller.
	/// </para>
	///</summary> 
	public sealed class IWNETPageModeInit
	{
		#region IWRun
		public static void IWRun()
		{
			// The web broker application must be initialized before forms can be created in it.
			Borland.Vcl.Units.WebBroker.Application.Initialize();
			Borland.Vcl.TWebApplication lNetWebApplication = Borland.Vcl.Units.WebBroker.Application;
			IWNETPageModeWebDispatcherModule.TIWPageModeWebDispatcherModule.MetaTIWPageModeWebDispatcherModule lModuleClass = IWNETPageModeWebDispatcherModule.TIWPageModeWebDispatcherModule.MetaTIWPageModeWebDispatcherModule.Instance;
			object lModule = IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GPageModeWebDispatcherModule;
			// CreateForm fills lModule through the ref argument; the result is stored back into
			// the global only afterwards.
			lNetWebApplication.CreateForm(lModuleClass, ref lModule);
			IWNETPageModeWebDispatcherModule.Units.IWNETPageModeWebDispatcherModule.GPageModeWebDispatcherModule = lModule as IWNETPageModeWebDispatcherModule.TIWPageModeWebDispatcherModule;
			Borland.Vcl.Units.WebBroker.Application.Run();
			// The new controller is created but not kept here; the next lines reach it only
			// through GServerController.
			new IWServerControllerBase.TIWServerControllerBase(Borland.Vcl.Units.WebBroker.Application, 0, 0);
			IWGlobal.Units.IWGlobal.GServerController.HistoryEnabled = true;
			// Templates are read from the "wwwroot" folder under the application path, with no
			// separator added between the two.
			IWGlobal.Units.IWGlobal.GServerController.TemplateDir = SWSystem.Units.SWSystem.GAppPathname + 
			    "wwwroot";
			// An existing application pool is kept; one is created only if none exists yet.
			if (IWGlobal.Units.IWGlobal.GIWApplicationPool == null)
			{
				IWGlobal.Units.IWGlobal.GIWApplicationPool = new Borland.Vcl.TThreadList();
			}
			// The dispatcher serves the runtime's scripts and pictures, and its error page, through
			// the server that IWServer.GIWServer holds; a TIWServer sets it as it is created.
			if (IWServer.Units.IWServer.GIWServer == null)
			{
				new IWServer.TIWServer(null);
			}
		} //function

		#endregion
	}//class IWNETPageModeInit
}
