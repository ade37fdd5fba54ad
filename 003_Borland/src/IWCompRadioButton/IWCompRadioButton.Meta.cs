/*
 * Defines the metaclasses for the custom radio button and its plain subclass, forming a chain that
 * mirrors the class hierarchy. Each metaclass's static constructor builds its single instance,
 * stores it in a public static field and then forces the described class's own static
 * initialization. The instance constructor stores the described type's handle and the parent
 * metaclass, and Create returns a new control for the owner passed in.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using IWControl;
using IWBaseHTMLControl;
using IWBaseControl;
using IWBaseInterfaces;
using IWHTML40Interfaces;

namespace IWCompRadioButton
{
	public partial class TIWCustomRadioButton: TIWCustomControl, IIWInputControl, IIWSubmitControl, IIWInputControl40
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWCustomRadioButtonMeta: TIWCustomControl.MetaTIWCustomControl
		{
			public static TIWCustomRadioButtonMeta bci;
			public TIWCustomRadioButtonMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomRadioButton).TypeHandle;
				FClassParent = TIWCustomControl.MetaTIWCustomControl.Instance;
			}

			static TIWCustomRadioButtonMeta()
			{
				bci = new TIWCustomRadioButtonMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRadioButton).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWCustomRadioButton(AOwner);
				return c;
			}
		}
	}

	public partial class TIWRadioButton: TIWCustomRadioButton
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWRadioButtonMeta: TIWCustomRadioButton.TIWCustomRadioButtonMeta
		{
			public static TIWRadioButtonMeta bcj;
			public TIWRadioButtonMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWRadioButton).TypeHandle;
				// Reading bci runs TIWCustomRadioButtonMeta's static constructor first if it has
				// not run, so the parent singleton is built before it is linked.
				FClassParent = TIWCustomRadioButton.TIWCustomRadioButtonMeta.bci;
			}

			static TIWRadioButtonMeta()
			{
				bcj = new TIWRadioButtonMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWRadioButton).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWRadioButton(AOwner);
				return c;
			}
		}
	}
}
