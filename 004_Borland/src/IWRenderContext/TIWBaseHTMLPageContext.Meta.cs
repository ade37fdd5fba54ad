// Class reference (metaclass) of TIWBaseHTMLPageContext, which callers name as TIWBaseHTMLPageContext.dr and no file of the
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
        /// Class reference for TIWBaseHTMLPageContext: bgy holds the one instance, made before TIWBaseHTMLPageContext's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class dr : IWBaseRenderContext.TIWBasePageContext.dj
        {
            public static dr bgy;

            public dr()
            {
                FInstanceTypeHandle = typeof(TIWBaseHTMLPageContext).TypeHandle;
                FClassParent = IWBaseRenderContext.TIWBasePageContext.dj.bgr;
            }

            static dr()
            {
                bgy = new TIWBaseHTMLPageContext.dr();
                RuntimeHelpers.RunClassConstructor(typeof(TIWBaseHTMLPageContext).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(IWApplication.TIWApplication AWebApplication)
            {
                object Result = new TIWBaseHTMLPageContext(AWebApplication);
                return Result;
            }
        }
    }
}
