// Class reference (metaclass) of TIWCustomLabel, which callers name as TIWCustomLabel.MetaTIWCustomLabel and no file of the
// parts declared: labels.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompLabel
{
    public partial class TIWCustomLabel
    {
        /// <summary>
        /// Class reference for TIWCustomLabel: Instance holds the one instance, made before TIWCustomLabel's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWCustomLabel : IWControl.TIWCustomControl.MetaTIWCustomControl
        {
            public static MetaTIWCustomLabel Instance;

            public MetaTIWCustomLabel()
            {
                FInstanceTypeHandle = typeof(TIWCustomLabel).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }

            static MetaTIWCustomLabel()
            {
                Instance = new TIWCustomLabel.MetaTIWCustomLabel();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomLabel).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomLabel(AOwner);
            }
        }
    }
}
