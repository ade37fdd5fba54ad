/*
 * Enumerates six byte-sized notifications for module and request lifecycle events.
 */
namespace Borland.Vcl
{
  [Borland.Delphi.TUnitName("Borland.Vcl.WebReq")]
  public enum TRequestNotification : byte
  {
    rnActivateModule,
    rnDeactivateModule,
    rnCreateModule,
    rnFreeModule,
    rnStartRequest,
    rnFinishRequest
  }
}
