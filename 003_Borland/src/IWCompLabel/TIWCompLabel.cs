using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWControl;
using IWForm;
using IWHTMLTag;
using IWRenderContext;
using IWScriptEvents;
using IWServerController;

namespace IWCompLabel
{
}
