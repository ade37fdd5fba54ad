/*
 * Supplies class references for an image data link and a database image control.
 * TIWImageDataLinkClass chains to the shared TIWDataLinkClass instance bv, and TIWDBImageClass
 * chains to the dynamic-image metaclass. Each keeps one instance in a static field filled by its
 * static constructor, which also forces the outer type's static setup.
 */
namespace IWDBExtCtrls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using global::IWBaseControl;
    using global::IWBaseInterfaces;
    using global::IWCompEdit;
    using global::IWControl;
    using global::IWExtCtrls;
    using IWRes = global::IWResourceStrings.Units.IWResourceStrings;
    public partial class TIWImageDataLink : IWDBStdCtrls.TIWDataLink
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TIWImageDataLinkClass : IWDBStdCtrls.TIWDataLink.TIWDataLinkClass
        {

            public TIWImageDataLinkClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWImageDataLink).TypeHandle;
                // Reading bv here runs TIWDataLinkClass's static constructor first, so the parent
                // reference exists before this link is made.
                FClassParent = IWDBStdCtrls.TIWDataLink.TIWDataLinkClass.bv;
            }
            
            public static TIWImageDataLinkClass cm;
            static TIWImageDataLinkClass()
            {
                // Building cm first and then forcing TIWImageDataLink's static constructor leaves
                // both the reference and the type ready on first use of cm.
                cm = new TIWImageDataLink.TIWImageDataLinkClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWImageDataLink).TypeHandle);
            }

            /// <summary>
            /// Declared virtual with the same signature as TIWDataLinkClass.Create rather than as
            /// an override, so a call through a TIWDataLinkClass-typed reference runs the base
            /// factory and builds a TIWDataLink.
            /// </summary>
            public virtual object Create(     IWBaseControl.TIWBaseControl AControl)
            {
                object @as = new TIWImageDataLink( AControl );
                return @as;
            }
        }
    }
    public partial class TIWDBImage : IWExtCtrls.TIWDynamicImage
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class TIWDBImageClass : IWExtCtrls.TIWDynamicImage.MetaTIWDynamicImage
        {

            public TIWDBImageClass(  ) : base(   )
            {
                FInstanceTypeHandle = typeof(TIWDBImage).TypeHandle;
                FClassParent = IWExtCtrls.TIWDynamicImage.MetaTIWDynamicImage.Instance;
            }
            
            public static TIWDBImageClass cn;
            static TIWDBImageClass()
            {
                cn = new TIWDBImage.TIWDBImageClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWDBImage).TypeHandle);
            }

            /// <summary>
            /// Overrides the dynamic-image factory, so a caller holding only a
            /// MetaTIWDynamicImage-typed reference to cn still gets a TIWDBImage.
            /// </summary>
            public override object Create(     System.ComponentModel.Component AOwner)
            {
                object @as = new TIWDBImage( AOwner);
                return @as;
            }
        }
    }
}
