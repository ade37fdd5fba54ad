/*
 * Brings a chain of dependent unit types to an initialized state, then registers a form type with
 * IWGlobal once per application domain. The static constructor forces each listed unit's type
 * initializer in order. It then adds Finalization to the shutdown list kept by
 * Borland.Delphi.Units.System. Only after both steps does it call Initialization, so the
 * registration runs once IWGlobal is ready.
 */
namespace IWAppForm.Units
{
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
    using IWBaseForm;
    using IWCompButton;
    using IWCompText;
    using IWControl;
    using IWForm;
    using IWGlobal;
    using IWResourceStrings;
    using IWServerControllerBase;
    using IWStreams;
    using IWTemplateProcessorHTML;
    using IWTypes;

    /// <summary>
    /// The class has no instance members; its only behaviour is the type initializer and the two
    /// static hooks it wires up.
    /// </summary>
    public sealed class IWAppForm
    {
        static IWAppForm()
        {        
            // Each call runs that type's static constructor if it has not run yet and does nothing
            // otherwise; an exception from any of them surfaces here as a
            // TypeInitializationException and stops the rest.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            // IWForm's initializer forces IWCompEdit, which forces this type again; the runtime
            // does not wait on an initializer already running on the same thread, so on that path
            // IWCompEdit finishes before this type does.
            RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompButton.Units.IWCompButton).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWCompText.Units.IWCompText).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            // Added before Initialization runs, so the handler is already on the list even if the
            // registration below throws.
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }
        
        public static void Finalization()
        {
            try
            {
            }
            finally
            {
            }
        }
        
        public static void Initialization()
        {
            // Depends on IWGlobal having been initialized above; the instance passed is
            // TIWAppForm's MetaTIWAppForm.Instance.
            IWGlobal.Units.IWGlobal.RegisterIWFormType(TIWAppForm.MetaTIWAppForm.Instance);
        }
    }
}
