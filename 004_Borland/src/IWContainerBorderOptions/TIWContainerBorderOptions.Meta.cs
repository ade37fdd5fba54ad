// Class reference (metaclass) of TIWContainerBorderOptions, which callers name as TIWContainerBorderOptions.MetaTIWContainerBorderOptions and no file of the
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
        /// Class reference for TIWContainerBorderOptions: MetaTIWContainerBorderOptions.Instance holds the one instance, made before TIWContainerBorderOptions's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWContainerBorderOptions : TClassReference
        {
            public static MetaTIWContainerBorderOptions Instance;

            public MetaTIWContainerBorderOptions()
            {
                FInstanceTypeHandle = typeof(TIWContainerBorderOptions).TypeHandle;
            }

            static MetaTIWContainerBorderOptions()
            {
                Instance = new TIWContainerBorderOptions.MetaTIWContainerBorderOptions();
                RuntimeHelpers.RunClassConstructor(typeof(TIWContainerBorderOptions).TypeHandle);
            }
        }
    }
}
