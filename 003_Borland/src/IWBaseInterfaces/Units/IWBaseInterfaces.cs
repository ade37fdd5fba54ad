/*
 * Tests whether an object implements one of the framework's interfaces and hands the object back
 * typed as that interface. SupportsInterface resolves a runtime type handle and asks whether the
 * object is an instance of that type. GetIWInterface builds on that test and yields either the
 * object itself or null. The isXxx helpers pass a fixed interface handle to SupportsInterface. The
 * XxxInterface helpers call GetIWInterface and finish with an as cast, so for a null argument or
 * an object without the interface they give false or null. The static constructor only runs the
 * dependent units' static constructors before the empty Initialization.
 */
using System;
using System.Runtime.CompilerServices;

namespace IWBaseInterfaces.Units
{
    public sealed class IWBaseInterfaces
    {
        static IWBaseInterfaces()
        {
            // The dependencies' static constructors run in this fixed order before Initialization,
            // the same arrangement the other units use.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            Initialization();
        }

        /// <summary>
        /// IsInstanceOfType is true for any type the object's class derives from or implements, so
        /// the handle may name a class as well as an interface. A null Instance gives false without
        /// the handle being resolved.
        /// </summary>
        public static bool SupportsInterface(/*const*/ object Instance, /*const*/ RuntimeTypeHandle IID)
        {
            bool result = false;
            if (Instance != null)
            {
                result = Type.GetTypeFromHandle(IID).IsInstanceOfType(Instance);
            }
            return result;
        }

        /// <summary>
        /// Intf is cleared first, so it stays null whenever the object lacks the type. On success
        /// it holds the same reference as Instance, not a wrapper, so callers only change the
        /// static type.
        /// </summary>
        public static void GetIWInterface(/*const*/ object Instance, /*const*/ RuntimeTypeHandle IID, out object Intf)
        {
            Intf = null;

            if (SupportsInterface(Instance, IID))
            {
                Type targetInterface = Type.GetTypeFromHandle(IID);
                if (targetInterface.IsInstanceOfType(Instance))
                {
                    Intf = Instance;
                }
                else
                {
                    throw new InvalidCastException();
                }
                return;
            }
        }

        #region IWBaseInterfaces

        /// <summary>IsBaseComponent is a true if the IIWBaseComponent interface is implemented
        /// </summary>

        public static bool isBaseComponent(/*const*/ object Instance)
        {

            // The test uses the object's runtime type, so an object passed through an object or
            // base class reference is still recognised as implementing IIWBaseComponent.
            return SupportsInterface(
                Instance,
                typeof(IIWBaseComponent).TypeHandle
                );
        }

        /// <summary>IsBaseControl is a true if the IIWBaseControl interface is implemented
        /// </summary>

        public static bool isBaseControl(/*const*/ object Instance)
        {

            // Example: null returns false, and any object whose class implements IIWBaseControl
            // returns true.
            return SupportsInterface(
                Instance,
                typeof(IIWBaseControl).TypeHandle
                );
        }

        /// <summary>IsBaseContainer is a true if the IIWBaseContainer interface is implemented
        /// </summary>

        public static bool isBaseContainer(/*const*/ object Instance)
        {

            return SupportsInterface(
                Instance,
                typeof(IIWBaseContainer).TypeHandle
                );
        }

        /// <summary>IsInputControl is a true if the IIWInputControl interface is implemented
        /// </summary>

        public static bool isInputControl(/*const*/ object Instance)
        {

            return SupportsInterface(
                Instance,
                typeof(IIWInputControl).TypeHandle
                );
        }

        /// <summary>IsSubmitControl is a true if the IIWSubmitControl interface is implemented
        /// </summary>

        public static bool isSubmitControl(/*const*/ object Instance)
        {

            return SupportsInterface(
                Instance,
                typeof(IIWSubmitControl).TypeHandle
                );
        }

        /// <summary>SubmitInterface is a null if pass is not a IIWSubmitControl
        /// </summary>

        public static IIWSubmitControl SubmitInterface(object AObject)
        {
            // The result stays null for a null argument, so GetIWInterface is only reached with a
            // real object.
            IIWSubmitControl result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWSubmitControl).TypeHandle,
                out obj);

                // obj is either AObject itself or null. The as cast therefore only changes the
                // static type, and an object lacking IIWSubmitControl ends as null.
                result = obj as IIWSubmitControl;
            }

            return result;
        }

        /// <summary>
        /// Follows the same pattern as SubmitInterface, for IIWMultiInputControl. Callers test for
        /// support by checking the result against null.
        /// </summary>
        public static IIWMultiInputControl MultiInputInterface(object AObject)
        {
            IIWMultiInputControl result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWMultiInputControl).TypeHandle,
                out obj);

                result = obj as IIWMultiInputControl;
            }

            return result;
        }

        /// <summary>BaseControlInterface is a null if pass is not a IIWBaseControl
        /// </summary>

        public static IIWBaseControl BaseControlInterface(object AObject)
        {

            IIWBaseControl result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWBaseControl).TypeHandle,
                out obj);

                // obj is AObject or null, so an object that does not implement IIWBaseControl
                // yields null here rather than an exception.
                result = obj as IIWBaseControl;
            }
            return result;
        }

        /// <summary>BaseContainerInterface is a null if pass is not a IIWBaseContainer
        /// </summary>

        public static IIWBaseContainer BaseContainerInterface(object AObject)
        {
            IIWBaseContainer result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWBaseContainer).TypeHandle,
                out obj);

                // Same null-guard and cast pattern as the other interface helpers, applied to
                // IIWBaseContainer.
                result = obj as IIWBaseContainer;
            }
            return result;
        }

        /// <summary>InputInterface is a null if pass is not a IIWInputControl
        /// </summary>

        public static IIWInputControl InputInterface(object AObject)
        {
            IIWInputControl result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWInputControl).TypeHandle,
                out obj);

                // Gives null for a null argument or for any object without IIWInputControl.
                result = obj as IIWInputControl;
            }
            return result;
        }

        /// <summary>BaseComponentInterface is a null if pass is not a IIWBaseComponent
        /// </summary>

        public static IIWBaseComponent BaseComponentInterface(object AObject)
        {

            IIWBaseComponent result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWBaseComponent).TypeHandle,
                out obj);

                result = obj as IIWBaseComponent;
            }
            return result;
        }

        /// <summary>
        /// Returns the object typed as IIWTabOrder, or null when it is null or does not implement
        /// that interface.
        /// </summary>
        public static IIWTabOrder TabOrderInterface(object AObject)
        {
            IIWTabOrder result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWTabOrder).TypeHandle,
                out obj);

                result = obj as IIWTabOrder;
            }
            return result;
        }

        /// <summary>
        /// Returns the object typed as IIWFreeNotification, or null when it is null or lacks that
        /// interface.
        /// </summary>
        public static IIWFreeNotification FreeNotificationInterface(object AObject)
        {
            IIWFreeNotification result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWFreeNotification).TypeHandle,
                out obj);

                result = obj as IIWFreeNotification;
            }
            return result;
        }

        /// <summary>RequiresUpdateNotification is a true if IIWUpdateNotified is implemented
        /// </summary>

        public static bool RequiresUpdateNotification(object AObject)
        {

            // This helper has no null check of its own, because SupportsInterface already returns
            // false for a null AObject.
            return SupportsInterface(
                AObject,
                typeof(IIWUpdateNotified).TypeHandle
                );
        }

        /// <summary>UpdateNotifiedInterface is a null if pass is not a IIWUpdateNotified
        /// </summary>

        public static IIWUpdateNotified UpdateNotifiedInterface(object AObject)
        {
            // Pairs with RequiresUpdateNotification: when that returns true for an object, this
            // returns the same object typed as IIWUpdateNotified.
            IIWUpdateNotified result = null;
            if (AObject != null)
            {
                object obj;
                GetIWInterface(
                AObject,
                typeof(IIWUpdateNotified).TypeHandle,
                out obj);

                result = obj as IIWUpdateNotified;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// The body is empty, but the static constructor still calls it last, after every
        /// dependency has been initialized.
        /// </summary>
        public static void Initialization() { }

        private static class UnitTypes
        {
            private static IIWBaseComponent IIWBaseComponent;
            private static IIWBaseContainer IIWBaseContainer;
            private static IIWInvisibleControlRenderer IIWInvisibleControlRenderer;
            private static IIWSubmitInvisible IIWSubmitInvisible;
            private static IIWUpdateNotified IIWUpdateNotified;
            private static IIWBaseControl IIWBaseControl;
            private static IIWMultiInputControl IIWMultiInputControl;
            private static IIWInputControl IIWInputControl;
            private static TSubmitProc TSubmitProc;
            private static IIWSubmitControl IIWSubmitControl;
            private static IIWTabOrder IIWTabOrder;
            private static IIWFreeNotification IIWFreeNotification;
            private static IIWRequieresFormRender IIWRequieresFormRender;
        }
    }
}
