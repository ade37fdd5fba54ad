/*
 * Sets up the static state of the units this form unit relies on, in a fixed order, and then
 * registers the TIWAppForm32 form type with IWGlobal. All the work happens in the static
 * constructor. It completes the static constructors of sixteen types one after another, and a type
 * whose initializer has already run is passed over. Initialize runs last. Loading this unit also
 * brings up IWCompText32, IWCompButton32 and IWTemplateProcessorHTML32, in that order.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design.WebControls;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using IWApplication;
using IWBaseControl;
using IWBaseForm;
using IWCompButton32;
using IWCompText32;
using IWForm32;
using IWGlobal;
using IWResourceStrings;
using IWServerControllerBase;
using IWStreams;
using IWTemplateProcessorHTML32;
using IWTypes;

namespace IWAppForm32
{
	namespace Units
	{
		public sealed class IWAppForm32
		{
			/// <summary>
			/// The runtime runs this once per application domain: on first use of IWAppForm32, or
			/// when another unit forces it. If any initializer listed here throws, the exception
			/// surfaces as a TypeInitializationException, and IWAppForm32 stays unusable
			/// afterwards.
			/// </summary>
			static IWAppForm32()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm32.Units.IWForm32).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
                // These three calls start the static constructors of IWCompText32, IWCompButton32
                // and IWTemplateProcessorHTML32, each of which brings up its own list of
                // dependencies.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompText32.Units.IWCompText32).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompButton32.Units.IWCompButton32).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML32.Units.IWTemplateProcessorHTML32).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
                // Runs only after all sixteen dependencies are initialized, so the registration
                // sees them fully set up.
                Initialize();
			}
			public static void Initialize()
			{
				// Hands over the single Instance of TIWAppForm32's metaclass, not a form object.
				// Calling Initialize directly as well repeats the registration.
				IWGlobal.Units.IWGlobal.RegisterIWFormType(TIWAppForm32.MetaTIWAppForm32.Instance);
			}

		}
	}
}
