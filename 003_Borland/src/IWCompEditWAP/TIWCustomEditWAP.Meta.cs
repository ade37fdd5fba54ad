// Class reference (metaclass) of TIWCustomEditWAP, which callers name by a hashed nested name and no built file of the
// parts declared: WAP edit controls. Its parent link is the class reference of TIWCustomControlWAP, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompEditWAP
{
    public partial class TIWCustomEditWAP
    {
        /// <summary>
        /// Class reference for TIWCustomEditWAP: Instance holds the one instance, made before TIWCustomEditWAP's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWCustomEditWAPMeta : IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP
        {
            public static TIWCustomEditWAPMeta Instance;

            public TIWCustomEditWAPMeta()
            {
                FInstanceTypeHandle = typeof(TIWCustomEditWAP).TypeHandle;
                FClassParent = IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance;
            }

            static TIWCustomEditWAPMeta()
            {
                Instance = new TIWCustomEditWAP.TIWCustomEditWAPMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomEditWAP).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomEditWAP(AOwner);
            }
        }
    }
}
