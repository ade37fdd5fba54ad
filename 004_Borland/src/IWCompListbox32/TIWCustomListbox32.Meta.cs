// Class reference (metaclass) of TIWCustomListbox32, which callers name by a hashed nested name and no built file of the
// parts declared: HTML 3.2 list boxes. Its parent link is the class reference of TIWCustomControl32, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompListbox32
{
    public partial class TIWCustomListbox32
    {
        /// <summary>
        /// Class reference for TIWCustomListbox32: Instance holds the one instance, made before TIWCustomListbox32's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWCustomListbox32Meta : IWControl32.TIWCustomControl32.MetaTIWCustomControl32
        {
            public static TIWCustomListbox32Meta Instance;

            public TIWCustomListbox32Meta()
            {
                FInstanceTypeHandle = typeof(TIWCustomListbox32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.MetaTIWCustomControl32.Instance;
            }

            static TIWCustomListbox32Meta()
            {
                Instance = new TIWCustomListbox32.TIWCustomListbox32Meta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomListbox32).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomListbox32(AOwner);
            }
        }
    }
}
