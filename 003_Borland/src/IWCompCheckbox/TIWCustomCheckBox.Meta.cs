// Class reference (metaclass) of TIWCustomCheckBox, which callers name by a hashed nested name and no built file of the
// parts declared: check boxes. The kept-out 004 copy names it ta (instance bwa); its parent link is TIWCustomControl's.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompCheckbox
{
    public partial class TIWCustomCheckBox
    {
        /// <summary>
        /// Class reference for TIWCustomCheckBox: MetaTIWCustomCheckBox.Instance holds the one instance, made before TIWCustomCheckBox's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWCustomCheckBox : IWControl.TIWCustomControl.MetaTIWCustomControl
        {
            public static MetaTIWCustomCheckBox Instance;

            public MetaTIWCustomCheckBox()
            {
                FInstanceTypeHandle = typeof(TIWCustomCheckBox).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }

            static MetaTIWCustomCheckBox()
            {
                Instance = new TIWCustomCheckBox.MetaTIWCustomCheckBox();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomCheckBox).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomCheckBox(AOwner);
            }
        }
    }
}
