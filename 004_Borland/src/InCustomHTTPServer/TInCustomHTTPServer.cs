/*
 * Serves HTTP/1.x inside the TCP server's per-connection loop. DoExecute reads one request into a
 * TInHTTPRequestInfo: the request line is split into command, document, query and version, header
 * fields are stored as Name=Value, and the body is read by Content-Length. It then creates a
 * TInHTTPResponseInfo bound to the same connection and passes both to DoCommandGet. A handler may
 * send the response itself through WriteHeader and WriteContent, and HeaderHasBeenWritten tells
 * DoExecute whether it still has to. Both objects last for one request, and DoExecute's result
 * tells the TCP loop whether to read another.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using InContext;
using InCustomTCPServer;
using InTCPConnection;

namespace InCustomHTTPServer
{
    /// <summary>A request's method as an index into the unit's HTTPRequestStrings (0: unknown).</summary>
    public enum THTTPCommandType : byte { hcUnknown }

    public delegate void TOnSessionStartEvent(TInHTTPSession Sender);

    public delegate void TOnSessionEndEvent(TInHTTPSession Sender);

    /// <summary>A session of the HTTP server (the server keeps none itself).</summary>
    [TUnitName("InCustomHTTPServer")]
    public class TInHTTPSession
    {
    }

    /// <summary>
    /// A parsed HTTP request: the request line, the header fields (RawHeaders, as Name=Value
    /// lines), the body (PostStream) and the peer's address.
    /// </summary>
    [TUnitName("InCustomHTTPServer")]
    public class TInHTTPRequestInfo : IDisposable
    {
        protected internal string FRawHTTPCommand = "";
        protected internal string FCommand = "";
        protected internal THTTPCommandType FCommandType;
        protected internal string FDocument = "";
        protected internal string FQueryParams = "";
        protected internal string FVersion = "";
        protected internal string FRemoteIP = "";
        protected internal int FServerPort;
        /// <summary>
        /// Fields are stored as Name=Value so GetHeader can look them up through get_Values;
        /// Dispose frees the list.
        /// </summary>
        protected internal TStringList FRawHeaders = new TStringList();
        /// <summary>
        /// Stays null when the request has no body, that is when Content-Length is missing, not a
        /// number or not above zero.
        /// </summary>
        protected internal TMemoryStream FPostStream;

        public string RawHTTPCommand { get { return FRawHTTPCommand; } }
        public string Command { get { return FCommand; } }
        public THTTPCommandType CommandType { get { return FCommandType; } }
        /// <summary>The requested path, percent-decoded, without the query.</summary>
        public string Document { get { return FDocument; } }
        /// <summary>The query as sent (after the '?'), not decoded.</summary>
        public string QueryParams { get { return FQueryParams; } }
        public string Version { get { return FVersion; } }
        public string RemoteIP { get { return FRemoteIP; } }
        public int ServerPort { get { return FServerPort; } }
        public TStringList RawHeaders { get { return FRawHeaders; } }
        public TMemoryStream PostStream { get { return FPostStream; } }

        /// <summary>The value of the header field of that name, "" when absent.</summary>
        public string GetHeader(string AName)
        {
            // Coalescing to "" lets callers compare or parse the result without a null check.
            string result = FRawHeaders.get_Values(AName);
            return result ?? "";
        }

        public virtual void Dispose()
        {
            FRawHeaders.Free();
            if (FPostStream != null)
                FPostStream.Free();
            FPostStream = null;
        }
    }

    /// <summary>
    /// The response to one request: status, content (text or stream) and header fields; written to
    /// the connection by WriteHeader and WriteContent.
    /// </summary>
    [TUnitName("InCustomHTTPServer")]
    public class TInHTTPResponseInfo : IDisposable
    {
        protected internal TInTCPConnection FConnection;
        /// <summary>
        /// Status, content type and server name start from the unit's defaults until the handler
        /// sets them.
        /// </summary>
        protected internal int FResponseNo = InCustomHTTPServer.Units.InCustomHTTPServer.GResponseNo;
        protected internal string FResponseText = "";
        protected internal string FContentType = InCustomHTTPServer.Units.InCustomHTTPServer.GContentType;
        /// <summary>
        /// Null until set; counted and written as empty.
        /// </summary>
        protected internal string FContentText;
        protected internal TStream FContentStream;
        /// <summary>
        /// Ownership flag: Dispose frees ContentStream only while this is true.
        /// </summary>
        protected internal bool FFreeContentStream = true;
        protected internal bool FCloseConnection;
        /// <summary>
        /// Set by WriteHeader; DoExecute reads it so it never sends a second header.
        /// </summary>
        protected internal bool FHeaderHasBeenWritten;
        protected internal string FServerSoftware = InCustomHTTPServer.Units.InCustomHTTPServer.GServerSoftware;
        protected internal TStringList FCustomHeaders = new TStringList();

        public TInHTTPResponseInfo(TInTCPConnection AConnection)
        {
            FConnection = AConnection;
        }

        public int ResponseNo { get { return FResponseNo; } set { FResponseNo = value; } }
        public string ResponseText { get { return FResponseText; } set { FResponseText = value; } }
        public string ContentType { get { return FContentType; } set { FContentType = value; } }
        public string ContentText { get { return FContentText; } set { FContentText = value; } }
        public TStream ContentStream { get { return FContentStream; } set { FContentStream = value; } }
        /// <summary>When true (the default) the response frees ContentStream when it is freed.</summary>
        public bool FreeContentStream { get { return FFreeContentStream; } set { FFreeContentStream = value; } }
        public bool CloseConnection { get { return FCloseConnection; } set { FCloseConnection = value; } }
        public bool HeaderHasBeenWritten { get { return FHeaderHasBeenWritten; } }
        public string ServerSoftware { get { return FServerSoftware; } set { FServerSoftware = value; } }
        /// <summary>Further header lines, each "Name: Value".</summary>
        public TStringList CustomHeaders { get { return FCustomHeaders; } }

        /// <summary>The encoding of ContentText: UTF-8 when the content type says so, else 8-bit.</summary>
        protected internal Encoding GetContentEncoding()
        {
            string LType = FContentType ?? "";
            // A substring test, so "text/html; charset=UTF-8" selects UTF-8 without a byte order
            // mark; any other or empty type uses the 8-bit encoding.
            if (LType.IndexOf("utf-8", StringComparison.OrdinalIgnoreCase) >= 0)
                return new UTF8Encoding(false);
            return Encoding.GetEncoding(28591);
        }

        /// <summary>Writes the status line and the header fields; a second call raises EInHTTPHeaderAlreadyWritten.</summary>
        public void WriteHeader()
        {
            if (FHeaderHasBeenWritten)
                throw new EInHTTPHeaderAlreadyWritten("HTTP header has already been written.");
            // The length is the stream size or the byte count of ContentText in the content
            // encoding, so "é" counts 2 under UTF-8 and 1 under the 8-bit encoding.
            long LLength;
            if (FContentStream != null)
                LLength = FContentStream.Size;
            else
                LLength = FContentText == null ? 0 : GetContentEncoding().GetByteCount(FContentText);
            string LText = FResponseText;
            // Without a ResponseText the reason phrase is taken from the status number through
            // HTTPApp.StatusString.
            if (string.IsNullOrEmpty(LText))
                LText = Borland.Vcl.Units.HTTPApp.StatusString(FResponseNo);
            StringBuilder LHeader = new StringBuilder();
            // The status line always names HTTP/1.1, whatever version the request used.
            LHeader.Append("HTTP/1.1 ").Append(FResponseNo).Append(' ').Append(LText).Append("\r\n");
            if (!string.IsNullOrEmpty(FContentType))
                LHeader.Append("Content-Type: ").Append(FContentType).Append("\r\n");
            // Sent on every response, 0 when there is no content, so the client can find the end
            // of the body on a kept-alive connection.
            LHeader.Append("Content-Length: ").Append(LLength).Append("\r\n");
            LHeader.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            if (!string.IsNullOrEmpty(FServerSoftware))
                LHeader.Append("Server: ").Append(FServerSoftware).Append("\r\n");
            if (FCloseConnection)
                LHeader.Append("Connection: close\r\n");
            // Custom lines are copied as they stand, so each must already be "Name: Value".
            for (int i = 0; i < FCustomHeaders.Count; i++)
                LHeader.Append(FCustomHeaders.get_Strings(i)).Append("\r\n");
            LHeader.Append("\r\n");
            // The flag is set before the write, so if writing fails the header still counts as
            // sent and DoExecute will not try to send a 500 after it.
            FHeaderHasBeenWritten = true;
            FConnection.IOHandler.Write(LHeader.ToString());
        }

        /// <summary>Writes the content: the whole of ContentStream if there is one, else ContentText.</summary>
        public void WriteContent()
        {
            if (FContentStream != null)
            {
                // Rewinds first, so a stream the handler has just written to is sent from its
                // start.
                FContentStream.Position = 0;
                FConnection.IOHandler.Write(FContentStream, FContentStream.Size);
            }
            else if (!string.IsNullOrEmpty(FContentText))
                FConnection.IOHandler.Write(GetContentEncoding().GetBytes(FContentText));
        }

        public virtual void Dispose()
        {
            // A stream the caller keeps (FreeContentStream false) is only let go, not freed.
            if (FFreeContentStream && FContentStream != null)
                FContentStream.Free();
            FContentStream = null;
            FCustomHeaders.Free();
        }
    }

    /// <summary>
    /// An HTTP/1.x server on the TCP server: reads each request on a connection, hands it to
    /// DoCommandGet with a response to fill, and sends that response if DoCommandGet did not.
    /// Without KeepAlive the connection is closed after one request.
    /// </summary>
    [TUnitName("InCustomHTTPServer")]
    public class TInCustomHTTPServer : TInCustomTCPServer
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MetaTInCustomHTTPServer : TClassReference
        {
            /// <summary>The single class reference of TInCustomHTTPServer.</summary>
            public static MetaTInCustomHTTPServer Instance;
            /// <summary>The single class reference of TInHTTPWebBrokerBridge, set by its own class reference.</summary>
            public static MetaTInCustomHTTPServer btk;

            public MetaTInCustomHTTPServer()
            {
                FInstanceTypeHandle = typeof(TInCustomHTTPServer).TypeHandle;
            }

            static MetaTInCustomHTTPServer()
            {
                Instance = new TInCustomHTTPServer.MetaTInCustomHTTPServer();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInCustomHTTPServer).TypeHandle);
            }

            public virtual object Create()
            {
                return new TInCustomHTTPServer();
            }

            public virtual object Create(Component AOwner)
            {
                return new TInCustomHTTPServer(AOwner);
            }
        }

        /// <summary>
        /// Starts from the unit's default; DoExecute combines it with the request's Connection
        /// header and version.
        /// </summary>
        protected internal bool FKeepAlive = InCustomHTTPServer.Units.InCustomHTTPServer.Id_TId_HTTPServer_KeepAlive;

        public TInCustomHTTPServer()
        {
        }

        public TInCustomHTTPServer(Component AOwner) : base(AOwner)
        {
        }

        public bool KeepAlive
        {
            get { return FKeepAlive; }
            set { FKeepAlive = value; }
        }

        /// <summary>Fills AResponseInfo for the request; the base leaves the default (200, empty).</summary>
        protected internal virtual void DoCommandGet(TInContext AThread, TInHTTPRequestInfo ARequestInfo, TInHTTPResponseInfo AResponseInfo)
        {
        }

        /// <summary>
        /// Reads one request (request line, header fields up to the empty line, then
        /// Content-Length bytes of body) and answers it. A bad request line is answered 400; an
        /// exception from DoCommandGet, 500 with its message.
        /// </summary>
        protected internal override bool DoExecute(TInContext AContext)
        {
            TInTCPConnection LConn = AContext.Connection;
            string LLine = LConn.IOHandler.ReadLn();
            // Empty lines before the request line are skipped, such as a stray CRLF left after a
            // previous request.
            while (LLine == "")
                LLine = LConn.IOHandler.ReadLn();
            TInHTTPRequestInfo LRequest = new TInHTTPRequestInfo();
            TInHTTPResponseInfo LResponse = new TInHTTPResponseInfo(LConn);
            try
            {
                LRequest.FRawHTTPCommand = LLine;
                // Splits on single spaces: "GET /a?x=1 HTTP/1.1" gives three parts, and a line
                // without a space gives one.
                string[] LParts = LLine.Split(' ');
                // With fewer than two parts there is no target, so only a 400 header with
                // Connection: close is sent, and false ends the connection.
                if (LParts.Length < 2)
                {
                    LResponse.ResponseNo = 400;
                    LResponse.CloseConnection = true;
                    LResponse.WriteHeader();
                    return false;
                }
                // Upper-cased before DecodeHTTPCommand maps it to a command type.
                LRequest.FCommand = LParts[0].ToUpperInvariant();
                LRequest.FCommandType = InCustomHTTPServer.Units.InCustomHTTPServer.DecodeHTTPCommand(LRequest.FCommand);
                // With three or more parts the last is the version. "GET /" alone is taken as
                // HTTP/1.0, which keeps the connection open only if the client asks for
                // keep-alive.
                LRequest.FVersion = LParts.Length > 2 ? LParts[LParts.Length - 1] : "HTTP/1.0";
                string LTarget = LParts[1];
                // The query is cut at the first '?' and kept undecoded; the rest is the path.
                int LQuery = LTarget.IndexOf('?');
                if (LQuery >= 0)
                {
                    LRequest.FQueryParams = LTarget.Substring(LQuery + 1);
                    LTarget = LTarget.Substring(0, LQuery);
                }
                if (LTarget.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || LTarget.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    int LPath = LTarget.IndexOf('/', LTarget.IndexOf("//", StringComparison.Ordinal) + 2);
                    LTarget = LPath < 0 ? "/" : LTarget.Substring(LPath);
                }
                // Decoding comes after the query is cut off, so an encoded '?' ends up inside
                // Document instead of starting a query; '+' stays as it is.
                LRequest.FDocument = Uri.UnescapeDataString(LTarget);
                LRequest.FRemoteIP = LConn.Socket == null ? "" : LConn.Socket.PeerIP;
                LRequest.FServerPort = LConn.Socket == null ? 0 : LConn.Socket.Port;
                // Header lines are read up to the first empty line. Going over the limit throws
                // EInHTTPErrorParsingCommand, which ServeConnection catches, ending the
                // connection.
                int LHeaderCount = 0;
                LLine = LConn.IOHandler.ReadLn();
                while (LLine != "")
                {
                    if (++LHeaderCount > InCustomHTTPServer.Units.InCustomHTTPServer.Id_TId_HTTPMaximumHeaderLineCount)
                        throw new EInHTTPErrorParsingCommand("Maximum header line count exceeded");
                    int LColon = LLine.IndexOf(':');
                    // Lines without a colon, or starting with one, are dropped. Only the first
                    // colon splits, so "Host: a:80" is stored as Host=a:80.
                    if (LColon > 0)
                        LRequest.FRawHeaders.Add(LLine.Substring(0, LColon).Trim() + "=" + LLine.Substring(LColon + 1).Trim());
                    LLine = LConn.IOHandler.ReadLn();
                }
                int LLength;
                if (int.TryParse(LRequest.GetHeader("Content-Length"), out LLength) && LLength > 0)
                {
                    byte[] LBody = null;
                    LConn.IOHandler.ReadBytes(ref LBody, LLength, false);
                    LRequest.FPostStream = new TMemoryStream();
                    LRequest.FPostStream.Write(LBody, 0, LBody.Length);
                    // Rewound so the handler reads the body from its first byte.
                    LRequest.FPostStream.Position = 0;
                }
                // The connection is kept only if the server allows it, the client did not send
                // Connection: close, and the request is HTTP/1.1 or sends Connection: keep-alive.
                // For example, HTTP/1.0 without a Connection header is closed after this response.
                bool LKeepAlive = FKeepAlive
                    && !string.Equals(LRequest.GetHeader("Connection"), "close", StringComparison.OrdinalIgnoreCase)
                    && (LRequest.FVersion == "HTTP/1.1" || string.Equals(LRequest.GetHeader("Connection"), "keep-alive", StringComparison.OrdinalIgnoreCase));
                // Set before the handler runs, so a header the handler writes itself already
                // carries Connection: close when needed.
                LResponse.CloseConnection = !LKeepAlive;
                try
                {
                    DoCommandGet(AContext, LRequest, LResponse);
                }
                catch (Exception E)
                {
                    // Once the header is out a 500 can no longer be sent, so false closes the
                    // connection instead.
                    if (LResponse.HeaderHasBeenWritten)
                        return false;
                    // Otherwise the response becomes a 500 carrying the exception message as plain
                    // text; ContentStream is cleared so WriteContent sends that text.
                    LResponse.ResponseNo = 500;
                    LResponse.ContentType = "text/plain";
                    LResponse.ContentText = E.Message;
                    LResponse.ContentStream = null;
                }
                // Sent here only when the handler did not write the header itself.
                if (!LResponse.HeaderHasBeenWritten)
                {
                    LResponse.WriteHeader();
                    LResponse.WriteContent();
                }
                // True asks the TCP server's loop for another DoExecute on this connection.
                return LKeepAlive;
            }
            finally
            {
                // Runs on every return and exception, freeing the response and then the request.
                LResponse.Dispose();
                LRequest.Dispose();
            }
        }
    }
}
