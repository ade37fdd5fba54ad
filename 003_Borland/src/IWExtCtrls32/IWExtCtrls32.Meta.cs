/*
 * Supplies metaclasses for the radio group and image controls of the 32 family, mirroring two
 * class hierarchies: the radio group pair, and the image tree in which TIWCustomImage32 is the
 * root, TIWDynamicImage32 and TIWImageFile32 derive from it, and TIWImage32 derives from the
 * dynamic image. Each metaclass keeps one shared instance in a public static field, built by its
 * static constructor; the instance constructor records the described type's handle and the parent
 * metaclass, and Create returns a new control of exactly that type for the given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using IWControl32;
using IWHTML32Interfaces;
using IWBaseControl;
using IWBaseInterfaces;

namespace IWExtCtrls32
{
	public partial class TIWCustomRadioGroup32: TIWCustomControl32, IIWInputControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWCustomRadioGroup32Meta: TIWCustomControl32.MetaTIWCustomControl32
		{
			/// <summary>
			/// Single shared metaclass instance; the TIWRadioGroup32 metaclass reads it as its
			/// parent link.
			/// </summary>
			public static TIWCustomRadioGroup32Meta bcm;
			public TIWCustomRadioGroup32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomRadioGroup32).TypeHandle;
				// Parent is the generic 32 control metaclass, since TIWCustomRadioGroup32 derives
				// directly from TIWCustomControl32.
				FClassParent = TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}

			static TIWCustomRadioGroup32Meta()
			{
				bcm = new TIWCustomRadioGroup32Meta();
				// Runs after bcm is set, forcing the control type's static initialization so that
				// type is initialized by the time the metaclass is reachable through bcm.
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRadioGroup32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWCustomRadioGroup32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWRadioGroup32: TIWCustomRadioGroup32
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWRadioGroup32Meta: TIWCustomRadioGroup32.TIWCustomRadioGroup32Meta
		{
			public static TIWRadioGroup32Meta bcn;
			public TIWRadioGroup32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWRadioGroup32).TypeHandle;
				FClassParent = TIWCustomRadioGroup32.TIWCustomRadioGroup32Meta.bcm;
			}

			static TIWRadioGroup32Meta()
			{
				bcn = new TIWRadioGroup32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWRadioGroup32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWRadioGroup32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWCustomImage32: TIWCustomControl32, IIWSubmitControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWCustomImage32Meta: TIWCustomControl32.MetaTIWCustomControl32
		{
			/// <summary>
			/// Shared by both image subclasses: the TIWDynamicImage32 and TIWImageFile32
			/// metaclasses each link to this instance as parent.
			/// </summary>
			public static TIWCustomImage32Meta bco;
			public TIWCustomImage32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomImage32).TypeHandle;
				FClassParent = TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}

			static TIWCustomImage32Meta()
			{
				bco = new TIWCustomImage32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomImage32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWCustomImage32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWDynamicImage32: TIWCustomImage32
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWDynamicImage32Meta: TIWCustomImage32.TIWCustomImage32Meta
		{
			public static TIWDynamicImage32Meta bcp;
			public TIWDynamicImage32Meta()
			  : base()
			{
				// Overwrites the handle the TIWCustomImage32 metaclass constructor just stored,
				// because base() runs first.
				FInstanceTypeHandle = typeof(TIWDynamicImage32).TypeHandle;
				FClassParent = TIWCustomImage32.TIWCustomImage32Meta.bco;
			}

			static TIWDynamicImage32Meta()
			{
				bcp = new TIWDynamicImage32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWDynamicImage32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWDynamicImage32(AOwner);
				return c;
			}
		}
	}

	[TUnitNameAttribute("IWExtCtrls32")]
	public partial class TIWImage32: TIWDynamicImage32
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWImage32Meta: TIWDynamicImage32.TIWDynamicImage32Meta
		{
			public static TIWImage32Meta bcq;
			public TIWImage32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWImage32).TypeHandle;
				// Three levels deep: TIWImage32's parent link is the dynamic image metaclass,
				// whose own link is bco, whose link is the generic 32 control metaclass.
				FClassParent = TIWDynamicImage32.TIWDynamicImage32Meta.bcp;
			}

			static TIWImage32Meta()
			{
				bcq = new TIWImage32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWImage32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWImage32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWImageFile32: TIWCustomImage32
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TIWImageFile32Meta: TIWCustomImage32.TIWCustomImage32Meta
		{
			public static TIWImageFile32Meta bcr;
			public TIWImageFile32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWImageFile32).TypeHandle;
				// Skips the dynamic image level, since TIWImageFile32 derives from
				// TIWCustomImage32 directly.
				FClassParent = TIWCustomImage32.TIWCustomImage32Meta.bco;
			}

			static TIWImageFile32Meta()
			{
				bcr = new TIWImageFile32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWImageFile32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWImageFile32(AOwner);
				return c;
			}
		}
	}
}
