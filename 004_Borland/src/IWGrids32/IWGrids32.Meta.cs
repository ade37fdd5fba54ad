/*
 * Class references for the 32 grid types. ts describes the grid cell, a collection item, so it
 * derives from the TCollectionItem reference and its Create takes the owning TCollection rather
 * than a component owner. tt describes the abstract TIWCustomGrid32 and tv the concrete TIWGrid32
 * beneath it. Like the other references, each static constructor stores one shared instance before
 * forcing the described type's class constructor.
 */
namespace IWGrids32 {
    using System;
    
    [Borland.Delphi.TUnitNameAttribute("IWGrids32")]
    public partial class TIWGridCell32 : Borland.Vcl.TCollectionItem {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class ts : Borland.Vcl.TCollectionItem.MetaTCollectionItem {
            public ts() {
                FInstanceTypeHandle = typeof(TIWGridCell32).TypeHandle;
                FClassParent = Borland.Vcl.TCollectionItem.MetaTCollectionItem.Instance;
            }
            static ts() {
                bws = new IWGrids32.TIWGridCell32.ts();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWGridCell32).TypeHandle);
            }
            public override object Create(Borland.Vcl.TCollection ACollection) {
                object c = new TIWGridCell32(ACollection);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWGrids32")]
    public abstract partial class TIWCustomGrid32 : IWControl32.TIWCustomControl32 {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class tt : IWControl32.TIWCustomControl32.rf {
            public tt() {
                FInstanceTypeHandle = typeof(TIWCustomGrid32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.rf.buf;
            }
            static tt() {
                bwt = new IWGrids32.TIWCustomGrid32.tt();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomGrid32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                // A new expression cannot name the abstract TIWCustomGrid32, so the object is
                // requested through Activator.CreateInstance with AOwner as the single constructor
                // argument. The runtime will not instantiate an abstract class and throws instead,
                // so working grids come from tv, whose override constructs TIWGrid32 directly.
                object c = Activator.CreateInstance(typeof(TIWCustomGrid32), new object[] { AOwner });
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWGrids32")]
    public partial class TIWGrid32 : TIWCustomGrid32, IWBaseInterfaces.IIWSubmitControl {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class tv : TIWCustomGrid32.tt {
            public tv() {
                FInstanceTypeHandle = typeof(TIWGrid32).TypeHandle;
                // tv's parent is tt's shared instance, so the abstract grid's reference stays on
                // the chain above TIWGrid32.
                FClassParent = TIWCustomGrid32.tt.bwt;
            }
            static tv() {
                bwv = new IWGrids32.TIWGrid32.tv();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWGrid32).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner) {
                object c = new TIWGrid32(AOwner);
                return c;
            }
        }
    }
}
