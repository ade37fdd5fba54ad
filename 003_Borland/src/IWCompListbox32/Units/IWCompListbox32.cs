/*
 * Sets up the 32-suffixed list and combo box unit by forcing a fixed list of dependent units,
 * among them IWControl32 and IWCompLabel32, to finish static initialization in order, then calls
 * an empty Initialize. A nested private class names the unit's list and combo types. The only rule
 * the code keeps is the order of the calls in the static constructor.
 */
namespace IWCompListbox32.Units {
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;
    using IWVCLComponent.Units;
    using IWVCLClasses.Units;
    using IWBaseControl.Units;
    using IWHTMLTag.Units;
    using IWControl32.Units;
    using IWScriptEvents.Units;
    using IWRenderContext.Units;
    using IWBaseInterfaces.Units;
    using IWVCLBaseControl.Units;
    using IWBaseHTMLControl.Units;
    using IWTypes.Units;
    using IWNETFileParser.Units;
    using IWCompLabel32.Units;
    using SWSystem.Units;
    using SWStrings.Units;
    using IWMarkupLanguageTag.Units;
    using IWFont.Units;
    
    
    public sealed class IWCompListbox32 {
        
        /// <summary>
        /// Runs once on first use of this type.
        /// </summary>
        static IWCompListbox32() {
            // Forcing this type again from inside its own static constructor returns at once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompListbox32).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses).TypeHandle);
            // Controls and Graphics come from the Borland.Vcl.Units namespace and are placed ahead
            // of every IW base control unit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl32).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            // Windows is also taken from the Borland.Vcl.Units import.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            // The label unit is initialized before this unit finishes, so it is ready before
            // Initialize runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel32).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem).TypeHandle);
            // SWStrings follows SWSystem, so that unit is ready first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont).TypeHandle);
            // Runs after all twenty-four listed types.
            Initialize();
        }
        
        /// <summary>
        /// An outside call on a type not yet initialized runs the body twice, once from the static
        /// constructor.
        /// </summary>
        public static void Initialize() {
        }
        /// <summary>
        /// Names five types, a shared list/combo base plus combo box and list box variants, each as
        /// a private field named after its type.
        /// </summary>
        private class UnitTypes {
            private TIWCustomListCombo32 TIWCustomListCombo32;
            private TIWCustomComboBox32 TIWCustomComboBox32;
            private TIWComboBox32 TIWComboBox32;
            private TIWCustomListbox32 TIWCustomListbox32;
            private TIWListbox32 TIWListbox32;
        }
    }
}
