/*
 * Declares an empty sealed class with no fields or methods, so this unit contributes only a type
 * name and no layout logic.
 */
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseContainerLayout;
using IWBaseForm;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWBaseWAPInterfaces;
using IWForm;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWStreams;
using IWUtils;
using IWWAPRenderContext;
using IWWapContainerLayout;
using IWWapInterfaces;
using IWWapTag;
using InGlobal;
using IWAppForm;
using IWApplication;

namespace IWXHTMLMPFormLayout.Units
{
    /// <summary>
    /// Sealed and memberless, it cannot be extended and exposes only its type.
    /// </summary>
    public sealed class IWXHTMLMPFormLayout
    {
    } // IWXHTMLMPFormLayout.Units
} // IWXHTMLMPFormLayout.Units
