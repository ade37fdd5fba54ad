/*
 * Brings the units that the text-control code relies on to an initialized state, one after another
 * in the listed order, and then calls an Initialization hook that does nothing. IWAppForm forces
 * this type during its own startup. Because of that, these dependents are ready before IWAppForm
 * registers its form type.
 */
namespace IWCompText.Units
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.SessionState;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWBaseHTMLControl;
    using IWBaseInterfaces;
    using IWColor;
    using IWControl;
    using IWFont;
    using IWGlobal;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWServerControllerBase;
    using IWVCLClasses;
    using IWXMLTag;
    using SWSystem;

    /// <summary>
    /// No instance members; all behaviour sits in the type initializer.
    /// </summary>
    public sealed class IWCompText
    {
        /// <summary>
        /// Unlike IWAppForm, this initializer adds no finalization handler; it only forces other
        /// initializers and calls the hook.
        /// </summary>
        static IWCompText()
        {        
            // Each call is a no-op for a unit that is already initialized, so the order here
            // matters only for units not yet touched elsewhere. An exception from any of them
            // stops the list and surfaces as a TypeInitializationException.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            // Reached only when every listed unit has finished or is already running higher up the
            // same thread's call chain.
            Initialization();
        }
        
        public static void Initialization()
        {
        }
    }
}
