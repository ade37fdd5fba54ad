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
  return {
    Element: LElement,
    HookEvent: function (AEvent, AHandler) {
      if (AEvent != "") {
        LElement["on" + AEvent] = AHandler;
      }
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

function InitObjects() {
}

// The page's Initialize (the start-up script of its controls) runs once the page has loaded.
window.addEventListener("load", function () {
  if (typeof Initialize == "function") {
    Initialize();
  }
});

function Body_OnResize() {
  return true;
}

function FormUnLoad() {
}

function OnControlContentChange(AEvent) {
  return true;
}

function SubmitClickConfirm(AName, AParam, ADoValidation, AConfirmation) {
  if (AConfirmation != "" && !confirm(AConfirmation)) {
    return false;
  }
  var LMain = document.forms["mainform"];
  for (var i = 0; i < document.forms.length; i++) {
    var LForm = document.forms[i];
    if (LForm == LMain) {
      continue;
    }
    for (var j = 0; j < LForm.elements.length; j++) {
      var LElement = LForm.elements[j];
      if (LElement.name && LMain.elements[LElement.name] == null) {
        var LField = document.createElement("input");
        LField.type = "hidden";
        LField.name = LElement.name;
        LField.value = LElement.value;
        LMain.appendChild(LField);
      }
    }
  }
  LMain.elements["IW_MainPageSubmitControl"].value = AName;
  LMain.elements["IW_MainPageSubmitControlParam"].value = AParam;
  if (GActivateLock && GLocker != null) {
    GLocker.style.display = "";
  }
  GSubmitting = true;
  LMain.submit();
  return false;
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
