/*
 * Starts test sessions against the running server controller. NewSession builds a
 * TIWTestApplication and makes it the current thread's application. The server controller may then
 * supply a main form; otherwise one is created from GMainFormClass_NET. Initialization, run last
 * by the static constructor, stores a new TIWTestFramework in IWGlobal.GTestFramework.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWGlobal.Units;
using IWResourceStrings.Units;
using IWException;
using IWException.Units;
using IWBaseForm;
using InException;
using InException.Units;


namespace IWTestFramework.Units
{
    /// <summary>
    /// This unit handles setting up an IntraWeb session and related test functionality.
    /// </summary>
    public sealed class IWTestFramework
    {
        static IWTestFramework()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWTestFramework).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // If this type loads first, IWGlobal's initializer runs here and sets GTestFramework
            // to null; Initialization runs afterwards, so that reset cannot overwrite its
            // assignment.
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            Initialization();
        }


        /// <summary>
        /// Starts a new IW session.
        /// </summary>
        /// <param name="AParams">String parameter list used to initialize the IW session.
        /// </param>
        /// <returns>A pointer reference to the TIWTestApplication implementation.</returns>
        public static TIWTestApplication NewSession([In, DefaultParameterValue("")] string AParams)
        {
            TIWTestApplication LApplication;
            object[] LArgs = new object[1];
            // Both the server controller and the thread-variable setter must be assigned;
            // otherwise a plain Exception is thrown before anything is created.
            if (IWGlobal.Units.IWGlobal.GServerController == null || IWApplication.Units.IWApplication.GSetWebApplicationThreadVar == null)
            {
                throw new Exception("IW application not properly initialized.");
            }
            LApplication = new TIWTestApplication(AParams);
            // Done before DoNewSession, so the application is already set for this thread while
            // the controller's session setup runs.
            IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(LApplication);
            // The controller may set the main form through the ref argument; leaving it null
            // selects the fallback below.
            IWGlobal.Units.IWGlobal.GServerController.DoNewSession(LApplication, ref LApplication.FMainForm);
            if (LApplication.FMainForm == null)
            {
                EInException.IfNotAssigned(EIWException.__ClassType.Instance, IWGlobal.Units.IWGlobal.GMainFormClass_NET, IWResourceStrings.Units.IWResourceStrings.RSNoMainForm);
                LArgs[0] = LApplication;
                // The one-element array passes the application as the only constructor argument,
                // so the main form type needs a public constructor taking it.
                LApplication.FMainForm = (TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormClass_NET, LArgs);
            }
            return LApplication;
        }


        public static void Initialization()
        {
            IWGlobal.Units.IWGlobal.GTestFramework = new TIWTestFramework();
        }


    }

}
