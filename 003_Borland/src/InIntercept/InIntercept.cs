/*
 * Declares exception types across three namespaces, each adding no state or behavior and only
 * passing its constructor arguments to its base class, so they differ purely by type for use in
 * catch clauses. Every type here descends, directly or through an intermediate class, from
 * EInException, so a handler for that type catches all of them. EInTCPConnectionError and
 * EInIOHandler serve as intermediate groups: catching either also catches its subclasses declared
 * here.
 */
using System;
using InException;
namespace InIntercept
{
    /// <summary>
    /// Derives directly from EInException, so a catch for EInTCPConnectionError or EInIOHandler
    /// will not catch it.
    /// </summary>
    public class EInInterceptCircularLink : EInException
    {
        /// <summary>
        /// Each class offers the same three constructors (message, parameterless, message with
        /// inner exception), each a plain pass-through to the base.
        /// </summary>
        public EInInterceptCircularLink(string AMsg) : base(AMsg)
        {
        }
        public EInInterceptCircularLink() : base()
        {
        }
        public EInInterceptCircularLink(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
namespace InExceptionCore
{
    /// <summary>
    /// Declared before its base class; C# resolves types regardless of declaration order, so this
    /// order has no effect.
    /// </summary>
    public class EIdObjectTypeNotSupported : EInTCPConnectionError
    {
        public EIdObjectTypeNotSupported(string AMsg) : base(AMsg)
        {
        }
        public EIdObjectTypeNotSupported() : base()
        {
        }
        public EIdObjectTypeNotSupported(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// Group base for EIdObjectTypeNotSupported, EIdNoDataToRead and EIdFileNotFound. In a try
    /// statement, catch those subclasses before this type, because the compiler rejects a catch
    /// clause placed after one for its base class.
    /// </summary>
    public class EInTCPConnectionError : EInException
    {
        public EInTCPConnectionError(string AMsg) : base(AMsg)
        {
        }
        public EInTCPConnectionError() : base()
        {
        }
        public EInTCPConnectionError(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// This and the next three types derive directly from EInException, outside the
    /// connection-error group.
    /// </summary>
    public class EIdMaxCaptureLineExceeded : EInException
    {
        public EIdMaxCaptureLineExceeded(string AMsg) : base(AMsg)
        {
        }
        public EIdMaxCaptureLineExceeded() : base()
        {
        }
        public EIdMaxCaptureLineExceeded(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public class EIdClosedSocket : EInException
    {
        public EIdClosedSocket(string AMsg) : base(AMsg)
        {
        }
        public EIdClosedSocket() : base()
        {
        }
        public EIdClosedSocket(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public class EIdNotConnected : EInException
    {
        public EIdNotConnected(string AMsg) : base(AMsg)
        {
        }
        public EIdNotConnected() : base()
        {
        }
        public EIdNotConnected(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public class EIdReadTimeout : EInException
    {
        public EIdReadTimeout(string AMsg) : base(AMsg)
        {
        }
        public EIdReadTimeout() : base()
        {
        }
        public EIdReadTimeout(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
namespace InIOHandler
{
    /// <summary>
    /// Catch this before EInIOHandler for the same catch-ordering reason as the connection-error
    /// group.
    /// </summary>
    public class EInIOHandlerRequiresLargeStream : EInIOHandler
    {
        public EInIOHandlerRequiresLargeStream(string AMsg) : base(AMsg)
        {
        }
        public EInIOHandlerRequiresLargeStream() : base()
        {
        }
        public EInIOHandlerRequiresLargeStream(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public class EInIOHandler : EInException
    {
        public EInIOHandler(string AMsg) : base(AMsg)
        {
        }
        public EInIOHandler() : base()
        {
        }
        public EInIOHandler(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
namespace InExceptionCore
{
    /// <summary>
    /// This second InExceptionCore block adds to the same namespace as the first, joining the
    /// EInTCPConnectionError group.
    /// </summary>
    public class EIdNoDataToRead : EInTCPConnectionError
    {
        public EIdNoDataToRead(string AMsg) : base(AMsg)
        {
        }
        public EIdNoDataToRead() : base()
        {
        }
        public EIdNoDataToRead(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public class EIdFileNotFound : EInTCPConnectionError
    {
        public EIdFileNotFound(string AMsg) : base(AMsg)
        {
        }
        public EIdFileNotFound() : base()
        {
        }
        public EIdFileNotFound(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// Like the next type, this derives directly from EInException, not EInTCPConnectionError, so a
    /// catch for the connection group misses it.
    /// </summary>
    public class EIdReadLnMaxLineLengthExceeded : EInException
    {
        public EIdReadLnMaxLineLengthExceeded(string AMsg) : base(AMsg)
        {
        }
        public EIdReadLnMaxLineLengthExceeded() : base()
        {
        }
        public EIdReadLnMaxLineLengthExceeded(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    public class EIdReadLnWaitMaxAttemptsExceeded : EInException
    {
        public EIdReadLnWaitMaxAttemptsExceeded(string AMsg) : base(AMsg)
        {
        }
        public EIdReadLnWaitMaxAttemptsExceeded() : base()
        {
        }
        public EIdReadLnWaitMaxAttemptsExceeded(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
