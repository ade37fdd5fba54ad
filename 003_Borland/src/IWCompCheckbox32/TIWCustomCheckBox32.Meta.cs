// Class reference (metaclass) of TIWCustomCheckBox32, which callers name by a hashed nested name and no built file of the
// parts declared: HTML 3.2 check boxes. Its parent link is the class reference of TIWCustomControl32, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompCheckbox32
{
    public partial class TIWCustomCheckBox32
    {
        /// <summary>
        /// Class reference for TIWCustomCheckBox32: Instance holds the one instance, made before TIWCustomCheckBox32's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWCustomCheckBox32Meta : IWControl32.TIWCustomControl32.MetaTIWCustomControl32
        {
            public static TIWCustomCheckBox32Meta Instance;

            public TIWCustomCheckBox32Meta()
            {
                FInstanceTypeHandle = typeof(TIWCustomCheckBox32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.MetaTIWCustomControl32.Instance;
            }

            static TIWCustomCheckBox32Meta()
            {
                Instance = new TIWCustomCheckBox32.TIWCustomCheckBox32Meta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomCheckBox32).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomCheckBox32(AOwner);
            }
        }
    }
}
