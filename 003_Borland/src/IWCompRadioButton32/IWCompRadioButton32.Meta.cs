/*
 * Supplies metaclasses for the 32 variant of the radio button and its concrete subclass,
 * TIWRadioButton32. Each holds one shared instance in a static field, records its class's type
 * handle and parent metaclass, and builds new controls from an owner through Create; the subclass
 * metaclass links to bck, so its parent chain passes through the custom radio button metaclass.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using IWBaseControl;
using IWControl;
using IWHTML40Interfaces;
using IWControl32;
using IWHTML32Interfaces;
using IWBaseInterfaces;

namespace IWCompRadioButton32
{
	public partial class TIWCustomRadioButton32: TIWCustomControl32, IIWInputControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWCustomRadioButton32Meta: TIWCustomControl32.MetaTIWCustomControl32
		{
			public static TIWCustomRadioButton32Meta bck;
			public TIWCustomRadioButton32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomRadioButton32).TypeHandle;
				FClassParent = TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}

			static TIWCustomRadioButton32Meta()
			{
				bck = new TIWCustomRadioButton32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRadioButton32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWCustomRadioButton32(AOwner);
				return c;
			}
		}
	}

	[TUnitNameAttribute("IWCompRadioButton32")]
	public partial class TIWRadioButton32: TIWCustomRadioButton32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWRadioButton32Meta: TIWCustomRadioButton32.TIWCustomRadioButton32Meta
		{
			public static TIWRadioButton32Meta bcl;
			public TIWRadioButton32Meta()
			  : base()
			{
				// The base constructor already stored TIWCustomRadioButton32's handle here; this
				// line replaces it so the handle names the class this metaclass describes.
				FInstanceTypeHandle = typeof(TIWRadioButton32).TypeHandle;
				FClassParent = TIWCustomRadioButton32.TIWCustomRadioButton32Meta.bck;
			}

			static TIWRadioButton32Meta()
			{
				bcl = new TIWRadioButton32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWRadioButton32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				// Returns the concrete subclass, not the custom base, for the owner given.
				var c = new TIWRadioButton32(AOwner);
				return c;
			}
		}
	}
}
