/*
 * Several unit classes, each with a static constructor that forces the runtime to run the class
 * constructors of the units it depends on, in the listed order, and then calls its own empty
 * InitializeUnit. Touching any one of these classes therefore initializes its whole dependency
 * list first, and each listed unit in turn pulls in its own list. The runtime runs a class
 * constructor at most once, so a unit reached by several paths is initialized only on the first
 * request. IWBaseRenderContext also carries two helpers, GetOwner and GetName, which walk a
 * component's owner chain to build a dotted name.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Borland.Delphi;
using Borland.Vcl;

namespace IWProgressIndicator.Units
{
	/// <summary>
	/// Has no fields or instance members; its only effect is the static constructor below.
	/// </summary>
	public sealed class IWProgressIndicator
	{
		static IWProgressIndicator()
		{
			// The first request names the class itself; its static constructor is already running
			// on this thread, so the runtime returns at once instead of starting it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWProgressIndicator).TypeHandle);
			// Each following unit is initialized in list order, so a unit listed later can rely on
			// the ones above it having already run.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			// Called last, so anything put into InitializeUnit sees every listed unit already
			// initialized.
			InitializeUnit();
		}
		/// <summary>
		/// Empty as written; being public, it can also be called directly, and any body added here
		/// would then run once from the static constructor and again on each direct call.
		/// </summary>
		public static void InitializeUnit()
		{
		}
	}
}

namespace IWBaseContainerLayout.Units
{
	/// <summary>
	/// Same pattern as the other units: no state, only a static constructor that orders its
	/// dependencies.
	/// </summary>
	public sealed class IWBaseContainerLayout
	{
		static IWBaseContainerLayout()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseContainerLayout).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			// IWBaseRenderContext's own list also requests IWBaseLayoutComponent; since that unit
			// was forced just above, the runtime skips it at that point.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			// Runs after all thirteen listed units, IWTemplateProcessorHTML and Controls included.
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}

namespace IWVCLBaseContainer.Units
{
	/// <summary>
	/// Another dependency-ordering unit; its list and IWVCLBaseControl's list each name the other.
	/// </summary>
	public sealed class IWVCLBaseContainer
	{
		static IWVCLBaseContainer()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			// IWVCLBaseControl's constructor requests IWVCLBaseContainer again; if this unit
			// started first, that inner request finds this constructor already running on the same
			// thread and returns immediately, so IWVCLBaseControl completes before the remaining
			// entries here run.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}

namespace IWBaseRenderContext.Units
{
	/// <summary>
	/// Besides ordering its dependencies, this unit provides the owner and name helpers used to
	/// build a component's qualified name.
	/// </summary>
	public sealed class IWBaseRenderContext
	{
		static IWBaseRenderContext()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			// IWGlobal and IWUtils come late in the list, after IWApplication and IWAppForm have
			// been initialized.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			InitializeUnit();
		}
		/// <summary>
		/// Returns the owner as reported by TComponentHelper.get_Owner; GetName relies on it to
		/// climb one level of the ownership chain per call.
		/// </summary>
		internal static System.ComponentModel.Component GetOwner([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent) {
			System.ComponentModel.Component getOwnerRv = default(System.ComponentModel.Component);
			getOwnerRv = Borland.Vcl.TComponentHelper.get_Owner(AComponent);
			return getOwnerRv;
		}
		/// <summary>
		/// Builds a dotted path by recursing up the owners: for a component Button1 owned by
		/// Frame1, which is owned by a TIWAppForm, the outer call sees Frame1 as a named owner that
		/// is not an app form and returns GetName(Frame1) plus ".Button1"; the inner call sees the
		/// app form owner and stops, returning "Frame1", giving "Frame1.Button1".
		/// </summary>
		internal static string GetName([System.Runtime.InteropServices.In] System.ComponentModel.Component AComponent) {
			string getNameRv = default(string);
			// The three tests short-circuit left to right, so a null owner is never asked for its
			// name; recursion ends at a component with no owner, with an owner whose name is
			// empty, or with an owner that is a TIWAppForm, which keeps the form's own name out of
			// the path. GetOwner is called again for each test and for the recursive argument
			// rather than being stored.
			if (GetOwner(AComponent) != null && Borland.Delphi.Units.System.CompStr(Borland.Vcl.TComponentHelper.get_Name(GetOwner(AComponent)), "") != 0 && !((object)GetOwner(AComponent) is IWAppForm.TIWAppForm)) {
				// iif receives the name test plus both candidate strings, and those arguments are
				// evaluated before the call; the suffix is empty for a component named
				// IWFrameRegion and a dot plus the name otherwise, so an IWFrameRegion inside
				// Frame1 yields just "Frame1" and its children attach directly to the frame's
				// path.
				getNameRv = GetName(GetOwner(AComponent)) + SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.CompStr(Borland.Vcl.TComponentHelper.get_Name(AComponent), "IWFrameRegion") == 0, "", "." + Borland.Vcl.TComponentHelper.get_Name(AComponent));
			}
			else {
				// At the top of the chain the result is the component's own name alone, which may
				// itself be empty.
				getNameRv = Borland.Vcl.TComponentHelper.get_Name(AComponent);
			}
			return getNameRv;
		}
		public static void InitializeUnit()
		{
		}
	}
}

namespace IWBaseLayoutComponent.Units
{
	/// <summary>
	/// Dependency-ordering unit with no members besides its empty InitializeUnit.
	/// </summary>
	public sealed class IWBaseLayoutComponent
	{
		static IWBaseLayoutComponent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseLayoutComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			// SWSystem is forced last here; IWBaseRenderContext's GetName calls SWSystem.iif and
			// lists SWSystem separately as well.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			// Runs after every unit in the list has been initialized.
			InitializeUnit();
		}
		public static void InitializeUnit()
		{
		}
	}
}

namespace IWVCLBaseControl.Units
{
	/// <summary>
	/// Dependency-ordering unit whose list includes image, font and colour units as well as the VCL
	/// control, message and window units.
	/// </summary>
	public sealed class IWVCLBaseControl
	{
		static IWVCLBaseControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
			// This names IWVCLBaseContainer, whose list names IWVCLBaseControl back; whichever of
			// the two is touched first starts its own constructor, and the other one, once started
			// from inside it, finds the first already running and returns immediately from that
			// request.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
			InitializeUnit();
		}
		/// <summary>
		/// Empty; the static constructor calls it only after the nineteen listed units have run.
		/// </summary>
		public static void InitializeUnit()
		{
		}
	}
}
