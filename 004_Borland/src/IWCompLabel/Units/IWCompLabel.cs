/*
 * Forces the type initializers of the units the label code depends on, one after another in the
 * listed order, before calling this namespace's own Initialization hook, whose body is empty.
 * IWCompEdit forces this type during its own startup, so these dependents are ready before
 * IWCompEdit's Initialization runs.
 */
namespace IWCompLabel.Units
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
    using IWColor;
    using IWControl;
    using IWFont;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWVCLBaseControl;
    using IWXMLTag;
    using SWSystem;

    /// <summary>
    /// No instance members; the type only carries the initializer below.
    /// </summary>
    public sealed class IWCompLabel
    {
        /// <summary>
        /// Runs at most once; a later RunClassConstructor call from IWCompEdit, or first use
        /// elsewhere, finds it done and returns.
        /// </summary>
        static IWCompLabel()
        {        
            // A failure in any listed initializer stops the list and leaves this type failing with
            // TypeInitializationException on each later access.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Reached only after each listed unit has finished or is already running higher on
            // this thread.
            Initialization();
        }
        
        public static void Initialization()
        {
        }
    }
}
