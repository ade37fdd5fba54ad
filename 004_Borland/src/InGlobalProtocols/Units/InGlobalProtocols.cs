using System;

namespace InGlobalProtocols.Units
{
    /// <summary>The string routines of the protocol units.</summary>
    public sealed class InGlobalProtocols
    {
        /// <summary>
        /// The 1-based position of the last ASub in AIn that starts at or before AStart (the end of
        /// AIn when AStart is negative); 0 when there is none.
        /// </summary>
        public static int RPos(string ASub, string AIn, int AStart = -1)
        {
            if (string.IsNullOrEmpty(ASub) || string.IsNullOrEmpty(AIn))
                return 0;
            int LStart = AStart < 0 ? AIn.Length - 1 : Math.Min(AStart - 1, AIn.Length - 1);
            if (LStart < 0)
                return 0;
            int LPos = AIn.LastIndexOf(ASub, LStart, StringComparison.Ordinal);
            return LPos + 1;
        }
    }
}
