/*
 * Renders a menu and its nested submenus as HTML table tags, and builds a text string alongside
 * the tags. generateMenu turns the children of one menu item into rows or cells of this table,
 * depending on the style's orientation. Each visible, non-separator child gets its own TIWMenuTag,
 * filled in by generateMenuElement. The shared FMenuItems list on the owning TIWMenu maps each
 * item to its HTML name, and the index of an item in that list is embedded in names and in the
 * returned text. Submenus are added as new tags under a caller-supplied element, and generateMenu
 * calls itself for each one with one more level of indent.
 */
namespace IWCompMenu
{
	using System;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;
	using SWSystem;
	using IWMarkupLanguageTag;
	using IWHTMLTag;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// A table tag for one menu item's level of the menu tree. It keeps the owning TIWMenu, whose
	/// FMenuItems list and style settings it shares with every other tag of the same menu.
	/// </summary>
	internal class TIWMenuTag : TIWHTMLTag
	{
		/// <summary>
		/// The tag always starts as a table element. The menu and the item are stored so that
		/// generateMenu knows which children to render and which shared list to register them in.
		/// </summary>
		public TIWMenuTag(TIWMenu AMenu, Borland.Vcl.TMenuItem AMenuItem) : 
			base("table", null, 0)
		{
			FIWMenu = AMenu;
			FMenuItem = AMenuItem;
		}
		
		/// <summary>
		/// Adds the table layout for FMenuItem's children to this tag, and returns the concatenated
		/// text for those children and, recursively, for their submenus. AIdent is the nesting
		/// depth: the root call passes 0 and each submenu level adds 1. Submenu tags are not nested
		/// in this table. They are appended to emptyElement, so that one element collects every
		/// level.
		/// </summary>
		public string generateMenu(IWRenderContext.TIWComponent40Context AContext, IWHTMLTag.TIWHTMLTag emptyElement, TIWMenuStyle menuStyle, [DefaultParameterValueAttribute(0)] int AIdent)
		{
			int i;
			int firstLoopEnd;
			int secondLoopEnd;
			IWHTMLTag.TIWHTMLTag rowTag;
			string result = "";
			rowTag = null;
			// The table's name attribute combines the menu's HTMLName with this item's position in
			// FMenuItems. IndexOfObject returns -1 if FMenuItem was never registered, so the
			// caller must add the item to the list before rendering it.
			AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1376194048)), string.Concat(FIWMenu.HTMLName, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 112924628)), Borland.Vcl.Units.SysUtils.IntToStr(((Borland.Vcl.TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1976033381))));
			((Borland.Vcl.TStrings)FIWMenu.FMenuItems).set_Strings(((Borland.Vcl.TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem), string.Concat(FIWMenu.HTMLName, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1683667513)), Borland.Vcl.Units.SysUtils.IntToStr(((Borland.Vcl.TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1833498515))));
			((Borland.Vcl.TStrings)FIWMenu.FMenuItems).set_Strings(((Borland.Vcl.TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem), string.Concat(FIWMenu.HTMLName, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 409607796)), Borland.Vcl.Units.SysUtils.IntToStr(((Borland.Vcl.TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem))));
			// A main-menu style takes the menu's own Css class. Any other style, such as the one
			// built for a submenu, takes SubMenuCss.
			if (menuStyle is TIWMainMenuStyle)
			{
				AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 866583803)), FIWMenu.Css);
			}
			else
			{
				AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1925314232)), FIWMenu.SubMenuCss);
			}
			// Three integer attributes are fixed at zero for every rendered menu table, whatever
			// the style or orientation.
			AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 473840212)), 0);
			AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2120487375)), 0);
			AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1083859866)), 0);
			// The stacking value is the menu's ZIndex plus 100, so ZIndex 5 gives "105". The
			// checked addition throws OverflowException when ZIndex is within 100 of int.MaxValue.
			AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 279979645)), string.Concat(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1296192509)), Borland.Vcl.Units.SysUtils.IntToStr(checked(FIWMenu.ZIndex + 100))));
			int firstStart = 0;
			// The loop bounds follow the Delphi for-loop pattern. With Count = 3, firstLoopEnd is
			// 2 and then becomes 3 after the increment, so i runs 0, 1, 2. With Count = 0 the end
			// is -1, and the guard skips the loop entirely.
			firstLoopEnd = checked(FMenuItem.Count - 1);
			i = firstStart;
			string indent;
			TIWMenuStyle subMenuStyle;
			if (firstLoopEnd >= i)
			{
				firstLoopEnd++;
				do
				{
					// Invisible children are skipped completely. They get no cell and are not
					// registered in FMenuItems, so the second loop must apply the same visibility
					// filter.
					if (FMenuItem.get_Items(i).Visible)
					{
						// Separator items are also never registered. In a vertical menu they get
						// their own row with an empty inner tag. In horizontal layouts they
						// produce nothing at all.
						if (FMenuItem.get_Items(i).IsLine())
						{
							if (menuStyle.Orientation == TIWMenuOrientation.iwOVertical)
							{
								IWHTMLTag.TIWHTMLTag separatorCell = Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2071497254)), false).Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1919179801)), false);
								separatorCell.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 665193087)), false);
								separatorCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 134994398)), menuStyle.Css);
							}
						}
						else
						{
							// The child is registered with an empty string, and
							// generateMenuElement later replaces it with the child's HTML name.
							// This must happen before the second loop, which looks up each child's
							// index with IndexOfObject.
							FIWMenu.FMenuItems.AddObject("", FMenuItem.get_Items(i));
							if (menuStyle.Orientation == TIWMenuOrientation.iwOVertical)
							{
								// Vertical layout gives each item its own row and cell. The inner
								// TIWMenuTag is built for FMenuItem, but generateMenuElement
								// receives the child item, and the element's attributes and name
								// come from that child.
								IWHTMLTag.TIWHTMLTag verticalCell = Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1473682067)), false).Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 377672264)), false);
								(verticalCell.Contents.AddTagAsObject(new TIWMenuTag(FIWMenu, FMenuItem), false) as TIWMenuTag).generateMenuElement(AContext, FMenuItem.get_Items(i), menuStyle);
							}
							else
							{
								// In horizontal layout every item shares one row. That row is
								// created lazily on the first item, so a menu with no visible
								// items adds no row.
								if (rowTag == null)
								{
									rowTag = new IWHTMLTag.TIWHTMLTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 106851985)), null, 0);
									Contents.AddTagAsObject(rowTag, false);
								}
								IWHTMLTag.TIWHTMLTag horizontalCell = rowTag.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1147554669)), false);
								(horizontalCell.Contents.AddTagAsObject(new TIWMenuTag(FIWMenu, FMenuItem), false) as TIWMenuTag).generateMenuElement(AContext, FMenuItem.get_Items(i), menuStyle);
							}
						}
					}
					// The increment sits outside the visibility check, so hidden items and
					// separators still advance the index.
					i++;
				}
				while (i != firstLoopEnd);
			}
			// A filler cell is added only for the top-level item list of the attached menu, and
			// only when FItemSpacing is zero. Submenus never get one.
			if (object.Equals(FMenuItem, FIWMenu.AttachedMenu.Items) && FIWMenu.FItemSpacing == 0)
			{
				if (menuStyle.Orientation == TIWMenuOrientation.iwOVertical)
				{
					IWHTMLTag.TIWHTMLTag fillerCell = Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 894543448)), false).Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2025521611)), false);
					fillerCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2067260289)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 744115543)));
					fillerCell.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1657244960)), false);
				}
				else
				{
					// The filler reuses the horizontal row when items were rendered into it.
					// Otherwise it creates the row itself, so the filler still lands inside a row.
					if (rowTag == null)
					{
						rowTag = new IWHTMLTag.TIWHTMLTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1208321935)), null, 0);
						Contents.AddTagAsObject(rowTag, false);
					}
					IWHTMLTag.TIWHTMLTag fillerCell = rowTag.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1026747635)), false);
					fillerCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1291321112)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 13179811)));
					fillerCell.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 57941137)), false);
				}
			}
			// The indent is two spaces per nesting level, for example AIdent 2 gives four spaces.
			// It only prefixes the returned text and has no effect on the tags.
			indent = Borland.Delphi.Units.System.StringOfChar(' ', checked(AIdent * 2));
			int secondStart = 0;
			// The second pass walks the same children again. It runs after the first pass has
			// registered them, so IndexOfObject yields their real positions rather than -1.
			secondLoopEnd = checked(FMenuItem.Count - 1);
			i = secondStart;
			if (secondLoopEnd >= i)
			{
				secondLoopEnd++;
				do
				{
					// This filter matches the registration rule from the first loop: visible and
					// not a separator. Every child used here therefore has an index in FMenuItems.
					if (FMenuItem.get_Items(i).Visible && !FMenuItem.get_Items(i).IsLine())
					{
						// Each child contributes a text block that embeds the menu's HTMLName, the
						// child's FMenuItems index and the style's SelectedMenuCss, prefixed by
						// the indent.
						result = result + indent + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 287533644)) + FIWMenu.HTMLName + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 845848353)) + SysUtils.IntToStr(((Borland.Vcl.TStrings)FIWMenu.FMenuItems).IndexOfObject(FMenuItem.get_Items(i))) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 227027256)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1258476980)) + indent + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 561943020)) + menuStyle.SelectedMenuCss + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1056754246)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1931557134));
						if (FMenuItem.get_Items(i).Count > 0)
						{
							// The submenu tag is parented to emptyElement, not to this table, so
							// every submenu level ends up side by side under that single element.
							TIWMenuTag subMenuTag = emptyElement.Contents.AddTagAsObject(new TIWMenuTag(FIWMenu, FMenuItem.get_Items(i)), false) as TIWMenuTag;
							// A fresh style object is copied from the menu's FSubMenuStyle. This
							// keeps the recursive call from altering the shared submenu style.
							subMenuStyle = new TIWMenuStyle(subMenuTag.FIWMenu);
							try
							{
								subMenuStyle.Assign(subMenuTag.FIWMenu.FSubMenuStyle);
								// The recursion goes one level deeper for every child that has
								// children of its own. Its returned text is appended before this
								// child's closing fragment.
								result += subMenuTag.generateMenu(AContext, emptyElement, subMenuStyle, checked(AIdent + 1));
								// One of three fragments is chosen by the submenu orientation:
								// horizontal, vertical, or any other value.
								result = result + indent + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1523445162)) + (subMenuStyle.Orientation == TIWMenuOrientation.iwOHorizontal ? string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 117673811)) : (subMenuStyle.Orientation == TIWMenuOrientation.iwOVertical ? string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2087337961)) : string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 300655000)))) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 940562059)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 474805420));
							}
							finally
							{
								// The style copy is freed in finally, so it is released even when
								// the recursive call throws.
								subMenuStyle.Free();
							}
						}
						// This closing fragment is appended for every visible non-separator child,
						// whether or not it had a submenu.
						result = result + indent + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1852481641)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 687253509));
					}
					i++;
				}
				while (i != secondLoopEnd);
			}
			// An empty string is returned when no child is visible or every child is a separator.
			// The table tags built above are kept either way.
			return result;
		}
		
		/// <summary>
		/// Fills this tag with the cells for one menu item, AMenuItem, and registers the item's
		/// HTML name in FMenuItems. AMenuItem must already be in that list, as generateMenu
		/// arranges, or the index used in the name is -1.
		/// </summary>
		public IWHTMLTag.TIWHTMLTag generateMenuElement(IWRenderContext.TIWComponent40Context AContext, Borland.Vcl.TMenuItem AMenuItem, TIWMenuStyle menuStyle)
		{
			// Disabled items take the style's DisabledMenuCss instead of its Css, so they can be
			// drawn differently.
			if (AMenuItem.Enabled)
			{
				AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 959774943)), menuStyle.Css);
			}
			else
			{
				AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1663907781)), menuStyle.DisabledMenuCss);
			}
			AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1831088527)), 0);
			AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1667724340)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 170710776)));
			AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1060640187)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 301321072)));
			AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 315884495)), 0);
			AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1060965618)), 0);
			string cursorName;
			// Each known TIWCursor value maps to one cursor name. Any value not listed falls to
			// the default branch, which leaves the name null.
			switch(FIWMenu.WebCursor)
			{
				case IWTypes.TIWCursor.crAuto:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 481650600));
					break;
				}
				case IWTypes.TIWCursor.crCrossHair:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 234886664));
					break;
				}
				case IWTypes.TIWCursor.crDefault:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2056256739));
					break;
				}
				case IWTypes.TIWCursor.crPointer:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 939551970));
					break;
				}
				case IWTypes.TIWCursor.crMove:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 176253555));
					break;
				}
				case IWTypes.TIWCursor.crEResize:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1348769508));
					break;
				}
				case IWTypes.TIWCursor.crNEResize:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1987319815));
					break;
				}
				case IWTypes.TIWCursor.crNWResize:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 633993120));
					break;
				}
				case IWTypes.TIWCursor.crNResize:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 460660401));
					break;
				}
				case IWTypes.TIWCursor.crSEResize:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2062546238));
					break;
				}
				case IWTypes.TIWCursor.crSWResize:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 796326222));
					break;
				}
				case IWTypes.TIWCursor.crSResize:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1581614939));
					break;
				}
				case IWTypes.TIWCursor.crWResize:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1069165253));
					break;
				}
				case IWTypes.TIWCursor.crText:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 813020274));
					break;
				}
				case IWTypes.TIWCursor.crWait:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1357236781));
					break;
				}
				case IWTypes.TIWCursor.crHelp:
				{
					cursorName = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1755922489));
					break;
				}
				default:
				{
					cursorName = default(string);
					break;
				}
			}
			// A null or empty cursor name adds no style attribute at all, so the browser's default
			// cursor applies.
			if (!string.IsNullOrEmpty(cursorName))
			{
				AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 350920911)), string.Concat("cursor:", cursorName));
			}
			TIWMenu menu = FIWMenu;
			// The element's name and the string stored in FMenuItems are built from the same
			// parts, HTMLName plus the item's list index, so the list records the name that was
			// rendered.
			AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2097720552)), string.Concat(menu.HTMLName, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 259998453)), Borland.Vcl.Units.SysUtils.IntToStr(((Borland.Vcl.TStrings)menu.FMenuItems).IndexOfObject(AMenuItem))));
			((Borland.Vcl.TStrings)menu.FMenuItems).set_Strings(((Borland.Vcl.TStrings)menu.FMenuItems).IndexOfObject(AMenuItem), string.Concat(menu.HTMLName, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 166997671)), Borland.Vcl.Units.SysUtils.IntToStr(((Borland.Vcl.TStrings)menu.FMenuItems).IndexOfObject(AMenuItem))));
			// Only horizontal and vertical orientations add cells. Any other orientation leaves
			// the tag with attributes only.
			switch (menuStyle.Orientation)
			{
				case TIWMenuOrientation.iwOHorizontal:
				{
					// A horizontal item is a single row of three cells: a fixed left cell, the
					// caption, and a fixed right cell.
					IWHTMLTag.TIWHTMLTag row = Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 846899669)), false);
					IWHTMLTag.TIWHTMLTag leftCell = row.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2101465036)), false);
					leftCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1550716191)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 214778648)));
					leftCell.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 56862034)), false);
					IWHTMLTag.TIWHTMLTag captionCell = row.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 697470017)), false);
					captionCell.Add(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1691897801)));
					// A fixed substring is stripped from the caption before it becomes text, and
					// the menu item's Caption itself is left unchanged.
					captionCell.Contents.AddText(Borland.Vcl.Units.SysUtils.StringReplace(AMenuItem.Caption, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1343142755)), "", (Borland.Vcl.TReplaceFlags)1), false);
					IWHTMLTag.TIWHTMLTag rightCell = row.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1771080419)), false);
					rightCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1989952682)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1144784597)));
					rightCell.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2133696219)), false);
					break;
				}
				case TIWMenuOrientation.iwOVertical:
				{
					// A vertical item is a row of four cells: image, caption, spacer, and submenu
					// arrow.
					IWHTMLTag.TIWHTMLTag row = Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 529963858)), false);
					IWHTMLTag.TIWHTMLTag imageCell = row.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1313545285)), false);
					imageCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 776826380)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 327056356)));
					imageCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1147981154)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 992005164)));
					imageCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1347191607)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 916387950)));
					// An image is tried only when the attached menu's image list is a TIWImageList
					// and ImageIndex is 0 or greater. Other image lists and negative indexes fall
					// through to placeholder text.
					if (FIWMenu.AttachedMenu.Images is IWImageList.TIWImageList && AMenuItem.ImageIndex > - 1)
					{
						IWImageList.TIWImageList imageList = FIWMenu.AttachedMenu.Images as IWImageList.TIWImageList;
						// The image is extracted to the server cache. Its src is then the server's
						// CacheURL joined with the returned file name.
						string imageFile = imageList.ExtractImageToCache(AMenuItem.ImageIndex);
						if (!string.IsNullOrEmpty(imageFile))
						{
							IWHTMLTag.TIWHTMLTag image = imageCell.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 100018146)), false);
							image.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1814145527)), string.Concat(IWGlobal.Units.IWGlobal.GServerController.CacheURL, imageFile));
							image.AddIntegerParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 479901658)), 0);
						}
						else
						{
							// Placeholder text fills the cell when extraction returns no file
							// name, so the cell is never left empty.
							imageCell.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 559742829)), false);
						}
					}
					else
					{
						imageCell.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1056155419)), false);
					}
					IWHTMLTag.TIWHTMLTag captionCell = row.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1253122217)), false);
					captionCell.Contents.AddText(Borland.Vcl.Units.SysUtils.StringReplace(AMenuItem.Caption, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2038093337)), "", (Borland.Vcl.TReplaceFlags)1), false);
					IWHTMLTag.TIWHTMLTag spacerCell = row.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 850887507)), false);
					spacerCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 473851746)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2059285498)));
					spacerCell.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1967273512)), false);
					IWHTMLTag.TIWHTMLTag arrowCell = row.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1110403282)), false);
					arrowCell.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 41322619)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 148886824)));
					// Only items with children show the arrow image, whose URL is based on the
					// application's InternalURLBase. Leaf items get placeholder text in that cell
					// instead.
					if (AMenuItem.Count > 0)
					{
						IWHTMLTag.TIWHTMLTag arrowImage = arrowCell.Contents.AddTag(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 214065949)), false);
						arrowImage.AddStringParam(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 527669211)), string.Concat(AContext.WebApplication.InternalURLBase, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 831654120))));
					}
					else
					{
						arrowCell.Contents.AddText(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1841478091)), false);
					}
					break;
				}
			}
			// The method returns this tag itself, and generateMenu ignores the returned value.
			IWHTMLTag.TIWHTMLTag result = this;
			return result;
		}
		/// <summary>
		/// Runs the unit's class constructor first, so its static state exists before any
		/// TIWMenuTag is used.
		/// </summary>
		static TIWMenuTag()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMenu.Units.IWCompMenu).TypeHandle);
		}
		
		/// <summary>
		/// Passes the tag name, closing mode, parent and options straight to the base HTML tag, and
		/// leaves the menu and item fields unset.
		/// </summary>
		[TIdentifierAttribute("CreateHTMLTag")]
		public TIWMenuTag([In] string ATag, [In] [DefaultParameterValueAttribute(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In] [DefaultParameterValueAttribute(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In] [DefaultParameterValueAttribute((IWHTMLTag.TIWHTMLTagCreateMarker) 0)] IWHTMLTag.TIWHTMLTagCreateMarker AOptions) : 
			base(ATag, AClosingTag, AParentElement, AOptions)
		{
		}
		
		/// <summary>
		/// Like the constructor above, but without a closing-tag argument. The values go to the
		/// base markup tag.
		/// </summary>
		[TIdentifierAttribute("CreateTag")]
		public TIWMenuTag([In] string ATag, [In] [DefaultParameterValueAttribute(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In] [DefaultParameterValueAttribute((IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker) 0)] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker AOptions) : 
			base(ATag, AParentElement, AOptions)
		{
		}
		
		/// <summary>
		/// Class-reference object for TIWMenuTag. Its overrides create TIWMenuTag instances, so
		/// code that holds the base tag class gets menu tags.
		/// </summary>
		[ComVisible(false), CLSCompliantAttribute(false)]
		protected internal class TIWMenuTagMeta : IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass
		{
			/// <summary>
			/// A single instance is created in the static constructor and kept here.
			/// </summary>
			public static TIWMenuTagMeta bio;
			public TIWMenuTagMeta() : 
				base()
			{
				// Records TIWMenuTag as the instance type and takes the base HTML tag class's bgz
				// value as its parent.
				FInstanceTypeHandle = typeof(TIWMenuTag).TypeHandle;
				FClassParent = IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass.bgz;
			}
			
			static TIWMenuTagMeta()
			{
				// The instance is created before TIWMenuTag's own class constructor is forced, and
				// that constructor in turn runs the unit's class constructor.
				bio = new TIWMenuTag.TIWMenuTagMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWMenuTag).TypeHandle);
			}
			
			/// <summary>
			/// Builds a menu tag for the given menu and item through the table constructor.
			/// </summary>
			public override object Create(TIWMenu AMenu, Borland.Vcl.TMenuItem AMenuItem)
			{
				object result = new TIWMenuTag(AMenu, AMenuItem);
				return result;
			}
			
			/// <summary>
			/// Forwards all four arguments unchanged to the matching TIWMenuTag constructor.
			/// </summary>
			public override object __ne3f1152e20c521d58828afef([In] string ATag, [In] [DefaultParameterValueAttribute(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In] [DefaultParameterValueAttribute(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In] [DefaultParameterValueAttribute((IWHTMLTag.TIWHTMLTagCreateMarker) 0)] IWHTMLTag.TIWHTMLTagCreateMarker AOptions)
			{
				object result = new TIWMenuTag(ATag, AClosingTag, AParentElement, AOptions);
				return result;
			}
			
			/// <summary>
			/// Forwards the tag name, parent and options to the three-argument TIWMenuTag
			/// constructor.
			/// </summary>
			public override object __n1d7dfa90ecd375227e888a14([In] string ATag, [In] [DefaultParameterValueAttribute(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In] [DefaultParameterValueAttribute((IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker) 0)] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker AOptions)
			{
				object result = new TIWMenuTag(ATag, AParentElement, AOptions);
				return result;
			}
		}
	}
}
