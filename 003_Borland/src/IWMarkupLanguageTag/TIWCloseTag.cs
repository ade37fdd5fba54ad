/*
 * Defines a byte-backed close-tag mode; cbAuto (0) is the default.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWSystem;

namespace IWMarkupLanguageTag
{
  public enum TIWCloseTag : byte  { cbAuto, cbFalse, cbTrue, cbSimpleClose };
}
