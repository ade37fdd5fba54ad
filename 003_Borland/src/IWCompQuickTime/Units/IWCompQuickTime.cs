/*
 * Sets up the QuickTime unit by initializing its dependent units in a fixed order and then calling
 * an empty Initialize. The list includes IWCompObject and IWFileReference, which the Flash unit
 * also uses. A nested class names the unit's two QuickTime types.
 */
namespace IWCompQuickTime.Units {
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;
    using IWCompObject.Units;
    using IWHTMLTag.Units;
    using IWFileReference.Units;
    using IWColor.Units;
    using IWGlobal.Units;
    using IWRenderContext.Units;
    using IWControl.Units;
    using SWSystem.Units;
    using IWServerControllerBase.Units;
    
    
    public sealed class IWCompQuickTime {
        
        /// <summary>
        /// Runs once on first use; each RunClassConstructor call skips a type that has already been
        /// initialized.
        /// </summary>
        static IWCompQuickTime() {
            // Forcing this type again while its own static constructor runs returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompQuickTime).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompObject).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFileReference).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem).TypeHandle);
            // The last dependency in the order.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase).TypeHandle);
            // Runs after all fourteen dependencies.
            Initialize();
        }
        
        /// <summary>
        /// An outside call on a type not yet initialized runs the static constructor first, which
        /// also calls this.
        /// </summary>
        public static void Initialize() {
        }
        /// <summary>
        /// One private field for each of the two QuickTime types, each field named after its type.
        /// </summary>
        private class UnitTypes {
            private TIWCustomQuickTime TIWCustomQuickTime;
            private TIWQuickTime TIWQuickTime;
        }
    }
}
