using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using InException;
using InException.Units;
using IWBaseForm;
using IWBaseForm.Units;
using IWException;
using IWServerControllerBase;
using IWTypes;


namespace IWGlobal.Units
{


    /// <summary>
    /// A unit to hold global routines and variables.
    /// </summary>
    public sealed class IWGlobal
    {
        static IWGlobal()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal).TypeHandle);
            // Fields are set to defaults before other units initialize. GServerType starts as
            // stPage.
            GAppModeInit = null;
            GMimeDecoder = null;
            GServerController = null;
            GTestFramework = null;
            GServerType = TIWServerType.stPage;
            GHTTPServerInitProc = null;
            GLogProcedure = null;
            GLogBytesProcedure = null;
            GIWApplicationPool = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTestFramework.Units.IWTestFramework).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            // Runs IWKlooch's initializer so GLicense exists before SetLicenseKey can use it.
            RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            // Registers Finalization so the form type list is freed at shutdown.
            Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
            Initialization();
        }


        /// <summary>
        /// A callback used to initialize the application mode.
        /// </summary>
        public static TIWApplicationEvent GAppModeInit;


        /// <summary>
        /// Enables the program to know what application type to create when an application
        /// is initialized.
        /// </summary>
        public static TIWAppType GAppType;



        /// <summary>
        /// Not read or written anywhere in this class.
        /// </summary>
        public static int GCount;



        /// <summary>
        /// A global variable that contains the registered list of types that represent
        /// the specific IWBaseForm subclasses.
        /// </summary>
        public static TList GIWFormTypes;


        /// <summary>
        /// A decoder object.
        /// </summary>
        public static THTMLEncodeFunction GMimeDecoder;


        /// <summary>
        /// Holds the Intraweb main form class type.
        /// </summary>
        public static Type GMainFormClass_NET;


        /// <summary>
        /// Kept alongside GMainFormClass_NET; only that field is used by
        /// IWTestFramework.NewSession.
        /// </summary>
        public static Type GMainForm32Class_NET;


        public static Type GMainFormWAPClass_NET;

        /// <summary>
        /// The class references of the main forms (HTML 4, HTML 3.2, WAP), set by the forms'
        /// SetAsMainForm class methods; the _NET fields hold the same forms as .NET types.
        /// </summary>
        public static IWBaseForm.TIWBaseForm.MetaTIWBaseForm GMainFormClass;
        public static IWBaseForm.TIWBaseForm.MetaTIWBaseForm GMainForm32Class;
        public static IWBaseForm.TIWBaseForm.MetaTIWBaseForm GMainFormWAPClass;


        /// <summary>
        /// A pointer to the currently used IW server controller object.
        /// </summary>
        public static TIWServerControllerBase GServerController;


        /// <summary>
        /// The test framework instance.
        /// </summary>
        public static IIWTestFrameWork GTestFramework;


        /// <summary>
        /// A type indicator for the .NET type of the Intraweb ServerController.
        /// </summary>
        public static Type GServerControllerClass_NET;
        /// <summary>The class reference of the application's server controller, set by SetServerControllerClass.</summary>
        public static IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase GServerControllerClass;


        /// <summary>
        /// An Intraweb server type enumeration.
        /// </summary>
        public static TIWServerType GServerType;


        /// <summary>
        /// Intraweb callback function implementation for the HTTPServerInitProc.
        /// </summary>
        public static TIWHTTPServerInitProc GHTTPServerInitProc;

        /// <summary>
        /// An Intraweb logging callback procedure.
        /// </summary>
        public static TIWLogProcedure GLogProcedure;

        /// <summary>
        /// Another Intraweb logging callback procedure.
        /// </summary>
        public static TIWLogBytesProcedure GLogBytesProcedure;


        /// <summary>
        /// A thread-safe pool of Intraweb applications.
        /// </summary>
	    public static TThreadList GIWApplicationPool;


        /// <summary>
        /// Raises an error if the current server type is the given one.
        /// </summary>
        /// <param name='AServerType'>The server type that is not allowed.</param>
        public static void CheckNotServerType(TIWServerType AServerType)
        {
            // Throws only when the current GServerType equals AServerType; any other type passes
            // silently.
            EInException.IfTrue(EIWException.__ClassType.Instance, GServerType == AServerType, IWResourceStrings.Units.IWResourceStrings.RSInvalidFunction);
        }


        /// <summary>
        /// Sets a string license key.
        /// </summary>
        /// <param name='AKey'>A valid license key.</param>
        public static void SetLicenseKey([In] string AKey)
        {
            // Records the assembly that called this method. This must be read here, before any
            // other call changes the calling frame.
            Assembly LAssembly = Assembly.GetCallingAssembly();
            // Assumes GLicense was created by IWKlooch's initializer. After IWKlooch.Finalization
            // it is null and this line would fail.
            IWKlooch.Units.IWKlooch.GLicense.LicenseKeyVal = AKey;
            IWKlooch.Units.IWKlooch.GLicense._ASM = LAssembly;
        }


        /// <summary>
        /// Registers the currently used IW form with a global list of IW forms.
        /// </summary>
        /// <param name='AType'>An IW form reference of the IWBaseForm base file class
        /// type.</param>
        public static void RegisterIWFormType(TIWBaseForm.MetaTIWBaseForm AType)
        {
            // The list is created lazily on first registration. Duplicates are not checked, so
            // registering a type twice adds it twice.
            if (GIWFormTypes == null)
            {
                GIWFormTypes = new TList();
            }
            GIWFormTypes.Add(AType);
        }


        /// <summary>
        /// Checks whether a form is an instance of one of the registered form types.
        /// </summary>
        /// <param name='AType'>The form to check.</param>
        /// <returns>True if the form is of a registered type.</returns>
        public static bool IsSupportedFormType(TIWBaseForm AType)
        {
            // With no registered types (a null list), every form is reported as unsupported.
            bool LResult = false;
            if (GIWFormTypes != null)
            {
                for (int LIndex = 0; LIndex < GIWFormTypes.Count; LIndex++)
                {
                    TIWBaseForm.MetaTIWBaseForm LFormType = GIWFormTypes.get_Items(LIndex) as TIWBaseForm.MetaTIWBaseForm;
                    // Matches subclasses as well, because IsInstanceOfType accepts derived
                    // instances. The first match ends the scan.
                    if (((TClassReference)LFormType).InstanceType.IsInstanceOfType(AType))
                    {
                        LResult = true;
                        break;
                    }
                }
            }
            return LResult;
        }


        /// <summary>
        /// Frees the list of registered form types.
        /// </summary>
        public static void Finalization()
        {
            // FreeAndNil needs an object reference, so the list is copied out, freed, then written
            // back as null.
            object LList = GIWFormTypes;
            SysUtils.FreeAndNil(ref LList);
            GIWFormTypes = LList as TList;
        }


        public static void Initialization()
        {
        }


    }

}
