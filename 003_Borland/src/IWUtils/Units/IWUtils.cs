/*
 * Static helpers for building page output: single-pass string replacement, numeric character
 * references for accented Latin-1 letters, base-36 number text, content-type lookup by file
 * extension, path checks and merging a page template into a master template. IWStringReplace and
 * IWTextReplace do the replacing. ISOConversions chains IWStringReplace calls, and MergeTemplates
 * uses IWTextReplace to put the page body in place of the master's $body marker. StreamWrite
 * encodes text with the shared server controller's encoding, so that controller must exist before
 * any stream write. Warnings go through the static GWarningProc hook, which starts out null.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Security;
using Borland.Vcl;

using IWTypes.Units;
using IWGlobal.Units;

namespace IWUtils.Units
{
    public sealed class IWUtils
    {
        public static int FCount = 0;
        /// <summary>
        /// Callback that Warning forwards messages to; while it is null, warnings are silently
        /// dropped.
        /// </summary>
        public static IWTypes . TWarningProc GWarningProc = null;
        public const string GVersion = "9.0.42";

        public const string GBuildDate = "20080530";
        public static string DebugEOL;
        public const Char PathDelimiter = '\\';

        public static bool UnitsInitialized = false;
        /// <summary>
        /// Rewrites each accented Latin-1 letter from À to ÿ as its decimal numeric character
        /// reference, using one full IWStringReplace pass per letter, so the text is scanned about
        /// sixty times. The order of the passes does not matter, because each inserted reference is
        /// plain ASCII and no later pattern can match it. Codes 215 and 247 have no entry and pass
        /// through unchanged.
        /// </summary>
        public static string ISOConversions( string AValue )
        {
            string Result;
            Result = IWUtils.IWStringReplace( AValue, "À", "&#192;" );
            Result = IWUtils.IWStringReplace( Result, "Á", "&#193;" );
            Result = IWUtils.IWStringReplace( Result, "Â", "&#194;" );
            Result = IWUtils.IWStringReplace( Result, "Ã", "&#195;" );
            Result = IWUtils.IWStringReplace( Result, "Ä", "&#196;" );
            Result = IWUtils.IWStringReplace( Result, "Å", "&#197;" );
            Result = IWUtils.IWStringReplace( Result, "Æ", "&#198;" );
            Result = IWUtils.IWStringReplace( Result, "Ç", "&#199;" );
            Result = IWUtils.IWStringReplace( Result, "È", "&#200;" );
            Result = IWUtils.IWStringReplace( Result, "É", "&#201;" );
            Result = IWUtils.IWStringReplace( Result, "Ê", "&#202;" );
            Result = IWUtils.IWStringReplace( Result, "Ë", "&#203;" );
            Result = IWUtils.IWStringReplace( Result, "Ì", "&#204;" );
            Result = IWUtils.IWStringReplace( Result, "Í", "&#205;" );
            Result = IWUtils.IWStringReplace( Result, "Î", "&#206;" );
            Result = IWUtils.IWStringReplace( Result, "Ï", "&#207;" );
            Result = IWUtils.IWStringReplace( Result, "Ð", "&#208;" );
            Result = IWUtils.IWStringReplace( Result, "Ñ", "&#209;" );
            Result = IWUtils.IWStringReplace( Result, "Ò", "&#210;" );
            Result = IWUtils.IWStringReplace( Result, "Ó", "&#211;" );
            Result = IWUtils.IWStringReplace( Result, "Ô", "&#212;" );
            Result = IWUtils.IWStringReplace( Result, "Õ", "&#213;" );
            Result = IWUtils.IWStringReplace( Result, "Ö", "&#214;" );
            Result = IWUtils.IWStringReplace( Result, "Ø", "&#216;" );
            Result = IWUtils.IWStringReplace( Result, "Ù", "&#217;" );
            Result = IWUtils.IWStringReplace( Result, "Ú", "&#218;" );
            Result = IWUtils.IWStringReplace( Result, "Û", "&#219;" );
            Result = IWUtils.IWStringReplace( Result, "Ü", "&#220;" );
            Result = IWUtils.IWStringReplace( Result, "Ý", "&#221;" );
            Result = IWUtils.IWStringReplace( Result, "Þ", "&#222;" );
            Result = IWUtils.IWStringReplace( Result, "ß", "&#223;" );
            Result = IWUtils.IWStringReplace( Result, "à", "&#224;" );
            Result = IWUtils.IWStringReplace( Result, "á", "&#225;" );
            Result = IWUtils.IWStringReplace( Result, "â", "&#226;" );
            Result = IWUtils.IWStringReplace( Result, "ã", "&#227;" );
            Result = IWUtils.IWStringReplace( Result, "ä", "&#228;" );
            Result = IWUtils.IWStringReplace( Result, "å", "&#229;" );
            Result = IWUtils.IWStringReplace( Result, "æ", "&#230;" );
            Result = IWUtils.IWStringReplace( Result, "ç", "&#231;" );
            Result = IWUtils.IWStringReplace( Result, "è", "&#232;" );
            Result = IWUtils.IWStringReplace( Result, "é", "&#233;" );
            Result = IWUtils.IWStringReplace( Result, "ê", "&#234;" );
            Result = IWUtils.IWStringReplace( Result, "ë", "&#235;" );
            Result = IWUtils.IWStringReplace( Result, "ì", "&#236;" );
            Result = IWUtils.IWStringReplace( Result, "í", "&#237;" );
            Result = IWUtils.IWStringReplace( Result, "î", "&#238;" );
            Result = IWUtils.IWStringReplace( Result, "ï", "&#239;" );
            Result = IWUtils.IWStringReplace( Result, "ð", "&#240;" );
            Result = IWUtils.IWStringReplace( Result, "ñ", "&#241;" );
            Result = IWUtils.IWStringReplace( Result, "ò", "&#242;" );
            Result = IWUtils.IWStringReplace( Result, "ó", "&#243;" );
            Result = IWUtils.IWStringReplace( Result, "ô", "&#244;" );
            Result = IWUtils.IWStringReplace( Result, "õ", "&#245;" );
            Result = IWUtils.IWStringReplace( Result, "ö", "&#246;" );
            Result = IWUtils.IWStringReplace( Result, "ø", "&#248;" );
            Result = IWUtils.IWStringReplace( Result, "ù", "&#249;" );
            Result = IWUtils.IWStringReplace( Result, "ú", "&#250;" );
            Result = IWUtils.IWStringReplace( Result, "û", "&#251;" );
            Result = IWUtils.IWStringReplace( Result, "ü", "&#252;" );
            Result = IWUtils.IWStringReplace( Result, "ý", "&#253;" );
            Result = IWUtils.IWStringReplace( Result, "þ", "&#254;" );
            Result = IWUtils.IWStringReplace( Result, "ÿ", "&#255;" );
            return Result;
        }

        /// <summary>
        /// Hands AMsg to GWarningProc when one is installed; with no handler the call does nothing
        /// and raises nothing.
        /// </summary>
        public static void Warning( [In] string AMsg )
        {
            if ( IWUtils.GWarningProc != null )
            {
                IWUtils.GWarningProc( AMsg );
            }
        }

        /// <summary>
        /// Maps true to "T" and false to "F" through iif.
        /// </summary>
        public static string BoolToChar( [In] bool AValue )
        {
            string Result;
            Result = SWSystem.Units.SWSystem.iif( AValue, "T", "F" );
            return Result;
        }

        /// <summary>
        /// Encodes AData and writes every resulting byte to AStream; null or empty text writes
        /// nothing and leaves the stream untouched.
        /// </summary>
        public static void StreamWrite( TStream AStream, [In] string AData )
        {
            byte[] LBuf;

            if ( ( AData != null ? AData.Length : 0 ) > 0 )
            {
                // GServerController must already be assigned, or this dereference throws.
                LBuf = IWGlobal.Units.IWGlobal.GServerController.Encoding.GetBytes( AData );
                AStream.WriteBuffer( LBuf, LBuf != null ? LBuf.Length : 0 );
            }
        }

        /// <summary>
        /// Appends CR LF before encoding, so with the default empty AData only the line break is
        /// written.
        /// </summary>
        public static void StreamWriteLn( TStream AStream, [In] string AData = "" )
        {
            IWUtils.StreamWrite( AStream, AData + "\r\n" );
        }

        /// <summary>
        /// Compares AExt, leading dot included, against a fixed list without regard to case; for
        /// example ".Jpeg" gives image/jpeg. Any other extension falls back to the Content Type
        /// value stored in the registry under a key named by the extension. When neither gives a
        /// result, application/octet-stream is returned.
        /// </summary>
        public static string GetContentType( string AExt )
        {
            string Result;
            TRegistry LKey;

            if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".JPG" )
              || Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".JPEG" ) )
            {
                Result = "image/jpeg";
            }
            else
            {
                if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".GIF" ) )
                {
                    Result = "image/gif";
                }
                else
                {
                    if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".ICO" ) )
                    {
                        Result = "image/x-ico";
                    }
                    else
                    {
                        if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".HTML" )
                          || Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".HTM" ) )
                        {
                            Result = "text/html";
                        }
                        else
                        {
                            if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".JS" ) )
                            {
                                Result = "application/x-javascript";
                            }
                            else
                            {
                                if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".PDF" ) )
                                {
                                    Result = "application/pdf";
                                }
                                else
                                {
                                    if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".ZIP" ) )
                                    {
                                        Result = "application/zip";
                                    }
                                    else
                                    {
                                        if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".EXE" ) )
                                        {
                                            Result = "application/octet-stream";
                                        }
                                        else
                                        {
                                            if ( Borland.Vcl.Units.SysUtils.AnsiSameText( AExt, ".CSS" ) )
                                            {
                                                Result = "text/css";
                                            }
                                            else
                                            {
                                                // The default is set before the lookup, so a missing
                                                // key or an empty Content Type value still yields
                                                // octet-stream.
                                                Result = "application/octet-stream";
                                                LKey = new TRegistry( 131097 );

                                                try
                                                {
                                                    LKey.RootKey = 2147483648;

                                                    if ( LKey.KeyExists( AExt ) )
                                                    {
                                                        // The key is opened read-only, so the lookup never
                                                        // writes to the registry; the inner finally closes
                                                        // the key whatever ReadString does.
                                                        LKey.OpenKeyReadOnly( AExt );

                                                        try
                                                        {
                                                            string LS = LKey.ReadString( "Content Type" );

                                                            // CompareOrdinal is greater than zero for any
                                                            // non-empty string, so only a non-empty value
                                                            // replaces the default.
                                                            if ( string.CompareOrdinal( LS, "" ) > 0 )
                                                            {
                                                                Result = LS;
                                                            }
                                                        }
                                                        finally
                                                        {
                                                            LKey.CloseKey();
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    // The outer finally frees the registry object even
                                                    // if KeyExists or the read throws.
                                                    Borland.Delphi.TObjectHelper.Free(LKey);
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

            return Result;
        }

        /// <summary>
        /// Builds digits from the least significant upward by repeated division by 36, putting each
        /// new digit in front, then left-pads with zeros to ADigits. Example: 100 gives remainder
        /// 28 ('s') and then 2 ('2'), so "2s"; with ADigits 4 the result is "002s". Zero or a
        /// negative value produces no digits, so the result is ADigits zeros.
        /// </summary>
        public static string ToBase36( long AValue, [DefaultParameterValue( 1 )] int ADigits )
        {
            byte LI;
            string Result = "";

            while ( AValue > 0 )
            {
                // LI holds the remainder plus one and the lookup subtracts it again, so LI-1 is
                // the 0-based digit index; the remainder is 0 to 35, so the byte cast cannot
                // overflow.
                LI = checked( ( byte )( ( ( AValue % 36 ) + 1 ) ) );
                AValue = unchecked( AValue / 36 );
                Result = "0123456789abcdefghijklmnopqrstuvwxyz"[LI - 1] + Result;
            }

            while ( ( Result != null ? Result.Length : 0 ) < ADigits )
            {
                Result = "0" + Result;
            }

            return Result;
        }

        /// <summary>
        /// Reverses ToBase36: lowercases the text, then for each character from the left multiplies
        /// the total by 36 and adds that digit's value. Example: "2S" becomes "2s", giving 0*36+2 =
        /// 2 and then 2*36+28 = 100. Leading zeros add nothing, so "002s" also gives 100.
        /// </summary>
        public static long FromBase36( string AValue )
        {
            int I;
            long Result;

            Result = 0;
            AValue = Borland.Vcl.Units.SysUtils.LowerCase( AValue );
            {
                byte LStep;
                LStep = 1;
                int LLast;
                LLast = ( AValue != null ? AValue.Length : 0 );

                // LStep is fixed at 1, so this is a plain ascending loop over 1-based positions;
                // empty text skips it and returns 0.
                for ( I = 1; LStep > 0 ? I <= LLast : I >= LLast; I += LStep )
                {
                    // Checked arithmetic throws OverflowException once the total leaves the range
                    // of long, as with thirteen 'z' characters.
                    Result = checked( Result * 36 );
                    // Pos is 1-based, so subtracting one turns the character's position in the
                    // digit alphabet into its value 0 to 35.
                    Result = checked( Result +
                      ( Borland.Delphi.Units.System.Pos( AValue[ I - 1 ].ToString(), "0123456789abcdefghijklmnopqrstuvwxyz" ) - 1 ) );
                }
            }
            return Result;
        }

        /// <summary>
        /// Single left-to-right scan that replaces non-overlapping occurrences of oldPattern with
        /// newPattern, comparing characters ordinally. J counts how many pattern characters have
        /// matched so far. Those characters are held back instead of copied, and newPattern is
        /// emitted once J reaches the pattern length. Example: "abcab" with "ab" replaced by "X"
        /// gives "XcX". A null or empty oldPattern copies the source unchanged, and a null source
        /// yields an empty string.
        /// </summary>
        public static string IWStringReplace( string source, string oldPattern, string newPattern )
        {
            string Result;
            int I, J, LSRH, LPINh;

            I = 0;
            J = 0;
            Result = "";
            // Last valid index; it is -1 for a null or empty source, which skips the loop.
            LSRH = ( source != null ? source.Length : 0 ) - 1;
            LPINh = ( oldPattern != null ? oldPattern.Length : 0 );

            {
                int LLast, LIndex;
                LLast = LSRH;
                for ( LIndex = 0; LIndex <= LLast; ++LIndex )
                {
                    I = LIndex;
                    string LC = source[ I ].ToString();

                    if ( LPINh > 0 && string.CompareOrdinal( LC, oldPattern[ J ].ToString() ) == 0 )
                    {
                        ++J;

                        if ( J == LPINh )
                        {
                            J = 0;
                            Result += newPattern;
                        }
                    }
                    else
                    {
                        // A mismatch after a partial match emits the held-back characters together
                        // with the current one, taken from source starting J positions back, and
                        // resets J.
                        if ( J > 0 )
                        {
                            Result += source.Substring( I - J, J + 1 );
                            J = 0;
                        }
                        else
                        {
                            Result += LC;
                        }
                    }
                }
            }

            // A partial match still pending at the end is copied out as the last J characters of
            // source, so a trailing prefix of the pattern is not lost.
            if ( J > 0 )
            {
                Result += source.Substring( source.Length - J );
            }

            return Result;
        }

        /// <summary>
        /// Same scan as IWStringReplace, but characters are compared with SameText, so matching
        /// ignores case while newPattern is inserted exactly as given; MergeTemplates relies on
        /// this to find $body written in any case.
        /// </summary>
        public static string IWTextReplace( string source, string oldPattern, string newPattern )
        {
            string Result;
            int I, J, LSRH, LPINh;

            I = 0;
            J = 0;
            Result = "";
            LSRH = ( source != null ? source.Length : 0 ) - 1;
            LPINh = ( oldPattern != null ? oldPattern.Length : 0 );

            {
                int LLast, LIndex;
                LLast = LSRH;
                for ( LIndex = 0; LIndex <= LLast; ++LIndex )
                {
                    I = LIndex;
                    string LC = source[ I ].ToString();

                    if ( LPINh > 0 && Borland.Vcl.Units.SysUtils.SameText( LC, oldPattern[ J ].ToString() ) )
                    {
                        ++J;

                        if ( J == LPINh )
                        {
                            J = 0;
                            Result += newPattern;
                        }
                    }
                    else
                    {
                        if ( J > 0 )
                        {
                            Result += source.Substring( I - J, J + 1 );
                            J = 0;
                        }
                        else
                        {
                            Result += LC;
                        }
                    }
                }
            }

            if ( J > 0 )
            {
                Result += source.Substring( source.Length - J );
            }

            return Result;
        }

        /// <summary>
        /// Appends '/' unless the path already ends with one; null or empty input becomes "/",
        /// because concatenation treats null as empty.
        /// </summary>
        public static string IncludeURLPathDelimiter( string AURLPath )
        {
            string Result;
            Result = AURLPath;

            if ( AURLPath == null || AURLPath.Length == 0 || AURLPath[ AURLPath.Length - 1 ] != '/' )
            {
                Result += "/";
            }

            return Result;
        }

        /// <summary>
        /// Treats a path as absolute when it starts with a path delimiter, or when its drive part
        /// is followed directly by a delimiter, as in C:\dir. A path with a drive but no delimiter
        /// after it, as in C:dir, is rewritten through the ref parameter. The new value is that
        /// drive's current directory, a backslash and the text after the drive, and the path then
        /// also counts as absolute. Anything else, such as dir\file, returns false and leaves APath
        /// unchanged.
        /// </summary>
        public static bool IsAbsolutePath( ref string APath )
        {
            string LH = null;
            bool Result;

            if
            (
              Borland.Vcl.Units.SysUtils.IsPathDelimiter( APath, 1 )
              || ( !string.IsNullOrEmpty( Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ) ) && Borland.Vcl.Units.SysUtils.IsPathDelimiter( Borland.Vcl.Units.SysUtils.ExtractFileDir( APath ), ( Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ) != null ? Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ).Length : 0 ) + 1 ) )
            )
            {
                Result = true;
            }
            else
            {
                Result = false;
            }

            if ( ! Result && !string.IsNullOrEmpty( Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ) ) && ! Borland.Vcl.Units.SysUtils.IsPathDelimiter( Borland.Vcl.Units.SysUtils.ExtractFileDir( APath ), ( Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ) != null ? Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ).Length : 0 ) + 1 ) )
            {
                // The uppercased drive letter is turned into a drive number for GetDir, which
                // fills LH with that drive's current directory.
                Borland.Delphi.Units.System.GetDir( checked( ( byte )( Borland.Vcl.Units.SysUtils.UpperCase( Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ) )[ 0 ] - 65 ) ), ref LH );

                APath = LH + "\\" +
                  APath.Substring(
                    Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ) != null
                      ? Borland.Vcl.Units.SysUtils.ExtractFileDrive( APath ).Length : 0
                  );

                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// Puts the page's HEAD contents into the master's head and the page's BODY contents in
        /// place of the master's $body marker. APageTemplate is then freed and replaced by a new
        /// string stream holding the result, positioned at 0. Tag searches ignore case because they
        /// run on uppercased copies, and both streams are read as 7-bit text.
        /// </summary>
        public static void MergeTemplates( ref TStream APageTemplate, [In] TStream AMasterTemplate )
        {
            TStream LTmpStream;
            int LI, LSHEAD, LEHEAD;
            string LPage, LMaster, LHEAD = null, LBODY = null;
            LTmpStream = APageTemplate;
            int LPageSize;
            LPageSize = checked( ( int )APageTemplate.Size );
            LPage = InGlobal.Units.InGlobal.ReadStringFromStream( LTmpStream, LPageSize, InGlobal.TIdEncoding.en7Bit );

            LTmpStream = AMasterTemplate;
            int LMasterSize;
            LMasterSize = checked( ( int )AMasterTemplate.Size );
            LMaster = InGlobal.Units.InGlobal.ReadStringFromStream( LTmpStream, LMasterSize, InGlobal.TIdEncoding.en7Bit );

            // Pos is 1-based. For the page "<head>x</head>", LI is 1 and the '>' closing the
            // opening tag is at 6, so LSHEAD is 7. LEHEAD is 8, and Substring(6, 1) yields "x".
            // Attributes inside the opening tag are skipped because the search for '>' starts at
            // the tag.
            LI = Borland.Delphi.Units.System.Pos( "<HEAD", Borland.Vcl.Units.SysUtils.UpperCase( LPage ) );

            if ( LI > 0 )
            {
                Borland.Delphi.AnsiString LCloseChar;
                LCloseChar.Data = new byte[] {
                        ( byte ) ('>')};
                Borland.Delphi.AnsiString LText;
                LText.Data = System.Text.Encoding.Default.GetBytes( LPage );
                LSHEAD = checked( ( int )( InGlobal.Units.InGlobal.PosIdx( LCloseChar, LText, ( uint )LI ) + 1 ) );
                LEHEAD = Borland.Delphi.Units.System.Pos( "</HEAD", Borland.Vcl.Units.SysUtils.UpperCase( LPage ) );
                // An opening HEAD tag without a closing one raises EIWException with this message
                // instead of slicing at an invalid position.
                InException.EInException.IfFalse( IWException.EIWException.__ClassType.Instance, LEHEAD > 0, "Can't find </HEAD> tag in the template" );
                LHEAD = LPage.Substring( LSHEAD - 1, LEHEAD - LSHEAD );
            }

            // LSHEAD and LEHEAD are reused for the body's start and end. A page without BODY
            // leaves LBODY null, so the later $body replacement just removes the marker.
            LI = Borland.Delphi.Units.System.Pos( "<BODY", Borland.Vcl.Units.SysUtils.UpperCase( LPage ) );

            if ( LI > 0 )
            {
                Borland.Delphi.AnsiString LCloseChar;
                LCloseChar.Data = new byte[] {
                        ( byte ) ('>')};
                Borland.Delphi.AnsiString LText;
                LText.Data = System.Text.Encoding.Default.GetBytes( LPage );
                LSHEAD = checked( ( int )( InGlobal.Units.InGlobal.PosIdx( LCloseChar, LText, ( uint )LI ) + 1 ) );
                LEHEAD = Borland.Delphi.Units.System.Pos( "</BODY", Borland.Vcl.Units.SysUtils.UpperCase( LPage ) );
                InException.EInException.IfFalse( IWException.EIWException.__ClassType.Instance, LEHEAD > 0, "Can't find </BODY> tag in the template" );
                LBODY = LPage.Substring( LSHEAD - 1, LEHEAD - LSHEAD );
            }

            // The head text goes just before the master's </HEAD, so any head content the master
            // already has comes first.
            LEHEAD = Borland.Delphi.Units.System.Pos( "</HEAD", Borland.Vcl.Units.SysUtils.UpperCase( LMaster ) );

            // With no </HEAD in the master, the page head is wrapped in its own HEAD element and
            // placed right after the master's opening HTML tag. If the master has neither tag,
            // LEHEAD stays 0 and the head goes at the very start.
            if ( LEHEAD == 0 )
            {
                LHEAD = "<HEAD>" + LHEAD + "</HEAD>";
                LEHEAD = Borland.Delphi.Units.System.Pos( "<HTML",
              Borland.Vcl.Units.SysUtils.UpperCase( LMaster ) );

                if ( LEHEAD > 0 )
                {
                    Borland.Delphi.AnsiString LCloseChar;
                    LCloseChar.Data = new byte[] {
                            ( byte ) ('>')};
                    Borland.Delphi.AnsiString LText;
                    LText.Data = System.Text.Encoding.Default.GetBytes( LMaster );
                    LEHEAD = checked( ( int )( InGlobal.Units.InGlobal.PosIdx( LCloseChar, LText, ( uint )LEHEAD ) + 1 ) );
                }
            }

            // LEHEAD-1 turns the 1-based position into a count of leading master characters to
            // keep, and Max keeps that count from going negative in the 0 case.
            LPage = LMaster.Substring( 0, System.Math.Max( LEHEAD - 1, 0 ) ) + LHEAD + LMaster.Substring( System.Math.Max( LEHEAD - 1, 0 ) );
            LPage = IWUtils.IWTextReplace( LPage, "$body", LBODY );
            // The caller's stream is freed and the ref parameter now points to a new stream, so
            // the caller must not go on using the old reference.
            APageTemplate.Free();
            APageTemplate = new Borland.Vcl.TStringStream( LPage );
            APageTemplate.Position = 0;
        }
    }
}
