/*
 * Supplies the class reference for TIWStandAloneServer: one shared instance, built by the static
 * constructor, holds the server type handle and creates servers through Create overloads that
 * forward to the matching constructors.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

using TClass = Borland.Delphi.TClassReference;

namespace IWStandAloneServer
{

	partial class TIWStandAloneServer
	{
		[ComVisible(false), CLSCompliant(false)]
		public partial class Meta : TClass
		{
			public static Meta axr;
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWStandAloneServer).TypeHandle;
			}

			static Meta()
			{
				axr = new TIWStandAloneServer.Meta();
				// Running the server type's static constructor here means its class setup has
				// happened before any Create call on this reference.
				RuntimeHelpers.RunClassConstructor(typeof(TIWStandAloneServer).TypeHandle);
			}

			public virtual object Create(System.ComponentModel.Component AOwner)
			{

				return new TIWStandAloneServer(AOwner);
			}

			public virtual object Create(System.ComponentModel.Component AOwner, TOnDebugLog ALog, TOnDebugLogBytes ALogBytes, TOnUpdateTotalBytes AUpdateTotalBytes)
			{

				return new TIWStandAloneServer(AOwner, ALog, ALogBytes, AUpdateTotalBytes);
			}

			protected internal new virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}

			public virtual object Create()
			{

				return new TIWStandAloneServer();
			}
		}
	}
}
