/*
 * TIWMenu renders an attached TMainMenu as HTML and client script, and routes browser submits back
 * to the matching menu item's Click. Property setters store layout and style values and call
 * Invalidate so the control is drawn again. RenderHTML adds default CSS classes to the page style
 * tag for every class name left blank or still at its default. It then reseeds FMenuItems, has
 * TIWMenuItemsTag build the markup and registers the init script. Submit resolves the posted value
 * against FMenuItems, so it relies on an earlier render having filled that list; Destroy frees the
 * owned styles and list once.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces;
using IWCSSClasses;
using IWColor;
using IWControl;
using IWLayoutMgrForm;
using IWHTMLTag;
using IWFont;
using IWRenderContext;
using IWClass;
using IWMarkupLanguageTag;
using SWSystem;

namespace IWCompMenu
{
	/// <summary>
	/// 
	///     TIWMenu
	///
	///     IW Menu component with support to submit using ajax.
	/// 
	/// </summary>
	[TUnitName("IWCompMenu")]
	public partial class TIWMenu : TIWCustomControl, IIWSubmitControl
	{
		#region State Declarations

		/// <summary>
		/// Read by RenderHTML to emit setHoverEnabled(true) or setHoverEnabled(false); the
		/// constructor turns it on through HoverEnabled.
		/// </summary>
		internal bool FHoverEnabled;

		/// <summary>
		/// Holds the raw value of the last Submit, stored even when no menu item matches it.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal TIWMenuAutoSize FAutoSize;
		protected internal TMainMenu FAttachedMenu;
		protected internal int FTimeOut;
		protected internal int FMenuLeft;
		protected internal int FMenuTop;
		protected internal int FPadding;
		protected internal int FTextOffset;
		protected internal TIWSpaceItems FItemSpacing;
		protected internal string FFrameName;
		protected internal string FSubMenuCss;
		/// <summary>
		/// Maps submit strings to menu item objects. RenderHTML clears it and seeds it with the
		/// root Items under the key "", and Submit looks values up in it. The control owns it and
		/// frees it in Destroy.
		/// </summary>
		protected internal TStringList FMenuItems;

		#endregion

		#region Property Implementation

		/// <summary>
		/// The value is stored before ItemSpacing is touched. Any value other than mnaNone forces
		/// evenly spaced items, and SetItemSpacing only resets auto size for itsNone, so the new
		/// value survives.
		/// </summary>
		protected internal void SetIWAutoSize([In] TIWMenuAutoSize Value)
		{
			FAutoSize = Value;
			
			if (Value != TIWMenuAutoSize.mnaNone)
				ItemSpacing = TIWSpaceItems.itsEvenlySpaced;
			
			Invalidate();
		}
		/// <summary>
		/// Assign copies the settings into the style object the control already owns, so Destroy
		/// still frees that same instance.
		/// </summary>
		protected internal void SetMainMenuStyle(TIWMenuStyle Value)
		{
			FMainMenuStyle.Assign(Value);
			Invalidate();
		}
		protected internal void SetSubMenuStyle(TIWMenuStyle Value)
		{
			FSubMenuStyle.Assign(Value);
			Invalidate();
		}
		/// <summary>
		/// No change check here, so assigning the same menu still invalidates.
		/// </summary>
		protected internal void SetAttachedMenu(TMainMenu Value)
		{
			FAttachedMenu = Value;
			Invalidate();
		}
		/// <summary>
		/// Acts only on a real change. Choosing itsNone clears FAutoSize through the field, not the
		/// property, so SetIWAutoSize is not re-entered. Together the two setters keep auto sizing
		/// from standing with itsNone.
		/// </summary>
		protected internal void SetItemSpacing(TIWSpaceItems Value)
		{
			if (FItemSpacing != Value)
			{
				FItemSpacing = Value;
				
				if (FItemSpacing == TIWSpaceItems.itsNone)
					FAutoSize = TIWMenuAutoSize.mnaNone;
				Invalidate();
			}
		}
		/// <summary>
		/// Skips Invalidate when the padding is unchanged, and SetTextOffset below follows the same
		/// rule.
		/// </summary>
		protected internal void SetPadding(int Value)
		{
			if (FPadding != Value)
			{
				FPadding = Value;
				Invalidate();
			}
		}
		protected internal void SetTextOffset(int Value)
		{
			if (FTextOffset != Value)
			{
				FTextOffset = Value;
				Invalidate();
			}
		}
		#endregion
		
		#region Runtime Component Events

		/// <summary>
		/// When the attached menu component is being removed, the reference is dropped so a later
		/// render or submit never reaches the removed menu.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			
			if (Operation == TOperation.opRemove && Object.Equals(AComponent, FAttachedMenu))
			{
				FAttachedMenu = null;
				Invalidate();
			}
		}

		/// <summary>
		///         Submits the value received from the browser.
		/// </summary>
		/// <param name="AValue">value to be submitted</param>
		protected internal override void Submit([In] string AValue)
		{
			// The value is stored before the lookup so GetSubmitParam reports it even when the
			// lookup fails.
			FSubmitParam = AValue;
			
			int LIndex = FMenuItems.IndexOf(AValue);
			// Unknown values return quietly.
			if (LIndex < 0)
				return;

			TMenuItem LItem = FMenuItems.get_Objects(LIndex) as TMenuItem;
			// Entries that are not TMenuItem, and disabled items, are ignored without error.
			if (LItem != null && LItem.Enabled)
				LItem.Click();
		}

		#endregion

		#region Public Interface

		/// <summary>
		///             Implements the IIWSubmitControl interface declaration
		/// </summary>
		public String GetSubmitParam()
		{
			// Null until the first Submit, as the field has no initializer.
			string Result = FSubmitParam;
			return Result;
		}
		#endregion

		#region Render

		/// <summary>
		/// Returns null, rendering nothing, when no menu is attached or the menu has no items.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag Result = null;

			// Size is rendered only when the container uses the form layout manager.
			RenderSize = AContext.ContainerContext.LayoutManager is TIWLayoutMgrForm;
			
			if (FAttachedMenu != null && ((TMenu) FAttachedMenu).Items.Count > 0)
			{
				((TIWComponent40Context)((Object) AContext)).AddScriptFile(String.Intern("intrawebmenu.js"));
				
				//Set menu styles for main, submenu and selected item
				var oTag = ((TIWPageContext40)((Object) AContext.PageContext)).StyleTag;

				string JS;
				IWFont.TIWFont oFont;
				
				oFont = MainMenuStyle.FMenuItemFont;
				
				// Each CSS block is written only when the user has not named a class of their own.
				// The default name is then stored, so later renders still match and write the
				// block again. For example, a Css of "  " trims to "", so the block is emitted and
				// Css becomes "MenuContainer".
				if (SysUtils.Trim(Css) == "" || SysUtils.Trim(Css) == "MenuContainer")
				{
					oTag.Contents.AddText(".MenuContainer {");
					// Every generated class sits 100 above the control's ZIndex, so a ZIndex of 5
					// gives 105.
					oTag.Contents.AddText("  z-index: " + SysUtils.IntToStr(ZIndex + 100) + ';');
					oTag.Contents.AddText(oFont.FontToStringStyle(AContext.Browser));
					
					// clDefault counts as unset, which selects the fixed fallback color.
					if (MainMenuStyle.ItemBGColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault))
						oTag.Contents.AddText("  background-color:" + (IWColor.Units.IWColor.ColorToRGBString(MainMenuStyle.ItemBGColor)) + ';');
					else
						oTag.Contents.AddText("background-color:#e0dfe3;");
					
					oTag.Contents.AddText("  border: 1px solid " + ((MainMenuStyle.BorderColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault)) ? IWColor.Units.IWColor.ColorToRGBString(MainMenuStyle.BorderColor) : "#e0dfe3") + ';');
					oTag.Contents.AddText("}");
					
					Css = "MenuContainer";
				}

				IWFont.TIWFont oFont2 = MainMenuStyle.FSelectedMenuItemFont;

				if (SysUtils.Trim(MainMenuStyle.SelectedMenuCss) == "" || SysUtils.Trim(MainMenuStyle.SelectedMenuCss) == "MenuSelectedItem")
				{
					oTag.Contents.AddText(".MenuSelectedItem {");
					oTag.Contents.AddText("  z-index: " + SysUtils.IntToStr(ZIndex + 100) + ';');
					oTag.Contents.AddText(oFont2.FontToStringStyle(AContext.Browser));
					
					if (MainMenuStyle.SelectedItemBGColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault))
						oTag.Contents.AddText("background-color:" + (IWColor.Units.IWColor.ColorToRGBString(MainMenuStyle.SelectedItemBGColor)) + ';');
					else
						oTag.Contents.AddText("  background-color:#b2b4bf;");

					oTag.Contents.AddText("}");
					
					MainMenuStyle.SelectedMenuCss = "MenuSelectedItem";
				}

				IWFont.TIWFont oFont3 = MainMenuStyle.FMenuItemFont;

				if (SysUtils.Trim(MainMenuStyle.Css) == "" || SysUtils.Trim(MainMenuStyle.Css) == "MenuMainItem")
				{
					oTag.Contents.AddText(".MenuMainItem {");
					oTag.Contents.AddText("  z-index: " + SysUtils.IntToStr(ZIndex + 100) + ';');
					oTag.Contents.AddText(oFont3.FontToStringStyle(AContext.Browser));
					
					if (MainMenuStyle.ItemBGColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault))
						oTag.Contents.AddText("background-color:" + (IWColor.Units.IWColor.ColorToRGBString(MainMenuStyle.ItemBGColor)) + ';');
					else
						oTag.Contents.AddText("background-color:#e0dfe3;");

					oTag.Contents.AddText("}");
					
					MainMenuStyle.Css = "MenuMainItem";
				}

				IWFont.TIWFont oFont4 = MainMenuStyle.FDisabledMenuItemFont;

				// Unlike the other blocks, the disabled block gets a background only when one is
				// set; there is no fallback color.
				if (SysUtils.Trim(MainMenuStyle.DisabledMenuCss) == "" || SysUtils.Trim(MainMenuStyle.DisabledMenuCss) == "MenuDisabledItem")
				{
					oTag.Contents.AddText(".MenuDisabledItem {");
					oTag.Contents.AddText("    list-style-type: none;");
					oTag.Contents.AddText("  z-index: " + SysUtils.IntToStr(ZIndex + 100) + ';');
					oTag.Contents.AddText(oFont4.FontToStringStyle(AContext.Browser));
					
					if (MainMenuStyle.DisabledItemBGColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault))
						oTag.Contents.AddText("background-color:" + (IWColor.Units.IWColor.ColorToRGBString(MainMenuStyle.DisabledItemBGColor)) + ';');
					
					oTag.Contents.AddText("}");
					
					MainMenuStyle.DisabledMenuCss = "MenuDisabledItem";
				}

				IWFont.TIWFont oFont5 = SubMenuStyle.FMenuItemFont;
				// The sub-container class name comes from the control's SubMenuCss, not from
				// SubMenuStyle.Css.
				if (SysUtils.Trim(SubMenuCss) == "" || SysUtils.Trim(SubMenuCss) == "MenuSubContainer")
				{
					oTag.Contents.AddText(".MenuSubContainer {");
					oTag.Contents.AddText("  z-index: " + SysUtils.IntToStr(ZIndex + 100) + ';');
					
					if (SubMenuStyle.ItemBGColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault))
						oTag.Contents.AddText("  background-color:" + (IWColor.Units.IWColor.ColorToRGBString(SubMenuStyle.ItemBGColor)) + ';');
					else
						oTag.Contents.AddText("  background-color:#FFFFFF;");
					
					oTag.Contents.AddText(oFont5.FontToStringStyle(AContext.Browser));
					oTag.Contents.AddText("  border: 1px solid " + ((SubMenuStyle.BorderColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault)) ? IWColor.Units.IWColor.ColorToRGBString(SubMenuStyle.BorderColor) : "#000000") + ';');
					oTag.Contents.AddText("}");
					
					SubMenuCss = "MenuSubContainer";
				}

				IWFont.TIWFont oFont6 = SubMenuStyle.FSelectedMenuItemFont;

				if (SysUtils.Trim(SubMenuStyle.SelectedMenuCss) == "" || SysUtils.Trim(SubMenuStyle.SelectedMenuCss) == "MenuSubSelectedItem")
				{
					oTag.Contents.AddText(".MenuSubSelectedItem {");
					oTag.Contents.AddText("  z-index: " + SysUtils.IntToStr(ZIndex + 100) + ';');
					
					if (SubMenuStyle.SelectedItemBGColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault))
						oTag.Contents.AddText("  background-color:" + (IWColor.Units.IWColor.ColorToRGBString(SubMenuStyle.SelectedItemBGColor)) + ';');
					else
						oTag.Contents.AddText("  background-color:#b2b4bf;");
					
					oTag.Contents.AddText(oFont6.FontToStringStyle(AContext.Browser));
					
					oTag.Contents.AddText("}");
					
					SubMenuStyle.SelectedMenuCss = "MenuSubSelectedItem";
				}

				IWFont.TIWFont oFont7 = SubMenuStyle.FMenuItemFont;
				if (SysUtils.Trim(SubMenuStyle.Css) == "" || SysUtils.Trim(SubMenuStyle.Css) == "MenuSubItem")
				{
					oTag.Contents.AddText(".MenuSubItem {");
					oTag.Contents.AddText("  z-index: " + SysUtils.IntToStr(ZIndex + 100) + ';');
					
					if (SubMenuStyle.ItemBGColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault))
						oTag.Contents.AddText("  background-color:" + (IWColor.Units.IWColor.ColorToRGBString(SubMenuStyle.ItemBGColor)) + ';');
					else
						oTag.Contents.AddText("  background-color:#FFFFFF;");
					
					oTag.Contents.AddText(oFont7.FontToStringStyle(AContext.Browser));
					
					oTag.Contents.AddText("}");
					
					SubMenuStyle.Css = "MenuSubItem";
				}

				IWFont.TIWFont oFont8 = SubMenuStyle.FDisabledMenuItemFont;
				if (SysUtils.Trim(SubMenuStyle.DisabledMenuCss) == "" || SysUtils.Trim(SubMenuStyle.DisabledMenuCss) == "MenuSubDisabledItem")
				{
					oTag.Contents.AddText(".MenuSubDisabledItem {");
					oTag.Contents.AddText("    list-style-type: none;");
					oTag.Contents.AddText("  z-index: " + SysUtils.IntToStr(ZIndex + 100) + ';');
					
					if (SubMenuStyle.DisabledItemBGColor != IWColor.Units.IWColor.fromTColor(TColor.clDefault))
						oTag.Contents.AddText("background-color:" + (IWColor.Units.IWColor.ColorToRGBString(SubMenuStyle.DisabledItemBGColor)) + ';');
					
					oTag.Contents.AddText(oFont8.FontToStringStyle(AContext.Browser));
					oTag.Contents.AddText("}");
					
					SubMenuStyle.DisabledMenuCss = "MenuSubDisabledItem";
				}

				// This nameless tag holds the generated markup. The catch below frees it and
				// rethrows, so a failed render hands back no half-built tag.
				Result = new TIWHTMLTag("", null, TIWMarkupLanguageTagCreateMarker.xmTag);
				try
				{
					// generateMenu works on this copy of the main style, and the finally frees it
					// whatever happens.
					var temp_MainMenuStyle = new TIWMainMenuStyle(this);
					try
					{
						//main menu style
						temp_MainMenuStyle.Assign(MainMenuStyle);

						//prepare menu object
						FMenuItems.Clear();
						// Reseeding on every render keeps Submit's lookup in line with the menu as
						// last rendered.
						FMenuItems.AddObject("", ((TMenu) AttachedMenu).Items);
						
						//render menu items
						TIWMenuItemsTag obji = (((object) Result.Contents.AddTagAsObject(new TIWMenuItemsTag(this, ((TMenu) AttachedMenu).Items), false)) as TIWMenuItemsTag);
						// The string that generateMenu returns becomes the markup value of the
						// selectedItem literal built below.
						JS = obji.generateMenu((object) AContext as TIWComponent40Context, Result, temp_MainMenuStyle, 0);
						
						//add params not rendered before
						obji.ClearParam("menuItems");
						// The menuItems parameter is cleared first, then the left position, id and
						// css class are attached to the tag.
						obji.AddStringParam("theLeft", RenderStyle(AContext));
						obji.AddStringParam("id", HTMLName);
						obji.AddStringParam("css", Css);
						TIWComponent40Context obj = (object) AContext as TIWComponent40Context;
						// Registers the page-wide menu object under HTMLName only once, however
						// often the control renders.
						obj.AddToJavaScriptOnce("InTweb_Menus[\"" + HTMLName + "\"] = new $.wcMenu();");
						
						// The cursor is "pointer" only for vertical orientation and "auto"
						// otherwise. With HTMLName MENU1 this yields
						// MENU1.init();MENU1.selectedItem = { css: "MenuSelectedItem", cursor:
						// "auto", select: "selected_item", markup:...};.
						JS = HTMLName + ".init();" + HTMLName + "." + "selectedItem = { css: \"" + MainMenuStyle.SelectedMenuCss + "\", cursor: " + ((temp_MainMenuStyle.Orientation == TIWMenuOrientation.iwOHorizontal) ? "\"auto\"" : ((temp_MainMenuStyle.Orientation == TIWMenuOrientation.iwOVertical) ? "\"pointer\"" : "\"auto\"")) + ", select: \"selected_item\", markup:" + JS + "};";
						
						JS = JS + HTMLName + ".setHoverEnabled(" + ((FHoverEnabled) ? "true" : "false") + ");";
						
						// The whole script runs only when the browser-side variable HTMLName
						// followed by IWCL exists.
						JS = "if (" + HTMLName + "IWCL){" + JS + "}";
						
						//cache image
						obj.CacheImage(HTMLName + "img_selected_item", obj.WebApplication.InternalURLBase + "/files/selected_item.gif");
					}
					finally
					{
						temp_MainMenuStyle.Free();
					}

					//render script
					((TIWComponent40Context)((Object) AContext)).AddToInitProc(JS);
				}
				catch
				{
					object temp_3 = Result;
					SysUtils.FreeAndNil(ref temp_3);
					Result = (temp_3 as TIWHTMLTag);
					throw;
				}
			}
			return Result;
		}

		/// <summary>
		/// Only delegates to the base. RenderHTML passes its result as the theLeft parameter.
		/// </summary>
		public override String RenderStyle(TIWBaseHTMLComponentContext AContext)
		{
			String Result = base.RenderStyle(AContext);
			return Result;
		}
		#endregion

		#region Constructors/Destructors
		/// <summary>
		///             Constructor
		/// </summary>
		public TIWMenu(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// The main style gets a fixed default background, and the sub style is made vertical
			// just below.
			FMainMenuStyle = new TIWMainMenuStyle(this);
			FMainMenuStyle.BGColor = IWColor.Units.IWColor.fromTColor((TColor)0xE3DFE0);
			//default
			
			FSubMenuStyle = new TIWMenuStyle(this);
			FSubMenuStyle.Orientation = TIWMenuOrientation.iwOVertical;
			
			FAutoSize = TIWMenuAutoSize.mnaNone;
			Height = 20;
			Width = 200;
			FTextOffset = 30;
			
			// Goes through the setter, so a default other than itsNone also resets auto size.
			ItemSpacing = TIWSpaceItems.itsNone;
			
			FMenuItems = new TStringList();
			
			// Hover is on and partial rendering is off by default.
			HoverEnabled = true;
			SupportsPartial = false;
		}

		/// <summary>
		/// Disposed_ guards against a second call freeing the styles and list twice. The owned
		/// objects are freed before base.Destroy runs.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object temp = FMainMenuStyle;
				SysUtils.FreeAndNil(ref temp);
				FMainMenuStyle = (temp as TIWMenuStyle);
				object temp2 = FSubMenuStyle;
				SysUtils.FreeAndNil(ref temp2);
				FSubMenuStyle = (temp2 as TIWMenuStyle);
				object temp3 = FMenuItems;
				SysUtils.FreeAndNil(ref temp3);
				FMenuItems = (temp3 as TStringList);
				base.Destroy();
				Disposed_ = true;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Published property. 
		/// </summary>
		[Browsable(false)]
		public int TextOffset
		{
			// Read-only here and hidden from the designer. The offset starts at 30 from the
			// constructor.
			get
			{
				int Result = FTextOffset;
				return Result;
			}
		}

		[Browsable(true)]
		public new String FriendlyName
		{
			get
			{
				String Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		/// <summary>
		/// Published property. 
		/// </summary>
		[Browsable(true)]
		public TMainMenu AttachedMenu
		{
			get
			{
				TMainMenu Result = FAttachedMenu;
				return Result;
			}
			set
			{
				SetAttachedMenu(value);
			}
		}

		[Browsable(true)]
		public TIWSpaceItems ItemSpacing
		{
			get
			{
				TIWSpaceItems Result = FItemSpacing;
				return Result;
			}
			set
			{
				SetItemSpacing(value);
			}
		}

		[Browsable(true)]
		public TIWMenuAutoSize AutoSize
		{
			get
			{
				TIWMenuAutoSize Result = FAutoSize;
				return Result;
			}
			[param: In]
			set
			{
				SetIWAutoSize(value);
			}
		}

		[Browsable(true)]
		public TIWMenuStyle MainMenuStyle
		{
			get
			{
				TIWMenuStyle Result = FMainMenuStyle;
				return Result;
			}
			set
			{
				SetMainMenuStyle(value);
			}
		}

		[Browsable(true)]
		public TIWMenuStyle SubMenuStyle
		{
			get
			{
				TIWMenuStyle Result = FSubMenuStyle;
				return Result;
			}
			set
			{
				SetSubMenuStyle(value);
			}
		}

		[Browsable(true)]
		public String SubMenuCss
		{
			get
			{
				String Result = FSubMenuCss;
				return Result;
			}
			set
			{
				// A plain store. A blank value is later replaced by "MenuSubContainer" when
				// RenderHTML writes the default class.
				FSubMenuCss = value;
			}
		}
		[Browsable(true)]
		public int TimeOut
		{
			get
			{
				int Result = FTimeOut;
				return Result;
			}
			set
			{
				FTimeOut = value;
			}
		}

		/// <summary>
		/// Internal only, so hover can be switched off from inside the assembly but not from the
		/// designer.
		/// </summary>
		internal bool HoverEnabled
		{
			get
			{
				bool Result = FHoverEnabled;
				return Result;
			}
			set
			{
				FHoverEnabled = value;
			}
		}
		#endregion

		#region Initialization
		/// <summary>
		/// Hides the base member with new and only forwards to it.
		/// </summary>
		protected internal new TSubmitProc getSubmitProc()
		{
			TSubmitProc Result = base.getSubmitProc();
			return Result;
		}

		/// <summary>
		/// The explicit interface member sends IIWSubmitControl callers to the method above.
		/// </summary>
		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
		#endregion
	}
}
