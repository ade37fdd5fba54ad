/*
 * Makes sure every unit the edit-control code depends on has run its type initializer before
 * anything in this namespace is used. The static constructor walks a fixed list of unit types and
 * forces each one's static constructor in that order. It then calls an Initialization hook whose
 * body is empty, so loading this type has no effect beyond readying those dependents.
 */
namespace IWCompEdit.Units
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.SessionState;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWAppForm;
    using IWApplication;
    using IWBaseControl;
    using IWBaseForm;
    using IWBaseHTMLControl;
    using IWBaseHTMLForm;
    using IWBaseInterfaces;
    using IWBaseRenderContext;
    using IWColor;
    using IWCompButton;
    using IWCompLabel;
    using IWControl;
    using IWException;
    using IWFont;
    using IWForm;
    using IWGlobal;
    using IWHTML40Interfaces;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWNETFileParser;
    using IWRegion;
    using IWRenderContext;
    using IWResourceStrings;
    using IWScriptEvents;
    using IWServerControllerBase;
    using IWStreams;
    using IWTypes;
    using IWVCLBaseControl;
    using IWVCLClasses;
    using IWXMLTag;
    using InException;
    using SWStrings;
    using SWSystem;

    /// <summary>
    /// The class has no instance members; its only behaviour is the type initializer below.
    /// </summary>
    public sealed class IWCompEdit
    {
        /// <summary>
        /// Runs at most once per application domain: on first access to the type, or when another
        /// unit forces it, as IWForm's initializer does near the end of its list.
        /// </summary>
        static IWCompEdit()
        {        
            // List order is the order in which initializers first run; a unit already initialized
            // is skipped, and an exception in any of them aborts the rest and leaves this type
            // failing with TypeInitializationException on every later access.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWScriptEvents.Units.IWScriptEvents).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompButton.Units.IWCompButton).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // IWAppForm forces IWForm, which forces this type, which forces IWAppForm again, so
            // the three form a cycle. When this type is reached through that chain, the call for
            // the unit still running on the same thread returns without waiting. At that point
            // that unit's Initialization has not yet run.
            RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompLabel.Units.IWCompLabel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            // The same cycle with IWForm, whose initializer forces this type; entered from IWForm,
            // this call returns at once and IWForm's remaining entries run only after this
            // initializer ends.
            RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWRegion.Units.IWRegion).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLForm.Units.IWBaseHTMLForm).TypeHandle);
            // Reached only when every listed unit has finished or is already running higher up the
            // same thread's call chain.
            Initialization();
        }
        
        public static void Initialization()
        {
        }
    }
}
