/*
 * Looks up WAP-related interfaces on arbitrary objects through four methods that share one
 * pattern. A null object returns null without any lookup. Otherwise each method asks
 * IWBaseInterfaces.GetIWInterface for the requested interface by its type handle and casts the
 * object it returns with "as". An out value that does not implement the interface therefore yields
 * null rather than an exception.
 */
using System;
using IWBaseWAPInterfaces;
using IWVCLBaseContainer;
using IWForm;

namespace IWWapInterfaces.Units
{
    public sealed class IWWapInterfaces
    {
        public static IIWBaseWAPControl WAPControlInterface(System.Object AObject)
        {
          IIWBaseWAPControl t_Result = null;
          // Only non-null objects reach the lookup; null input returns the initial null.
          if (AObject != null)
          {
            System.Object as1;
            // The type handle tells GetIWInterface which interface to resolve, and the out value
            // comes back typed as object, hence the cast.
            IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWBaseWAPControl).TypeHandle, out as1);
            // A value of another type becomes null here instead of throwing.
            t_Result = as1 as IIWBaseWAPControl;
          }
          return t_Result;
        }

        public static IIWWapContainer WAPContainerInterface(System.Object AObject)
        {
          IIWWapContainer t_Result = null;
          // Same null guard and lookup as above, here for the container interface.
          if (AObject != null)
          {
            System.Object as1;
            IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWWapContainer).TypeHandle, out as1);
            t_Result = as1 as IIWWapContainer;
          }
          return t_Result;
        }

        public static IIWWapForm WAPFormInterface(System.Object AObject)
        {
          IIWWapForm t_Result = null;
          // Same pattern, resolving the form interface.
          if (AObject != null)
          {
            System.Object as1;
            IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWWapForm).TypeHandle, out as1);
            t_Result = as1 as IIWWapForm;
          }
          return t_Result;
        }

        public static IIWXHTMLMPComponent XHTMLMPComponentInterface(System.Object AObject)
        {
          IIWXHTMLMPComponent t_Result = null;
          // Same pattern, resolving the XHTML-MP component interface.
          if (AObject != null)
          {
            System.Object as1;
            IWBaseInterfaces.Units.IWBaseInterfaces.GetIWInterface(AObject, typeof(IIWXHTMLMPComponent).TypeHandle, out as1);
            t_Result = as1 as IIWXHTMLMPComponent;
          }
          return t_Result;
        }
    } // IWWapInterfaces.Units
} // IWWapInterfaces.Units
