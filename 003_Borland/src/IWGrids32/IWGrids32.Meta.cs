/*
 * Supplies metaclasses for the 32 grid family: a grid cell collection item, the abstract custom
 * grid and the concrete TIWGrid32. Each keeps one static instance built by its static constructor
 * and records its class's type handle and parent metaclass; Create builds an instance, though the
 * abstract grid's metaclass returns null.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using IWControl32;
using IWBaseInterfaces;

namespace IWGrids32
{
	public partial class TIWGridCell32: TCollectionItem
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWGridCell32Meta: TCollectionItem.MetaTCollectionItem
		{
			public static TIWGridCell32Meta bcs;
			public TIWGridCell32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWGridCell32).TypeHandle;
				FClassParent = TCollectionItem.MetaTCollectionItem.Instance;
			}

			static TIWGridCell32Meta()
			{
				bcs = new TIWGridCell32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWGridCell32).TypeHandle);
			}

			/// <summary>
			/// Collection items are built from the owning collection, not from a component, so this
			/// Create takes a TCollection.
			/// </summary>
			public override object Create(TCollection ACollection)
			{
				var c = new TIWGridCell32(ACollection);
				return c;
			}
		}
	}

	public abstract partial class TIWCustomGrid32: TIWCustomControl32
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWCustomGrid32Meta: TIWCustomControl32.MetaTIWCustomControl32
		{
			public static TIWCustomGrid32Meta bct;
			public TIWCustomGrid32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomGrid32).TypeHandle;
				FClassParent = TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}

			static TIWCustomGrid32Meta()
			{
				bct = new TIWCustomGrid32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomGrid32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				// TIWCustomGrid32 is abstract and cannot be constructed, so this Create always
				// yields null; callers need a concrete metaclass such as the TIWGrid32 one to get
				// a grid.
				object c = null;
				return c;
			}
		}
	}

	public partial class TIWGrid32: TIWCustomGrid32, IIWSubmitControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWGrid32Meta: TIWCustomGrid32.TIWCustomGrid32Meta
		{
			public static TIWGrid32Meta bcv;
			public TIWGrid32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWGrid32).TypeHandle;
				FClassParent = TIWCustomGrid32.TIWCustomGrid32Meta.bct;
			}

			static TIWGrid32Meta()
			{
				bcv = new TIWGrid32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWGrid32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWGrid32(AOwner);
				return c;
			}
		}
	}
}
