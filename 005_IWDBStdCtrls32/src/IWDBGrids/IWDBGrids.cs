/*
 * Holds metaclasses for two types. TIWDBGridColumn is a TIWGridCell subclass created inside a
 * collection, and TIWDBGrid is a TIWCustomGrid subclass that implements IIWSubmitControl and is
 * created for an owner component. Each metaclass keeps a single shared instance built by its
 * static constructor.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWBaseInterfaces;
using IWControl;
using IWGrids;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBGrids
{
    /// <summary>Represents the Delphi class TIWDBGridColumn.</summary>
    public partial class TIWDBGridColumn : TIWGridCell
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBGridColumn : TIWGridCell.MetaTIWGridCell
        {
            public MetaTIWDBGridColumn() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBGridColumn).TypeHandle;
                // The column metaclass's parent is the TIWGridCell metaclass singleton, matching
                // the column class's base type.
                FClassParent = TIWGridCell.MetaTIWGridCell.Instance;
            }
            public static MetaTIWDBGridColumn Instance;
            static MetaTIWDBGridColumn()
            {
                Instance = new TIWDBGridColumn.MetaTIWDBGridColumn();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBGridColumn).TypeHandle);
            }
            /// <summary>
            /// Columns are created with the TCollection that will hold them rather than an owner
            /// component. This overrides the collection-based Create instead of the owner-based one
            /// used by the grid below.
            /// </summary>
            public override object Create(Borland.Vcl.TCollection ACollection)
            {
                return new TIWDBGridColumn(ACollection);
            }
        }
    }

    /// <summary>Represents the Delphi class TIWDBGrid.</summary>
    public partial class TIWDBGrid : TIWCustomGrid, IIWSubmitControl
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWDBGrid : TIWCustomGrid.MetaTIWCustomGrid
        {
            public MetaTIWDBGrid() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBGrid).TypeHandle;
                FClassParent = TIWCustomGrid.MetaTIWCustomGrid.Instance;
            }
            public static MetaTIWDBGrid Instance;
            static MetaTIWDBGrid()
            {
                Instance = new TIWDBGrid.MetaTIWDBGrid();
                // Forces TIWDBGrid's static setup only after Instance is set.
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBGrid).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBGrid(AOwner);
            }
        }
    }
}
