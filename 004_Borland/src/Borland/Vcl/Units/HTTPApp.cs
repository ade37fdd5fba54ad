namespace Borland.Vcl.Units
{
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Web;
    using Borland.Delphi;
    using Borland.Vcl;

    public sealed partial class HTTPApp
    {
        public const string sDateFormat = "\"%s\", dd \"%s\" yyyy hh:mm:ss";
        public const byte MAX_STRINGS = 12;
        public const byte MAX_INTEGERS = 1;
        public const byte MAX_DATETIMES = 3;

        internal static TClassList contentParsers;

        internal static readonly string[] MonthNames = { string.Intern(EncryptedStrings.Get("", 53189973)), string.Intern(EncryptedStrings.Get("", 1098989461)), string.Intern(EncryptedStrings.Get("", 450664490)), string.Intern(EncryptedStrings.Get("", 1664600712)), string.Intern(EncryptedStrings.Get("", 2084630232)), string.Intern(EncryptedStrings.Get("", 1142768246)), string.Intern(EncryptedStrings.Get("", 1823366616)), string.Intern(EncryptedStrings.Get("", 1400840675)), string.Intern(EncryptedStrings.Get("", 1258604716)), string.Intern(EncryptedStrings.Get("", 1572455318)), string.Intern(EncryptedStrings.Get("", 1614584992)), string.Intern(EncryptedStrings.Get("", 1630723184)) };
        internal static readonly string[] DayNames = { string.Intern(EncryptedStrings.Get("", 2036095762)), string.Intern(EncryptedStrings.Get("", 1277032464)), string.Intern(EncryptedStrings.Get("", 949558171)), string.Intern(EncryptedStrings.Get("", 770783545)), string.Intern(EncryptedStrings.Get("", 1573312478)), string.Intern(EncryptedStrings.Get("", 1484004733)), string.Intern(EncryptedStrings.Get("", 284762265)) };

        static HTTPApp()
        {
            cck();
        }

        internal static TClassList GetContentParsers()
        {
            if (contentParsers == null)
            {
                contentParsers = new TClassList();
            }
            return contentParsers;
        }

        public static void RegisterContentParser(TAbstractContentParser.az AClass)
        {
            GetContentParsers().Add(AClass);
        }

        internal static bool DispatchHandler(object sender, IWebDispatch dispatch, TWebRequest request, TWebResponse response, bool doDefault)
        {
            bool handled = false;
            if (dispatch.Enabled)
            {
                if ((dispatch.MethodType == TMethodType.mtAny) || (dispatch.MethodType == request.MethodType))
                {
                    if (dispatch.Mask.Matches(request.InternalPathInfo))
                    {
                        handled = dispatch.DispatchRequest(sender, request, response);
                    }
                }
            }
            return handled;
        }

        public static string HTTPEncode([In] string AStr)
        {
            string encoded = HttpUtility.UrlEncode(AStr);
            return encoded;
        }

        public static string HTMLEncode([In] string AStr)
        {
            int length = AStr == null ? 0 : AStr.Length;
            string result = Resize(null, length);
            int target = 1;
            for (int source = 1; source <= length; source++)
            {
                char current = AStr[source - 1];
                switch (current)
                {
                    case '&':
                        WriteText(ref result, target, "&amp;");
                        target = target + 4;
                        break;
                    case '<':
                        WriteText(ref result, target, "&lt;");
                        target = target + 3;
                        break;
                    case '>':
                        WriteText(ref result, target, "&gt;");
                        target = target + 3;
                        break;
                    case '"':
                        WriteText(ref result, target, "&quot;");
                        target = target + 5;
                        break;
                    default:
                        SetChar(ref result, target - 1, current);
                        break;
                }
                target = target + 1;
            }
            return Resize(result, target - 1);
        }

        public static string HTMLDecode([In] string AStr)
        {
            int length = AStr == null ? 0 : AStr.Length;
            string result = Resize(null, length);
            int source = 1;
            int target = 1;
            try
            {
                for (; CharAt(AStr, source) != '\0'; target++, source++)
                {
                    if (CharAt(AStr, source) == '&')
                    {
                        source = source + 1;
                        switch (CharAt(AStr, source))
                        {
                            case 'a':
                                if (PeekText(AStr, source + 1, 3) != string.Intern(EncryptedStrings.Get("", 1267954511)))
                                {
                                    continue;
                                }
                                source = source + 3;
                                SetChar(ref result, target - 1, '&');
                                continue;
                            case 'g':
                            case 'l':
                                if (PeekText(AStr, source + 1, 2) != string.Intern(EncryptedStrings.Get("", 267155962)))
                                {
                                    continue;
                                }
                                if (CharAt(AStr, source) == 'l')
                                {
                                    SetChar(ref result, target - 1, '<');
                                }
                                else
                                {
                                    SetChar(ref result, target - 1, '>');
                                }
                                source = source + 2;
                                while (CharAt(AStr, source) != ';' && CharAt(AStr, source) != '\0')
                                {
                                    source = source + 1;
                                }
                                continue;
                            case 'q':
                                if (PeekText(AStr, source + 1, 4) != string.Intern(EncryptedStrings.Get("", 2044666791)))
                                {
                                    continue;
                                }
                                source = source + 4;
                                SetChar(ref result, target - 1, '"');
                                continue;
                            case '#':
                                int numberStart = source + 1;
                                while (CharAt(AStr, source) != ';' && CharAt(AStr, source) != '\0')
                                {
                                    source = source + 1;
                                }
                                int charCode;
                                int.TryParse(Copy(AStr, numberStart, source - numberStart), NumberStyles.Integer, CultureInfo.InvariantCulture, out charCode);
                                SetChar(ref result, target - 1, (char)charCode);
                                continue;
                            default:
                                string format = ResourceStrings.Load(typeof(WebConst), string.Intern(EncryptedStrings.Get("", 659014593)));
                                object[] args =
                                {
                                    CharAt(AStr, source - 1).ToString() + CharAt(AStr, source),
                                    source
                                };
                                throw new EConvertError(SysUtils.Format(format, args));
                        }
                    }
                    SetChar(ref result, target - 1, CharAt(AStr, source));
                }
            }
            catch (EConvertError)
            {
                string format = ResourceStrings.Load(typeof(WebConst), string.Intern(EncryptedStrings.Get("", 1114177285)));
                object[] args =
                {
                    CharAt(AStr, source - 1).ToString() + CharAt(AStr, source),
                    source
                };
                throw new EConvertError(SysUtils.Format(format, args));
            }
            return Resize(result, target - 1);
        }

        internal static bool ParseMonth([In] ref ParseDateFrame frame)
        {
            bool found;
            if (frame.Month < 13)
            {
                found = false;
            }
            else
            {
                frame.Month = 1;
                while (frame.Month < 13 && !frame.Parser.TokenSymbolIs(MonthNames[frame.Month - 1]))
                {
                    frame.Month = frame.Month + 1;
                }
                found = frame.Month < 13;
            }
            return found;
        }

        internal static void ParseTime([In] ref ParseDateFrame frame)
        {
            frame.Hour = Convert.ToInt32(frame.Parser.TokenInt());
            frame.Parser.NextToken();
            if (frame.Parser.Token == ':')
            {
                frame.Parser.NextToken();
            }
            frame.Minute = Convert.ToInt32(frame.Parser.TokenInt());
            frame.Parser.NextToken();
            if (frame.Parser.Token == ':')
            {
                frame.Parser.NextToken();
            }
            frame.Sec = Convert.ToInt32(frame.Parser.TokenInt());
            frame.Parser.NextToken();
        }

        public static TDateTime ParseDate([In] string DateStr)
        {
            ParseDateFrame frame = new ParseDateFrame();
            frame.Month = 13;
            TStringStream stream = new TStringStream(DateStr);
            int year = 0;
            int day = 0;
            TDateTime result;
            try
            {
                frame.Parser = new TParser(stream, default(TParserErrorEvent));
                try
                {
                    frame.Parser.NextToken();
                    if (frame.Parser.Token == ':')
                    {
                        frame.Parser.NextToken();
                    }
                    frame.Parser.NextToken();
                    if (frame.Parser.Token == ',')
                    {
                        frame.Parser.NextToken();
                    }
                    if (ParseMonth(ref frame))
                    {
                        frame.Parser.NextToken();
                        day = Convert.ToInt32(frame.Parser.TokenInt());
                        frame.Parser.NextToken();
                        ParseTime(ref frame);
                        year = Convert.ToInt32(frame.Parser.TokenInt());
                    }
                    else
                    {
                        day = Convert.ToInt32(frame.Parser.TokenInt());
                        frame.Parser.NextToken();
                        if (frame.Parser.Token == '-')
                        {
                            frame.Parser.NextToken();
                        }
                        ParseMonth(ref frame);
                        frame.Parser.NextToken();
                        if (frame.Parser.Token == '-')
                        {
                            frame.Parser.NextToken();
                        }
                        year = Convert.ToInt32(frame.Parser.TokenInt());
                        if (year < 100)
                        {
                            year = checked(year + 1900);
                        }
                        frame.Parser.NextToken();
                        ParseTime(ref frame);
                    }
                    result = SysUtils.EncodeDate(checked((ushort)year), checked((ushort)frame.Month), checked((ushort)day)) + SysUtils.EncodeTime(checked((ushort)frame.Hour), checked((ushort)frame.Minute), checked((ushort)frame.Sec), 0);
                }
                finally
                {
                    frame.Parser.Free();
                }
            }
            finally
            {
                stream.Free();
            }
            return result;
        }

        internal static string RemoveQuotes([In] ref HeaderFieldsFrame frame, [In] string value)
        {
            string result = value;
            bool inQuote = false;
            char quoteChar = '\0';
            if (frame.StripQuotes)
            {
                for (int position = result == null ? 0 : result.Length; position >= 1; position--)
                {
                    byte current = unchecked((byte)result[position - 1]);
                    if (current == '"' || current == '\'')
                    {
                        if (inQuote && quoteChar == result[position - 1])
                        {
                            Delete(ref result, position, 1);
                            inQuote = false;
                        }
                        else if (!inQuote)
                        {
                            quoteChar = result[position - 1];
                            inQuote = true;
                            Delete(ref result, position, 1);
                        }
                    }
                }
            }
            return result;
        }

        public static void ExtractHTTPFields(byte[] Separators, byte[] WhiteSpace, string Content, TStrings Strings, [DefaultParameterValue(false)] bool StripQuotes)
        {
            ExtractHeaderFields(Separators, WhiteSpace, Content, Strings, true, StripQuotes);
        }

        public static string StatusString(int StatusCode)
        {
            switch (StatusCode)
            {
                case 100:
                    return DecodedText(511699180);
                case 101:
                    return DecodedText(1799055703);
                case 200:
                    return DecodedText(2110752362);
                case 201:
                    return DecodedText(1413224836);
                case 202:
                    return DecodedText(955303383);
                case 203:
                    return DecodedText(1804700359);
                case 204:
                    return DecodedText(1790060925);
                case 205:
                    return DecodedText(517337860);
                case 206:
                    return DecodedText(1313774298);
                case 300:
                    return DecodedText(1518041145);
                case 301:
                    return DecodedText(607891177);
                case 302:
                    return DecodedText(1855518348);
                case 303:
                    return DecodedText(1136238552);
                case 304:
                    return DecodedText(1819596450);
                case 305:
                    return DecodedText(1609629873);
                case 400:
                    return DecodedText(1514311693);
                case 401:
                    return DecodedText(1332115912);
                case 402:
                    return DecodedText(600847761);
                case 403:
                    return DecodedText(2119473647);
                case 404:
                    return DecodedText(854421257);
                case 405:
                    return DecodedText(1418954089);
                case 406:
                    return DecodedText(1657781079);
                case 407:
                    return DecodedText(1285552101);
                case 408:
                    return DecodedText(1326080087);
                case 409:
                    return DecodedText(845260465);
                case 410:
                    return DecodedText(46320530);
                case 411:
                    return DecodedText(1093547630);
                case 412:
                    return DecodedText(1923330580);
                case 500:
                    return DecodedText(1412924429);
                case 501:
                    return DecodedText(1330193626);
                case 502:
                    return DecodedText(1397444750);
                case 503:
                    return DecodedText(39963441);
                case 504:
                    return DecodedText(483753653);
                default:
                    return "";
            }
        }

        internal static string ReplaceChar([In] string text, char oldChar, char newChar)
        {
            string result = text;
            int length = result == null ? 0 : result.Length;
            for (int position = 1; position <= length; position++)
            {
                if (result[position - 1] == oldChar)
                {
                    SetChar(ref result, position - 1, newChar);
                }
            }
            return result;
        }

        public static string UnixPathToDosPath([In] string Path)
        {
            string result = ReplaceChar(Path, '/', '\\');
            return result;
        }

        public static string DosPathToUnixPath([In] string Path)
        {
            string result = ReplaceChar(Path, '\\', '/');
            return result;
        }

        public static string MonthStr(TDateTime DateTime)
        {
            ushort year = 0;
            ushort month = 0;
            ushort day = 0;
            SysUtils.DecodeDate(DateTime, ref year, ref month, ref day);
            return MonthNames[month - 1];
        }

        public static string DayOfWeekStr(TDateTime DateTime)
        {
            ushort dayOfWeek = SysUtils.DayOfWeek(DateTime);
            return DayNames[dayOfWeek - 1];
        }

        public static void Finalization()
        {
            object parsers = contentParsers;
            SysUtils.FreeAndNil(ref parsers);
            contentParsers = parsers as TClassList;
        }

        public static void cck()
        {
        }

        private static string DecodedText(int id)
        {
            return string.Intern(EncryptedStrings.Get("", id));
        }

        private static char CharAt(string text, int position)
        {
            if (text == null || position < 1 || position > text.Length)
            {
                return '\0';
            }
            return text[position - 1];
        }

        private static string PeekText(string text, int position, int count)
        {
            string result = string.Empty;
            for (int i = 0; i < count; i++)
            {
                result = result + CharAt(text, position + i);
            }
            return result;
        }

        private static string Copy(string text, int index, int count)
        {
            if (text == null || count <= 0 || index > text.Length)
            {
                return string.Empty;
            }
            if (index < 1)
            {
                index = 1;
            }
            return text.Substring(index - 1, Math.Min(count, text.Length - index + 1));
        }

        private static void Delete(ref string text, int index, int count)
        {
            if (text == null || count <= 0 || index < 1 || index > text.Length)
            {
                return;
            }
            text = text.Remove(index - 1, Math.Min(count, text.Length - index + 1));
        }

        private static string Resize(string text, int length)
        {
            if (text == null)
            {
                text = string.Empty;
            }
            if (length > text.Length)
            {
                return text.PadRight(length);
            }
            return text.Substring(0, length);
        }

        private static void SetChar(ref string buffer, int index, char value)
        {
            if (index >= buffer.Length)
            {
                buffer = buffer.PadRight(index + 1);
            }
            buffer = buffer.Substring(0, index) + value + buffer.Substring(index + 1);
        }

        private static void WriteText(ref string buffer, int position, string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                SetChar(ref buffer, position - 1 + i, text[i]);
            }
        }
    }
}
