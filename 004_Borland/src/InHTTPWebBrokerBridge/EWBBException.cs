/*
 * Defines the error hierarchy of the web-broker bridge: EWBBException under EInException and seven
 * subclasses under it, none adding fields beyond the message. The request and response classes
 * throw most of them when a variable is read or set at an index they do not serve. EWBBException's
 * nested class reference, built once as azb, can create an EWBBException from a message, and its
 * parent link points at the base exception's reference.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace InHTTPWebBrokerBridge
{
    /// <summary>Base of the errors of the web-broker bridge (a variable index the request or response does not have).</summary>
    [TUnitName("InHTTPWebBrokerBridge")]
    public class EWBBException : InException.EInException
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class qa : InException.EInException.__ClassType
        {
            /// <summary>The single class reference of EWBBException.</summary>
            public static qa azb;

            public qa()
            {
                // Describes EWBBException instances; the parent set next makes EInException's
                // reference the next step up the chain.
                FInstanceTypeHandle = typeof(EWBBException).TypeHandle;
                FClassParent = InException.EInException.__ClassType.Instance;
            }

            static qa()
            {
                // azb is assigned before EWBBException's type initializer is forced to run; the
                // runtime runs that initializer at most once.
                azb = new EWBBException.qa();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EWBBException).TypeHandle);
            }

            public override object Create([In] string AMsg)
            {
                // Creates EWBBException itself, never one of its subclasses.
                return new EWBBException(AMsg);
            }
        }

        public EWBBException([In] string AMsg) : base(AMsg)
        {
        }

        public EWBBException()
        {
        }

        public EWBBException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InHTTPWebBrokerBridge")]
    public partial class EWBBInvalidIdxGetDateVariable : EWBBException
    {
        /// <summary>
        /// Thrown by both GetDateVariable methods: by the request for any index but 7, 11 and 19,
        /// by the response for indexes outside 0 to 2.
        /// </summary>
        public EWBBInvalidIdxGetDateVariable([In] string AMsg) : base(AMsg)
        {
        }

        public EWBBInvalidIdxGetDateVariable()
        {
        }

        public EWBBInvalidIdxGetDateVariable(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InHTTPWebBrokerBridge")]
    public partial class EWBBInvalidIdxSetDateVariable : EWBBException
    {
        /// <summary>
        /// Thrown by the response's SetDateVariable for indexes outside 0 to 2.
        /// </summary>
        public EWBBInvalidIdxSetDateVariable([In] string AMsg) : base(AMsg)
        {
        }

        public EWBBInvalidIdxSetDateVariable()
        {
        }

        public EWBBInvalidIdxSetDateVariable(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InHTTPWebBrokerBridge")]
    public partial class EWBBInvalidIdxGetIntVariable : EWBBException
    {
        /// <summary>
        /// Thrown by the request's GetIntegerVariable for any index but 16 and 24, and by the
        /// response's for any index but 0.
        /// </summary>
        public EWBBInvalidIdxGetIntVariable([In] string AMsg) : base(AMsg)
        {
        }

        public EWBBInvalidIdxGetIntVariable()
        {
        }

        public EWBBInvalidIdxGetIntVariable(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InHTTPWebBrokerBridge")]
    public partial class EWBBInvalidIdxSetIntVariable : EWBBException
    {
        /// <summary>
        /// Thrown by the response's SetIntegerVariable for any index but 0.
        /// </summary>
        public EWBBInvalidIdxSetIntVariable([In] string AMsg) : base(AMsg)
        {
        }

        public EWBBInvalidIdxSetIntVariable()
        {
        }

        public EWBBInvalidIdxSetIntVariable(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [TUnitName("InHTTPWebBrokerBridge")]
    public partial class EWBBInvalidIdxGetStrVariable : EWBBException
    {
        public EWBBInvalidIdxGetStrVariable([In] string AMsg) : base(AMsg)
        {
        }

        public EWBBInvalidIdxGetStrVariable()
        {
        }

        public EWBBInvalidIdxGetStrVariable(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class EWBBInvalidIdxSetStringVar : EWBBException
    {
        public new partial class qg
        {
            /// <summary>The single class reference of EWBBInvalidIdxSetStringVar.</summary>
            public static EWBBInvalidIdxSetStringVar.qg azh;
        }

        /// <summary>
        /// Thrown by the response's SetStringVariable for indexes outside 0 to 11.
        /// </summary>
        public EWBBInvalidIdxSetStringVar([In] string AMsg) : base(AMsg)
        {
        }

        public EWBBInvalidIdxSetStringVar()
        {
        }

        public EWBBInvalidIdxSetStringVar(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public partial class EWBBInvalidStringVar : EWBBException
    {
        public new partial class qh
        {
            /// <summary>The single class reference of EWBBInvalidStringVar.</summary>
            public static EWBBInvalidStringVar.qh azi;
        }

        /// <summary>
        /// Thrown by both GetStringVariable methods: by the request for an index neither its switch
        /// nor HeaderName knows, by the response for indexes outside 0 to 11.
        /// </summary>
        public EWBBInvalidStringVar([In] string AMsg) : base(AMsg)
        {
        }

        public EWBBInvalidStringVar()
        {
        }

        public EWBBInvalidStringVar(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
