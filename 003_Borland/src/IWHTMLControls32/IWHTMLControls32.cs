/*
 * Supplies metaclasses for the 32 HTML controls, paralleling the classes they describe:
 * TIWHRule32, TIWList32 and TIWLinkBase32 hang from the generic 32 control metaclass,
 * TIWHyperLink32 and TIWCustomURL32 from the link base metaclass, and TIWURL32 from the custom URL
 * metaclass. Each static constructor creates the single instance, stores it in a static field,
 * then runs the described class's type initializer; Create returns a new control of that exact
 * class for the given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using IWControl32;
using IWBaseInterfaces;

namespace IWHTMLControls32
{
	public partial class TIWHRule32: TIWCustomControl32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWHRule32Meta: TIWCustomControl32.MetaTIWCustomControl32
		{
			/// <summary>
			/// The one instance of this metaclass; it is assigned before RunClassConstructor, so
			/// the control's type initializer can already see it if it reads this field.
			/// </summary>
			public static TIWHRule32Meta bdf;
			public TIWHRule32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWHRule32).TypeHandle;
				FClassParent = TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}

			static TIWHRule32Meta()
			{
				bdf = new TIWHRule32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWHRule32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWHRule32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWList32: TIWCustomControl32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWList32Meta: TIWCustomControl32.MetaTIWCustomControl32
		{
			public static TIWList32Meta bdg;
			public TIWList32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWList32).TypeHandle;
				FClassParent = TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}

			static TIWList32Meta()
			{
				bdg = new TIWList32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWList32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWList32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWLinkBase32: TIWCustomControl32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWLinkBase32Meta: TIWCustomControl32.MetaTIWCustomControl32
		{
			/// <summary>
			/// Read by the hyperlink and custom URL metaclass constructors as their parent link.
			/// </summary>
			public static TIWLinkBase32Meta bdh;
			public TIWLinkBase32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWLinkBase32).TypeHandle;
				// Links to the 32 control metaclass rather than to a link type, since
				// TIWLinkBase32 derives directly from TIWCustomControl32.
				FClassParent = TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}

			static TIWLinkBase32Meta()
			{
				bdh = new TIWLinkBase32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWLinkBase32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWLinkBase32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWHyperLink32: TIWLinkBase32, IIWSubmitControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWHyperLink32Meta: TIWLinkBase32.TIWLinkBase32Meta
		{
			public static TIWHyperLink32Meta bdi;
			public TIWHyperLink32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWHyperLink32).TypeHandle;
				// TIWHyperLink32 adds IIWSubmitControl, but its parent link still points to bdh,
				// following the class hierarchy only.
				FClassParent = TIWLinkBase32.TIWLinkBase32Meta.bdh;
			}

			static TIWHyperLink32Meta()
			{
				bdi = new TIWHyperLink32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWHyperLink32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWHyperLink32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWCustomURL32: TIWLinkBase32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWCustomURL32Meta: TIWLinkBase32.TIWLinkBase32Meta
		{
			public static TIWCustomURL32Meta bdj;
			public TIWCustomURL32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomURL32).TypeHandle;
				FClassParent = TIWLinkBase32.TIWLinkBase32Meta.bdh;
			}

			static TIWCustomURL32Meta()
			{
				bdj = new TIWCustomURL32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomURL32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWCustomURL32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWURL32: TIWCustomURL32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWURL32Meta: TIWCustomURL32.TIWCustomURL32Meta
		{
			public static TIWURL32Meta bdk;
			public TIWURL32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWURL32).TypeHandle;
				// Last step of the deepest chain in this file: bdk links to bdj, bdj to bdh, and
				// bdh to the generic 32 control metaclass.
				FClassParent = TIWCustomURL32.TIWCustomURL32Meta.bdj;
			}

			static TIWURL32Meta()
			{
				bdk = new TIWURL32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWURL32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				// Called on bdk, this yields a TIWURL32 even though the return type is object.
				var c = new TIWURL32(AOwner);
				return c;
			}
		}
	}
}
