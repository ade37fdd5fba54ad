/*
 * Supplies the metaclass for TIWBaseWAPControlImplementation, chained under the WAP component
 * metaclass: the constructor records the control type's handle and the parent singleton, the
 * static constructor builds the one shared instance in bdz, and Create builds a control for a
 * given component.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using IWBaseLayout;

namespace IWBaseWAPControl
{
	[TUnitNameAttribute("IWBaseWAPControl")]
	public partial class TIWBaseWAPControlImplementation: IWBaseWAPComponent.TIWBaseWAPComponentImplementation
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TIWBaseWAPControlImplementationMeta: IWBaseWAPComponent.TIWBaseWAPComponentImplementation.TIWBaseWAPComponentImplementationMeta
		{
			public TIWBaseWAPControlImplementationMeta()
			  : base()
			{
				FInstanceTypeHandle = typeof(TIWBaseWAPControlImplementation).TypeHandle;
				FClassParent = IWBaseWAPComponent.TIWBaseWAPComponentImplementation.TIWBaseWAPComponentImplementationMeta.bdx;
			}

			static TIWBaseWAPControlImplementationMeta()
			{
				// Assigned before the control type's class constructor is forced, so bdz is
				// already set if that initializer reads it.
				bdz = new TIWBaseWAPControlImplementationMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWBaseWAPControlImplementation).TypeHandle);
			}

			public override object Create(Component AComponent)
			{
				var c = new TIWBaseWAPControlImplementation(AComponent);
				return c;
			}
		}
	}
}
