/*
 * An HttpListener thread accepts loopback requests and queues each to the thread pool, where
 * Answer copies its method, path, query, headers and body into a Message. Application.Process
 * receives that Message in the domain that ApplicationHost created, wraps it in a Worker and hands
 * it to HttpRuntime. The Worker answers HttpRuntime's questions from the request Message and
 * collects the status, headers and body into its Answer. When EndOfRequest signals Done, Process
 * returns the Answer, and the listener side writes it onto the HttpListenerResponse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace AspNetHost
{
    /// <summary>
    /// The host's part of an ASP.NET server, and no more: an HttpListener on 127.0.0.1 hands each
    /// request to System.Web's HttpRuntime in the application domain that ApplicationHost makes for
    /// an application folder (bin/ and web.config), and sends back what the application answers.
    /// Usage: AspNetHost.exe APPLICATION-FOLDER [PORT]; it prints the URL and serves until stopped.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The first argument is the application folder. An optional second argument is the port,
        /// parsed with int.Parse; without it the port is 0, so the constructor picks a free one.
        /// </summary>
        public static void Main(string[] AArgs)
        {
            var LServer = new Server(AArgs[0], AArgs.Length > 1 ? int.Parse(AArgs[1]) : 0);
            Console.WriteLine(LServer.URL);
            // Listening runs on a background thread, so the main thread must stay alive; sleeping
            // forever keeps the process serving until it is killed.
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>What passes between the listener and the application domain: a request or an answer.</summary>
    [Serializable]
    public class Message
    {
        /// <summary>
        /// Being Serializable, a Message is copied by value when it is passed to or returned from
        /// the application domain's proxy.
        /// </summary>
        public string Verb, Path, Query, Protocol, RemoteAddress, StatusText;
        public int Status;
        public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Body starts empty rather than null, so Answer can take its Length and write it even when
        /// no body was set.
        /// </summary>
        public byte[] Body = new byte[0];
    }

    public class Server
    {
        readonly HttpListener FListener = new HttpListener();
        readonly Application FApplication;
        public readonly string URL;

        /// <summary>
        /// Serves the application folder on 127.0.0.1:APort (a free port for 0). ApplicationHost
        /// loads the host's type from the folder's bin/, so the host puts itself there first.
        /// </summary>
        public Server(string AFolder, int APort)
        {
            // An absolute path is needed both for building the bin path and as the physical
            // directory given to CreateApplicationHost.
            AFolder = System.IO.Path.GetFullPath(AFolder);
            string LSelf = typeof(Server).Assembly.Location;
            string LCopy = System.IO.Path.Combine(AFolder, "bin", System.IO.Path.GetFileName(LSelf));
            // The copy is made when it is missing or when its last-write time differs from the
            // running assembly's, so a rebuilt host replaces it.
            if (!File.Exists(LCopy) || File.GetLastWriteTimeUtc(LCopy) != File.GetLastWriteTimeUtc(LSelf))
                File.Copy(LSelf, LCopy, true);
            // The cast object is a proxy to an Application living in the new domain; every Process
            // call crosses into that domain.
            FApplication = (Application)ApplicationHost.CreateApplicationHost(typeof(Application), "/", AFolder);
            if (APort == 0)
            {
                // Binding to port 0 lets the system assign a free port, which is read and released
                // for the HttpListener to use.
                var LProbe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                LProbe.Start();
                APort = ((IPEndPoint)LProbe.LocalEndpoint).Port;
                LProbe.Stop();
            }
            URL = "http://127.0.0.1:" + APort + "/";
            FListener.Prefixes.Add(URL);
            FListener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        void Listen()
        {
            while (FListener.IsListening)
            {
                // GetContext blocks until a request arrives. Each request is answered on a pool
                // thread, so a slow page does not hold up accepting the next one.
                HttpListenerContext LContext = FListener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(LContext));
            }
        }

        void Answer(HttpListenerContext AContext)
        {
            HttpListenerRequest R = AContext.Request;
            // The leading '?' is stripped, so "?a=1" becomes "a=1" and an empty query stays "". A
            // ProtocolVersion of 1.1 gives "HTTP/1.1".
            var LRequest = new Message { Verb = R.HttpMethod, Path = R.Url.AbsolutePath, Query = R.Url.Query.TrimStart('?'),
                Protocol = "HTTP/" + R.ProtocolVersion, RemoteAddress = R.RemoteEndPoint.Address.ToString() };
            foreach (string LName in R.Headers.AllKeys)
                LRequest.Headers.Add(new KeyValuePair<string, string>(LName, R.Headers[LName]));
            using (var M = new MemoryStream())
            {
                // The whole body is read into memory here, which is why the Worker can report it
                // as entirely preloaded.
                R.InputStream.CopyTo(M);
                LRequest.Body = M.ToArray();
            }
            Message LAnswer = FApplication.Process(LRequest);
            HttpListenerResponse LResponse = AContext.Response;
            LResponse.StatusCode = LAnswer.Status;
            LResponse.StatusDescription = LAnswer.StatusText;
            foreach (var H in LAnswer.Headers)
            {
                // Content-Length is skipped because ContentLength64 is set below from the actual
                // body. Content-Type and Location go through their own response properties.
                if (string.Equals(H.Key, "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                if (string.Equals(H.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) LResponse.ContentType = H.Value;
                else if (string.Equals(H.Key, "Location", StringComparison.OrdinalIgnoreCase)) LResponse.RedirectLocation = H.Value;
                else LResponse.Headers.Add(H.Key, H.Value);
            }
            LResponse.ContentLength64 = LAnswer.Body.Length;
            LResponse.OutputStream.Write(LAnswer.Body, 0, LAnswer.Body.Length);
            LResponse.Close();
        }
    }

    /// <summary>The host's object in the application domain: runs one request through HttpRuntime.</summary>
    public class Application : MarshalByRefObject
    {
        /// <summary>
        /// A null lease means the remote Application never expires, so the proxy held in
        /// FApplication stays usable for the life of the process.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        public Message Process(Message ARequest)
        {
            var LWorker = new Worker(ARequest);
            HttpRuntime.ProcessRequest(LWorker);
            // The request can complete after ProcessRequest returns, so Answer is read only once
            // EndOfRequest has set Done.
            LWorker.Done.WaitOne();
            return LWorker.Answer;
        }
    }

    /// <summary>
    /// The worker request: the application is the script (file path: the application's path), the
    /// rest of the URL path is the path info.
    /// </summary>
    class Worker : HttpWorkerRequest
    {
        readonly Message FRequest;
        /// <summary>
        /// The answer defaults to 200 OK in case the runtime never calls SendStatus.
        /// </summary>
        public readonly Message Answer = new Message { Status = 200, StatusText = "OK" };
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        readonly MemoryStream FBody = new MemoryStream();

        public Worker(Message ARequest) { FRequest = ARequest; }

        /// <summary>
        /// The search is linear and case-insensitive and returns the first match, so for a repeated
        /// header only its first value is seen. It returns null when the header is absent.
        /// </summary>
        string Header(string AName)
        {
            foreach (var H in FRequest.Headers)
                if (string.Equals(H.Key, AName, StringComparison.OrdinalIgnoreCase)) return H.Value;
            return null;
        }

        public override string GetUriPath() => FRequest.Path;
        public override string GetFilePath() => HttpRuntime.AppDomainAppVirtualPath;
        /// <summary>
        /// The application is treated as the script and the remainder of the path as path info:
        /// with app "/" and request "/a/b", TrimEnd leaves length 0, so the path info is "/a/b".
        /// </summary>
        public override string GetPathInfo() => FRequest.Path.Substring(HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/').Length);
        public override string GetQueryString() => FRequest.Query;
        public override string GetRawUrl() => FRequest.Path + (FRequest.Query == "" ? "" : "?" + FRequest.Query);
        public override string GetHttpVerbName() => FRequest.Verb;
        public override string GetHttpVersion() => FRequest.Protocol;
        public override string GetRemoteAddress() => FRequest.RemoteAddress;
        public override int GetRemotePort() => 0;
        public override string GetLocalAddress() => "127.0.0.1";
        public override int GetLocalPort() => 80;
        public override string GetServerName() => Header("Host");
        public override string GetAppPath() => HttpRuntime.AppDomainAppVirtualPath;
        public override string GetAppPathTranslated() => HttpRuntime.AppDomainAppPath;
        public override string GetFilePathTranslated() => HttpRuntime.AppDomainAppPath;
        /// <summary>
        /// The virtual application prefix and leading slashes are removed before combining: under
        /// app "/", "/img/x.png" maps to "img/x.png" beneath AppDomainAppPath.
        /// </summary>
        public override string MapPath(string APath) => System.IO.Path.Combine(HttpRuntime.AppDomainAppPath, APath.Substring(HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/').Length).TrimStart('/'));
        public override string GetKnownRequestHeader(int AIndex) => Header(GetKnownRequestHeaderName(AIndex));
        public override string GetUnknownRequestHeader(string AName) => Header(AName);

        public override string[][] GetUnknownRequestHeaders()
        {
            var L = new List<string[]>();
            foreach (var H in FRequest.Headers)
                if (GetKnownRequestHeaderIndex(H.Key) < 0) L.Add(new[] { H.Key, H.Value });
            return L.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() => FRequest.Body;
        public override bool IsEntireEntityBodyIsPreloaded() => true;
        /// <summary>
        /// The body was fully preloaded, so there is never more to read.
        /// </summary>
        public override int ReadEntityBody(byte[] ABuffer, int ASize) => 0;

        public override void SendStatus(int AStatus, string AText) { Answer.Status = AStatus; Answer.StatusText = AText; }
        public override void SendKnownResponseHeader(int AIndex, string AValue) => SendUnknownResponseHeader(GetKnownResponseHeaderName(AIndex), AValue);
        public override void SendUnknownResponseHeader(string AName, string AValue) => Answer.Headers.Add(new KeyValuePair<string, string>(AName, AValue));
        public override void SendResponseFromMemory(byte[] AData, int ALength) => FBody.Write(AData, 0, ALength);

        public override void SendResponseFromFile(string AName, long AOffset, long ALength)
        {
            using (var F = File.OpenRead(AName))
            {
                // A negative length means "to the end of the file": a 1000-byte file read from
                // offset 200 gives 800 bytes.
                var LData = new byte[ALength < 0 ? F.Length - AOffset : ALength];
                F.Seek(AOffset, SeekOrigin.Begin);
                F.Read(LData, 0, LData.Length);
                FBody.Write(LData, 0, LData.Length);
            }
        }

        public override void SendResponseFromFile(IntPtr AHandle, long AOffset, long ALength) => throw new NotSupportedException();
        /// <summary>
        /// Nothing is flushed here because the whole body stays buffered until EndOfRequest.
        /// </summary>
        public override void FlushResponse(bool AFinal) { }

        public override void EndOfRequest()
        {
            // The buffered body is stored before Done is set, so Process never returns a partial
            // answer.
            Answer.Body = FBody.ToArray();
            Done.Set();
        }
    }
}
