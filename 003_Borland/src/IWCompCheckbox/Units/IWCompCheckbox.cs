/*
 * Prepares the checkbox unit by forcing its dependent units to initialize in a fixed order and
 * then registering two named graphics files with the server unit. The registration happens in
 * Initialize, which the static constructor calls only after IWServer and every other listed unit
 * has been initialized. A nested private class names the unit's checkbox types.
 */
namespace IWCompCheckbox.Units {
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;
    using IWVCLComponent.Units;
    using IWVCLClasses.Units;
    using IWHTMLTag.Units;
    using IWXMLTag.Units;
    using IWControl.Units;
    using IWTypes.Units;
    using IWScriptEvents.Units;
    using IWRenderContext.Units;
    using IWBaseInterfaces.Units;
    using IWHTML40Interfaces.Units;
    using IWBaseHTMLControl.Units;
    using IWFont.Units;
    using IWVCLBaseControl.Units;
    using IWNETFileParser.Units;
    using IWAppForm.Units;
    using IWServer.Units;
    using IWColor.Units;
    using SWSystem.Units;
    using IWBaseForm.Units;
    using IWForm.Units;
    using IWMarkupLanguageTag.Units;
    using IWBaseRenderContext.Units;
    using IWApplication.Units;
    using IWBaseControl.Units;
    
    
    public sealed class IWCompCheckbox {
        
        /// <summary>
        /// Runs once, on first use of this type, and its order is what lets Initialize use
        /// TIWServer.
        /// </summary>
        static IWCompCheckbox() {
            // Forcing this same type again while its static constructor runs returns at once
            // without re-entry.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompCheckbox).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl).TypeHandle);
            // Controls, Graphics and Windows come from the Borland.Vcl.Units namespace imported at
            // the top, not from an IW unit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm).TypeHandle);
            // IWServer must be initialized before Initialize calls TIWServer.AddInternalFile
            // below; moving this entry after the call in Initialize's caller would change that
            // guarantee.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl).TypeHandle);
            // Runs after all thirty dependencies, so the server unit is ready before any file is
            // registered.
            Initialize();
        }
        
        /// <summary>
        /// An outside call on a type not yet initialized first triggers the static constructor,
        /// which calls Initialize as well, so the two registrations would be made twice in that
        /// case.
        /// </summary>
        public static void Initialize() {
            // global:: makes the lookup start at the root namespace; a plain IWServer would bind
            // to the IWServer class imported through IWServer.Units instead. The entry pairs the
            // name IW_GFX_CoolCheckBox_False with the path /gfx/CoolCheckBox_False.gif.
            global::IWServer.TIWServer.AddInternalFile("IW_GFX_CoolCheckBox_False", "/gfx/CoolCheckBox_False.gif");
            // Same registration for the true state, pairing IW_GFX_CoolCheckBox_True with
            // /gfx/CoolCheckBox_True.gif; each name matches its path, differing only in the
            // False/True suffix.
            global::IWServer.TIWServer.AddInternalFile("IW_GFX_CoolCheckBox_True", "/gfx/CoolCheckBox_True.gif");
        }
        /// <summary>
        /// Holds one private field for each checkbox type of the unit, each field named the same as
        /// its type, so the nested class refers to all three.
        /// </summary>
        private class UnitTypes {
            private TIWCustomCheckBoxStyle TIWCustomCheckBoxStyle;
            private TIWCustomCheckBox TIWCustomCheckBox;
            private TIWCheckBox TIWCheckBox;
        }
    }
}
