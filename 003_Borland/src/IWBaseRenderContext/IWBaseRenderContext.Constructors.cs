/*
 * Constructors for three render context types. Container and page contexts are built from an
 * application. A component context ties a component to both a container context and a page
 * context.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;
using IWApplication;
using IWBaseControl;
using IWHTML40Interfaces;

namespace IWBaseRenderContext
{
	[TUnitNameAttribute("IWBaseRenderContext")]
	public partial class TIWContainerContext : IDisposable
	{
		public TIWContainerContext(TIWApplication AWebApplication)
		{
		}
	}

	[TUnitNameAttribute("IWBaseRenderContext")]
	public partial class TIWBaseComponentContext : IDisposable
	{
		/// <summary>
		/// The container and page contexts passed here are usually the ones built by the two
		/// constructors in this file.
		/// </summary>
		public TIWBaseComponentContext(Component AComponent, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
		{
		}
	}

	[TUnitNameAttribute("IWBaseRenderContext")]
	public partial class TIWBasePageContext
	{
		public TIWBasePageContext(TIWApplication AWebApplication)
		{
		}
	}
}
