/*
 * Supplies metaclasses for the tree view control, its item and its item collection. The item
 * metaclass hangs under the collection item metaclass, the tree view under TIWCustomControl's, and
 * the item collection under TOwnedCollection's; each stores one instance in a static field, built
 * by its static constructor, and records the described type's handle and parent link.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWBaseHTMLControl;
using IWBaseControl;
using IWBaseInterfaces;

namespace IWTreeview
{
	public partial class TIWTreeViewItem: TCollectionItem
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWTreeViewItemMeta: TCollectionItem.MetaTCollectionItem
		{
			public static TIWTreeViewItemMeta bdo;
			public TIWTreeViewItemMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWTreeViewItem).TypeHandle;
				FClassParent = TCollectionItem.MetaTCollectionItem.Instance;
			}

			static TIWTreeViewItemMeta()
			{
				bdo = new TIWTreeViewItemMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTreeViewItem).TypeHandle);
			}

			/// <summary>
			/// Items are created inside a collection, so this override takes the owning TCollection
			/// instead of a component.
			/// </summary>
			public override object Create(TCollection ACollection)
			{
				var c = new TIWTreeViewItem(ACollection);
				return c;
			}
		}
	}
	public partial class TIWTreeView: TIWCustomControl, IIWInputControl, IIWSubmitControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWTreeViewMeta: TIWCustomControl.MetaTIWCustomControl
		{
			public static TIWTreeViewMeta bdp;
			public TIWTreeViewMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWTreeView).TypeHandle;
				FClassParent = TIWCustomControl.MetaTIWCustomControl.Instance;
			}

			static TIWTreeViewMeta()
			{
				bdp = new TIWTreeViewMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTreeView).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWTreeView(AOwner);
				return c;
			}
		}
	}
	public partial class TIWTreeViewItems: TOwnedCollection
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWTreeViewItemsMeta: TOwnedCollection.MetaTOwnedCollection
		{
			public static TIWTreeViewItemsMeta bdq;
			public TIWTreeViewItemsMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWTreeViewItems).TypeHandle;
				FClassParent = TOwnedCollection.MetaTOwnedCollection.Instance;
			}

			static TIWTreeViewItemsMeta()
			{
				bdq = new TIWTreeViewItemsMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTreeViewItems).TypeHandle);
			}

			/// <summary>
			/// Declared virtual rather than override, so it introduces its own Create taking a
			/// MarshalByRefObject owner; a caller must reach it through TIWTreeViewItemsMeta or a
			/// subclass, not through a base metaclass reference.
			/// </summary>
			public virtual object Create(MarshalByRefObject AOwner)
			{
				var c = new TIWTreeViewItems(AOwner);
				return c;
			}
		}
	}
}
