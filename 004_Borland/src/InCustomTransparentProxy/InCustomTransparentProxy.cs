/*
 * Declares two exception types on EInException that add only their own type, so a circular proxy
 * link and an unsupported UDP request can be caught apart. Each nested class holds a static
 * class-reference field. Each constructor passes its message, and the inner exception when given,
 * to the base.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using InException;

namespace InCustomTransparentProxy
{
    public partial class EIdTransparentProxyCircularLink : InException.EInException
    {
        public new partial class er
        {
            /// <summary>The single class reference of EIdTransparentProxyCircularLink.</summary>
            public static EIdTransparentProxyCircularLink.er anw;
        }

        public EIdTransparentProxyCircularLink([In] string AMsg) : base(AMsg)
        {
        }

        public EIdTransparentProxyCircularLink()
        {
        }

        /// <summary>
        /// Keeps the cause as InnerException alongside the message.
        /// </summary>
        public EIdTransparentProxyCircularLink(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class EIdTransparentProxyUDPNotSupported : InException.EInException
    {
        public new partial class es
        {
            /// <summary>The single class reference of EIdTransparentProxyUDPNotSupported.</summary>
            public static EIdTransparentProxyUDPNotSupported.es anx;
        }

        public EIdTransparentProxyUDPNotSupported([In] string AMsg) : base(AMsg)
        {
        }

        public EIdTransparentProxyUDPNotSupported()
        {
        }

        public EIdTransparentProxyUDPNotSupported(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
