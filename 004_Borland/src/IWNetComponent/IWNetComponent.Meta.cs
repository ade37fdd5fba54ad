/*
 * Class references for the platform component types, forming the root of their own chain.
 * MetaTPlatformComponent derives straight from Borland.Delphi.TClassReference, sets only the type
 * handle and no parent link, and declares two virtual factories: one with no owner and one taking
 * a TPlatformComponent owner. MetaTIWPlatformComponent links to it and overrides both factories to
 * build TIWPlatformComponent instead.
 */
namespace IWNetComponent {
    using System;
    
    public partial class TPlatformComponent : System.ComponentModel.Component, IDisposable {
        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MetaTPlatformComponent : Borland.Delphi.TClassReference {
            /// <summary>
            /// Reading this field first runs the static constructor below if it has not run yet, so
            /// the shared instance is created on first use.
            /// </summary>
            public static MetaTPlatformComponent Instance;
            public MetaTPlatformComponent() {
                FInstanceTypeHandle = typeof(TPlatformComponent).TypeHandle;
            }
            static MetaTPlatformComponent() {
                Instance = new IWNetComponent.TPlatformComponent.MetaTPlatformComponent();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPlatformComponent).TypeHandle);
            }
            public virtual object Create() {
                object c = new TPlatformComponent();
                return c;
            }
            
            /// <summary>
            /// The owner parameter is typed as TPlatformComponent rather than a general framework
            /// component, so owners come from this type family.
            /// </summary>
            public virtual object Create(TPlatformComponent AOwner) {
                object c = new TPlatformComponent(AOwner);
                return c;
            }
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("IWNetComponent")]
    public partial class TIWPlatformComponent : TPlatformComponent, System.ComponentModel.ISupportInitialize {
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class MetaTIWPlatformComponent : TPlatformComponent.MetaTPlatformComponent {
            /// <summary>
            /// Hides the base Instance field, so MetaTIWPlatformComponent.Instance and
            /// MetaTPlatformComponent.Instance are two separate shared objects.
            /// </summary>
            public static MetaTIWPlatformComponent Instance;
            public MetaTIWPlatformComponent() {
                FInstanceTypeHandle = typeof(TIWPlatformComponent).TypeHandle;
                FClassParent = TPlatformComponent.MetaTPlatformComponent.Instance;
            }
            static MetaTIWPlatformComponent() {
                Instance = new IWNetComponent.TIWPlatformComponent.MetaTIWPlatformComponent();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWPlatformComponent).TypeHandle);
            }
            public override object Create() {
                object c = new TIWPlatformComponent();
                return c;
            }
            
            public override object Create(TPlatformComponent AOwner) {
                object c = new TIWPlatformComponent(AOwner);
                return c;
            }
        }
    }
}
