/*
 * Initializes the HTML container unit: the static constructor forces a fixed list of VCL and IW
 * units to initialize in that order, then calls an empty InitializeUnit. That list includes the
 * container, layout and base HTML control units. The CLR runs the constructor once, on first use
 * of the class. IWBaseHTMLControl runs this class from its own list, and this class runs
 * IWBaseHTMLControl near the end of its list. Whichever of the two starts first therefore finishes
 * last.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWVCLComponent.Units;
using IWVCLBaseContainer.Units;
using IWResourceStrings.Units;
using Borland.Vcl.Units;
using IWRenderContext.Units;
using IWBaseInterfaces.Units;
using IWTypes.Units;
using IWContainerBorderOptions.Units;
using IWBaseContainerLayout.Units;
using IWHTMLTag.Units;
using IWBaseControl.Units;
using IWContainer.Units;
using IWBaseForm.Units;
using IWApplication.Units;
using IWGlobal.Units;
using IWHTML32Interfaces.Units;
using IWHTML40Interfaces.Units;
using IWContainerLayout.Units;
using IWBaseHTMLInterfaces.Units;
using IWMarkupLanguageTag.Units;
using IWBaseRenderContext.Units;

namespace IWHTMLContainer.Units {
public sealed class IWHTMLContainer
{
    /// <summary>
    /// If an initializer in the list throws, this one fails with TypeInitializationException, after
    /// which the class cannot be used.
    /// </summary>
    static IWHTMLContainer()
    {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainer.Units.IWContainer).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML32Interfaces.Units.IWHTML32Interfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
        // IWContainerLayout leads through IWCompMenu, IWImageList and IWBaseHTMLControl back to
        // this class, where the call returns at once while this initializer runs. So when this
        // call starts that chain, those units finish with this one incomplete.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
        // When the IWContainerLayout call above started a fresh chain, IWBaseHTMLControl has
        // already run and this call does nothing. When IWBaseHTMLControl is what started this
        // class, the call returns at once because its initializer is still in progress.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
        // This is the last step, so setup in InitializeUnit would see the units above as far as
        // the CLR has completed them on this thread.
        InitializeUnit();
    }
    /// <summary>
    /// Empty. An outside call made before the class is initialized first runs the static
    /// constructor, which calls this method once itself.
    /// </summary>
    public static void InitializeUnit()
    {
    }
    /// <summary>
    /// It has no static constructor of its own, so it adds no step to the start-up sequence.
    /// </summary>
    private static class TypeReferences
    {
        private static TIWHTMLContainer htmlContainer;
    }
}
}
