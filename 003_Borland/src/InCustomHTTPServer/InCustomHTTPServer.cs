/*
 * Exception hierarchy for the HTTP server. EInHTTPServerError derives from EInException, and four
 * specific errors derive from it, so a single catch of the base handles every one of them. Each
 * class offers the same three constructors: no arguments, a message, or a message with an inner
 * exception.
 */
using System;
using Borland.Delphi;
using InException;

namespace InCustomHTTPServer
{
    /// <summary>
    /// Base of the errors in this file; catching it covers all HTTP server errors declared here.
    /// </summary>
    [TUnitNameAttribute("InCustomHTTPServer")]
    public class EInHTTPServerError : EInException
    {
        /// <summary>
        /// Chains to this class's own message constructor with a null message, so the parameterless
        /// and message forms share one path.
        /// </summary>
        public EInHTTPServerError() : this(null)
        {
        }

        public EInHTTPServerError(string message, Exception innerException) : base(message, innerException)
        {
        }

        public EInHTTPServerError(string AMsg) : base(AMsg)
        {
        }
    }

    [TUnitNameAttribute("InCustomHTTPServer")]
    public class EInHTTPErrorParsingCommand : EInHTTPServerError
    {
        /// <summary>
        /// Passes a null message straight to the EInHTTPServerError message constructor instead of
        /// chaining within this class; the other three subclasses do the same.
        /// </summary>
        public EInHTTPErrorParsingCommand() : base(null)
        {
        }

        public EInHTTPErrorParsingCommand(string message, Exception innerException) : base(message, innerException)
        {
        }

        public EInHTTPErrorParsingCommand(string AMsg) : base(AMsg)
        {
        }
    }

    [TUnitNameAttribute("InCustomHTTPServer")]
    public class EInHTTPHeaderAlreadyWritten : EInHTTPServerError
    {
        public EInHTTPHeaderAlreadyWritten() : base(null)
        {
        }

        public EInHTTPHeaderAlreadyWritten(string message, Exception innerException) : base(message, innerException)
        {
        }

        public EInHTTPHeaderAlreadyWritten(string AMsg) : base(AMsg)
        {
        }
    }

    [TUnitNameAttribute("InCustomHTTPServer")]
    public class EInHTTPUnsupportedAuthorisationScheme : EInHTTPServerError
    {
        public EInHTTPUnsupportedAuthorisationScheme() : base(null)
        {
        }

        public EInHTTPUnsupportedAuthorisationScheme(string message, Exception innerException) : base(message, innerException)
        {
        }

        public EInHTTPUnsupportedAuthorisationScheme(string AMsg) : base(AMsg)
        {
        }
    }

    [TUnitNameAttribute("InCustomHTTPServer")]
    public class EInHTTPCannotSwitchSessionStateWhenActive : EInHTTPServerError
    {
        public EInHTTPCannotSwitchSessionStateWhenActive() : base(null)
        {
        }

        public EInHTTPCannotSwitchSessionStateWhenActive(string message, Exception innerException) : base(message, innerException)
        {
        }

        public EInHTTPCannotSwitchSessionStateWhenActive(string AMsg) : base(AMsg)
        {
        }
    }
}
