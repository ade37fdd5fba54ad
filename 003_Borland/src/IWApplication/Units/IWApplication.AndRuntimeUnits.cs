/*
 * Static unit classes whose constructors force the static constructors of the units they depend
 * on, in the listed order, and then run their own Initialization. IWApplication holds process-wide
 * state: the session list, a session counter with the critical section created next to it, hook
 * delegates for the application path and a per-thread web application, and a WAP database loaded
 * at start-up. IWStreams starts a temp-file clean thread at start-up and works out a temp folder
 * under the server controller's cache directory. IWApplication and IWStreams also register a
 * Finalization with the Delphi runtime, which frees the objects their Initialization created.
 */
namespace IWApplication.Units {
    public sealed partial class IWApplication {
        /// <summary>
        /// Built in Initialization and shared by every caller that reads this static field;
        /// Finalization does not free it.
        /// </summary>
        public static TIWSessions GSessions;
        /// <summary>
        /// Hook delegate that is null after the static constructor, so calling it before some other
        /// code assigns it throws NullReferenceException.
        /// </summary>
        public static TGetAppPath GGetAppPath;
        /// <summary>
        /// Setter half of a hook pair with GGetWebApplicationThreadVar; both start null and are
        /// invoked only through these fields.
        /// </summary>
        public static TSetWebApplicationThreadVar GSetWebApplicationThreadVar;
        public static TGetWebApplicationThreadVar GGetWebApplicationThreadVar;
        /// <summary>
        /// Not assigned in this class's own code; Finalization frees whatever it holds and leaves
        /// it null.
        /// </summary>
        public static Borland.Vcl.TStrings GWAPDB;
        /// <summary>
        /// Reset to 0 by the static constructor; GSessionCountCS is the critical section created
        /// beside it in Initialization.
        /// </summary>
        internal static int GSessionCount;
        internal static Borland.Vcl.TCriticalSection GSessionCountCS;
        /// <summary>
        /// Runs once per process, on the first use of the class: it resets the statics, then brings
        /// up the dependency units, registers Finalization, and finally calls Initialization.
        /// </summary>
        static IWApplication() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication).TypeHandle);
            // These resets run before any dependency is initialized, so until Initialization runs,
            // every one of these fields is null and the counter is 0.
            GSessions = null;
            GSetWebApplicationThreadVar = null;
            GGetWebApplicationThreadVar = null;
            GGetAppPath = null;
            GSessionCount = 0;
            GSessionCountCS = null;
            // Each RunClassConstructor runs that type's static constructor if it has not run yet.
            // When the type is already being initialized on this thread, the call returns at once,
            // which is how cycles complete. For example, IWCallBack forces IWApplication while
            // IWApplication is still in this list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLComponent.Units.IWVCLComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLClasses.Units.IWVCLClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETFileParser.Units.IWNETFileParser).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HTTPApp).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWException.Units.IWException).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWSessionList.Units.IWSessionList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCallBack.Units.IWCallBack).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InGlobal.Units.InGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML40Interfaces.Units.IWHTML40Interfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTML32Interfaces.Units.IWHTML32Interfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseForm.Units.IWBaseForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InException.Units.InException).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
            // Registered before Initialization, so the cleanup is queued as soon as this
            // constructor reaches this point.
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            // Called last so that TIWSessions, TCriticalSection and the WAP loader find their
            // units' statics already set up by the calls above.
            Initialization();
        }
        /// <summary>
        /// Frees the critical section, then the WAP database. FreeAndNil takes an object by ref, so
        /// each field is copied into an object local, freed, and the nulled local is written back.
        /// The `as` cast restores the field's type, and a null stays null.
        /// </summary>
        public static void Finalization() {
            object sessionCountCS = GSessionCountCS;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref sessionCountCS);
            GSessionCountCS = sessionCountCS as Borland.Vcl.TCriticalSection;
            object wapDB = GWAPDB;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref wapDB);
            GWAPDB = wapDB as Borland.Vcl.TStrings;
        }
        public static void Initialization() {
            // Creates the shared session list, which lives until the process ends because
            // Finalization does not free it.
            GSessions = new TIWSessions();
            // Created here rather than in the constructor's reset block, so it is null until the
            // dependency units have finished initializing.
            GSessionCountCS = new Borland.Vcl.TCriticalSection();
            // Loads the WAP database from its default source. This runs after the session list and
            // the critical section exist, so the loader can rely on both.
            TIWWAPClient.LoadWAPDB(TIWWAPClient.TWAPDBSource.wsDefault);
        }
    }
}
namespace IWNetClasses.Units {
    /// <summary>
    /// Unit class with no state of its own; using it only forces System, Classes and Graphics to
    /// initialize.
    /// </summary>
    public sealed class IWNetClasses {
        static IWNetClasses() {
            // A call for a type whose initializer is already running on this thread returns at
            // once, so this line does not recurse.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            // Initialization is empty, so using this unit has no effect beyond the dependency
            // calls above.
            Initialization();
        }
        public static void Initialization() {
        }
    }
}
namespace IWStandAloneServer.Units {
    /// <summary>
    /// Unit class whose constructor brings up the VCL, server-controller, form, registry and
    /// IntraWeb units it depends on, including IWApplication and IWNetClasses.
    /// </summary>
    public sealed class IWStandAloneServer {
        static IWStandAloneServer() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStandAloneServer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNetClasses.Units.IWNetClasses).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
            // Forces IWApplication, so the session list and critical section exist once this unit
            // is initialized, unless initialization is already under way higher up the same call
            // chain.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWResourceStrings.Units.IWResourceStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWKlooch.Units.IWKlooch).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWUtils.Units.IWUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            // The unit uses IWInit: its initialization installs GAppModeInit, which the standalone
            // server's constructor calls.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWInit.Units.IWInit).TypeHandle);
            // Initialization is empty; all the work of this constructor is the dependency calls
            // above.
            Initialization();
        }
        /// <summary>
        /// Passes the name straight to SysUtils.GetEnvironmentVariable and returns its result
        /// unchanged, with no defaulting or trimming here.
        /// </summary>
        internal static string IWGetEnvironmentVariable(string AVarName) {
            return Borland.Vcl.Units.SysUtils.GetEnvironmentVariable(AVarName);
        }
        public static void Initialization() {
        }
    }
}
namespace IWCallBack.Units {
    /// <summary>
    /// Unit class with no state; its constructor forces the streams, XML-tag, application,
    /// stand-alone-server, global, server-controller and markup-tag units.
    /// </summary>
    public sealed class IWCallBack {
        static IWCallBack() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCallBack).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams.Units.IWStreams).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWXMLTag.Units.IWXMLTag).TypeHandle);
            // IWApplication also forces this unit, so whichever of the two is touched first
            // finishes its dependency list while the other one's constructor is still running.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // IWStandAloneServer in turn forces IWApplication, so IWApplication is reached twice
            // from here; the second call finds it already initialized or in progress and returns.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStandAloneServer.Units.IWStandAloneServer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWStrings.Units.SWStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            Initialization();
        }
        public static void Initialization() {
        }
    }
}
namespace IWFont.Units {
    /// <summary>
    /// Unit class exposing two font-scale constants and forcing the graphics, colour, HTML-tag and
    /// application units.
    /// </summary>
    public sealed class IWFont {
        /// <summary>
        /// Screen resolution used with gcPointsPerInch to scale font sizes. For example, 12 pt × 96
        /// / 72 gives 16 px.
        /// </summary>
        public static readonly int gcPixelsPerInch;
        /// <summary>
        /// Points per inch, the divisor in the point-to-pixel ratio: 96 / 72 means 3 pt map to 4
        /// px.
        /// </summary>
        public static readonly int gcPointsPerInch;
        static IWFont() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont).TypeHandle);
            // Both constants are set before any dependency unit is forced, so a unit in the list
            // below that reads them during its own initialization sees 96 and 72, not 0.
            gcPixelsPerInch = 96;
            gcPointsPerInch = 72;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
            // Initialization is empty, so the constants above are the only state this unit sets
            // up.
            Initialization();
        }
        public static void Initialization() {
        }
    }
}
namespace IWStreams.Units {
    /// <summary>
    /// Unit class that owns the background temp-file clean thread and resolves the temp folder.
    /// </summary>
    public sealed class IWStreams {
        /// <summary>
        /// Created in Initialization and freed in Finalization; it is null before Initialization
        /// and again after Finalization.
        /// </summary>
        public static TTempFileCleanThread GTempFileCleanThread;
        static IWStreams() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWStreams).TypeHandle);
            // Reset before the dependencies run, so the thread does not exist until the units
            // listed below are initialized.
            GTempFileCleanThread = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
            // Registered before Initialization, so the clean thread started there is queued to be
            // freed at shutdown.
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }
        /// <summary>
        /// Builds the folder "temp" under the server controller's cache directory. For example, a
        /// CacheDir of "C:\cache" becomes "C:\cache\temp". Because IncludeTrailingPathDelim adds a
        /// delimiter only when one is missing, "C:\cache\" gives the same result.
        /// </summary>
        internal static string TempFilesDir() {
            string result;
            // Reads IWGlobal.GServerController on every call, so calling this while that field is
            // null throws NullReferenceException.
            string dir = string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(IWGlobal.Units.IWGlobal.GServerController.CacheDir), "temp");
            // The folder is created, along with any missing parent folders, only when it does not
            // exist yet; repeat calls just return the path.
            if (!Borland.Vcl.Units.SysUtils.DirectoryExists(dir)) {
                Borland.Vcl.Units.SysUtils.ForceDirectories(dir);
            }
            // The path is returned whether or not ForceDirectories succeeded, since its result is
            // not read.
            result = dir;
            return result;
        }
        /// <summary>
        /// Uses the same ref-local pattern as IWApplication.Finalization: the thread is copied into
        /// an object local, freed, and the nulled local is cast back into the field.
        /// </summary>
        public static void Finalization() {
            object cleanThread = GTempFileCleanThread;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref cleanThread);
            GTempFileCleanThread = cleanThread as TTempFileCleanThread;
        }
        public static void Initialization() {
            // Started during unit start-up, so the thread lives for the rest of the process until
            // Finalization frees it.
            GTempFileCleanThread = new TTempFileCleanThread();
        }
    }
}
