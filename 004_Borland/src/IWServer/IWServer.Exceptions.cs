// The exception classes of unit IWServer (and EInvalidSession of unit IWApplication), moved here
// from IWServer.cs, whose TIWServer copy is kept out of the build (the 003 TIWServer is built). Only change:
// EDeviceNotSupported is partial, joining its companion piece in IWServerForAspNet40.Meta.cs.
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace IWServer
{
	[TUnitNameAttribute("IWServer")]
	public partial class ENoCookieSupportException : IWException.EIWException
	{
		/// <summary>
		/// Forcing the class constructor of the IWServer unit class means that unit's static setup
		/// has run before any ENoCookieSupportException exists. This holds also when the object
		/// comes from mf.Create, because mf's static constructor forces this one.
		/// </summary>
		static ENoCookieSupportException()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
		}

		/// <summary>
		/// The three constructors hand straight to EIWException. mf.Create(AMsg) and mf.Create()
		/// call the first two, and the third keeps the inner exception it is given.
		/// </summary>
		public ENoCookieSupportException([In] string AMsg) : base(AMsg)
		{
		}

		public ENoCookieSupportException() : base()
		{
		}

		public ENoCookieSupportException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	[TUnitNameAttribute("IWServer")]
	public class EUnknownBrowserException : IWException.EIWException
	{
		/// <summary>
		/// Only the message constructor sets this to true; the parameterless and message-with-inner
		/// constructors leave the bool default, false.
		/// </summary>
		protected internal bool FSupportsJS;

		public EUnknownBrowserException([In] string AMsg) : base(AMsg)
		{
			FSupportsJS = true;
		}

		/// <summary>
		/// Browsable(false) keeps the property out of design-time property grids; get and set read
		/// and write FSupportsJS and do nothing else.
		/// </summary>
		[Browsable(false)]
		public bool SupportsJS
		{
			get
			{
				bool supportsJS = FSupportsJS;
				return supportsJS;
			}
			set
			{
				FSupportsJS = value;
			}
		}

		static EUnknownBrowserException()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
		}

		public EUnknownBrowserException() : base()
		{
		}

		public EUnknownBrowserException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}

namespace IWApplication
{
	[TUnitNameAttribute("IWApplication")]
	public partial class EInvalidSession : IWException.EIWException
	{
		/// <summary>
		/// Here the IWApplication unit class is forced instead, matching the unit attribute on
		/// EInvalidSession.
		/// </summary>
		static EInvalidSession()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
		}

		public EInvalidSession([In] string AMsg) : base(AMsg)
		{
		}

		public EInvalidSession() : base()
		{
		}

		public EInvalidSession(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}

namespace IWServer
{
	[TUnitNameAttribute("IWServer")]
	public partial class EDeviceNotSupported : IWException.EIWException
	{
		/// <summary>
		/// The same IWServer unit forcing. ce's static constructor forces this one, and ce's three
		/// Create overloads call the three constructors below one for one.
		/// </summary>
		static EDeviceNotSupported()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
		}

		public EDeviceNotSupported([In] string AMsg) : base(AMsg)
		{
		}

		public EDeviceNotSupported() : base()
		{
		}

		public EDeviceNotSupported(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
