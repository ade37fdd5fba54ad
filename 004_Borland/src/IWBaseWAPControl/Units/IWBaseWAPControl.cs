/*
 * Declares an empty sealed class; the namespace holds no fields, methods or state, so nothing here
 * runs or takes part in rendering.
 */
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseComponent;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPComponent;
using IWBaseWAPInterfaces;
using IWControl;
using IWGlobal;
using IWMarkupLanguageTag;
using IWResourceStrings;
using IWStreams;
using IWVCLComponent;
using IWVCLBaseControl;
using IWWAPRenderContext;
using IWWapTag;
using IWAppForm;
using IWForm;
using IWWapForm;
using IWWapContainerLayout;
using IWUtils;
using IWWAPUtils;

namespace IWBaseWAPControl.Units
{
    /// <summary>
    /// Being sealed with no members, nothing can derive from it and callers get only the type
    /// itself.
    /// </summary>
    public sealed class IWBaseWAPControl
    {
    } // IWBaseWAPControl.Units
} // IWBaseWAPControl.Units
