/*
 * Declares a one-member enum, an Auto-layout struct holding two TDateTime values, and the in-file
 * or in-memory rendering choice.
 */
using System.Runtime.InteropServices;

namespace IWServerControllerBase {
    public enum xp : byte {
        cao,
    }
    [StructLayout(LayoutKind.Auto)]
    internal struct SessionTimeFrame {
        public Borland.Delphi.TDateTime LNow;
        public Borland.Delphi.TDateTime LTime;
    }
    public enum TIWRendering : byte {
        rnInFile,
        rnInMemory,
    }
}
