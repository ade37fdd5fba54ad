/*
 * Initializes the container layout unit: its static constructor forces a fixed list of VCL and IW
 * units to initialize in order, then calls an empty InitializeUnit. That list includes the menu
 * and base HTML control units. Units reached from here lead back to this class, so the order
 * decides which of them complete while this one is still in progress.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using InStream.Units;
using InGlobal.Units;
using IWVCLComponent.Units;
using IWHTMLTag.Units;
using IWBaseContainerLayout.Units;
using IWRenderContext.Units;
using IWBaseInterfaces.Units;
using IWBaseHTMLInterfaces.Units;
using IWMarkupLanguageTag.Units;
using IWBaseRenderContext.Units;
using IWUtils.Units;
using IWHTML40Interfaces.Units;
using IWBaseControl.Units;
using Borland.Vcl.Units;
using IWStreams.Units;
using IWGlobal.Units;
using IWBaseHTMLControl.Units;
using IWApplication.Units;
using IWCompMenu.Units;

namespace IWContainerLayout.Units {
public sealed class IWContainerLayout
{
    /// <summary>
    /// This runs once, before the first use of a static member. If an initializer in the list
    /// throws, this one fails with TypeInitializationException and the class then stays unusable.
    /// </summary>
    static IWContainerLayout()
    {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InStream.Units.InStream).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
        // IWCompMenu reaches this class again in two ways: through IWImageList, IWBaseHTMLControl
        // and IWHTMLContainer, and through IWControl. Those inner calls return at once while this
        // initializer runs, so IWCompMenu can register its files before this unit is done.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMenu.Units.IWCompMenu).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
        // If the IWCompMenu call above started IWCompMenu, its chain has already run
        // IWBaseHTMLControl, so this call does nothing.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
        // This is the last step, so InitializeUnit sees every unit above that is not still
        // mid-initialization higher up this thread.
        InitializeUnit();
    }
    /// <summary>
    /// Empty. An outside call made before the class is initialized runs the static constructor
    /// first, and that constructor calls this method once more.
    /// </summary>
    public static void InitializeUnit()
    {
    }
    private static class TypeReferences
    {
        private static TIWLayoutType layoutType;
    }
}
}
