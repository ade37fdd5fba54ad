/*
 * Holds the enums and callback types the framework shares: browser kinds and subtypes, client and
 * output formats, cursors, window options and server modes. Three ordinal enums each have a
 * [Flags] set twin, linked by TSetElementType. In the twin, the member for ordinal n has the value
 * 1 << n, so a set is stored as a bitmask of its elements. The delegates return results through
 * ref parameters.
 */
using System;
using System.ComponentModel;

namespace IWTypes {
    /// <summary>
    /// brUnknown is 0, so a TIWBrowser field that was never assigned reads as unknown.
    /// </summary>
    public enum TIWBrowser : byte {
        brUnknown = 0,
        brNetscape7 = 1,
        brIE = 2,
        brGecko = 3,
        brOpera = 4,
        brSafari = 5,
        brIE4 = 6,
        brNetscape6 = 7,
        brNetscape4 = 8,
        brOther = 9,
        brHTML32Test = 10,
        brWMLTest = 11,
        brXHTMLMPTest = 12,
        brWAP = 13,
    }
    /// <summary>
    /// Set form of TIWBrowserSubtype, where element n maps to bit 1 &lt;&lt; n. For example, brsIE7
    /// (ordinal 3) becomes 8, and the fifteen elements reach bit 16384, which still fits in a
    /// ushort.
    /// </summary>
    [Flags]
    [Serializable]
    [Borland.Delphi.TSetElementType(typeof(TIWBrowserSubtype))]
    public enum TIWBrowserSubTypes : ushort {
        /// <summary>
        /// brsNone is a real bit here, so the set that holds brsNone (1) is not the same as the
        /// empty set (0).
        /// </summary>
        brsNone = 1,
        brsIE5 = 2,
        brsIE6 = 4,
        brsIE7 = 8,
        brsIE8 = 16,
        brsIE9 = 32,
        brsNetscape7 = 64,
        brsFireFox1 = 128,
        brsFireFox2 = 256,
        brsFireFox3 = 512,
        brsFireFox4 = 1024,
        brsKonquerer = 2048,
        brsIpod = 4096,
        brsIphone = 8192,
        brsAntgalio = 16384,
    }
    public enum TIWBrowserSubtype : byte {
        brsNone = 0,
        brsIE5 = 1,
        brsIE6 = 2,
        brsIE7 = 3,
        brsIE8 = 4,
        brsIE9 = 5,
        brsNetscape7 = 6,
        brsFireFox1 = 7,
        brsFireFox2 = 8,
        brsFireFox3 = 9,
        brsFireFox4 = 10,
        brsKonquerer = 11,
        brsIpod = 12,
        brsIphone = 13,
        brsAntgalio = 14,
    }
    /// <summary>
    /// Set form of TIWBrowser, using the same 1 &lt;&lt; ordinal rule. brIE has ordinal 2 and gives
    /// 4, so {brIE, brSafari} is 4 | 32 = 36.
    /// </summary>
    [Flags]
    [Serializable]
    [Borland.Delphi.TSetElementType(typeof(TIWBrowser))]
    public enum TIWBrowsers : ushort {
        /// <summary>
        /// brUnknown takes bit 1 like any other element, so the empty set (0) differs from a set
        /// that holds brUnknown.
        /// </summary>
        brUnknown = 1,
        brNetscape7 = 2,
        brIE = 4,
        brGecko = 8,
        brOpera = 16,
        brSafari = 32,
        brIE4 = 64,
        brNetscape6 = 128,
        brNetscape4 = 256,
        brOther = 512,
        brHTML32Test = 1024,
        brWMLTest = 2048,
        brXHTMLMPTest = 4096,
        brWAP = 8192,
    }
    public enum TIWClientType : byte {
        ctUnknown = 0,
        ctHTML40 = 1,
        ctHTML32 = 2,
        ctWAP = 3,
    }
    public enum TIWConnectionMode : byte {
        cmAny = 0,
        cmSecure = 1,
        cmNonSecure = 2,
    }
    public enum TIWControlEncode : byte {
        ceNone = 0,
        ceMPFormData = 1,
    }
    public enum TIWCursor : byte {
        crAuto = 0,
        crCrossHair = 1,
        crDefault = 2,
        crPointer = 3,
        crMove = 4,
        crEResize = 5,
        crNEResize = 6,
        crNWResize = 7,
        crNResize = 8,
        crSEResize = 9,
        crSWResize = 10,
        crSResize = 11,
        crWResize = 12,
        crText = 13,
        crWait = 14,
        crHelp = 15,
    }
    public enum TIWFormOutput : byte {
        foUnknown = 0,
        foHTML32 = 1,
        foHTML40 = 2,
        foWML = 3,
        foXHTMLMP = 4,
    }
    public enum TIWFormType : byte {
        ftUnknown = 0,
        ftApp = 1,
        ftPage = 2,
    }
    public enum TIWFormUpdateMode : byte {
        umAll = 0,
        umPartial = 1,
    }
    public delegate void TIWHTTPServerDestroyProc();
    public delegate void TIWHTTPServerInitProc(Component AOwner);
    public delegate void TIWLogBytesProcedure(int ABytes);
    public delegate void TIWLogProcedure(string AMsg, bool ADetailedOnly);
    public enum TIWServerType : byte {
        stApplication = 0,
        stPage = 1,
    }
    public enum TIWShowMessageType : byte {
        smAlert = 0,
        smNewWindow = 1,
        smSameWindow = 2,
        smSameWindowFrame = 3,
    }
    public enum TIWTabSortType : byte {
        stXY = 0,
        stYX = 1,
    }
    public enum TIWTemplateLayoutHTMLTagType : byte {
        ttIntraWeb = 0,
        ttBorland = 1,
    }
    public enum TIWTemplateLayoutWAPTagType : byte {
        ttwIntraWeb = 0,
        ttwBorland = 1,
    }
    /// <summary>
    /// The template is passed by ref, so a handler may swap in another stream, and the caller then
    /// uses that one.
    /// </summary>
    public delegate void TIWTemplateProcessEvent(ref Borland.Vcl.TStream VTemplate);
    public enum TIWUnknownBrowserAction : byte {
        ub32 = 0,
        ubWAP = 1,
        ub40 = 2,
        ubReject = 3,
    }
    /// <summary>
    /// The handler supplies the text for the tag named AName by assigning VValue.
    /// </summary>
    public delegate void TIWUnknownTagEvent(string AName, ref string VValue);
    public enum TIWWAPOutputTagType : byte {
        wotWML = 0,
        wotXHTMLMP = 1,
    }
    public enum TIWWindowOption : byte {
        woButtons = 0,
        woStatusBar = 1,
        woMenuBar = 2,
        woScrollBars = 3,
        woResizable = 4,
        woCopyHistory = 5,
        woFullScreen = 6,
    }
    /// <summary>
    /// The seven window options map to bits 1 through 64, so a full set fits in a byte. For
    /// example, woResizable, ordinal 4, is 16.
    /// </summary>
    [Flags]
    [Serializable]
    [Borland.Delphi.TSetElementType(typeof(TIWWindowOption))]
    public enum TIWWindowOptions : byte {
        woButtons = 1,
        woStatusBar = 2,
        woMenuBar = 4,
        woScrollBars = 8,
        woResizable = 16,
        woCopyHistory = 32,
        woFullScreen = 64,
    }
    public delegate void TWarningProc(string AMsg);
}
