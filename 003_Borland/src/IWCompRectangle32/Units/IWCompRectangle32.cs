/*
 * Sets up the 32-suffixed rectangle unit by forcing its dependencies, including IWGridCommon and
 * IWControl32, to finish static initialization in a fixed order, then calling an empty Initialize.
 * The unit keeps no state of its own, and a nested class names its two rectangle types.
 */
namespace IWCompRectangle32.Units {
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;
    using IWHTMLTag.Units;
    using IWControl32.Units;
    using IWTypes.Units;
    using IWGridCommon.Units;
    using IWColor.Units;
    using IWRenderContext.Units;
    using IWBaseHTMLControl.Units;
    using IWFont.Units;
    using IWMarkupLanguageTag.Units;
    using IWBaseControl.Units;
    
    
    public sealed class IWCompRectangle32 {
        
        /// <summary>
        /// Runs once, when this type is first used.
        /// </summary>
        static IWCompRectangle32() {
            // Forcing this same type again during its own static constructor returns immediately.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompRectangle32).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl32).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes).TypeHandle);
            // The grid unit is initialized here, ahead of the color and render context units
            // listed after it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl).TypeHandle);
            // Called after all fourteen listed dependencies.
            Initialize();
        }
        
        /// <summary>
        /// An outside call on a type not yet initialized makes the body run twice, once via the
        /// static constructor.
        /// </summary>
        public static void Initialize() {
        }
        /// <summary>
        /// One private field for each rectangle type, each field named after its type.
        /// </summary>
        private class UnitTypes {
            private TIWCustomRectangle32 TIWCustomRectangle32;
            private TIWRectangle32 TIWRectangle32;
        }
    }
}
