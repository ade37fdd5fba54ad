// Silverlight.createObject: the Silverlight plug-in's OBJECT, loading the XAML page ASource, made
// in AParentElement at the size AProperties gives. A browser without the plug-in shows it empty.
var Silverlight = {
  createObject: function (ASource, AParentElement, AID, AProperties, AEvents, AInitParams) {
    var LObject = document.createElement("object");
    LObject.id = AID;
    LObject.type = "application/x-silverlight";
    LObject.data = "data:application/x-silverlight,";
    LObject.width = AProperties.width;
    LObject.height = AProperties.height;
    var LParam = document.createElement("param");
    LParam.name = "source";
    LParam.value = ASource;
    LObject.appendChild(LParam);
    if (AInitParams) {
      LParam = document.createElement("param");
      LParam.name = "initParams";
      LParam.value = AInitParams;
      LObject.appendChild(LParam);
    }
    AParentElement.appendChild(LObject);
    return LObject;
  }
};
