/*
 * Two render context classes, one for a component and one for a page, that only pass their
 * constructor arguments to their HTML base contexts. Each static constructor runs the unit's class
 * constructor first.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web;
using Borland.Delphi;
using Borland.Vcl;
using InThreadSafe;
using IWApplication;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWException;
using IWHTML40Interfaces;
using IWTypes;
using static Borland.Vcl.Units.SysUtils;

namespace IWRenderContext
{
	[TUnitName("IWRenderContext")]
	public partial class TIWComponent32Context : TIWBaseHTMLComponentContext
	{
		static TIWComponent32Context()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
		}

		/// <summary>
		/// The component, its container context and its page context are passed to the base context
		/// unchanged.
		/// </summary>
		public TIWComponent32Context(Component AComponent, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
			: base(AComponent, AContainerContext, APageContext)
		{
		}
	}

    [TUnitName("IWRenderContext")]
	public class TIWPageContext32 : TIWBaseHTMLPageContext
	{
		static TIWPageContext32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
		}

		public TIWPageContext32(TIWApplication AWebApplication)
			: base(AWebApplication)
		{
		}
	}
}
