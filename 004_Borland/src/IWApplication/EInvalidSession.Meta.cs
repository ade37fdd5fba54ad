// Class reference (metaclass) of EInvalidSession, which callers name as EInvalidSession.mh and no file of the
// parts declared: the invalid-session exception; passed to EInException.IfTrue/IfFalse/IfNotAssigned.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWApplication
{
    public partial class EInvalidSession
    {
        /// <summary>
        /// Class reference for EInvalidSession: avk holds the one instance, made before EInvalidSession's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class mh : IWException.EIWException.__ClassType
        {
            public static mh avk;

            public mh()
            {
                FInstanceTypeHandle = typeof(EInvalidSession).TypeHandle;
                FClassParent = IWException.EIWException.__ClassType.Instance;
            }

            static mh()
            {
                avk = new EInvalidSession.mh();
                RuntimeHelpers.RunClassConstructor(typeof(EInvalidSession).TypeHandle);
            }

            public override object Create()
            {
                return new EInvalidSession();
            }

            public override object Create([In] string AMsg)
            {
                return new EInvalidSession(AMsg);
            }
        }
    }
}
