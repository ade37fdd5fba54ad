using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.System.Reflection;
using Borland.Vcl;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWStreams;

namespace IWTemplateProcessorHTML32
{
}
