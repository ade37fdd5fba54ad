/*
 * Initializes a fixed set of VCL and IW units before this one, then runs this unit's own setup
 * hook, which is empty. Nothing runs until the CLR first needs this class's type initializer. The
 * static constructor then calls RuntimeHelpers.RunClassConstructor on each listed type in turn.
 * Each such call runs that type's static constructor unless it has already run or is already
 * running on the current thread. Several listed units reach this class again through their own
 * lists, so the order of the calls decides which units are complete when others start.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWVCLComponent.Units;
using IWVCLClasses.Units;
using Borland.Vcl.Units;
using IWNETJpeg.Units;
using IWColor.Units;
using IWTypes.Units;
using IWBaseHTMLComponent.Units;
using IWFont.Units;
using IWBaseInterfaces.Units;
using IWBaseHTMLInterfaces.Units;
using IWRenderContext.Units;
using IWHTMLTag.Units;
using IWBaseControl.Units;
using IWBaseRenderContext.Units;
using IWBaseForm.Units;
using IWHTMLContainer.Units;
using IWStreams.Units;
using IWBaseComponent.Units;
using IWMarkupLanguageTag.Units;
using IWVCLBaseControl.Units;
using IWServerControllerBase.Units;

namespace IWBaseHTMLControl.Units {
public sealed class IWBaseHTMLControl
{
    /// <summary>
    /// The CLR runs this at most once per application domain, before the first use of any static
    /// member of the class. If a listed initializer throws, RunClassConstructor throws
    /// TypeInitializationException and this initializer fails as well. Every later use of this
    /// class then throws again.
    /// </summary>
    static IWBaseHTMLControl()
    {
        // System and Classes go first, so every unit after them in the list starts with those two
        // already set up. Moving a line changes which units are ready when the next one's
        // initializer runs.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
        // IWHTMLContainer's own list runs this class again. When this call is what starts
        // IWHTMLContainer, that inner call returns at once because this initializer is still in
        // progress. IWHTMLContainer, and the IWContainerLayout it runs, can then finish while this
        // unit has not yet reached InitializeUnit.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLContainer.Units.IWHTMLContainer).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLForm.Units.IWBaseHTMLForm).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainer.Units.IWContainer).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
        // This runs after every call above has returned. Setup placed in InitializeUnit therefore
        // sees the listed units initialized, apart from any whose initializer is still in progress
        // higher up the same thread.
        InitializeUnit();
    }
    /// <summary>
    /// Empty. Because the class has an explicit static constructor, a first direct call from
    /// outside triggers that constructor, which calls this method itself, and then the outside call
    /// runs the body a second time. Any setup added here has to tolerate that.
    /// </summary>
    public static void InitializeUnit()
    {
    }
    /// <summary>
    /// It has no static constructor of its own, so declaring these fields adds no step to the
    /// start-up sequence above.
    /// </summary>
    private static class TypeReferences
    {
        private static TIWButtonType buttonType;
        private static TIWRadioGroupLayout radioGroupLayout;
        private static TIWPropertyType propertyType;
        private static TIWBaseHTMLControlImplementation htmlImplementation1;
        private static TIWBaseHTMLControlImplementation htmlImplementation2;
        private static TIWBaseHTMLControl baseHtmlControl;
    }
}
}
