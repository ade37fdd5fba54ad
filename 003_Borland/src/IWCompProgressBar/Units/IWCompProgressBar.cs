/*
 * Prepares the progress bar unit by forcing its dependencies, including the IWCallBack unit, to
 * initialize in a fixed order before calling an empty Initialize. Nothing here holds state, and a
 * nested class names the single progress bar type.
 */
namespace IWCompProgressBar.Units {
    using System.Runtime.CompilerServices;
    using Borland.Vcl.Units;
    using IWControl.Units;
    using IWColor.Units;
    using IWHTMLTag.Units;
    using IWRenderContext.Units;
    using IWApplication.Units;
    using IWXMLTag.Units;
    using IWFont.Units;
    using IWBaseRenderContext.Units;
    using IWCallBack.Units;
    using IWBaseHTMLControl.Units;
    using IWMarkupLanguageTag.Units;
    
    
    public sealed class IWCompProgressBar {
        
        /// <summary>
        /// Runs once, when the type is first touched.
        /// </summary>
        static IWCompProgressBar() {
            // Forcing this same type again from within its own static constructor returns at once
            // without re-entering it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompProgressBar).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext).TypeHandle);
            // IWCallBack appears in this unit's list, so it is initialized before Initialize runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCallBack).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag).TypeHandle);
            // Called only after all sixteen dependencies are initialized.
            Initialize();
        }
        
        /// <summary>
        /// An outside call on a type not yet initialized runs the static constructor first, and
        /// that constructor calls this method as well.
        /// </summary>
        public static void Initialize() {
        }
        /// <summary>
        /// A single private field named after the unit's one progress bar type.
        /// </summary>
        private class UnitTypes {
            private TIWProgressBar TIWProgressBar;
        }
    }
}
