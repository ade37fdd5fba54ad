// Class reference (metaclass) of TIWContainerBorderOptions, which callers name as TIWContainerBorderOptions.fc and no file of the
// parts declared: container border options; Self of CreateDefaultFrame.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWContainerBorderOptions
{
    public partial class TIWContainerBorderOptions
    {
        /// <summary>
        /// Class reference for TIWContainerBorderOptions: bih holds the one instance, made before TIWContainerBorderOptions's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class fc : __na21253d601aa31a4612b438b
        {
            public static fc bih;

            public fc()
            {
                FInstanceTypeHandle = typeof(TIWContainerBorderOptions).TypeHandle;
            }

            static fc()
            {
                bih = new TIWContainerBorderOptions.fc();
                RuntimeHelpers.RunClassConstructor(typeof(TIWContainerBorderOptions).TypeHandle);
            }
        }
    }
}
