/*
 * Makes a fixed list of other unit types finish their static initialization, in order, before this
 * unit's empty start-up hook runs. The runtime runs the static constructor once, the first time
 * the type is touched, and that constructor ends by calling Initialize.
 */
namespace IWClientSideDataset.Units {
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;
    using IWVCLComponent.Units;
    using IWVCLClasses.Units;
    using IWBaseInterfaces.Units;
    using IWClientSideDatasetBase.Units;
    using IWBaseHTMLComponent.Units;
    using IWBaseComponent.Units;
    using SWSystem.Units;
    
    
    public sealed class IWClientSideDataset {
        
        /// <summary>
        /// RunClassConstructor returns at once for a type whose static constructor has already run,
        /// so this list only sets the order of first-time initialization, top to bottom.
        /// </summary>
        static IWClientSideDataset() {
            // Asking for this same type while its own static constructor is running returns
            // without re-entering it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDataset).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem).TypeHandle);
            // Runs after every listed type, so code added to Initialize can rely on all of them.
            Initialize();
        }
        
        /// <summary>
        /// An outside call on a type not yet initialized first triggers the static constructor,
        /// which also calls Initialize, so the body runs twice in that case.
        /// </summary>
        public static void Initialize() {
        }
    }
}
