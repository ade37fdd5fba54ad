/*
 * Declares an empty sealed class that holds no state and defines no methods to call.
 */
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm;
using IWBaseInterfaces;
using IWBaseWAPInterfaces;
using IWRenderContext;
using IWStreams;
using IWTypes;
using IWUtils;
using IWVCLComponent;
using IWWAPRenderContext;
using IWWAPUtils;
using IWWapTag;

namespace IWWapContainerLayout.Units
{
    /// <summary>
    /// Sealed and memberless, so it offers only its type identity.
    /// </summary>
    public sealed class IWWapContainerLayout
    {
    } // IWWapContainerLayout.Units
} // IWWapContainerLayout.Units
