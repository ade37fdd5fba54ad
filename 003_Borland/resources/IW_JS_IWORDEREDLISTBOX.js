// The ordered list box: its list (ID <name>list), its Move up and Move down buttons and the hidden
// field <name>_VALUE that the form posts: the options' values in their order, ";"-separated, each
// selected one marked with a leading "*" (as the control's SetValue reads it).
function DoOrderedListClick(AList, AUpID, ADownID, AValueName) {
  var LValue = "";
  for (var i = 0; i < AList.options.length; i++) {
    LValue += (AList.options[i].selected ? "*" : "") + AList.options[i].value + ";";
  }
  document.getElementsByName(AValueName)[0].value = LValue;
  document.getElementById(AUpID).disabled = AList.selectedIndex <= 0;
  document.getElementById(ADownID).disabled = AList.selectedIndex < 0 || AList.options[AList.options.length - 1].selected;
}

// Moves the selected options one place up (ADirection 1) or down (-1).
function MoveOrderedListItem(ADirection, AListID, AUpID, ADownID, AValueName) {
  var LList = document.getElementById(AListID);
  var LOptions = LList.options;
  if (ADirection > 0) {
    for (var i = 1; i < LOptions.length; i++) {
      if (LOptions[i].selected && !LOptions[i - 1].selected) {
        LList.insertBefore(LOptions[i], LOptions[i - 1]);
      }
    }
  } else {
    for (var i = LOptions.length - 2; i >= 0; i--) {
      if (LOptions[i].selected && !LOptions[i + 1].selected) {
        LList.insertBefore(LOptions[i + 1], LOptions[i]);
      }
    }
  }
  DoOrderedListClick(LList, AUpID, ADownID, AValueName);
}
