/*
 * Holds IdStati, the status display texts in a fixed order: resolving, connecting, connected,
 * disconnecting and disconnected, then four entries that all share the generic RSStatusText.
 */
using Borland.Vcl;

using InAntiFreezeBase.Units;
using InBaseComponent.Units;
using InGlobal.Units;
using InResourceStrings.Units;
using InStack.Units;
using InStackConsts.Units;

namespace InComponent.Units
{
    public sealed class InComponent
    {
        /// <summary>
        /// Nine entries, so valid indexes are 0 to 8; any code indexing the array must keep the
        /// same order as the listed texts.
        /// </summary>
        public static readonly string[] IdStati =
        {
			InResourceStrings.Units.InResourceStrings.RSStatusResolving,
			InResourceStrings.Units.InResourceStrings.RSStatusConnecting,
			InResourceStrings.Units.InResourceStrings.RSStatusConnected,
			InResourceStrings.Units.InResourceStrings.RSStatusDisconnecting,
			InResourceStrings.Units.InResourceStrings.RSStatusDisconnected,
			InResourceStrings.Units.InResourceStrings.RSStatusText,
			InResourceStrings.Units.InResourceStrings.RSStatusText,
			InResourceStrings.Units.InResourceStrings.RSStatusText,
			InResourceStrings.Units.InResourceStrings.RSStatusText
        };
    }
}
