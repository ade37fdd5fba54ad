using Borland.Delphi;
using Borland.Vcl;
using IWAXInterfaces;
using IWBaseFont;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWCSSConst;
using IWCSSTag;
using IWCSSTypes;
using IWControl;
using IWForm;
using IWHTMLConst;
using IWHTMLTag;
using IWLocalUtils;
using IWModuleController;
using IWNudge;
using IWRenderContext;
using IWScriptEvents;
using IWServerController;
using IWSiteController;

namespace IWCompLabel
{
}
