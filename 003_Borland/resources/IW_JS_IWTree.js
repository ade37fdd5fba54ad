// The client side of a tree view. The page builds the tree's items with AddTVItem (an item, its
// first child and its next sibling) and hands them to InitTreeView, which gives the tree object
// OpenTreeItem and CloseTreeItem: they show or hide an item's children and its plus or minus
// picture, and keep the list of open items (",i1,,i3,") in the tree's status field and in the
// field under the tree's own name, which the form posts for the server to read.
function AddTVItem(ATree, AName, AFirstChild, ANext) {
  this.Name = AName;
  this.FirstChild = AFirstChild;
  this.Next = ANext;
  this.Expanded = false;
}

function InitTreeView(ATree, AContainerID) {
  var LName = ATree.Element.id;
  var LStatus = FindElem(LName + "status");
  var LField = document.createElement("input");
  LField.type = "hidden";
  LField.name = LName;
  LStatus.form.appendChild(LField);
  var LOpen = decodeURIComponent(LStatus.value);
  var LByName = {};
  var Walk = function (AItem, AProc) {
    for (; AItem != null; AItem = AItem.Next) {
      AProc(AItem);
      Walk(AItem.FirstChild, AProc);
    }
  };
  Walk(ATree.Items, function (AItem) {
    LByName[AItem.Name] = AItem;
    AItem.Expanded = LOpen.indexOf("," + AItem.Name + ",") >= 0;
  });
  var Show = function (AID, AVisible) {
    var LElement = document.getElementById(AID);
    if (LElement != null) {
      LElement.style.visibility = AVisible ? "visible" : "hidden";
      LElement.style.display = AVisible ? "" : "none";
    }
  };
  var ShowChildren = function (AItem, AVisible) {
    for (var LChild = AItem.FirstChild; LChild != null; LChild = LChild.Next) {
      Show(LChild.Name, AVisible);
      if (AVisible && LChild.Expanded) {
        ShowChildren(LChild, true);
      }
    }
  };
  var SetExpanded = function (AItemName, AExpanded) {
    var LItem = LByName[AItemName];
    if (LItem == null) {
      return;
    }
    LItem.Expanded = AExpanded;
    Show("plusImg_" + AItemName, !AExpanded);
    Show("minusImg_" + AItemName, AExpanded);
    ShowChildren(LItem, AExpanded);
    var LList = "";
    Walk(ATree.Items, function (AItem) {
      if (AItem.Expanded) {
        LList = LList + "," + AItem.Name + ",";
      }
    });
    LStatus.value = encodeURIComponent(LList);
    LField.value = LStatus.value;
  };
  LField.value = LStatus.value;
  ATree.OpenTreeItem = function (AItemName) { SetExpanded(AItemName, true); };
  ATree.CloseTreeItem = function (AItemName) { SetExpanded(AItemName, false); };
}
