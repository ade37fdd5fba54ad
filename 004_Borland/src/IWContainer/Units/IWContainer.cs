/*
 * Initializes thirty-one units at class load and provides two comparison functions that rank a
 * pair of objects as -1, 0 or 1. CompareInternalTabOrder reads InternalTabOrder from HTML controls
 * or HTML containers. TabOrderCompare reads the public TabOrder through the IIWTabOrder interface,
 * or for a frame through a component it owns named TabOrder, defaulting to 0. Neither keeps state,
 * so a pair compares the same way as long as the underlying orders do not change.
 */
namespace IWContainer.Units {

public sealed class IWContainer {
	/// <summary>
	/// Lists IWVCLBaseContainer, IWBaseContainerLayout and IWBaseRenderContext among its
	/// dependencies; each of them initializes its own dependencies before returning here.
	/// </summary>
	static IWContainer() {
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLComponent.Units.IWVCLComponent).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLClasses.Units.IWVCLClasses).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWVCLBaseContainer.Units.IWVCLBaseContainer).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWResourceStrings.Units.IWResourceStrings).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWTypes.Units.IWTypes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWStreams.Units.IWStreams).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseContainerLayout.Units.IWBaseContainerLayout).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseControl.Units.IWBaseControl).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWApplication.Units.IWApplication).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseForm.Units.IWBaseForm).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWForm.Units.IWForm).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWGlobal.Units.IWGlobal).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTML32Interfaces.Units.IWHTML32Interfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWTemplateProcessorHTML.Units.IWTemplateProcessorHTML).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWUtils.Units.IWUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWHTMLContainer.Units.IWHTMLContainer).TypeHandle);
		InitializeUnit();
	}
	/// <summary>
	/// Precondition: each item is a TIWBaseHTMLControl or a TIWHTMLContainer. Any other object,
	/// null included, goes to the container branch, where the as-cast yields null and reading
	/// InternalTabOrder throws NullReferenceException.
	/// </summary>
	internal static int CompareInternalTabOrder(global::System.Object item1, global::System.Object item2) {
		int order1;
		global::System.Int32 result;
		if (item1 is global::IWBaseHTMLControl.TIWBaseHTMLControl) {
			order1 = (int)(item1 as global::IWBaseHTMLControl.TIWBaseHTMLControl).InternalTabOrder;
		}
		else {
			order1 = (int)(item1 as global::IWHTMLContainer.TIWHTMLContainer).InternalTabOrder;
		}
		int order2;
		if (item2 is global::IWBaseHTMLControl.TIWBaseHTMLControl) {
			order2 = (int)(item2 as global::IWBaseHTMLControl.TIWBaseHTMLControl).InternalTabOrder;
		}
		else {
			order2 = (int)(item2 as global::IWHTMLContainer.TIWHTMLContainer).InternalTabOrder;
		}
		// Example: orders 2 and 5 give -1, orders 5 and 2 give 1, and equal orders give 0. No
		// subtraction is involved, so extreme values cannot overflow the result.
		if (order1 < order2) {
			result = -1;
		}
		else {
			if (order1 > order2) {
				result = 1;
			}
			else {
				result = 0;
			}
		}
		return result;
	}
	/// <summary>
	/// Unlike CompareInternalTabOrder, this accepts any object: one that is neither tab-ordered nor
	/// a frame owning a TabOrder component keeps order 0. Example: a control with TabOrder 3
	/// against a plain component compares 3 with 0, so the result is 1.
	/// </summary>
	public static int TabOrderCompare(global::System.Object Item1, global::System.Object Item2) {
		int order1 = 0;
		int order2 = 0;
		global::System.ComponentModel.Component component1;
		global::System.ComponentModel.Component component2;
		// The Component view serves only the interface check; the order itself is read through
		// TabOrderInterface on the original object.
		component1 = Item1 as global::System.ComponentModel.Component;
		if (global::IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component1, typeof(global::IWBaseInterfaces.IIWTabOrder).TypeHandle)) {
			order1 = (int)global::IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(Item1).TabOrder;
		}
		else {
			// Frame fallback: FindComponent looks up the component the frame owns under the name
			// TabOrder, and that component's TabOrder becomes the frame's order. FindComponent is
			// called twice, once to test for presence and once to read.
			if (Item1 is global::Borland.Vcl.TFrame) {
				if ((Item1 as global::Borland.Vcl.TFrame).FindComponent(global::System.String.Intern("TabOrder")) != null) {
					order1 = (int)((Item1 as global::Borland.Vcl.TFrame).FindComponent(global::System.String.Intern("TabOrder")) as TIWContainer).TabOrder;
				}
			}
		}
		// The second item goes through the same steps, so both items are ranked by identical
		// rules.
		component2 = Item2 as global::System.ComponentModel.Component;
		if (global::IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component2, typeof(global::IWBaseInterfaces.IIWTabOrder).TypeHandle)) {
			order2 = (int)global::IWBaseInterfaces.Units.IWBaseInterfaces.TabOrderInterface(Item2).TabOrder;
		}
		else {
			if (Item2 is global::Borland.Vcl.TFrame) {
				if ((Item2 as global::Borland.Vcl.TFrame).FindComponent(global::System.String.Intern("TabOrder")) != null) {
					order2 = (int)((Item2 as global::Borland.Vcl.TFrame).FindComponent(global::System.String.Intern("TabOrder")) as TIWContainer).TabOrder;
				}
			}
		}
		int result;
		// Uses the same three-way comparison as CompareInternalTabOrder; two frames without a
		// TabOrder component both score 0 and compare equal.
		if (order1 < order2) {
			result = -1;
		}
		else {
			if (order1 > order2) {
				result = 1;
			}
			else {
				result = 0;
			}
		}
		return result;
	}
	public static void InitializeUnit() {
	}
}
}
