// Class reference (metaclass) of TIWBaseHTMLPageContext, which callers name as TIWBaseHTMLPageContext.MetaTIWBaseHTMLPageContext and no file of the
// parts declared: HTML page contexts.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWRenderContext
{
    public partial class TIWBaseHTMLPageContext
    {
        /// <summary>
        /// Class reference for TIWBaseHTMLPageContext: MetaTIWBaseHTMLPageContext.Instance holds the one instance, made before TIWBaseHTMLPageContext's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTIWBaseHTMLPageContext : IWBaseRenderContext.TIWBasePageContext.MetaTIWBasePageContext
        {
            public static MetaTIWBaseHTMLPageContext Instance;

            public MetaTIWBaseHTMLPageContext()
            {
                FInstanceTypeHandle = typeof(TIWBaseHTMLPageContext).TypeHandle;
                FClassParent = IWBaseRenderContext.TIWBasePageContext.MetaTIWBasePageContext.Instance;
            }

            static MetaTIWBaseHTMLPageContext()
            {
                Instance = new TIWBaseHTMLPageContext.MetaTIWBaseHTMLPageContext();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseHTMLPageContext).TypeHandle);
            }

            public override object Create(IWApplication.TIWApplication AWebApplication)
            {
                return new TIWBaseHTMLPageContext(AWebApplication);
            }
        }
    }
}
