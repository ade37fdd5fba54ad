/*
 * Registers the metaclass of TIWClientSideDatasetDBLink, whose single shared instance records the
 * component type, links to a parent metaclass and creates components for an owner.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWClientSideDataset;
using IWClientSideDatasetBase;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWClientSideDatasetDBLink
{
    /// <summary>Represents the Delphi class TIWClientSideDatasetDBLink.</summary>
    public partial class TIWClientSideDatasetDBLink : TIWClientSideDatasetBase
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaTIWClientSideDatasetDBLink : TIWClientSideDatasetBase.TIWClientSideDatasetBaseMeta
        {
            public MetaTIWClientSideDatasetDBLink() : base()
            {
                FInstanceTypeHandle = typeof(TIWClientSideDatasetDBLink).TypeHandle;
                // The parent link is read from bvy on the base metaclass. It is set after base()
                // returns, so it replaces any earlier value.
                FClassParent = TIWClientSideDatasetBase.TIWClientSideDatasetBaseMeta.bvy;
            }
            public static MetaTIWClientSideDatasetDBLink Instance;
            static MetaTIWClientSideDatasetDBLink()
            {
                Instance = new TIWClientSideDatasetDBLink.MetaTIWClientSideDatasetDBLink();
                // Instance is assigned first, so the component's class constructor, run here,
                // already sees a non-null Instance.
                RuntimeHelpers.RunClassConstructor(typeof(TIWClientSideDatasetDBLink).TypeHandle);
            }
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWClientSideDatasetDBLink(AOwner);
            }
        }
    }
}
