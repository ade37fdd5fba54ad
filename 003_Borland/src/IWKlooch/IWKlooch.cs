/*
 * Declares license types and abilities; the abilities are available both as ordinals and as a
 * ushort flag set derived from them.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWNETBase64Components;
using IWSiteController;

namespace IWKlooch
{
  public enum TLicenseType : byte { ltUnknown, ltEval, ltPersonal, ltDeveloper, ltEnterprise, ltPackagedEnt, ltPackagedPro,
    ltIntrawebStudio };

  public enum TLicenseAbility : byte { laSetPort, laBoundLocalhost, laCSDS, laUnlimitedConnections, laDaemon, laDSO, laISAPI, laPageMode,
    laService, laSSL, laKylix, laDynGrid, laDynChart, laProcessDispatch };

  /// <summary>
  /// Each flag is 1 shifted left by its TLicenseAbility ordinal, from laSetPort at 0x01 to
  /// laProcessDispatch at 0x2000, so all fourteen together give 0x3FFF.
  /// </summary>
  [Serializable]
  [TSetElementTypeAttribute(typeof(TLicenseAbility))]
  [Flags]
  public enum TLicenseAbilities : ushort { laSetPort = 0x01, laBoundLocalhost = 0x02, laCSDS = 0x04, laUnlimitedConnections = 0x08,
    laDaemon = 0x10, laDSO = 0x20, laISAPI = 0x40, laPageMode = 0x80, laService = 0x100, laSSL = 0x200, laKylix = 0x400,
    laDynGrid = 0x800, laDynChart = 0x1000, laProcessDispatch = 0x2000 };
}
