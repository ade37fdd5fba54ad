/*
 * Prepares the IWDynGrid unit for use. On first access, its static constructor forces the static
 * initialization of the units it depends on in a fixed order, and then calls Initialize.
 * Initialize passes three name/path pairs to TIWServer.AddInternalFile: one script and two GIF
 * images, going by their paths. The server unit is initialized in the list before Initialize runs,
 * so that call finds it ready.
 */
namespace IWDynGrid.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWApplication;
    using IWAppForm;
    using IWBaseComponent;
    using IWBaseHTMLComponent;
    using IWBaseHTMLControl;
    using IWBaseRenderContext;
    using IWClientSideDatasetBase;
    using IWColor;
    using IWControl;
    using IWException;
    using IWFont;
    using IWForm;
    using IWGlobal;
    using IWGridCommon;
    using IWGrids;
    using IWHTMLTag;
    using IWKlooch;
    using IWMarkupLanguageTag;
    using IWNetClasses;
    using IWNetComponent;
    using IWRenderContext;
    using IWResourceStrings;
    using IWServer;
    using IWServerControllerBase;
    using IWTypes;
    using IWVCLBaseControl;
    using SWSystem;

    /// <summary>
    /// Has only static members; the class exists for its type initializer.
    /// </summary>
    public sealed class IWDynGrid
    {
        /// <summary>
        /// Each RunClassConstructor call runs a type's static constructor at most once, so listing
        /// units that other code has already initialized is harmless.
        /// </summary>
        static IWDynGrid()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNetComponent.Units.IWNetComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGrids.Units.IWGrids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWClientSideDatasetBase.Units.IWClientSideDatasetBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
            // IWServer is initialized here, ahead of Initialize calling into TIWServer. Dropping
            // it from the list would leave that call relying on other code having touched the
            // server unit first.
            RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGridCommon.Units.IWGridCommon).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            // InException is named by its full type path because no using directive above imports
            // it.
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseComponent.Units.IWBaseComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLComponent.Units.IWBaseHTMLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            // Called only after all listed units are ready, so the three pairs reach an
            // initialized server unit.
            Initialize();
        }
#pragma warning disable SA1642
        /// <summary>
        /// Public and callable on its own. A second call passes the same three pairs to
        /// AddInternalFile again, and TIWServer decides what happens with a repeated name.
        /// </summary>
        public static void Initialize()
        {
            // The first argument of each pair is a name and the second is a server path. The name
            // prefix, IW_JS_ here and IW_GFX_ below, follows the path's folder, /js/ or /gfx/.
            global::IWServer.TIWServer.AddInternalFile("IW_JS_IWDynGridScript", @"/js/IWDynGridScript.js");
            // Both image names end in 2 to match their files, SB_VDOWN2.gif and SB_VUP2.gif, so
            // keep a name and its path changed together.
            global::IWServer.TIWServer.AddInternalFile("IW_GFX_SB_vdown2", @"/gfx/SB_VDOWN2.gif");
            global::IWServer.TIWServer.AddInternalFile("IW_GFX_SB_vup2", @"/gfx/SB_VUP2.gif");
        }
#pragma warning restore SA1642
    }
}
