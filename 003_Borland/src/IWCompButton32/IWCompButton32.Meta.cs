/*
 * Builds one class-reference object for the custom button and one for the concrete button. Each
 * records its component's type handle and a parent link, so TIWButton32's reference leads to
 * TIWCustomButton32's and from there to MetaTIWCustomControl32.Instance. Reading a reference's
 * Instance runs its static constructor, which creates that single Instance and then runs the
 * component's own class constructor. The instance constructor reads the parent's Instance, which
 * sets the parent up before the child. Create turns a reference back into a new component for the
 * given owner.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseInterfaces;
using IWControl32;

using Borland.Delphi;

namespace IWCompButton32
{
	#region Class declarations

	public partial class TIWCustomButton32 : IWControl32.TIWCustomControl32, IIWSubmitControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWCustomButton32 : IWControl32.TIWCustomControl32.MetaTIWCustomControl32
		{
			public static MetaTIWCustomButton32 Instance;
			#region Constructors

			/// <summary>
			/// The custom button is a sibling of custom text under MetaTIWCustomControl32.Instance.
			/// </summary>
			public MetaTIWCustomButton32()
			{
				FInstanceTypeHandle = typeof(TIWCustomButton32).TypeHandle;
				FClassParent = IWControl32.TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomButton32.Instance is the parent link for TIWButton32's reference.
			/// </summary>
			static MetaTIWCustomButton32()
			{
				Instance = new TIWCustomButton32.MetaTIWCustomButton32();
				// Instance is stored before the component's class constructor runs, so it is
				// already set if that constructor reads it.
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomButton32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWCustomButton32(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWButton32 : TIWCustomButton32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWButton32 : TIWCustomButton32.MetaTIWCustomButton32
		{
			public static MetaTIWButton32 Instance;
			#region Constructors

			public MetaTIWButton32()
			{
				FInstanceTypeHandle = typeof(TIWButton32).TypeHandle;
				FClassParent = TIWCustomButton32.MetaTIWCustomButton32.Instance;
			}
			#endregion

			static MetaTIWButton32()
			{
				Instance = new TIWButton32.MetaTIWButton32();
				RuntimeHelpers.RunClassConstructor(typeof(TIWButton32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWButton32(AOwner);
			}
			#endregion
		}
	}


	#endregion

}
