// Class reference (metaclass) of TIWComponent40Context, which callers name as TIWComponent40Context.MetaTIWComponent40Context and no file of the
// parts declared: HTML 4 component contexts; controls return it from ComponentContextClass.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWRenderContext
{
    public partial class TIWComponent40Context
    {
        /// <summary>
        /// Class reference for TIWComponent40Context: MetaTIWComponent40Context.Instance holds the one instance, made before TIWComponent40Context's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWComponent40Context : IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext
        {
            public static MetaTIWComponent40Context Instance;

            public MetaTIWComponent40Context()
            {
                FInstanceTypeHandle = typeof(TIWComponent40Context).TypeHandle;
                FClassParent = IWBaseRenderContext.TIWBaseComponentContext.MetaTIWBaseComponentContext.Instance;
            }

            static MetaTIWComponent40Context()
            {
                Instance = new TIWComponent40Context.MetaTIWComponent40Context();
                RuntimeHelpers.RunClassConstructor(typeof(TIWComponent40Context).TypeHandle);
            }

            public override object Create(System.ComponentModel.Component AComponent, IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
            {
                return new TIWComponent40Context(AComponent, AContainerContext, APageContext);
            }
        }
    }
}
