// The tab control: JSTabControl is the object for the control's element; addTabPage gives it each
// page (its element and the id of its title span) in the order the titles show. Clicking a title
// shows that page, hides the others, styles the titles from the control's two style holders
// (STYLEHOLDER_<name>_ACTIVE, _INACTIVE) and writes the page's position to <name>_input, which the
// form posts. With SubmitOnChange the click submits the control (its OnChange runs), with
// SubmitOnAsync it sends the control's DoOnAsyncChange callback with the position as "page".
function JSTabControl(AElement) {
  this.Element = AElement;
  this.Pages = [];
  this.Titles = [];
  this.selectedIndex = 0;
  this.SubmitOnChange = false;
  this.SubmitOnAsync = false;
}

JSTabControl.prototype.addTabPage = function (APage, ATitleID) {
  var LSelf = this;
  var LIndex = this.Pages.length;
  this.Pages.push(APage);
  this.Titles.push(document.getElementById(ATitleID));
  this.Titles[LIndex].onclick = function () {
    LSelf.SelectTab(LIndex);
  };
  this.ShowTab(LIndex);
};

// Shows page AIndex and styles its title as the selected one or hides it and styles it as the others.
JSTabControl.prototype.ShowTab = function (AIndex) {
  var LActive = AIndex == this.selectedIndex;
  var LStyle = document.getElementById("STYLEHOLDER_" + this.Element.id + (LActive ? "_ACTIVE" : "_INACTIVE"));
  this.Titles[AIndex].style.cssText = "margin-top: 0;" + LStyle.style.cssText;
  this.Pages[AIndex].style.visibility = LActive ? "visible" : "hidden";
  this.Pages[AIndex].style.display = LActive ? "" : "none";
};

JSTabControl.prototype.SelectTab = function (AIndex) {
  if (AIndex == this.selectedIndex) {
    return;
  }
  var LOld = this.selectedIndex;
  var LName = this.Element.id;
  this.selectedIndex = AIndex;
  this.ShowTab(LOld);
  this.ShowTab(AIndex);
  document.getElementById(LName + "_input").value = AIndex;
  if (this.SubmitOnChange) {
    SubmitClickConfirm(LName, String(AIndex), false, "");
  } else if (this.SubmitOnAsync) {
    processAjaxEvent(null, window[LName + "IWCL"], LName + ".DoOnAsyncChange", false, "page=" + AIndex, false);
  }
};
