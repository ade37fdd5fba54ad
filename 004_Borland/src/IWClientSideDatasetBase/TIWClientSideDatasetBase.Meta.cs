// Class reference (metaclass) of TIWClientSideDatasetBase, which callers name by a hashed nested name and no built file of the
// parts declared: client-side data sets. Its parent link is the class reference of TIWBaseHTML40Component, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWClientSideDatasetBase
{
    public partial class TIWClientSideDatasetBase
    {
        /// <summary>
        /// Class reference for TIWClientSideDatasetBase: bvy holds the one instance, made before TIWClientSideDatasetBase's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWClientSideDatasetBaseMeta : IWBaseHTML40Component.TIWBaseHTML40Component.MetaTIWBaseHTML40Component
        {
            public static TIWClientSideDatasetBaseMeta bvy;

            public TIWClientSideDatasetBaseMeta()
            {
                FInstanceTypeHandle = typeof(TIWClientSideDatasetBase).TypeHandle;
                FClassParent = IWBaseHTML40Component.TIWBaseHTML40Component.MetaTIWBaseHTML40Component.btp;
            }

            static TIWClientSideDatasetBaseMeta()
            {
                bvy = new TIWClientSideDatasetBase.TIWClientSideDatasetBaseMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWClientSideDatasetBase).TypeHandle);
            }

            /// <summary>
            /// TIWClientSideDatasetBase is abstract: its class reference makes no instance and answers null.
            /// </summary>
            public override object Create(System.ComponentModel.Component AOwner)
            {
                return null;
            }
        }
    }
}
