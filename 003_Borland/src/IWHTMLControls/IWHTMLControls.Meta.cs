/*
 * Supplies metaclasses for the HTML controls derived from TIWCustomControl: TIWHRule, TIWList,
 * TIWApplet and TIWURLWindow sit directly under it, while the link types form a small tree with
 * TIWLinkBase at the root, TIWLink and TIWCustomURL beneath it, and TIWURL beneath TIWCustomURL.
 * Each metaclass's static constructor creates its one instance in a public static field and forces
 * the described class's initialization; the instance constructor records the described type handle
 * and the parent metaclass, and Create returns a new control of that type for the given owner.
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

namespace IWHTMLControls
{
	public partial class TIWHRule: TIWCustomControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWHRuleMeta: TIWCustomControl.MetaTIWCustomControl
		{
			public static TIWHRuleMeta bcw;
			public TIWHRuleMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWHRule).TypeHandle;
				FClassParent = TIWCustomControl.MetaTIWCustomControl.Instance;
			}

			static TIWHRuleMeta()
			{
				bcw = new TIWHRuleMeta();
				// Forcing the control's class constructor here means obtaining the metaclass also
				// initializes TIWHRule, even before any instance is created.
				RuntimeHelpers.RunClassConstructor(typeof(TIWHRule).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWHRule(AOwner);
				return c;
			}
		}
	}

	public partial class TIWList: TIWCustomControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWListMeta: TIWCustomControl.MetaTIWCustomControl
		{
			public static TIWListMeta bcx;
			public TIWListMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWList).TypeHandle;
				FClassParent = TIWCustomControl.MetaTIWCustomControl.Instance;
			}

			static TIWListMeta()
			{
				bcx = new TIWListMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWList).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWList(AOwner);
				return c;
			}
		}
	}

	public partial class TIWLinkBase: TIWCustomControl, IIWSubmitControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWLinkBaseMeta: TIWCustomControl.MetaTIWCustomControl
		{
			/// <summary>
			/// Parent link for both TIWLinkMeta and TIWCustomURLMeta, so the link subtree branches
			/// from this one instance.
			/// </summary>
			public static TIWLinkBaseMeta bcy;
			public TIWLinkBaseMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWLinkBase).TypeHandle;
				// TIWLinkBase derives straight from TIWCustomControl, so the chain goes up to the
				// generic control metaclass.
				FClassParent = TIWCustomControl.MetaTIWCustomControl.Instance;
			}

			static TIWLinkBaseMeta()
			{
				bcy = new TIWLinkBaseMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWLinkBase).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWLinkBase(AOwner);
				return c;
			}
		}
	}

	public partial class TIWLink: TIWLinkBase
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWLinkMeta: TIWLinkBase.TIWLinkBaseMeta
		{
			public static TIWLinkMeta bda;
			public TIWLinkMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWLink).TypeHandle;
				// Reading bcy triggers TIWLinkBaseMeta's static constructor first if it has not
				// yet run, so the parent instance exists before it is stored.
				FClassParent = TIWLinkBase.TIWLinkBaseMeta.bcy;
			}

			static TIWLinkMeta()
			{
				bda = new TIWLinkMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWLink).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWLink(AOwner);
				return c;
			}
		}
	}

	public partial class TIWCustomURL: TIWLinkBase
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWCustomURLMeta: TIWLinkBase.TIWLinkBaseMeta
		{
			public static TIWCustomURLMeta bdb;
			public TIWCustomURLMeta()
			  : base()
			{
				// Replaces the TIWLinkBase handle stored by the base constructor, which ran first
				// through base().
				FInstanceTypeHandle = typeof(TIWCustomURL).TypeHandle;
				FClassParent = TIWLinkBase.TIWLinkBaseMeta.bcy;
			}

			static TIWCustomURLMeta()
			{
				bdb = new TIWCustomURLMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomURL).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWCustomURL(AOwner);
				return c;
			}
		}
	}

	public partial class TIWURL: TIWCustomURL
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWURLMeta: TIWCustomURL.TIWCustomURLMeta
		{
			public static TIWURLMeta bdc;
			public TIWURLMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWURL).TypeHandle;
				// Walking upward from here: bdc's parent is bdb, bdb's is bcy, and bcy's is
				// TIWCustomControl's metaclass instance.
				FClassParent = TIWCustomURL.TIWCustomURLMeta.bdb;
			}

			static TIWURLMeta()
			{
				bdc = new TIWURLMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWURL).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWURL(AOwner);
				return c;
			}
		}
	}

	public partial class TIWApplet: TIWCustomControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWAppletMeta: TIWCustomControl.MetaTIWCustomControl
		{
			public static TIWAppletMeta bdd;
			public TIWAppletMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWApplet).TypeHandle;
				FClassParent = TIWCustomControl.MetaTIWCustomControl.Instance;
			}

			static TIWAppletMeta()
			{
				bdd = new TIWAppletMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWApplet).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				// Builds the exact type this metaclass describes; the owner passed in becomes the
				// new control's constructor argument.
				var c = new TIWApplet(AOwner);
				return c;
			}
		}
	}

	public partial class TIWURLWindow: TIWCustomControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWURLWindowMeta: TIWCustomControl.MetaTIWCustomControl
		{
			public static TIWURLWindowMeta bde;
			public TIWURLWindowMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWURLWindow).TypeHandle;
				FClassParent = TIWCustomControl.MetaTIWCustomControl.Instance;
			}

			static TIWURLWindowMeta()
			{
				bde = new TIWURLWindowMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWURLWindow).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				// Returns object, so callers cast to TIWURLWindow to use control members.
				var c = new TIWURLWindow(AOwner);
				return c;
			}
		}
	}
}
