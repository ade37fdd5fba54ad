// Class reference (metaclass) of TIWFormListManager, which callers name as TIWFormListManager.TMetaClass and no file of the
// parts declared: form list managers; Self of its class methods.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWFormListManager
{
    public partial class TIWFormListManager
    {
        /// <summary>
        /// Class reference for TIWFormListManager: Instance holds the one instance, made before TIWFormListManager's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TMetaClass : TClassReference
        {
            public static TMetaClass Instance;

            public TMetaClass()
            {
                FInstanceTypeHandle = typeof(TIWFormListManager).TypeHandle;
            }

            static TMetaClass()
            {
                Instance = new TIWFormListManager.TMetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIWFormListManager).TypeHandle);
            }
        }
    }
}
