// The dynamic chart: a bar chart drawn with DIVs in the chart's element. The rows (AData, fields
// named by AColNames) are grouped by the horizontal field; each group's bar is the sum of its
// values of the vertical field, coloured from AColors in turn, with the group's name below it and,
// with ValuesInBars, its sum in it. A legend (DynChartLegend) lists the groups with their colours.
function DynChartLegend(AElement, AWidth) {
  this.Element = AElement;
  this.Width = AWidth;
}

DynChartLegend.prototype.Draw = function (ANames, AColors) {
  var LHTML = "";
  for (var i = 0; i < ANames.length; i++) {
    LHTML += "<div style=\"white-space:nowrap;\"><span style=\"display:inline-block;width:10px;height:10px;background-color:"
      + AColors[i % AColors.length] + ";\"></span> " + ANames[i] + "</div>";
  }
  this.Element.innerHTML = LHTML;
};

function DynChart(AElement, AData, AColNames, AColors, AVertData, AHorzData, ALegend, AFunction) {
  this.Element = AElement;
  this.Data = AData;
  this.ColNames = AColNames;
  this.Colors = AColors;
  this.VertData = AVertData;
  this.HorzData = AHorzData;
  this.Legend = ALegend;
  this.Function = AFunction;
  this.ValuesInBars = true;
}

DynChart.prototype.Column = function (AName) {
  for (var i = 0; i < this.ColNames.length; i++) {
    if (this.ColNames[i] == AName) {
      return i;
    }
  }
  return -1;
};

DynChart.prototype.Draw = function () {
  var LHorz = this.Column(this.HorzData);
  var LVert = this.Column(this.VertData);
  var LNames = [];
  var LSums = [];
  for (var i = 0; i < this.Data.length; i++) {
    var LName = LHorz < 0 ? "" : String(this.Data[i][LHorz]);
    var LIndex = LNames.indexOf(LName);
    if (LIndex < 0) {
      LIndex = LNames.length;
      LNames.push(LName);
      LSums.push(0);
    }
    LSums[LIndex] += LVert < 0 ? 0 : (parseFloat(this.Data[i][LVert]) || 0);
  }
  var LMax = 0;
  for (var i = 0; i < LSums.length; i++) {
    LMax = Math.max(LMax, LSums[i]);
  }
  var LWidth = this.Element.offsetWidth || parseInt(this.Element.style.width) || 250;
  var LHeight = (this.Element.offsetHeight || parseInt(this.Element.style.height) || 250) - 20;
  var LBar = LNames.length > 0 ? Math.floor(LWidth / LNames.length) : LWidth;
  var LHTML = "";
  for (var i = 0; i < LNames.length; i++) {
    var LBarHeight = LMax > 0 ? Math.round(LSums[i] * LHeight / LMax) : 0;
    LHTML += "<div style=\"position:absolute;left:" + (i * LBar + 2) + "px;top:" + (LHeight - LBarHeight) + "px;width:"
      + (LBar - 4) + "px;height:" + LBarHeight + "px;background-color:" + this.Colors[i % this.Colors.length]
      + ";text-align:center;\">" + (this.ValuesInBars ? LSums[i] : "") + "</div>"
      + "<div style=\"position:absolute;left:" + (i * LBar) + "px;top:" + LHeight + "px;width:" + LBar
      + "px;text-align:center;\">" + LNames[i] + "</div>";
  }
  this.Element.innerHTML = LHTML;
  if (this.Legend) {
    this.Legend.Draw(LNames, this.Colors);
  }
};
