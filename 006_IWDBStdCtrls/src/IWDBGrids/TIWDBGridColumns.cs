/*
 * Defines the column collection of TIWDBGrid as an owned VCL collection, together with the class
 * reference used to create it. Creation goes through Meta.Create or the constructor. Both pass the
 * owner and the class reference of the column items to TOwnedCollection. The Grid property keeps a
 * back-reference to the grid in FGrid, which the collection's creation does not set.
 */
namespace IWDBGrids
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Resources;
	using Borland.Delphi;
	using Borland.Vcl;
	using intraweb;
	using intraweb.db;
	using intraweb.vcl;
	using IWBaseControl;
	using IWControl;
	using IWBaseHTML40Interfaces;
	using IWVCLComponent;
	using IWBaseInterfaces;
	using IWBaseHTMLControl;
	using IWHTMLControls;
	using IWHTML40Controls;
	using IWCompEdit;
	using IWHTMLTag;
	using IWHTML40Tag;
	using IWBaseHTML40Control;
	using IWRenderContext;
	using IWAppCache;
	using IWBaseRenderContext;
	using IWInit;
	using IWTypes;
	using IWGlobal;
	using IWBaseLayoutComponent;
	using IWUtils;
	using IWAccess;
	using Db;
	using DBConsts;
	using DBGrids;
	using ThemeMgr;
	using IWResourceStrings.Units;
	[TUnitName("IWDBGrids")]
	public partial class TIWDBGridColumns : Borland.Vcl.TOwnedCollection
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : Borland.Vcl.TOwnedCollection.MetaTOwnedCollection
		{
			/// <summary>
			/// Links this collection's class reference to the TOwnedCollection one, so class-parent
			/// queries climb into the VCL collection hierarchy.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWDBGridColumns).TypeHandle;
				FClassParent = Borland.Vcl.TOwnedCollection.MetaTOwnedCollection.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWDBGridColumns.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDBGridColumns).TypeHandle);
			}
			
			/// <summary>
			/// ItemClass is a class reference, not an instance: the base collection uses it to
			/// decide what type each added column item is.
			/// </summary>
			public override object Create(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Vcl.TCollectionItem.MetaTCollectionItem))] Borland.Vcl.TCollectionItem.MetaTCollectionItem ItemClass)
			{
				object result = new TIWDBGridColumns(AOwner, ItemClass);
				return result;
			}
		}
		
		/// <summary>
		/// Before TIWDBGridColumns is used, the static constructor of the IWDBGrids.Units.IWDBGrids
		/// type is run, so that unit's static state is ready first.
		/// </summary>
		static TIWDBGridColumns()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids.Units.IWDBGrids).TypeHandle);
		}
		
		public TIWDBGridColumns(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Vcl.TCollectionItem.MetaTCollectionItem))] Borland.Vcl.TCollectionItem.MetaTCollectionItem ItemClass) : base(AOwner, ItemClass)
		{
		}
		
		/// <summary>
		/// Hidden from the property browser. The getter and setter touch FGrid directly with no
		/// checks, so null is stored as given and nothing is notified of a change.
		/// </summary>
		[BrowsableAttribute(false)]
		public TIWDBGrid Grid
		{
			get
			{
				TIWDBGrid result = default(TIWDBGrid);
				result = FGrid;
				return result;
			}
			set
			{
				FGrid = value;
			}
		}
	}
}
