// Class reference (metaclass) of TWebModuleFactoryList, which callers name as TWebModuleFactoryList.hb and no file of the
// parts declared: web module factory lists; Self of its class methods.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    public partial class TWebModuleFactoryList
    {
        /// <summary>
        /// Class reference for TWebModuleFactoryList: Instance holds the one instance, made before TWebModuleFactoryList's own
        /// static constructor is forced to run.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class hb : __na21253d601aa31a4612b438b
        {
            public static hb Instance;

            public hb()
            {
                FInstanceTypeHandle = typeof(TWebModuleFactoryList).TypeHandle;
            }

            static hb()
            {
                Instance = new TWebModuleFactoryList.hb();
                RuntimeHelpers.RunClassConstructor(typeof(TWebModuleFactoryList).TypeHandle);
            }
        }
    }
}
