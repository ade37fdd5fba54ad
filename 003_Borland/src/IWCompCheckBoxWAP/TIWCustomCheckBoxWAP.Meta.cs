// Class reference (metaclass) of TIWCustomCheckBoxWAP, which callers name by a hashed nested name and no built file of the
// parts declared: WAP check boxes. Its parent link is the class reference of TIWCustomControlWAP, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompCheckBoxWAP
{
    public partial class TIWCustomCheckBoxWAP
    {
        /// <summary>
        /// Class reference for TIWCustomCheckBoxWAP: Instance holds the one instance, made before TIWCustomCheckBoxWAP's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWCustomCheckBoxWAPMeta : IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP
        {
            public static TIWCustomCheckBoxWAPMeta Instance;

            public TIWCustomCheckBoxWAPMeta()
            {
                FInstanceTypeHandle = typeof(TIWCustomCheckBoxWAP).TypeHandle;
                FClassParent = IWControlWAP.TIWCustomControlWAP.MetaTIWCustomControlWAP.Instance;
            }

            static TIWCustomCheckBoxWAPMeta()
            {
                Instance = new TIWCustomCheckBoxWAP.TIWCustomCheckBoxWAPMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomCheckBoxWAP).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomCheckBoxWAP(AOwner);
            }
        }
    }
}
