/*
 * Builds class-reference objects for the custom text control and the concrete text control.
 * TIWText32's reference has MetaTIWCustomText32.Instance as its parent, and that reference in turn
 * has MetaTIWCustomControl32.Instance. Each static constructor stores its single Instance and then
 * runs the component's class constructor. Each instance constructor reads the parent's Instance,
 * so the parent is set up first. Create hands back a new component of the reference's own type for
 * the given owner.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWControl32;

using Borland.Delphi;

namespace IWCompText32
{
	#region Class declarations

	public partial class TIWCustomText32 : IWControl32.TIWCustomControl32
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWCustomText32 : IWControl32.TIWCustomControl32.MetaTIWCustomControl32
		{
			public static MetaTIWCustomText32 Instance;
			#region Constructors

			/// <summary>
			/// Custom text is parented on the 3.2 control reference MetaTIWCustomControl32.Instance, so type checks against the
			/// base 3.2 control accept it.
			/// </summary>
			public MetaTIWCustomText32()
			{
				FInstanceTypeHandle = typeof(TIWCustomText32).TypeHandle;
				FClassParent = IWControl32.TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomText32.Instance is the parent link read by TIWText32's reference.
			/// </summary>
			static MetaTIWCustomText32()
			{
				Instance = new TIWCustomText32.MetaTIWCustomText32();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomText32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWCustomText32(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWText32 : TIWCustomText32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWText32 : TIWCustomText32.MetaTIWCustomText32
		{
			public static MetaTIWText32 Instance;
			#region Constructors

			public MetaTIWText32()
			{
				// The inherited constructor has already set this reference to TIWCustomText32;
				// these assignments replace both the type handle and the parent with TIWText32's.
				FInstanceTypeHandle = typeof(TIWText32).TypeHandle;
				FClassParent = TIWCustomText32.MetaTIWCustomText32.Instance;
			}
			#endregion

			static MetaTIWText32()
			{
				Instance = new TIWText32.MetaTIWText32();
				RuntimeHelpers.RunClassConstructor(typeof(TIWText32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWText32(AOwner);
			}
			#endregion
		}
	}


	#endregion

}
