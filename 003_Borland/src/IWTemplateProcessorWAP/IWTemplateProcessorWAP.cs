using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.System.Reflection;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseTemplateProcessor;
using InAuthentication;
using IWBaseWAPInterfaces;
using IWBaseRenderContext;
using IWStreams;

namespace IWTemplateProcessorWAP
{
}
