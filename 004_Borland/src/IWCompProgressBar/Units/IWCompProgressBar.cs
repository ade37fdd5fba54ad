/*
 * Initializes, in a set order, the units the progress bar control depends on, IWCallBack among
 * them, when this unit is first touched. The static constructor forces each listed class
 * constructor and then calls __Initialization__, which is empty. Nothing is stored or registered
 * here.
 */
namespace IWCompProgressBar.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Borland.Vcl.Classes;
	using IWControl;
	using IWColor;
	using IWHTMLTag;
	using IWClasses;
	using IWRenderContext;
	using IWApplication;
	using IWXMLTag;
	using Borland.Vcl.Graphics;
	using IWFont;
	using Borland.Vcl.SysUtils;
	using IWStringList;
	using Borland.Vcl.Controls;
	using IWBaseRenderContext;
	using IWCallBack;
	using IWBaseHTMLControl;
	using IWMarkupLanguageTag;
	public sealed class IWCompProgressBar {
		/// <summary>
		/// Private nested class with one static TIWProgressBar field, reachable only from
		/// IWCompProgressBar.
		/// </summary>
		private static class ProgressBarTypes {
			private static TIWProgressBar ProgressBar;
		}
		/// <summary>
		/// Runs once, on the first access to a static member of IWCompProgressBar.
		/// </summary>
		static IWCompProgressBar() {
			#region Using Section
			// Each call does nothing for a unit already initialized, so this order matters only
			// for units touched here first.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWCallBack.Units.IWCallBack).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
			#endregion
			__Initialization__();
		}
		/// <summary>
		/// Empty; anything added here runs after all sixteen listed units are initialized.
		/// </summary>
		public static void __Initialization__() {
		}
	}
}
