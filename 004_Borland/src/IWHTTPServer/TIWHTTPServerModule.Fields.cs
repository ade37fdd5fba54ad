using InHTTPWebBrokerBridge;

namespace IWHTTPServer
{
    public partial class TIWHTTPServerModule
    {
        /// <summary>The HTTP listener (created in the constructor) and the HTTPS one (never created here).</summary>
        private TInHTTPWebBrokerBridge FHTTP;
        private TInHTTPWebBrokerBridge FHTTPS;
        protected internal bool Disposed_;
    }
}
