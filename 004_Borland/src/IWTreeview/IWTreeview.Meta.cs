/*
 * Descriptors for three tree view types, nested as uo, up and uq: the item, the tree view control
 * and the item collection. Each static constructor stores its descriptor in bxo, bxp or bxq and
 * then forces the matching class's static constructor. The item links to
 * MetaTCollectionItem.Instance, the control to ew.bib and the collection to
 * MetaTOwnedCollection.Instance. The Create methods differ in what they take: a TCollection for an
 * item, a Component owner for the control, and a MarshalByRefObject owner for the collection.
 */
namespace IWTreeview {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.SessionState;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using IWBaseEditors;
	using IWBaseForm;
	using IWBaseHTMLInterfaces;
	using IWBaseInterfaces;
	using IWBaseWAPForm;
	using IWControl;
	using IWControl32;
	using IWControlADO32;
	using IWHTML32Interfaces;
	using IWHTMLContainer;
	using IWHTMLControls;
	using IWModTypes;
	using IWTypes;

	// // Delphi-Style Unit "IWTreeview"
	[Borland.Delphi.TUnitNameAttribute("IWTreeview")]
	public partial class TIWTreeViewItem : TCollectionItem {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class uo : MetaTCollectionItem {
			public uo() {
				FInstanceTypeHandle = typeof(TIWTreeViewItem).TypeHandle;
				FClassParent = MetaTCollectionItem.Instance;
			}
			static uo() {
				bxo = new TIWTreeViewItem.uo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTreeViewItem).TypeHandle);
			}
			/// <summary>
			/// Takes the collection the item is built for, unlike the control descriptors, which
			/// take an owner component.
			/// </summary>
			public override System.Object Create(TCollection ACollection) {
				System.Object s;
				s = new TIWTreeViewItem(ACollection);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWTreeview"
	[Borland.Delphi.TUnitNameAttribute("IWTreeview")]
	public partial class TIWTreeView : TIWCustomControl, IIWInputControl, IIWSubmitControl {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class up : TIWCustomControl.ew {
			public up() {
				FInstanceTypeHandle = typeof(TIWTreeView).TypeHandle;
				FClassParent = ew.bib;
			}
			static up() {
				bxp = new TIWTreeView.up();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTreeView).TypeHandle);
			}
			/// <summary>
			/// Returns a TIWTreeView, which implements both IIWInputControl and IIWSubmitControl.
			/// </summary>
			public override System.Object Create(System.ComponentModel.Component AOwner) {
				System.Object s;
				s = new TIWTreeView(AOwner);
				return s;
			}
		}
	}

	// // Delphi-Style Unit "IWTreeview"
	[Borland.Delphi.TUnitNameAttribute("IWTreeview")]
	public partial class TIWTreeViewItems : TOwnedCollection {
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[CLSCompliant(false)]
		new public partial class uq : MetaTOwnedCollection {
			public uq() {
				FInstanceTypeHandle = typeof(TIWTreeViewItems).TypeHandle;
				FClassParent = MetaTOwnedCollection.Instance;
			}
			static uq() {
				bxq = new TIWTreeViewItems.uq();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWTreeViewItems).TypeHandle);
			}
			/// <summary>
			/// The owner is typed MarshalByRefObject, so it does not have to be a Component.
			/// </summary>
			public override System.Object Create(MarshalByRefObject AOwner) {
				System.Object s;
				s = new TIWTreeViewItems(AOwner);
				return s;
			}
		}
	}

} // IWTreeview
