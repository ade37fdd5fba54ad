/*
 * Declares a path-returning delegate and a callback delegate that takes a string list.
 */
namespace IWApplication {
    public delegate string TGetAppPath();
    public delegate void TIWCallbackFunction(Borland.Vcl.TStringList AParams);
}
