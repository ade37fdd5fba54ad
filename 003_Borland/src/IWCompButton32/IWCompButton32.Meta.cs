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
		public new partial class ri : IWControl32.TIWCustomControl32.re
		{
			public static ri baj;
			#region Constructors

			/// <summary>
			/// The custom button is a sibling of custom text under baf.
			/// </summary>
			public ri()
			{
				FInstanceTypeHandle = typeof(TIWCustomButton32).TypeHandle;
				FClassParent = IWControl32.TIWCustomControl32.re.baf;
			}
			#endregion

			/// <summary>
			/// baj is the parent link for TIWButton32's reference.
			/// </summary>
			static ri()
			{
				baj = new TIWCustomButton32.ri();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomButton32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWCustomButton32(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWButton32 : TIWCustomButton32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class rj : TIWCustomButton32.ri
		{
			public static rj bak;
			#region Constructors

			/// <summary>
			/// The chain is TIWButton32, then TIWCustomButton32, then TIWCustomControl32.
			/// </summary>
			public rj()
			{
				FInstanceTypeHandle = typeof(TIWButton32).TypeHandle;
				FClassParent = TIWCustomButton32.ri.baj;
			}
			#endregion

			static rj()
			{
				bak = new TIWButton32.rj();
				RuntimeHelpers.RunClassConstructor(typeof(TIWButton32).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns a new button owned by AOwner.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWButton32(AOwner);
				return result;
			}
			#endregion
		}
	}


	#endregion

}
