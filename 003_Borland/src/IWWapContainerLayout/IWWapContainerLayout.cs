/*
 * Metaclass objects for two Wap container layouts, the WML and XHTML MP variants, each nested in
 * its layout class. Each meta class's constructor records the layout's type handle and a parent
 * meta object. Its static constructor builds one shared meta instance, then runs the layout
 * class's static constructor. Create then builds layout instances for a given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace IWWapContainerLayout
{
	public partial class TIWWMLContainerLayout : TIWWapContainerLayout
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new class TIWWMLContainerLayoutMeta : TIWWapContainerLayout.MetaTIWWapContainerLayout
		{
			public TIWWMLContainerLayoutMeta()
			{
				// Ties this meta object to TIWWMLContainerLayout and takes the base class's meta
				// instance in bdu as its parent.
				FInstanceTypeHandle = typeof(TIWWMLContainerLayout).TypeHandle;
				FClassParent = TIWWapContainerLayout.MetaTIWWapContainerLayout.bdu;
			}
			public static TIWWMLContainerLayoutMeta bxv;
			static TIWWMLContainerLayoutMeta()
			{
				bxv = new TIWWMLContainerLayout.TIWWMLContainerLayoutMeta();
				// Runs after bxv is assigned, so the layout class's static initialization can
				// already see this meta instance.
				RuntimeHelpers.RunClassConstructor(typeof(TIWWMLContainerLayout).TypeHandle);
			}
			public override object Create(Component AOnwer)
			{
				// Returned as object to match the overridden signature; the new layout is owned by
				// AOnwer.
				object c = new TIWWMLContainerLayout(AOnwer);
				return c;
			}
		}
	}
	public partial class TIWXHTMLMPContainerLayout : TIWWapContainerLayout
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new class TIWXHTMLMPContainerLayoutMeta : TIWWapContainerLayout.MetaTIWWapContainerLayout
		{
			public static TIWXHTMLMPContainerLayoutMeta bxw;
			public TIWXHTMLMPContainerLayoutMeta()
			{
				FInstanceTypeHandle = typeof(TIWXHTMLMPContainerLayout).TypeHandle;
				FClassParent = TIWWapContainerLayout.MetaTIWWapContainerLayout.bdu;
			}
			static TIWXHTMLMPContainerLayoutMeta()
			{
				bxw = new TIWXHTMLMPContainerLayout.TIWXHTMLMPContainerLayoutMeta();
				// Runs only once bxw exists, as with the WML meta class.
				RuntimeHelpers.RunClassConstructor(typeof(TIWXHTMLMPContainerLayout).TypeHandle);
			}
			public override object Create(Component AOnwer)
			{
				object c = new TIWXHTMLMPContainerLayout(AOnwer);
				return c;
			}
		}
	}
}
