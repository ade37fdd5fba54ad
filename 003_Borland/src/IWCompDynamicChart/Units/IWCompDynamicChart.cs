/*
 * Makes the dynamic chart unit's client script known to the server at startup. The static
 * constructor forces the type initializers of the runtime, VCL, control, form, legend, dataset,
 * tag, server and exception units, and only then calls Initialize. Initialize passes the key
 * IW_JS_IWCHART and the path /js/IWChart.js to TIWServer.AddInternalFile. Because IWServer is
 * forced before that call, the server's static state is in place when the file is added. The chart
 * legend unit is also forced here, so its own initializer runs before this unit's setup.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using IWHTMLTag;
using IWRenderContext;
using IWClientSideDatasetBase;
using IWBaseInterfaces;
using IWVCLBaseControl;
using IWDBCommon;
using IWGlobal;
using IWFileReference;
using IWResourceStrings;
using IWTypes;
using IWKlooch;
using IWServer;
using IWException;
using SWSystem;
using IWBaseHTMLControl;
using IWMarkupLanguageTag;
using InException;
namespace IWCompDynamicChart.Units {
    /// <summary>
    /// No instance members; the class's static constructor is the unit's startup hook and runs at
    /// most once per application domain.
    /// </summary>
    public sealed class IWCompDynamicChart {
        static IWCompDynamicChart() {
            // This initializer is already running on this thread, so the call returns at once and
            // does not recurse.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompDynamicChart).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // IWNetComponent, IWNetClasses, IWControl, IWForm and IWCompDynamicChartLegend are
            // forced even though they have no using directive above, so the initialization list
            // and the imports do not match one to one.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompDynamicChartLegend.Units.IWCompDynamicChartLegend).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
            // IWServer is forced before Initialize runs, which is what lets the AddInternalFile
            // call below rely on the server unit being initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Public, so a direct call makes the AddInternalFile call again with the same two
        /// arguments.
        /// </summary>
        public static void Initialize() {
            IWServer.TIWServer.AddInternalFile("IW_JS_IWCHART", "/js/IWChart.js");
        }
    }
}
