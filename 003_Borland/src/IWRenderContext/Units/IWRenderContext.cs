/*
 * Initializes the IWRenderContext unit. Its static constructor runs, in the listed order, the
 * static constructors of the rendering, HTML tag, form and server-controller units it depends on,
 * and then calls the empty InitializeUnit. UnitTypes names the five context types, from
 * TIWBaseHTMLComponentContext to TIWPageContext32, through private static fields.
 */
using System.Runtime.CompilerServices;

namespace IWRenderContext.Units
{
    public sealed class IWRenderContext
    {
        /// <summary>
        /// A unit that has already been initialized is skipped. If a listed unit's initializer
        /// throws, RunClassConstructor raises TypeInitializationException, the calls after it do
        /// not run, and this type's initialization fails.
        /// </summary>
        static IWRenderContext()
        { RuntimeHelpers.RunClassConstructor(typeof (IWRenderContext).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLComponent.Units.IWVCLComponent).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWVCLClasses.Units.IWVCLClasses).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (SWSystem.Units.SWSystem).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWApplication.Units.IWApplication).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWHTMLTag.Units.IWHTMLTag).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWTypes.Units.IWTypes).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWProgressIndicator.Units.IWProgressIndicator).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWGlobal.Units.IWGlobal).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWUtils.Units.IWUtils).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWForm.Units.IWForm).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
          RuntimeHelpers.RunClassConstructor(typeof (IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
          InitializeUnit();
        }

        private static class UnitTypes
        { private static TIWBaseHTMLComponentContext TIWBaseHTMLComponentContext;

          private static TIWComponent32Context TIWComponent32Context;

          private static TIWComponent40Context TIWComponent40Context;

          private static TIWBaseHTMLPageContext TIWBaseHTMLPageContext;

          private static TIWPageContext32 TIWPageContext32;
        }

        /// <summary>
        /// Called last by the static constructor, once every listed unit is initialized. Its body
        /// is empty.
        /// </summary>
        public static void InitializeUnit()
        { }
    }
}
