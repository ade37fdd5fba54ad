// Class reference (metaclass) of TIWComponent32Context, which callers name as TIWComponent32Context.MetaClass and no file of the
// parts declared: HTML 3.2 component contexts.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWRenderContext
{
    public partial class TIWComponent32Context
    {
        /// <summary>
        /// Class reference for TIWComponent32Context: Instance holds the one instance, made before TIWComponent32Context's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaClass : IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext
        {
            public static MetaClass Instance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TIWComponent32Context).TypeHandle;
                FClassParent = IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext.Instance;
            }

            static MetaClass()
            {
                Instance = new TIWComponent32Context.MetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIWComponent32Context).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AComponent, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
            {
                return new TIWComponent32Context(AComponent, AContainerContext, APageContext);
            }
        }
    }
}
