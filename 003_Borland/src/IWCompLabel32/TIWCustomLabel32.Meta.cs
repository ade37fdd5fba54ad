// Class reference (metaclass) of TIWCustomLabel32, which callers name by a hashed nested name and no built file of the
// parts declared: HTML 3.2 labels. Its parent link is the class reference of TIWCustomControl32, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompLabel32
{
    public partial class TIWCustomLabel32
    {
        /// <summary>
        /// Class reference for TIWCustomLabel32: Instance holds the one instance, made before TIWCustomLabel32's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWCustomLabel32Meta : IWControl32.TIWCustomControl32.MetaTIWCustomControl32
        {
            public static TIWCustomLabel32Meta Instance;

            public TIWCustomLabel32Meta()
            {
                FInstanceTypeHandle = typeof(TIWCustomLabel32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.MetaTIWCustomControl32.Instance;
            }

            static TIWCustomLabel32Meta()
            {
                Instance = new TIWCustomLabel32.TIWCustomLabel32Meta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomLabel32).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomLabel32(AOwner);
            }
        }
    }
}
