using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace InSync
{
    /// <summary>A notification to be run in the main thread.</summary>
    [TUnitName("InSync")]
    public abstract class TIdNotify
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTIdNotify : TClassReference
        {
            /// <summary>The single class reference of TIdNotify.</summary>
            public static MetaTIdNotify Instance;

            public MetaTIdNotify()
            {
                FInstanceTypeHandle = typeof(TIdNotify).TypeHandle;
            }

            static MetaTIdNotify()
            {
                Instance = new TIdNotify.MetaTIdNotify();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIdNotify).TypeHandle);
            }
        }

        protected TIdNotify()
        {
        }

        /// <summary>Frees the thread that delivers notifications, if it was created.</summary>
        [TMethod(MethodKind.Static)]
        public static void FreeThread(TClass Self)
        {
            TIdNotifyThread LThread = InSync.Units.InSync.notifyInstance;
            InSync.Units.InSync.notifyInstance = null;
            if (LThread != null)
                LThread.Dispose();
        }
    }

    /// <summary>A notification that runs a method.</summary>
    [TUnitName("InSync")]
    public class TIdNotifyMethod : TIdNotify
    {
        public TIdNotifyMethod()
        {
        }
    }

    /// <summary>The thread that delivers notifications (created by the unit on demand).</summary>
    internal sealed class TIdNotifyThread : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
