/*
 * Keeps a process-wide table that maps a base class name to a paint handler class, and a global
 * flag that turns control testing on. The static constructor runs the static constructors of the
 * units this one depends on, registers Finalization for shutdown, then calls Initialization.
 * IWRegisterPaintHandler creates the sorted table on first use and adds or replaces entries,
 * IWUnRegisterPaintHandler removes them, and Finalization frees the table and sets the reference
 * back to null.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;

namespace IWBaseControl.Units
{
    public sealed partial class IWBaseControl
    {
        #region Ссылки
        /// <summary>
        /// Set to false in the static constructor. IWEnableControlTesting is the only shown code
        /// that changes it, and nothing here resets it.
        /// </summary>
        internal static bool GControlTesting;
        /// <summary>
        /// Sorted list of base class names, with each name's paint handler class held in Objects.
        /// It is null until the first registration and null again after Finalization.
        /// </summary>
        internal static TStringList GPaintHandlers;
        #endregion

        #region Подпрограммы IWBaseControl
        static IWBaseControl()
        {
            GDefaultPaintHandler = null;
            GControlTesting = false;
            GPaintHandlers = null;

            // Each listed unit's static constructor is forced to run now, in this order, so their
            // state exists before this unit registers its finalizer and initializes.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            // Finalization is passed to AddFinalization, which is the same step
            // IWHTMLTag takes for its own list.
            Borland.Delphi.Units.System.AddFinalization(Finalization);
            Initialization();
        }

        #endregion

        #region IWBaseControl
        /// <summary>Unregisters the Paint Handler registered for a base class name
        /// </summary>

        public static void IWUnRegisterPaintHandler(/*const*/ string AClassName)
        {
            // Before anything is registered there is no list, so the call does nothing. An unknown
            // name is ignored in the same way.
            if (GPaintHandlers != null)
            {
                int idx = GPaintHandlers.IndexOf(AClassName);
                if (idx > -1)
                    GPaintHandlers.Delete(idx);
            }
        }

        public static void IWRegisterPaintHandler(/*const*/ string AClassName, Type APaintHandlerClass)
        {
            // The metaclass found for the type is cast with as. A type that yields no
            // TIWPaintHandler.je is therefore stored as a null handler under the name.
            IWRegisterPaintHandler(AClassName,
                Borland.Delphi.Units.System.GetMetaFromHandle(APaintHandlerClass.TypeHandle) as TIWPaintHandler.je
            );
        }

        /// <summary>Registers Paint Handler for specific base class name
        /// So TextPopperties PaintHandle will be rendered for TextEdit and TextArea
        /// but for LabelPaintHandler for Label and not for TextProp
        /// </summary>

        public static void IWRegisterPaintHandler(/*const*/ string AClassName, TIWPaintHandler.je APaintHandlerClass)
        {
            if (GPaintHandlers == null)
            {
                GPaintHandlers = new TStringList();
                // Sorted is set while the list is still empty, so IndexOf uses the sorted lookup
                // and AddObject inserts each name in order.
                GPaintHandlers.Sorted = true;
            }
            int idx = GPaintHandlers.IndexOf(AClassName);
            // Each name has one entry. A new name is added, and registering a known name again
            // replaces its handler, so the last registration wins.
            if (idx == -1)
            {
                GPaintHandlers.AddObject(AClassName, APaintHandlerClass);
            }
            else
            {
                GPaintHandlers.set_Objects(idx, APaintHandlerClass);
            }
        }

        /// <summary>Enables Control Testing
        /// TAKE CAUTION do not use this in a production server
        /// </summary>

        public static void IWEnableControlTesting()
        {
            GControlTesting = true;
        }

        #endregion

        public static void Finalization()
        {
            // FreeAndNil takes an object by ref, so the field goes through a local and is copied
            // back. It ends up null, and a later registration builds a fresh list.
            object localGPaintHandlers = GPaintHandlers;
            SysUtils.FreeAndNil(ref localGPaintHandlers);
            GPaintHandlers = (TStringList)localGPaintHandlers;
        }

        public static void Initialization() { }

        private static class UnitTypes
        {
            private static TIWPaintHandler TIWPaintHandler;
            private static IWVCLBaseControl.TIWVCLBaseControl TIWPlatformBaseControl;
            private static TIWBaseControlImplementation TIWBaseControlImplementation;
            private static TIWBaseControl TIWBaseControl;
        }
    }
}
