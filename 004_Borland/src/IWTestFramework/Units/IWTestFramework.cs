/*
 * Creates a test session. NewSession builds a TIWTestApplication and binds it to the current
 * thread through IWApplication's setter. It then lets the server controller's DoNewSession set the
 * application's form field by ref, and falls back to constructing GMainFormClass_NET if that field
 * stays null. Initialization installs a TIWTestFramework as IWGlobal.GTestFramework after the
 * listed units have started.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using InException;
using InException.Units;
using InGlobal.Units;
using IWException;
using IWApplication.Units;
using IWBaseForm;
using IWBaseForm.Units;
using IWResourceStrings.Units;
using IWGlobal.Units;
using IWBaseInterfaces.Units;
using IWServerControllerBase.Units;
using IWTypes.Units;
using SWTagBase.Units;
namespace IWTestFramework.Units
{
	public sealed class IWTestFramework
	{


		#region Units
		#endregion
		public static TIWTestApplication NewSession(string AParams = "")
		{
			object[] args = new object[1];
			// Both globals are used below. If either is unassigned, a plain Exception is thrown
			// before any application object is created.
			if (IWGlobal.Units.IWGlobal.GServerController == null || IWApplication.Units.IWApplication.GSetWebApplicationThreadVar == null)
			{
				throw new Exception("IW application not properly initialized.");
			}
			TIWTestApplication result = new TIWTestApplication(AParams);
			// Bound before DoNewSession, so the thread variable already refers to this application
			// during that call and while the fallback form is built.
			IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(result);
			IWGlobal.Units.IWGlobal.GServerController.DoNewSession(result, ref result.cba37021d8e10e5e);
			// DoNewSession left the field null, so GMainFormClass_NET must be assigned. Activator
			// then builds it with the application as the single constructor argument, which means
			// that class needs a matching constructor.
			if (result.cba37021d8e10e5e == null)
			{
				EInException.IfNotAssigned(EIWException.bt.bfd, IWGlobal.Units.IWGlobal.GMainFormClass_NET, IWResourceStrings.Units.IWResourceStrings.RSNoMainForm);
				args[0] = result;
				result.cba37021d8e10e5e = (TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormClass_NET, args);
			}
			return result;
		}

		public static void Initialization()
		{
			IWGlobal.Units.IWGlobal.GTestFramework = new TIWTestFramework();
		}

		static IWTestFramework()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
			Initialization();
		}
	} //Units
}
