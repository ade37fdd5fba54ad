/*
 * Sets up this unit by forcing the static constructors of a longer list of units, including
 * IWNetComponent shown below, to run in a fixed order, then calls an empty Initialize.
 * IWClientSideDataset forces this type from its own static constructor, so using that unit first
 * pulls this whole chain in. Nothing here holds state, and the only order rule is the sequence of
 * the calls in the static constructor.
 */
namespace IWClientSideDatasetBase.Units {
    using System.Runtime.CompilerServices;
    using IWNetComponent.Units;
    using IWNetClasses.Units;
    using Borland.Vcl.Units;
    using IWVCLComponent.Units;
    using IWVCLClasses.Units;
    using IWForm.Units;
    using IWApplication.Units;
    using IWHTMLTag.Units;
    using IWHTML40Interfaces.Units;
    using IWRenderContext.Units;
    using IWBaseControl.Units;
    using IWBaseInterfaces.Units;
    using IWBaseHTMLComponent.Units;
    using IWBaseRenderContext.Units;
    using IWBaseHTML40Component.Units;
    using IWGlobal.Units;
    using IWResourceStrings.Units;
    using IWTypes.Units;
    using IWKlooch.Units;
    using IWException.Units;
    using SWSystem.Units;
    using InException.Units;
    
    
    /// <summary>
    /// Sealed and holds only static members, so it serves as the holder for this unit's start-up
    /// sequence and is never instantiated here.
    /// </summary>
    public sealed class IWClientSideDatasetBase {
        
        /// <summary>
        /// If a listed type's own static constructor forces this type again on the same thread,
        /// that inner call returns at once. That type then runs while this one is only partly set
        /// up, so moving entries up or down can change what each unit sees during start-up.
        /// </summary>
        static IWClientSideDatasetBase() {
            // Forcing the type that is already being initialized returns without running anything
            // again.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase).TypeHandle);
            // The base runtime unit comes right after the self-reference, ahead of every IW unit,
            // so those units start after it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Running IWNetComponent's static constructor here resets its GlobalID to zero and
            // starts that unit's own chain of dependencies before the rest of this list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTML40Component).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWKlooch).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWException).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem).TypeHandle);
            // The last dependency; after this call every listed type has finished its first
            // initialization or is already in progress on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException).TypeHandle);
            // Called only after all dependencies, so anything added to Initialize may use them.
            Initialize();
        }
        
        /// <summary>
        /// Empty; an outside call on a type not yet initialized makes the body run twice, once from
        /// the static constructor and once for the call itself.
        /// </summary>
        public static void Initialize() {
        }
    }
}
