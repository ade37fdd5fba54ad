using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using InAuthentication;
using IWBaseWAPInterfaces;
using IWBaseRenderContext;
using IWStreams;

namespace IWTemplateProcessorWAP
{
}
