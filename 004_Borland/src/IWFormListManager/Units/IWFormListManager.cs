/*
 * Holds the global TIWFormListManager and frees it at shutdown. The static constructor sets
 * GFormListManager to null, runs the class constructors of the units it depends on, registers
 * Finalization with the Delphi runtime's finalization list, and then calls Initialize, whose body
 * is empty.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
namespace IWFormListManager.Units {
    public sealed class IWFormListManager {
        static IWFormListManager() {
            GFormListManager = null;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
            Initialize();
        }
        public static TIWFormListManager GFormListManager;
        public static void Finalization() {
            try {
			// FreeAndNil takes an untyped object by reference, so the typed field goes through an
			// object local. Writing that local back leaves GFormListManager null.
			object manager = IWFormListManager.GFormListManager;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref manager);
			IWFormListManager.GFormListManager = manager as TIWFormListManager;
            } finally {
            }
        }
        private class FormListManagerReference {
            private TIWFormListManager FManager;
        }
        public static void Initialize() {
        }
    }
}
