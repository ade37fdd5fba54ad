/*
 * An owned collection of grid cells with a typed Add and a public Owner accessor, plus a metaclass
 * that constructs it from an owner and an item class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace IWGrids32
{
    /// <summary>
    /// Class: IWGrids32.TIWGridCells32
    /// Base Class: Borland.Vcl.TOwnedCollection
    /// </summary>
    [TUnitName("IWGrids32")]
    public class TIWGridCells32 : TOwnedCollection
    {
        public TIWGridCell32 Add()
        {
            // The as cast yields null, not an exception, when the item created for the
            // collection's item class is not a TIWGridCell32.
            TIWGridCell32 Result = base.Add() as IWGrids32.TIWGridCell32;
            return Result;
        }

        public MarshalByRefObject Owner()
        {
            // Exposes the result of the protected GetOwner, which is the owner given to the
            // constructor.
            MarshalByRefObject Result = base.GetOwner();
            return Result;
        }

        static TIWGridCells32()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWGrids32.Units.IWGrids32).TypeHandle);
        }

        /// <summary>
        /// ItemClass decides which item type base Add creates. It must be the TIWGridCell32
        /// metaclass, or a descendant of it, for Add to return non-null.
        /// </summary>
        public TIWGridCells32(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass) : base(AOwner, ItemClass)
        { }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWGridCells32Meta : TOwnedCollection.MetaTOwnedCollection
        {
            public TIWGridCells32Meta()
            {
                FInstanceTypeHandle = typeof(TIWGridCells32).TypeHandle;
                FClassParent = TOwnedCollection.MetaTOwnedCollection.Instance;
            }

            static TIWGridCells32Meta()
            {
                // bwu holds the single metaclass instance and is set before the collection's
                // static initialization is forced.
                bwu = new IWGrids32.TIWGridCells32.TIWGridCells32Meta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWGridCells32).TypeHandle);
            }

            public virtual object Create(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass)
            {
                object Result = new TIWGridCells32(AOwner, ItemClass);
                return Result;
            }
        }
    }
}
