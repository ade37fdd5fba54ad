// The client-side data set: the field names and the rows (one array a row) the page writes for a
// TIWClientSideDataset, with a current record that the controls bound to it read and move.
// Each control that binds itself (AddLink) is told of every move through its DataChange().
function CSDataSet(AFieldNames, AData) {
  this.FieldNames = AFieldNames;
  this.Data = AData;
  this.RecNo = 0;
  this.Links = [];
}

CSDataSet.prototype.RecordCount = function () { return this.Data.length; };
CSDataSet.prototype.Bof = function () { return this.RecNo <= 0; };
CSDataSet.prototype.Eof = function () { return this.RecNo >= this.Data.length - 1; };

CSDataSet.prototype.FieldIndex = function (AFieldName) {
  for (var i = 0; i < this.FieldNames.length; i++) {
    if (this.FieldNames[i].toUpperCase() == String(AFieldName).toUpperCase()) {
      return i;
    }
  }
  return -1;
};

// The value of the field in the current record ("" if there is no such field or record).
CSDataSet.prototype.FieldByName = function (AFieldName) {
  var LIndex = this.FieldIndex(AFieldName);
  var LRow = this.Data[this.RecNo];
  return (LIndex < 0 || LRow == null || LRow[LIndex] == null) ? "" : LRow[LIndex];
};

CSDataSet.prototype.AddLink = function (AControl) {
  this.Links.push(AControl);
};

CSDataSet.prototype.MoveTo = function (ARecNo) {
  this.RecNo = Math.max(0, Math.min(ARecNo, this.Data.length - 1));
  for (var i = 0; i < this.Links.length; i++) {
    if (this.Links[i].DataChange) {
      this.Links[i].DataChange(this);
    }
  }
};

CSDataSet.prototype.First = function () { this.MoveTo(0); };
CSDataSet.prototype.Prior = function () { this.MoveTo(this.RecNo - 1); };
CSDataSet.prototype.Next = function () { this.MoveTo(this.RecNo + 1); };
CSDataSet.prototype.Last = function () { this.MoveTo(this.Data.length - 1); };

// The kinds of control bound to a data set (SetIWCLType). A label shows its field of the current
// record; a navigator shows each button (the IMG whose id is the control's, "IWCL_" and the button's
// name) disabled where it cannot move: First and Prior at the first record, Next and Last at the last.
var iwclLabel = {
  DataChange: function (AControl, ADataSet) {
    AControl.Element.innerHTML = "";
    AControl.Element.appendChild(document.createTextNode(String(ADataSet.FieldByName(AControl.FieldName))));
  }
};

var iwclDBNav = {
  DataChange: function (AControl, ADataSet) {
    var LImages = AControl.Element.getElementsByTagName("img");
    for (var i = 0; i < LImages.length; i++) {
      var LName = LImages[i].id.substring(AControl.Element.id.length + "IWCL_".length);
      var LOff = /(First|Prior)$/.test(LName) ? ADataSet.Bof() : /(Next|Last)$/.test(LName) && ADataSet.Eof();
      LImages[i].src = AControl[LName + (LOff ? "_Disabled" : "_Enabled")];
    }
  }
};
