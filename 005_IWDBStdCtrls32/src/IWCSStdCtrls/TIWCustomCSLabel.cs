/*
 * Supplies the class reference for the custom label that TIWCSLabel derives from, linking it to
 * the base label metaclass as parent and keeping one shared instance in ci.
 */
namespace IWCSStdCtrls
{
    using global::System;
    using global::System.Collections;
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
    public partial class TIWCustomCSLabel : IWCompLabel.TIWCustomLabel
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWCustomCSLabelClass : IWCompLabel.TIWCustomLabel.MetaTIWCustomLabel
        {

            public TIWCustomCSLabelClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWCustomCSLabel).TypeHandle;
                FClassParent = IWCompLabel.TIWCustomLabel.MetaTIWCustomLabel.Instance;
            }
            
            public static TIWCustomCSLabelClass ci;
            /// <summary>
            /// Creating ci and then forcing TIWCustomCSLabel's static setup means both are ready
            /// before TIWCSLabelClass links to ci as its parent.
            /// </summary>
            static TIWCustomCSLabelClass()
            {
                ci = new TIWCustomCSLabel.TIWCustomCSLabelClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWCustomCSLabel).TypeHandle);
            }

            /// <summary>
            /// TIWCSLabelClass overrides this factory, so calling Create through a reference typed
            /// as this class builds whichever label type the instance stands for.
            /// </summary>
            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWCustomCSLabel( AOwner);
                return @as;
            }
        }
    }
}
