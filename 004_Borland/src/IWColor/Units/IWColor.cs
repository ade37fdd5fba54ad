/*
 * Defines named web color constants as VCL TColor values and converts between those colors,
 * identifier strings and hex text. A static table, IWColors, pairs each constant's integer value
 * with a name string. The two ident conversions search that table first and fall back to the VCL
 * Graphics color identifiers when the table has no match. IWColorToString and StringToIWColor
 * build on those conversions, falling back to hex formatting and to integer parsing respectively.
 * ColorToRGBString and HTMLColor turn a color into six hex digits with the outer byte pairs
 * swapped, then join that text with a tag name for markup output. Every member is static, and the
 * static constructor fills the table before any method or the table is first used.
 */
namespace IWColor.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using SWSystem;
    
    
    /// <summary>
    /// Holds only constants and static members and reads no instance state, so callers always go
    /// through the type name and never need an instance.
    /// </summary>
    public sealed class IWColor {
        /// <summary>
        /// Its value -1 is tested literally in ColorToRGBString, which returns a fixed text for it
        /// before ColorToRGB is reached. Changing this constant without changing that test would
        /// give this color the normal hex path.
        /// </summary>
        public const Borland.Vcl.TColor clWebTransparent = ((Borland.Vcl.TColor)(-1));
        
        /// <summary>
        /// Each constant is an integer cast to TColor and appears once in IWColors, in declaration
        /// order. Adding or removing a constant means updating that table and the fixed count in
        /// GetIWColorValues together, or the two drift apart.
        /// </summary>
        public const Borland.Vcl.TColor clWebALICEBLUE = ((Borland.Vcl.TColor)(16775408));
        
        public const Borland.Vcl.TColor clWebANTIQUEWHITE = ((Borland.Vcl.TColor)(14150650));
        
        /// <summary>
        /// Shares its value with clWebCYAN. A lookup by value in IWColors therefore cannot tell the
        /// two apart, and turning this value back into a name gives one name for both.
        /// </summary>
        public const Borland.Vcl.TColor clWebAQUA = ((Borland.Vcl.TColor)(16776960));
        
        public const Borland.Vcl.TColor clWebAQUAMARINE = ((Borland.Vcl.TColor)(13959039));
        
        public const Borland.Vcl.TColor clWebAZURE = ((Borland.Vcl.TColor)(16777200));
        
        public const Borland.Vcl.TColor clWebBEIGE = ((Borland.Vcl.TColor)(14480885));
        
        public const Borland.Vcl.TColor clWebBISQUE = ((Borland.Vcl.TColor)(12903679));
        
        /// <summary>
        /// Zero is an ordinary color here; only -1 and 536870911 get special handling in
        /// ColorToRGBString.
        /// </summary>
        public const Borland.Vcl.TColor clWebBLACK = ((Borland.Vcl.TColor)(0));
        
        public const Borland.Vcl.TColor clWebBLANCHEDALMOND = ((Borland.Vcl.TColor)(13495295));
        
        public const Borland.Vcl.TColor clWebBLUE = ((Borland.Vcl.TColor)(16711680));
        
        public const Borland.Vcl.TColor clWebBLUEVIOLET = ((Borland.Vcl.TColor)(14822282));
        
        public const Borland.Vcl.TColor clWebBROWN = ((Borland.Vcl.TColor)(2763429));
        
        public const Borland.Vcl.TColor clWebBURLYWOOD = ((Borland.Vcl.TColor)(8894686));
        
        public const Borland.Vcl.TColor clWebCADETBLUE = ((Borland.Vcl.TColor)(10526303));
        
        public const Borland.Vcl.TColor clWebCHARTREUSE = ((Borland.Vcl.TColor)(65407));
        
        public const Borland.Vcl.TColor clWebCHOCOLATE = ((Borland.Vcl.TColor)(1993170));
        
        public const Borland.Vcl.TColor clWebCORAL = ((Borland.Vcl.TColor)(5275647));
        
        public const Borland.Vcl.TColor clWebCORNFLOWERBLUE = ((Borland.Vcl.TColor)(15570276));
        
        public const Borland.Vcl.TColor clWebCORNSILK = ((Borland.Vcl.TColor)(14481663));
        
        public const Borland.Vcl.TColor clWebCRIMSON = ((Borland.Vcl.TColor)(3937500));
        
        /// <summary>
        /// Same value as clWebAQUA. See the note there about lookups by value.
        /// </summary>
        public const Borland.Vcl.TColor clWebCYAN = ((Borland.Vcl.TColor)(16776960));
        
        public const Borland.Vcl.TColor clWebDARKBLUE = ((Borland.Vcl.TColor)(9109504));
        
        public const Borland.Vcl.TColor clWebDARKCYAN = ((Borland.Vcl.TColor)(9145088));
        
        public const Borland.Vcl.TColor clWebDARKGOLDENROD = ((Borland.Vcl.TColor)(755384));
        
        public const Borland.Vcl.TColor clWebDARKGRAY = ((Borland.Vcl.TColor)(11119017));
        
        public const Borland.Vcl.TColor clWebDARKGREEN = ((Borland.Vcl.TColor)(25600));
        
        public const Borland.Vcl.TColor clWebDARKKHAKI = ((Borland.Vcl.TColor)(7059389));
        
        public const Borland.Vcl.TColor clWebDARKMAGENTA = ((Borland.Vcl.TColor)(9109643));
        
        public const Borland.Vcl.TColor clWebDARKOLIVEGREEN = ((Borland.Vcl.TColor)(3107669));
        
        public const Borland.Vcl.TColor clWebDARKORANGE = ((Borland.Vcl.TColor)(36095));
        
        public const Borland.Vcl.TColor clWebDARKORCHID = ((Borland.Vcl.TColor)(13382297));
        
        public const Borland.Vcl.TColor clWebDARKRED = ((Borland.Vcl.TColor)(139));
        
        public const Borland.Vcl.TColor clWebDARKSALMON = ((Borland.Vcl.TColor)(8034025));
        
        public const Borland.Vcl.TColor clWebDARKSEAGREEN = ((Borland.Vcl.TColor)(9419919));
        
        public const Borland.Vcl.TColor clWebDARKSLATEBLUE = ((Borland.Vcl.TColor)(9125192));
        
        public const Borland.Vcl.TColor clWebDARKSLATEGRAY = ((Borland.Vcl.TColor)(5197615));
        
        public const Borland.Vcl.TColor clWebDARKTURQUOISE = ((Borland.Vcl.TColor)(13749760));
        
        public const Borland.Vcl.TColor clWebDARKVIOLET = ((Borland.Vcl.TColor)(13828244));
        
        public const Borland.Vcl.TColor clWebDEEPPINK = ((Borland.Vcl.TColor)(9639167));
        
        public const Borland.Vcl.TColor clWebDEEPSKYBLUE = ((Borland.Vcl.TColor)(16760576));
        
        public const Borland.Vcl.TColor clWebDIMGRAY = ((Borland.Vcl.TColor)(6908265));
        
        public const Borland.Vcl.TColor clWebDODGERBLUE = ((Borland.Vcl.TColor)(16748574));
        
        public const Borland.Vcl.TColor clWebFIREBRICK = ((Borland.Vcl.TColor)(2237106));
        
        public const Borland.Vcl.TColor clWebFLORALWHITE = ((Borland.Vcl.TColor)(15792895));
        
        public const Borland.Vcl.TColor clWebFORESTGREEN = ((Borland.Vcl.TColor)(2263842));
        
        /// <summary>
        /// Same value as clWebMAGENTA, so IWColorToIdent returns a single name for both colors.
        /// </summary>
        public const Borland.Vcl.TColor clWebFUCHSIA = ((Borland.Vcl.TColor)(16711935));
        
        public const Borland.Vcl.TColor clWebGAINSBORO = ((Borland.Vcl.TColor)(14474460));
        
        public const Borland.Vcl.TColor clWebGHOSTWHITE = ((Borland.Vcl.TColor)(16775416));
        
        public const Borland.Vcl.TColor clWebGOLD = ((Borland.Vcl.TColor)(55295));
        
        public const Borland.Vcl.TColor clWebGOLDENROD = ((Borland.Vcl.TColor)(2139610));
        
        public const Borland.Vcl.TColor clWebGRAY = ((Borland.Vcl.TColor)(8421504));
        
        public const Borland.Vcl.TColor clWebGREEN = ((Borland.Vcl.TColor)(32768));
        
        public const Borland.Vcl.TColor clWebGREENYELLOW = ((Borland.Vcl.TColor)(3145645));
        
        public const Borland.Vcl.TColor clWebHONEYDEW = ((Borland.Vcl.TColor)(15794160));
        
        public const Borland.Vcl.TColor clWebHOTPINK = ((Borland.Vcl.TColor)(11823615));
        
        public const Borland.Vcl.TColor clWebINDIANRED = ((Borland.Vcl.TColor)(6053069));
        
        public const Borland.Vcl.TColor clWebINDIGO = ((Borland.Vcl.TColor)(8519755));
        
        public const Borland.Vcl.TColor clWebIVORY = ((Borland.Vcl.TColor)(15794175));
        
        public const Borland.Vcl.TColor clWebKHAKI = ((Borland.Vcl.TColor)(9234160));
        
        public const Borland.Vcl.TColor clWebLAVENDER = ((Borland.Vcl.TColor)(16443110));
        
        public const Borland.Vcl.TColor clWebLAVENDERBLUSH = ((Borland.Vcl.TColor)(16118015));
        
        public const Borland.Vcl.TColor clWebLAWNGREEN = ((Borland.Vcl.TColor)(64636));
        
        public const Borland.Vcl.TColor clWebLEMONCHIFFON = ((Borland.Vcl.TColor)(13499135));
        
        public const Borland.Vcl.TColor clWebLIGHTBLUE = ((Borland.Vcl.TColor)(15128749));
        
        public const Borland.Vcl.TColor clWebLIGHTCORAL = ((Borland.Vcl.TColor)(8421616));
        
        public const Borland.Vcl.TColor clWebLIGHTCYAN = ((Borland.Vcl.TColor)(16777184));
        
        public const Borland.Vcl.TColor clWebLIGHTGOLDENRODYELLOW = ((Borland.Vcl.TColor)(13826810));
        
        public const Borland.Vcl.TColor clWebLIGHTGREEN = ((Borland.Vcl.TColor)(9498256));
        
        public const Borland.Vcl.TColor clWebLIGHTGRAY = ((Borland.Vcl.TColor)(13882323));
        
        public const Borland.Vcl.TColor clWebLIGHTPINK = ((Borland.Vcl.TColor)(12695295));
        
        public const Borland.Vcl.TColor clWebLIGHTSALMON = ((Borland.Vcl.TColor)(8036607));
        
        public const Borland.Vcl.TColor clWebLIGHTSEAGREEN = ((Borland.Vcl.TColor)(11186720));
        
        public const Borland.Vcl.TColor clWebLIGHTSKYBLUE = ((Borland.Vcl.TColor)(16436871));
        
        public const Borland.Vcl.TColor clWebLIGHTSLATEBLUE = ((Borland.Vcl.TColor)(16740484));
        
        public const Borland.Vcl.TColor clWebLIGHTSLATEGRAY = ((Borland.Vcl.TColor)(10061943));
        
        public const Borland.Vcl.TColor clWebLIGHTSTEELBLUE = ((Borland.Vcl.TColor)(14599344));
        
        public const Borland.Vcl.TColor clWebLIGHTYELLOW = ((Borland.Vcl.TColor)(14745599));
        
        public const Borland.Vcl.TColor clWebLIME = ((Borland.Vcl.TColor)(65280));
        
        public const Borland.Vcl.TColor clWebLIMEGREEN = ((Borland.Vcl.TColor)(3329330));
        
        public const Borland.Vcl.TColor clWebLINEN = ((Borland.Vcl.TColor)(15134970));
        
        /// <summary>
        /// Duplicates the value of clWebFUCHSIA. Name-to-value lookups still work for both names,
        /// since each has its own table entry.
        /// </summary>
        public const Borland.Vcl.TColor clWebMAGENTA = ((Borland.Vcl.TColor)(16711935));
        
        public const Borland.Vcl.TColor clWebMAROON = ((Borland.Vcl.TColor)(128));
        
        public const Borland.Vcl.TColor clWebMEDIUMAQUAMARINE = ((Borland.Vcl.TColor)(11193702));
        
        public const Borland.Vcl.TColor clWebMEDIUMBLUE = ((Borland.Vcl.TColor)(13434880));
        
        public const Borland.Vcl.TColor clWebMEDIUMORCHID = ((Borland.Vcl.TColor)(13850042));
        
        public const Borland.Vcl.TColor clWebMEDIUMPURPLE = ((Borland.Vcl.TColor)(14184595));
        
        public const Borland.Vcl.TColor clWebMEDIUMSEAGREEN = ((Borland.Vcl.TColor)(7451452));
        
        public const Borland.Vcl.TColor clWebMEDIUMSLATEBLUE = ((Borland.Vcl.TColor)(15624315));
        
        public const Borland.Vcl.TColor clWebMEDIUMSPRINGGREEN = ((Borland.Vcl.TColor)(10156544));
        
        public const Borland.Vcl.TColor clWebMEDIUMTURQUOISE = ((Borland.Vcl.TColor)(13422920));
        
        public const Borland.Vcl.TColor clWebMEDIUMVIOLETRED = ((Borland.Vcl.TColor)(8721863));
        
        public const Borland.Vcl.TColor clWebMIDNIGHTBLUE = ((Borland.Vcl.TColor)(7346457));
        
        public const Borland.Vcl.TColor clWebMINTCREAM = ((Borland.Vcl.TColor)(16449525));
        
        public const Borland.Vcl.TColor clWebMISTYROSE = ((Borland.Vcl.TColor)(14804223));
        
        public const Borland.Vcl.TColor clWebMOCCASIN = ((Borland.Vcl.TColor)(11920639));
        
        public const Borland.Vcl.TColor clWebNAVAJOWHITE = ((Borland.Vcl.TColor)(11394815));
        
        public const Borland.Vcl.TColor clWebNAVY = ((Borland.Vcl.TColor)(8388608));
        
        public const Borland.Vcl.TColor clWebOLDLACE = ((Borland.Vcl.TColor)(15136253));
        
        public const Borland.Vcl.TColor clWebOLIVE = ((Borland.Vcl.TColor)(32896));
        
        public const Borland.Vcl.TColor clWebOLIVEDRAB = ((Borland.Vcl.TColor)(2330219));
        
        public const Borland.Vcl.TColor clWebORANGE = ((Borland.Vcl.TColor)(42495));
        
        public const Borland.Vcl.TColor clWebORANGERED = ((Borland.Vcl.TColor)(17919));
        
        public const Borland.Vcl.TColor clWebORCHID = ((Borland.Vcl.TColor)(14053594));
        
        public const Borland.Vcl.TColor clWebPALEGOLDENROD = ((Borland.Vcl.TColor)(11200750));
        
        public const Borland.Vcl.TColor clWebPALEGREEN = ((Borland.Vcl.TColor)(10025880));
        
        public const Borland.Vcl.TColor clWebPALETURQUOISE = ((Borland.Vcl.TColor)(15658671));
        
        public const Borland.Vcl.TColor clWebPALEVIOLETRED = ((Borland.Vcl.TColor)(9662683));
        
        public const Borland.Vcl.TColor clWebPAPAYAWHIP = ((Borland.Vcl.TColor)(14020607));
        
        public const Borland.Vcl.TColor clWebPEACHPUFF = ((Borland.Vcl.TColor)(12180223));
        
        public const Borland.Vcl.TColor clWebPERU = ((Borland.Vcl.TColor)(4163021));
        
        public const Borland.Vcl.TColor clWebPINK = ((Borland.Vcl.TColor)(13353215));
        
        public const Borland.Vcl.TColor clWebPLUM = ((Borland.Vcl.TColor)(14524637));
        
        public const Borland.Vcl.TColor clWebPOWDERBLUE = ((Borland.Vcl.TColor)(15130800));
        
        public const Borland.Vcl.TColor clWebPURPLE = ((Borland.Vcl.TColor)(8388736));
        
        /// <summary>
        /// Its value 255 is traced through the hex reordering in ColorToRGBString below.
        /// </summary>
        public const Borland.Vcl.TColor clWebRED = ((Borland.Vcl.TColor)(255));
        
        public const Borland.Vcl.TColor clWebROSYBROWN = ((Borland.Vcl.TColor)(9408444));
        
        public const Borland.Vcl.TColor clWebROYALBLUE = ((Borland.Vcl.TColor)(14772545));
        
        public const Borland.Vcl.TColor clWebSADDLEBROWN = ((Borland.Vcl.TColor)(1262987));
        
        public const Borland.Vcl.TColor clWebSALMON = ((Borland.Vcl.TColor)(7504122));
        
        public const Borland.Vcl.TColor clWebSANDYBROWN = ((Borland.Vcl.TColor)(6333684));
        
        public const Borland.Vcl.TColor clWebSEAGREEN = ((Borland.Vcl.TColor)(5737262));
        
        public const Borland.Vcl.TColor clWebSEASHELL = ((Borland.Vcl.TColor)(15660543));
        
        public const Borland.Vcl.TColor clWebSIENNA = ((Borland.Vcl.TColor)(2970272));
        
        public const Borland.Vcl.TColor clWebSILVER = ((Borland.Vcl.TColor)(12632256));
        
        public const Borland.Vcl.TColor clWebSKYBLUE = ((Borland.Vcl.TColor)(15453831));
        
        public const Borland.Vcl.TColor clWebSLATEBLUE = ((Borland.Vcl.TColor)(13458026));
        
        public const Borland.Vcl.TColor clWebSLATEGRAY = ((Borland.Vcl.TColor)(9470064));
        
        public const Borland.Vcl.TColor clWebSNOW = ((Borland.Vcl.TColor)(16448255));
        
        public const Borland.Vcl.TColor clWebSPRINGGREEN = ((Borland.Vcl.TColor)(8388352));
        
        public const Borland.Vcl.TColor clWebSTEELBLUE = ((Borland.Vcl.TColor)(11829830));
        
        public const Borland.Vcl.TColor clWebTAN = ((Borland.Vcl.TColor)(9221330));
        
        public const Borland.Vcl.TColor clWebTEAL = ((Borland.Vcl.TColor)(8421376));
        
        public const Borland.Vcl.TColor clWebTHISTLE = ((Borland.Vcl.TColor)(14204888));
        
        public const Borland.Vcl.TColor clWebTOMATO = ((Borland.Vcl.TColor)(4678655));
        
        public const Borland.Vcl.TColor clWebTURQUOISE = ((Borland.Vcl.TColor)(13688896));
        
        public const Borland.Vcl.TColor clWebVIOLET = ((Borland.Vcl.TColor)(15631086));
        
        public const Borland.Vcl.TColor clWebVIOLETRED = ((Borland.Vcl.TColor)(9445584));
        
        public const Borland.Vcl.TColor clWebWHEAT = ((Borland.Vcl.TColor)(11788021));
        
        public const Borland.Vcl.TColor clWebWHITE = ((Borland.Vcl.TColor)(16777215));
        
        public const Borland.Vcl.TColor clWebWHITESMOKE = ((Borland.Vcl.TColor)(16119285));
        
        public const Borland.Vcl.TColor clWebYELLOW = ((Borland.Vcl.TColor)(65535));
        
        public const Borland.Vcl.TColor clWebYELLOWGREEN = ((Borland.Vcl.TColor)(3329434));
        
        /// <summary>
        /// This is the lookup table passed to IntToIdent and IdentToInt. Its length of 143 entries,
        /// one per constant above, is hard-coded in GetIWColorValues rather than read from the
        /// array.
        /// </summary>
        public static readonly Borland.Vcl.TIdentMapEntry[] IWColors;
        
        /// <summary>
        /// Runs once, before the first use of IWColors or any static method, so the table is always
        /// populated when the conversions search it. Reading a const does not trigger it, because
        /// consts are compiled into the caller.
        /// </summary>
        static IWColor() {
            // Each constant is cast to int because TIdentMapEntry stores an integer value. Entry
            // order matches declaration order, and GetIWColorValues reports names in exactly this
            // order.
            IWColors = new Borland.Vcl.TIdentMapEntry[] {
                MapEntry(((int)(clWebTransparent)), string.Intern("")),
                MapEntry(((int)(clWebALICEBLUE)), string.Intern("")),
                MapEntry(((int)(clWebANTIQUEWHITE)), string.Intern("")),
                MapEntry(((int)(clWebAQUA)), string.Intern("")),
                MapEntry(((int)(clWebAQUAMARINE)), string.Intern("")),
                MapEntry(((int)(clWebAZURE)), string.Intern("")),
                MapEntry(((int)(clWebBEIGE)), string.Intern("")),
                MapEntry(((int)(clWebBISQUE)), string.Intern("")),
                MapEntry(((int)(clWebBLACK)), string.Intern("")),
                MapEntry(((int)(clWebBLANCHEDALMOND)), string.Intern("")),
                MapEntry(((int)(clWebBLUE)), string.Intern("")),
                MapEntry(((int)(clWebBLUEVIOLET)), string.Intern("")),
                MapEntry(((int)(clWebBROWN)), string.Intern("")),
                MapEntry(((int)(clWebBURLYWOOD)), string.Intern("")),
                MapEntry(((int)(clWebCADETBLUE)), string.Intern("")),
                MapEntry(((int)(clWebCHARTREUSE)), string.Intern("")),
                MapEntry(((int)(clWebCHOCOLATE)), string.Intern("")),
                MapEntry(((int)(clWebCORAL)), string.Intern("")),
                MapEntry(((int)(clWebCORNFLOWERBLUE)), string.Intern("")),
                MapEntry(((int)(clWebCORNSILK)), string.Intern("")),
                MapEntry(((int)(clWebCRIMSON)), string.Intern("")),
                MapEntry(((int)(clWebCYAN)), string.Intern("")),
                MapEntry(((int)(clWebDARKBLUE)), string.Intern("")),
                MapEntry(((int)(clWebDARKCYAN)), string.Intern("")),
                MapEntry(((int)(clWebDARKGOLDENROD)), string.Intern("")),
                MapEntry(((int)(clWebDARKGRAY)), string.Intern("")),
                MapEntry(((int)(clWebDARKGREEN)), string.Intern("")),
                MapEntry(((int)(clWebDARKKHAKI)), string.Intern("")),
                MapEntry(((int)(clWebDARKMAGENTA)), string.Intern("")),
                MapEntry(((int)(clWebDARKOLIVEGREEN)), string.Intern("")),
                MapEntry(((int)(clWebDARKORANGE)), string.Intern("")),
                MapEntry(((int)(clWebDARKORCHID)), string.Intern("")),
                MapEntry(((int)(clWebDARKRED)), string.Intern("")),
                MapEntry(((int)(clWebDARKSALMON)), string.Intern("")),
                MapEntry(((int)(clWebDARKSEAGREEN)), string.Intern("")),
                MapEntry(((int)(clWebDARKSLATEBLUE)), string.Intern("")),
                MapEntry(((int)(clWebDARKSLATEGRAY)), string.Intern("")),
                MapEntry(((int)(clWebDARKTURQUOISE)), string.Intern("")),
                MapEntry(((int)(clWebDARKVIOLET)), string.Intern("")),
                MapEntry(((int)(clWebDEEPPINK)), string.Intern("")),
                MapEntry(((int)(clWebDEEPSKYBLUE)), string.Intern("")),
                MapEntry(((int)(clWebDIMGRAY)), string.Intern("")),
                MapEntry(((int)(clWebDODGERBLUE)), string.Intern("")),
                MapEntry(((int)(clWebFIREBRICK)), string.Intern("")),
                MapEntry(((int)(clWebFLORALWHITE)), string.Intern("")),
                MapEntry(((int)(clWebFORESTGREEN)), string.Intern("")),
                MapEntry(((int)(clWebFUCHSIA)), string.Intern("")),
                MapEntry(((int)(clWebGAINSBORO)), string.Intern("")),
                MapEntry(((int)(clWebGHOSTWHITE)), string.Intern("")),
                MapEntry(((int)(clWebGOLD)), string.Intern("")),
                MapEntry(((int)(clWebGOLDENROD)), string.Intern("")),
                MapEntry(((int)(clWebGRAY)), string.Intern("")),
                MapEntry(((int)(clWebGREEN)), string.Intern("")),
                MapEntry(((int)(clWebGREENYELLOW)), string.Intern("")),
                MapEntry(((int)(clWebHONEYDEW)), string.Intern("")),
                MapEntry(((int)(clWebHOTPINK)), string.Intern("")),
                MapEntry(((int)(clWebINDIANRED)), string.Intern("")),
                MapEntry(((int)(clWebINDIGO)), string.Intern("")),
                MapEntry(((int)(clWebIVORY)), string.Intern("")),
                MapEntry(((int)(clWebKHAKI)), string.Intern("")),
                MapEntry(((int)(clWebLAVENDER)), string.Intern("")),
                MapEntry(((int)(clWebLAVENDERBLUSH)), string.Intern("")),
                MapEntry(((int)(clWebLAWNGREEN)), string.Intern("")),
                MapEntry(((int)(clWebLEMONCHIFFON)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTBLUE)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTCORAL)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTCYAN)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTGOLDENRODYELLOW)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTGREEN)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTGRAY)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTPINK)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTSALMON)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTSEAGREEN)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTSKYBLUE)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTSLATEBLUE)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTSLATEGRAY)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTSTEELBLUE)), string.Intern("")),
                MapEntry(((int)(clWebLIGHTYELLOW)), string.Intern("")),
                MapEntry(((int)(clWebLIME)), string.Intern("")),
                MapEntry(((int)(clWebLIMEGREEN)), string.Intern("")),
                MapEntry(((int)(clWebLINEN)), string.Intern("")),
                MapEntry(((int)(clWebMAGENTA)), string.Intern("")),
                MapEntry(((int)(clWebMAROON)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMAQUAMARINE)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMBLUE)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMORCHID)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMPURPLE)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMSEAGREEN)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMSLATEBLUE)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMSPRINGGREEN)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMTURQUOISE)), string.Intern("")),
                MapEntry(((int)(clWebMEDIUMVIOLETRED)), string.Intern("")),
                MapEntry(((int)(clWebMIDNIGHTBLUE)), string.Intern("")),
                MapEntry(((int)(clWebMINTCREAM)), string.Intern("")),
                MapEntry(((int)(clWebMISTYROSE)), string.Intern("")),
                MapEntry(((int)(clWebMOCCASIN)), string.Intern("")),
                MapEntry(((int)(clWebNAVAJOWHITE)), string.Intern("")),
                MapEntry(((int)(clWebNAVY)), string.Intern("")),
                MapEntry(((int)(clWebOLDLACE)), string.Intern("")),
                MapEntry(((int)(clWebOLIVE)), string.Intern("")),
                MapEntry(((int)(clWebOLIVEDRAB)), string.Intern("")),
                MapEntry(((int)(clWebORANGE)), string.Intern("")),
                MapEntry(((int)(clWebORANGERED)), string.Intern("")),
                MapEntry(((int)(clWebORCHID)), string.Intern("")),
                MapEntry(((int)(clWebPALEGOLDENROD)), string.Intern("")),
                MapEntry(((int)(clWebPALEGREEN)), string.Intern("")),
                MapEntry(((int)(clWebPALETURQUOISE)), string.Intern("")),
                MapEntry(((int)(clWebPALEVIOLETRED)), string.Intern("")),
                MapEntry(((int)(clWebPAPAYAWHIP)), string.Intern("")),
                MapEntry(((int)(clWebPEACHPUFF)), string.Intern("")),
                MapEntry(((int)(clWebPERU)), string.Intern("")),
                MapEntry(((int)(clWebPINK)), string.Intern("")),
                MapEntry(((int)(clWebPLUM)), string.Intern("")),
                MapEntry(((int)(clWebPOWDERBLUE)), string.Intern("")),
                MapEntry(((int)(clWebPURPLE)), string.Intern("")),
                MapEntry(((int)(clWebRED)), string.Intern("")),
                MapEntry(((int)(clWebROSYBROWN)), string.Intern("")),
                MapEntry(((int)(clWebROYALBLUE)), string.Intern("")),
                MapEntry(((int)(clWebSADDLEBROWN)), string.Intern("")),
                MapEntry(((int)(clWebSALMON)), string.Intern("")),
                MapEntry(((int)(clWebSANDYBROWN)), string.Intern("")),
                MapEntry(((int)(clWebSEAGREEN)), string.Intern("")),
                MapEntry(((int)(clWebSEASHELL)), string.Intern("")),
                MapEntry(((int)(clWebSIENNA)), string.Intern("")),
                MapEntry(((int)(clWebSILVER)), string.Intern("")),
                MapEntry(((int)(clWebSKYBLUE)), string.Intern("")),
                MapEntry(((int)(clWebSLATEBLUE)), string.Intern("")),
                MapEntry(((int)(clWebSLATEGRAY)), string.Intern("")),
                MapEntry(((int)(clWebSNOW)), string.Intern("")),
                MapEntry(((int)(clWebSPRINGGREEN)), string.Intern("")),
                MapEntry(((int)(clWebSTEELBLUE)), string.Intern("")),
                MapEntry(((int)(clWebTAN)), string.Intern("")),
                MapEntry(((int)(clWebTEAL)), string.Intern("")),
                MapEntry(((int)(clWebTHISTLE)), string.Intern("")),
                MapEntry(((int)(clWebTOMATO)), string.Intern("")),
                MapEntry(((int)(clWebTURQUOISE)), string.Intern("")),
                MapEntry(((int)(clWebVIOLET)), string.Intern("")),
                MapEntry(((int)(clWebVIOLETRED)), string.Intern("")),
                MapEntry(((int)(clWebWHEAT)), string.Intern("")),
                MapEntry(((int)(clWebWHITE)), string.Intern("")),
                MapEntry(((int)(clWebWHITESMOKE)), string.Intern("")),
                MapEntry(((int)(clWebYELLOW)), string.Intern("")),
                MapEntry(((int)(clWebYELLOWGREEN)), string.Intern(""))
            };
        }
        
        /// <summary>
        /// Builds one table entry. TIdentMapEntry is a value type, so default gives a zeroed
        /// instance whose fields can be set directly without a constructor. The caller receives a
        /// copy, and that copy is what goes into the array.
        /// </summary>
        private static Borland.Vcl.TIdentMapEntry MapEntry(int Value, string Name) {
            Borland.Vcl.TIdentMapEntry Result = default(Borland.Vcl.TIdentMapEntry);
            Result.Value = Value;
            Result.Name = Name;
            return Result;
        }
        
        /// <summary>
        /// Maps a color value to a name. The IWColors table is tried first and the VCL standard
        /// color identifiers second, so a value known to both gets the IWColors name. The result is
        /// false only when neither lookup matches.
        /// </summary>
        public static bool IWColorToIdent(int Color, ref string Ident) {
            bool Result = Borland.Vcl.Units.Classes.IntToIdent(Color, ref Ident, IWColors);
            // Only when the table has no entry for this value is the VCL Graphics lookup
            // consulted, so the standard VCL names act purely as a fallback.
            if ((Result == false)) {
                Result = Borland.Vcl.Units.Graphics.ColorToIdent(Color, ref Ident);
            }
            return Result;
        }
        
        /// <summary>
        /// Maps a name to a color value, in the same order as IWColorToIdent: IWColors first, then
        /// Graphics.IdentToColor. The result is false only when neither lookup recognises the name,
        /// and StringToIWColor relies on that result to decide whether to parse the text as a
        /// number.
        /// </summary>
        public static bool IdentToIWColor([System.Runtime.InteropServices.In()] string Ident, ref int Color) {
            bool Result = Borland.Vcl.Units.Classes.IdentToInt(Ident, ref Color, IWColors);
            if ((Result == false)) {
                Result = Borland.Vcl.Units.Graphics.IdentToColor(Ident, ref Color);
            }
            return Result;
        }
        
        public static void GetIWColorValues(Borland.Vcl.TGetStrProc Proc) {
            int I = 0;
            do {
                Proc(IWColors[I].Name);
                I = (I + 1);
            }
            while ((I != 143));
        }
        
        /// <summary>
        /// Returns a name when one exists, otherwise hex text. The color passes through toTColor,
        /// which returns it unchanged, and is then cast to int for the ident lookups. The
        /// &amp;&amp; short-circuits, so the second lookup runs only when the first has returned
        /// false.
        /// </summary>
        public static string IWColorToString(Borland.Vcl.TColor Color) {
            string Result = default(string);
            if (((IWColorToIdent(((int)(toTColor(Color))), ref Result) == false) 
                        && (Borland.Vcl.Units.Graphics.ColorToIdent(((int)(toTColor(Color))), ref Result) == false))) {
                // Reached only when no name was found for the color. FmtStr fills Result from this
                // format and the two arguments below, in the order they are placed in Args.
                string Format = string.Intern("");
                object[] Args = new object[2];
                // The VCL hex prefix comes first in the argument list and the color value second;
                // the format string must consume them in that order.
                Args[0] = Borland.Vcl.Units.SysUtils.HexDisplayPrefix;
                Args[1] = Color;
                Borland.Vcl.Units.SysUtils.FmtStr(ref Result, Format, Args);
            }
            return Result;
        }
        
        /// <summary>
        /// Tries a name lookup first and parses S as an integer only when IdentToIWColor fails.
        /// StrToInt raises an exception for text that is not an integer, so unknown input makes
        /// this method throw rather than return a default color.
        /// </summary>
        public static Borland.Vcl.TColor StringToIWColor([System.Runtime.InteropServices.In()] string S) {
            int I = default(int);
            if ((IdentToIWColor(S, ref I) == false)) {
                // The parsed integer is cast to TColor without any range check, so any integer the
                // parser accepts becomes a color value.
                return ((Borland.Vcl.TColor)(Borland.Vcl.Units.SysUtils.StrToInt(S)));
            }
            else {
                return ((Borland.Vcl.TColor)(I));
            }
        }
        
        /// <summary>
        /// Returns its argument unchanged. The conversions above call it before every int cast, so
        /// it has no effect on any result here.
        /// </summary>
        public static Borland.Vcl.TColor toTColor(Borland.Vcl.TColor AColor) {
            return AColor;
        }
        
        /// <summary>
        /// Also returns its argument unchanged.
        /// </summary>
        public static Borland.Vcl.TColor fromTColor(Borland.Vcl.TColor AColor) {
            return AColor;
        }
        
        /// <summary>
        /// Produces six hex digits with the first and last digit pairs swapped, or special results
        /// for two values. Result keeps its initial value for 536870911, because neither branch
        /// assigns to it then.
        /// </summary>
        public static string ColorToRGBString(Borland.Vcl.TColor AColor) {
            string Result = "";
            // -1 is the value of clWebTransparent. It is caught here, so that value never reaches
            // ColorToRGB or the hex reordering.
            if ((((int)(toTColor(AColor))) == -1)) {
                Result = string.Intern("");
            }
            else {
                // Every other value goes through ColorToRGB, including negative VCL system color
                // values, which ColorToRGB resolves to a concrete RGB value before formatting.
                if ((((int)(toTColor(AColor))) != 536870911)) {
                    // IntToHex pads to at least six digits, so indexes 0 to 5 below always exist.
                    // Only those six characters are used by the reorder.
                    Result = Borland.Vcl.Units.SysUtils.IntToHex(Borland.Vcl.Units.Graphics.ColorToRGB(toTColor(AColor)), 6);
                    // Swaps the first and last digit pairs and keeps the middle pair in place. For
                    // example, clWebRED is 255, IntToHex gives 0000FF, and taking pairs 4-5, 2-3,
                    // then 0-1 gives FF0000. clWebBLUE is 16711680, which IntToHex gives as FF0000
                    // and which becomes 0000FF after the swap.
                    Result = (string.Intern("") 
                                + Result[4].ToString() 
                                + Result[5].ToString() 
                                + Result[2].ToString() 
                                + Result[3].ToString() 
                                + Result[0].ToString() 
                                + Result[1].ToString());
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Returns text built from ATag and ColorToRGBString for any color except 536870911, and
        /// the empty string for that value. ATag is declared with the default "Color" for callers
        /// that use parameter defaults. Both alternatives are evaluated before iif is called, so
        /// ColorToRGBString runs even for 536870911, where it returns its initial value without
        /// calling ColorToRGB. A color of -1 still gets the tag text, combined with the fixed text
        /// ColorToRGBString returns for that value.
        /// </summary>
        public static string HTMLColor(Borland.Vcl.TColor AColor, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue("Color")] string ATag) {
            return SWSystem.Units.SWSystem.iif((((int)(toTColor(AColor))) != 536870911), (string.Intern("") 
                            + (ATag + (string.Intern("") + ColorToRGBString(AColor)))), "");
        }
    }
}
