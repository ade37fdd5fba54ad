/*
 * Holds two lookup tables that turn an integer index into a resource name.
 */
namespace IWMain.Units
{
  public sealed class IWMain
  {
    internal static readonly string[] cDeviceToResourceName;
    internal static readonly string[] cSimulatorIdToResourceName;

    static IWMain()
    {
      // Indexes 0 to 3 give DEV_MODEM, 4 gives DEV_CABLE and 5 gives DEV_NETWORK; any other index
      // throws.
      cDeviceToResourceName = new string[]{"DEV_MODEM", "DEV_MODEM", "DEV_MODEM", "DEV_MODEM", "DEV_CABLE", "DEV_NETWORK"};
      cSimulatorIdToResourceName = new string[]{"PDA", "PHONE", "PHONE"};
    }
  }
}
