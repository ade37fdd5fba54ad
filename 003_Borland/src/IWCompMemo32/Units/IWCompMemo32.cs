/*
 * Forces a fixed list of library unit classes to finish their static initialization, in a set
 * order, the first time the IWCompMemo32 unit class is touched, and then calls an Initialize hook
 * that is empty here. No state is held, so the only effect is the ordering of these type
 * initializers.
 */
namespace IWCompMemo32.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IW;
    using IWBaseControl;
    using IWBaseHTMLControl;
    using IWBaseInterfaces;
    using IWColor;
    using IWCompText32;
    using IWControl32;
    using IWForm32;
    using IWFont;
    using IWGlobal;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWNETFileParser;
    using IWRenderContext;
    using IWServerControllerBase;
    using IWTypes;
    using IWUtils;
    using IWVCLClasses;
    using IWVCLComponent;
    using SWSystem;

    /// <summary>
    /// Has no instance members. The class is used only for its static constructor and Initialize.
    /// </summary>
    public sealed class IWCompMemo32
    {
        /// <summary>
        /// The runtime runs this once, before the class is first accessed. Each RunClassConstructor
        /// call runs the named type's static constructor if it has not run yet and otherwise does
        /// nothing, so units that are already initialized cost nothing here.
        /// </summary>
        static IWCompMemo32()
        {
            // Order matters: the System unit comes first so every later unit finds the base
            // runtime set up. Moving entries can change which unit's initialization sees another
            // unit's state.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompText32.Units.IWCompText32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWForm32.Units.IWForm32).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
            // Runs last, after every listed unit is initialized, so any code added to Initialize
            // may rely on those units.
            Initialize();
        }

#pragma warning disable SA1642
        /// <summary>
        /// Public, so it can also be called directly. Because it is empty, calling it again has no
        /// effect.
        /// </summary>
        public static void Initialize()
        {
        }
#pragma warning restore SA1642
    }
}
