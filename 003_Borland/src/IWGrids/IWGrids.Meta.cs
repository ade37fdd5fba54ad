/*
 * Builds class-reference objects for a grid cell, the abstract custom grid and the concrete grid.
 * The cell's reference sits under MetaTCollectionItem.Instance, and its factory takes the owning
 * collection. The two grid references sit under MetaTIWCustomControl.Instance, with TIWGrid below
 * TIWCustomGrid. Each static constructor stores Instance and then runs the matching class
 * constructor, and each instance constructor reads the parent's Instance first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseInterfaces;
using IWHTML40Interfaces;

using Borland.Delphi;

namespace IWGrids
{
	#region Class declarations

	[TUnitName("IWGrids")]
	public partial class TIWGridCell : Borland.Vcl.TCollectionItem
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWGridCell : Borland.Vcl.TCollectionItem.MetaTCollectionItem
		{
			public static MetaTIWGridCell Instance;
			#region Constructors

			public MetaTIWGridCell()
			{
				FInstanceTypeHandle = typeof(TIWGridCell).TypeHandle;
				FClassParent = Borland.Vcl.TCollectionItem.MetaTCollectionItem.Instance;
			}
			#endregion

			static MetaTIWGridCell()
			{
				Instance = new TIWGridCell.MetaTIWGridCell();
				RuntimeHelpers.RunClassConstructor(typeof(TIWGridCell).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// A cell is created inside the TCollection passed in, not for an owner component as
			/// the grid factories are.
			/// </summary>
			public override Object Create(Borland.Vcl.TCollection ACollection)
			{
				return new TIWGridCell(ACollection);
			}
			#endregion
		}
	}


	public abstract partial class TIWCustomGrid : IWControl.TIWCustomControl, IIWBaseContainer, IIWHTML40Container, IIWFreeNotification
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWCustomGrid : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			public static MetaTIWCustomGrid Instance;
			#region Constructors

			public MetaTIWCustomGrid()
			{
				FInstanceTypeHandle = typeof(TIWCustomGrid).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomGrid.Instance is set even though the type cannot be instantiated, because TIWGrid uses it as
			/// its parent.
			/// </summary>
			static MetaTIWCustomGrid()
			{
				Instance = new TIWCustomGrid.MetaTIWCustomGrid();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomGrid).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				// Returns null because TIWCustomGrid is abstract and has no instance to build; a
				// caller that creates components through this reference gets null back.
				return null;
			}
			#endregion
		}
	}


	[TUnitName("IWGrids")]
	public partial class TIWGrid : TIWCustomGrid, IIWSubmitControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWGrid : TIWCustomGrid.MetaTIWCustomGrid
		{
			public static MetaTIWGrid Instance;
			#region Constructors

			public MetaTIWGrid()
			{
				FInstanceTypeHandle = typeof(TIWGrid).TypeHandle;
				FClassParent = TIWCustomGrid.MetaTIWCustomGrid.Instance;
			}
			#endregion

			static MetaTIWGrid()
			{
				// Instance is stored before the TIWGrid class constructor runs, and its
				// construction reads MetaTIWCustomGrid.Instance, so the abstract grid's reference
				// is built first.
				Instance = new TIWGrid.MetaTIWGrid();
				RuntimeHelpers.RunClassConstructor(typeof(TIWGrid).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWGrid(AOwner);
			}
			#endregion
		}
	}


	#endregion

}
