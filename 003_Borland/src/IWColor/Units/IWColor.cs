/*
 * Maps a fixed set of named web colors to VCL TColor values and converts between those values,
 * their names, and the text used in HTML attributes. The static constructor builds the IWColors
 * table once from the constants. IWColorToIdent, IdentToIWColor and GetIWColorValues all read that
 * table, and each lookup falls back to the VCL Graphics color names when the table has no match.
 * IWColorToString and StringToIWColor build on the two lookups and add a numeric fallback.
 * ColorToRGBString and HTMLColor turn a color into #RRGGBB text or an attribute fragment for
 * markup.
 */
namespace IWColor.Units
{
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Xml.Serialization;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SWSystem.Units;
    
    /// <summary>
    /// Holds only constants and static members, so no method reads or changes instance state. The
    /// one static field is filled in the static constructor, which the runtime runs before any
    /// static member that touches it.
    /// </summary>
    public sealed class IWColor
    { 
        /// <summary>
        /// -1 is not an RGB triple: ColorToRGBString tests for it before anything else and writes
        /// the keyword transparent instead of hex digits.
        /// </summary>
        public const Borland.Vcl.TColor clWebTransparent = (Borland.Vcl.TColor)(-1);
        /// <summary>
        /// Each value below keeps red in the low byte, green in the middle byte and blue in the
        /// high byte, so clWebRED is 255 and clWebBLUE is 16711680; ColorToRGBString swaps the hex
        /// pairs to get #RRGGBB.
        /// </summary>
        public const Borland.Vcl.TColor clWebALICEBLUE = (Borland.Vcl.TColor)16775408;
        public const Borland.Vcl.TColor clWebANTIQUEWHITE = (Borland.Vcl.TColor)14150650;
        /// <summary>
        /// Same value as clWebCYAN; a lookup by value finds this entry first, so it returns
        /// "clWebAQUA".
        /// </summary>
        public const Borland.Vcl.TColor clWebAQUA = (Borland.Vcl.TColor)16776960;
        public const Borland.Vcl.TColor clWebAQUAMARINE = (Borland.Vcl.TColor)13959039;
        public const Borland.Vcl.TColor clWebAZURE = (Borland.Vcl.TColor)16777200;
        public const Borland.Vcl.TColor clWebBEIGE = (Borland.Vcl.TColor)14480885;
        public const Borland.Vcl.TColor clWebBISQUE = (Borland.Vcl.TColor)12903679;
        /// <summary>
        /// Zero is also a standard VCL color value, but the clWeb table is searched first, so
        /// IWColorToIdent(0) yields "clWebBLACK".
        /// </summary>
        public const Borland.Vcl.TColor clWebBLACK = (Borland.Vcl.TColor)0;
        public const Borland.Vcl.TColor clWebBLANCHEDALMOND = (Borland.Vcl.TColor)13495295;
        public const Borland.Vcl.TColor clWebBLUE = (Borland.Vcl.TColor)16711680;
        public const Borland.Vcl.TColor clWebBLUEVIOLET = (Borland.Vcl.TColor)14822282;
        public const Borland.Vcl.TColor clWebBROWN = (Borland.Vcl.TColor)2763429;
        public const Borland.Vcl.TColor clWebBURLYWOOD = (Borland.Vcl.TColor)8894686;
        public const Borland.Vcl.TColor clWebCADETBLUE = (Borland.Vcl.TColor)10526303;
        public const Borland.Vcl.TColor clWebCHARTREUSE = (Borland.Vcl.TColor)65407;
        public const Borland.Vcl.TColor clWebCHOCOLATE = (Borland.Vcl.TColor)1993170;
        public const Borland.Vcl.TColor clWebCORAL = (Borland.Vcl.TColor)5275647;
        public const Borland.Vcl.TColor clWebCORNFLOWERBLUE = (Borland.Vcl.TColor)15570276;
        public const Borland.Vcl.TColor clWebCORNSILK = (Borland.Vcl.TColor)14481663;
        public const Borland.Vcl.TColor clWebCRIMSON = (Borland.Vcl.TColor)3937500;
        /// <summary>
        /// Shares its value with clWebAQUA, so converting 16776960 back to a name never returns
        /// "clWebCYAN"; parsing the name "clWebCYAN" still works.
        /// </summary>
        public const Borland.Vcl.TColor clWebCYAN = (Borland.Vcl.TColor)16776960;
        public const Borland.Vcl.TColor clWebDARKBLUE = (Borland.Vcl.TColor)9109504;
        public const Borland.Vcl.TColor clWebDARKCYAN = (Borland.Vcl.TColor)9145088;
        public const Borland.Vcl.TColor clWebDARKGOLDENROD = (Borland.Vcl.TColor)755384;
        public const Borland.Vcl.TColor clWebDARKGRAY = (Borland.Vcl.TColor)11119017;
        public const Borland.Vcl.TColor clWebDARKGREEN = (Borland.Vcl.TColor)25600;
        public const Borland.Vcl.TColor clWebDARKKHAKI = (Borland.Vcl.TColor)7059389;
        public const Borland.Vcl.TColor clWebDARKMAGENTA = (Borland.Vcl.TColor)9109643;
        public const Borland.Vcl.TColor clWebDARKOLIVEGREEN = (Borland.Vcl.TColor)3107669;
        public const Borland.Vcl.TColor clWebDARKORANGE = (Borland.Vcl.TColor)36095;
        public const Borland.Vcl.TColor clWebDARKORCHID = (Borland.Vcl.TColor)13382297;
        public const Borland.Vcl.TColor clWebDARKRED = (Borland.Vcl.TColor)139;
        public const Borland.Vcl.TColor clWebDARKSALMON = (Borland.Vcl.TColor)8034025;
        public const Borland.Vcl.TColor clWebDARKSEAGREEN = (Borland.Vcl.TColor)9419919;
        public const Borland.Vcl.TColor clWebDARKSLATEBLUE = (Borland.Vcl.TColor)9125192;
        public const Borland.Vcl.TColor clWebDARKSLATEGRAY = (Borland.Vcl.TColor)5197615;
        public const Borland.Vcl.TColor clWebDARKTURQUOISE = (Borland.Vcl.TColor)13749760;
        public const Borland.Vcl.TColor clWebDARKVIOLET = (Borland.Vcl.TColor)13828244;
        public const Borland.Vcl.TColor clWebDEEPPINK = (Borland.Vcl.TColor)9639167;
        public const Borland.Vcl.TColor clWebDEEPSKYBLUE = (Borland.Vcl.TColor)16760576;
        public const Borland.Vcl.TColor clWebDIMGRAY = (Borland.Vcl.TColor)6908265;
        public const Borland.Vcl.TColor clWebDODGERBLUE = (Borland.Vcl.TColor)16748574;
        public const Borland.Vcl.TColor clWebFIREBRICK = (Borland.Vcl.TColor)2237106;
        public const Borland.Vcl.TColor clWebFLORALWHITE = (Borland.Vcl.TColor)15792895;
        public const Borland.Vcl.TColor clWebFORESTGREEN = (Borland.Vcl.TColor)2263842;
        /// <summary>
        /// Same value as clWebMAGENTA; being earlier in the table, this name is the one returned
        /// for 16711935.
        /// </summary>
        public const Borland.Vcl.TColor clWebFUCHSIA = (Borland.Vcl.TColor)16711935;
        public const Borland.Vcl.TColor clWebGAINSBORO = (Borland.Vcl.TColor)14474460;
        public const Borland.Vcl.TColor clWebGHOSTWHITE = (Borland.Vcl.TColor)16775416;
        public const Borland.Vcl.TColor clWebGOLD = (Borland.Vcl.TColor)55295;
        public const Borland.Vcl.TColor clWebGOLDENROD = (Borland.Vcl.TColor)2139610;
        public const Borland.Vcl.TColor clWebGRAY = (Borland.Vcl.TColor)8421504;
        public const Borland.Vcl.TColor clWebGREEN = (Borland.Vcl.TColor)32768;
        public const Borland.Vcl.TColor clWebGREENYELLOW = (Borland.Vcl.TColor)3145645;
        public const Borland.Vcl.TColor clWebHONEYDEW = (Borland.Vcl.TColor)15794160;
        public const Borland.Vcl.TColor clWebHOTPINK = (Borland.Vcl.TColor)11823615;
        public const Borland.Vcl.TColor clWebINDIANRED = (Borland.Vcl.TColor)6053069;
        public const Borland.Vcl.TColor clWebINDIGO = (Borland.Vcl.TColor)8519755;
        public const Borland.Vcl.TColor clWebIVORY = (Borland.Vcl.TColor)15794175;
        public const Borland.Vcl.TColor clWebKHAKI = (Borland.Vcl.TColor)9234160;
        public const Borland.Vcl.TColor clWebLAVENDER = (Borland.Vcl.TColor)16443110;
        public const Borland.Vcl.TColor clWebLAVENDERBLUSH = (Borland.Vcl.TColor)16118015;
        public const Borland.Vcl.TColor clWebLAWNGREEN = (Borland.Vcl.TColor)64636;
        public const Borland.Vcl.TColor clWebLEMONCHIFFON = (Borland.Vcl.TColor)13499135;
        public const Borland.Vcl.TColor clWebLIGHTBLUE = (Borland.Vcl.TColor)15128749;
        public const Borland.Vcl.TColor clWebLIGHTCORAL = (Borland.Vcl.TColor)8421616;
        public const Borland.Vcl.TColor clWebLIGHTCYAN = (Borland.Vcl.TColor)16777184;
        public const Borland.Vcl.TColor clWebLIGHTGOLDENRODYELLOW = (Borland.Vcl.TColor)13826810;
        public const Borland.Vcl.TColor clWebLIGHTGREEN = (Borland.Vcl.TColor)9498256;
        public const Borland.Vcl.TColor clWebLIGHTGRAY = (Borland.Vcl.TColor)13882323;
        public const Borland.Vcl.TColor clWebLIGHTPINK = (Borland.Vcl.TColor)12695295;
        public const Borland.Vcl.TColor clWebLIGHTSALMON = (Borland.Vcl.TColor)8036607;
        public const Borland.Vcl.TColor clWebLIGHTSEAGREEN = (Borland.Vcl.TColor)11186720;
        public const Borland.Vcl.TColor clWebLIGHTSKYBLUE = (Borland.Vcl.TColor)16436871;
        public const Borland.Vcl.TColor clWebLIGHTSLATEBLUE = (Borland.Vcl.TColor)16740484;
        public const Borland.Vcl.TColor clWebLIGHTSLATEGRAY = (Borland.Vcl.TColor)10061943;
        public const Borland.Vcl.TColor clWebLIGHTSTEELBLUE = (Borland.Vcl.TColor)14599344;
        public const Borland.Vcl.TColor clWebLIGHTYELLOW = (Borland.Vcl.TColor)14745599;
        public const Borland.Vcl.TColor clWebLIME = (Borland.Vcl.TColor)65280;
        public const Borland.Vcl.TColor clWebLIMEGREEN = (Borland.Vcl.TColor)3329330;
        public const Borland.Vcl.TColor clWebLINEN = (Borland.Vcl.TColor)15134970;
        /// <summary>
        /// Duplicate of clWebFUCHSIA's value, reachable by name only, not by value lookup.
        /// </summary>
        public const Borland.Vcl.TColor clWebMAGENTA = (Borland.Vcl.TColor)16711935;
        public const Borland.Vcl.TColor clWebMAROON = (Borland.Vcl.TColor)128;
        public const Borland.Vcl.TColor clWebMEDIUMAQUAMARINE = (Borland.Vcl.TColor)11193702;
        public const Borland.Vcl.TColor clWebMEDIUMBLUE = (Borland.Vcl.TColor)13434880;
        public const Borland.Vcl.TColor clWebMEDIUMORCHID = (Borland.Vcl.TColor)13850042;
        public const Borland.Vcl.TColor clWebMEDIUMPURPLE = (Borland.Vcl.TColor)14184595;
        public const Borland.Vcl.TColor clWebMEDIUMSEAGREEN = (Borland.Vcl.TColor)7451452;
        public const Borland.Vcl.TColor clWebMEDIUMSLATEBLUE = (Borland.Vcl.TColor)15624315;
        public const Borland.Vcl.TColor clWebMEDIUMSPRINGGREEN = (Borland.Vcl.TColor)10156544;
        public const Borland.Vcl.TColor clWebMEDIUMTURQUOISE = (Borland.Vcl.TColor)13422920;
        public const Borland.Vcl.TColor clWebMEDIUMVIOLETRED = (Borland.Vcl.TColor)8721863;
        public const Borland.Vcl.TColor clWebMIDNIGHTBLUE = (Borland.Vcl.TColor)7346457;
        public const Borland.Vcl.TColor clWebMINTCREAM = (Borland.Vcl.TColor)16449525;
        public const Borland.Vcl.TColor clWebMISTYROSE = (Borland.Vcl.TColor)14804223;
        public const Borland.Vcl.TColor clWebMOCCASIN = (Borland.Vcl.TColor)11920639;
        public const Borland.Vcl.TColor clWebNAVAJOWHITE = (Borland.Vcl.TColor)11394815;
        public const Borland.Vcl.TColor clWebNAVY = (Borland.Vcl.TColor)8388608;
        public const Borland.Vcl.TColor clWebOLDLACE = (Borland.Vcl.TColor)15136253;
        public const Borland.Vcl.TColor clWebOLIVE = (Borland.Vcl.TColor)32896;
        public const Borland.Vcl.TColor clWebOLIVEDRAB = (Borland.Vcl.TColor)2330219;
        public const Borland.Vcl.TColor clWebORANGE = (Borland.Vcl.TColor)42495;
        public const Borland.Vcl.TColor clWebORANGERED = (Borland.Vcl.TColor)17919;
        public const Borland.Vcl.TColor clWebORCHID = (Borland.Vcl.TColor)14053594;
        public const Borland.Vcl.TColor clWebPALEGOLDENROD = (Borland.Vcl.TColor)11200750;
        public const Borland.Vcl.TColor clWebPALEGREEN = (Borland.Vcl.TColor)10025880;
        public const Borland.Vcl.TColor clWebPALETURQUOISE = (Borland.Vcl.TColor)15658671;
        public const Borland.Vcl.TColor clWebPALEVIOLETRED = (Borland.Vcl.TColor)9662683;
        public const Borland.Vcl.TColor clWebPAPAYAWHIP = (Borland.Vcl.TColor)14020607;
        public const Borland.Vcl.TColor clWebPEACHPUFF = (Borland.Vcl.TColor)12180223;
        public const Borland.Vcl.TColor clWebPERU = (Borland.Vcl.TColor)4163021;
        public const Borland.Vcl.TColor clWebPINK = (Borland.Vcl.TColor)13353215;
        public const Borland.Vcl.TColor clWebPLUM = (Borland.Vcl.TColor)14524637;
        public const Borland.Vcl.TColor clWebPOWDERBLUE = (Borland.Vcl.TColor)15130800;
        public const Borland.Vcl.TColor clWebPURPLE = (Borland.Vcl.TColor)8388736;
        public const Borland.Vcl.TColor clWebRED = (Borland.Vcl.TColor)255;
        public const Borland.Vcl.TColor clWebROSYBROWN = (Borland.Vcl.TColor)9408444;
        public const Borland.Vcl.TColor clWebROYALBLUE = (Borland.Vcl.TColor)14772545;
        public const Borland.Vcl.TColor clWebSADDLEBROWN = (Borland.Vcl.TColor)1262987;
        public const Borland.Vcl.TColor clWebSALMON = (Borland.Vcl.TColor)7504122;
        public const Borland.Vcl.TColor clWebSANDYBROWN = (Borland.Vcl.TColor)6333684;
        public const Borland.Vcl.TColor clWebSEAGREEN = (Borland.Vcl.TColor)5737262;
        public const Borland.Vcl.TColor clWebSEASHELL = (Borland.Vcl.TColor)15660543;
        public const Borland.Vcl.TColor clWebSIENNA = (Borland.Vcl.TColor)2970272;
        public const Borland.Vcl.TColor clWebSILVER = (Borland.Vcl.TColor)12632256;
        public const Borland.Vcl.TColor clWebSKYBLUE = (Borland.Vcl.TColor)15453831;
        public const Borland.Vcl.TColor clWebSLATEBLUE = (Borland.Vcl.TColor)13458026;
        public const Borland.Vcl.TColor clWebSLATEGRAY = (Borland.Vcl.TColor)9470064;
        public const Borland.Vcl.TColor clWebSNOW = (Borland.Vcl.TColor)16448255;
        public const Borland.Vcl.TColor clWebSPRINGGREEN = (Borland.Vcl.TColor)8388352;
        public const Borland.Vcl.TColor clWebSTEELBLUE = (Borland.Vcl.TColor)11829830;
        public const Borland.Vcl.TColor clWebTAN = (Borland.Vcl.TColor)9221330;
        public const Borland.Vcl.TColor clWebTEAL = (Borland.Vcl.TColor)8421376;
        public const Borland.Vcl.TColor clWebTHISTLE = (Borland.Vcl.TColor)14204888;
        public const Borland.Vcl.TColor clWebTOMATO = (Borland.Vcl.TColor)4678655;
        public const Borland.Vcl.TColor clWebTURQUOISE = (Borland.Vcl.TColor)13688896;
        public const Borland.Vcl.TColor clWebVIOLET = (Borland.Vcl.TColor)15631086;
        public const Borland.Vcl.TColor clWebVIOLETRED = (Borland.Vcl.TColor)9445584;
        public const Borland.Vcl.TColor clWebWHEAT = (Borland.Vcl.TColor)11788021;
        /// <summary>
        /// All three bytes are set, giving $FFFFFF, the largest value that fits the six hex digits
        /// ColorToRGBString formats.
        /// </summary>
        public const Borland.Vcl.TColor clWebWHITE = (Borland.Vcl.TColor)16777215;
        public const Borland.Vcl.TColor clWebWHITESMOKE = (Borland.Vcl.TColor)16119285;
        public const Borland.Vcl.TColor clWebYELLOW = (Borland.Vcl.TColor)65535;

        /// <summary>
        /// Last constant and last table entry; the table holds 143 entries counting
        /// clWebTransparent.
        /// </summary>
        public const Borland.Vcl.TColor clWebYELLOWGREEN = (Borland.Vcl.TColor)3329434;

        /// <summary>
        /// Name/value table with one entry per constant, in declaration order, assigned only in the
        /// static constructor. IntToIdent and IdentToInt scan it from the start, and
        /// GetIWColorValues walks exactly 143 entries, so the array length and that loop count must
        /// stay equal.
        /// </summary>
        public static readonly TIdentMapEntry[] IWColors;
        
        //****************************************************************************//
        public static bool IWColorToIdent(int Color, ref string Ident)
        {
            // Value-to-name lookup with two stages: the clWeb table first, then the standard VCL
            // names via Graphics.ColorToIdent only if the table has no match. IntToIdent stops at
            // the first entry with a matching value, so for duplicated values the earlier name
            // wins, e.g. 16776960 gives "clWebAQUA". Ident receives the name only when the result
            // is true.
            bool Result;
            Result = Borland.Vcl.Units.Classes.IntToIdent(Color, ref Ident, IWColors);
            if (!Result)
            {
                // Reached for values outside the web table, so VCL color values still get a VCL
                // name here, keeping IWColorToString from falling to hex for them.
                Result = Borland.Vcl.Units.Graphics.ColorToIdent(Color, ref Ident);
            }
            return Result;
        }
        //****************************************************************************//
        public static bool IdentToIWColor([In]string Ident, ref int Color)
        {
            // Name-to-value lookup, the inverse of IWColorToIdent. IdentToInt compares names
            // without regard to case, so "clwebgold" gives 55295 just as "clWebGOLD" does. Color
            // is written only when a match is found.
            bool Result;
            Result = Borland.Vcl.Units.Classes.IdentToInt(Ident, ref Color, IWColors);
            if (!(Result))
            {
                // Lets standard VCL names also resolve, so a value named by either table can be
                // read back here.
                Result = Borland.Vcl.Units.Graphics.IdentToColor(Ident, ref Color);
            }
            return Result;
        }
        //****************************************************************************//
        public static void GetIWColorValues(TGetStrProc Proc)
        {
            // Calls Proc once with each name from IWColors, in table order, passing names only and
            // not values.
            int I;
            // The do-while runs its body before testing, so with the bound of 143 it visits
            // indices 0 through 142 and never calls Proc with an index past the array's end.
            I = 0;
            do
            {
                // An exception thrown by Proc ends the walk, and the remaining names are not
                // passed.
                Proc(IWColors[I].Name);
                I += 1;
            }
            while (I != 143);
            return ;
        } // !GetIWColorValues
        //****************************************************************************//
        public static string IWColorToString(TColor Color)
        {
            // Converts a color to its name if either table knows it, otherwise to a hex number.
            // For example, 8388608 gives "clWebNAVY", and 0 gives "clWebBLACK" because the clWeb
            // table is consulted before the VCL names.
            string Result = default(string);
            // toTColor returns its argument unchanged, so the int passed on is the raw color
            // value.
            if (!IWColorToIdent((int)(toTColor(Color)), ref Result))
            {
                // Last named attempt before the numeric form; when it succeeds Result already
                // holds a name and no hex is written.
                if (!(Borland.Vcl.Units.Graphics.ColorToIdent((int)toTColor(Color), ref Result)))
                {
                    // Writes HexDisplayPrefix followed by the value as at least eight hex digits,
                    // zero-padded on the left, so unnamed colors still produce text.
                    Borland.Vcl.Units.SysUtils.FmtStr(ref Result, "%s%.8x", new object[]{Borland.Vcl.Units.SysUtils.HexDisplayPrefix, Color});
                }
            }
            return Result;
        }
        //****************************************************************************//
        public static TColor StringToIWColor([In]string S)
        {
            // Parses names first and numbers second. "clWebGOLD" gives 55295, "clRed" resolves
            // through the VCL names, and "255" gives 255, the same value as clWebRED.
            TColor Result;
            int I = 0;
            if (!(IdentToIWColor(S, ref I)))
            {
                // StrToInt accepts decimal text and $-prefixed hex and raises EConvertError for
                // anything else, so an unknown name is an error here rather than a default color.
                // With HexDisplayPrefix set to '$', the hex text IWColorToString writes parses
                // back here.
                Result = (TColor)(Borland.Vcl.Units.SysUtils.StrToInt(S));
            }
            else
            {
                // A name matched in either table; its value is cast without further checks.
                Result = (TColor)(I);
            }
            return Result;
        }
        //****************************************************************************//
        public static TColor toTColor(TColor AColor)
        {
            // Returns AColor unchanged. Every conversion and comparison in this class routes
            // colors through it, so the value seen by those steps is exactly the value the caller
            // passed.
            TColor Result = default(TColor);
            Result = AColor;
            return Result;
        }

        public static TColor fromTColor(TColor AColor)
        {
            // Returns AColor unchanged, the same pass-through as toTColor.
            TColor Result = default(TColor);
            Result = AColor;
            return Result;
        }
        //****************************************************************************//
        public static string ColorToRGBString(TColor AColor)
        {
            // Turns a color into CSS text. The value -1 gives "transparent", clNone gives "", and
            // any other value gives "#RRGGBB". Result starts as "" so that clNone falls through to
            // the return with nothing written.
            string Result;
            Result = "";
            // The transparent test must come before ColorToRGB, because ColorToRGB treats a
            // negative TColor as a system-color index and would return an unrelated RGB value for
            // -1.
            if ((int)(toTColor(AColor)) == -1)
            {
                Result = "transparent";
            }
            else
            {
                // The value clNone produces an empty string rather than a hex code, and
                // HTMLColor drops the whole attribute for it.
                if (toTColor(AColor) != Borland.Vcl.TColor.clNone)
                {
                    // ColorToRGB resolves VCL system colors to their current RGB value and passes
                    // other values through; IntToHex left-pads to six digits, giving BBGGRR text.
                    Result = Borland.Vcl.Units.SysUtils.IntToHex((int)(Borland.Vcl.Units.Graphics.ColorToRGB(toTColor(AColor))), 6);
                    // Swaps the byte pairs from BBGGRR to RRGGBB. For clWebORANGE, 42495 is
                    // "00A5FF" from IntToHex, and taking characters 4-5, 2-3, then 0-1 yields
                    // "#FFA500".
                    Result = "#" + Result[4].ToString() + Result[5].ToString() + 
                    Result[2].ToString() + Result[3].ToString() + Result[0].ToString() + 
                    Result[1].ToString();
                }
            }
            return Result;
        }
        //****************************************************************************//
        public static string HTMLColor(TColor AColor, [In, DefaultParameterValue("Color")]string ATag)
        {
            // Builds an attribute fragment with a leading space and an unquoted value. With the
            // default tag, clWebRED gives " Color=#FF0000", clWebTransparent gives "
            // Color=transparent", and clNone gives "", so callers can append the result to a tag
            // without checking.
            string Result;
            // iif is an ordinary method call, so ColorToRGBString always runs, even when its
            // result is thrown away. It returns "" for clNone, so nothing fails.
            Result = global::SWSystem.Units.SWSystem.iif(toTColor(AColor) != Borland.Vcl.TColor.clNone, " " + ATag + "=" + ColorToRGBString(AColor), "");
            return Result;
        } // !HTMLColor		

        private static TIdentMapEntry IdentMapEntry(int Value, string Name)
        {
            // Result starts as the default value and its fields are assigned directly, which works
            // because TIdentMapEntry is a value type; each call returns a fresh entry for the
            // table.
            TIdentMapEntry Result = default(TIdentMapEntry);
            Result.Value = Value;
            Result.Name = Name;
            return Result;
        }

        static IWColor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWColor).TypeHandle);
            // Entries follow the order the constants are declared in. That order fixes the
            // sequence GetIWColorValues reports, and which name wins for shared values: AQUA
            // before CYAN and FUCHSIA before MAGENTA. The first entry maps -1 to
            // "clWebTransparent", so IWColorToIdent(-1) succeeds. Adding a color means adding a
            // constant, an entry here, and raising both this length and the count in
            // GetIWColorValues.
            IWColors = new TIdentMapEntry[143]{
                IdentMapEntry((int)clWebTransparent, "clWebTransparent"),
                IdentMapEntry((int)clWebALICEBLUE, "clWebALICEBLUE"),
                IdentMapEntry((int)clWebANTIQUEWHITE, "clWebANTIQUEWHITE"),
                IdentMapEntry((int)clWebAQUA, "clWebAQUA"),
                IdentMapEntry((int)clWebAQUAMARINE, "clWebAQUAMARINE"),
                IdentMapEntry((int)clWebAZURE, "clWebAZURE"),
                IdentMapEntry((int)clWebBEIGE, "clWebBEIGE"),
                IdentMapEntry((int)clWebBISQUE, "clWebBISQUE"),
                IdentMapEntry((int)clWebBLACK, "clWebBLACK"),
                IdentMapEntry((int)clWebBLANCHEDALMOND, "clWebBLANCHEDALMOND"),
                IdentMapEntry((int)clWebBLUE, "clWebBLUE"),
                IdentMapEntry((int)clWebBLUEVIOLET, "clWebBLUEVIOLET"),
                IdentMapEntry((int)clWebBROWN, "clWebBROWN"),
                IdentMapEntry((int)clWebBURLYWOOD, "clWebBURLYWOOD"),
                IdentMapEntry((int)clWebCADETBLUE, "clWebCADETBLUE"),
                IdentMapEntry((int)clWebCHARTREUSE, "clWebCHARTREUSE"),
                IdentMapEntry((int)clWebCHOCOLATE, "clWebCHOCOLATE"),
                IdentMapEntry((int)clWebCORAL, "clWebCORAL"),
                IdentMapEntry((int)clWebCORNFLOWERBLUE, "clWebCORNFLOWERBLUE"),
                IdentMapEntry((int)clWebCORNSILK, "clWebCORNSILK"),
                IdentMapEntry((int)clWebCRIMSON, "clWebCRIMSON"),
                IdentMapEntry((int)clWebCYAN, "clWebCYAN"),
                IdentMapEntry((int)clWebDARKBLUE, "clWebDARKBLUE"),
                IdentMapEntry((int)clWebDARKCYAN, "clWebDARKCYAN"),
                IdentMapEntry((int)clWebDARKGOLDENROD, "clWebDARKGOLDENROD"),
                IdentMapEntry((int)clWebDARKGRAY, "clWebDARKGRAY"),
                IdentMapEntry((int)clWebDARKGREEN, "clWebDARKGREEN"),
                IdentMapEntry((int)clWebDARKKHAKI, "clWebDARKKHAKI"),
                IdentMapEntry((int)clWebDARKMAGENTA, "clWebDARKMAGENTA"),
                IdentMapEntry((int)clWebDARKOLIVEGREEN, "clWebDARKOLIVEGREEN"),
                IdentMapEntry((int)clWebDARKORANGE, "clWebDARKORANGE"),
                IdentMapEntry((int)clWebDARKORCHID, "clWebDARKORCHID"),
                IdentMapEntry((int)clWebDARKRED, "clWebDARKRED"),
                IdentMapEntry((int)clWebDARKSALMON, "clWebDARKSALMON"),
                IdentMapEntry((int)clWebDARKSEAGREEN, "clWebDARKSEAGREEN"),
                IdentMapEntry((int)clWebDARKSLATEBLUE, "clWebDARKSLATEBLUE"),
                IdentMapEntry((int)clWebDARKSLATEGRAY, "clWebDARKSLATEGRAY"),
                IdentMapEntry((int)clWebDARKTURQUOISE, "clWebDARKTURQUOISE"),
                IdentMapEntry((int)clWebDARKVIOLET, "clWebDARKVIOLET"),
                IdentMapEntry((int)clWebDEEPPINK, "clWebDEEPPINK"),
                IdentMapEntry((int)clWebDEEPSKYBLUE, "clWebDEEPSKYBLUE"),
                IdentMapEntry((int)clWebDIMGRAY, "clWebDIMGRAY"),
                IdentMapEntry((int)clWebDODGERBLUE, "clWebDODGERBLUE"),
                IdentMapEntry((int)clWebFIREBRICK, "clWebFIREBRICK"),
                IdentMapEntry((int)clWebFLORALWHITE, "clWebFLORALWHITE"),
                IdentMapEntry((int)clWebFORESTGREEN, "clWebFORESTGREEN"),
                IdentMapEntry((int)clWebFUCHSIA, "clWebFUCHSIA"),
                IdentMapEntry((int)clWebGAINSBORO, "clWebGAINSBORO"),
                IdentMapEntry((int)clWebGHOSTWHITE, "clWebGHOSTWHITE"),
                IdentMapEntry((int)clWebGOLD, "clWebGOLD"),
                IdentMapEntry((int)clWebGOLDENROD, "clWebGOLDENROD"),
                IdentMapEntry((int)clWebGRAY, "clWebGRAY"),
                IdentMapEntry((int)clWebGREEN, "clWebGREEN"),
                IdentMapEntry((int)clWebGREENYELLOW, "clWebGREENYELLOW"),
                IdentMapEntry((int)clWebHONEYDEW, "clWebHONEYDEW"),
                IdentMapEntry((int)clWebHOTPINK, "clWebHOTPINK"),
                IdentMapEntry((int)clWebINDIANRED, "clWebINDIANRED"),
                IdentMapEntry((int)clWebINDIGO, "clWebINDIGO"),
                IdentMapEntry((int)clWebIVORY, "clWebIVORY"),
                IdentMapEntry((int)clWebKHAKI, "clWebKHAKI"),
                IdentMapEntry((int)clWebLAVENDER, "clWebLAVENDER"),
                IdentMapEntry((int)clWebLAVENDERBLUSH, "clWebLAVENDERBLUSH"),
                IdentMapEntry((int)clWebLAWNGREEN, "clWebLAWNGREEN"),
                IdentMapEntry((int)clWebLEMONCHIFFON, "clWebLEMONCHIFFON"),
                IdentMapEntry((int)clWebLIGHTBLUE, "clWebLIGHTBLUE"),
                IdentMapEntry((int)clWebLIGHTCORAL, "clWebLIGHTCORAL"),
                IdentMapEntry((int)clWebLIGHTCYAN, "clWebLIGHTCYAN"),
                IdentMapEntry((int)clWebLIGHTGOLDENRODYELLOW, "clWebLIGHTGOLDENRODYELLOW"),
                IdentMapEntry((int)clWebLIGHTGREEN, "clWebLIGHTGREEN"),
                IdentMapEntry((int)clWebLIGHTGRAY, "clWebLIGHTGRAY"),
                IdentMapEntry((int)clWebLIGHTPINK, "clWebLIGHTPINK"),
                IdentMapEntry((int)clWebLIGHTSALMON, "clWebLIGHTSALMON"),
                IdentMapEntry((int)clWebLIGHTSEAGREEN, "clWebLIGHTSEAGREEN"),
                IdentMapEntry((int)clWebLIGHTSKYBLUE, "clWebLIGHTSKYBLUE"),
                IdentMapEntry((int)clWebLIGHTSLATEBLUE, "clWebLIGHTSLATEBLUE"),
                IdentMapEntry((int)clWebLIGHTSLATEGRAY, "clWebLIGHTSLATEGRAY"),
                IdentMapEntry((int)clWebLIGHTSTEELBLUE, "clWebLIGHTSTEELBLUE"),
                IdentMapEntry((int)clWebLIGHTYELLOW, "clWebLIGHTYELLOW"),
                IdentMapEntry((int)clWebLIME, "clWebLIME"),
                IdentMapEntry((int)clWebLIMEGREEN, "clWebLIMEGREEN"),
                IdentMapEntry((int)clWebLINEN, "clWebLINEN"),
                IdentMapEntry((int)clWebMAGENTA, "clWebMAGENTA"),
                IdentMapEntry((int)clWebMAROON, "clWebMAROON"),
                IdentMapEntry((int)clWebMEDIUMAQUAMARINE, "clWebMEDIUMAQUAMARINE"),
                IdentMapEntry((int)clWebMEDIUMBLUE, "clWebMEDIUMBLUE"),
                IdentMapEntry((int)clWebMEDIUMORCHID, "clWebMEDIUMORCHID"),
                IdentMapEntry((int)clWebMEDIUMPURPLE, "clWebMEDIUMPURPLE"),
                IdentMapEntry((int)clWebMEDIUMSEAGREEN, "clWebMEDIUMSEAGREEN"),
                IdentMapEntry((int)clWebMEDIUMSLATEBLUE, "clWebMEDIUMSLATEBLUE"),
                IdentMapEntry((int)clWebMEDIUMSPRINGGREEN, "clWebMEDIUMSPRINGGREEN"),
                IdentMapEntry((int)clWebMEDIUMTURQUOISE, "clWebMEDIUMTURQUOISE"),
                IdentMapEntry((int)clWebMEDIUMVIOLETRED, "clWebMEDIUMVIOLETRED"),
                IdentMapEntry((int)clWebMIDNIGHTBLUE, "clWebMIDNIGHTBLUE"),
                IdentMapEntry((int)clWebMINTCREAM, "clWebMINTCREAM"),
                IdentMapEntry((int)clWebMISTYROSE, "clWebMISTYROSE"),
                IdentMapEntry((int)clWebMOCCASIN, "clWebMOCCASIN"),
                IdentMapEntry((int)clWebNAVAJOWHITE, "clWebNAVAJOWHITE"),
                IdentMapEntry((int)clWebNAVY, "clWebNAVY"),
                IdentMapEntry((int)clWebOLDLACE, "clWebOLDLACE"),
                IdentMapEntry((int)clWebOLIVE, "clWebOLIVE"),
                IdentMapEntry((int)clWebOLIVEDRAB, "clWebOLIVEDRAB"),
                IdentMapEntry((int)clWebORANGE, "clWebORANGE"),
                IdentMapEntry((int)clWebORANGERED, "clWebORANGERED"),
                IdentMapEntry((int)clWebORCHID, "clWebORCHID"),
                IdentMapEntry((int)clWebPALEGOLDENROD, "clWebPALEGOLDENROD"),
                IdentMapEntry((int)clWebPALEGREEN, "clWebPALEGREEN"),
                IdentMapEntry((int)clWebPALETURQUOISE, "clWebPALETURQUOISE"),
                IdentMapEntry((int)clWebPALEVIOLETRED, "clWebPALEVIOLETRED"),
                IdentMapEntry((int)clWebPAPAYAWHIP, "clWebPAPAYAWHIP"),
                IdentMapEntry((int)clWebPEACHPUFF, "clWebPEACHPUFF"),
                IdentMapEntry((int)clWebPERU, "clWebPERU"),
                IdentMapEntry((int)clWebPINK, "clWebPINK"),
                IdentMapEntry((int)clWebPLUM, "clWebPLUM"),
                IdentMapEntry((int)clWebPOWDERBLUE, "clWebPOWDERBLUE"),
                IdentMapEntry((int)clWebPURPLE, "clWebPURPLE"),
                IdentMapEntry((int)clWebRED, "clWebRED"),
                IdentMapEntry((int)clWebROSYBROWN, "clWebROSYBROWN"),
                IdentMapEntry((int)clWebROYALBLUE, "clWebROYALBLUE"),
                IdentMapEntry((int)clWebSADDLEBROWN, "clWebSADDLEBROWN"),
                IdentMapEntry((int)clWebSALMON, "clWebSALMON"),
                IdentMapEntry((int)clWebSANDYBROWN, "clWebSANDYBROWN"),
                IdentMapEntry((int)clWebSEAGREEN, "clWebSEAGREEN"),
                IdentMapEntry((int)clWebSEASHELL, "clWebSEASHELL"),
                IdentMapEntry((int)clWebSIENNA, "clWebSIENNA"),
                IdentMapEntry((int)clWebSILVER, "clWebSILVER"),
                IdentMapEntry((int)clWebSKYBLUE, "clWebSKYBLUE"),
                IdentMapEntry((int)clWebSLATEBLUE, "clWebSLATEBLUE"),
                IdentMapEntry((int)clWebSLATEGRAY, "clWebSLATEGRAY"),
                IdentMapEntry((int)clWebSNOW, "clWebSNOW"),
                IdentMapEntry((int)clWebSPRINGGREEN, "clWebSPRINGGREEN"),
                IdentMapEntry((int)clWebSTEELBLUE, "clWebSTEELBLUE"),
                IdentMapEntry((int)clWebTAN, "clWebTAN"),
                IdentMapEntry((int)clWebTEAL, "clWebTEAL"),
                IdentMapEntry((int)clWebTHISTLE, "clWebTHISTLE"),
                IdentMapEntry((int)clWebTOMATO, "clWebTOMATO"),
                IdentMapEntry((int)clWebTURQUOISE, "clWebTURQUOISE"),
                IdentMapEntry((int)clWebVIOLET, "clWebVIOLET"),
                IdentMapEntry((int)clWebVIOLETRED, "clWebVIOLETRED"),
                IdentMapEntry((int)clWebWHEAT, "clWebWHEAT"),
                IdentMapEntry((int)clWebWHITE, "clWebWHITE"),
                IdentMapEntry((int)clWebWHITESMOKE, "clWebWHITESMOKE"),
                IdentMapEntry((int)clWebYELLOW, "clWebYELLOW"),
                IdentMapEntry((int)clWebYELLOWGREEN, "clWebYELLOWGREEN")
            };
        }
        
    }


}
