// The hidden frame of a form in partial update mode (UpdateMode umPartial): it holds the main
// form, which posts into the frame; the answer is this frame again, whose updateControls puts each
// changed control's markup into the page (IWUpdate) before its init runs (IWTop() is the page).
function IWTop() {
  return window.parent;
}

// The page stays, so the lock and progress indicator a submit showed go once the answer is in.
window.addEventListener("load", function () {
  updateControls();
  IWTop().ReleaseLock();
  if (IWTop().PostScript) {
    IWTop().PostProgressScript();
  }
});

// The control AName's markup, in the page's span "<AName>_UPDATE".
function IWUpdate(AName, AHTML) {
  var LSpan = IWTop().document.getElementById(AName + "_UPDATE");
  if (LSpan != null) {
    LSpan.innerHTML = AHTML;
  }
}

// A refreshed control's visibility and place.
function IWCLUpdate(AName, AVisible, ALeft, ATop, AWidth, AHeight) {
  var LElement = IWTop().document.getElementById(AName);
  if (LElement != null) {
    LElement.style.visibility = AVisible ? "" : "hidden";
    LElement.style.left = ALeft + "px";
    LElement.style.top = ATop + "px";
    LElement.style.width = AWidth + "px";
    LElement.style.height = AHeight + "px";
  }
}
