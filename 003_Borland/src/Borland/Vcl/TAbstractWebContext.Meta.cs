// Class reference (metaclass) of TAbstractWebContext, which callers name as TAbstractWebContext.MetaTAbstractWebContext and no file of the
// parts declared: web contexts; Self of its class methods.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    public partial class TAbstractWebContext
    {
        /// <summary>
        /// Class reference for TAbstractWebContext: Instance holds the one instance, made before TAbstractWebContext's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTAbstractWebContext : TClassReference
        {
            public static MetaTAbstractWebContext Instance;

            public MetaTAbstractWebContext()
            {
                FInstanceTypeHandle = typeof(TAbstractWebContext).TypeHandle;
            }

            static MetaTAbstractWebContext()
            {
                Instance = new TAbstractWebContext.MetaTAbstractWebContext();
                RuntimeHelpers.RunClassConstructor(typeof(TAbstractWebContext).TypeHandle);
            }
        }
    }
}
