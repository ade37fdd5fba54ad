/*
 * Builds class-reference objects named ql, qm and qn for a base control and two controls derived
 * from it. ql's constructor links to MetaTIWCustomControl.Instance. Its static constructor stores
 * the new reference in azm before running TIWBaseSilverlight's class constructor. qm and qn both
 * take azm as their parent, so they are siblings, and they store their own references in azn and
 * azo. Create on each returns a new component of that reference's type for the given owner.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace IWSilverlight
{
	#region Class declarations

	[TUnitName("IWSilverlight")]
	public partial class TIWBaseSilverlight : IWControl.TIWCustomControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class ql : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			#region Constructors

			/// <summary>
			/// Class reference for TIWBaseSilverlight; its parent is the TIWCustomControl reference
			/// MetaTIWCustomControl.Instance.
			/// </summary>
			public ql()
			{
				FInstanceTypeHandle = typeof(TIWBaseSilverlight).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			#endregion

			static ql()
			{
				azm = new TIWBaseSilverlight.ql();
				RuntimeHelpers.RunClassConstructor(typeof(TIWBaseSilverlight).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWBaseSilverlight(AOwner);
				return result;
			}
			#endregion
		}
	}


	[TUnitName("IWSilverlight")]
	public partial class TIWSilverlight : TIWBaseSilverlight
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class qm : TIWBaseSilverlight.ql
		{
			#region Constructors

			public qm()
			{
				FInstanceTypeHandle = typeof(TIWSilverlight).TypeHandle;
				FClassParent = TIWBaseSilverlight.ql.azm;
			}
			#endregion

			static qm()
			{
				azn = new TIWSilverlight.qm();
				// azn is stored before TIWSilverlight's class constructor runs, so it is already
				// set if that constructor reads it.
				RuntimeHelpers.RunClassConstructor(typeof(TIWSilverlight).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWSilverlight(AOwner);
				return result;
			}
			#endregion
		}
	}


	[TUnitName("IWSilverlight")]
	public partial class TIWSilverlightVideo : TIWBaseSilverlight
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class qn : TIWBaseSilverlight.ql
		{
			#region Constructors

			public qn()
			{
				FInstanceTypeHandle = typeof(TIWSilverlightVideo).TypeHandle;
				// Same parent as qm, so neither of the two derived references lies on the other's
				// parent chain; both walk up through azm.
				FClassParent = TIWBaseSilverlight.ql.azm;
			}
			#endregion

			static qn()
			{
				azo = new TIWSilverlightVideo.qn();
				RuntimeHelpers.RunClassConstructor(typeof(TIWSilverlightVideo).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWSilverlightVideo(AOwner);
				return result;
			}
			#endregion
		}
	}


	#endregion

}
