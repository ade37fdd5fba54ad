/*
 * Holds process-wide state shared across the units: application and server settings, the server
 * controller and test-framework instances, logging callbacks, an application pool and a list of
 * registered form metaclasses. RegisterIWFormType fills that list lazily, IsSupportedFormType
 * searches it, and Finalization frees it. The static constructor starts dependent units, including
 * IWKlooch and IWTestFramework, then hands Finalization to System.AddFinalization.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using InException;
using InException.Units;
using IWException;
using IWApplication.Units;
using IWBaseForm;
using IWBaseForm.Units;
using IWResourceStrings.Units;
using InBaseMimeVariable.Units;
using InGlobal.Units;
using IWStreams.Units;
using IWServerControllerBase;
using IWServerControllerBase.Units;
using IWKlooch.Units;
using IWTypes;
using IWTypes.Units;
using IWUtils.Units;
using SWTagBase.Units;
namespace IWGlobal.Units
{
	public sealed class IWGlobal
	{


		#region Units
		public static j GAppModeInit = null;
		public static TIWAppType GAppType;
		public static int GCount;
		public static TList GIWFormTypes;
		public static k GMimeDecoder = null;
		public static Type GMainFormClass_NET;
		public static Type GMainForm32Class_NET;
		public static Type GMainFormWAPClass_NET;
		public static TIWServerControllerBase GServerController = null;
		public static IIWTestFrameWork GTestFramework = null;
		public static Type GServerControllerClass_NET;
		public static TIWServerType GServerType = TIWServerType.stPage;
		public static TIWHTTPServerInitProc GHTTPServerInitProc = null;
		public static TIWLogProcedure GLogProcedure = null;
		public static TIWLogBytesProcedure GLogBytesProcedure = null;
		public static TThreadList GIWApplicationPool = null;
		#endregion
		/// <summary>
		/// Passes the result of comparing GServerType with AServerType to EInException.IfTrue,
		/// together with the RSInvalidFunction message. Calling it with stPage while GServerType
		/// still holds its default stPage therefore passes true.
		/// </summary>
		public static void CheckNotServerType(TIWServerType AServerType)
		{
			EInException.IfTrue(EIWException.bt.bfd, (IWGlobal.GServerType == AServerType), IWResourceStrings.Units.IWResourceStrings.RSInvalidFunction);
		}

		/// <summary>
		/// Reading IWKlooch.GLicense triggers IWKlooch's static constructor, whose Initialization
		/// creates the license object. The key is stored on that object, and GetCallingAssembly
		/// records the assembly that called this method.
		/// </summary>
		public static void SetLicenseKey(string AKey)
		{
			IWKlooch.Units.IWKlooch.GLicense.LicenseKeyVal = AKey;
			IWKlooch.Units.IWKlooch.GLicense._ASM = Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// Creates the list on first registration. Duplicates are not checked, so registering one
		/// metaclass twice stores it twice.
		/// </summary>
		public static void RegisterIWFormType(TIWBaseForm.MetaTIWBaseForm AType)
		{
			if (GIWFormTypes == null)
			{
				GIWFormTypes = new TList();
			}
			GIWFormTypes.Add(AType);
		}

		/// <summary>
		/// Despite its name, AType is a form instance. Each registered metaclass's InstanceType()
		/// is asked whether AType is an instance of it, so subclass forms match too. The search
		/// stops at the first hit and returns false when the list is null, empty or has no match.
		/// </summary>
		public static bool IsSupportedFormType(TIWBaseForm AType)
		{
			bool result = false;
			if (GIWFormTypes != null)
			{
				int first = 0;
				int iDWidth = GIWFormTypes.Count - 1;
				int i = first;
				// The upper bound is raised to Count, so the do-while visits indexes 0 to Count-1;
				// with three entries it checks 0, 1 and 2. An empty list gives a bound of -1 and
				// skips the loop.
				if (iDWidth>=i)
				{
					iDWidth++;
					do
					{
						if (((TIWBaseForm.MetaTIWBaseForm)GIWFormTypes.get_Items(i) as TIWBaseForm.MetaTIWBaseForm).InstanceType().IsInstanceOfType(AType))
						{
							result = true;
							break;
						}
						i++;
					}
					while (i!=iDWidth);
				}
			}
			return result;
		}

		/// <summary>
		/// FreeAndNil takes a ref object, so the list is copied into an object local and the result
		/// is written back into GIWFormTypes afterwards.
		/// </summary>
		public static void Finalization()
		{
			try
			{
				object spdU = GIWFormTypes;
				SysUtils.FreeAndNil(ref spdU);
				GIWFormTypes = (spdU as TList);
			}
			finally
			{
			}
		}

		public static void Initialization()
		{
		}

		static IWGlobal()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWTestFramework.Units.IWTestFramework).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
			Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(IWGlobal.Finalization));
			Initialization();
		}
	} //Units
}
