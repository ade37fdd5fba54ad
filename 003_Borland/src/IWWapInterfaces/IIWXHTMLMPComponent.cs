/*
 * Declares a component contract for XHTML-MP output: given a WAP component context, an implementer
 * returns a CSS class string and an inline style string.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseWAPInterfaces;
using IWBaseRenderContext;
using IWWAPRenderContext;

namespace IWWapInterfaces
{
	[TUnitName("IWWapInterfaces")]
	[Guid("6F24E538-8123-451F-8211-889BAA6B855D")]
	public interface IIWXHTMLMPComponent
	{
		string RenderCSSClass(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext);
		string RenderStyle(IWWAPRenderContext.TIWBaseWAPComponentContext AComponentContext);
	}
}
