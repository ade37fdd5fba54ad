/*
 * Renders a container's child controls by walking its component list in order. Each control goes
 * to an overridable hook and then receives the HTML tag stored under its component name, if there
 * is one. The class is abstract and keeps no state; subclasses do the per-control work in
 * ProcessControl.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseContainerLayout;
using IWBaseRenderContext;
using IWRenderContext;
using IWBaseHTMLInterfaces;
using IWHTMLTag;

namespace IWContainer32Layout
{
	[TUnitName("IWContainer32Layout")]
	public abstract partial class TIWContainer32Layout : TIWBaseContainerLayout
	{
		/// <summary>
		/// Empty by default. It is called once per control, before that control's tag lookup.
		/// </summary>
		public virtual void ProcessControl(TIWContainerContext AContainerContext, TIWBaseHTMLPageContext APageContext, IIWBaseHTMLComponent AControl)
		{
		}

		public void ProcessControls(TIWContainerContext AContainerContext, TIWBaseHTMLPageContext APageContext)
		{
			TIWHTMLTag LTag = null;
			// With no components LLast is -1, so the loop body never runs.
			int LLast = checked(AContainerContext.ComponentsCount - 1);
			for (int I = 0; I <= LLast; I++)
			{
				IIWBaseHTMLComponent LControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(AContainerContext.get_ComponentsList(I));
				ProcessControl(AContainerContext, APageContext, LControl);
				// The lookup comes after the hook, so a tag that the hook stores under this name
				// is found in the same pass. Entries that are missing or are not a TIWHTMLTag are
				// skipped.
				LTag = (AContainerContext[LControl.ComponentName]) as TIWHTMLTag;
				if (LTag != null)
				{
					LControl.DoHTMLTag(LTag);
				}
			}
		}

		[CLSCompliant(false),
		ComVisible(false)]
		public partial class MetaTIWContainer32Layout : TIWBaseContainerLayout.MetaClass
		{
			public static MetaTIWContainer32Layout Instance;
			static MetaTIWContainer32Layout()
			{
				Instance = new MetaTIWContainer32Layout();
				RuntimeHelpers.RunClassConstructor(typeof(TIWContainer32Layout).TypeHandle);
			}

			public MetaTIWContainer32Layout()
			{
				FInstanceTypeHandle = typeof(TIWContainer32Layout).TypeHandle;
				FClassParent = TIWBaseContainerLayout.MetaClass.Instance;
			}

			/// <summary>
			/// Returns null because the layout class is abstract and cannot be built here.
			/// </summary>
			public override object Create(Component AOnwer)
			{
				return null;
			}
		}

		static TIWContainer32Layout()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWContainer32Layout).TypeHandle);
		}

		public TIWContainer32Layout(Component AOnwer) : base(AOnwer)
		{
		}
	}
}
