/*
 * Declares an empty sealed class with no fields or methods, so this unit contributes only a type
 * name and carries no shared state.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseForm;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWColor;
using IWContainer;
using IWContainerLayout;
using IWControl;
using IWGlobal;
using IWMarkupLanguageTag;
using IWResourceStrings;
using IWApplication;
using IWTypes;
using IWVCLBaseContainer;
using IWVCLClasses;
using IWVCLComponent;
using IWWapTag;
using IWWapContainerLayout;
using IWWAPRenderContext;
using IWBaseWAPInterfaces;
using IWContainerBorderOptions;

namespace IWBaseWAPForm.Units
{
    /// <summary>
    /// Sealed and memberless, it can be neither extended nor used for anything beyond its type
    /// identity.
    /// </summary>
    public sealed class IWBaseWAPForm
    {
    } // IWBaseWAPForm.Units
} // IWBaseWAPForm.Units
