/*
 * Initializes fourteen dependency units at class load, then supplies two internal helpers for
 * component names. GetOwner reads a component's owner through TComponentHelper. GetQualifiedName
 * uses GetOwner to climb the ownership chain, joining each qualifying owner's qualified name to
 * the component's own name. The climb stops at an owner that is missing, unnamed or a TIWAppForm.
 */
namespace IWBaseRenderContext.Units {

public sealed class IWBaseRenderContext {
	/// <summary>
	/// Requests IWBaseLayoutComponent among others, which initializes its own dependencies before
	/// returning here.
	/// </summary>
	static IWBaseRenderContext() {
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLComponent.Units.IWVCLComponent).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLClasses.Units.IWVCLClasses).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SWSystem.Units.SWSystem).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWApplication.Units.IWApplication).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWTypes.Units.IWTypes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseLayoutComponent.Units.IWBaseLayoutComponent).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWAppForm.Units.IWAppForm).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWGlobal.Units.IWGlobal).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWUtils.Units.IWUtils).TypeHandle);
		InitializeUnit();
	}
	/// <summary>
	/// Thin wrapper returning whatever TComponentHelper.get_Owner reports; GetQualifiedName treats
	/// a null result as the top of the chain.
	/// </summary>
	internal static global::System.ComponentModel.Component GetOwner([global::System.Runtime.InteropServices.In()] global::System.ComponentModel.Component component) {
		global::System.ComponentModel.Component owner = null;
		owner = global::Borland.Vcl.TComponentHelper.get_Owner(component);
		return owner;
	}
	/// <summary>
	/// Recursive. A level adds its owner's qualified name only when the owner is non-null, has a
	/// non-empty name and is not a TIWAppForm, so an app form's name never appears in the result.
	/// Example: Edit1, owned by Frame1, which is owned by an app form, yields Frame1's name (its
	/// owner is the form) followed by the appended part for Edit1.
	/// </summary>
	internal static string GetQualifiedName([global::System.Runtime.InteropServices.In()] global::System.ComponentModel.Component component) {
		string name;
		if (((global::System.Object)GetOwner(component) != (global::System.Object)null)
			 && (global::Borland.Delphi.Units.System.CompStr(global::Borland.Vcl.TComponentHelper.get_Name(GetOwner(component)), "") != 0)
			 && !((global::System.Object)GetOwner(component) is global::IWAppForm.TIWAppForm)) {
			// iif receives the test of the component's name against the first looked-up string, an
			// empty string, and the second looked-up string followed by the component's name. Both
			// candidate strings are built before the call, as with any method arguments. GetOwner
			// is called again for each use rather than held in a variable.
			name = GetQualifiedName(GetOwner(component)) + global::SWSystem.Units.SWSystem.iif(global::Borland.Delphi.Units.System.CompStr(global::Borland.Vcl.TComponentHelper.get_Name(component), global::System.String.Intern(global::Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 90408454))) == 0, "", global::System.String.Intern(global::Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 501862009))
				 + global::Borland.Vcl.TComponentHelper.get_Name(component));
		}
		else {
			// Reached for a component with no owner, an unnamed owner or an app-form owner; an
			// empty component name is returned as is.
			name = global::Borland.Vcl.TComponentHelper.get_Name(component);
		}
		return name;
	}
	public static void InitializeUnit() {
	}
}
}
