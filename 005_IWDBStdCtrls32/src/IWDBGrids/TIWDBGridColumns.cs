/*
 * Provides a column collection owned by a database grid, with a Grid back-reference and a class
 * reference that builds collections from an owner and an item class. The static constructor runs
 * the IWDBGrids unit initializer before the type is first used. The class reference keeps one
 * shared instance in cq and chains to the owned-collection metaclass.
 */
namespace IWDBGrids
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using global::IWBaseInterfaces;
    using global::IWControl;
    using IWRes = global::IWResourceStrings.Units.IWResourceStrings;
    using global::IWDBGrids.Units;
    [Borland.Delphi.TUnitNameAttribute("IWDBGrids")]
    public partial class TIWDBGridColumns : Borland.Vcl.TOwnedCollection
    {
        /// <summary>
        /// Hidden from the designer; the setter only stores the grid, so nothing here keeps Grid in
        /// step with the collection's owner.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TIWDBGrid Grid
        {
            get
            {
                TIWDBGrid @as = FGrid;
                return @as;
            }
            set
            {
                FGrid = value;
            }
        }
        
        /// <summary>
        /// Forcing the unit's class constructor here means unit-level setup has run before any
        /// column collection exists.
        /// </summary>
        static TIWDBGridColumns()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWDBGrids.Units.IWDBGrids).TypeHandle);
        }


        /// <summary>
        /// Owner and item class go straight to TOwnedCollection; the item class decides the type of
        /// each column the collection creates.
        /// </summary>
        public TIWDBGridColumns(System.MarshalByRefObject AOwner,     [TAliasType(typeof(Borland.Vcl.TCollectionItem.MetaTCollectionItem))] Borland.Vcl.TCollectionItem.MetaTCollectionItem ItemClass) : base(   AOwner,   ItemClass )
        {
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWDBGridColumnsClass : Borland.Vcl.TOwnedCollection.MetaTOwnedCollection
        {

            public TIWDBGridColumnsClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBGridColumns).TypeHandle;
                FClassParent = Borland.Vcl.TOwnedCollection.MetaTOwnedCollection.Instance;
            }
            
            public static TIWDBGridColumnsClass cq;
            static TIWDBGridColumnsClass()
            {
                cq = new TIWDBGridColumns.TIWDBGridColumnsClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBGridColumns).TypeHandle);
            }

            /// <summary>
            /// Declared virtual, not override, and takes the same arguments as the constructor,
            /// returning the new collection as object for the caller to cast.
            /// </summary>
            public virtual object Create(System.MarshalByRefObject AOwner,     [TAliasType(typeof(Borland.Vcl.TCollectionItem.MetaTCollectionItem))] Borland.Vcl.TCollectionItem.MetaTCollectionItem ItemClass)
            {
                object @as = new TIWDBGridColumns( AOwner, ItemClass);
                return @as;
            }
        }
    }
}
