// Class reference (metaclass) of TIWCustomText, which callers name as TIWCustomText.MetaClass and no file of the
// parts declared: text controls.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompText
{
    public partial class TIWCustomText
    {
        /// <summary>
        /// Class reference for TIWCustomText: Instance holds the one instance, made before TIWCustomText's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass : IWControl.TIWCustomControl.MetaTIWCustomControl
        {
            public static MetaClass Instance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIWCustomText).TypeHandle;
                FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
            }

            static MetaClass()
            {
                Instance = new TIWCustomText.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCustomText).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AOwner)
            {
                return new TIWCustomText(AOwner);
            }
        }
    }
}
