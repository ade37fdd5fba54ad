// Class reference (metaclass) of TIWObjectParam, which callers name as TIWObjectParam.MetaClass and no file of the
// parts declared: object parameters; TIWObjectParams is created with it as its item class.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompObject
{
    public partial class TIWObjectParam
    {
        /// <summary>
        /// Class reference for TIWObjectParam: Instance holds the one instance, made before TIWObjectParam's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass : Borland.Vcl.TCollectionItem.__ClassType
        {
            public static MetaClass Instance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIWObjectParam).TypeHandle;
                FClassParent = Borland.Vcl.TCollectionItem.__ClassType.Instance;
            }

            static MetaClass()
            {
                Instance = new TIWObjectParam.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIWObjectParam).TypeHandle);
            }
        }
    }
}
