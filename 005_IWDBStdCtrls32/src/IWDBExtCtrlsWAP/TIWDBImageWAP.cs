/*
 * Supplies the metaclass for TIWDBImageWAP, a TIWDynamicImageWAP subclass tagged with the unit
 * name IWDBExtCtrlsWAP, and builds its shared instance on first use.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWExtCtrlsWAP;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBExtCtrlsWAP
{
    /// <summary>Represents the Delphi class TIWDBImageWAP.</summary>
    [TUnitNameAttribute("IWDBExtCtrlsWAP")]
    public partial class TIWDBImageWAP : TIWDynamicImageWAP
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaTIWDBImageWAP : TIWDynamicImageWAP.__n66d8d720b0843c4c37de2846
        {
            public MetaTIWDBImageWAP() : base()
            {
                FInstanceTypeHandle = typeof(TIWDBImageWAP).TypeHandle;
                // Links to the Instance of the base metaclass __n66d8d720b0843c4c37de2846, set
                // after the base constructor has run.
                FClassParent = TIWDynamicImageWAP.__n66d8d720b0843c4c37de2846.Instance;
            }
            /// <summary>
            /// Stores the new metaclass in Instance before forcing TIWDBImageWAP's class
            /// constructor, so the component's static setup can read it.
            /// </summary>
            static MetaTIWDBImageWAP()
            {
                Instance = new TIWDBImageWAP.MetaTIWDBImageWAP();
                RuntimeHelpers.RunClassConstructor(typeof(TIWDBImageWAP).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWDBImageWAP(AOwner);
            }
        }
    }
}
