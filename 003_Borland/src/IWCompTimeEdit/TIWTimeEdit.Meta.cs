using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace IWCompTimeEdit
{
	#region Class declarations

	public partial class TIWTimeEdit : IWCompEdit.TIWCustomEdit
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWTimeEdit : IWCompEdit.TIWCustomEdit.MetaTIWCustomEdit
		{
			public static MetaTIWTimeEdit Instance;
			#region Constructors

			/// <summary>
			/// Class reference for TIWTimeEdit, parented on the custom edit reference MetaTIWCustomEdit.Instance.
			/// </summary>
			public MetaTIWTimeEdit()
			{
				FInstanceTypeHandle = typeof(TIWTimeEdit).TypeHandle;
				FClassParent = IWCompEdit.TIWCustomEdit.MetaTIWCustomEdit.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWTimeEdit.Instance is created once and reused for every lookup of this type.
			/// </summary>
			static MetaTIWTimeEdit()
			{
				Instance = new TIWTimeEdit.MetaTIWTimeEdit();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTimeEdit).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns a new time edit owned by AOwner.
			/// </summary>
			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWTimeEdit(AOwner);
			}
			#endregion
		}
	}


	#endregion

}
