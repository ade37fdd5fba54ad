using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;

namespace IWTemplateProcessorHTML
{
}
