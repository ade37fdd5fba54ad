/*
 * Provides a nested metaclass for TIWBaseWAPComponentImplementation: its constructor records the
 * described type's handle and a parent metaclass link, its static constructor builds the single
 * shared instance in bdx, and Create builds a new implementation for a given component.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using IWBaseLayout;
using IWBaseComponent;
using IWCompressbase;

namespace IWBaseWAPComponent
{
	[TUnitNameAttribute("IWBaseWAPComponent")]
	public partial class TIWBaseWAPComponentImplementation: IWBaseComponent.TIWBaseComponentImplementation
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWBaseWAPComponentImplementationMeta: IWBaseComponent.TIWBaseComponentImplementation.km
		{
			public TIWBaseWAPComponentImplementationMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWBaseWAPComponentImplementation).TypeHandle;
				// Set after the base constructor has run, so this value replaces whatever the base
				// assigned; the control metaclass reads the bdx instance built here as its own
				// parent link.
				FClassParent = IWBaseComponent.TIWBaseComponentImplementation.km.atp;
			}

			static TIWBaseWAPComponentImplementationMeta()
			{
				bdx = new TIWBaseWAPComponentImplementationMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPComponentImplementation).TypeHandle);
			}

			public override object Create(Component AComponent)
			{
				var c = new TIWBaseWAPComponentImplementation(AComponent);
				return c;
			}
		}
	}
}
