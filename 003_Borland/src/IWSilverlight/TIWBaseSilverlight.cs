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
		public new partial class MetaTIWBaseSilverlight : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			public static MetaTIWBaseSilverlight Instance;
			#region Constructors

			/// <summary>
			/// Class reference for TIWBaseSilverlight; its parent is the TIWCustomControl reference
			/// MetaTIWCustomControl.Instance.
			/// </summary>
			public MetaTIWBaseSilverlight()
			{
				FInstanceTypeHandle = typeof(TIWBaseSilverlight).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWBaseSilverlight.Instance must be set here because both Silverlight subclasses use it as their parent
			/// link.
			/// </summary>
			static MetaTIWBaseSilverlight()
			{
				Instance = new TIWBaseSilverlight.MetaTIWBaseSilverlight();
				RuntimeHelpers.RunClassConstructor(typeof(TIWBaseSilverlight).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Each call returns a new control owned by AOwner.
			/// </summary>
			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWBaseSilverlight(AOwner);
			}
			#endregion
		}
	}
}
