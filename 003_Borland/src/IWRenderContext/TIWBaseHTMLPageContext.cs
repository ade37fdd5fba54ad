/*
 * Disposable HTML page context built on the base page context; its constructor only forwards the
 * application.
 */
using System;

using Borland.Delphi;
using IWApplication;
using IWBaseControl;
using IWBaseRenderContext;
using IWHTML40Interfaces;

namespace IWRenderContext
{
	[TUnitNameAttribute("IWRenderContext")]
	public partial class TIWBaseHTMLPageContext : IWBaseRenderContext.TIWBasePageContext, IDisposable
	{
		public TIWBaseHTMLPageContext(TIWApplication AWebApplication) : base(AWebApplication)
		{
		}
	}
}
