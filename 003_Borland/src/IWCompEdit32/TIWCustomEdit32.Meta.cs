// Class reference (metaclass) of TIWCustomEdit32, which callers name by a hashed nested name and no built file of the
// parts declared: HTML 3.2 edit controls. Its parent link is the class reference of TIWCustomControl32, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompEdit32
{
    public partial class TIWCustomEdit32
    {
        /// <summary>
        /// Class reference for TIWCustomEdit32: Instance holds the one instance, made before TIWCustomEdit32's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWCustomEdit32Meta : IWControl32.TIWCustomControl32.MetaTIWCustomControl32
        {
            public static TIWCustomEdit32Meta Instance;

            public TIWCustomEdit32Meta()
            {
                FInstanceTypeHandle = typeof(TIWCustomEdit32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.MetaTIWCustomControl32.Instance;
            }

            static TIWCustomEdit32Meta()
            {
                Instance = new TIWCustomEdit32.TIWCustomEdit32Meta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomEdit32).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomEdit32(AOwner);
            }
        }
    }
}
