/*
 * Holds static slots for the page-mode dispatcher module, which IWRun fills, and for an
 * IReferenceService.
 */
using System.ComponentModel.Design;

namespace IWNETPageModeWebDispatcherModule.Units
{
  public sealed class IWNETPageModeWebDispatcherModule
  {
    public static TIWPageModeWebDispatcherModule GPageModeWebDispatcherModule;
    public static IReferenceService GReferenceService;
  }
}
