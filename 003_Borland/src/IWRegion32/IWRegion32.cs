/*
 * Supplies metaclasses for the 32 region container and its concrete subclass. TIWCustomRegion32
 * derives from TIWHTMLContainer, so its metaclass links to the container metaclass instead of a
 * control one, and TIWRegion32's metaclass links to bdl. Each static constructor stores one
 * instance in a static field and forces the region class's initialization, and Create builds a
 * region from an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using IWHTMLContainer;
using IWHTML32Interfaces;
using IWBaseInterfaces;
using IWBaseHTMLInterfaces;

namespace IWRegion32
{
	public partial class TIWCustomRegion32: IWHTMLContainer.TIWHTMLContainer, IIWHTML32Container, IIWBaseControl, IIWBaseComponent, IIWBaseHTMLComponent, IIWBaseHTMLControl, IIWHTML32Control, IIWHTML32Component, IIWTabOrder, IIWBaseContainer
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWCustomRegion32Meta: IWHTMLContainer.TIWHTMLContainer.MetaTIWHTMLContainer
		{
			public static TIWCustomRegion32Meta bdl;
			public TIWCustomRegion32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWCustomRegion32).TypeHandle;
				// The region's parent link is TIWHTMLContainer's metaclass, matching its base
				// class rather than the many interfaces it implements.
				FClassParent = IWHTMLContainer.TIWHTMLContainer.MetaTIWHTMLContainer.Instance;
			}

			static TIWCustomRegion32Meta()
			{
				bdl = new TIWCustomRegion32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomRegion32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWCustomRegion32(AOwner);
				return c;
			}
		}
	}

	public partial class TIWRegion32: TIWCustomRegion32
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWRegion32Meta: TIWCustomRegion32.TIWCustomRegion32Meta
		{
			public static TIWRegion32Meta bdm;
			public TIWRegion32Meta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWRegion32).TypeHandle;
				FClassParent = TIWCustomRegion32.TIWCustomRegion32Meta.bdl;
			}

			static TIWRegion32Meta()
			{
				bdm = new TIWRegion32Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWRegion32).TypeHandle);
			}

			public override object Create(Component AOwner)
			{
				var c = new TIWRegion32(AOwner);
				return c;
			}
		}
	}
}
