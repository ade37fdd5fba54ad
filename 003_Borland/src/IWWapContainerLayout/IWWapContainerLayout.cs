using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWWapContainerLayout
{
	/// <summary>
	/// Layout that renders its container's contents as WML for WAP phones; the unit attribute ties
	/// it to the IWWapContainerLayout unit.
	/// </summary>
	[TUnitNameAttribute("IWWapContainerLayout")]
	public class TIWWMLContainerLayout : TIWWapContainerLayout
	{
		/// <summary>
		/// Forces the unit's class constructor to run first, so unit-level setup exists before any
		/// instance is built.
		/// </summary>
		static TIWWMLContainerLayout()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWWapContainerLayout).TypeHandle);
		}
		public TIWWMLContainerLayout(Component AOnwer) : base(AOnwer)
		{
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new class TIWWMLContainerLayoutMeta : TIWWapContainerLayout.uu
		{
			public TIWWMLContainerLayoutMeta()
			{
				FInstanceTypeHandle = typeof(TIWWMLContainerLayout).TypeHandle;
				// The descriptor's parent is the base layout's descriptor, so framework code
				// walking class parents reaches TIWWapContainerLayout.
				FClassParent = TIWWapContainerLayout.uu.bxu;
			}
			static TIWWMLContainerLayoutMeta()
			{
				// Sets bxv to a descriptor before running the layout's static constructor.
				bxv = new TIWWMLContainerLayout.TIWWMLContainerLayoutMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWWMLContainerLayout).TypeHandle);
			}
			/// <summary>
			/// Factory the framework calls to create the layout at runtime; each call returns a new
			/// instance owned by AOnwer.
			/// </summary>
			public override object __n44d8890f883820620ec58307(Component AOnwer)
			{
				object c = new TIWWMLContainerLayout(AOnwer);
				return c;
			}
		}
	}
	/// <summary>
	/// Same pattern as the WML layout, but for XHTML Mobile Profile output.
	/// </summary>
	[TUnitNameAttribute("IWWapContainerLayout")]
	public class TIWXHTMLMPContainerLayout : TIWWapContainerLayout
	{
		static TIWXHTMLMPContainerLayout()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWWapContainerLayout).TypeHandle);
		}
		public TIWXHTMLMPContainerLayout(Component AOnwer) : base(AOnwer)
		{
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new class TIWXHTMLMPContainerLayoutMeta : TIWWapContainerLayout.uu
		{
			public TIWXHTMLMPContainerLayoutMeta()
			{
				FInstanceTypeHandle = typeof(TIWXHTMLMPContainerLayout).TypeHandle;
				FClassParent = TIWWapContainerLayout.uu.bxu;
			}
			static TIWXHTMLMPContainerLayoutMeta()
			{
				// Sets bxw to the XHTML MP descriptor.
				bxw = new TIWXHTMLMPContainerLayout.TIWXHTMLMPContainerLayoutMeta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWXHTMLMPContainerLayout).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(Component AOnwer)
			{
				object c = new TIWXHTMLMPContainerLayout(AOnwer);
				return c;
			}
		}
	}
}
