/*
 * Supplies the framework's global hooks for application mode: Initialization runs from the static
 * constructor on first use of the class and stores delegates to these methods in the IWGlobal and
 * IWApplication globals. The current web application is kept per thread in WebApplication. The set
 * and get hooks swap and read it, and FindGlobalControlByName searches its forms by name.
 * AppModeInit, reached through GAppModeInit, registers that finder and builds the global server
 * controller.
 */
#region Source

#endregion

#region Using Directives
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Web;
using Borland.Delphi;
using InCoder.Units;
using InCoderMIME.Units;
using InGlobal.Units;
using IWApplication.Units;
using IWFormListManager.Units;
using IWGlobal.Units;
using IWResourceStrings.Units;
using IWServer.Units;
using IWServerControllerBase.Units;
using IWTypes.Units;
using IWUtils.Units;
using SWSystem.Units;
#endregion

namespace IWInit.Units
{
	///<summary>
	/// <para>
	///  Initialization unit.&#13; Hooks the current web application, the application path,
	///  the creation of the server controller and the MIME decoder into the framework.
	/// </para>
	///</summary> 
	public sealed partial class IWInit
	{
		/// <summary>
		/// ThreadStatic gives each thread its own value, so a request handled on one thread never
		/// sees another thread's application; a thread that never set it reads null.
		/// </summary>
		[ThreadStatic]
		public static IWApplication.TIWApplication WebApplication;

		static IWInit()
		{
			Initialization();
		}

		#region TIWGetControlByNameProc
		/// <summary>
		///  Locates a form of the current web application by its name.
		/// </summary>
		internal static System.ComponentModel.Component FindGlobalControlByName([In] string AName)
		{
			System.ComponentModel.Component result;
			System.ComponentModel.Component LControl;
			int LIndex;
			int LCount;
			
			result = null;
			// The lookup runs only off the main thread or when the program is a library; on the
			// main thread of an executable the result stays null.
			if (! InGlobal.Units.InGlobal.InMainThread() || Borland.Delphi.Units.System.IsLibrary())
			{
				if (WebApplication != null)
				{
					LCount = WebApplication.FormCount;
					for (LIndex = 0; LIndex < LCount; LIndex++)
					{
						LControl = WebApplication[LIndex];
						// Names are compared without regard to case and the first matching form
						// wins; with no current application or no match the result is null.
						if (Borland.Vcl.Units.SysUtils.AnsiSameText((AnsiString)AName, (AnsiString)Borland.Vcl.TComponentHelper.get_Name(LControl)))
						{
							result = LControl;
							break;
						}
					}
				}
			}
			return result;
		} //function

		#endregion

		#region GAppPathProc
		internal static string AppPath()
		{
			string result;
			result = SWSystem.Units.SWSystem.gsAppPath;
			return result;
		} //function

		#endregion

		#region GSetWebApplicationThreadVarProc
		internal static IWApplication.TIWApplication SetWebApplicationThreadVar(IWApplication.TIWApplication AWebApplication)
		{
			IWApplication.TIWApplication result;
			IWApplication.TIWApplication LWebApplication;
			
			// Returns the previous value so the caller can restore it afterwards: setting A while
			// B is current returns B.
			LWebApplication = WebApplication;
			WebApplication = AWebApplication;
			result = LWebApplication;
			return result;
		} //function

		#endregion

		#region GGetWebApplicationThreadVarProc
		internal static IWApplication.TIWApplication GetWebApplicationThreadVar()
		{
			IWApplication.TIWApplication result;
			result = WebApplication;
			return result;
		} //function

		#endregion

		#region GAppModeInitProc
		internal static void AppModeInit(System.ComponentModel.Component AServerController)
		{
			object[] LArgs = new object[1];
			IWGlobal.Units.IWGlobal.GServerType = IWTypes.TIWServerType.stApplication;
			Borland.Vcl.Units.Classes.RegisterFindGlobalComponentProc(new Borland.Vcl.TFindGlobalComponent(FindGlobalControlByName));
			// The form list manager is created only once; a repeated call keeps the existing one.
			if (IWFormListManager.Units.IWFormListManager.GFormListManager == null)
			{
				IWFormListManager.Units.IWFormListManager.GFormListManager = new IWFormListManager.TIWFormListManager();
			}
			//  Dynamically load the Server Controller so IWInit does not need to know about it 
			if (IWGlobal.Units.IWGlobal.GServerControllerClass == null && IWGlobal.Units.IWGlobal.GServerControllerClass_NET == null)
			{
				throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSNoServerControllerClass);
			}
			else
			{
				LArgs[0] = AServerController;
				// When the .NET class is set it takes precedence and is built through its
				// constructor, with AServerController as the single argument; otherwise the class
				// reference's Create is called with the same owner.
				IWGlobal.Units.IWGlobal.GServerController = (IWServerControllerBase.TIWServerControllerBase)(IWGlobal.Units.IWGlobal.GServerControllerClass_NET == null ? IWGlobal.Units.IWGlobal.GServerControllerClass.Create(AServerController) : Activator.CreateInstance(IWGlobal.Units.IWGlobal.GServerControllerClass_NET, LArgs));
				IWGlobal.Units.IWGlobal.GServerController.Site = null;
			}
		} //function

		#endregion

		#region GMimeDecoderProc
		internal static string MimeDecoder(string AStr)
		{
			string result;
			result = InCoder.TIdDecoder.DecodeString(InCoderMIME.TIdDecoderMIME.MetaClass.Instance, AStr);
			return result;
		} //function

		#endregion

		#region Initialization
		public static void Initialization()
		{
			WebApplication = null;
			// Only these assignments make the methods above reachable from the framework.
			IWGlobal.Units.IWGlobal.GAppModeInit = AppModeInit;
			IWApplication.Units.IWApplication.GSetWebApplicationThreadVar = new IWApplication.TSetWebApplicationThreadVar(SetWebApplicationThreadVar);
			IWApplication.Units.IWApplication.GGetWebApplicationThreadVar = new IWApplication.TGetWebApplicationThreadVar(GetWebApplicationThreadVar);
			IWApplication.Units.IWApplication.GGetAppPath = new IWApplication.TGetAppPath(AppPath);
			IWGlobal.Units.IWGlobal.GMimeDecoder = MimeDecoder;
		} //function

		#endregion
	}//class IWInit
}
