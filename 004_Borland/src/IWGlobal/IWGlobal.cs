/*
 * Declares two delegates, one taking a Component and one mapping a string to a string, plus the
 * application type enum.
 */
namespace IWGlobal {
    public delegate void j(System.ComponentModel.Component AOwnerApplication);
    public delegate string k(string AValue);
    public enum TIWAppType : byte {
        atStandAlone,
        atISAPI,
        atApache,
        atDotNET,
    }
}
