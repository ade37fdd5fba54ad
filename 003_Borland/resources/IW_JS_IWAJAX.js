// Async events: a control's OnAsync* event (processAjaxEvent, hooked by the server) and the async
// timer (IWTimer) post the main form's fields, every control's value and the callback's name
// ("EDIT1.DoOnAsyncChange") to the session's CALLBACK URL, one request at a time, and apply the
// answer: its <update> controls to the page, its <execute> scripts, its <submit> URL to the main form.
var GAjaxQueue = [];
var GAjaxBusy = false;

// AAppend false: a request of the same callback still waiting is replaced, not repeated.
function processAjaxEvent(AEvent, AIWCL, AName, ADirectProcessing, AUnused, AAppend) {
  if (!AAppend) {
    for (var i = 0; i < GAjaxQueue.length; i++) {
      if (GAjaxQueue[i] == AName) {
        return true;
      }
    }
  }
  GAjaxQueue.push(AName);
  SendNextAjaxEvent();
  return true;
}

function SendNextAjaxEvent() {
  if (GAjaxBusy || GAjaxQueue.length == 0) {
    return;
  }
  var LName = GAjaxQueue.shift();
  if (typeof LName == "function") {
    // A submit that waited for the events before it.
    LName();
    return;
  }
  GAjaxBusy = true;
  var LMain = getSubmitForm();
  var LFields = {};
  for (var i = 0; i < LMain.elements.length; i++) {
    if (LMain.elements[i].name) {
      LFields[LMain.elements[i].name] = LMain.elements[i].value;
    }
  }
  var LValues = GetControlValues();
  for (var i = 0; i < LValues.length; i++) {
    LFields[LValues[i][0]] = LValues[i][1];
  }
  LFields["callback"] = LName;
  var LBody = [];
  for (var LField in LFields) {
    LBody.push(encodeURIComponent(LField) + "=" + encodeURIComponent(LFields[LField]));
  }
  var LRequest = new XMLHttpRequest();
  LRequest.open("POST", LMain.getAttribute("action").replace(/\/(EXEC|UPDATE)\//, "/CALLBACK/"), true);
  LRequest.setRequestHeader("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");
  // The answer is an XML document, whatever content type the server gives it.
  LRequest.overrideMimeType("text/xml");
  // The form's progress indicator shows while the answer is on its way.
  if (PreScript) {
    PreProgressScript();
  }
  LRequest.onreadystatechange = function () {
    if (LRequest.readyState != 4) {
      return;
    }
    GAjaxBusy = false;
    if (PostScript) {
      PostProgressScript();
    }
    if (LRequest.responseXML != null) {
      ProcessAjaxResponse(LRequest.responseXML.documentElement);
    }
    SendNextAjaxEvent();
  };
  LRequest.send(LBody.join("&"));
}

// The answer: <response><update><control id=...>...</control></update><execute><literal>script
// </literal></execute><submit>URL</submit></response>.
function ProcessAjaxResponse(AResponse) {
  for (var LNode = AResponse.firstChild; LNode != null; LNode = LNode.nextSibling) {
    if (LNode.nodeType != 1) {
      continue;
    }
    var LTag = LNode.nodeName.toLowerCase();
    if (LTag == "update") {
      for (var LControl = LNode.firstChild; LControl != null; LControl = LControl.nextSibling) {
        if (LControl.nodeType == 1) {
          UpdateControl(LControl);
        }
      }
    } else if (LTag == "execute") {
      for (var LScript = LNode.firstChild; LScript != null; LScript = LScript.nextSibling) {
        if (LScript.nodeType == 1) {
          window.eval(LScript.textContent);
        }
      }
    } else if (LTag == "submit") {
      // The next submit's URL (a form in partial update mode keeps posting for an update).
      var LForm = getSubmitForm();
      var LPartial = LForm.getAttribute("action").indexOf("/UPDATE/") >= 0;
      LForm.setAttribute("action", LPartial ? LNode.textContent.replace("/EXEC/", "/UPDATE/") : LNode.textContent);
    }
  }
}

// One control of the answer (its element named by id, or by name as the memo names it): each
// property the control's RenderAsync writes is set on the element.
function UpdateControl(AControl) {
  var LElement = FindElem(AControl.getAttribute("id") || AControl.getAttribute("name") || "");
  if (LElement == null) {
    return;
  }
  var LInput = LElement.tagName == "INPUT" ? LElement : LElement.getElementsByTagName("input")[0];
  for (var LProp = AControl.firstChild; LProp != null; LProp = LProp.nextSibling) {
    if (LProp.nodeType != 1) {
      continue;
    }
    var LValue = LProp.textContent;
    switch (LProp.nodeName.toLowerCase()) {
      case "innerhtml":
        LElement.innerHTML = LValue;
        break;
      case "text":
        LElement.value = LValue;
        break;
      case "caption":
        if (LElement.tagName == "INPUT") {
          LElement.value = LValue;
        } else {
          var LSpans = LElement.getElementsByTagName("span");
          (LSpans.length > 0 ? LSpans[LSpans.length - 1] : LElement).innerHTML = LValue;
        }
        break;
      case "checked":
        if (LInput != null) {
          LInput.checked = LValue == "true";
        }
        break;
      case "enabled":
        LElement.disabled = LValue != "true";
        if (LInput != null) {
          LInput.disabled = LValue != "true";
        }
        break;
      case "readonly":
        LElement.readOnly = LValue == "true";
        break;
      case "maxlength":
        LElement.maxLength = parseInt(LValue);
        break;
      case "css":
        LElement.className = LValue;
        break;
      case "hint":
        LElement.title = LValue;
        break;
      case "color":
        LElement.style.backgroundColor = LValue;
        break;
      case "src":
        LElement.src = LValue;
        break;
      case "style":
        for (var LAttr = LProp.firstChild; LAttr != null; LAttr = LAttr.nextSibling) {
          if (LAttr.nodeType == 1) {
            LElement.style[LAttr.getAttribute("name")] = LAttr.textContent;
          }
        }
        break;
      case "items":
        UpdateItems(LElement, LProp);
        break;
    }
  }
}

// The items of a list or combo box (its options, made afresh) or of a radio group (the choice).
function UpdateItems(AElement, AItems) {
  var LItems = [];
  for (var LItem = AItems.firstChild; LItem != null; LItem = LItem.nextSibling) {
    if (LItem.nodeType == 1) {
      LItems.push(LItem);
    }
  }
  if (AElement.tagName == "SELECT") {
    AElement.options.length = 0;
    for (var i = 0; i < LItems.length; i++) {
      var LValue = LItems[i].getAttribute("value");
      var LOption = new Option(LItems[i].textContent, LValue == null ? "-1" : LValue);
      LOption.selected = LItems[i].getAttribute("selected") == "true";
      AElement.options[AElement.options.length] = LOption;
    }
  } else {
    var LInputs = AElement.getElementsByTagName("input");
    for (var i = 0; i < LItems.length && i < LInputs.length; i++) {
      LInputs[i].checked = LItems[i].getAttribute("selected") == "true";
    }
  }
}

// A timer with OnAsyncTimer (window.TIMER1 = new IWTimer(enabled, interval, callback)): while
// started it sends its callback every AInterval ms; the answers start and stop it.
function IWTimer(AEnabled, AInterval, AName) {
  if (!(this instanceof IWTimer)) {
    return new IWTimer(AEnabled, AInterval, AName);
  }
  this.Interval = AInterval;
  this.Name = AName;
  this.ID = null;
  if (AEnabled) {
    this.startTimer();
  }
}

IWTimer.prototype.startTimer = function () {
  var LName = this.Name;
  if (this.ID == null && this.Interval > 0) {
    this.ID = setInterval(function () {
      processAjaxEvent(null, null, LName, false, null, false);
    }, this.Interval);
  }
};

IWTimer.prototype.stopTimer = function () {
  if (this.ID != null) {
    clearInterval(this.ID);
    this.ID = null;
  }
};
