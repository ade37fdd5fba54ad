/*
 * Renders one level of a web menu as an HTML table and builds the script text that registers its
 * items. Each table is bound to a menu component and one menu item. generateMenu lays out the
 * item's visible children, as rows in vertical layout or as cells of one row in horizontal layout,
 * and fills each cell with a nested table through generateMenuElement. Element ids come from each
 * item's position in the menu's shared FMenuItems list, so an item must be added to that list
 * before its id is built. A child that has its own children gets a separate table in emptyElement,
 * filled by a recursive call.
 */
using System;
using System.Web;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWGlobal.Units;

namespace IWCompMenu
{
	internal partial class TIWHTMLTable : IWHTMLTag.TIWHTMLTag
	{
		/// <summary>
		/// The menu component whose HTML name, styles and FMenuItems list are shared by every table
		/// built for it.
		/// </summary>
		internal TIWMenu FIWMenu;
		/// <summary>
		/// The item this table stands for; generateMenu turns its children into the table's
		/// entries.
		/// </summary>
		internal TMenuItem FMenuItem;
		
		public TIWHTMLTable(TIWMenu AMenu, TMenuItem AMenuItem) : base("table", (TIWMarkupLanguageElement)null, default)
		{
			FIWMenu = AMenu;
			FMenuItem = AMenuItem;
		}

		/// <summary>
		/// Returns the script text, while the HTML goes into this tag and into emptyElement. AIdent
		/// only sets the indentation: 1 gives a two-space prefix, and each nested submenu is called
		/// with AIdent + 1.
		/// </summary>
		public string generateMenu(IWRenderContext.TIWComponent40Context AContext, IWHTMLTag.TIWHTMLTag emptyElement, TIWMenuStyle menuStyle, [DefaultParameterValue(0)] int AIdent)
		{
			int c, l, s;
			IWHTMLTag.TIWHTMLTag tr;
			string o;

			o = "";
			tr = null;
			// The table id is the menu's HTML name, then "_submenu", the item's FMenuItems index
			// and "_table". For name M and index 3 this gives M_submenu3_table.
			AddStringParam("id", FIWMenu.HTMLName + "_submenu" + SysUtils.IntToStr(((TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem)) + "_table");
			((TStrings)FIWMenu.FMenuItems).set_Strings(((TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem), FIWMenu.HTMLName + "_submenu" + SysUtils.IntToStr(((TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem)) + "_table");
			((TStrings)FIWMenu.FMenuItems).set_Strings(((TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem), FIWMenu.HTMLName + "_submenu" + SysUtils.IntToStr(((TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem)));
			// The top-level style takes the menu's own Css, and any other style takes SubMenuCss.
			if (menuStyle is TIWMainMenuStyle)
			{
				AddStringParam("class", FIWMenu.get_Css());
			}
			else
			{
				AddStringParam("class", FIWMenu.SubMenuCss);
			}
			AddIntegerParam("border", 0);
			AddIntegerParam("cellspacing", 0);
			AddIntegerParam("cellpadding", 0);
			// The table starts hidden and taken out of the page flow. Its z-index sits 100 above
			// the menu's own, so ZIndex 5 gives 105.
			AddStringParam("style", "position:absolute; visibility:hidden; display:none; z-index:" + SysUtils.IntToStr(FIWMenu.ZIndex + 100));
			// Count - 1 together with the increment below runs the loop over indexes 0 to Count -
			// 1, and skips it when the item has no children.
			l = FMenuItem.Count - 1;
			c = 0;
			if (l >= c)
			{
				l++;
				do
				{
					if (FMenuItem.get_Items(c).Visible)
					{
						// A separator becomes a row holding an hr only in vertical layout; in
						// horizontal layout it adds nothing.
						if (FMenuItem.get_Items(c).IsLine())
						{
							if (menuStyle.Orientation == TIWMenuOrientation.iwOVertical)
							{
								IWHTMLTag.TIWHTMLTag td_line = Contents.AddTag("tr", false).Contents.AddTag("td", false);
								td_line.Contents.AddTag("hr", false);
								td_line.AddStringParam("class", menuStyle.Css);
							}
						}
						else
						{
							// Registers the child with an empty name so it gets an index.
							// generateMenuElement and the script pass below read that index, so
							// this step must come before both.
							FIWMenu.FMenuItems.AddObject("", FMenuItem.get_Items(c));
							if (menuStyle.Orientation == TIWMenuOrientation.iwOVertical)
							{
								IWHTMLTag.TIWHTMLTag td_item = Contents.AddTag("tr", false).Contents.AddTag("td", false);
								(td_item.Contents.AddTagAsObject(new TIWHTMLTable(FIWMenu, FMenuItem), false) as TIWHTMLTable).generateMenuElement(AContext, FMenuItem.get_Items(c), menuStyle);
							}
							else
							{
								// In horizontal layout all items share one row, which is created
								// for the first visible item.
								if (tr == null)
								{
									tr = new IWHTMLTag.TIWHTMLTag("tr", null, default);
									Contents.AddTagAsObject(tr, false);
								}
								IWHTMLTag.TIWHTMLTag td_item = tr.Contents.AddTag("td", false);
								(td_item.Contents.AddTagAsObject(new TIWHTMLTable(FIWMenu, FMenuItem), false) as TIWHTMLTable).generateMenuElement(AContext, FMenuItem.get_Items(c), menuStyle);
							}
						}
					}
					c++;
				} while (c != l);
			}
			// For the attached menu's root with default item spacing, a filler cell with 100%
			// height (vertical) or 100% width (horizontal) takes up the space left after the
			// items.
			if (object.Equals(FMenuItem, ((TMenu)FIWMenu.AttachedMenu).Items) && FIWMenu.FItemSpacing == default)
			{
				if (menuStyle.Orientation == TIWMenuOrientation.iwOVertical)
				{
					IWHTMLTag.TIWHTMLTag t;

					t = Contents.AddTag("tr", false).Contents.AddTag("td", false);
					t.AddStringParam("height", "100%");
					t.Contents.AddText("&nbsp;", false);
				}
				else
				{
					if (tr == null)
					{
						tr = new IWHTMLTag.TIWHTMLTag("tr", null, default);
						Contents.AddTagAsObject(tr, false);
					}
					IWHTMLTag.TIWHTMLTag td_fin = tr.Contents.AddTag("td", false);
					td_fin.AddStringParam("width", "100%");
					td_fin.Contents.AddText("&nbsp;", false);
				}
			}

			string s_ident;
			s_ident = Borland.Delphi.Units.System.StringOfChar(' ', AIdent * 2);

			// Second pass over the same children, emitting only script and relying on the indexes
			// registered in the first pass.
			int wr = 0;
			s = FMenuItem.Count - 1;
			c = wr;
			if (s >= c)
			{
				s++;
				do
				{
					if (FMenuItem.get_Items(c).Visible && !FMenuItem.get_Items(c).IsLine())
					{
						// Each visible child that is not a separator opens a block such as with
						// (addMenuItem("M_submenu4", id)) { SelectedItemStyle = "..."; where 4 is
						// the child's FMenuItems index.
						o = o + s_ident + "with (addMenuItem(\"" + FIWMenu.HTMLName + "_submenu" + SysUtils.IntToStr(((TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem.get_Items(c))) + "\", id))" + " { " + 
										"\r\n" + s_ident + "  SelectedItemStyle = \"" + menuStyle.SelectedMenuCss + "\";" +
										"\r\n";

						// A child with children gets a new table appended to emptyElement rather
						// than nested here, and that table's script is written inside this child's
						// block.
						if(FMenuItem.get_Items(c).Count> 0)
						{
							TIWHTMLTable MenuTable;
							MenuTable = emptyElement.Contents.AddTagAsObject(new TIWHTMLTable(FIWMenu, FMenuItem.get_Items(c)), false) as TIWHTMLTable;

							// The submenu is styled from a temporary copy of FSubMenuStyle, which
							// the finally block frees even if generation throws.
							TIWMenuStyle localmenuStyle = new TIWMenuStyle(MenuTable.FIWMenu);
							try
							{
								localmenuStyle.Assign(MenuTable.FIWMenu.FSubMenuStyle);

								o = o + MenuTable.generateMenu(AContext, emptyElement, localmenuStyle, AIdent + 1);
								// Writes moHorizontal or moVertical, and the text error for any
								// other orientation.
								o = o + s_ident +"  MenuOrientation = " + SWSystem.Units.SWSystem.iif(localmenuStyle.Orientation == TIWMenuOrientation.iwOHorizontal, "moHorizontal", SWSystem.Units.SWSystem.iif(localmenuStyle.Orientation == TIWMenuOrientation.iwOVertical, "moVertical", "error")) + ";\r\n";
							}
							finally
							{
								localmenuStyle.Free();
							}
						}
							o = o + s_ident + "}\r\n";
					}
					c++;
				} while (c != s);
			}
			return o;
		}

		/// <summary>
		/// Fills this tag as the table for one clickable item and returns the same tag. The class
		/// depends on whether the item is enabled.
		/// </summary>
		public IWHTMLTag.TIWHTMLTag generateMenuElement(IWRenderContext.TIWComponent40Context AContext, TMenuItem AMenuItem, TIWMenuStyle menuStyle)
		{
			if (AMenuItem.Enabled)
			{
				AddStringParam("class", menuStyle.Css);
			}
			else
			{
				AddStringParam("class", menuStyle.DisabledMenuCss);
			}
			AddIntegerParam("border", 0);
			AddStringParam("width", "100%");
			AddStringParam("height", "100%");
			AddIntegerParam("cellspacing", 0);
			AddIntegerParam("cellpadding", 0);

			string cursor_tag = "";

			// Maps WebCursor to a CSS cursor value. crAuto also maps to pointer, and a value with
			// no case leaves out the style attribute.
			switch (FIWMenu.WebCursor)
			{
				case IWTypes.TIWCursor.crAuto: cursor_tag = "pointer;"; break;
				case IWTypes.TIWCursor.crCrossHair: cursor_tag = "crosshair;"; break;
				case IWTypes.TIWCursor.crDefault: cursor_tag = "default;"; break;
				case IWTypes.TIWCursor.crPointer: cursor_tag = "pointer;"; break;
				case IWTypes.TIWCursor.crMove: cursor_tag = "move;"; break;
				case IWTypes.TIWCursor.crEResize: cursor_tag = "e-resize;"; break;
				case IWTypes.TIWCursor.crNEResize: cursor_tag = "ne-resize;"; break;
				case IWTypes.TIWCursor.crNWResize: cursor_tag = "nw-resize;"; break;
				case IWTypes.TIWCursor.crNResize: cursor_tag = "n-resize;"; break;
				case IWTypes.TIWCursor.crSEResize: cursor_tag = "se-resize;"; break;
				case IWTypes.TIWCursor.crSWResize: cursor_tag = "sw-resize;"; break;
				case IWTypes.TIWCursor.crSResize: cursor_tag = "s-resize;"; break;
				case IWTypes.TIWCursor.crWResize: cursor_tag = "w-resize;"; break;
				case IWTypes.TIWCursor.crText: cursor_tag = "text;"; break;
				case IWTypes.TIWCursor.crWait: cursor_tag = "wait;"; break;
				case IWTypes.TIWCursor.crHelp: cursor_tag = "help;"; break;
			}
			if (cursor_tag!="")
			{
				AddStringParam("style", "cursor:" + cursor_tag);
			}

			TIWMenu localFIWMenu;
			localFIWMenu = FIWMenu;
			// The id uses the item's FMenuItems index, and the same name is written back into the
			// list at that index, replacing the empty name added in generateMenu.
			AddStringParam("id", localFIWMenu.HTMLName + "_submenu" + SysUtils.IntToStr(((TStrings)localFIWMenu.FMenuItems).IndexOfObject(AMenuItem)));
			((TStrings)localFIWMenu.FMenuItems).set_Strings(((TStrings)localFIWMenu.FMenuItems).IndexOfObject(AMenuItem), localFIWMenu.HTMLName + "_submenu" + SysUtils.IntToStr(((TStrings)localFIWMenu.FMenuItems).IndexOfObject(AMenuItem)));

			IWHTMLTag.TIWHTMLTag tr;
			IWHTMLTag.TIWHTMLTag tdmargin;
			IWHTMLTag.TIWHTMLTag td;
			switch (menuStyle.Orientation)
			{
				// A horizontal item puts its caption, kept on one line by nowrap, between two 16px
				// padding cells.
				case TIWMenuOrientation.iwOHorizontal:	
					{
						tr = Contents.AddTag("tr", false);
						IWHTMLTag.TIWHTMLTag td4 = tr.Contents.AddTag("td", false);
						td4.AddStringParam("width", "16px");
						td4.Contents.AddText("&nbsp;", false);
						IWHTMLTag.TIWHTMLTag td5 = tr.Contents.AddTag("td", false);
						td5.Add("nowrap");
						// Every & is removed from the caption, so &File shows as File.
						td5.Contents.AddText(SysUtils.StringReplace(AMenuItem.Caption, "&", "", TReplaceFlags.rfReplaceAll), false);
						IWHTMLTag.TIWHTMLTag td6 = tr.Contents.AddTag("td", false);
						td6.AddStringParam("width", "16px");
						td6.Contents.AddText("&nbsp;", false);
						break;
					}
				case TIWMenuOrientation.iwOVertical:
				{
					tr = Contents.AddTag("tr", false);
					tdmargin = tr.Contents.AddTag("td", false);
					tdmargin.AddStringParam("width", "24px");
					tdmargin.AddStringParam("align", "left");
					tdmargin.AddStringParam("valign", "middle");

					// The 24px cell shows an image only when the menu's images are a TIWImageList,
					// the index is at least 0 and extraction returns a non-empty name; src is then
					// CacheURL plus that name. In every other case the cell holds a non-breaking
					// space.
					if ((FIWMenu.AttachedMenu.Images is IWImageList.TIWImageList) && (AMenuItem.ImageIndex > -1))
					{
						IWImageList.TIWImageList iwImages;
						string s;
						iwImages = FIWMenu.AttachedMenu.Images as IWImageList.TIWImageList;
						s = iwImages.ExtractImageToCache(AMenuItem.ImageIndex);
						if (!string.IsNullOrEmpty(s))
						{
							IWHTMLTag.TIWHTMLTag img = tdmargin.Contents.AddTag("img", false);
							img.AddStringParam("src", IWGlobal.Units.IWGlobal.GServerController.CacheURL + s);
							img.AddIntegerParam("border", 0);
						}
						else
						{
							tdmargin.Contents.AddText("&nbsp;", false);
						}
					}
					else
					{
						tdmargin.Contents.AddText("&nbsp;", false);
					}

					td = tr.Contents.AddTag("td", false);

					td.Contents.AddText(SysUtils.StringReplace(AMenuItem.Caption, "&", "", TReplaceFlags.rfReplaceAll), false);
					IWHTMLTag.TIWHTMLTag td2 = tr.Contents.AddTag("td", false);
					td2.AddStringParam("width", "8px");
					td2.Contents.AddText("&nbsp;", false);

					IWHTMLTag.TIWHTMLTag td3 = tr.Contents.AddTag("td", false);
					td3.AddStringParam("width", "16px");
					// An item with children gets a right-arrow image in the last 16px cell to mark
					// its submenu.
					if (AMenuItem.Count > 0)
					{
						IWHTMLTag.TIWHTMLTag img2 = td3.Contents.AddTag("img", false);
						img2.AddStringParam("src", AContext.WebApplication.InternalURLBase + "/gfx/menu_arrow_right.gif");	
					}
					else
					{
						td3.Contents.AddText("&nbsp;", false);
					}
					
					break;
				}
			}
			return this;
		}
	}
}
