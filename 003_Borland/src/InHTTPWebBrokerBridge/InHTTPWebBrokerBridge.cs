/*
 * Builds class references qg and qh for two exception types derived from EWBBException. Both
 * constructors take EWBBException.qa.azb as their parent, so the two references are siblings. Each
 * static constructor stores its reference in azh or azi before running the exception's class
 * constructor. Each reference offers three factories that match the exception's constructors: one
 * taking a message alone, one taking no arguments, and one taking a message with an inner
 * exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace InHTTPWebBrokerBridge
{
	#region Class declarations

	[TUnitName("InHTTPWebBrokerBridge")]
	public partial class EWBBInvalidIdxSetStringVar : EWBBException
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class qg : EWBBException.qa
		{
			#region Constructors

			public qg()
			{
				FInstanceTypeHandle = typeof(EWBBInvalidIdxSetStringVar).TypeHandle;
				FClassParent = EWBBException.qa.azb;
			}
			#endregion

			static qg()
			{
				azh = new EWBBInvalidIdxSetStringVar.qg();
				RuntimeHelpers.RunClassConstructor(typeof(EWBBInvalidIdxSetStringVar).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create([In] string AMsg)
			{
				return new EWBBInvalidIdxSetStringVar(AMsg);
			}

			/// <summary>
			/// Declared virtual rather than override, so this overload and the two-argument one
			/// below start new method slots; only the message overload replaces an inherited
			/// Create.
			/// </summary>
			public virtual Object Create()
			{
				return new EWBBInvalidIdxSetStringVar();
			}

			public virtual Object Create(string message, Exception innerException)
			{
				return new EWBBInvalidIdxSetStringVar(message, innerException);
			}
			#endregion
		}
	}


	[TUnitName("InHTTPWebBrokerBridge")]
	public partial class EWBBInvalidStringVar : EWBBException
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class qh : EWBBException.qa
		{
			#region Constructors

			public qh()
			{
				FInstanceTypeHandle = typeof(EWBBInvalidStringVar).TypeHandle;
				FClassParent = EWBBException.qa.azb;
			}
			#endregion

			static qh()
			{
				azi = new EWBBInvalidStringVar.qh();
				RuntimeHelpers.RunClassConstructor(typeof(EWBBInvalidStringVar).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create([In] string AMsg)
			{
				return new EWBBInvalidStringVar(AMsg);
			}

			public virtual Object Create()
			{
				return new EWBBInvalidStringVar();
			}

			public virtual Object Create(string message, Exception innerException)
			{
				return new EWBBInvalidStringVar(message, innerException);
			}
			#endregion
		}
	}


	#endregion

}
