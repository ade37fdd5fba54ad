/*
 * Declares an empty sealed class with no fields or methods, so this unit adds only a type name and
 * no layout behaviour.
 */
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseContainerLayout;
using IWBaseForm;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPControl;
using IWBaseWAPInterfaces;
using IWFileReference;
using IWForm;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWStreams;
using IWUtils;
using IWVCLComponent;
using IWWAPRenderContext;
using IWWapContainerLayout;
using IWWapTag;
using IWAppForm;
using IWGlobal;

namespace IWWMLFormLayout.Units
{
    /// <summary>
    /// Sealed with no members, it cannot be subclassed and exposes nothing but its type.
    /// </summary>
    public sealed class IWWMLFormLayout
    {
    } // IWWMLFormLayout.Units
} // IWWMLFormLayout.Units
