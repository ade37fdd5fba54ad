/*
 * Two unit classes whose static constructors force a fixed list of other unit types to run their
 * class constructors, then call an empty Initialize. The IWContainer unit also supplies two
 * comparison functions that order objects by tab order and return -1, 0 or 1. TabOrderCompare
 * takes the value from the IIWTabOrder interface, or, for a TFrame owning a component named
 * "IWFrameRegion", from that component as a TIWContainer; any other object counts as 0.
 * TabOrderCompare2 reads InternalTabOrder from either TIWBaseHTMLControl or TIWHTMLContainer.
 */
using System.Runtime.CompilerServices;

namespace IWContainer.Units {
    public sealed class IWContainer {
        /// <summary>
        /// Forces each listed unit's class constructor to run before Initialize, so their static
        /// state is set up first, in this order; the runtime runs a class constructor once, so
        /// naming IWContainer itself here does not run this body again.
        /// </summary>
        static IWContainer() {
            RuntimeHelpers.RunClassConstructor(typeof(IWContainer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTML32Interfaces.Units.IWHTML32Interfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLContainer.Units.IWHTMLContainer).TypeHandle);
            Initialize();
        }

        /// <summary>
        /// Both arguments must be a TIWBaseHTMLControl or a TIWHTMLContainer, because anything else
        /// reaches the TIWHTMLContainer branch, where the as cast yields null and reading
        /// InternalTabOrder throws.
        /// </summary>
        internal static int TabOrderCompare2(object Item1, object Item2) {
            int num;
            if (Item1 is IWBaseHTMLControl.TIWBaseHTMLControl) {
                num = (int)((Item1 as IWBaseHTMLControl.TIWBaseHTMLControl).InternalTabOrder);
            }
            else {
                num = (int)((Item1 as IWHTMLContainer.TIWHTMLContainer).InternalTabOrder);
            }
            int num2;
            if (Item2 is IWBaseHTMLControl.TIWBaseHTMLControl) {
                num2 = (int)((Item2 as IWBaseHTMLControl.TIWBaseHTMLControl).InternalTabOrder);
            }
            else {
                num2 = (int)((Item2 as IWHTMLContainer.TIWHTMLContainer).InternalTabOrder);
            }
            int result;
            // Equal tab orders give 0, so the relative order of ties is left to whatever sort uses
            // this comparer; for example, 3 against 5 returns -1 and 5 against 3 returns 1.
            if (num < num2) {
                result = -1;
            }
            else if (num > num2) {
                result = 1;
            }
            else {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Unlike TabOrderCompare2 this accepts any object: an item that neither supports
        /// IIWTabOrder nor is a frame with an IWFrameRegion keeps the initial tab order of 0.
        /// </summary>
        public static int TabOrderCompare(object Item1, object Item2) {
            int num = 0;
            int num2 = 0;
            System.ComponentModel.Component component = Item1 as System.ComponentModel.Component;
            // The interface check comes first, so an object that supports IIWTabOrder uses its own
            // TabOrder even when it is also a frame.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeof(IWBaseInterfaces.IIWTabOrder).TypeHandle)) {
                num = (int)IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(Item1).TabOrder;
            }
            else if ((object)(Item1 as System.ComponentModel.Component) is Borland.Vcl.TFrame && ((Borland.Vcl.TControl)(Item1 as Borland.Vcl.TFrame)).FindComponent("IWFrameRegion") != null) {
                num = (int)((object)((Borland.Vcl.TControl)(Item1 as Borland.Vcl.TFrame)).FindComponent("IWFrameRegion") as TIWContainer).TabOrder;
            }
            System.ComponentModel.Component component2 = Item2 as System.ComponentModel.Component;
            // Item2 goes through the same two checks as Item1, each falling back to 0.
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component2, typeof(IWBaseInterfaces.IIWTabOrder).TypeHandle)) {
                num2 = (int)IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(Item2).TabOrder;
            }
            else if ((object)(Item2 as System.ComponentModel.Component) is Borland.Vcl.TFrame && ((Borland.Vcl.TControl)(Item2 as Borland.Vcl.TFrame)).FindComponent("IWFrameRegion") != null) {
                num2 = (int)((object)((Borland.Vcl.TControl)(Item2 as Borland.Vcl.TFrame)).FindComponent("IWFrameRegion") as TIWContainer).TabOrder;
            }
            int result;
            // For example, a frame whose IWFrameRegion has TabOrder 2, compared with a plain
            // object that counts as 0, gives 2 > 0 and returns 1.
            if (num < num2) {
                result = -1;
            }
            else if (num > num2) {
                result = 1;
            }
            else {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Has an empty body; calling it from outside still makes the runtime run the static
        /// constructor, and so every listed unit's class constructor, before the call.
        /// </summary>
        public static void Initialize() {
        }

        /// <summary>
        /// Declares one private field each of types TIWContainerImplementation, TIWContainer and
        /// object, and has no other members.
        /// </summary>
        private sealed class TypeReferences {
            private TIWContainerImplementation TIWContainerImplementation;

            private TIWContainerImplementation TIWContainerImplementationInternal;

            private TIWContainer TIWContainer;

            private object TCompareObject;
        }
    }
}
namespace IWFileReference.Units {
    public sealed class IWFileReference {
        /// <summary>
        /// Uses the same pattern as IWContainer: the listed units, including IWServerControllerBase
        /// and SWStrings, have their class constructors run in this order before the empty
        /// Initialize is called.
        /// </summary>
        static IWFileReference() {
            RuntimeHelpers.RunClassConstructor(typeof(IWFileReference).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            Initialize();
        }

        /// <summary>
        /// Has an empty body, so calling it only ensures the static constructor above has run.
        /// </summary>
        public static void Initialize() {
        }
    }
}
