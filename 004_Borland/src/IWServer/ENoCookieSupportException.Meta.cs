// Class reference (metaclass) of ENoCookieSupportException, which callers name as ENoCookieSupportException.mf and no file of the
// parts declared: the no-cookie-support exception.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWServer
{
    public partial class ENoCookieSupportException
    {
        /// <summary>
        /// Class reference for ENoCookieSupportException: avi holds the one instance, made before ENoCookieSupportException's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class mf : IWException.EIWException.__ClassType
        {
            public static mf avi;

            public mf()
            {
                FInstanceTypeHandle = typeof(ENoCookieSupportException).TypeHandle;
                FClassParent = IWException.EIWException.__ClassType.Instance;
            }

            static mf()
            {
                avi = new ENoCookieSupportException.mf();
                RuntimeHelpers.RunClassConstructor(typeof(ENoCookieSupportException).TypeHandle);
            }

            public override object Create()
            {
                return new ENoCookieSupportException();
            }

            public override object Create([In] string AMsg)
            {
                return new ENoCookieSupportException(AMsg);
            }
        }
    }
}
