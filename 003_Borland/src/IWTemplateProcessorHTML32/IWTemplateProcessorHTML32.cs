using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWStreams;

namespace IWTemplateProcessorHTML32
{
}
