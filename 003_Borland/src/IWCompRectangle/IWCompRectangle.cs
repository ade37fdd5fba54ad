/*
 * Converts HTML to and from a template form in which an image standing for a form component is
 * written as a {%Name%} placeholder. ConvertFromTemplate expands placeholders whose names are in a
 * component list into IMG tags. ConvertToTemplate collapses IMG tags whose ID equals their derived
 * image name back into placeholders. Both pass the text through a TCopyParser that reads a source
 * stream and writes a destination stream, write their rebuilt pieces with StreamWrite, and decode
 * the destination bytes with the ANSI encoding. Private helpers give Delphi-style 1-based Copy and
 * Delete and a null-tolerant ordinal compare, and CopyPrsr.SetString builds an AnsiString from a
 * byte range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Borland.Vcl.Units;

namespace IWCompRectangle
{
    namespace Units
    {
        public sealed class IWCompRectangle
        {
            /// <summary>
            /// Runs the empty Initialize once, on first access to the class.
            /// </summary>
            static IWCompRectangle()
            {
                Initialize();
            }

            public static void Initialize()
            {
            }
        }
    }
}
namespace Borland.Vcl.Units
{
    public sealed class CopyPrsr
    {
        public const char toEOL = '\u0005';

        /// <summary>
        /// Sets ADest to the ACount bytes of ABuffer that start at AStart (a token of the copy
        /// parser's buffer).
        /// </summary>
        internal static void SetString(ref Borland.Delphi.AnsiString ADest, byte[] ABuffer, int AStart, int ACount)
        {
            // A negative ACount is clamped to zero, giving an empty string; a range running past
            // the end of ABuffer makes Array.Copy throw instead of truncating.
            byte[] LData = new byte[ACount < 0 ? 0 : ACount];
            System.Array.Copy(ABuffer, AStart, LData, 0, LData.Length);
            ADest = new Borland.Delphi.AnsiString(LData);
        }

        static CopyPrsr()
        {
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
namespace IWTemplateProcessing.Units
{
    public sealed class IWTemplateProcessing
    {
        static IWTemplateProcessing()
        {
            Initialize();
        }

        /// <summary>
        /// Walks the template token by token and copies it to the output, replacing each {%Name%}
        /// whose Name is in ACompsOnForm with an IMG tag. Matched names are removed from
        /// ACompsOnForm, so the caller's list is changed and the names still left afterwards are
        /// the components that had no placeholder.
        /// </summary>
        public static string ConvertFromTemplate([System.Runtime.InteropServices.InAttribute()] string ASrc, Borland.Vcl.TStringList ACompsOnForm)
        {
            string RResult = default(string);
            Borland.Vcl.TStringStream Src = default(Borland.Vcl.TStringStream);
            Src = new Borland.Vcl.TStringStream(ASrc);
            try
            {
                Borland.Vcl.TStringStream Dest = default(Borland.Vcl.TStringStream);
                Dest = new Borland.Vcl.TStringStream("");
                try
                {
                    Borland.Vcl.TCopyParser P = default(Borland.Vcl.TCopyParser);
                    P = new Borland.Vcl.TCopyParser(Src, Dest);
                    try
                    {
                        string CompName = default(string);
                        // The loop ends when the parser's current token is '\0'.
                        while (P.Token is not '\0')
                        {

                            if (P.Token == '{')
                            {

                                // Looks one token past '{'; only a following '%' starts a
                                // placeholder, and any other '{' is passed through by the else
                                // branch.
                                if (P.SkipToken(true) == '%')
                                {

                                    P.SkipToken(true);
                                    CompName = P.TokenString();
                                    // With an empty name nothing is written, but the closing '%'
                                    // and '}' are still checked and skipped below.
                                    if ((CompName?.Length ?? 0) > 0)
                                    {
                                        string TmpStr = default(string);
                                        TmpStr = "";
                                        // IndexOf is called again in the lines below rather than
                                        // kept, so the name must stay in the list until the Delete
                                        // at the end of this block.
                                        if (ACompsOnForm.IndexOf(CompName) >= 0)
                                        {
                                            TmpStr = "<IMG ";
                                            // CLASS is written only when an object is attached to
                                            // the list entry; its HTMLName comes from the
                                            // component's base HTML interface.
                                            if (ACompsOnForm.get_Objects(ACompsOnForm.IndexOf(CompName)) is not null)
                                            {
                                                TmpStr = string.Concat(TmpStr, "CLASS=\"", IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(ACompsOnForm.get_Objects(ACompsOnForm.IndexOf(CompName))).HTMLName, "\" ");
                                            }

                                            TmpStr = string.Concat(TmpStr, "ID=\"", CompName, "\" ");
                                            // For example "{%Btn1%}" with Btn1 listed and no
                                            // object gives IMG ID="Btn1" SRC="Btn1.jpg" in angle
                                            // brackets, followed by CRLF.
                                            TmpStr = string.Concat(TmpStr, "SRC=\"", CompName, ".jpg", "\">", "\r\n");
                                            // Removing the entry means a second placeholder with
                                            // the same name finds no match and is written back
                                            // unchanged by the else branch.
                                            ACompsOnForm.Delete(ACompsOnForm.IndexOf(CompName));
                                        }
                                        else
                                        {
                                            // Names not in the list are put back in placeholder
                                            // form, so the output can be converted again later.
                                            TmpStr = ("{%" + (CompName + "%}"));
                                        }

                                        IWUtils.Units.IWUtils.StreamWrite(Dest, TmpStr);
                                    }

                                    // Moves over the closing '%' and '}', checking each one, so
                                    // the loop resumes on the token after the placeholder.
                                    P.SkipToken(true);
                                    P.CheckToken('%');
                                    P.SkipToken(true);
                                    P.CheckToken('}');
                                    P.SkipToken(true);
                                }
                                else
                                {
                                    // The '{' is written explicitly because this branch moved past
                                    // it with SkipToken rather than CopyTokenToOutput.
                                    IWUtils.Units.IWUtils.StreamWrite(Dest, "{");
                                    P.CopyTokenToOutput();
                                    P.SkipToken(true);
                                }

                            }
                            else if (P.Token == '<')
                            {
                                // Same lookahead as for '{': the '<' (and a '/' after it) is
                                // written by hand, then the tag name token is copied.
                                if (P.SkipToken(true) == '/')
                                {
                                    P.SkipToken(true);
                                    IWUtils.Units.IWUtils.StreamWrite(Dest, "</");
                                    P.CopyTokenToOutput();
                                    P.SkipToken(true);
                                }
                                else
                                {
                                    IWUtils.Units.IWUtils.StreamWrite(Dest, "<");
                                    P.CopyTokenToOutput();
                                    P.SkipToken(true);
                                }

                            }
                            else
                            {
                                // Every other token is copied unchanged.
                                P.CopyTokenToOutput();
                                P.SkipToken(true);
                            }

                        }
                        
                    }
                    finally
                    {
                        {
                            // FreeAndNil takes an object by reference, so the parser is routed
                            // through an object-typed temporary and the cleared value is cast
                            // back.
                            object DelphiTempObject = default;
                            DelphiTempObject = P;
                            SysUtils.FreeAndNil(ref DelphiTempObject);
                            P = (Borland.Vcl.TCopyParser)DelphiTempObject;
                        }
                    }

                    // Dest is read after the parser is released but inside Dest's own try, before
                    // its finally frees it; the checked cast throws OverflowException if the
                    // stream size exceeds int.MaxValue.
                    RResult = Borland.Delphi.Units.System.AnsiEncoding.GetString(Dest.Memory, 0, checked((int)Dest.Size));
                    return RResult;
                }
                finally
                {
                    {
                        object DelphiTempObject = default;
                        DelphiTempObject = Dest;
                        SysUtils.FreeAndNil(ref DelphiTempObject);
                        Dest = (Borland.Vcl.TStringStream)DelphiTempObject;
                    }
                }
            }
            finally
            {
                {
                    object DelphiTempObject = default;
                    DelphiTempObject = Src;
                    SysUtils.FreeAndNil(ref DelphiTempObject);
                    Src = (Borland.Vcl.TStringStream)DelphiTempObject;
                }
            }
        }

        internal static string ExtractImageName(string AImageSrc)
        {
            string RResult = default(string);
            AImageSrc = Copy(AImageSrc, 9, AImageSrc?.Length ?? 0);
            // With no rfReplaceAll flag only the first '|' is replaced, which is the drive
            // separator in this URL form.
            AImageSrc = SysUtils.StringReplace(AImageSrc, "|", ":", 0);
            AImageSrc = SysUtils.StringReplace(AImageSrc, "/", "\\", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            AImageSrc = SysUtils.ExtractFileName(AImageSrc);
            // Keeps the text before the first occurrence of the extension: with ".jpg" found at
            // position 5 in "Logo.jpg", it copies 4 characters.
            RResult = Copy(AImageSrc, 1, checked(Borland.Delphi.Units.System.Pos(SysUtils.ExtractFileExt(AImageSrc), AImageSrc) - 1));
            return RResult;
        }

        /// <summary>
        /// Reverse of ConvertFromTemplate. Every tag is read whole and written back rebuilt. An IMG
        /// tag whose ID equals its image name, after the SRC is reduced below, becomes "{%ID%}",
        /// and all other text is copied token by token.
        /// </summary>
        public static string ConvertToTemplate([System.Runtime.InteropServices.InAttribute()] string ASrc, string AWorkPath)
        {
            int x = 0;
            string TmpSrc = default(string);
            // The work path is given forward slashes before it is compared, ignoring case, with
            // the directory part of each SRC value.
            AWorkPath = SysUtils.StringReplace(AWorkPath, "\\", "/", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            Borland.Vcl.TStringStream Src = default(Borland.Vcl.TStringStream);
            Src = new Borland.Vcl.TStringStream(ASrc);
            try
            {
                Borland.Vcl.TStringStream Dest = default(Borland.Vcl.TStringStream);
                Dest = new Borland.Vcl.TStringStream("");
                try
                {
                    Borland.Vcl.TCopyParser P = default(Borland.Vcl.TCopyParser);
                    P = new Borland.Vcl.TCopyParser(Src, Dest);
                    try
                    {
                        string Tag = default(string);
                        string Attrs = default(string);
                        string RestAttrs = default(string);
                        string Attr = default(string);
                        string TmpVal = default(string);
                        string TmpVal_ID = default(string);
                        string TmpVal_SRC = default(string);
                        while (P.Token is not '\0')
                        {

                            if (P.Token == '<')
                            {

                                P.SkipToken(true);
                                Tag = P.TokenString();
                                // Tag gets the token after '<' plus everything SkipToToken returns
                                // up to the '>', and the next SkipToken moves past the '>'.
                                Tag = Tag + P.SkipToToken('>');
                                P.SkipToken(true);
                                // Pos is 1-based. For example "IMG ID=x SRC=y" has its space at 4,
                                // so Attrs is "ID=x SRC=y" and Tag keeps its first 3 characters,
                                // "IMG".
                                x = Borland.Delphi.Units.System.Pos(" ", Tag);
                                if (x > 0)
                                {
                                    Attrs = Copy(Tag, checked(x + 1), int.MaxValue);
                                    Tag = Tag.Substring(0, x - 1);
                                }
                                else
                                {
                                    Attrs = "";
                                }

                                if (SysUtils.AnsiSameText(Tag, "IMG"))
                                {
                                    // Line breaks are removed only from this working copy, and
                                    // Attrs keeps them for the rewrite below. RestAttrs must be
                                    // shortened by each Fetch for this loop to end.
                                    RestAttrs = SysUtils.StringReplace(Attrs, "\r", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
                                    RestAttrs = SysUtils.StringReplace(RestAttrs, "\n", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
                                    TmpVal_ID = "";
                                    TmpVal_SRC = "";
                                    while ((RestAttrs?.Length ?? 0) > 0)
                                    {

                                        // With both a space and an '=' left, the attribute before
                                        // the first space is read in one of two ways; otherwise
                                        // the whole rest is split at '='.
                                        if (SysUtils.AnsiPos(" ", RestAttrs) > 0 && SysUtils.AnsiPos("=", RestAttrs) > 0)
                                        {

                                            // The '=' comes before the first space, so this is a
                                            // name=value pair. A value in single or double quotes
                                            // is read up to the matching quote, so it may contain
                                            // spaces, and an unquoted value ends at the next
                                            // space.
                                            if (SysUtils.AnsiPos("=", RestAttrs) < SysUtils.AnsiPos(" ", RestAttrs))
                                            {
                                                Attr = SWStrings.Units.SWStrings.Fetch(ref RestAttrs, "=", true, true);
                                                if (CompareStr(Copy(RestAttrs, 1, 1), "'") == 0)
                                                {
                                                    Delete(ref RestAttrs, 1, 1);
                                                    TmpVal = SWStrings.Units.SWStrings.Fetch(ref RestAttrs, "'", true, true);
                                                }
                                                else if (CompareStr(Copy(RestAttrs, 1, 1), "\"") == 0)
                                                {
                                                    Delete(ref RestAttrs, 1, 1);
                                                    TmpVal = SWStrings.Units.SWStrings.Fetch(ref RestAttrs, "\"", true, true);
                                                }
                                                else
                                                {
                                                    TmpVal = SWStrings.Units.SWStrings.Fetch(ref RestAttrs, " ", true, true);
                                                }

                                            }
                                            else
                                            {
                                                // The space comes first, so this is a name with no
                                                // value, such as BORDER in "BORDER ID=x".
                                                Attr = SWStrings.Units.SWStrings.Fetch(ref RestAttrs, " ", true, true);
                                                TmpVal = "";
                                            }

                                        }
                                        else
                                        {
                                            // Reached for the last attribute or when no '=' is
                                            // left. The next space-delimited piece is split at
                                            // '=', and a piece with no '=' leaves TmpVal as Fetch
                                            // leaves it.
                                            TmpVal = SWStrings.Units.SWStrings.Fetch(ref RestAttrs, " ", true, true);
                                            Attr = SWStrings.Units.SWStrings.Fetch(ref TmpVal, "=", true, true);
                                        }

                                        // Strips a leading and a trailing double quote that are
                                        // still present, as in the last-attribute case where the
                                        // quotes were not consumed above.
                                        if (CompareStr(Copy(TmpVal, 1, 1), "\"") == 0)
                                        {
                                            Delete(ref TmpVal, 1, 1);
                                        }

                                        if (CompareStr(Copy(TmpVal, TmpVal?.Length ?? 0, 1), "\"") == 0)
                                        {
                                            Delete(ref TmpVal, TmpVal.Length, 1);
                                        }

                                        // ID and SRC are matched ignoring case; if one appears
                                        // more than once, the last occurrence wins.
                                        if (SysUtils.AnsiSameText(Attr, "ID"))
                                        {
                                            TmpVal_ID = TmpVal;
                                        }

                                        if (SysUtils.AnsiSameText(Attr, "SRC"))
                                        {
                                            TmpVal_SRC = TmpVal;
                                        }

                                        // Trimming drops the spaces left between attributes, so
                                        // the next pass starts at a name.
                                        RestAttrs = SysUtils.Trim(RestAttrs);
                                    }

                                    // A file URL is reduced by ExtractImageName. A SRC in the work
                                    // directory loses its path and extension by the same steps,
                                    // and any other SRC is compared as it is.
                                    if (SysUtils.AnsiPos("file:///", TmpVal_SRC) == 1)
                                    {
                                        TmpVal_SRC = IWTemplateProcessing.ExtractImageName(TmpVal_SRC);
                                    }
                                    else if (SysUtils.AnsiSameText(AWorkPath, SysUtils.ExtractFilePath(TmpVal_SRC)))
                                    {
                                        TmpVal_SRC = SysUtils.ExtractFileName(TmpVal_SRC);
                                        TmpVal_SRC = Copy(TmpVal_SRC, 1, checked(Borland.Delphi.Units.System.Pos(SysUtils.ExtractFileExt(TmpVal_SRC), TmpVal_SRC) - 1));
                                    }

                                    if (CompareStr(TmpVal_ID, "") != 0 && CompareStr(TmpVal_ID, TmpVal_SRC) == 0)
                                    {
                                        IWUtils.Units.IWUtils.StreamWrite(Dest, string.Concat("{%", TmpVal_ID, "%}"));
                                    }
                                    else
                                    {
                                        // Non-matching images are rebuilt from Tag and the
                                        // original Attrs. Trim removes the trailing space when
                                        // Attrs is empty, so "<BR>" stays "<BR>".
                                        IWUtils.Units.IWUtils.StreamWrite(Dest, string.Concat("<", SysUtils.Trim(string.Concat(Tag, " ", Attrs)), ">"));
                                    }

                                }
                                else
                                {
                                    IWUtils.Units.IWUtils.StreamWrite(Dest, string.Concat("<", SysUtils.Trim(string.Concat(Tag, " ", Attrs)), ">"));
                                }

                            }
                            else
                            {
                                P.CopyTokenToOutput();
                                P.SkipToken(true);
                            }

                        }
                        
                    }
                    finally
                    {
                        {
                            object DelphiTempObject = default;
                            DelphiTempObject = P;
                            SysUtils.FreeAndNil(ref DelphiTempObject);
                            P = (Borland.Vcl.TCopyParser)DelphiTempObject;
                        }
                    }

                    // Read before Dest's finally frees it; the checked cast throws if the size
                    // does not fit in an int.
                    TmpSrc = Borland.Delphi.Units.System.AnsiEncoding.GetString(Dest.Memory, 0, checked((int)Dest.Size));
                    return TmpSrc;
                }
                finally
                {
                    {
                        object DelphiTempObject = default;
                        DelphiTempObject = Dest;
                        SysUtils.FreeAndNil(ref DelphiTempObject);
                        Dest = (Borland.Vcl.TStringStream)DelphiTempObject;
                    }
                }
            }
            finally
            {
                {
                    object DelphiTempObject = default;
                    DelphiTempObject = Src;
                    SysUtils.FreeAndNil(ref DelphiTempObject);
                    Src = (Borland.Vcl.TStringStream)DelphiTempObject;
                }
            }
        }

        /// <summary>
        /// Delphi-style 1-based Copy that never throws. A null string, an Index past the end or a
        /// Count of zero or less gives "". An Index below 1 is raised to 1, and Count is cut to the
        /// characters that remain. For example Copy("abcdef", 3, 10) gives Substring(2, 4), "cdef".
        /// </summary>
        private static string Copy(string S, int Index, int Count)
        {
            if (S == null || Index > S.Length || Count <= 0)
            {
                return "";
            }

            if (Index < 1)
            {
                Index = 1;
            }

            return S.Substring(Index - 1, System.Math.Min(Count, S.Length - Index + 1));
        }

        /// <summary>
        /// 1-based Delete that leaves S unchanged for null, for an out-of-range Index or for a
        /// non-positive Count. For example Delete("abc", 3, 5) removes min(5, 1) characters,
        /// leaving "ab".
        /// </summary>
        private static void Delete(ref string S, int Index, int Count)
        {
            if (S == null || Index < 1 || Index > S.Length || Count <= 0)
            {
                return;
            }

            S = S.Remove(Index - 1, System.Math.Min(Count, S.Length - Index + 1));
        }

        /// <summary>
        /// Null is treated as empty, and the comparison is ordinal, so it is case-sensitive, unlike
        /// the AnsiSameText checks.
        /// </summary>
        private static int CompareStr(string S1, string S2)
        {
            return string.CompareOrdinal(S1 ?? "", S2 ?? "");
        }

        public static void Initialize()
        {
        }
    }
}
