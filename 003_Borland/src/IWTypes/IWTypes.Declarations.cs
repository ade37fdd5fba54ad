/*
 * Declares shared enums and callback signatures used across the framework. Most enums are plain
 * ordinals stored in a byte. Several have a [Flags] twin whose bit values form sets of the
 * matching ordinal enum.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using InAuthentication;

namespace IWTypes
{
	[TUnitName("IWTypes")]
	public enum TIWServerType : byte { stApplication, stPage }
	[TUnitName("IWTypes")]
	public enum TIWBrowser : byte { brUnknown, brNetscape7, brIE, brGecko, brOpera, brSafari, brIE4, brNetscape6, 
		brNetscape4, brOther, brHTML32Test, brWMLTest, brXHTMLMPTest, brWAP }
	[TUnitName("IWTypes")]
	public enum TIWBrowserSubtype : byte { brsNone, brsIE5, brsIE6, brsIE7, brsIE8, brsIE9, brsNetscape7, brsFireFox1, 
		brsFireFox2, brsFireFox3, brsFireFox4, brsKonquerer, brsIpod, brsIphone, brsAntgalio }
	/// <summary>
	/// Each flag is 1 shifted left by the ordinal of the same-named TIWBrowserSubtype member; for
	/// example, brsIE7 is ordinal 3, so its bit is 8. Fifteen members run up to 16384, which is why
	/// this uses ushort rather than byte.
	/// </summary>
	[Serializable]
	[Flags()]
	[TUnitName("IWTypes")]
	[TSetElementType(typeof(TIWBrowserSubtype))]
	public enum TIWBrowserSubTypes : ushort { brsNone = 1, brsIE5 = 2, brsIE6 = 4, brsIE7 = 8, brsIE8 = 16, 
		brsIE9 = 32, brsNetscape7 = 64, brsFireFox1 = 128, brsFireFox2 = 256, brsFireFox3 = 512, brsFireFox4 = 1024, 
		brsKonquerer = 2048, brsIpod = 4096, brsIphone = 8192, brsAntgalio = 16384 }
	/// <summary>
	/// Follows the same bit rule over TIWBrowser: brWAP is ordinal 13, giving 8192. Fourteen bits
	/// do not fit a byte, hence ushort.
	/// </summary>
	[Serializable]
	[Flags()]
	[TUnitName("IWTypes")]
	[TSetElementType(typeof(TIWBrowser))]
	public enum TIWBrowsers : ushort { brUnknown = 1, brNetscape7 = 2, brIE = 4, brGecko = 8, brOpera = 16, brSafari = 32, 
		brIE4 = 64, brNetscape6 = 128, brNetscape4 = 256, brOther = 512, brHTML32Test = 1024, brWMLTest = 2048, brXHTMLMPTest = 4096, brWAP = 8192 }
	[TUnitName("IWTypes")]
	public enum TIWConnectionMode : byte { cmAny, cmSecure, cmNonSecure }
	[TUnitName("IWTypes")]
	public enum TIWClientType : byte { ctUnknown, ctHTML40, ctHTML32, ctWAP }
	[TUnitName("IWTypes")]
	public enum TIWCursor : byte { crAuto, crCrossHair, crDefault, crPointer, crMove, crEResize, crNEResize, crNWResize, 
		crNResize, crSEResize, crSWResize, crSResize, crWResize, crText, crWait, crHelp }
	[TUnitName("IWTypes")]
	public enum TIWUnknownBrowserAction : byte { ub32, ubWAP, ub40, ubReject }
	[TUnitName("IWTypes")]
	public enum TIWTemplateLayoutHTMLTagType : byte { ttIntraWeb, ttBorland }
	[TUnitName("IWTypes")]
	public enum TIWTemplateLayoutWAPTagType : byte { ttwIntraWeb, ttwBorland }
	[TUnitName("IWTypes")]
	public enum TIWWindowOption : byte { woButtons, woStatusBar, woMenuBar, woScrollBars, woResizable, woCopyHistory, 
		woFullScreen }
	/// <summary>
	/// Seven options fit in a byte: woFullScreen is ordinal 6, giving bit 64.
	/// </summary>
	[Serializable]
	[Flags()]
	[TUnitName("IWTypes")]
	[TSetElementType(typeof(TIWWindowOption))]
	public enum TIWWindowOptions : byte { woButtons = 1, woStatusBar = 2, woMenuBar = 4, woScrollBars = 8, woResizable = 16, woCopyHistory = 32, 
		woFullScreen = 64 }
	[TUnitName("IWTypes")]
	public enum TIWShowMessageType : byte { smAlert, smNewWindow, smSameWindow, smSameWindowFrame }
	[TUnitName("IWTypes")]
	public enum TIWFormOutput : byte { foUnknown, foHTML32, foHTML40, foWML, foXHTMLMP }
	[TUnitName("IWTypes")]
	public enum TIWTabSortType : byte { stXY, stYX }
	[TUnitName("IWTypes")]
	public enum TIWControlEncode : byte { ceNone, ceMPFormData }
	[TUnitName("IWTypes")]
	public enum TIWFormUpdateMode : byte { umAll, umPartial }
	[TUnitName("IWTypes")]
	public enum TIWWAPOutputTagType : byte { wotWML, wotXHTMLMP }

	[TUnitName("IWTypes")]
	public enum TIWFormType : byte { ftUnknown, ftApp, ftPage }
    [TUnitName("IWTypes")]
    public delegate void TWarningProc(string AMsg);
    [TUnitName("IWTypes")]
    public delegate void TIWHTTPServerInitProc(System.ComponentModel.Component AOwner);
    [TUnitName("IWTypes")]
    public delegate void TIWHTTPServerDestroyProc();
    [TUnitName("IWTypes")]
    public delegate void TIWLogBytesProcedure(int ABytes);
    [TUnitName("IWTypes")]
    public delegate void TIWLogProcedure(string AMsg, bool ADetailedOnly);
    /// <summary>
    /// The template stream is passed by ref, so a handler may swap in a different stream for the
    /// caller to use.
    /// </summary>
    [TUnitName("IWTypes")]
    public delegate void TIWTemplateProcessEvent(ref Borland.Vcl.TStream VTemplate);
    /// <summary>
    /// VValue is passed by ref, so a handler can write text back to the caller for the tag named in
    /// AName.
    /// </summary>
    [TUnitName("IWTypes")]
    public delegate void TIWUnknownTagEvent(string AName, ref string VValue);
}
