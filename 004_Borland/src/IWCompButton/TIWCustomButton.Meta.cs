// Class reference (metaclass) of TIWCustomButton, which IWCompButton.cs names as MetaTIWCustomButton (its ClassMeta,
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
		public class MetaTIWCustomButton : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			public static MetaTIWCustomButton Instance;
			
			public MetaTIWCustomButton()
			{
				FInstanceTypeHandle = typeof(TIWCustomButton).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			
			static MetaTIWCustomButton()
			{
				Instance = new TIWCustomButton.MetaTIWCustomButton();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomButton).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWCustomButton(AOwner);
			}
		}
	}
}
