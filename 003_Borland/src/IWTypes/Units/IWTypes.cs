/*
 * Brings up a unit that declares many enumeration and delegate types and one browser-set constant.
 * The class constructor first fills IWAllHTML4Browsers. It then runs the type initializers of the
 * System, Controls, Classes and SysUtils units in that order. Last, it calls the empty
 * InitializeUnit. Any first use of the class, including a read of the constant, runs this whole
 * sequence before the use goes on.
 */
namespace IWTypes
{
    namespace Units
    {
        public sealed class IWTypes
        {
            private static class UnitTypes
            {
                private static TIWWindowOption TIWWindowOption;
                private static TIWWindowOptions TIWWindowOptions;
                private static TIWBrowser TIWBrowser;
                private static TIWBrowserSubtype TIWBrowserSubtype;
                private static TIWBrowserType TIWBrowserType;
                /// <summary>
                /// Unlike its neighbours, this field's name differs from its type: TIWTabOrder is
                /// declared with the VCL TTabOrder type.
                /// </summary>
                private static Borland.Vcl.TTabOrder TIWTabOrder;
                private static TIWBrowsers TIWBrowsers;
                private static TIWBrowserSubTypes TIWBrowserSubTypes;
                private static TIWWAPOutputTagType TIWWAPOutputTagType;
                private static TIWClientType TIWClientType;
                private static TIWCursor TIWCursor;
                private static TIWFormType TIWFormType;
                private static TIWFormOutput TIWFormOutput;
                private static TIWServerType TIWServerType;
                private static TIWShowMessageType TIWShowMessageType;
                private static TWarningProc TWarningProc;
                private static TIWHTTPServerInitProc TIWHTTPServerInitProc;
                private static TIWHTTPServerDestroyProc TIWHTTPServerDestroyProc;
                private static TIWLogProcedure TIWLogProcedure;
                private static TIWLogBytesProcedure TIWLogBytesProcedure;
                private static TIWTemplateLayoutHTMLTagType TIWTemplateLayoutHTMLTagType;
                private static TIWTemplateLayoutWAPTagType TIWTemplateLayoutWAPTagType;
                private static TIWUnknownTagEvent TIWUnknownTagEvent;
                private static TIWUnknownBrowserAction TIWUnknownBrowserAction;
                private static TIWTemplateProcessEvent TIWTemplateProcessEvent;
                private static TIWConnectionMode TIWConnectionMode;
                private static TIWFormUpdateMode TIWFormUpdateMode;
                private static TIWControlEncode TIWControlEncode;
                private static TIWTabSortType TIWTabSortType;
            }

            /// <summary>
            /// Readonly, so it is written only once, in the class constructor below, and cannot
            /// change afterwards.
            /// </summary>
            public static readonly TIWBrowsers IWAllHTML4Browsers;
            static IWTypes()
            {
                // Asks for this type's initializer while it is already running on this thread, so
                // the runtime treats it as in progress and returns without rerunning it.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes).TypeHandle);
                // Set before the dependency units initialize, so any of their initializers that
                // reads this field on this thread gets the four-browser set. Had the assignment
                // come later, such a read would get the enum's zero value instead.
                IWAllHTML4Browsers = TIWBrowsers.brIE | TIWBrowsers.brGecko | TIWBrowsers.brOpera | TIWBrowsers.brSafari;
                // The dependencies start only after the field is set, and they run in the order of
                // these calls.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                InitializeUnit();
            }

            /// <summary>
            /// Empty hook; calling it only guarantees that the class constructor, and with it the
            /// dependency setup, has already run.
            /// </summary>
            public static void InitializeUnit()
            {
            }
        }
    }
}
