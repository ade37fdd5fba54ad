using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace InSync
{
    public abstract partial class TInSync
    {
        /// <summary>The class reference of TInSync (the Self of its class methods).</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTInSync : TClassReference
        {
            public MetaTInSync()
            {
                FInstanceTypeHandle = typeof(TInSync).TypeHandle;
            }

            /// <summary>Runs AMethod in the main thread (the class-level Synchronize).</summary>
            public void Synchronize(TThreadMethod AMethod)
            {
                TThread.Synchronize(null, AMethod);
            }
        }
    }
}
