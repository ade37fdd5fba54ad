/*
 * Provides class-reference objects for a label and two navigator controls, so code can build these
 * components from a type value rather than a fixed type. Each nested ...Class type does four
 * things. Its constructor records the runtime type it builds and its parent class reference. A
 * static field keeps one shared instance, set by the static constructor. Create(AOwner) is an
 * override that builds the outer type. The parent links form chains: TIWCSNavigatorClass points to
 * TIWCSCustomNavigatorClass, which points to the base control metaclass, while TIWCSLabelClass
 * points to TIWCustomCSLabelClass.
 */
namespace IWCSStdCtrls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using global::IWBaseInterfaces;
    using global::IWBaseLayoutComponent;
    using global::IWCompEdit;
    using global::IWCompLabel;
    using global::IWCompListbox;
    using global::IWCompRectangle;
    using global::IWExtCtrls;
    using global::IWControl;
    using IWRes = global::IWResourceStrings.Units.IWResourceStrings;
    using global::IWDBStdCtrls.Units;
    public partial class TIWCSLabel : TIWCustomCSLabel
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWCSLabelClass : TIWCustomCSLabel.TIWCustomCSLabelClass
        {

            /// <summary>
            /// Reading TIWCustomCSLabelClass.ci triggers that type's static constructor first, so
            /// the parent reference already exists when it is linked here.
            /// </summary>
            public TIWCSLabelClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWCSLabel).TypeHandle;
                FClassParent = TIWCustomCSLabel.TIWCustomCSLabelClass.ci;
            }
            
            /// <summary>
            /// Holds the one instance created by the static constructor below; the first read of
            /// this field is what runs that constructor.
            /// </summary>
            public static TIWCSLabelClass cj;
            static TIWCSLabelClass()
            {
                // The instance is created before TIWCSLabel's class constructor is forced, so the
                // label type is initialized whenever its class reference is.
                cj = new TIWCSLabel.TIWCSLabelClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCSLabel).TypeHandle);
            }

            /// <summary>
            /// Returns the label as object, so a caller holding only a base class reference still
            /// receives a TIWCSLabel.
            /// </summary>
            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWCSLabel( AOwner);
                return @as;
            }
        }
        
    }
    public partial class TIWCSCustomNavigator : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWCSCustomNavigatorClass : IWControl.TIWCustomControl.MetaTIWCustomControl
        {

            public TIWCSCustomNavigatorClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWCSCustomNavigator).TypeHandle;
                // The custom navigator links straight to the base control metaclass, making it the
                // top of the navigator chain in this namespace.
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }
            
            public static TIWCSCustomNavigatorClass ck;
            static TIWCSCustomNavigatorClass()
            {
                ck = new TIWCSCustomNavigator.TIWCSCustomNavigatorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCSCustomNavigator).TypeHandle);
            }

            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWCSCustomNavigator( AOwner);
                return @as;
            }
        }
        
    }
    public partial class TIWCSNavigator : TIWCSCustomNavigator
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWCSNavigatorClass : TIWCSCustomNavigator.TIWCSCustomNavigatorClass
        {

            public TIWCSNavigatorClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWCSNavigator).TypeHandle;
                // Chaining to ck rather than to the base control metaclass makes
                // TIWCSCustomNavigator the parent seen from TIWCSNavigator; reading ck also runs
                // its static constructor first.
                FClassParent = TIWCSCustomNavigator.TIWCSCustomNavigatorClass.ck;
            }
            
            public static TIWCSNavigatorClass cl;
            static TIWCSNavigatorClass()
            {
                cl = new TIWCSNavigator.TIWCSNavigatorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCSNavigator).TypeHandle);
            }

            /// <summary>
            /// Overrides the same factory as TIWCSCustomNavigatorClass, so a call through a
            /// TIWCSCustomNavigatorClass-typed reference to cl still builds a TIWCSNavigator.
            /// </summary>
            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWCSNavigator( AOwner);
                return @as;
            }
        }
        
    }
}
