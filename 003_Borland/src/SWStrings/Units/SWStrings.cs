/*
 * String helpers that work with 1-based positions and clamp out-of-range arguments. The private
 * Copy and Delete take 1-based positions and silently clamp or ignore bad ranges. Most public
 * helpers build on them together with the library's Pos, which returns a 1-based position or 0
 * when nothing is found. The helpers split and join comma lists, cut text around delimiters, trim
 * or filter characters, and drop empty lines from a TStrings. FilterCharsText builds its filter
 * once, in a static field shared by every call.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;

namespace SWStrings.Units
{
    public sealed class SWStrings
    {

        /// <summary>
        /// Built on the first FilterCharsText call and reused afterwards. It holds the 96
        /// characters with codes 32 through 127, each stored at index code minus 32.
        /// </summary>
        internal static string gsTextFilter;

        static SWStrings()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialization();
        }

        /// <summary>
        /// Returns a 1-based substring with clamping: an Index below 1 counts as 1, and Count is
        /// cut to what remains. Example: Copy("abc", 2, 10) gives "bc", while Copy("abc", 4, 1) or
        /// any Count of 0 or less gives "". A null S has length 0 and yields "".
        /// </summary>
        private static string Copy(string S, int Index, int Count)
        {
            int length = S != null ? S.Length : 0;
            if (Index < 1)
            {
                Index = 1;
            }
            if (Count <= 0 || Index > length)
            {
                return "";
            }
            if (Count > length - Index + 1)
            {
                Count = length - Index + 1;
            }
            return S.Substring(Index - 1, Count);
        }

        /// <summary>
        /// Removes characters using a 1-based Index. S is left unchanged when Index is outside 1 to
        /// length or Count is not positive, and an overlong Count removes through the end. Example:
        /// "abcd" with Index 3 and Count 10 becomes "ab".
        /// </summary>
        private static void Delete(ref string S, int Index, int Count)
        {
            int length = S != null ? S.Length : 0;
            if (Index < 1 || Index > length || Count <= 0)
            {
                return;
            }
            if (Count > length - Index + 1)
            {
                Count = length - Index + 1;
            }
            S = S.Remove(Index - 1, Count);
        }

        /// <summary>
        /// Unlike Copy and Delete, Index here is 0-based. The string is rebuilt from a char array
        /// because strings are immutable.
        /// </summary>
        private static void SetChar(ref string S, int Index, char Value)
        {
            char[] chars = S.ToCharArray();
            chars[Index] = Value;
            S = new string(chars);
        }

        public static string ElimNullChars(/*const*/ string AData)
        {
            string result = AData;

            // Each pass searches again from the start and removes one null character, so a string
            // with n nulls takes n+1 searches.
            int Loc = Borland.Delphi.Units.System.Pos("\0", result);
            while (Loc != 0)
            {
                Delete(ref result, Loc, 1);
                Loc = Borland.Delphi.Units.System.Pos("\0", result);
            }

            return result;
        }

        public static string LastChar(/*const*/ string AValue)
        {
            // Copies one character at position length. For an empty string the index is clamped to
            // 1, which is past the end, so the result is "".
            return Copy(AValue, AValue != null ? AValue.Length : 0, 1);
        }

        public static string InvParseCommaString(TStrings slst)
        {
            string s = "";
            int First = 0;

            int I = slst.Count - 1;
            int Inner = First;
            if (I >= Inner)
            {
                I++;
                do
                {
                    s = s + slst.get_Strings(Inner) + ",";
                    Inner++;
                } while (!(Inner == I));
            }
            // remove trailing comma.
            s = Copy(s, 1, (s != null ? s.Length : 0) - 1);

            return s;
        }

        /// <summary>
        /// Clears slst, then splits strIn on commas. A comma inside the first pair of double quotes
        /// does not split, and the quotes stay in the item. Each item is trimmed and empty items
        /// are dropped. Example: a, "b,c" ,,d gives a, "b,c" and d.
        /// </summary>
        public static void ParseCommaString(TStrings slst, /*const*/ string strIn)
        {

            int iLength;
            int quoteCount = 0;

            int i1 = 1, StrOneLen = strIn != null ? strIn.Length : 0;
            slst.Clear();

            if (i1 <= StrOneLen)
            {
                do
                {
                    // pluck the first string.
                    int start = i1;
                    iLength = start;
                    if (i1 <= StrOneLen)
                    {
                        do
                        {
                            if (strIn[i1 - 1] == '"')
                            {
                                quoteCount++;
                            }
                            // quoteCount restarts at 0 for each item, so a comma splits unless
                            // exactly one quote has been seen so far. After a closing quote the
                            // count is 2 and commas split again.
                            if (strIn[i1 - 1] == ',' && quoteCount != 1)
                            {
                                break;
                            }
                            iLength++;
                            i1++;
                        } while (!(i1 > StrOneLen));
                    }
                    var strOut = Borland.Vcl.Units.SysUtils.Trim(Copy(strIn, start, iLength - start));
                    if (!string.IsNullOrEmpty(strOut))
                    {
                        slst.Add(strOut);
                    }
                    // iLength stops at the comma's position, so resuming one past it skips the
                    // delimiter.
                    i1 = iLength + 1;
                    quoteCount = 0;
                } while (!(i1 > StrOneLen));
            }
        }

        /// <summary>
        /// Returns the text between the first psStart and the first psEnd after it, or "" when
        /// either is missing. Example with "a[bc]d", "[" and "]": vnPos1 is 2, "]" sits at 3 in
        /// "bc]d" so vnPos2 is 5, and copying from 3 for 5-2-1 characters gives "bc".
        /// </summary>
        public static string Pluck(/*const*/ string psSearchIn, string psStart, string psEnd, /*const*/ bool pbIgnoreCase)
        {
            string result;
            string vLCSearchIn;

            // With pbIgnoreCase only the search copies are upper-cased. The result is cut from the
            // original psSearchIn, so it keeps its case.
            if (pbIgnoreCase)
            {
                vLCSearchIn = SysUtils.UpperCase(psSearchIn);
                psStart = SysUtils.UpperCase(psStart);
                psEnd = SysUtils.UpperCase(psEnd);
            }
            else
            {
                vLCSearchIn = psSearchIn;
            }
            result = "";
            var vnPos1 = Borland.Delphi.Units.System.Pos(psStart, vLCSearchIn);
            var vnPos2 = Borland.Delphi.Units.System.Pos(psEnd, Copy(vLCSearchIn, vnPos1 + (psStart != null ? psStart.Length : 0), int.MaxValue)) + vnPos1;
            // When psEnd is absent its Pos is 0, which leaves vnPos2 equal to vnPos1, and this
            // test rejects that case.
            if (vnPos1 > 0 && vnPos2 > vnPos1)
            {
                result = Copy(psSearchIn, vnPos1 + (psStart != null ? psStart.Length : 0), vnPos2 - vnPos1 - 1);
            }

            return result;
        }

        public static string AddBackSlash(/*const*/ string S)
        {
            string result;

            result = S;
            // An empty or null S yields a single backslash. A string that already ends in a
            // backslash is returned unchanged.
            if (Copy(result, result != null ? result.Length : 0, 1) != "\\")
            {
                result = result + "\\";
            }
            return result;
        }

        /// <summary>
        /// Returns the text before the first asDelim. When ADelete is set, that text and the
        /// delimiter are also removed from s1: "GET /x" returns "GET" and leaves "/x". With no
        /// delimiter the whole s1 is returned, and s1 becomes "" if ADelete is set.
        /// </summary>
        public static string Fetch(ref string s1, /*const*/ string asDelim = " ", /*const*/ bool ADelete = true, /*const*/ bool ACaseSensitive = true)
        {
            int I;
            string sIDelim;
            string sS1;
            string Result;

            if (!ACaseSensitive)
            {
                sIDelim = SysUtils.UpperCase(asDelim);
                sS1 = SysUtils.UpperCase(s1);
            }
            else
            {
                sIDelim = asDelim;
                sS1 = s1;
            }

            I = Borland.Delphi.Units.System.Pos(sIDelim, sS1);
            if (I == 0)
            {
                Result = s1;
                if (ADelete)
                {
                    s1 = "";
                }
            }
            else
            {
                Result = Copy(s1, 1, I - 1);
                if (ADelete)
                {
                    Delete(ref s1, 1, I + (sIDelim != null ? sIDelim.Length : 0) - 1);
                }
            }

            return Result;
        }

        /// <summary>
        /// Strips characters with codes below 33, meaning control characters and space, from both
        /// ends. An all-blank string becomes "", and null comes back as null.
        /// </summary>
        public static string TrimWhiteSpace(/*const*/ string psString)
        {
            var lsString = psString;
            while ((lsString != null ? lsString.Length : 0) > 0)
            {
                if (lsString[0] < 33)
                {
                    Delete(ref lsString, 1, 1);
                }
                else
                {
                    break;
                }
            }
            while ((lsString != null ? lsString.Length : 0) > 0)
            {
                if (lsString[lsString.Length - 1] < 33)
                {
                    lsString = lsString.Substring(0, (lsString != null ? lsString.Length : 0) - 1);
                }
                else
                {
                    break;
                }
            }
            return lsString;
        }

        public static string FilterCharsAlphaNumeric(/*const*/ string AInput)
        {
            // The filter lists letters, digits and space, so punctuation and every other character
            // are removed.
            return SWStrings.FilterChars(AInput, "ABCDDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890 ");
        }

        public static string FilterChars(/*const*/ string AInput, /*const*/ string AFilter)
        {
            string result = AInput;
            int I = AInput != null ? AInput.Length : 0;

            // Walks from the last character to the first, so removing a character never shifts one
            // that has yet to be checked.
            if (I >= 1)
            {
                do
                {
                    if (Borland.Delphi.Units.System.Pos(result[I - 1].ToString(), AFilter) == 0)
                    {
                        Delete(ref result, I, 1);
                    }
                    I--;
                } while (!(I == 0));
            }
            return result;
        }

        //This function uses gsTextFilter it is not Thread safe.
        //it is however fast. Use only in non threaded environments on freshly created strings.
        public static string FilterCharsText(/*const*/ string AInput)
        {
            int J;
            // Runs only while gsTextFilter is null or empty. The first pass pads it to 96 spaces,
            // and each pass writes the character with code J at index J-32.
            if ((gsTextFilter != null ? gsTextFilter.Length : 0) == 0)
            {
                J = 32;
                do
                {
                    if (gsTextFilter == null)
                        gsTextFilter = string.Empty;

                    if (96 > gsTextFilter.Length)
                        gsTextFilter = gsTextFilter.PadRight(96);
                    else
                        gsTextFilter = gsTextFilter.Substring(0, 96);

                    SetChar(ref gsTextFilter, (J - 31) - 1, (char)J);

                    J++;
                } while (!(J == 128));
            }
            var result = SWStrings.FilterChars(AInput, gsTextFilter);
            return result;
        }

        public static void RemoveTrailingEmptyLines(TStrings AStrings)
        {
            if (AStrings.Count > 0)
            {
                // The last line is read again after each delete, and the loop breaks once the list
                // is empty so Count-1 is never used on an empty list.
                while (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AStrings.get_Strings(AStrings.Count - 1))))
                {
                    AStrings.Delete(AStrings.Count - 1);
                    if (AStrings.Count == 0)
                    {
                        break;
                    }
                }
            }
        }

        public static void RemoveEmptyLines(TStrings AStrings)
        {
            // Indexes run downward from Count-1 to 0, so deleting a line never shifts lines still
            // to be checked. An empty list skips the loop.
            int I = AStrings.Count - 1; int First = 0;
            if (I >= First)
            {
                do
                {
                    if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AStrings.get_Strings(I))))
                    {
                        AStrings.Delete(I);
                    }
                    I--;
                } while (!(I == First - 1));
            }
        }

        public static AnsiString AnsiToUtf8(/*const*/ string S)
        {
            // Thin wrapper over UTF8Encode, paired with Utf8ToAnsi, which calls UTF8Decode.
            return Borland.Delphi.Units.System.UTF8Encode(S);
        }

        public static string Utf8ToAnsi(/*const*/ AnsiString S)
        {
            return Borland.Delphi.Units.System.UTF8Decode(S);
        }

        public static void Initialization() { }
    }
}
