// Class reference (metaclass) of TWebModuleFactoryList, which callers name as TWebModuleFactoryList.MetaTWebModuleFactoryList and no file of the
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
        public class MetaTWebModuleFactoryList : TClassReference
        {
            public static MetaTWebModuleFactoryList Instance;

            public MetaTWebModuleFactoryList()
            {
                FInstanceTypeHandle = typeof(TWebModuleFactoryList).TypeHandle;
            }

            static MetaTWebModuleFactoryList()
            {
                Instance = new TWebModuleFactoryList.MetaTWebModuleFactoryList();
                RuntimeHelpers.RunClassConstructor(typeof(TWebModuleFactoryList).TypeHandle);
            }
        }
    }
}
