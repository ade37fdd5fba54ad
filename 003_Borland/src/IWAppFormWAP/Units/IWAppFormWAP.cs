/*
 * Registers the TIWAppFormWAP form type with the IWGlobal registry once, when this unit class is
 * first initialized. The static constructor first forces the type initializers of the units this
 * code relies on, from the Delphi and VCL runtime through IWGlobal, IWFormWAP and
 * IWServerControllerBase, so that their static state exists. Only then does it call Initialize,
 * which passes the TIWAppFormWAP metaclass instance to RegisterIWFormType.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWGlobal;
using IWFormWAP;
using IWTemplateProcessorWAP;
using IWStreams;
using IWBaseForm;
using IWTypes;
using Borland.Vcl.Units;
using IWCompLabelWAP;
using IWCompButtonWAP;
using IWResourceStrings;
using IWApplication;
using IWBaseControl;
using IWServerControllerBase;
namespace IWAppFormWAP.Units {
    /// <summary>
    /// Holds no instance members; the class exists so that its static constructor, which the
    /// runtime runs at most once per application domain, carries the unit's startup work.
    /// </summary>
    public sealed class IWAppFormWAP {
        static IWAppFormWAP() {
            // This initializer is already in progress on the current thread, so the runtime
            // returns at once instead of starting it again.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppFormWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFormWAP.Units.IWFormWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorWAP.Units.IWTemplateProcessorWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabelWAP.Units.IWCompLabelWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompButtonWAP.Units.IWCompButtonWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            // Comes after all the forced initializers so that IWGlobal and the form units are
            // ready before the registration runs.
            Initialize();
        }
        /// <summary>
        /// Public, so it can also be called directly, and each such call makes the
        /// RegisterIWFormType call again.
        /// </summary>
        public static void Initialize() {
            IWGlobal.Units.IWGlobal.RegisterIWFormType(TIWAppFormWAP.MetaTIWAppFormWAP.Instance);
        }
    }
}
