// Class reference (metaclass) of TIWCustomButton, which IWCompButton.cs names as fx (its ClassMeta,
// passed to the class methods of TIWBaseHTMLControl) and no file of the parts declared.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

namespace IWCompButton
{
	public partial class TIWCustomButton
	{
		/// <summary>
		/// Class reference for TIWCustomButton, linked to TIWCustomControl's reference as its
		/// parent: Instance holds the one instance.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class fx : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			public static fx Instance;
			
			public fx()
			{
				FInstanceTypeHandle = typeof(TIWCustomButton).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			
			static fx()
			{
				Instance = new TIWCustomButton.fx();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomButton).TypeHandle);
			}
			
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				object Result = new TIWCustomButton(AOwner);
				return Result;
			}
		}
	}
}
