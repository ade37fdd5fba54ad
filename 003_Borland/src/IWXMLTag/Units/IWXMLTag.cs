/*
 * Static holder with no state. Its static constructor runs the static constructors of six
 * dependent units, including IWMarkupLanguageTag, before calling the empty Initialization.
 */
using System.Runtime.CompilerServices;

namespace IWXMLTag.Units
{
    public sealed class IWXMLTag
    {
        static IWXMLTag()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialization();
        }

        public static void Initialization() { }
    }
}
