// The region splitter: dragging a region's grip (id <name>_grip) from the side ASide ("left",
// "right", "top", "bottom") resizes the region, moving its left or top edge when that is the side
// dragged, and writes "position,size" (left and width, or top and height) to <name>_data, which the
// form posts for the region's SetValue.
function GripMouseDown(AEvent, ASide) {
  var LName = AEvent.currentTarget.id.replace(/_grip$/, "");
  var LRegion = document.getElementById(LName);
  var LData = document.getElementById(LName + "_data");
  var LStart = LData.value.split(",");
  var LPos = parseInt(LStart[0]);
  var LSize = parseInt(LStart[1]);
  var LHorz = ASide == "left" || ASide == "right";
  var LFrom = LHorz ? AEvent.clientX : AEvent.clientY;
  var LMove = function (AMove) {
    var LDelta = (LHorz ? AMove.clientX : AMove.clientY) - LFrom;
    var LNewPos = LPos, LNewSize = LSize + LDelta;
    if (ASide == "left" || ASide == "top") {
      LNewSize = LSize - LDelta;
      LNewPos = LPos + LSize - Math.max(LNewSize, 0);
    }
    LNewSize = Math.max(LNewSize, 0);
    LRegion.style[LHorz ? "left" : "top"] = LNewPos + "px";
    LRegion.style[LHorz ? "width" : "height"] = LNewSize + "px";
    LData.value = LNewPos + "," + LNewSize;
  };
  var LUp = function () {
    document.removeEventListener("mousemove", LMove);
    document.removeEventListener("mouseup", LUp);
  };
  document.addEventListener("mousemove", LMove);
  document.addEventListener("mouseup", LUp);
  return false;
}
