/*
 * Forces initialization of the units this container code depends on, then calls an empty
 * Initialize. Those units are the Delphi runtime, SysUtils, Types, Graphics, IWColor,
 * IWNETBaseControl, IWNetComponent, IWUtils, IWBaseForm, IWResourceStrings and IWBaseInterfaces.
 * The class therefore adds load order and no other behavior.
 */
using Borland.Delphi;
using Borland.Vcl.Units;
using IWColor;
using IWNETBaseControl;
using IWRenderContext;
using Borland.Vcl;
using IWRenderEvent;
using IWNetComponent;
using IWUtilsParser;
using IWUtils;
using IWBaseForm;
using IWBaseRenderEvent;
using IWResourceStrings;
using IWBaseInterfaces;
namespace IWNETBaseContainer.Units {
    public sealed class IWNETBaseContainer {
        static IWNETBaseContainer() {
            // Self-reference during its own initializer; the runtime returns without rerunning it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETBaseContainer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETBaseControl.Units.IWNETBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            // Comes after every forced initializer; Initialize is empty, so any setup later placed
            // there would find those units ready.
            Initialize();
        }
        public static void Initialize() {
        }
    }
}
