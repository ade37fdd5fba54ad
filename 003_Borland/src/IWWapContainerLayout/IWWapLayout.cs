/*
 * Declares the WML and XHTML Mobile Profile container layout classes. Both derive from
 * TIWWapContainerLayout and add only construction plumbing. Each has a nested metaclass: its
 * static constructor creates a single Instance, which records the layout's type handle and parent
 * metaclass and creates layouts through Create. The static constructors force the unit's class
 * constructor to run before either layout type is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseComponent;
using IWBaseComponent.Units;
using IWBaseContainerLayout;
using IWBaseContainerLayout.Units;
using IWBaseForm;
using IWBaseInterfaces;
using IWBaseInterfaces.Units;
using IWBaseRenderContext;
using IWBaseRenderContext.Units;
using IWBaseWAPComponent;
using IWBaseWAPComponent.Units;
using IWBaseWAPInterfaces;
using IWBaseWAPInterfaces.Units;
using IWExtCtrls;
using IWExtCtrls.Units;
using IWGlobal;
using IWGlobal.Units;
using IWMarkupLanguageTag;
using IWMarkupLanguageTag.Units;
using IWStreams;
using IWStreams.Units;
using IWWapContainerLayout;
using IWWapContainerLayout.Units;
using IWWapTag;
using IWWapTag.Units;
using IWWMLFormLayout;
using IWWMLFormLayout.Units;
using IWXHTMLMPFormLayout;
using IWXHTMLMPFormLayout.Units;

namespace IWWapContainerLayout
{
	[TUnitName("IWWapContainerLayout")]
	public partial class TIWWMLContainerLayout : TIWWapContainerLayout
	{
		static TIWWMLContainerLayout()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWWapContainerLayout.Units.IWWapContainerLayout).TypeHandle);
		}

		public TIWWMLContainerLayout(Component AOnwer)
			: base(AOnwer)
		{
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaTIWWMLContainerLayout : TIWWapContainerLayout.MetaTIWWapContainerLayout
		{
			/// <summary>
			/// Shared class reference. The metaclasses of TIWWMLFormLayout and TIWXHTMLMPFormLayout
			/// use it as their parent.
			/// </summary>
			public static MetaTIWWMLContainerLayout Instance;
			public MetaTIWWMLContainerLayout()
			{
				FInstanceTypeHandle = typeof(TIWWMLContainerLayout).TypeHandle;
				FClassParent = TIWWapContainerLayout.MetaTIWWapContainerLayout.bdu;
			}

			/// <summary>
			/// Builds a concrete layout owned by AOnwer.
			/// </summary>
			[SpecialName]
			public override object Create(Component AOnwer)
			{
				TIWWMLContainerLayout c = new TIWWMLContainerLayout(AOnwer);
				return c;
			}

			static MetaTIWWMLContainerLayout()
			{
				// Instance is assigned before the layout type's static constructor is forced.
				Instance = new TIWWMLContainerLayout.MetaTIWWMLContainerLayout();
				RuntimeHelpers.RunClassConstructor(typeof(TIWWMLContainerLayout).TypeHandle);
			}
		}
	}

	[TUnitName("IWWapContainerLayout")]
	public partial class TIWXHTMLMPContainerLayout : TIWWapContainerLayout
	{
		static TIWXHTMLMPContainerLayout()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWWapContainerLayout.Units.IWWapContainerLayout).TypeHandle);
		}

		public TIWXHTMLMPContainerLayout(Component AOnwer)
			: base(AOnwer)
		{
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaTIWXHTMLMPContainerLayout : TIWWapContainerLayout.MetaTIWWapContainerLayout
		{
			/// <summary>
			/// Follows the same pattern as the WML metaclass. Both name the same parent metaclass,
			/// so the two layouts are siblings in the class-reference chain.
			/// </summary>
			public static MetaTIWXHTMLMPContainerLayout Instance;
			public MetaTIWXHTMLMPContainerLayout()
			{
				FInstanceTypeHandle = typeof(TIWXHTMLMPContainerLayout).TypeHandle;
				FClassParent = TIWWapContainerLayout.MetaTIWWapContainerLayout.bdu;
			}

			[SpecialName]
			public override object Create(Component AOnwer)
			{
				TIWXHTMLMPContainerLayout c = new TIWXHTMLMPContainerLayout(AOnwer);
				return c;
			}

			static MetaTIWXHTMLMPContainerLayout()
			{
				Instance = new TIWXHTMLMPContainerLayout.MetaTIWXHTMLMPContainerLayout();
				RuntimeHelpers.RunClassConstructor(typeof(TIWXHTMLMPContainerLayout).TypeHandle);
			}
		}
	}
}
