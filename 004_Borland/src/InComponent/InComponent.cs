using System;
using Borland.Delphi;

namespace InComponent
{
    /// <summary>The states a connection reports (IdStati holds their texts, in this order).</summary>
    public enum TIdStatus : byte { hsResolving, hsConnecting, hsConnected, hsDisconnecting, hsDisconnected, hsStatusText, ftpTransfer, ftpReady, ftpAborted }

    public delegate void TIdStatusEvent(object ASender, TIdStatus AStatus, string AStatusText);

    /// <summary>Whether work in progress is reading or writing.</summary>
    public enum TWorkMode : byte { wmRead, wmWrite }

    /// <summary>The progress of one work: where it is and where it ends.</summary>
    public struct TWorkInfo
    {
        public long Current;
        public long Max;
        public int Level;
    }

    public delegate void TWorkBeginEvent(object ASender, TWorkMode AWorkMode, long AWorkCountMax);

    public delegate void TWorkEndEvent(object ASender, TWorkMode AWorkMode);

    public delegate void TWorkEvent(object ASender, TWorkMode AWorkMode, long AWorkCount);
}
