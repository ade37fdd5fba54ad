/*
 * Renders an attached VCL main menu as an HTML table with client-side menu script. Each setter
 * stores its value and calls Invalidate so the control re-renders. RenderHTML first appends
 * default CSS rules to the page's shared style tag, but only for class names that are blank or
 * already hold the default name. It then builds the item table through generateMenu and registers
 * the start-up script. FMenuItems is cleared and refilled during rendering, and Submit later finds
 * the clicked menu item by its posted string in that list.
 */
namespace IWCompMenu
{
	using System;
	using System.Drawing;

	using Borland.Delphi;
	using Borland.Vcl;
	
	[Borland.Delphi.TUnitName("IWCompMenu")]
	public partial class TIWMenu : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
	{
		/// <summary>
		/// Both style objects are created in the constructor and freed in Destroy. The setters copy
		/// values into them with Assign, so these fields always keep the same instance.
		/// </summary>
		protected internal TIWMenuStyle FMainMenuStyle;
		protected internal TIWMenuStyle FSubMenuStyle;
		#region IW
		/// <summary>
		/// Any auto-size other than mnaNone forces evenly spaced items. SetItemSpacing with itsNone
		/// resets the auto-size to mnaNone, so the two settings are tied together. Unlike
		/// SetPadding, this setter invalidates even when the value has not changed.
		/// </summary>
		protected internal void SetIWAutoSize([System.Runtime.InteropServices.In] TIWMenuAutoSize Value)
		{
			this.FAutoSize = Value;
			if (Value != TIWMenuAutoSize.mnaNone)
			{
				this.ItemSpacing = TIWSpaceItems.itsEvenlySpaced;
			}
			this.Invalidate();
		}
		
		/// <summary>
		/// The style's values are taken over through Assign, so the caller's object is not stored
		/// and stays owned by the caller.
		/// </summary>
		protected internal void SetMainMenuStyle(TIWMenuStyle Value)
		{
			this.FMainMenuStyle.Assign(Value);
			this.Invalidate();
		}
		
		protected internal void SetSubMenuStyle(TIWMenuStyle Value)
		{
			this.FSubMenuStyle.Assign(Value);
			this.Invalidate();
		}

		/// <summary>
		/// Nothing is checked here. A null menu makes RenderHTML return null and emit no CSS or
		/// script.
		/// </summary>
		protected internal void SetAttachedMenu(TMainMenu Value)
		{
			this.FAttachedMenu = Value;
			this.Invalidate();
		}
		
		/// <summary>
		/// When the value is itsNone, the setter writes FAutoSize directly instead of going through
		/// SetIWAutoSize. Going through SetIWAutoSize would not loop, but it would call Invalidate
		/// a second time.
		/// </summary>
		protected internal void SetItemSpacing(TIWSpaceItems Value)
		{
			if (this.FItemSpacing != Value)
			{
				this.FItemSpacing = Value;
				if (this.FItemSpacing == TIWSpaceItems.itsNone)
				{
					this.FAutoSize = TIWMenuAutoSize.mnaNone;
				}
				this.Invalidate();
			}
		}
		
		protected internal void SetPadding(int Value)
		{
			if (this.FPadding != Value)
			{
				this.FPadding = Value;
				this.Invalidate();
			}
		}

		protected internal void SetTextOffset(int Value)
		{
			if (this.FTextOffset != Value)
			{
				this.FTextOffset = Value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// When the attached menu component is removed, the reference is cleared and the control
		/// invalidated. RenderHTML then renders nothing instead of touching the removed menu.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			base.Notification(AComponent, Operation);

			if (Operation == TOperation.opRemove)
			{
				if (object.Equals(AComponent, this.FAttachedMenu))
				{
					this.FAttachedMenu = null;
					this.Invalidate();
				}
			}
		}
		#endregion

		#region Override
		/// <summary>
		/// FSubmitParam is stored before Click, so handlers can read the posted value through
		/// GetSubmitParam. The posted string is matched with IndexOf against the names in
		/// FMenuItems. The object stored at that index is cast to TMenuItem and clicked. This means
		/// a render must have filled the list first.
		/// </summary>
		protected internal override void Submit([System.Runtime.InteropServices.In] string AValue)
		{
			FSubmitParam = AValue;
			(((TStrings)this.FMenuItems).get_Objects(FMenuItems.IndexOf(AValue)) as TMenuItem).Click();
		}
		
		public string GetSubmitParam()
		{
			return FSubmitParam;
		}
		
		/// <summary>
		/// Returns null when no menu is attached or the menu has no items. Otherwise it returns a
		/// wrapper tag holding the menu table. The CSS rules go into the page style tag, not into
		/// the returned tag.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag result;
			IWHTMLTag.TIWHTMLTag Div = null;
			
			// RenderSize is true only when the container is laid out by TIWLayoutMgrForm.
			RenderSize = (AContext.ContainerContext.LayoutManager is IWLayoutMgrForm.TIWLayoutMgrForm);
			
			if ((this.FAttachedMenu != null) && (this.FAttachedMenu.Items.Count > 0))
			{
				((IWRenderContext.TIWComponent40Context)AContext).AddScriptFile("/js/IWMenu.js");
				
				// result is the page's style tag. It is used only to collect CSS rules, and the
				// method returns Div instead.
				result = ((IWRenderContext.TIWPageContext40)AContext.PageContext).StyleTag;
				
				string script;

				IWFont.TIWFont Font = this.MainMenuStyle.FMenuItemFont;
				// Each block below follows one pattern: a custom class name suppresses the
				// generated rule. A blank name produces the rule and the name is then set to the
				// default. For example, if Css is "", the .MenuContainer rule is written and Css
				// becomes "MenuContainer". On the next render it still matches the default, so the
				// rule is written again.
				if (Borland.Vcl.Units.SysUtils.Trim(this.get_Css()) == "" || Borland.Vcl.Units.SysUtils.Trim(this.get_Css()) == "MenuContainer")
				{
					result.Contents.AddText(".MenuContainer {", false);
					// Every generated rule uses ZIndex plus 100; a ZIndex of 5 gives "z-index:
					// 105".
					result.Contents.AddText("  z-index: " + Borland.Vcl.Units.SysUtils.IntToStr(base.ZIndex + 100) + ";", false);
					result.Contents.AddText(Font.FontToStringStyle(AContext.Browser, null), false);
					// clNone means no colour was chosen, and a fixed fallback background is
					// written instead.
					if (this.MainMenuStyle.ItemBGColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone))
					{
						result.Contents.AddText("  background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.MainMenuStyle.ItemBGColor) + ";", false);
					}
					else
					{
						result.Contents.AddText("background-color:#e0dfe3;", false);
					}
					// iif is an ordinary call, so both colour strings are evaluated before the
					// border colour is picked.
					result.Contents.AddText("  border: 1px solid " + SWSystem.Units.SWSystem.iif((this.MainMenuStyle.BorderColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone)), IWColor.Units.IWColor.ColorToRGBString(this.MainMenuStyle.BorderColor), "#e0dfe3") + ";", false);
					result.Contents.AddText("}\r\n", false);
					
					this.set_Css("MenuContainer");
				}
				
				IWFont.TIWFont SelectedItemFont = this.MainMenuStyle.FSelectedMenuItemFont;
				if (Borland.Vcl.Units.SysUtils.Trim(this.MainMenuStyle.SelectedMenuCss) == "" || Borland.Vcl.Units.SysUtils.Trim(this.MainMenuStyle.SelectedMenuCss) == "MenuSelectedItem")
				{
					result.Contents.AddText(".MenuSelectedItem {", false);
					result.Contents.AddText("  z-index: " + Borland.Vcl.Units.SysUtils.IntToStr(base.ZIndex + 100) + ";", false);
					result.Contents.AddText(SelectedItemFont.FontToStringStyle(AContext.Browser, null), false);
					if (this.MainMenuStyle.SelectedItemBGColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone))
					{
						result.Contents.AddText("  background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.MainMenuStyle.SelectedItemBGColor) + ";", false);
					}
					else
					{
						result.Contents.AddText("  background-color:#b2b4bf;", false);
					}
					result.Contents.AddText("}\r\n", false);
					
					this.MainMenuStyle.SelectedMenuCss = "MenuSelectedItem";
				}
				
				IWFont.TIWFont MainItemFont = this.MainMenuStyle.FMenuItemFont;
				if (Borland.Vcl.Units.SysUtils.Trim(this.MainMenuStyle.Css) == "" || Borland.Vcl.Units.SysUtils.Trim(this.MainMenuStyle.Css) == "MenuMainItem")
				{
					result.Contents.AddText(".MenuMainItem {", false);
					result.Contents.AddText("  z-index: " + Borland.Vcl.Units.SysUtils.IntToStr(base.ZIndex + 100) + ";", false);
					result.Contents.AddText(MainItemFont.FontToStringStyle(AContext.Browser, null), false);
					if (this.MainMenuStyle.ItemBGColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone))
					{
						result.Contents.AddText("  background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.MainMenuStyle.ItemBGColor) + ";", false);
					}
					else
					{
						result.Contents.AddText("background-color:#e0dfe3;", false);
					}
					result.Contents.AddText("}\r\n", false);
					
					this.MainMenuStyle.Css = "MenuMainItem";
				}
				
				// The disabled-item rule has no fallback colour. If DisabledItemBGColor is clNone,
				// no background-color line is written at all.
				IWFont.TIWFont MainDItemFont = this.MainMenuStyle.FDisabledMenuItemFont;
				if (Borland.Vcl.Units.SysUtils.Trim(this.MainMenuStyle.DisabledMenuCss) == "" || Borland.Vcl.Units.SysUtils.Trim(this.MainMenuStyle.DisabledMenuCss) == "MenuDisabledItem")
				{
					result.Contents.AddText(".MenuDisabledItem {", false);
					result.Contents.AddText("  text-align: left;", false);
					result.Contents.AddText("  z-index: " + Borland.Vcl.Units.SysUtils.IntToStr(base.ZIndex + 100) + ";", false);
					result.Contents.AddText(MainDItemFont.FontToStringStyle(AContext.Browser, null), false);
					if (this.MainMenuStyle.DisabledItemBGColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone))
					{
						result.Contents.AddText("  background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.MainMenuStyle.DisabledItemBGColor) + ";", false);
					}
					result.Contents.AddText("}\r\n", false);
					
					this.MainMenuStyle.DisabledMenuCss = "MenuDisabledItem";
				}
				
				IWFont.TIWFont SubItemFont = this.SubMenuStyle.FMenuItemFont;
				// The sub-menu container reads the control's SubMenuCss property, not
				// SubMenuStyle.Css. The next two blocks use SubMenuStyle.SelectedMenuCss and
				// SubMenuStyle.Css.
				if (Borland.Vcl.Units.SysUtils.Trim(this.SubMenuCss) == "" || Borland.Vcl.Units.SysUtils.Trim(this.SubMenuCss) == "MenuSubContainer")
				{
					result.Contents.AddText(".MenuSubContainer {", false);
					result.Contents.AddText("  z-index: " + Borland.Vcl.Units.SysUtils.IntToStr(base.ZIndex + 100) + ";", false);
					if (this.SubMenuStyle.ItemBGColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone))
					{
						result.Contents.AddText("  background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.SubMenuStyle.ItemBGColor) + ";", false);
					}
					else
					{
						result.Contents.AddText("  background-color:#FFFFFF;", false);
					}
					result.Contents.AddText(SubItemFont.FontToStringStyle(AContext.Browser, null), false);
					result.Contents.AddText("  border: 1px solid " + SWSystem.Units.SWSystem.iif((this.SubMenuStyle.BorderColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone)), IWColor.Units.IWColor.ColorToRGBString(this.SubMenuStyle.BorderColor), "#000000") + ";", false);
					result.Contents.AddText("}\r\n", false);
					
					this.SubMenuCss = "MenuSubContainer";
				}
				
				IWFont.TIWFont SubSelectedItemFont = this.SubMenuStyle.FSelectedMenuItemFont;
				if (Borland.Vcl.Units.SysUtils.Trim(this.SubMenuStyle.SelectedMenuCss) == "" || Borland.Vcl.Units.SysUtils.Trim(this.SubMenuStyle.SelectedMenuCss) == "MenuSubSelectedItem")
				{
					result.Contents.AddText(".MenuSubSelectedItem {", false);
					result.Contents.AddText("  z-index: " + Borland.Vcl.Units.SysUtils.IntToStr(base.ZIndex + 100) + ";", false);
					if (this.SubMenuStyle.SelectedItemBGColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone))
					{
						result.Contents.AddText("  background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.SubMenuStyle.SelectedItemBGColor) + ";", false);
					}
					else
					{
						result.Contents.AddText("  background-color:#b2b4bf;", false);
					}
					result.Contents.AddText(SubSelectedItemFont.FontToStringStyle(AContext.Browser, null), false);
					result.Contents.AddText("}\r\n", false);
					
					this.SubMenuStyle.SelectedMenuCss = "MenuSubSelectedItem";
				}
				
				IWFont.TIWFont SubFont = this.SubMenuStyle.FMenuItemFont;
				if (Borland.Vcl.Units.SysUtils.Trim(this.SubMenuStyle.Css) == "" || Borland.Vcl.Units.SysUtils.Trim(this.SubMenuStyle.Css) == "MenuSubItem")
				{
					result.Contents.AddText(".MenuSubItem {", false);
					result.Contents.AddText("  z-index: " + Borland.Vcl.Units.SysUtils.IntToStr(base.ZIndex + 100) + ";", false);
					if (this.SubMenuStyle.ItemBGColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone))
					{
						result.Contents.AddText("  background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.SubMenuStyle.ItemBGColor) + ";", false);
					}
					else
					{
						result.Contents.AddText("  background-color:#FFFFFF;", false);
					}
					result.Contents.AddText(SubFont.FontToStringStyle(AContext.Browser, null), false);
					result.Contents.AddText("}\r\n", false);

					this.SubMenuStyle.Css = "MenuSubItem";
				}
				
				IWFont.TIWFont SubDFont = this.SubMenuStyle.FDisabledMenuItemFont;
				if (Borland.Vcl.Units.SysUtils.Trim(this.SubMenuStyle.DisabledMenuCss) == "" || Borland.Vcl.Units.SysUtils.Trim(this.SubMenuStyle.DisabledMenuCss) == "MenuSubDisabledItem")
				{
					result.Contents.AddText(".MenuSubDisabledItem {", false);
					result.Contents.AddText("  text-align: left;", false);
					result.Contents.AddText("  z-index: " + Borland.Vcl.Units.SysUtils.IntToStr(base.ZIndex + 100) + ";", false);
					if (this.SubMenuStyle.DisabledItemBGColor != IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone))
					{
						result.Contents.AddText("  background-color:" + IWColor.Units.IWColor.ColorToRGBString(this.SubMenuStyle.DisabledItemBGColor) + ";", false);
					}
					result.Contents.AddText(SubDFont.FontToStringStyle(AContext.Browser, null), false);
					result.Contents.AddText("}\r\n", false);
					
					this.SubMenuStyle.DisabledMenuCss = "MenuSubDisabledItem";
				}

				Div = new IWHTMLTag.TIWHTMLTag("", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
				try
				{
					// generateMenu gets a temporary TIWMainMenuStyle filled by Assign, not the
					// published MainMenuStyle. The finally block frees it whether or not
					// generation succeeds.
					TIWMenuStyle MenuMainStyle = new TIWMainMenuStyle(this);
					try
					{
						MenuMainStyle.Assign(this.MainMenuStyle);
						this.FMenuItems.Clear();

						// The list is cleared and seeded with the root item collection under an
						// empty name before generation, so Submit never matches entries from an
						// earlier render.
						this.FMenuItems.AddObject("", this.AttachedMenu.Items);
						TIWHTMLTable table = Div.Contents.AddTagAsObject(new TIWHTMLTable(this, this.AttachedMenu.Items), false) as TIWHTMLTable;
						// generateMenu returns the item script. Any style parameter it put on the
						// table is then replaced with RenderStyle's output, the control's HTML
						// name as id, and its Css class.
						script = table.generateMenu(AContext as IWRenderContext.TIWComponent40Context, Div, MenuMainStyle, 0);
						table.ClearParam("style");
						table.AddStringParam("style", this.RenderStyle(AContext));
						table.AddStringParam("id", this.HTMLName);
						table.AddStringParam("class", this.get_Css());
						
						IWRenderContext.TIWComponent40Context itsContext = AContext as IWRenderContext.TIWComponent40Context;
						// The global variable is declared once per page. The init script below
						// assigns it.
						itsContext.AddToJavaScriptOnce("var " + this.HTMLName + "_menu;");
						// With an HTMLName of IWMENU1, this produces: IWMENU1_menu =
						// initMenu("IWMENU1"), then a with block that sets SelectedItemStyle and
						// MenuOrientation, then the generated item script. Any orientation other
						// than horizontal or vertical writes the literal error.
						script = this.HTMLName + "_menu = initMenu(\"" + this.HTMLName + "\")" + "\r\n" + "with (" + this.HTMLName + "_menu) {" + "\r\n" + "  SelectedItemStyle = \"" + this.MainMenuStyle.SelectedMenuCss + "\";" + "\r\n" + "  MenuOrientation = " + SWSystem.Units.SWSystem.iif(MenuMainStyle.Orientation == TIWMenuOrientation.iwOHorizontal, "moHorizontal", SWSystem.Units.SWSystem.iif(MenuMainStyle.Orientation == TIWMenuOrientation.iwOVertical, "moVertical", "error")) + ";" + "\r\n" + script + "}" + "\r\n";
						script = script + this.HTMLName + "_menu.ComboBoxHide = " + SWSystem.Units.SWSystem.iif(this.FComboBoxHide, "true", "false") + ";";
						// The whole script runs only when the client-side value HTMLName plus
						// "IWCL" is truthy.
						script = "if (" + this.HTMLName + "IWCL){" + script + "}";

						itsContext.CacheImage(this.HTMLName + "_arrow", itsContext.WebApplication.InternalURLBase + "/gfx/menu_arrow_right.gif");
					}
					finally
					{
						MenuMainStyle.Free();
					}
					(AContext as IWRenderContext.TIWComponent40Context).AddToInitProc(script);
				}
				catch (Exception)
				{
					// If rendering fails, the wrapper tag is freed and the exception rethrown, so
					// no half-built tag is returned. The object temporary exists because
					// FreeAndNil takes a ref object.
					object TempDiv = Div;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempDiv);
					Div = TempDiv as IWHTMLTag.TIWHTMLTag;
					throw;
				}
			}
			
			// This is still null when the guard above skipped rendering.
			return Div;
		}
		
		public override string RenderStyle(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			return base.RenderStyle(AContext);
		}
		
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// Sets the defaults: a vertical sub-menu style, no auto-size, a 200x20 size, a text offset
		/// of 30 and no item spacing. It also creates the item lookup list and turns off partial
		/// updates.
		/// </summary>
		public TIWMenu(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.FMainMenuStyle = new TIWMainMenuStyle(this);
			// The background colour is a raw TColor value converted to an IW colour.
			this.FMainMenuStyle.BGColor = IWColor.Units.IWColor.fromTColor((Borland.Vcl.TColor)14933984);
			
			this.FSubMenuStyle = new TIWMenuStyle(this);
			this.FSubMenuStyle.Orientation = TIWMenuOrientation.iwOVertical;
			this.FAutoSize = TIWMenuAutoSize.mnaNone;
			Height = 20;
			Width = 200;
			this.FTextOffset = 30;
			// This goes through SetItemSpacing. If the value changes, FAutoSize is reset to
			// mnaNone and the control invalidated.
			this.ItemSpacing = TIWSpaceItems.itsNone;

			this.FMenuItems = new TStringList();
			this.ComboBoxHide = true;
			this.set_SupportsPartial(false);
		}
		
		/// <summary>
		/// The Disposed_ flag makes repeated calls do nothing. The owned styles and list are freed
		/// before base.Destroy runs.
		/// </summary>
		public override void Destroy()
		{
			if (!this.Disposed_)
			{
				// FreeAndNil takes a ref object, so each field is freed through an object
				// temporary and then read back, leaving it null.
				object TempVar1 = this.FMainMenuStyle;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempVar1);
				this.FMainMenuStyle = TempVar1 as TIWMenuStyle;
				
				object TempVar2 = this.FSubMenuStyle;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempVar2);
				this.FSubMenuStyle = TempVar2 as TIWMenuStyle;

				object TempVar3 = this.FMenuItems;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempVar3);
				this.FMenuItems = TempVar3 as TStringList;

				base.Destroy();

				this.Disposed_ = true;
			}
		}
		
		#endregion

		#region Properties
		/// <summary>
		/// Read-only here. It can only be changed through SetTextOffset, which invalidates the
		/// control only when the value differs.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int TextOffset
		{
			get
			{
				return FTextOffset;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		
		/// <summary>
		/// Assigning through this property always invalidates, even when the same menu is assigned
		/// again.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TMainMenu AttachedMenu
		{
			get
			{
				return this.FAttachedMenu;
			}
			set
			{
				SetAttachedMenu(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TIWSpaceItems ItemSpacing
		{
			get
			{
				return this.FItemSpacing;
			}
			set
			{
				SetItemSpacing(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TIWMenuAutoSize AutoSize
		{
			get
			{
				return this.FAutoSize;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetIWAutoSize(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TIWMenuStyle MainMenuStyle
		{
			get
			{
				return this.FMainMenuStyle;
			}
			set
			{
				SetMainMenuStyle(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TIWMenuStyle SubMenuStyle
		{
			get
			{
				return this.FSubMenuStyle;
			}
			set
			{
				SetSubMenuStyle(value);
			}
		}
		
		/// <summary>
		/// Unlike the other properties, setting this does not invalidate. RenderHTML overwrites a
		/// blank value with "MenuSubContainer".
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public string SubMenuCss
		{
			get
			{
				return this.FSubMenuCss;
			}
			set
			{
				this.FSubMenuCss = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public int TimeOut
		{
			get
			{
				return this.FTimeOut;
			}
			set
			{
				this.FTimeOut = value;
			}
		}

		/// <summary>
		/// Rendered into the client script as ComboBoxHide = true or false. The constructor sets it
		/// to true.
		/// </summary>
		internal bool ComboBoxHide
		{
			get
			{
				return this.FComboBoxHide;
			}
			set
			{
				this.FComboBoxHide = value;
			}
		}
		
		#endregion
		
		#region Global
		
		internal bool FComboBoxHide;
		/// <summary>
		/// Holds the last posted value. Submit sets it before firing the item's Click.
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
		/// Each name in this list is matched against posted values in Submit, and its object is
		/// used as the menu item. It is owned here and freed in Destroy.
		/// </summary>
		protected internal TStringList FMenuItems;
		
		/// <summary>
		/// Forces the unit's class constructor to run first, so unit-level setup is done before any
		/// TIWMenu member is used.
		/// </summary>
		static TIWMenu()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMenu.Units.IWCompMenu).TypeHandle);
		}
		
		/// <summary>
		/// Forwards to the base implementation so the explicit interface member below has an
		/// accessible method to call.
		/// </summary>
		new protected internal IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}
		
		/// <summary>
		/// The IIWSubmitControl implementation delegates to the protected getSubmitProc.
		/// </summary>
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
		#endregion
		/// <summary>
		/// Routes the interface's Submit call to the protected override, which sets FSubmitParam
		/// and clicks the matching item.
		/// </summary>
		void IWBaseInterfaces.IIWSubmitControl.Submit([System.Runtime.InteropServices.In] string AValue) { this.Submit(AValue); }
	}
}
