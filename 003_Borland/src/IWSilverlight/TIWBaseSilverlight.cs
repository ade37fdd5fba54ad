// The TIWBaseSilverlight piece (its metaclass), moved here unchanged from IWSilverlight.cs, which is kept out of
// the build: its TIWSilverlight and TIWSilverlightVideo pieces belong to the 003 copies; 004 IWSilverlight.cs is built.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace IWSilverlight
{
	[TUnitName("IWSilverlight")]
	public partial class TIWBaseSilverlight : IWControl.TIWCustomControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class ql : IWControl.TIWCustomControl.kv
		{
			public static ql azm;
			#region Constructors

			/// <summary>
			/// Class reference for TIWBaseSilverlight; its parent is the TIWCustomControl reference
			/// aty.
			/// </summary>
			public ql()
			{
				FInstanceTypeHandle = typeof(TIWBaseSilverlight).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.kv.aty;
			}
			#endregion

			/// <summary>
			/// azm must be set here because both Silverlight subclasses use it as their parent
			/// link.
			/// </summary>
			static ql()
			{
				azm = new TIWBaseSilverlight.ql();
				RuntimeHelpers.RunClassConstructor(typeof(TIWBaseSilverlight).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Each call returns a new control owned by AOwner.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWBaseSilverlight(AOwner);
				return result;
			}
			#endregion
		}
	}
}
