/*
 * Imports the WAP rendering, tag and stream units but defines only an Initialize method whose body
 * is empty.
 */
using Borland.Vcl.Units;
using IWApplication.Units;
using IWBaseInterfaces.Units;
using IWServerControllerBase.Units;
using IWStreams.Units;
using IWTypes.Units;
using IWUtils.Units;
using IWWAPRenderContext.Units;
using IWGlobal.Units;
using IWWapTag.Units;

namespace IWTemplateProcessorWAP.Units
{
    public sealed class IWTemplateProcessorWAP
    {
        public static void Initialize()
        {
        }
    }
}
