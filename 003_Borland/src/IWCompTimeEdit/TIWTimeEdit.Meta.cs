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
		public new partial class qp : IWCompEdit.TIWCustomEdit.nt
		{
			public static qp azq;
			#region Constructors

			/// <summary>
			/// Class reference for TIWTimeEdit, parented on the custom edit reference aww.
			/// </summary>
			public qp()
			{
				FInstanceTypeHandle = typeof(TIWTimeEdit).TypeHandle;
				FClassParent = IWCompEdit.TIWCustomEdit.nt.aww;
			}
			#endregion

			/// <summary>
			/// azq is created once and reused for every lookup of this type.
			/// </summary>
			static qp()
			{
				azq = new TIWTimeEdit.qp();
				RuntimeHelpers.RunClassConstructor(typeof(TIWTimeEdit).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns a new time edit owned by AOwner.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWTimeEdit(AOwner);
				return result;
			}
			#endregion
		}
	}


	#endregion

}
