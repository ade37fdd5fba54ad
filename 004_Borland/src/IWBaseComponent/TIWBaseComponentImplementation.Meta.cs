// Class reference (metaclass) of TIWBaseComponentImplementation, which callers name as TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation and no file of the
// parts declared: component implementations.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWBaseComponent
{
    public partial class TIWBaseComponentImplementation
    {
        /// <summary>
        /// Class reference for TIWBaseComponentImplementation: MetaTIWBaseComponentImplementation.Instance holds the one instance, made before TIWBaseComponentImplementation's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWBaseComponentImplementation : TClassReference
        {
            public static MetaTIWBaseComponentImplementation Instance;

            public MetaTIWBaseComponentImplementation()
            {
                FInstanceTypeHandle = typeof(TIWBaseComponentImplementation).TypeHandle;
            }

            static MetaTIWBaseComponentImplementation()
            {
                Instance = new TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseComponentImplementation).TypeHandle);
            }

            public virtual object Create(System.ComponentModel.Component AComponent)
            {
                return new TIWBaseComponentImplementation(AComponent);
            }
        }
    }
}
