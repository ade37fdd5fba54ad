// Class reference (metaclass) of TIWBaseHTMLControlImplementation, which callers name as TIWBaseHTMLControlImplementation.MetaTIWBaseHTMLControlImplementation and no file of the
// parts declared: HTML control implementations.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWBaseHTMLControl
{
    public partial class TIWBaseHTMLControlImplementation
    {
        /// <summary>
        /// Class reference for TIWBaseHTMLControlImplementation: MetaTIWBaseHTMLControlImplementation.Instance holds the one instance, made before TIWBaseHTMLControlImplementation's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWBaseHTMLControlImplementation : IWBaseComponent.TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation
        {
            public static MetaTIWBaseHTMLControlImplementation Instance;

            public MetaTIWBaseHTMLControlImplementation()
            {
                FInstanceTypeHandle = typeof(TIWBaseHTMLControlImplementation).TypeHandle;
                FClassParent = IWBaseComponent.TIWBaseComponentImplementation.MetaTIWBaseComponentImplementation.Instance;
            }

            static MetaTIWBaseHTMLControlImplementation()
            {
                Instance = new TIWBaseHTMLControlImplementation.MetaTIWBaseHTMLControlImplementation();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseHTMLControlImplementation).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AComponent)
            {
                return new TIWBaseHTMLControlImplementation(AComponent);
            }
        }
    }
}
