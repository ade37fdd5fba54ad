// The client side of the page's controls: one object a control (NewIWCL) whose HookEvent hooks a
// handler to the control's element, and the submit of a button (SubmitClickConfirm): the values
// of the controls go with the main form, which names the control that submitted it.
var IWCLForm = null;
var GWidth = 0;
var GHeight = 0;

function NewIWCL(AParent, AName, AIsForm) {
  var LElement = document.getElementById(AName);
  if (LElement == null) {
    return null;
  }
  var LEvents = {};
  return {
    Element: LElement,
    Parent: AParent,
    // The element's value and picture, which the validation conditions and image events name.
    get value() {
      return LElement.value;
    },
    set value(AValue) {
      LElement.value = AValue;
    },
    get src() {
      return LElement.src;
    },
    set src(AValue) {
      LElement.src = AValue;
    },
    // A control may hook several handlers on one event (its own and an async one): each runs, and
    // one that returns false cancels the event's default action. The control's objects are made
    // afresh after a partial update; so are the handlers of its element.
    HookEvent: function (AEvent, AHandler) {
      if (AEvent != "") {
        var LHandlers = LEvents[AEvent] = LEvents[AEvent] || [];
        LHandlers.push(AHandler);
        LElement["on" + AEvent] = function (AEvent) {
          var LResult = true;
          for (var i = 0; i < LHandlers.length; i++) {
            if (LHandlers[i].call(this, AEvent) === false) {
              LResult = false;
            }
          }
          return LResult;
        };
      }
    },
    // The alignment and anchors the form layout writes for a control (SetAlign(alClient), ...),
    // which Body_OnResize keeps as the window's size changes.
    SetAlign: function (AAlign) {
      this.Align = AAlign;
      AddAligned(this);
    },
    SetAnchors: function (AAnchors) {
      this.Anchors = AAnchors;
      AddAligned(this);
    },
    // A control bound to a client-side data set (IWCSData.js): its kind, the field it shows, and the
    // data set, which tells it of every move (DataChange) from the start.
    SetIWCLType: function (AType) {
      this.IWCLType = AType;
    },
    SetFieldName: function (AFieldName) {
      this.FieldName = AFieldName;
    },
    SetDataSet: function (ADataSet) {
      this.DataSet = ADataSet;
      if (ADataSet != null) {
        ADataSet.AddLink(this);
        this.DataChange(ADataSet);
      }
    },
    DataChange: function (ADataSet) {
      this.IWCLType.DataChange(this, ADataSet);
    }
  };
}

function InitRects(AWidth, AHeight) {
  GWidth = AWidth;
  GHeight = AHeight;
}

// The async answers post the main form under the name SubmitForm (HiddenSubmitForm in partial
// update mode).
function InitObjects() {
  document.SubmitForm = document.HiddenSubmitForm = getSubmitForm();
}

// The page's Initialize (the start-up script of its controls) runs once the page has loaded.
window.addEventListener("load", function () {
  if (typeof Initialize == "function") {
    Initialize();
  }
});

// The aligned and anchored controls, parents before their children, each with the place the
// server gave it (Base): the server lays the page out for the window size of its first load.
var GAligned = [];
var GBaseWidth = null;
var GBaseHeight = null;

function AddAligned(AIWCL) {
  if (AIWCL.Base != null) {
    return;
  }
  // The place is the element's own, kept while a partial update leaves the element in the page.
  var LStyle = window.getComputedStyle(AIWCL.Element);
  AIWCL.Base = AIWCL.Element.IWBase = AIWCL.Element.IWBase || { Left: parseFloat(LStyle.left) || 0,
    Top: parseFloat(LStyle.top) || 0, Width: parseFloat(LStyle.width) || 0, Height: parseFloat(LStyle.height) || 0 };
  for (var i = GAligned.length - 1; i >= 0; i--) {
    if (GAligned[i].Element.id == AIWCL.Element.id) {
      GAligned.splice(i, 1);
    }
  }
  GAligned.push(AIWCL);
}

// The window's size changed: each aligned control takes its parent's change of size (a top or
// bottom one its width, a left or right one its height, a client one both; alBottom and alRight
// move with it), an anchored one keeps its distance to the sides it is anchored to.
function Body_OnResize() {
  if (GBaseWidth == null) {
    GBaseWidth = window.innerWidth;
    GBaseHeight = window.innerHeight;
  }
  for (var i = 0; i < GAligned.length; i++) {
    var LControl = GAligned[i];
    var LParent = LControl.Parent;
    var LDW = 0, LDH = 0;
    if (LParent == null) {
      LDW = window.innerWidth - GBaseWidth;
      LDH = window.innerHeight - GBaseHeight;
    } else if (LParent.Size != null) {
      LDW = LParent.Size[0] - LParent.Base.Width;
      LDH = LParent.Size[1] - LParent.Base.Height;
    }
    var L = LControl.Base.Left, T = LControl.Base.Top, W = LControl.Base.Width, H = LControl.Base.Height;
    var LAnchors = LControl.Anchors || new CreateAnchors(true, false, true, false);
    if (LControl.Align == alTop || LControl.Align == alBottom || LControl.Align == alClient) {
      W += LDW;
    }
    if (LControl.Align == alLeft || LControl.Align == alRight || LControl.Align == alClient) {
      H += LDH;
    }
    if (LControl.Align == alBottom) {
      T += LDH;
    } else if (LControl.Align == alRight) {
      L += LDW;
    } else if (LControl.Align == null || LControl.Align == alNone) {
      if (LAnchors.Right) {
        LAnchors.Left ? W += LDW : L += LDW;
      }
      if (LAnchors.Bottom) {
        LAnchors.Top ? H += LDH : T += LDH;
      }
    }
    // Left as the server placed it until a size changes.
    if (LControl.Size != null || LDW != 0 || LDH != 0) {
      LControl.Size = [Math.max(W, 0), Math.max(H, 0)];
      LControl.Element.style.left = L + "px";
      LControl.Element.style.top = T + "px";
      LControl.Element.style.width = LControl.Size[0] + "px";
      LControl.Element.style.height = LControl.Size[1] + "px";
    }
  }
  return true;
}

function FormUnLoad() {
}

function OnControlContentChange(AEvent) {
  return true;
}

// The values of the page's controls, as their SetValue reads them: [name, value] pairs of every
// named field of the forms other than the main form (each control sits in a form of its own). A
// check box posts On or Off, ticked or not; a radio button posts its value when checked; a list
// posts its chosen values joined by commas (none chosen: an empty value).
function GetControlValues() {
  var LMain = getSubmitForm();
  var LValues = [];
  for (var i = 0; i < document.forms.length; i++) {
    var LForm = document.forms[i];
    if (LForm == LMain) {
      continue;
    }
    for (var j = 0; j < LForm.elements.length; j++) {
      var LElement = LForm.elements[j];
      var LType = (LElement.type || "").toLowerCase();
      if (!LElement.name || LElement.disabled || LType == "button" || LType == "submit" || LType == "reset"
        || LType == "image" || LType == "file") {
        continue;
      }
      if (LType == "checkbox") {
        LValues.push([LElement.name, LElement.checked ? "On" : "Off"]);
      } else if (LType == "radio") {
        if (LElement.checked) {
          LValues.push([LElement.name, LElement.value]);
        }
      } else if (LType.indexOf("select") == 0) {
        var LChosen = [];
        for (var k = 0; k < LElement.options.length; k++) {
          if (LElement.options[k].selected) {
            LChosen.push(LElement.options[k].value);
          }
        }
        LValues.push([LElement.name, LChosen.join(",")]);
      } else {
        LValues.push([LElement.name, LElement.value]);
      }
    }
  }
  return LValues;
}

// The main form's field AName (made, hidden, if the form has none), set to AValue.
function SetSubmitField(AName, AValue) {
  var LMain = getSubmitForm();
  var LField = LMain.elements[AName];
  if (LField == null) {
    LField = document.createElement("input");
    LField.type = "hidden";
    LField.name = AName;
    LMain.appendChild(LField);
  }
  LField.value = AValue;
}

// A control's submit: asks AConfirmation (if any), runs the page's Validate (if ADoValidation),
// then posts the main form with every control's value, naming the control AName and its
// parameter AParam.
function SubmitClickConfirm(AName, AParam, ADoValidation, AConfirmation) {
  if (AConfirmation && !confirm(AConfirmation)) {
    return false;
  }
  if (ADoValidation && !Validate()) {
    return false;
  }
  // A submit waits for the async events still on their way: their answers move the page on.
  if (GAjaxBusy) {
    GAjaxQueue.push(function () {
      SubmitClickConfirm(AName, AParam, false, "");
    });
    return false;
  }
  var LValues = GetControlValues();
  for (var i = 0; i < LValues.length; i++) {
    SetSubmitField(LValues[i][0], LValues[i][1]);
  }
  SetSubmitField("IW_MainPageSubmitControl", AName);
  SetSubmitField("IW_MainPageSubmitControlParam", AParam);
  if (GActivateLock && GLocker != null) {
    GLocker.style.display = "";
  }
  // The form's progress indicator shows while the page is on its way.
  if (PreScript) {
    PreProgressScript();
  }
  GSubmitting = true;
  getSubmitForm().submit();
  return false;
}

// The window that holds the page's main form, and that form (the async answers name both); in
// partial update mode the main form is in the hidden frame IW_FileUpload (IWPartialUpdate.js).
function topmost() {
  return window;
}

function getSubmitForm() {
  var LFrame = document.getElementById("IW_FileUpload");
  return document.forms["mainform"] || LFrame.contentWindow.document.forms["mainform"];
}

// A control's submit with no confirmation question (tree view items, menu items).
function SubmitClick(AName, AParam, ADoValidation, AConfirmation) {
  return SubmitClickConfirm(AName, AParam || "", ADoValidation, AConfirmation || "");
}

// An ActiveX control's activation (its ForceActivation): the OBJECT held in the comment element
// AID is written into the page afresh.
function DoAXReWrite(AID) {
  var LComment = document.getElementById(AID);
  if (LComment != null) {
    LComment.outerHTML = LComment.innerHTML;
  }
}

// The page's element of that id (or, failing that, name).
function FindElem(AName) {
  return document.getElementById(AName) || document.getElementsByName(AName)[0] || null;
}

// The element a page focuses first (GActiveControl names it).
function FindFocus(AName) {
  return FindElem(AName);
}

// The status line text of a control's hint (OnMouseOver/OnFocus), cleared with ''.
function Status(AText) {
  window.status = AText;
  return true;
}

// A radio button (TIWRadioButton): checks the input AID and unchecks the others of its group,
// which may sit in other forms.
function SelectRadioButton(AGroup, AID) {
  var LInputs = document.getElementsByName(AGroup);
  for (var i = 0; i < LInputs.length; i++) {
    LInputs[i].checked = LInputs[i].id == AID;
  }
  return true;
}

// An edit's OnKeyPress when it submits on Enter (its OnSubmit, or the form's OnDefaultAction).
function CheckReturnKey(AKey, AName, ADoValidation) {
  if (AKey == 13) {
    SubmitClickConfirm(AName, "", ADoValidation, "");
    return false;
  }
  return true;
}

// A URL control: its page in a window of its own (NewWindow) or in this one (LoadURL).
function NewWindow(AURL, AName, AOptions) {
  window.open(AURL, AName, AOptions);
  return false;
}

function LoadURL(AURL) {
  window.location.href = AURL;
  return false;
}

// An image with OnMouseDown: the submit's parameter is the point clicked, "x,y" in the image.
function ImageClick(AName, AEvent, ADoValidation, AConfirmation) {
  return SubmitClickConfirm(AName, AEvent.offsetX + "," + AEvent.offsetY, ADoValidation, AConfirmation);
}

// The same where the image sits in a link (AAnchor): the link's click submits the point.
function ImageSetEvent(AAnchor, AName, ADoValidation, AConfirmation) {
  AAnchor.onclick = function (AEvent) {
    return ImageClick(AName, AEvent, ADoValidation, AConfirmation);
  };
  return true;
}

// The alignments and anchors of SetAlign and SetAnchors.
var alNone = "alNone", alTop = "alTop", alBottom = "alBottom", alLeft = "alLeft", alRight = "alRight", alClient = "alClient";

function CreateAnchors(ALeft, ARight, ATop, ABottom) {
  this.Left = ALeft;
  this.Right = ARight;
  this.Top = ATop;
  this.Bottom = ABottom;
}

// The busy picture while a file control's frame posts its file.
function ShowBusy(AShow) {
  if (GLocker != null) {
    GLocker.style.display = AShow ? "" : "none";
  }
}

// A time edit's validation: a number of minutes, or one with its unit (1.5h, 2d, 1w, 30m), or
// hours:minutes (2:30), as its SetValue reads it; left empty, it is zero.
function ValidateTimeEdit(AName) {
  return /^\s*(\d+(\.\d+)?[wdhmWDHM]?|\d+:\d+)?\s*$/.test(FindElem(AName).value);
}
