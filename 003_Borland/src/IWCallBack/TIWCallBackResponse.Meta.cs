// Class reference (metaclass) of TIWCallBackResponse, which callers name as TIWCallBackResponse.MetaClass and no file of the
// parts declared: callback responses; Self of its class methods.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCallBack
{
    public partial class TIWCallBackResponse
    {
        /// <summary>
        /// Class reference for TIWCallBackResponse: Instance holds the one instance, made before TIWCallBackResponse's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass : TClassReference
        {
            public static MetaClass Instance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIWCallBackResponse).TypeHandle;
            }

            static MetaClass()
            {
                Instance = new TIWCallBackResponse.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIWCallBackResponse).TypeHandle);
            }
        }
    }
}
