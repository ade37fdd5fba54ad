/*
 * Turns a menu item tree into nested HTML table tags and builds a JavaScript text string alongside
 * it. generateMenu renders one menu level into this table tag, adding one row per visible child
 * and handing each non-separator child to a new tag's generateMenuElement, which fills in that
 * item's cells. Every rendered item is appended to the owning menu's FMenuItems list, and its
 * position there becomes the numeric suffix of its HTML id and script names, so an item must be
 * registered before any of its ids is read. A second pass recurses into child items that have
 * their own children, appending each submenu table to the shared emptyElement and concatenating
 * their script text. The nested metaclass supplies factory methods that create this tag type.
 */
using System;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.UI;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using IWGlobal;
using IWBaseHTMLControl;
using IWBaseForm;
using IWBaseHTMLComponent;
using IWVCLBaseControl;
using IWBaseRenderContext;
using IWRenderContext;
using IWBaseComponent;
using IWVCLComponent;
using IWTypes;
using IWMarkupLanguageTag;
using IWXMLTag;
using IWHTMLTag;
using IWImageList;
using SWSystem;
using IWCompMenu;
namespace IWCompMenu { 
  partial class TIWMenuHTMLTag : IWHTMLTag.TIWHTMLTag {
    /// <summary>
    /// Owning menu, shared by every tag created for it; rendering reads its names, styles, settings
    /// and FMenuItems list and writes to that list.
    /// </summary>
    internal TIWMenu FIWMenu;
    /// <summary>
    /// Item whose children generateMenu turns into rows; generateMenuElement ignores it and renders
    /// the item passed to it.
    /// </summary>
    internal Borland.Vcl.TMenuItem FMenuItem;
    /// <summary>
    /// Always produces a table tag; only tags built with this constructor have the menu and item
    /// that generateMenu needs.
    /// </summary>
    public TIWMenuHTMLTag(TIWMenu AMenu, Borland.Vcl.TMenuItem AMenuItem) : base(string.Intern("table"), null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal) {
      FIWMenu = AMenu;
      FMenuItem = AMenuItem;
    }
    
    /// <summary>
    /// Forwards to the base tag constructor and leaves FIWMenu and FMenuItem null, so generateMenu
    /// would fail on a tag built this way; the metaclass's CreateHTMLTag calls it.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateHTMLTag")]
    public TIWMenuHTMLTag([In] string ATag, [In, DefaultParameterValue(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue(IWHTMLTag.TIWHTMLTagCreateMarker.can)] IWHTMLTag.TIWHTMLTagCreateMarker AFormat) : base(ATag, AClosingTag, AParentElement, AFormat) {
    }
    
    /// <summary>
    /// Same as the previous constructor but without a closing-tag argument; the metaclass's
    /// CreateTag calls it.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateTag")]
    public TIWMenuHTMLTag([In] string ATag, [In, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal)] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker AFormat) : base(ATag, AParentElement, AFormat) {
    }
    
    /// <summary>
    /// Returns script text, while the HTML goes into this tag's contents and, for submenus, into
    /// emptyElement. AIdent is the nesting depth, and FMenuItem must already be in FMenuItems
    /// because its index is looked up at once.
    /// </summary>
    public string generateMenu(IWRenderContext.TIWComponent40Context AContext, IWHTMLTag.TIWHTMLTag emptyElement, TIWMenuStyle menuStyle, [DefaultParameterValue(0)] int AIdent) {
      string Result = "";
      int loopvar = 0;
      IWHTMLTag.TIWHTMLTag FIWDivOpenForm = null;
      FIWDivOpenForm = null;
      
      // Id is the menu's HTML name, "Item" and the item's list index; for example, name MENU1 at
      // index 3 gives "MENU1Item3".
      AddStringParam(string.Intern("id"), string.Concat(FIWMenu.HTMLName, string.Intern("Item"), Borland.Vcl.Units.SysUtils.IntToStr(FIWMenu.FMenuItems.IndexOfObject(FMenuItem))));
      FIWMenu.FMenuItems.set_Strings(FIWMenu.FMenuItems.IndexOfObject(FMenuItem), string.Concat(FIWMenu.HTMLName, string.Intern("Span"), Borland.Vcl.Units.SysUtils.IntToStr(FIWMenu.FMenuItems.IndexOfObject(FMenuItem)), string.Intern("diva")));
      // Stores HTMLName + "Div" + index as the list string for this item, for example "MENU1Div3".
      FIWMenu.FMenuItems.set_Strings(FIWMenu.FMenuItems.IndexOfObject(FMenuItem), string.Concat(FIWMenu.HTMLName, string.Intern("Div"), Borland.Vcl.Units.SysUtils.IntToStr(FIWMenu.FMenuItems.IndexOfObject(FMenuItem))));
      // Main-menu styles take the component's Css; any other style object, such as the submenu
      // copies made below, takes SubMenuCss.
      if(menuStyle is TIWMainMenuStyle) {
        AddStringParam(string.Intern("class"), FIWMenu.get_Css());
      }
      else {
        AddStringParam(string.Intern("class"), FIWMenu.SubMenuCss);
      }
      
      AddIntegerParam(string.Intern("cellpadding"), 0);
      AddIntegerParam(string.Intern("cellspacing"), 0);
      AddIntegerParam(string.Intern("border"), 0);
      // Puts the table 100 levels above the menu's ZIndex: ZIndex 5 gives "z-index:105". The
      // checked addition throws OverflowException near int.MaxValue.
      AddStringParam(string.Intern("style"), string.Concat(string.Intern("z-index:"), Borland.Vcl.Units.SysUtils.IntToStr(checked(FIWMenu.ZIndex + 100))));
      
      // Inclusive upper bound. A Count of 0 gives -1 and no iterations.
      loopvar = FMenuItem.Count - 1;
      for(int IWJID = 0; IWJID <= loopvar; IWJID++) {
        if(FMenuItem.get_Items(IWJID).Visible) {
          // Separators add an hr row only in vertical layout, are skipped in horizontal layout and
          // are never registered, so they take no index.
          if(FMenuItem.get_Items(IWJID).IsLine()) {
            if(menuStyle.Orientation == TIWMenuOrientation.iwOVertical) {
              IWHTMLTag.TIWHTMLTag FMenuTD = Contents.AddTag(string.Intern("tr"), false).Contents.AddTag(string.Intern("td"), false);
              FMenuTD.Contents.AddTag(string.Intern("hr"), false);
              FMenuTD.AddStringParam(string.Intern("class"), menuStyle.Css);
            }
          }
          else {
            // Registering here fixes the child's index before generateMenuElement and the second
            // loop look it up. Siblings get consecutive indices because submenu children are
            // registered only later, during recursion.
            FIWMenu.FMenuItems.AddObject("", FMenuItem.get_Items(IWJID));
            if(menuStyle.Orientation == TIWMenuOrientation.iwOVertical) {
              IWHTMLTag.TIWHTMLTag FMenuElemTr = Contents.AddTag(string.Intern("tr"), false).Contents.AddTag(string.Intern("td"), false);
              (FMenuElemTr.Contents.AddTagAsObject(new TIWMenuHTMLTag(FIWMenu, FMenuItem), false) as TIWMenuHTMLTag).generateMenuElement(AContext, FMenuItem.get_Items(IWJID), menuStyle);
            }
            else {
              // The div is created on the first horizontal item and reused, so all horizontal rows
              // and the trailing filler share one div.
              if(FIWDivOpenForm == null) {
                FIWDivOpenForm = new IWHTMLTag.TIWHTMLTag(string.Intern("div"), null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
                Contents.AddTagAsObject(FIWDivOpenForm, false);
              }
              
              IWHTMLTag.TIWHTMLTag FMenuElemTr = FIWDivOpenForm.Contents.AddTag(string.Intern("tr"), false);
              (FMenuElemTr.Contents.AddTagAsObject(new TIWMenuHTMLTag(FIWMenu, FMenuItem), false) as TIWMenuHTMLTag).generateMenuElement(AContext, FMenuItem.get_Items(IWJID), menuStyle);
            }
          }
        }
      }
      // Only the top-level item collection with zero item spacing gets one filler row: a td of
      // class IWCPROW when vertical, a tr of class IWCPLINEH otherwise.
      if(object.Equals(FMenuItem, FIWMenu.AttachedMenu.Items) && FIWMenu.FItemSpacing == 0) {
        if(menuStyle.Orientation == TIWMenuOrientation.iwOVertical) {
          IWHTMLTag.TIWHTMLTag FMenuTR = Contents.AddTag(string.Intern("tr"), false).Contents.AddTag(string.Intern("td"), false);
          FMenuTR.AddStringParam(string.Intern("class"), string.Intern("IWCPROW"));
          FMenuTR.Contents.AddText(string.Intern("&nbsp;"), false);
        }
        else {
          if(FIWDivOpenForm == null) {
            FIWDivOpenForm = new IWHTMLTag.TIWHTMLTag(string.Intern("div"), null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
            Contents.AddTagAsObject(FIWDivOpenForm, false);
          }
          
          IWHTMLTag.TIWHTMLTag FMenuTR = FIWDivOpenForm.Contents.AddTag(string.Intern("tr"), false);
          FMenuTR.AddStringParam(string.Intern("class"), string.Intern("IWCPLINEH"));
          FMenuTR.Contents.AddText(string.Intern("&nbsp;"), false);
        }
      }
      
      // Two spaces per depth level: depth 0 gives an empty prefix, depth 2 gives four spaces.
      string FMenuSpaces = Borland.Delphi.Units.System.StringOfChar(' ', checked(AIdent * 2));
      loopvar = FMenuItem.Count - 1;
      for(int IWJID = 0; IWJID <= loopvar; IWJID++) {
        // Filters with the same test as the first loop, so each registered child is found here.
        // Submenus are processed only after this level's table is complete.
        if(FMenuItem.get_Items(IWJID).Visible && !FMenuItem.get_Items(IWJID).IsLine()) {
          // Function names use the child's registered index, for example "MENU1FMURL4" for index
          // 4.
          Result = string.Concat(Result, FMenuSpaces, string.Intern("  function "), FIWMenu.HTMLName, string.Intern("FMURL"), Borland.Vcl.Units.SysUtils.IntToStr(FIWMenu.FMenuItems.IndexOfObject(FMenuItem.get_Items(IWJID))), string.Intern("() { return '"), string.Intern("';"), FMenuSpaces, string.Intern("  "), menuStyle.SelectedMenuCss, string.Intern(".src = '"), string.Intern("';}}"));
          if(FMenuItem.get_Items(IWJID).Count > 0) {
            // The submenu table is appended to emptyElement rather than nested in this table, so
            // all submenu tables at every depth end up as siblings there.
            TIWMenuHTMLTag FMenuForm = (TIWMenuHTMLTag)emptyElement.Contents.AddTagAsObject(new TIWMenuHTMLTag(FIWMenu, FMenuItem.get_Items(IWJID)), false);
            // A fresh style object per submenu is copied from the menu's FSubMenuStyle, so the
            // recursion never works on the shared style. The finally block frees it even if the
            // recursive call throws.
            TIWMenuStyle FSubMenuStyle = new TIWMenuStyle(FMenuForm.FIWMenu);
            try  {
              FSubMenuStyle.Assign(FMenuForm.FIWMenu.FSubMenuStyle);
              Result = Result + FMenuForm.generateMenu(AContext, emptyElement, FSubMenuStyle, checked(AIdent + 1));
              // Picks script text by the submenu's orientation: horizontal, vertical, or empty for
              // any other value.
              Result = string.Concat(Result, FMenuSpaces, SWSystem.Units.SWSystem.iif(FSubMenuStyle.Orientation == TIWMenuOrientation.iwOHorizontal, string.Intern("  for(var FI=0;FI<document.images.length;FI++) {"), SWSystem.Units.SWSystem.iif(FSubMenuStyle.Orientation == TIWMenuOrientation.iwOVertical, string.Intern("  if (elementId.length == 1) elementId = '0' + elementId"), "")), string.Intern("{0}m').style.backgroundImage='{1}'"), string.Intern("k')}'+timerV"));
            }
            finally {
              FSubMenuStyle.Free();
            }
          }
          
          // Closes the script text opened for this child, whether or not it had a submenu.
          Result = string.Concat(Result, FMenuSpaces, string.Intern("}"), string.Intern("}"));
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Sets this table's attributes for one item and adds one row of cells, then returns this tag.
    /// AMenuItem must already be registered in FMenuItems.
    /// </summary>
    public IWHTMLTag.TIWHTMLTag generateMenuElement(IWRenderContext.TIWComponent40Context AContext, Borland.Vcl.TMenuItem AMenuItem, TIWMenuStyle menuStyle) {
      // Disabled items get the disabled CSS class and are otherwise rendered the same way.
      if(AMenuItem.Enabled) {
        AddStringParam(string.Intern("class"), menuStyle.Css);
      }
      else {
        AddStringParam(string.Intern("class"), menuStyle.DisabledMenuCss);
      }
      
      AddIntegerParam(string.Intern("valign"), 0);
      AddStringParam(string.Intern("nowrap"), string.Intern("1"));
      AddStringParam(string.Intern("onMouseup"), string.Intern("imgTo('"));
      AddIntegerParam(string.Intern("border"), 0);
      AddIntegerParam(string.Intern("cellspacing"), 0);
      string FMenuMouseOverException = "";
      
      // Maps the menu's cursor setting to a CSS cursor keyword. A value with no case here leaves
      // the string empty, and the onmouseover attribute is then left out.
      switch(FIWMenu.WebCursor) {
        case IWTypes.TIWCursor.crAuto:
        {
          FMenuMouseOverException = string.Intern("auto");
          break;
        }
        
        case IWTypes.TIWCursor.crCrossHair:
        {
          FMenuMouseOverException = string.Intern("crosshair");
          break;
        }
        
        case IWTypes.TIWCursor.crDefault:
        {
          FMenuMouseOverException = string.Intern("default");
          break;
        }
        
        case IWTypes.TIWCursor.crPointer:
        {
          FMenuMouseOverException = string.Intern("pointer");
          break;
        }
        
        case IWTypes.TIWCursor.crMove:
        {
          FMenuMouseOverException = string.Intern("move");
          break;
        }
        
        case IWTypes.TIWCursor.crEResize:
        {
          FMenuMouseOverException = string.Intern("e-resize");
          break;
        }
        
        case IWTypes.TIWCursor.crNEResize:
        {
          FMenuMouseOverException = string.Intern("ne-resize");
          break;
        }
        
        case IWTypes.TIWCursor.crNWResize:
        {
          FMenuMouseOverException = string.Intern("nw-resize");
          break;
        }
        
        case IWTypes.TIWCursor.crNResize:
        {
          FMenuMouseOverException = string.Intern("n-resize");
          break;
        }
        
        case IWTypes.TIWCursor.crSEResize:
        {
          FMenuMouseOverException = string.Intern("se-resize");
          break;
        }
        
        case IWTypes.TIWCursor.crSWResize:
        {
          FMenuMouseOverException = string.Intern("sw-resize");
          break;
        }
        
        case IWTypes.TIWCursor.crSResize:
        {
          FMenuMouseOverException = string.Intern("s-resize");
          break;
        }
        
        case IWTypes.TIWCursor.crWResize:
        {
          FMenuMouseOverException = string.Intern("w-resize");
          break;
        }
        
        case IWTypes.TIWCursor.crText:
        {
          FMenuMouseOverException = string.Intern("text");
          break;
        }
        
        case IWTypes.TIWCursor.crWait:
        {
          FMenuMouseOverException = string.Intern("wait");
          break;
        }
        
        case IWTypes.TIWCursor.crHelp:
        {
          FMenuMouseOverException = string.Intern("help");
          break;
        }
      }
      
      if(FMenuMouseOverException != "") {
        AddStringParam(string.Intern("onmouseover"), string.Concat(string.Intern("cursor:"), FMenuMouseOverException));
      }
      
      TIWMenu FMenu = FIWMenu;
      // Same id scheme as the menu table, keyed by this item's index.
      AddStringParam(string.Intern("id"), string.Concat(FMenu.HTMLName, string.Intern("Item"), Borland.Vcl.Units.SysUtils.IntToStr(FMenu.FMenuItems.IndexOfObject(AMenuItem))));
      // Replaces the item's stored list string with HTMLName + "EvM" + index, for example
      // "MENU1EvM4".
      FMenu.FMenuItems.set_Strings(FMenu.FMenuItems.IndexOfObject(AMenuItem), string.Concat(FMenu.HTMLName, string.Intern("EvM"), Borland.Vcl.Units.SysUtils.IntToStr(FMenu.FMenuItems.IndexOfObject(AMenuItem))));
      // An orientation that is neither horizontal nor vertical adds no row, leaving only the
      // attributes.
      switch(menuStyle.Orientation) {
        case TIWMenuOrientation.iwOHorizontal:
        {
          IWHTMLTag.TIWHTMLTag FMenuTR;
          // Horizontal items get three cells: a left spacer, the caption and a right spacer.
          FMenuTR = Contents.AddTag(string.Intern("tr"), false);
          IWHTMLTag.TIWHTMLTag FMenuTD = FMenuTR.Contents.AddTag(string.Intern("td"), false);
          FMenuTD.AddStringParam(string.Intern("class"), string.Intern("IWCSPLEFT"));
          FMenuTD.Contents.AddText(string.Intern("&nbsp;"), false);
          FMenuTD = FMenuTR.Contents.AddTag(string.Intern("td"), false);
          FMenuTD.Add(string.Intern("IWCSPNORM"));
          // Flag value 1 is rfReplaceAll, so every ampersand is removed from the caption: "&File"
          // renders as "File".
          FMenuTD.Contents.AddText(Borland.Vcl.Units.SysUtils.StringReplace(AMenuItem.Caption, string.Intern("&"), "", (Borland.Vcl.TReplaceFlags)1), false);
          FMenuTD = FMenuTR.Contents.AddTag(string.Intern("td"), false);
          FMenuTD.AddStringParam(string.Intern("class"), string.Intern("FMenuHBetLeft"));
            {
              FMenuTD.Contents.AddText(string.Intern("&nbsp;"), false);
            }
          break;
        }
        
        case TIWMenuOrientation.iwOVertical:
        {
          IWHTMLTag.TIWHTMLTag FMenuTR, FMenuTD;
          // Vertical items get four cells: icon, caption, a fixed spacer and the submenu arrow.
          FMenuTR = Contents.AddTag(string.Intern("tr"), false);
          FMenuTD = FMenuTR.Contents.AddTag(string.Intern("td"), false);
          FMenuTD.AddStringParam(string.Intern("class"), string.Intern("FMenuV"));
          FMenuTD.AddStringParam(string.Intern("valign"), string.Intern("middle"));
          FMenuTD.AddStringParam(string.Intern("width"), string.Intern("1%"));
            {
              // An icon is shown only when the attached menu's image list is a TIWImageList and
              // the item has a non-negative ImageIndex. An empty cached file name falls back to a
              // non-breaking space so the cell keeps its height.
              if(FIWMenu.AttachedMenu.Images is IWImageList.TIWImageList && AMenuItem.ImageIndex > -1) {
                IWImageList.TIWImageList FMenuImages = FIWMenu.AttachedMenu.Images as IWImageList.TIWImageList;
                string FMenuImageFile = FMenuImages.ExtractImageToCache(AMenuItem.ImageIndex);
                if(!string.IsNullOrEmpty(FMenuImageFile)) {
                  IWHTMLTag.TIWHTMLTag FMenuImg = FMenuTD.Contents.AddTag(string.Intern("img"), false);
                  // The cached file name is appended to the server controller's cache URL to form
                  // the image source.
                  FMenuImg.AddStringParam(string.Intern("src"), string.Concat(IWGlobal.Units.IWGlobal.GServerController.CacheURL, FMenuImageFile));
                  FMenuImg.AddIntegerParam(string.Intern("border"), 0);
                }
                else {
                  FMenuTD.Contents.AddText(string.Intern("&nbsp;"), false);
                }
              }
              else {
                FMenuTD.Contents.AddText(string.Intern("&nbsp;"), false);
              }
            }
          FMenuTD = FMenuTR.Contents.AddTag(string.Intern("td"), false);
          FMenuTD.Contents.AddText(Borland.Vcl.Units.SysUtils.StringReplace(AMenuItem.Caption, string.Intern("&"), "", (Borland.Vcl.TReplaceFlags)1), false);
          FMenuTD = FMenuTR.Contents.AddTag(string.Intern("td"), false);
          FMenuTD.AddStringParam(string.Intern("class"), string.Intern("FMenuV"));
          FMenuTD.Contents.AddText(string.Intern("&nbsp;&nbsp;&nbsp;&nbsp;"), false);
          FMenuTD = FMenuTR.Contents.AddTag(string.Intern("td"), false);
          FMenuTD.AddStringParam(string.Intern("class"), string.Intern("FMenuV"));
            {
              // Only items with children get the right-arrow image, which is served from the
              // application's internal URL base.
              if(AMenuItem.Count > 0) {
                IWHTMLTag.TIWHTMLTag FMenuLink = FMenuTD.Contents.AddTag(string.Intern("img"), false);
                FMenuLink.AddStringParam(string.Intern("src"), string.Concat(AContext.WebApplication.InternalURLBase, string.Intern("_iwcorethemes/arrowright.gif")));
              }
              else {
                FMenuTD.Contents.AddText(string.Intern("&nbsp;"), false);
              }
            }
            break;
          }
      }
      return this;
    }
    
    /// <summary>
    /// Forces the IWCompMenu unit class's static initialization to run before this type is first
    /// used.
    /// </summary>
    static TIWMenuHTMLTag() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompMenu.Units.IWCompMenu).TypeHandle);
    }
    
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TIWMenuHTMLTagMeta : IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass {
      /// <summary>
      /// Single metaclass instance, created by the static constructor below.
      /// </summary>
      public static TIWMenuHTMLTagMeta bon;
      #region TIWMenuHTMLTagMeta Constructors 
      /// <summary>
      /// Records TIWMenuHTMLTag as the instance type and links the base tag's metaclass as the
      /// parent.
      /// </summary>
      public TIWMenuHTMLTagMeta()  {
        FInstanceTypeHandle = typeof(TIWMenuHTMLTag).TypeHandle;
        FClassParent = IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass.bgz;
      }
      
      #endregion
      
      #region TIWMenuHTMLTagMeta Class Constructors 
      /// <summary>
      /// Creates the shared instance first, then makes sure TIWMenuHTMLTag's own class constructor
      /// has run.
      /// </summary>
      static TIWMenuHTMLTagMeta() {
        bon = new TIWMenuHTMLTag.TIWMenuHTMLTagMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWMenuHTMLTag).TypeHandle);
      }
      
      #endregion
      
      #region TIWMenuHTMLTagMeta Public Methods 
      /// <summary>
      /// Factory for the menu-bound constructor, the only one whose result can render a menu.
      /// </summary>
      public virtual object Create(TIWMenu AMenu, Borland.Vcl.TMenuItem AMenuItem) {
        return new TIWMenuHTMLTag(AMenu, AMenuItem);
      }
      
      
      /// <summary>
      /// Override so that generic tag creation through this metaclass yields this type rather than
      /// the base tag.
      /// </summary>
      public override object CreateHTMLTag([In] string ATag, [In, DefaultParameterValue(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue(IWHTMLTag.TIWHTMLTagCreateMarker.can)] IWHTMLTag.TIWHTMLTagCreateMarker AFormat) {
        return new TIWMenuHTMLTag(ATag, AClosingTag, AParentElement, AFormat);
      }
      
      
      /// <summary>
      /// Same as CreateHTMLTag but for the constructor without a closing-tag argument.
      /// </summary>
      public override object CreateTag([In] string ATag, [In, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, DefaultParameterValue(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal)] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker AFormat) {
        return new TIWMenuHTMLTag(ATag, AParentElement, AFormat);
      }
      #endregion
    }
  }
}
