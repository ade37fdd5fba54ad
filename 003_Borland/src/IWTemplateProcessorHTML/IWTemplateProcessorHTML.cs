using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.System.Reflection;
using Borland.Vcl;
using Borland.Vcl.Design;

namespace IWTemplateProcessorHTML
{
}
