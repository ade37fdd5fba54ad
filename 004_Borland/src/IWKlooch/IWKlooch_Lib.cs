/*
 * Declares license capability flags, the ordinal enum behind them and the license types.
 */
using System;

namespace IWKlooch {
    /// <summary>
    /// Each flag is 1 shifted by its TLicenseAbility ordinal, so laProcessDispatch, ordinal 13, is
    /// 8192. Fourteen bits need a ushort.
    /// </summary>
    [Serializable]
    [FlagsAttribute()]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TLicenseAbility))]
    public enum TLicenseAbilities : ushort {
        laSetPort = 1,
        laBoundLocalhost = 2,
        laCSDS = 4,
        laUnlimitedConnections = 8,
        laDaemon = 16,
        laDSO = 32,
        laISAPI = 64,
        laPageMode = 128,
        laService = 256,
        laSSL = 512,
        laKylix = 1024,
        laDynGrid = 2048,
        laDynChart = 4096,
        laProcessDispatch = 8192,
    }
    /// <summary>
    /// Reordering these members breaks the pairing between ordinals and the flag values in
    /// TLicenseAbilities.
    /// </summary>
    public enum TLicenseAbility : byte {
        laSetPort,
        laBoundLocalhost,
        laCSDS,
        laUnlimitedConnections,
        laDaemon,
        laDSO,
        laISAPI,
        laPageMode,
        laService,
        laSSL,
        laKylix,
        laDynGrid,
        laDynChart,
        laProcessDispatch,
    }
    /// <summary>
    /// ltUnknown is 0, so an unassigned license type reads as ltUnknown.
    /// </summary>
    public enum TLicenseType : byte {
        ltUnknown,
        ltEval,
        ltPersonal,
        ltDeveloper,
        ltEnterprise,
        ltPackagedEnt,
        ltPackagedPro,
        ltIntrawebStudio,
    }
}
