// The client side of a menu. initMenu makes the menu object for the menu's table; addMenuItem,
// called inside the page's "with" blocks (so "this" is the menu or item being filled), makes one
// object an item, tied to the item's table. Pointing at an item gives it its selected style and
// opens its sub-menu (the table "<item id>_table") below it in a horizontal menu, beside it in a
// vertical one; clicking an item that has no sub-menu submits the menu with the item's id, and
// the server runs that item's OnClick.
var moHorizontal = 0;
var moVertical = 1;

function initMenu(AName) {
  return { id: AName, Menu: null, SelectedItemStyle: "", MenuOrientation: moHorizontal,
           ComboBoxHide: false, Items: [], addMenuItem: addMenuItem };
}

function addMenuItem(AID, AParentID) {
  var LParent = this;
  var LItem = { id: AID, Menu: LParent.Menu || LParent, Parent: LParent, SelectedItemStyle: "",
                MenuOrientation: moVertical, Items: [], addMenuItem: addMenuItem };
  LParent.Items.push(LItem);
  var LElement = document.getElementById(AID);
  if (LElement != null) {
    var LClass = LElement.className;
    LElement.onmouseover = function () {
      LElement.className = LItem.SelectedItemStyle;
      menuOpen(LItem);
    };
    LElement.onmouseout = function () {
      LElement.className = LClass;
    };
    LElement.onclick = function () {
      if (LItem.Items.length == 0) {
        menuClose(LItem.Menu);
        SubmitClick(LItem.Menu.id, LItem.id, false, "");
      } else {
        menuOpen(LItem);
      }
      return false;
    };
  }
  return LItem;
}

// Shows AItem's sub-menu (closing its siblings' first).
function menuOpen(AItem) {
  for (var i = 0; i < AItem.Parent.Items.length; i++) {
    if (AItem.Parent.Items[i] != AItem) {
      menuClose(AItem.Parent.Items[i]);
    }
  }
  var LTable = document.getElementById(AItem.id + "_table");
  var LElement = document.getElementById(AItem.id);
  if (LTable == null || LElement == null) {
    return;
  }
  var LLeft = 0, LTop = 0;
  for (var E = LElement; E != null; E = E.offsetParent) {
    LLeft += E.offsetLeft;
    LTop += E.offsetTop;
  }
  if (AItem.Parent.MenuOrientation == moHorizontal) {
    LTop += LElement.offsetHeight;
  } else {
    LLeft += LElement.offsetWidth;
  }
  LTable.style.left = LLeft + "px";
  LTable.style.top = LTop + "px";
  LTable.style.visibility = "visible";
  LTable.style.display = "";
}

// Hides the sub-menus of AItem (a menu or an item) and of the items below it.
function menuClose(AItem) {
  var LTable = document.getElementById(AItem.id + "_table");
  if (LTable != null) {
    LTable.style.visibility = "hidden";
    LTable.style.display = "none";
  }
  for (var i = 0; i < AItem.Items.length; i++) {
    menuClose(AItem.Items[i]);
  }
}
