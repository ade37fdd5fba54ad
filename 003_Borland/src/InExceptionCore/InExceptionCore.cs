/*
 * Scheduler exceptions: EInSchedulerException derives from EInException, and
 * EInSchedulerMaxThreadsExceeded derives from it. Each offers parameterless, message and
 * message-plus-inner-exception constructors.
 */
using System;
using Borland.Delphi;
using InException;

namespace InExceptionCore
{
	[TUnitNameAttribute("InExceptionCore")]
	public class EInSchedulerException : EInException
	{
		/// <summary>
		/// Chains to its own message constructor with null; the subclass's parameterless
		/// constructor instead calls the base with null.
		/// </summary>
		public EInSchedulerException() : this(null)
		{
		}

		public EInSchedulerException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public EInSchedulerException(string AMsg) : base(AMsg)
		{
		}
	}

	[TUnitNameAttribute("InExceptionCore")]
	public class EInSchedulerMaxThreadsExceeded : EInSchedulerException
	{
		public EInSchedulerMaxThreadsExceeded() : base(null)
		{
		}

		public EInSchedulerMaxThreadsExceeded(string message, Exception innerException) : base(message, innerException)
		{
		}

		public EInSchedulerMaxThreadsExceeded(string AMsg) : base(AMsg)
		{
		}
	}
}
