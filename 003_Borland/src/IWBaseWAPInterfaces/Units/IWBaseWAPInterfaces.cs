using Borland.Delphi;
using Borland.Vcl;
using IWNETFileParser;
using IWApplication;
using IWBaseComponent;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseControl;
using IWTypes;
using IWColor;
using IWFont;
using IWWAPRenderContext;
using IWWapTag;
using IWStreams;

namespace IWBaseWAPInterfaces.Units
{
    // Start of declarations section

    public sealed class IWBaseWAPInterfaces
    {
        /// ! <summary>
        /// ! The interface is used to identify any control that can support the WAP device set.
        /// ! </summary>
        public static IIWBaseWAPControl BaseWAPControlInterface(object AObject)
        {
            // Stays null when AObject is null or does not expose the interface.
            IIWBaseWAPControl result;
            result = null;
            if (AObject != null)
            {
                object rv;
                // The lookup goes through GetIWInterface rather than a direct cast, and the
                // as-cast below yields null when nothing matching is returned.
                IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWBaseWAPControl).TypeHandle, out rv);
                result = rv as IIWBaseWAPControl;
            }
            return result;
        }

        /// ! <summary>
        /// ! The interface is used to identify any component that can support the WAP device set.
        /// </summary>
        public static IIWBaseWAPComponent BaseWAPComponentInterface(object AObject)
        {
            IIWBaseWAPComponent result;
            result = null;
            // Null input returns null without calling the lookup.
            if (AObject != null)
            {
                object rv;
                // Same lookup pattern as BaseWAPControlInterface, keyed by the component
                // interface's type handle.
                IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWBaseWAPComponent).TypeHandle, out rv);
                result = rv as IIWBaseWAPComponent;
            }
            return result;
        }

        /// <summary>
        /// Fields that only name the two WAP interfaces so this class refers to them.
        /// </summary>
        private class TypeReferences
        {
            private IIWBaseWAPComponent IIWBaseWAPComponent;

            private IIWBaseWAPControl IIWBaseWAPControl;
        }

        public static void Initialize()
        {
        }

        static IWBaseWAPInterfaces()
        {
            IWBaseWAPInterfaces.Initialize();
        }
    }

    // End of class IWBaseWAPInterfaces

    // End of declarations section
}
