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
