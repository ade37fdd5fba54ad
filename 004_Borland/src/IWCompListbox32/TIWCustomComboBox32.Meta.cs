// Class reference (metaclass) of TIWCustomComboBox32, which callers name by a hashed nested name and no built file of the
// parts declared: HTML 3.2 combo boxes. Its parent link is the class reference of TIWCustomControl32, the nearest ancestor that has one.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompListbox32
{
    public partial class TIWCustomComboBox32
    {
        /// <summary>
        /// Class reference for TIWCustomComboBox32: Instance holds the one instance, made before TIWCustomComboBox32's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TIWCustomComboBox32Meta : IWControl32.TIWCustomControl32.MetaTIWCustomControl32
        {
            public static TIWCustomComboBox32Meta Instance;

            public TIWCustomComboBox32Meta()
            {
                FInstanceTypeHandle = typeof(TIWCustomComboBox32).TypeHandle;
                FClassParent = IWControl32.TIWCustomControl32.MetaTIWCustomControl32.Instance;
            }

            static TIWCustomComboBox32Meta()
            {
                Instance = new TIWCustomComboBox32.TIWCustomComboBox32Meta();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomComboBox32).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomComboBox32(AOwner);
            }
        }
    }
}
