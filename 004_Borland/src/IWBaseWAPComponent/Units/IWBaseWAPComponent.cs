/*
 * Declares a sealed class with no fields or methods, so this unit adds only a type name and no
 * behaviour.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseComponent;
using IWBaseInterfaces;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWStreams;
using IWWAPRenderContext;
using IWWAPUtils;
using IWWapTag;
using IWBaseWAPInterfaces;
using IWWAPForm;

namespace IWBaseWAPComponent.Units
{
    /// <summary>
    /// Sealed and memberless, it cannot be extended and offers nothing beyond its default
    /// constructor.
    /// </summary>
    public sealed class IWBaseWAPComponent
    {
    } // IWBaseWAPComponent.Units
} // IWBaseWAPComponent.Units
