// TIWBaseSilverlight's own members (constructor, Page, RenderCreateSilverLightJS), which its descendants
// TIWSilverlight and TIWSilverlightVideo (004 IWSilverlight.cs) call and no file of the parts holds.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace IWSilverlight
{
	public partial class TIWBaseSilverlight
	{
		protected internal string FPage;

		/// <summary>
		/// The Silverlight page (XAML) the control shows; published by TIWSilverlight.
		/// </summary>
		[Browsable(false)]
		protected internal string Page
		{
			get
			{
				return FPage;
			}
			set
			{
				FPage = value;
			}
		}

		/// <summary>
		/// The script that defines createSilverlight(): it creates the Silverlight plug-in inside this
		/// control's element, at the control's size, loading the XAML page at the URL AXamlFile (the
		/// video's file in the session's user cache, TIWSilverlight's Page).
		/// </summary>
		protected internal string RenderCreateSilverLightJS([In] string AXamlFile)
		{
			string Result;
			string LSource = AXamlFile;
			Result = "function createSilverlight() {Silverlight.createObject(\"" + LSource + "\", "
				+ "document.getElementById(\"" + HTMLName + "\"), \"" + HTMLName + "Plugin\", "
				+ "{width:\"" + SysUtils.IntToStr(Width) + "\", height:\"" + SysUtils.IntToStr(Height) + "\", version:\"1.0\"}, "
				+ "{onError:null, onLoad:null}, null);}";
			return Result;
		}

		public TIWBaseSilverlight(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
