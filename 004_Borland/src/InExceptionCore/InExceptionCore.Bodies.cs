/*
 * Declares three exception types of the connection core: EIdTransparentProxyCantBind, the SOCKS
 * error base EInSocksError and EInSocksServerRespondError beneath it. Each has a message
 * constructor, a parameterless one and a message-plus-inner one, all handing on to the base class.
 * EInSocksError also carries a nested class reference, built once in aoc by its static
 * constructor, whose Create makes an EInSocksError from a message.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using InException;

namespace InExceptionCore
{
    public partial class EIdTransparentProxyCantBind : InException.EInException
    {
        public new partial class et
        {
            /// <summary>The single class reference of EIdTransparentProxyCantBind.</summary>
            public static EIdTransparentProxyCantBind.et any;
        }

        public EIdTransparentProxyCantBind([In] string AMsg) : base(AMsg)
        {
        }

        public EIdTransparentProxyCantBind()
        {
        }

        public EIdTransparentProxyCantBind(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Base of the SOCKS proxy errors.</summary>
    [TUnitName("InExceptionCore")]
    public partial class EInSocksError : InException.EInException
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new partial class ex : InException.EInException.__ClassType
        {
            /// <summary>The single class reference of EInSocksError.</summary>
            public static EInSocksError.ex aoc;

            public ex()
            {
                // Binds this class reference to the EInSocksError type, and its parent to the base
                // exception's reference, so the chain of references follows the chain of exception
                // classes.
                FInstanceTypeHandle = typeof(EInSocksError).TypeHandle;
                FClassParent = InException.EInException.__ClassType.Instance;
            }

            static ex()
            {
                aoc = new EInSocksError.ex();
                // Makes sure EInSocksError's static initialization has run by the time the single
                // reference exists; the runtime runs a type initializer at most once.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EInSocksError).TypeHandle);
            }

            public override object Create([In] string AMsg)
            {
                // Builds the concrete type, not the base, so an error made through aoc is an
                // EInSocksError.
                return new EInSocksError(AMsg);
            }
        }

        public EInSocksError([In] string AMsg) : base(AMsg)
        {
        }

        public EInSocksError()
        {
        }

        public EInSocksError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class EInSocksServerRespondError : EInSocksError
    {
        public new partial class ew
        {
            /// <summary>The single class reference of EInSocksServerRespondError.</summary>
            public static EInSocksServerRespondError.ew aob;
        }

        public EInSocksServerRespondError([In] string AMsg) : base(AMsg)
        {
        }

        public EInSocksServerRespondError()
        {
        }

        public EInSocksServerRespondError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
