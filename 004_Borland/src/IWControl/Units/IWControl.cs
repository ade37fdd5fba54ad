/*
 * Initializes the control unit: it forces a long, fixed list of VCL and IW units to initialize in
 * order, from System and Classes through the layout, region and template units, then calls an
 * empty InitializeUnit. The CLR runs the static constructor once, when the class is first used.
 * Each RunClassConstructor call either runs the named type's static constructor or returns at once
 * if it has run or is running on this thread. IWBaseHTMLControl, IWContainerLayout and IWCompMenu
 * all reach this class again through their own lists. Start-up order among these units therefore
 * depends on which one is touched first.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWVCLComponent.Units;
using IWVCLClasses.Units;
using Borland.Vcl.Units;
using IWNETJpeg.Units;
using IWNETFileParser.Units;
using IWColor.Units;
using IWBaseHTMLControl.Units;
using IWTypes.Units;
using IWScriptEvents.Units;
using IWXMLTag.Units;
using IWFont.Units;
using IWHTMLTag.Units;
using IWHTML40Interfaces.Units;
using IWBaseHTMLInterfaces.Units;
using IWBaseInterfaces.Units;
using IWRenderContext.Units;
using IWContainerBorderOptions.Units;
using IWApplication.Units;
using IWBaseControl.Units;
using IWBaseRenderContext.Units;
using IWMarkupLanguageTag.Units;
using IWStreams.Units;
using IWVCLBaseControl.Units;
using SWSystem.Units;
using IWUtils.Units;
using IWServer.Units;
using IWServerControllerBase.Units;
using IWLayoutMgrForm.Units;
using IWBaseHTMLComponent.Units;
using IWBaseComponent.Units;

namespace IWControl.Units {
public sealed class IWControl
{
    /// <summary>
    /// It sits above the static constructor in the source, but source order has no effect: the
    /// constructor calls it as its final step. The body is empty, and a first direct call from
    /// outside runs the constructor first, so the body would run twice.
    /// </summary>
    public static void InitializeUnit()
    {
    }
    /// <summary>
    /// If any listed initializer throws, this constructor fails with TypeInitializationException
    /// and every later use of the class rethrows it.
    /// </summary>
    static IWControl()
    {
        // Each call completes the named unit's initializer before the next starts. The exception
        // is a unit already mid-initialization further up this thread; then the call returns with
        // that unit incomplete.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
        // IWBaseHTMLControl's chain runs through IWHTMLContainer, IWContainerLayout and
        // IWCompMenu, and IWCompMenu runs this class again. When this call starts that chain, the
        // inner call returns at once. IWCompMenu then registers its files and finishes while this
        // unit is still in progress.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWLayoutMgrForm.Units.IWLayoutMgrForm).TypeHandle);
        // If IWBaseHTMLControl above started IWContainerLayout, that unit is already initialized
        // here and this call does nothing. Otherwise it starts here and reaches this class again
        // through IWCompMenu, where the call returns at once.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerLayout.Units.IWContainerLayout).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
        // Called last, after every listed unit has either finished or been found already in
        // progress on this thread.
        InitializeUnit();
    }
    /// <summary>
    /// It has no static constructor, so it adds no step to the start-up sequence.
    /// </summary>
    private static class TypeReferences
    {
        private static TIWAsyncEvent asyncEvent;
        private static TIWAsyncCommonProp asyncCommonProp;
        private static TIWAsyncCommonPropToRender asyncCommonPropToRender;
        private static TIWOnClickWithValue onClickWithValue;
        private static TIWHTMLControlImplementation htmlImplementation1;
        private static TIWHTMLControlImplementation htmlImplementation2;
        private static TIWCustomControl customControl;
        private static TIWControl control;
    }
}
}
