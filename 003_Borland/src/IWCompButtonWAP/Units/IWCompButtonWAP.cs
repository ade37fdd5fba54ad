/*
 * Sets up the WAP button unit's load order and nothing else. The static constructor forces the
 * type initializers of the base runtime, the WAP control, tag, render-context and interface units,
 * and the application and server-controller units. It then calls Initialize, whose body is empty.
 * Code that touches this class therefore gets all those units initialized first, in the listed
 * order, but no registration or other side effect comes from this unit itself.
 */
using Borland.Delphi;
using Borland.Delphi.Literals;
using Borland.Vcl;
using IWControlWAP;
using IWBaseInterfaces;
using IWBaseRenderEvent;
using IWBaseWAPInterfaces;
using IWUtilsStringList;
using IWWapTag;
using IWBaseWAPControl;
using IWWAPRenderContext;
using IWStreams;
namespace IWCompButtonWAP.Units {
    /// <summary>
    /// Static-only holder; the runtime runs its static constructor at most once, either on first
    /// access to the class or when another unit forces it with RunClassConstructor.
    /// </summary>
    public sealed class IWCompButtonWAP {
        static IWCompButtonWAP() {
            // This refers to the class's own initializer, which is already running on this thread,
            // so the runtime sees it in progress and returns without rerunning it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompButtonWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControlWAP.Units.IWControlWAP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces).TypeHandle);
            // Several units here, such as IWBaseControl, IWBaseRenderContext and IWBaseComponent,
            // are named with full namespaces and have no matching using directive, so the forced
            // list goes beyond the imports above.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWapTag.Units.IWWapTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPControl.Units.IWBaseWAPControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWWAPRenderContext.Units.IWWAPRenderContext).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            // Initialize runs last and is empty, so removing the call changes nothing now; any
            // startup code added to Initialize will find every unit above already initialized.
            Initialize();
        }
        public static void Initialize() {
        }
    }
}
