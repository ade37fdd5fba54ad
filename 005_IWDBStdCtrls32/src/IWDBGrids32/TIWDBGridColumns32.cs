/*
 * Provides the column collection for TIWDBGrid32, parallel to the IWDBGrids collection but typed
 * to TIWDBGrid32. It holds a Grid back-reference and forces the IWDBGrids32 unit initializer in
 * its static constructor. Its class reference keeps one shared instance in df and builds
 * collections from an owner and an item class.
 */
namespace IWDBGrids32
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
    using global::IWDBGrids32.Units;
    [Borland.Delphi.TUnitNameAttribute("IWDBGrids32")]
    public partial class TIWDBGridColumns32 : Borland.Vcl.TOwnedCollection
    {
        /// <summary>
        /// Browsable(false) keeps Grid out of the property grid; assigning it only replaces the
        /// stored reference, with no check that it matches the owner passed to the constructor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TIWDBGrid32 Grid
        {
            get
            {
                TIWDBGrid32 @as = FGrid;
                return @as;
            }
            set
            {
                FGrid = value;
            }
        }
        
        /// <summary>
        /// Runs the IWDBGrids32 unit's class constructor, so unit-level setup is done before any
        /// collection of this type is built.
        /// </summary>
        static TIWDBGridColumns32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWDBGrids32.Units.IWDBGrids32).TypeHandle);
        }


        /// <summary>
        /// Adds no logic of its own; ownership and the item class used for new columns are handled
        /// entirely by TOwnedCollection.
        /// </summary>
        public TIWDBGridColumns32(System.MarshalByRefObject AOwner,     [TAliasType(typeof(Borland.Vcl.TCollectionItem.MetaTCollectionItem))] Borland.Vcl.TCollectionItem.MetaTCollectionItem ItemClass) : base(   AOwner,   ItemClass )
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWDBGridColumns32Class : Borland.Vcl.TOwnedCollection.MetaTOwnedCollection
        {

            public TIWDBGridColumns32Class(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBGridColumns32).TypeHandle;
                FClassParent = Borland.Vcl.TOwnedCollection.MetaTOwnedCollection.Instance;
            }
            
            public static TIWDBGridColumns32Class df;
            static TIWDBGridColumns32Class()
            {
                df = new TIWDBGridColumns32.TIWDBGridColumns32Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBGridColumns32).TypeHandle);
            }

            /// <summary>
            /// Mirrors the constructor argument for argument and returns the new collection as
            /// object, so callers cast it back to TIWDBGridColumns32.
            /// </summary>
            public virtual object Create(System.MarshalByRefObject AOwner,     [TAliasType(typeof(Borland.Vcl.TCollectionItem.MetaTCollectionItem))] Borland.Vcl.TCollectionItem.MetaTCollectionItem ItemClass)
            {
                object @as = new TIWDBGridColumns32( AOwner, ItemClass);
                return @as;
            }
        }
    }
}
