/*
 * Fixes the initialization order for the chart legend unit. The static constructor forces the type
 * initializers of the runtime, VCL, HTML tag, control, render-context, exception, resource-string
 * and base HTML control units, then calls an empty Initialize. Its only effect is that these units
 * are initialized, in the listed order, before code first uses this class; it registers nothing.
 */
using Borland.Delphi;
using IWHTMLTag;
using IWControl;
using IWRenderContext;
using IWTypes;
using IWException;
using IWGlobal;
using IWKlooch;
using IWResourceStrings;
using Borland.Vcl.Units;
using InException;
using Borland.Vcl;
using IWMarkupLanguageTag;
using IWBaseHTMLControl;
namespace IWCompDynamicChartLegend.Units {
    /// <summary>
    /// Static-only holder; the dynamic chart unit also forces this initializer, so it can run from
    /// there before any direct use of this class.
    /// </summary>
    public sealed class IWCompDynamicChartLegend {
        static IWCompDynamicChartLegend() {
            // Refers to the initializer already running on this thread, so the runtime returns at
            // once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompDynamicChartLegend).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            // Initialize has no body, so this call has no effect beyond the forced initializers
            // above.
            Initialize();
        }
        public static void Initialize() {
        }
    }
}
