/*
 * Starts twenty dependent units in order, including the custom HTTP server, TCP server, WebBroker,
 * buffer, cookie and header-list units. It also declares seven resource key constants for
 * WebBroker bridge index and string-variable errors. The static constructor runs once, on first
 * use of the type. It calls an empty Initialization hook last. A private nested class declares one
 * field per bridge exception type and one for an HTTP app request type.
 */
using InHTTPWebBrokerBridge.Units;
using Borland.Delphi;
using Borland.Vcl;

namespace InHTTPWebBrokerBridge.Units
{
	using Borland.Vcl.Units;

	public sealed class InHTTPWebBrokerBridge
	{
		/// <summary>
		/// Runs once, the first time InHTTPWebBrokerBridge is touched, before any of its constants
		/// are read through it at run time.
		/// </summary>
		static InHTTPWebBrokerBridge()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InContext.Units.InContext).TypeHandle);
			// The custom HTTP server unit is started before WebBroker and the TCP units that
			// follow. Its own static constructor in turn starts its dependencies.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InCustomHTTPServer.Units.InCustomHTTPServer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InTCPServer.Units.InTCPServer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InIOHandlerSocket.Units.InIOHandlerSocket).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WebBroker).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InBuffer.Units.InBuffer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InHTTPHeaderInfo.Units.InHTTPHeaderInfo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InCookie.Units.InCookie).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InStream.Units.InStream).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InTCPConnection.Units.InTCPConnection).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InSocketHandle.Units.InSocketHandle).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InHeaderList.Units.InHeaderList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InIOHandler.Units.InIOHandler).TypeHandle);
			// Reached after all twenty dependencies, so the hook may rely on them.
			Initialization();
		}

		/// <summary>
		/// Each value is the unit name, a colon and the constant's own name, e.g.
		/// "InHTTPWebBrokerBridge:RSWBBInvalidIdxGetDateVariable". This pattern keeps keys from
		/// different units distinct, so a new key should follow it.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string RSWBBInvalidIdxGetDateVariable = "InHTTPWebBrokerBridge:RSWBBInvalidIdxGetDateVariable";
		[Borland.Delphi.TResourceKeyString]
		public const string RSWBBInvalidIdxSetDateVariable = "InHTTPWebBrokerBridge:RSWBBInvalidIdxSetDateVariable";
		/// <summary>
		/// Date and integer variables each get a Get and a Set key, while strings get a Get key
		/// plus RSWBBInvalidStringVar and RSWBBInvalidIdxSetStringVar.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string RSWBBInvalidIdxGetIntVariable = "InHTTPWebBrokerBridge:RSWBBInvalidIdxGetIntVariable";
		[Borland.Delphi.TResourceKeyString]
		public const string RSWBBInvalidIdxSetIntVariable = "InHTTPWebBrokerBridge:RSWBBInvalidIdxSetIntVariable";
		[Borland.Delphi.TResourceKeyString]
		public const string RSWBBInvalidIdxGetStrVariable = "InHTTPWebBrokerBridge:RSWBBInvalidIdxGetStrVariable";
		/// <summary>
		/// The only key without an "Idx" in its name; its exception type is EWBBInvalidStringVar.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string RSWBBInvalidStringVar = "InHTTPWebBrokerBridge:RSWBBInvalidStringVar";
		[Borland.Delphi.TResourceKeyString]
		public const string RSWBBInvalidIdxSetStringVar = "InHTTPWebBrokerBridge:RSWBBInvalidIdxSetStringVar";

		/// <summary>
		/// Empty, so loading the unit adds no behaviour beyond initializing its dependencies.
		/// </summary>
		public static void Initialization()
		{
		}
		
		/// <summary>
		/// Local Declarations impl
		/// </summary>
		private class LocalDeclarations
		{
			/// <summary>
			/// All fields start at default(T). Apart from EWBBException, each EWBB type here
			/// matches one resource key above by name; there are seven of them.
			/// </summary>
			private EWBBException exception = default(EWBBException);
			private EWBBInvalidIdxGetDateVariable invalidIdxGetDateVariable = default(EWBBInvalidIdxGetDateVariable);
			private EWBBInvalidIdxSetDateVariable invalidIdxSetDateVariable = default(EWBBInvalidIdxSetDateVariable);
			private EWBBInvalidIdxGetIntVariable invalidIdxGetIntVariable = default(EWBBInvalidIdxGetIntVariable);
			private EWBBInvalidIdxSetIntVariable invalidIdxSetIntVariable = default(EWBBInvalidIdxSetIntVariable);
			private EWBBInvalidIdxGetStrVariable invalidIdxGetStrVariable = default(EWBBInvalidIdxGetStrVariable);
			private EWBBInvalidIdxSetStringVar invalidIdxSetStringVar = default(EWBBInvalidIdxSetStringVar);
			/// <summary>
			/// Listed after the Set string field, but pairs with RSWBBInvalidStringVar.
			/// </summary>
			private EWBBInvalidStringVar invalidStringVar = default(EWBBInvalidStringVar);
			/// <summary>
			/// The one non-exception field, typed TInHTTPAppRequest, also default-initialized.
			/// </summary>
			private TInHTTPAppRequest appRequest = default(TInHTTPAppRequest);
		}
	}
}
