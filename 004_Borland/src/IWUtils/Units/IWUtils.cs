/*
 * Provides string, stream and path helpers for the web framework. A 1-based, clamping Copy
 * underlies the character-by-character replace routines, and those routines drive both the
 * accented-letter-to-entity conversion and the $body substitution in template merging. Stream
 * output encodes text with the global server controller's Encoding, so that controller must exist
 * before StreamWrite or StreamWriteLn writes anything. Content types come from a fixed extension
 * table with a registry fallback, and the base-36 helpers convert between long values and
 * lowercase digit strings. MergeTemplates splices a page template's head and body into a master
 * template and replaces the caller's page stream with the result.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWException.Units;
using IWGlobal.Units;
using IWResourceStrings.Units;
using IWServerControllerBase.Units;
using IWTypes.Units;
using InException.Units;
using InGlobal.Units;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.SessionState;

namespace IWUtils.Units
{
    public sealed class IWUtils
    {
        public static int FCount;
        /// <summary>
        /// Optional warning callback, null by default; while it is null, Warning discards every
        /// message.
        /// </summary>
        public static IWTypes.TWarningProc GWarningProc;
        public static string DebugEOL;
        public const string GVersion = "9.0.42";
        public const string GBuildDate = "20080530";
        public const char PathDelimiter = '\\';
        public static bool UnitsInitialized;

        /// <summary>
        /// Forces the static constructors of the units this one depends on to run in the listed
        /// order before __initialization. RuntimeHelpers.RunClassConstructor runs a given type's
        /// constructor at most once, so naming a type again has no further effect.
        /// </summary>
        static IWUtils()
        {
            IWUtils.GWarningProc = null;
            IWUtils.UnitsInitialized = false;
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            @__initialization();
        }

        /// <summary>
        /// Delphi-style substring that never throws for out-of-range arguments. AIndex is 1-based
        /// and is raised to 1 when smaller, and ACount is cut to what remains. Null input, or
        /// nothing left to take, yields "". For example, Copy("abc", 0, 5) gives "abc", and
        /// Copy("abc", 4, 1) clamps ACount to 0 and gives "".
        /// </summary>
        private static string Copy(string AValue, int AIndex, int ACount)
        {
            int liLength = (AValue == null) ? 0 : AValue.Length;
            if (AIndex < 1)
            {
                AIndex = 1;
            }
            if (ACount > liLength - AIndex + 1)
            {
                ACount = liLength - AIndex + 1;
            }
            if (ACount <= 0)
            {
                return "";
            }
            return AValue.Substring(AIndex - 1, ACount);
        }

        /// <summary>
        /// Wraps a string in the AnsiString struct that PosIdx takes; MergeTemplates uses it for
        /// each '&gt;' search.
        /// </summary>
        private static Borland.Delphi.AnsiString ToAnsi(string AValue)
        {
            Borland.Delphi.AnsiString result;
            result.Data = Borland.Delphi.Units.System.StringToAnsiString(AValue);
            return result;
        }

        /// <summary>
        /// Replaces each accented Latin-1 letter listed below with its decimal numeric character
        /// reference, making one full IWStringReplace pass per letter. Every other character,
        /// including &amp; and any existing entity, passes through unchanged, so "Café" becomes
        /// "Caf&amp;#233;".
        /// </summary>
        public static string ISOConversions(string AValue)
        {
            string result = IWUtils.IWStringReplace(AValue, "À", "&#192;");
            result = IWUtils.IWStringReplace(result, "Á", "&#193;");
            result = IWUtils.IWStringReplace(result, "Â", "&#194;");
            result = IWUtils.IWStringReplace(result, "Ã", "&#195;");
            result = IWUtils.IWStringReplace(result, "Ä", "&#196;");
            result = IWUtils.IWStringReplace(result, "Å", "&#197;");
            result = IWUtils.IWStringReplace(result, "Æ", "&#198;");
            result = IWUtils.IWStringReplace(result, "Ç", "&#199;");
            result = IWUtils.IWStringReplace(result, "È", "&#200;");
            result = IWUtils.IWStringReplace(result, "É", "&#201;");
            result = IWUtils.IWStringReplace(result, "Ê", "&#202;");
            result = IWUtils.IWStringReplace(result, "Ë", "&#203;");
            result = IWUtils.IWStringReplace(result, "Ì", "&#204;");
            result = IWUtils.IWStringReplace(result, "Í", "&#205;");
            result = IWUtils.IWStringReplace(result, "Î", "&#206;");
            result = IWUtils.IWStringReplace(result, "Ï", "&#207;");
            result = IWUtils.IWStringReplace(result, "Ð", "&#208;");
            result = IWUtils.IWStringReplace(result, "Ñ", "&#209;");
            result = IWUtils.IWStringReplace(result, "Ò", "&#210;");
            result = IWUtils.IWStringReplace(result, "Ó", "&#211;");
            result = IWUtils.IWStringReplace(result, "Ô", "&#212;");
            result = IWUtils.IWStringReplace(result, "Õ", "&#213;");
            result = IWUtils.IWStringReplace(result, "Ö", "&#214;");
            result = IWUtils.IWStringReplace(result, "Ø", "&#216;");
            result = IWUtils.IWStringReplace(result, "Ù", "&#217;");
            result = IWUtils.IWStringReplace(result, "Ú", "&#218;");
            result = IWUtils.IWStringReplace(result, "Û", "&#219;");
            result = IWUtils.IWStringReplace(result, "Ü", "&#220;");
            result = IWUtils.IWStringReplace(result, "Ý", "&#221;");
            result = IWUtils.IWStringReplace(result, "Þ", "&#222;");
            result = IWUtils.IWStringReplace(result, "ß", "&#223;");
            result = IWUtils.IWStringReplace(result, "à", "&#224;");
            result = IWUtils.IWStringReplace(result, "á", "&#225;");
            result = IWUtils.IWStringReplace(result, "â", "&#226;");
            result = IWUtils.IWStringReplace(result, "ã", "&#227;");
            result = IWUtils.IWStringReplace(result, "ä", "&#228;");
            result = IWUtils.IWStringReplace(result, "å", "&#229;");
            result = IWUtils.IWStringReplace(result, "æ", "&#230;");
            result = IWUtils.IWStringReplace(result, "ç", "&#231;");
            result = IWUtils.IWStringReplace(result, "è", "&#232;");
            result = IWUtils.IWStringReplace(result, "é", "&#233;");
            result = IWUtils.IWStringReplace(result, "ê", "&#234;");
            result = IWUtils.IWStringReplace(result, "ë", "&#235;");
            result = IWUtils.IWStringReplace(result, "ì", "&#236;");
            result = IWUtils.IWStringReplace(result, "í", "&#237;");
            result = IWUtils.IWStringReplace(result, "î", "&#238;");
            result = IWUtils.IWStringReplace(result, "ï", "&#239;");
            result = IWUtils.IWStringReplace(result, "ð", "&#240;");
            result = IWUtils.IWStringReplace(result, "ñ", "&#241;");
            result = IWUtils.IWStringReplace(result, "ò", "&#242;");
            result = IWUtils.IWStringReplace(result, "ó", "&#243;");
            result = IWUtils.IWStringReplace(result, "ô", "&#244;");
            result = IWUtils.IWStringReplace(result, "õ", "&#245;");
            result = IWUtils.IWStringReplace(result, "ö", "&#246;");
            result = IWUtils.IWStringReplace(result, "ø", "&#248;");
            result = IWUtils.IWStringReplace(result, "ù", "&#249;");
            result = IWUtils.IWStringReplace(result, "ú", "&#250;");
            result = IWUtils.IWStringReplace(result, "û", "&#251;");
            result = IWUtils.IWStringReplace(result, "ü", "&#252;");
            result = IWUtils.IWStringReplace(result, "ý", "&#253;");
            result = IWUtils.IWStringReplace(result, "þ", "&#254;");
            result = IWUtils.IWStringReplace(result, "ÿ", "&#255;");
            return result;
        }

        /// <summary>
        /// Passes AMsg to GWarningProc only when a handler is installed; otherwise the call does
        /// nothing.
        /// </summary>
        public static void Warning([In] string AMsg)
        {
            if (IWUtils.GWarningProc != null)
            {
                IWUtils.GWarningProc(AMsg);
            }
        }

        /// <summary>
        /// Chooses between two fixed interned strings with iif; the strings come from a runtime
        /// string lookup rather than literals.
        /// </summary>
        public static string BoolToChar([In] bool AValue)
        {
            string result = SWSystem.Units.SWSystem.iif(AValue, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2109194504)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1608112868)));
            return result;
        }

        /// <summary>
        /// Encodes AData with the global server controller's Encoding and writes all of the
        /// resulting bytes. Null or empty data writes nothing and skips the controller lookup; any
        /// other call needs GServerController to be set.
        /// </summary>
        public static void StreamWrite(TStream AStream, [In] string AData)
        {
            if ((((AData == null) ? 0 : ((AData).Length)) > 0))
            {
                byte[] liBytes = IWGlobal.Units.IWGlobal.GServerController.Encoding.GetBytes(AData);
                AStream.WriteBuffer(liBytes, ((liBytes != null ? liBytes.Length : 0)));
            }
        }

        /// <summary>
        /// Appends a fixed interned suffix to AData, which is empty by default, and hands the
        /// combined text to StreamWrite.
        /// </summary>
        public static void StreamWriteLn(TStream AStream, [In][Optional][DefaultParameterValue("")] string AData)
        {
            IWUtils.StreamWrite(AStream, AData + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1271787349)));
        }

        /// <summary>
        /// Maps a file extension, leading dot included, to a MIME type. Known extensions are
        /// matched case-insensitively against a fixed table, so ".Gif" gives "image/gif". Any other
        /// extension is looked up as a registry key, and that key's string value is returned when
        /// non-empty; otherwise the result stays "application/octet-stream".
        /// </summary>
        public static string GetContentType(string AExt)
        {
            TRegistry wobjReg = null;
            string result;
            if (SysUtils.AnsiSameText(AExt, ".JPG") || SysUtils.AnsiSameText(AExt, ".JPEG"))
            {
                result = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1747545942));
            }
            else
            {
                if (SysUtils.AnsiSameText(AExt, ".GIF"))
                {
                    result = "image/gif";
                }
                else
                {
                    if (SysUtils.AnsiSameText(AExt, ".ICO"))
                    {
                        result = "image/x-ico";
                    }
                    else
                    {
                        if (SysUtils.AnsiSameText(AExt, ".HTML") || SysUtils.AnsiSameText(AExt, ".HTM"))
                        {
                            result = "text/html";
                        }
                        else
                        {
                            if (SysUtils.AnsiSameText(AExt, ".JS"))
                            {
                                result = "application/x-javascript";
                            }
                            else
                            {
                                if (SysUtils.AnsiSameText(AExt, ".PDF"))
                                {
                                    result = "application/pdf";
                                }
                                else
                                {
                                    if (SysUtils.AnsiSameText(AExt, ".ZIP"))
                                    {
                                        result = "application/zip";
                                    }
                                    else
                                    {
                                        if (SysUtils.AnsiSameText(AExt, ".EXE"))
                                        {
                                            result = "application/octet-stream";
                                        }
                                        else
                                        {
                                            if (SysUtils.AnsiSameText(AExt, ".CSS"))
                                            {
                                                result = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1828614427));
                                            }
                                            else
                                            {
                                                result = "application/octet-stream";
                                                wobjReg = new TRegistry(131097u);
                                                // The outer finally frees the registry object and
                                                // the inner one closes the opened key, so both are
                                                // released even if ReadString throws.
                                                try
                                                {
                                                    wobjReg.RootKey = 2147483648u;
                                                    if (wobjReg.KeyExists(AExt))
                                                    {
                                                        wobjReg.OpenKeyReadOnly(AExt);
                                                        try
                                                        {
                                                            string ls = wobjReg.ReadString(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 785287711)));
                                                            // CompareOrdinal against "" is positive for any
                                                            // non-empty string, so an empty or absent value
                                                            // keeps the octet-stream default.
                                                            if (System.String.CompareOrdinal(ls, "") > 0)
                                                            {
                                                                result = ls;
                                                            }
                                                        }
                                                        finally
                                                        {
                                                            wobjReg.CloseKey();
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    wobjReg.Free();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the digits from least to most significant; each remainder indexes the lowercase
        /// digit table (the +1 and -1 cancel out) and is prepended. For 100, 100 mod 36 = 28 gives
        /// 's' and 100 div 36 = 2 gives '2', so the result is "2s". Zero and negative values
        /// produce no digits, only the left padding, which is added until the length reaches
        /// ADigits; longer results are never cut.
        /// </summary>
        public static string ToBase36(long AValue, [Optional][DefaultParameterValue(1)] int ADigits)
        {
            int liDigit = 0;
            string result = "";
            while (AValue > 0L)
            {
                liDigit = checked((int)(AValue % 36L + 1L));
                result = "0123456789abcdefghijklmnopqrstuvwxyz"[liDigit - 1].ToString() + result;
                AValue /= 36L;
            }
            while ((((result == null) ? 0 : ((result).Length)) < ADigits))
            {
                result = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1518004165)) + result;
            }
            return result;
        }

        /// <summary>
        /// Reverses ToBase36 case-insensitively: it lowercases first, then for each character
        /// multiplies the total by 36 and adds the character's 0-based position in the digit table.
        /// For example, "2S" gives 2*36+28 = 100. A character outside the table has Pos 0 and adds
        /// -1 instead of failing, and empty input returns 0. The checked block throws
        /// OverflowException once the total leaves the long range.
        /// </summary>
        public static long FromBase36(string AValue)
        {
            checked
            {
                int llPos = 0;
                long result = 0L;
                AValue = SysUtils.LowerCase(AValue);
                int lcv_1 = 1;
                int lcv_2 = ((AValue == null) ? 0 : ((AValue).Length));
                for (llPos = lcv_1; llPos <= lcv_2; llPos++)
                {
                    result *= 36L;
                    result += Borland.Delphi.Units.System.Pos(AValue[llPos - 1].ToString(), "0123456789abcdefghijklmnopqrstuvwxyz") - 1;
                }
                return result;
            }
        }

        /// <summary>
        /// Replaces each non-overlapping occurrence of oldPattern with newPattern, matching
        /// characters ordinally. lj counts the pattern characters matched so far, and a full match
        /// emits newPattern in place of the matched text. A null or empty source returns null. An
        /// empty oldPattern never matches, so every character is copied unchanged.
        /// </summary>
        public static string IWStringReplace(string source, string oldPattern, string newPattern)
        {
            int lj = 0;
            int li = 0;
            string lsTmp = null;
            string result = null;
            lj = 0;
            li = 0;
            int lcv_1 = 0;
            int lcv_2 = ((source == null) ? 0 : ((source).Length)) - 1;
            for (li = lcv_1; li <= lcv_2; li++)
            {
                lsTmp = IWUtils.Copy(source, checked(li + 1), 1);
                if (System.String.CompareOrdinal(lsTmp, IWUtils.Copy(oldPattern, checked(lj + 1), 1)) == 0)
                {
                    lj = checked(lj + 1);
                    if (lj == ((oldPattern == null) ? 0 : ((oldPattern).Length)))
                    {
                        lj = 0;
                        result += newPattern;
                    }
                }
                else
                    if (lj > 0)
                    {
                        // After a partial match fails, only the first character of that partial
                        // match is emitted, and li is rewound so the loop's increment resumes one
                        // past it. For "aab" with pattern "ab", the first 'a' is emitted and the
                        // scan restarts at the second 'a', which then matches, giving "a" followed
                        // by newPattern.
                        result += IWUtils.Copy(source, checked(li - lj + 1), 1);
                        li = checked(li - lj);
                        lj = 0;
                    }
                    else
                    {
                        result += lsTmp;
                    }

            }
            // Flushes a partial match left at the end of source. lcv_2 - lj + 2 is the 1-based
            // start of the last lj characters, so "xya" with pattern "ab" ends by appending "a".
            if (lj > 0)
            {
                result += IWUtils.Copy(source, checked(lcv_2 - lj + 2), lj);
            }
            return result;
        }

        /// <summary>
        /// Uses the same matching, rewinding and tail flush as IWStringReplace, except that each
        /// character pair is compared with SameText instead of ordinally, so "$BODY" in a template
        /// matches the pattern "$body".
        /// </summary>
        public static string IWTextReplace(string source, string oldPattern, string newPattern)
        {
            int lj = 0;
            int li = 0;
            string lsTmp = null;
            string result = null;
            lj = 0;
            li = 0;
            int lcv_1 = 0;
            int lcv_2 = ((source == null) ? 0 : ((source).Length)) - 1;
            for (li = lcv_1; li <= lcv_2; li++)
            {
                lsTmp = IWUtils.Copy(source, checked(li + 1), 1);
                if (SysUtils.SameText(lsTmp, IWUtils.Copy(oldPattern, checked(lj + 1), 1)))
                {
                    lj = checked(lj + 1);
                    if (lj == ((oldPattern == null) ? 0 : ((oldPattern).Length)))
                    {
                        lj = 0;
                        result += newPattern;
                    }
                }
                else
                    if (lj > 0)
                    {
                        result += IWUtils.Copy(source, checked(li - lj + 1), 1);
                        li = checked(li - lj);
                        lj = 0;
                    }
                    else
                    {
                        result += lsTmp;
                    }

            }
            if (lj > 0)
            {
                result += IWUtils.Copy(source, checked(lcv_2 - lj + 2), lj);
            }
            return result;
        }

        /// <summary>
        /// Takes the last character with Copy at index Length, which gives "" for a null or empty
        /// path. When that character differs from a fixed interned string, a fixed interned suffix
        /// is appended.
        /// </summary>
        public static string IncludeURLPathDelimiter(string AURLPath)
        {
            string result = AURLPath;
            if (System.String.CompareOrdinal(IWUtils.Copy(AURLPath, ((AURLPath == null) ? 0 : ((AURLPath).Length)), 1), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 784753011))) != 0)
            {
                result += string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1188948747));
            }
            return result;
        }

        /// <summary>
        /// Returns true when APath starts with a path delimiter, or has a drive followed directly
        /// by a delimiter, as in "C:\data". For a drive-relative path such as "C:data", the drive
        /// letter's 0-based index ('C' - 'A' = 2) goes to a System routine that fills lsPath. APath
        /// is then rewritten as lsPath, a fixed interned string and the text after the drive, and
        /// the method returns true; this is why APath is passed by ref.
        /// </summary>
        public static bool IsAbsolutePath(ref string APath)
        {
            string lsPath = null;
            bool result = SysUtils.IsPathDelimiter(APath, 1) || !string.IsNullOrEmpty(SysUtils.ExtractFileDrive(APath)) && SysUtils.IsPathDelimiter(SysUtils.ExtractFileDir(APath), checked((((SysUtils.ExtractFileDrive(APath) == null) ? 0 : ((SysUtils.ExtractFileDrive(APath)).Length)) + 1)));
            if (!result && !string.IsNullOrEmpty(SysUtils.ExtractFileDrive(APath)))
            {
                if (!SysUtils.IsPathDelimiter(SysUtils.ExtractFileDir(APath), checked((((SysUtils.ExtractFileDrive(APath) == null) ? 0 : ((SysUtils.ExtractFileDrive(APath)).Length)) + 1))))
                {
                    Borland.Delphi.Units.System.__ne2d5f235f60b4e710c6a8c22((byte)(SysUtils.UpperCase(SysUtils.ExtractFileDrive(APath))[0] - 65), ref lsPath);
                    // Passing APath's full length as the count takes the whole remainder, because
                    // Copy clamps the count.
                    APath = lsPath + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 64225151)) + IWUtils.Copy(APath, checked(((SysUtils.ExtractFileDrive(APath) == null) ? 0 : ((SysUtils.ExtractFileDrive(APath)).Length)) + 1), ((APath == null) ? 0 : ((APath).Length)));
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Inserts the page template's head contents into the master's head and replaces every
        /// case-insensitive "$body" in the master with the page's body contents. Both streams are
        /// read in full as 7-bit text, using their Size as the length. The page stream passed in is
        /// freed and replaced by a new TStringStream at position 0; the master stream stays owned
        /// by the caller.
        /// </summary>
        public static void MergeTemplates(ref TStream APageTemplate, [In] TStream AMasterTemplate)
        {
            int lMemberCheckTemp = 0;
            int lEndPosHead = 0;
            int liStartPosHead = 0;
            int libodyStart = 0;
            int libodyEnd = 0;
            string lsPageTemplate = null;
            string lsMasterTemplate = null;
            string lsPageHeader = null;
            string lsPageBody = null;
            TStream APageTemplateTemp = APageTemplate;
            long lMemberCheckTemp1 = APageTemplate.Size;
            // ReadStringFromStream takes an int length, so a stream whose Size does not fit in an
            // int raises an exception instead of being read.
            if (lMemberCheckTemp1 > int.MaxValue || lMemberCheckTemp1 < int.MinValue)
            {
                throw ((Exception)(object)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55());
            }
            lsPageTemplate = InGlobal.Units.InGlobal.ReadStringFromStream(APageTemplateTemp, (int)(lMemberCheckTemp1), InGlobal.TIdEncoding.en7Bit);
            TStream AMasterTemplateTemp = AMasterTemplate;
            long lMemberCheckTemp2 = AMasterTemplate.Size;
            if (lMemberCheckTemp2 > int.MaxValue || lMemberCheckTemp2 < int.MinValue)
            {
                throw ((Exception)(object)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55());
            }
            lsMasterTemplate = InGlobal.Units.InGlobal.ReadStringFromStream(AMasterTemplateTemp, (int)(lMemberCheckTemp2), InGlobal.TIdEncoding.en7Bit);
            // Tags are searched in an uppercased copy, so any casing of <head> matches, and the
            // 1-based positions are reused against the original text. The head contents start one
            // past the first '>' after "<HEAD". For "<html><head><title>", the tag starts at 7,
            // its '>' is at 12, and the contents start at 13.
            liStartPosHead = Borland.Delphi.Units.System.Pos("<HEAD", SysUtils.UpperCase(lsPageTemplate));
            if (liStartPosHead > 0)
            {
                liStartPosHead = checked((int)(InGlobal.Units.InGlobal.PosIdx(IWUtils.ToAnsi(">"), IWUtils.ToAnsi(lsPageTemplate), (uint)liStartPosHead) + 1u));
                lEndPosHead = Borland.Delphi.Units.System.Pos("</HEAD", SysUtils.UpperCase(lsPageTemplate));
                // An opening head tag without a closing one raises. A page with no head tag at all
                // leaves lsPageHeader null, which concatenates as empty text.
                InException.EInException.IfFalse(IWException.EIWException.bt.bfd, (lEndPosHead > 0), "Can't find </HEAD> tag in the template");
                lsPageHeader = IWUtils.Copy(lsPageTemplate, liStartPosHead, checked(lEndPosHead - liStartPosHead));
            }
            // The body is located the same way. A page without <BODY leaves lsPageBody null, so
            // "$body" is replaced with nothing.
            libodyStart = Borland.Delphi.Units.System.Pos("<BODY", SysUtils.UpperCase(lsPageTemplate));
            if (libodyStart > 0)
            {
                libodyStart = checked((int)(InGlobal.Units.InGlobal.PosIdx(IWUtils.ToAnsi(">"), IWUtils.ToAnsi(lsPageTemplate), (uint)libodyStart) + 1u));
                libodyEnd = Borland.Delphi.Units.System.Pos("</BODY", SysUtils.UpperCase(lsPageTemplate));
                InException.EInException.IfFalse(IWException.EIWException.bt.bfd, (libodyEnd > 0), "Can't find </BODY> tag in the template");
                lsPageBody = IWUtils.Copy(lsPageTemplate, libodyStart, checked(libodyEnd - libodyStart));
            }
            // The page header goes just before the master's </HEAD. Without one, the header is
            // wrapped in its own HEAD element and placed right after the master's <HTML ...> tag.
            // With neither tag the position stays 0, so Copy(…, 1, -1) yields "" and Copy(…, 0, …)
            // the whole master, which puts the header at the very start.
            lMemberCheckTemp = Borland.Delphi.Units.System.Pos("</HEAD", SysUtils.UpperCase(lsMasterTemplate));
            if (lMemberCheckTemp == 0)
            {
                lsPageHeader = "<HEAD>" + lsPageHeader + "</HEAD>";
                lMemberCheckTemp = Borland.Delphi.Units.System.Pos("<HTML", SysUtils.UpperCase(lsMasterTemplate));
                if (lMemberCheckTemp > 0)
                {
                    lMemberCheckTemp = checked((int)(InGlobal.Units.InGlobal.PosIdx(IWUtils.ToAnsi(">"), IWUtils.ToAnsi(lsMasterTemplate), (uint)lMemberCheckTemp) + 1u));
                }
            }
            lsMasterTemplate = IWUtils.Copy(lsMasterTemplate, 1, checked(lMemberCheckTemp - 1)) + lsPageHeader + IWUtils.Copy(lsMasterTemplate, lMemberCheckTemp, int.MaxValue);
            lsMasterTemplate = IWUtils.IWTextReplace(lsMasterTemplate, "$body", lsPageBody);
            // The caller's stream object is freed and its reference replaced, so any other
            // reference to the old page stream must not be used afterwards.
            APageTemplate.Free();
            APageTemplate = new TStringStream(lsMasterTemplate);
            APageTemplate.Position = 0L;
        }

        /// <summary>
        /// Empty unit initialization hook, run last by the static constructor.
        /// </summary>
        public static void __initialization()
        {
        }
    }
}
