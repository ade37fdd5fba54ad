// The dynamic grid: the rows of a client-side data set (the field names AFieldNames, one array of
// AData a row) drawn as a table in the grid's element (id AID), a title row of the field names and
// a row a record. The page gives the table's opening tag (ATableLook) and each kind of cell's
// opening TD (ATitleLook, ADataLook, AFilterLook); ATitleWrap "nowrap" keeps a title on one line.
// The page hands the sort pictures in as ImgUp, ImgDown and ImgBlank; this script neither sorts
// nor filters.
function DefineDynGrid(AName, AID, ATableLook, ADataLook, ATitleLook, AFilterLook, AFieldNames, AData, ATitleWrap) {
  this.Name = AName;
  this.ID = AID;
  this.TableLook = ATableLook;
  this.DataLook = ADataLook;
  this.TitleLook = ATitleLook;
  this.FilterLook = AFilterLook;
  this.FieldNames = AFieldNames;
  this.Data = AData;
  this.TitleWrap = ATitleWrap;
}

DefineDynGrid.prototype.InitTable = function () {
  this.Element = document.getElementById(this.ID);
};

DefineDynGrid.prototype.Text = function (AValue) {
  return String(AValue == null ? "" : AValue).replace(/&/g, "&amp;").replace(/</g, "&lt;");
};

DefineDynGrid.prototype.RenderTable = function () {
  var LHTML = this.TableLook + "<TR>";
  for (var i = 0; i < this.FieldNames.length; i++) {
    LHTML += this.TitleLook + (this.TitleWrap == "nowrap" ? "<SPAN style=\"white-space:nowrap;\">"
      + this.Text(this.FieldNames[i]) + "</SPAN>" : this.Text(this.FieldNames[i])) + "</TD>";
  }
  LHTML += "</TR>";
  for (var r = 0; r < this.Data.length; r++) {
    LHTML += "<TR>";
    for (var i = 0; i < this.FieldNames.length; i++) {
      LHTML += this.DataLook + this.Text(this.Data[r][i]) + "</TD>";
    }
    LHTML += "</TR>";
  }
  this.Element.innerHTML = LHTML + "</TABLE>";
};
