/*
 * Declares the common control properties as an ordinal enum and as a flags set, plus async and
 * click-with-value event delegates.
 */
using System;

namespace IWControl {
    public enum TIWAsyncCommonProp : byte {
        acpEnabled,
        acpCSS,
        acpVisible,
        acpLeft,
        acpTop,
        acpHeight,
        acpWidth,
        acpZIndex,
        acpHint,
        acpFont,
        acpAlignment,
    }
    /// <summary>
    /// Each flag is 1 shifted by its ordinal, so acpAlignment, ordinal 10, is 1024. Eleven bits do
    /// not fit in a byte, which is why the type is ushort.
    /// </summary>
    [Serializable]
    [Borland.Delphi.TSetElementTypeAttribute(typeof(TIWAsyncCommonProp))]
    [FlagsAttribute()]
    public enum TIWAsyncCommonPropToRender : ushort {
        acpEnabled = 1,
        acpCSS = 2,
        acpVisible = 4,
        acpLeft = 8,
        acpTop = 16,
        acpHeight = 32,
        acpWidth = 64,
        acpZIndex = 128,
        acpHint = 256,
        acpFont = 512,
        acpAlignment = 1024,
    }
    public delegate void TIWAsyncEvent(object Sender, Borland.Vcl.TStringList EventParams);
    public delegate void TIWOnClickWithValue(object ASender, string AValue);
}
