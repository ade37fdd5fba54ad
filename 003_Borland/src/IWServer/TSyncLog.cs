// TSyncLog of the IWServer unit, which TIWServer.Log/LogBytes call and no file of the parts declared:
// hands the server's log messages and byte counts to the application's log hooks
// (IWGlobal.GLogProcedure / GLogBytesProcedure, set by the standalone server) on the main thread,
// since those hooks write into the main window.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWServer
{
    [TUnitName("IWServer")]
    public class TSyncLog
    {
        /// <summary>
        /// Class reference for TSyncLog: MetaTSyncLog.Instance holds the one instance, the Self the class methods take.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaTSyncLog : Borland.Delphi.TClassReference
        {
            public static MetaTSyncLog Instance;

            public MetaTSyncLog()
            {
                FInstanceTypeHandle = typeof(TSyncLog).TypeHandle;
            }

            static MetaTSyncLog()
            {
                Instance = new TSyncLog.MetaTSyncLog();
                RuntimeHelpers.RunClassConstructor(typeof(TSyncLog).TypeHandle);
            }
        }

        private readonly string FMsg;
        private readonly int FBytes;

        private TSyncLog(string AMsg, int ABytes)
        {
            FMsg = AMsg;
            FBytes = ABytes;
        }

        private void DoLog()
        {
            IWTypes.TIWLogProcedure LProc = IWGlobal.Units.IWGlobal.GLogProcedure;
            // Request traces are detail: the hook shows them only while its debug log is on.
            if (LProc != null)
            {
                LProc(FMsg, true);
            }
        }

        private void DoLogBytes()
        {
            IWTypes.TIWLogBytesProcedure LProc = IWGlobal.Units.IWGlobal.GLogBytesProcedure;
            if (LProc != null)
            {
                LProc(FBytes);
            }
        }

        /// <summary>
        /// Does nothing when no log hook is installed (no standalone server).
        /// </summary>
        [TMethod(4u)]
        public static void Log(MetaTSyncLog Self, string AMsg)
        {
            if (IWGlobal.Units.IWGlobal.GLogProcedure != null)
            {
                TThread.Synchronize(null, new TThreadMethod(new TSyncLog(AMsg, 0).DoLog));
            }
        }

        [TMethod(4u)]
        public static void LogBytes(MetaTSyncLog Self, int ABytes)
        {
            if (IWGlobal.Units.IWGlobal.GLogBytesProcedure != null)
            {
                TThread.Synchronize(null, new TThreadMethod(new TSyncLog(null, ABytes).DoLogBytes));
            }
        }
    }
}
