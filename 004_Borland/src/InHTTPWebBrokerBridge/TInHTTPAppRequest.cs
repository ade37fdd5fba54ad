/*
 * Bridges the HTTP server's per-request objects to the web-broker request and response classes,
 * sharing the context, request info and response info given to both constructors.
 * TInHTTPAppRequest answers indexed variable lookups from fixed request fields, from header fields
 * named by HeaderName, or from the post stream, and writes straight to the connection's IO
 * handler. TInHTTPAppResponse keeps its variables in its own arrays until SendResponse copies
 * status, content type, content, headers and cookies into the response info and writes them. The
 * response info's header flag, set by WriteHeaders, stops SendResponse from writing a second
 * header.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using InContext;
using InCustomHTTPServer;

namespace InHTTPWebBrokerBridge
{
    public partial class TInHTTPWebBrokerBridge
    {
        /// <summary>The web module class each request creates (set by RegisterWebModuleClass).</summary>
        protected internal TClassReference FWebModuleClass;
    }

    /// <summary>
    /// The web-broker request over a request of the HTTP server: the header variables come from the
    /// request's header fields, the body from its post stream, and writes go to the connection.
    /// </summary>
    [TUnitName("InHTTPWebBrokerBridge")]
    public class TInHTTPAppRequest : TWebRequest
    {
        /// <summary>
        /// The server context of the connection; WriteClient, WriteString and WriteHeaders write
        /// through its Connection.IOHandler.
        /// </summary>
        protected internal TInContext FThread;
        protected internal TInHTTPRequestInfo FRequestInfo;
        protected internal TInHTTPResponseInfo FResponseInfo;
        protected internal string FContent;

        public TInHTTPAppRequest(TInContext AThread, TInHTTPRequestInfo ARequestInfo, TInHTTPResponseInfo AResponseInfo)
        {
            FThread = AThread;
            FRequestInfo = ARequestInfo;
            FResponseInfo = AResponseInfo;
            // The base constructor asked for the method before the request info was set.
            UpdateMethodType();
        }

        /// <summary>Header field names of the string variables read from the request's header fields.</summary>
        private static string HeaderName(int Index)
        {
            // Indexes 6 to 20 and 26 to 28 name header fields; every other index gives null, which
            // GetStringVariable turns into EWBBInvalidStringVar unless its own switch serves that
            // index first.
            switch (Index)
            {
                case 6: return "Cache-Control";
                case 7: return "Date";
                case 8: return "Accept";
                case 9: return "From";
                case 10: return "Host";
                case 11: return "If-Modified-Since";
                case 12: return "Referer";
                case 13: return "User-Agent";
                case 14: return "Content-Encoding";
                case 15: return "Content-Type";
                case 16: return "Content-Length";
                case 17: return "Content-Version";
                case 18: return "Derived-From";
                case 19: return "Expires";
                case 20: return "Title";
                case 26: return "Connection";
                case 27: return "Cookie";
                case 28: return "Authorization";
                default: return null;
            }
        }

        protected internal override string GetStringVariable(int Index)
        {
            // Without request info every index reads as empty text, even one that would otherwise
            // throw.
            if (FRequestInfo == null)
                return "";
            switch (Index)
            {
                case 0: return FRequestInfo.Command;
                case 1: return FRequestInfo.Version;
                case 2: return FRequestInfo.Document;
                case 3: return FRequestInfo.QueryParams;
                case 4: return FRequestInfo.Document;
                case 5: return FRequestInfo.Document;
                case 21: return FRequestInfo.RemoteIP;
                case 22: return FRequestInfo.RemoteIP;
                case 23: return "";
                case 24: return FRequestInfo.ServerPort.ToString();
                case 10:
                    // The host name alone: the port of the Host field is the server port (24),
                    // and callers put "host:port" together from the two.
                    string LHost = FRequestInfo.GetHeader("Host");
                    // Drops a trailing port only when the last colon follows any ']':
                    // "example.com:8080" gives "example.com", "[::1]:80" gives "[::1]", while
                    // "[::1]" keeps its colons because its last colon comes before ']'.
                    int LColon = LHost.LastIndexOf(':');
                    return LColon > LHost.LastIndexOf(']') ? LHost.Substring(0, LColon) : LHost;
                case 25:
                    // Decoded once with code page 28591 from the start of the stream's memory, for
                    // Size bytes, whatever the stream's position; no post stream gives empty text,
                    // which is then kept.
                    if (FContent == null)
                    {
                        TMemoryStream LStream = FRequestInfo.PostStream;
                        FContent = LStream == null ? "" : Encoding.GetEncoding(28591).GetString(LStream.Memory, 0, (int)LStream.Size);
                    }
                    return FContent;
            }
            // Remaining indexes are header fields looked up by name; an index HeaderName does not
            // know throws.
            string LName = HeaderName(Index);
            if (LName == null)
                throw new EWBBInvalidStringVar(string.Format("Invalid string variable index: {0}", Index));
            return FRequestInfo.GetHeader(LName);
        }

        protected internal override TDateTime GetDateVariable(int Index)
        {
            // Only 7, 11 and 19 (Date, If-Modified-Since and Expires in HeaderName) are dates; the
            // text comes through GetStringVariable, empty text gives -1 and anything else goes to
            // HTTPApp.ParseDate.
            if (Index != 7 && Index != 11 && Index != 19)
                throw new EWBBInvalidIdxGetDateVariable(string.Format("Invalid index {0} in date variable", Index));
            string LValue = GetStringVariable(Index);
            if (LValue == "")
                return (TDateTime)(-1);
            return Borland.Vcl.Units.HTTPApp.ParseDate(LValue);
        }

        protected internal override int GetIntegerVariable(int Index)
        {
            switch (Index)
            {
                // Index 16 is the post stream's size in bytes, 0 without a body, rather than the
                // Content-Length header text that GetStringVariable returns for 16.
                case 16:
                    TMemoryStream LStream = FRequestInfo.PostStream;
                    return LStream == null ? 0 : (int)LStream.Size;
                case 24:
                    return FRequestInfo.ServerPort;
                default:
                    throw new EWBBInvalidIdxGetIntVariable(string.Format("Invalid index {0} in integer variable", Index));
            }
        }

        public override string GetFieldByName([In] string Name)
        {
            // Any header by its field name, not limited to the indexes above.
            return FRequestInfo.GetHeader(Name);
        }

        /// <summary>Reads up to Count bytes of the body from where the last read stopped.</summary>
        public override int ReadClient(ref byte[] Buffer, int Count)
        {
            TMemoryStream LStream = FRequestInfo.PostStream;
            if (LStream == null)
                return 0;
            // A caller's buffer is kept when it already holds Count bytes, otherwise a new one
            // replaces it; the bytes always land from offset 0.
            if (Buffer == null || Buffer.Length < Count)
                Buffer = new byte[Count];
            int result = LStream.Read(ref Buffer, 0, Count);
            return result;
        }

        public override string ReadString(int Count)
        {
            // Reads through ReadClient, so it shares the stream position with it, and decodes only
            // the bytes actually read, with the same code page as the body text.
            byte[] LBuffer = new byte[Count];
            int LRead = ReadClient(ref LBuffer, Count);
            return Encoding.GetEncoding(28591).GetString(LBuffer, 0, LRead);
        }

        public override string TranslateURI([In] string URI)
        {
            return URI;
        }

        public override int WriteClient(ref object Buffer, int Count)
        {
            // A byte array is sent as it is; anything else is turned into text and encoded with
            // code page 28591. Count is then capped at the byte length, so a 3-byte array with
            // Count 10 writes 3 bytes and returns 3.
            byte[] LBytes = Buffer as byte[];
            if (LBytes == null)
                LBytes = Encoding.GetEncoding(28591).GetBytes(Convert.ToString(Buffer));
            if (Count > LBytes.Length)
                Count = LBytes.Length;
            FThread.Connection.IOHandler.Write(LBytes, Count, 0);
            return Count;
        }

        public override bool WriteString([In] string AString)
        {
            FThread.Connection.IOHandler.Write(AString);
            return true;
        }

        public override bool WriteHeaders(int StatusCode, [In] string ReasonString, [In] string Headers)
        {
            // Status and reason are kept in the response info, then the status line and Headers go
            // straight to the connection: WriteHeaders(404, "Not Found", "Content-Type:
            // text/html\r\n") writes "HTTP/1.1 404 Not Found\r\nContent-Type: text/html\r\n\r\n".
            FResponseInfo.ResponseNo = StatusCode;
            FResponseInfo.ResponseText = ReasonString;
            FThread.Connection.IOHandler.Write(string.Format("HTTP/1.1 {0} {1}\r\n{2}\r\n", StatusCode, ReasonString, Headers));
            // Setting the header flag makes the response's SendResponse return without writing and
            // its Sent report true.
            FResponseInfo.FHeaderHasBeenWritten = true;
            return true;
        }
    }

    /// <summary>
    /// The web-broker response over a response of the HTTP server: SendResponse copies status,
    /// header variables, custom headers, cookies and content into the server's response and writes
    /// it.
    /// </summary>
    [TUnitName("InHTTPWebBrokerBridge")]
    public class TInHTTPAppResponse : TWebResponse
    {
        protected internal TInContext FThread;
        protected internal TInHTTPRequestInfo FRequestInfo;
        protected internal TInHTTPResponseInfo FResponseInfo;
        /// <summary>
        /// Twelve string variables, indexes 0 to 11; index 0 starts as "HTTP/1.1", index 8 as
        /// "text/html", and the rest stay null until set.
        /// </summary>
        protected internal string[] FStrings = new string[12];
        /// <summary>
        /// Three date variables starting at -1; SendResponse writes Expires from index 1 and
        /// Last-Modified from index 2 only when above 0, so the starting value adds no header.
        /// </summary>
        protected internal TDateTime[] FDates = new TDateTime[] { (TDateTime)(-1), (TDateTime)(-1), (TDateTime)(-1) };
        protected internal int FContentLength;
        protected internal string FContent = "";
        protected internal int FStatusCode = 200;
        protected internal string FLogMessage = "";
        /// <summary>
        /// Set once SendResponse has written; together with the header flag it keeps the response
        /// from going out twice.
        /// </summary>
        protected internal bool FSent;

        public TInHTTPAppResponse(TWebRequest ARequest, TInContext AThread, TInHTTPRequestInfo ARequestInfo, TInHTTPResponseInfo AResponseInfo) : base(ARequest)
        {
            FThread = AThread;
            FRequestInfo = ARequestInfo;
            FResponseInfo = AResponseInfo;
            FStrings[0] = "HTTP/1.1";
            FStrings[8] = "text/html";
        }

        protected internal override string GetStringVariable(int Index)
        {
            if (Index < 0 || Index >= FStrings.Length)
                throw new EWBBInvalidStringVar(string.Format("Invalid string variable index: {0}", Index));
            return FStrings[Index] ?? "";
        }

        protected internal override void SetStringVariable(int Index, [In] string Value)
        {
            if (Index < 0 || Index >= FStrings.Length)
                throw new EWBBInvalidIdxSetStringVar(string.Format("Invalid index {0} in string variable", Index));
            FStrings[Index] = Value;
        }

        protected internal override TDateTime GetDateVariable(int Index)
        {
            if (Index < 0 || Index >= FDates.Length)
                throw new EWBBInvalidIdxGetDateVariable(string.Format("Invalid index {0} in date variable", Index));
            return FDates[Index];
        }

        protected internal override void SetDateVariable(int Index, [In] TDateTime Value)
        {
            if (Index < 0 || Index >= FDates.Length)
                throw new EWBBInvalidIdxSetDateVariable(string.Format("Invalid index {0} in date variable", Index));
            FDates[Index] = Value;
        }

        protected internal override int GetIntegerVariable(int Index)
        {
            if (Index != 0)
                throw new EWBBInvalidIdxGetIntVariable(string.Format("Invalid index {0} in integer variable", Index));
            return FContentLength;
        }

        protected internal override void SetIntegerVariable(int Index, int Value)
        {
            if (Index != 0)
                throw new EWBBInvalidIdxSetIntVariable(string.Format("Invalid index {0} in integer variable", Index));
            FContentLength = Value;
        }

        protected internal override string GetContent()
        {
            return FContent;
        }

        protected internal override void SetContent([In] string Value)
        {
            FContent = Value;
            // The length counts characters: "hello" gives 5, null gives 0.
            FContentLength = Value == null ? 0 : Value.Length;
        }

        protected internal override int GetStatusCode()
        {
            return FStatusCode;
        }

        protected internal override void SetStatusCode(int Value)
        {
            FStatusCode = Value;
        }

        protected internal override string GetLogMessage()
        {
            return FLogMessage;
        }

        protected internal override void SetLogMessage([In] string Value)
        {
            FLogMessage = Value;
        }

        private static string HTTPDate(TDateTime ADate)
        {
            return ADate.ToDateTime().ToUniversalTime().ToString("r");
        }

        public override void SendResponse()
        {
            if (FSent || FResponseInfo.HeaderHasBeenWritten)
                return;
            FResponseInfo.ResponseNo = FStatusCode;
            FResponseInfo.ResponseText = ReasonString;
            FResponseInfo.ContentType = ContentType;
            // A content stream is used instead of the text content when one is set.
            if (ContentStream != null)
                FResponseInfo.ContentStream = ContentStream;
            else
                FResponseInfo.ContentText = FContent;
            // Headers are added to the response info's custom header list before WriteHeader; each
            // optional property adds its line only when not empty.
            TStringList LHeaders = FResponseInfo.CustomHeaders;
            if (Location != "")
                LHeaders.Add("Location: " + Location);
            if (Allow != "")
                LHeaders.Add("Allow: " + Allow);
            if (ContentEncoding != "")
                LHeaders.Add("Content-Encoding: " + ContentEncoding);
            if (ContentVersion != "")
                LHeaders.Add("Content-Version: " + ContentVersion);
            if (DerivedFrom != "")
                LHeaders.Add("Derived-From: " + DerivedFrom);
            if (Title != "")
                LHeaders.Add("Title: " + Title);
            // The header value comes from FormatAuthenticate, not the raw WWWAuthenticate text.
            if (WWWAuthenticate != "")
                LHeaders.Add("WWW-Authenticate: " + FormatAuthenticate());
            if (FDates[1].Value > 0)
                LHeaders.Add("Expires: " + HTTPDate(FDates[1]));
            if (FDates[2].Value > 0)
                LHeaders.Add("Last-Modified: " + HTTPDate(FDates[2]));
            // Each name=value entry of FCustomHeaders becomes a "Name: value" line, its value
            // looked up by its name.
            for (int i = 0; i < FCustomHeaders.Count; i++)
            {
                string LName = FCustomHeaders.get_Names(i);
                LHeaders.Add(LName + ": " + FCustomHeaders.get_Values(LName));
            }
            for (int i = 0; i < Cookies.Count; i++)
                LHeaders.Add("Set-Cookie: " + Cookies[i].HeaderValue);
            FResponseInfo.WriteHeader();
            FResponseInfo.WriteContent();
            FSent = true;
        }

        public override void SendRedirect([In] string URI)
        {
            // Location and status 302 are stored even when the response was already sent, but
            // SendResponse then writes nothing.
            Location = URI;
            FStatusCode = 302;
            SendResponse();
        }

        public override void SendStream(TStream AStream)
        {
            // Writes the stream's remaining bytes from its current position straight to the
            // connection, leaving FSent and the response info untouched.
            FThread.Connection.IOHandler.Write(AStream, 0);
        }

        public override bool Sent()
        {
            return FSent || FResponseInfo.HeaderHasBeenWritten;
        }
    }
}
