/*
 * Holds a table of lookup keys and the texts fetched for them. Each key constant except EOL is the
 * string "IWResourceStrings:" followed by the constant's own identifier. A matching public static
 * string field receives whatever Borland.Delphi.Units.System.LoadResString returns for that key.
 * The static constructor calls LoadResourceStrings, which sends each key through the private Load
 * helper and stores the result, so the fields are filled before code first reads any of them.
 * LoadResourceStrings is public and can run again, which overwrites every field it assigns with a
 * fresh lookup.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace IWResourceStrings.Units {
    // Unit 'IWResourceStrings'
    public sealed class IWResourceStrings {

        #region Constants
        /// <summary>
        /// Carriage return followed by line feed. Unlike every other constant here, it is not a
        /// lookup key and carries no attribute. It is never passed to Load, so its value is fixed
        /// at compile time and is not affected by anything LoadResString returns.
        /// </summary>
        public const string EOL = "\r\n";

        /// <summary>
        /// Each key below is the prefix "IWResourceStrings:" plus the constant's own name. For
        /// example, Ok is "IWResourceStrings:Ok", which LoadResourceStrings passes to Load before
        /// storing the returned text in RSOK. Because these are const, the compiler copies their
        /// values into every assembly that references them. Changing a key string therefore means
        /// rebuilding those callers, and the text must be stored under exactly the new string for
        /// Load to find it.
        /// </summary>
        [TResourceKeyString]
        public const string Ok = "IWResourceStrings:Ok";
        /// <summary>
        /// This key loads into RSPermissionDEnied, whose capitalization differs from the
        /// constant's, so a search for RSPermissionDenied finds nothing.
        /// </summary>
        [TResourceKeyString]
        public const string PermissionDenied = "IWResourceStrings:PermissionDenied";
        [TResourceKeyString]
        public const string ShowMessageNotSupported = "IWResourceStrings:ShowMessageNotSupported";
        /// <summary>
        /// SecureModeRequired and NonSecureModeRequired are separate key strings with separate
        /// fields. They load one after the other, so the two texts can differ freely.
        /// </summary>
        [TResourceKeyString]
        public const string SecureModeRequired = "IWResourceStrings:SecureModeRequired";
        [TResourceKeyString]
        public const string NonSecureModeRequired = "IWResourceStrings:NonSecureModeRequired";
        [TResourceKeyString]
        public const string AppStartedAndListening = "IWResourceStrings:AppStartedAndListening";
        [TResourceKeyString]
        public const string NotSupportedDuringPartialUpdate = "IWResourceStrings:NotSupportedDuringPartialUpdate";
        [TResourceKeyString]
        public const string WebApplicationRequiered = "IWResourceStrings:WebApplicationRequiered";
        /// <summary>
        /// The caption and hint keys from here through XHTMLMPHint are assigned in
        /// LoadResourceStrings in their declared order. The exception is PleaseWait, whose field is
        /// filled much later in that method.
        /// </summary>
        [TResourceKeyString]
        public const string OptionsMenuCaption = "IWResourceStrings:OptionsMenuCaption";
        [TResourceKeyString]
        public const string DeviceSimulationMenuCaption = "IWResourceStrings:DeviceSimulationMenuCaption";
        [TResourceKeyString]
        public const string HTML32Caption = "IWResourceStrings:HTML32Caption";
        [TResourceKeyString]
        public const string WMLCaption = "IWResourceStrings:WMLCaption";
        [TResourceKeyString]
        public const string XHTMLMPCaption = "IWResourceStrings:XHTMLMPCaption";
        /// <summary>
        /// Declared among the caption keys, but its field RSPleaseWait is assigned just before
        /// RSZLibNotFound. Every assignment in LoadResourceStrings reads only a constant, so
        /// declaration order and load order do not have to match.
        /// </summary>
        [TResourceKeyString]
        public const string PleaseWait = "IWResourceStrings:PleaseWait";
        [TResourceKeyString]
        public const string HTML32Hint = "IWResourceStrings:HTML32Hint";
        [TResourceKeyString]
        public const string WMLHint = "IWResourceStrings:WMLHint";
        [TResourceKeyString]
        public const string XHTMLMPHint = "IWResourceStrings:XHTMLMPHint";
        [TResourceKeyString]
        public const string UnknownClientType = "IWResourceStrings:UnknownClientType";
        /// <summary>
        /// CannotShowNonAppForms, CannotHideNonAppForms, CannotReleaseNonAppForms and MustBeAppForm
        /// each load into the field with the same name plus the RS prefix, in this order.
        /// </summary>
        [TResourceKeyString]
        public const string CannotShowNonAppForms = "IWResourceStrings:CannotShowNonAppForms";
        [TResourceKeyString]
        public const string CannotHideNonAppForms = "IWResourceStrings:CannotHideNonAppForms";
        [TResourceKeyString]
        public const string CannotReleaseNonAppForms = "IWResourceStrings:CannotReleaseNonAppForms";
        /// <summary>
        /// UnknownBrowserType is a different key from UnknowBrowser and InvalidBrowser further
        /// down. Each of the three has its own field and its own Load call, so changing the text of
        /// one leaves the others untouched.
        /// </summary>
        [TResourceKeyString]
        public const string UnknownBrowserType = "IWResourceStrings:UnknownBrowserType";
        [TResourceKeyString]
        public const string MustBeAppForm = "IWResourceStrings:MustBeAppForm";
        /// <summary>
        /// The three WrongXForSession keys load consecutively into RSWrongIPForSession,
        /// RSWrongBrowserForSession and RSWrongSubnetForSession, matching their declared order.
        /// </summary>
        [TResourceKeyString]
        public const string WrongIPForSession = "IWResourceStrings:WrongIPForSession";
        [TResourceKeyString]
        public const string WrongBrowserForSession = "IWResourceStrings:WrongBrowserForSession";
        [TResourceKeyString]
        public const string WrongSubnetForSession = "IWResourceStrings:WrongSubnetForSession";
        /// <summary>
        /// This key's spelling is reused unchanged in the field name RSValidationRequeredField.
        /// Code referring to either must use the same spelling.
        /// </summary>
        [TResourceKeyString]
        public const string ValidationRequeredField = "IWResourceStrings:ValidationRequeredField";
        /// <summary>
        /// Declared next to the validation key, while its field RSSelectionRequired is declared and
        /// assigned near the end of the class, right after RSCanSetControlToSelf.
        /// </summary>
        [TResourceKeyString]
        public const string SelectionRequired = "IWResourceStrings:SelectionRequired";
        [TResourceKeyString]
        public const string InvalidComponentName = "IWResourceStrings:InvalidComponentName";
        [TResourceKeyString]
        public const string DroppedConnection = "IWResourceStrings:DroppedConnection";
        /// <summary>
        /// NotFound and ResourceNotFound are distinct keys. They load into RSNotFound and
        /// RSResourceNotFound respectively.
        /// </summary>
        [TResourceKeyString]
        public const string NotFound = "IWResourceStrings:NotFound";
        [TResourceKeyString]
        public const string NoSubmitComponent = "IWResourceStrings:NoSubmitComponent";
        [TResourceKeyString]
        public const string NoSubmitHandler = "IWResourceStrings:NoSubmitHandler";
        [TResourceKeyString]
        public const string InvalidFunction = "IWResourceStrings:InvalidFunction";
        [TResourceKeyString]
        public const string InvalidHeight = "IWResourceStrings:InvalidHeight";
        [TResourceKeyString]
        public const string InvalidWidth = "IWResourceStrings:InvalidWidth";
        [TResourceKeyString]
        public const string IndexOutOfBounds = "IWResourceStrings:IndexOutOfBounds";
        /// <summary>
        /// NoServerController and NoServerControllerClass are separate keys. The second loads into
        /// RSNoServerControllerClass immediately before the two ControlProcessException keys.
        /// </summary>
        [TResourceKeyString]
        public const string NoServerController = "IWResourceStrings:NoServerController";
        [TResourceKeyString]
        public const string SessionNotFound = "IWResourceStrings:SessionNotFound";
        [TResourceKeyString]
        public const string SessionAlreadyLocked = "IWResourceStrings:SessionAlreadyLocked";
        [TResourceKeyString]
        public const string NotForThisProcess = "IWResourceStrings:NotForThisProcess";
        [TResourceKeyString]
        public const string RefreshWarning = "IWResourceStrings:RefreshWarning";
        [TResourceKeyString]
        public const string ResourceNotFound = "IWResourceStrings:ResourceNotFound";
        [TResourceKeyString]
        public const string NoMainForm = "IWResourceStrings:NoMainForm";
        [TResourceKeyString]
        public const string DeviceNotSupported = "IWResourceStrings:DeviceNotSupported";
        [TResourceKeyString]
        public const string NoServerControllerClass = "IWResourceStrings:NoServerControllerClass";
        /// <summary>
        /// This key and ControlProcessException_1 carry no TResourceKeyString attribute, unlike the
        /// keys around them. LoadResourceStrings still passes both to Load in the same way as every
        /// marked key.
        /// </summary>
        public const string ControlProcessException = "IWResourceStrings:ControlProcessException";
        /// <summary>
        /// The _1 suffix is part of the key string itself, so this text is looked up independently
        /// of ControlProcessException and stored in RSControlProcessException_1.
        /// </summary>
        public const string ControlProcessException_1 = "IWResourceStrings:ControlProcessException_1";
        [TResourceKeyString]
        public const string IWInitMissing = "IWResourceStrings:IWInitMissing";
        [TResourceKeyString]
        public const string UnknownSessionMethod = "IWResourceStrings:UnknownSessionMethod";
        [TResourceKeyString]
        public const string InvalidBrowser = "IWResourceStrings:InvalidBrowser";
        [TResourceKeyString]
        public const string MessageDialog = "IWResourceStrings:MessageDialog";
        /// <summary>
        /// The five color keys load into RSColorRed, RSColorBlue, RSColorGreen, RSColorYellow and
        /// RSColorBrown, in the declared order.
        /// </summary>
        [TResourceKeyString]
        public const string ColorRed = "IWResourceStrings:ColorRed";
        [TResourceKeyString]
        public const string ColorBlue = "IWResourceStrings:ColorBlue";
        [TResourceKeyString]
        public const string ColorGreen = "IWResourceStrings:ColorGreen";
        [TResourceKeyString]
        public const string ColorYellow = "IWResourceStrings:ColorYellow";
        [TResourceKeyString]
        public const string ColorBrown = "IWResourceStrings:ColorBrown";
        [TResourceKeyString]
        public const string TextError = "IWResourceStrings:TextError";
        [TResourceKeyString]
        public const string CannotReceiveFocus = "IWResourceStrings:CannotReceiveFocus";
        [TResourceKeyString]
        public const string ErrorCreatingSession = "IWResourceStrings:ErrorCreatingSession";
        [TResourceKeyString]
        public const string UnknowBrowser = "IWResourceStrings:UnknowBrowser";
        /// <summary>
        /// From UnknowBrowser through Unrecognizable, each key maps to a field named RS plus its
        /// own name. Safari is declared after XHTMLMPTest, but its field is declared and loaded
        /// between RSNS7Gecko and RSOpera.
        /// </summary>
        [TResourceKeyString]
        public const string IE = "IWResourceStrings:IE";
        [TResourceKeyString]
        public const string NS6Gecko = "IWResourceStrings:NS6Gecko";
        [TResourceKeyString]
        public const string NS7Gecko = "IWResourceStrings:NS7Gecko";
        [TResourceKeyString]
        public const string Opera = "IWResourceStrings:Opera";
        [TResourceKeyString]
        public const string NS4 = "IWResourceStrings:NS4";
        [TResourceKeyString]
        public const string Other = "IWResourceStrings:Other";
        [TResourceKeyString]
        public const string HTML32Test = "IWResourceStrings:HTML32Test";
        [TResourceKeyString]
        public const string WMLTest = "IWResourceStrings:WMLTest";
        [TResourceKeyString]
        public const string WAP = "IWResourceStrings:WAP";
        [TResourceKeyString]
        public const string XHTMLMPTest = "IWResourceStrings:XHTMLMPTest";
        [TResourceKeyString]
        public const string Safari = "IWResourceStrings:Safari";
        [TResourceKeyString]
        public const string Unrecognizable = "IWResourceStrings:Unrecognizable";
        /// <summary>
        /// NoCookieSupport and NoJSSupport are declared together, but only RSNoCookieSupport is
        /// loaded at this point in the sequence. RSNoJSSupport is declared and loaded next to
        /// RSInvalidBrowser.
        /// </summary>
        [TResourceKeyString]
        public const string NoCookieSupport = "IWResourceStrings:NoCookieSupport";
        [TResourceKeyString]
        public const string NoJSSupport = "IWResourceStrings:NoJSSupport";
        [TResourceKeyString]
        public const string CantFindInternalFile = "IWResourceStrings:CantFindInternalFile";
        [TResourceKeyString]
        public const string ExecuteError = "IWResourceStrings:ExecuteError";
        [TResourceKeyString]
        public const string IWVersion = "IWResourceStrings:IWVersion";
        /// <summary>
        /// HTTPPort and HTTPSPort are distinct keys with distinct fields. They load back to back,
        /// between RSIWVersion and RSBindError.
        /// </summary>
        [TResourceKeyString]
        public const string HTTPPort = "IWResourceStrings:HTTPPort";
        [TResourceKeyString]
        public const string HTTPSPort = "IWResourceStrings:HTTPSPort";
        [TResourceKeyString]
        public const string BindError = "IWResourceStrings:BindError";
        [TResourceKeyString]
        public const string LicenseNumber = "IWResourceStrings:LicenseNumber";
        /// <summary>
        /// The ten btnName keys, First through Refresh, keep the lowercase btn in both the key
        /// string and the field name, as in RSbtnNameFirst. They load in declared order.
        /// </summary>
        [TResourceKeyString]
        public const string btnNameFirst = "IWResourceStrings:btnNameFirst";
        [TResourceKeyString]
        public const string btnNamePrior = "IWResourceStrings:btnNamePrior";
        [TResourceKeyString]
        public const string btnNameNext = "IWResourceStrings:btnNameNext";
        [TResourceKeyString]
        public const string btnNameLast = "IWResourceStrings:btnNameLast";
        [TResourceKeyString]
        public const string btnNameInsert = "IWResourceStrings:btnNameInsert";
        [TResourceKeyString]
        public const string btnNameDelete = "IWResourceStrings:btnNameDelete";
        [TResourceKeyString]
        public const string btnNameEdit = "IWResourceStrings:btnNameEdit";
        [TResourceKeyString]
        public const string btnNamePost = "IWResourceStrings:btnNamePost";
        [TResourceKeyString]
        public const string btnNameCancel = "IWResourceStrings:btnNameCancel";
        [TResourceKeyString]
        public const string btnNameRefresh = "IWResourceStrings:btnNameRefresh";
        [TResourceKeyString]
        public const string UnsupportedFieldType = "IWResourceStrings:UnsupportedFieldType";
        /// <summary>
        /// The key string, the constant and the field RSNoRefereshWhileInEdit all share the same
        /// spelling. Renaming one without the others would break the pairing in
        /// LoadResourceStrings.
        /// </summary>
        [TResourceKeyString]
        public const string NoRefereshWhileInEdit = "IWResourceStrings:NoRefereshWhileInEdit";
        [TResourceKeyString]
        public const string InvalidResponse = "IWResourceStrings:InvalidResponse";
        [TResourceKeyString]
        public const string DeleteMessage = "IWResourceStrings:DeleteMessage";
        [TResourceKeyString]
        public const string UpdateMessage = "IWResourceStrings:UpdateMessage";
        [TResourceKeyString]
        public const string CancelMessage = "IWResourceStrings:CancelMessage";
        [TResourceKeyString]
        public const string InvalidSessionTimeout = "IWResourceStrings:InvalidSessionTimeout";
        [TResourceKeyString]
        public const string EmptyWorkAreaPath = "IWResourceStrings:EmptyWorkAreaPath";
        [TResourceKeyString]
        public const string FormPreviewError = "IWResourceStrings:FormPreviewError";
        [TResourceKeyString]
        public const string HTMLEditorError = "IWResourceStrings:HTMLEditorError";
        [TResourceKeyString]
        public const string IE55OrLater = "IWResourceStrings:IE55OrLater";
        [TResourceKeyString]
        public const string ScriptEditorCaption = "IWResourceStrings:ScriptEditorCaption";
        [TResourceKeyString]
        public const string ScriptEditorEvent = "IWResourceStrings:ScriptEditorEvent";
        [TResourceKeyString]
        public const string ScriptEditorCode = "IWResourceStrings:ScriptEditorCode";
        /// <summary>
        /// OKButton is separate from Ok. Ok loads into RSOK and OKButton into RSOKButton, so the
        /// two can hold different texts. The same applies to CancelButton versus btnNameCancel.
        /// </summary>
        [TResourceKeyString]
        public const string OKButton = "IWResourceStrings:OKButton";
        [TResourceKeyString]
        public const string CancelButton = "IWResourceStrings:CancelButton";
        [TResourceKeyString]
        public const string ApplyButton = "IWResourceStrings:ApplyButton";
        [TResourceKeyString]
        public const string NewRoot = "IWResourceStrings:NewRoot";
        [TResourceKeyString]
        public const string NewItem = "IWResourceStrings:NewItem";
        [TResourceKeyString]
        public const string DeleteItem = "IWResourceStrings:DeleteItem";
        [TResourceKeyString]
        public const string EditCaption = "IWResourceStrings:EditCaption";
        [TResourceKeyString]
        public const string MsgDeleteItem = "IWResourceStrings:MsgDeleteItem";
        [TResourceKeyString]
        public const string ApacheDSOError = "IWResourceStrings:ApacheDSOError";
        [TResourceKeyString]
        public const string ISAPIError = "IWResourceStrings:ISAPIError";
        [TResourceKeyString]
        public const string StandaloneError = "IWResourceStrings:StandaloneError";
        [TResourceKeyString]
        public const string AuthFailed = "IWResourceStrings:AuthFailed";
        [TResourceKeyString]
        public const string ToolBarError = "IWResourceStrings:ToolBarError";
        [TResourceKeyString]
        public const string Redirecting = "IWResourceStrings:Redirecting";
        [TResourceKeyString]
        public const string CanUseIWControlOnVCLForm = "IWResourceStrings:CanUseIWControlOnVCLForm";
        /// <summary>
        /// The No prefix of this key and No32On4Form is dropped in their fields. No4On32Form loads
        /// into RS4On32Form and No32On4Form into RS32On4Form.
        /// </summary>
        [TResourceKeyString]
        public const string No4On32Form = "IWResourceStrings:No4On32Form";
        [TResourceKeyString]
        public const string No32On4Form = "IWResourceStrings:No32On4Form";
        [TResourceKeyString]
        public const string DublicateEventHandler = "IWResourceStrings:DublicateEventHandler";
        [TResourceKeyString]
        public const string MetaFileNotSupported = "IWResourceStrings:MetaFileNotSupported";
        [TResourceKeyString]
        public const string LoadImageError = "IWResourceStrings:LoadImageError";
        [TResourceKeyString]
        public const string UnrecognizedCommand = "IWResourceStrings:UnrecognizedCommand";
        [TResourceKeyString]
        public const string LayoutMgrNeeded32 = "IWResourceStrings:LayoutMgrNeeded32";
        /// <summary>
        /// The Log keys load in declared order up to LogActiveSessions. LogResizeCommand,
        /// LogUpdateCommand, LogTotalBytes and LogCSSRequest are assigned later, among the date and
        /// editor fields, near the end of LoadResourceStrings.
        /// </summary>
        [TResourceKeyString]
        public const string LogExecute = "IWResourceStrings:LogExecute";
        [TResourceKeyString]
        public const string LogCacheFile = "IWResourceStrings:LogCacheFile";
        [TResourceKeyString]
        public const string LogInternalGraphic = "IWResourceStrings:LogInternalGraphic";
        [TResourceKeyString]
        public const string LogJavaScript = "IWResourceStrings:LogJavaScript";
        [TResourceKeyString]
        public const string LogNewSession = "IWResourceStrings:LogNewSession";
        [TResourceKeyString]
        public const string LogExternalFile = "IWResourceStrings:LogExternalFile";
        [TResourceKeyString]
        public const string LogExplicitStop = "IWResourceStrings:LogExplicitStop";
        [TResourceKeyString]
        public const string LogUnrecognizedCommand = "IWResourceStrings:LogUnrecognizedCommand";
        [TResourceKeyString]
        public const string LogActiveSessions = "IWResourceStrings:LogActiveSessions";
        [TResourceKeyString]
        public const string LogTotalBytes = "IWResourceStrings:LogTotalBytes";
        [TResourceKeyString]
        public const string LogResizeCommand = "IWResourceStrings:LogResizeCommand";
        [TResourceKeyString]
        public const string LogUpdateCommand = "IWResourceStrings:LogUpdateCommand";
        /// <summary>
        /// From ClearSessionsCaption through AboutHint, the keys come as Caption and Hint pairs.
        /// Each pair loads into two adjacent fields, in the same order as declared here.
        /// </summary>
        [TResourceKeyString]
        public const string ClearSessionsCaption = "IWResourceStrings:ClearSessionsCaption";
        [TResourceKeyString]
        public const string ClearSessionsHint = "IWResourceStrings:ClearSessionsHint";
        [TResourceKeyString]
        public const string CopyClipboardCaption = "IWResourceStrings:CopyClipboardCaption";
        [TResourceKeyString]
        public const string CopyClipboardHint = "IWResourceStrings:CopyClipboardHint";
        [TResourceKeyString]
        public const string ShowDebugInfoCaption = "IWResourceStrings:ShowDebugInfoCaption";
        [TResourceKeyString]
        public const string ShowDebugInfoHint = "IWResourceStrings:ShowDebugInfoHint";
        [TResourceKeyString]
        public const string ExitCaption = "IWResourceStrings:ExitCaption";
        [TResourceKeyString]
        public const string ExitHint = "IWResourceStrings:ExitHint";
        [TResourceKeyString]
        public const string ExecuteCaption = "IWResourceStrings:ExecuteCaption";
        [TResourceKeyString]
        public const string ExecuteHint = "IWResourceStrings:ExecuteHint";
        [TResourceKeyString]
        public const string ExecuteDefaultCaption = "IWResourceStrings:ExecuteDefaultCaption";
        [TResourceKeyString]
        public const string ExecuteDefaultHint = "IWResourceStrings:ExecuteDefaultHint";
        [TResourceKeyString]
        public const string ExecuteIECaption = "IWResourceStrings:ExecuteIECaption";
        [TResourceKeyString]
        public const string ExecuteIEHint = "IWResourceStrings:ExecuteIEHint";
        [TResourceKeyString]
        public const string ExecuteMozillaCaption = "IWResourceStrings:ExecuteMozillaCaption";
        [TResourceKeyString]
        public const string ExecuteMozillaHint = "IWResourceStrings:ExecuteMozillaHint";
        [TResourceKeyString]
        public const string ExecuteFirefoxCaption = "IWResourceStrings:ExecuteFirefoxCaption";
        [TResourceKeyString]
        public const string ExecuteFirefoxHint = "IWResourceStrings:ExecuteFirefoxHint";
        [TResourceKeyString]
        public const string ExecuteNS6Caption = "IWResourceStrings:ExecuteNS6Caption";
        [TResourceKeyString]
        public const string ExecuteNS6Hint = "IWResourceStrings:ExecuteNS6Hint";
        [TResourceKeyString]
        public const string ExecuteOperaCaption = "IWResourceStrings:ExecuteOperaCaption";
        [TResourceKeyString]
        public const string ExecuteOperaHint = "IWResourceStrings:ExecuteOperaHint";
        [TResourceKeyString]
        public const string UseSSLCaption = "IWResourceStrings:UseSSLCaption";
        [TResourceKeyString]
        public const string UseSSLHint = "IWResourceStrings:UseSSLHint";
        [TResourceKeyString]
        public const string ParamCaption = "IWResourceStrings:ParamCaption";
        [TResourceKeyString]
        public const string ParamHint = "IWResourceStrings:ParamHint";
        [TResourceKeyString]
        public const string AboutCaption = "IWResourceStrings:AboutCaption";
        [TResourceKeyString]
        public const string AboutHint = "IWResourceStrings:AboutHint";
        /// <summary>
        /// FileMenuCaption, RunMenuCaption, SelectBrowserCaption, HelpCaption and ToolBarCaption
        /// have no Hint partners. ToolBarCaption is a different key from ToolBarError above.
        /// </summary>
        [TResourceKeyString]
        public const string FileMenuCaption = "IWResourceStrings:FileMenuCaption";
        [TResourceKeyString]
        public const string RunMenuCaption = "IWResourceStrings:RunMenuCaption";
        [TResourceKeyString]
        public const string SelectBrowserCaption = "IWResourceStrings:SelectBrowserCaption";
        [TResourceKeyString]
        public const string HelpCaption = "IWResourceStrings:HelpCaption";
        [TResourceKeyString]
        public const string ToolBarCaption = "IWResourceStrings:ToolBarCaption";
        [TResourceKeyString]
        public const string UseParamQueryTitle = "IWResourceStrings:UseParamQueryTitle";
        [TResourceKeyString]
        public const string UseParamQueryPrompt = "IWResourceStrings:UseParamQueryPrompt";
        /// <summary>
        /// ConnectionSpeedCaption, IncorrectSpeed, SimulSpeed and ConnectionSpeed load
        /// consecutively into fields of the same names with the RS prefix.
        /// </summary>
        [TResourceKeyString]
        public const string ConnectionSpeedCaption = "IWResourceStrings:ConnectionSpeedCaption";
        [TResourceKeyString]
        public const string IncorrectSpeed = "IWResourceStrings:IncorrectSpeed";
        [TResourceKeyString]
        public const string SimulSpeed = "IWResourceStrings:SimulSpeed";
        [TResourceKeyString]
        public const string ConnectionSpeed = "IWResourceStrings:ConnectionSpeed";
        [TResourceKeyString]
        public const string CanSetControlToSelf = "IWResourceStrings:CanSetControlToSelf";
        [TResourceKeyString]
        public const string ZLibNotFound = "IWResourceStrings:ZLibNotFound";
        [TResourceKeyString]
        public const string WrongZLibVer = "IWResourceStrings:WrongZLibVer";
        /// <summary>
        /// Next is distinct from btnNameNext, and Previous from btnNamePrior. Today, Previous and
        /// Next load into RSToday, RSPrevious and RSNext.
        /// </summary>
        [TResourceKeyString]
        public const string Today = "IWResourceStrings:Today";
        [TResourceKeyString]
        public const string Previous = "IWResourceStrings:Previous";
        [TResourceKeyString]
        public const string Next = "IWResourceStrings:Next";
        /// <summary>
        /// EditHTML and PreviewHTML load into fields spelled with a lowercase rs prefix, rsEditHTML
        /// and rsPreviewHTML. C# identifiers are case-sensitive, so RSEditHTML does not name either
        /// field.
        /// </summary>
        [TResourceKeyString]
        public const string EditHTML = "IWResourceStrings:EditHTML";
        [TResourceKeyString]
        public const string PreviewHTML = "IWResourceStrings:PreviewHTML";
        [TResourceKeyString]
        public const string InvalidTimeEditFormat = "IWResourceStrings:InvalidTimeEditFormat";
        [TResourceKeyString]
        public const string MissingContainerOnFrame = "IWResourceStrings:MissingContainerOnFrame";
        [TResourceKeyString]
        public const string LogCSSRequest = "IWResourceStrings:LogCSSRequest";
        [TResourceKeyString]
        public const string ExceptionSessionExpired = "IWResourceStrings:ExceptionSessionExpired";
        [TResourceKeyString]
        public const string ExceptionOther = "IWResourceStrings:ExceptionOther";
        [TResourceKeyString]
        public const string TrappedException = "IWResourceStrings:TrappedException";
        /// <summary>
        /// Declared last among the keys and assigned last in LoadResourceStrings. Its field
        /// RSDoodle, however, is declared among the early fields, right after RSMustBeAppForm.
        /// </summary>
        [TResourceKeyString]
        public const string Doodle = "IWResourceStrings:Doodle";
        #endregion

        #region Variables

        /// <summary>
        /// Each field below holds the text Load returned for its key the last time
        /// LoadResourceStrings ran. None has an initializer, so each starts as null until the
        /// static constructor assigns it. The fields are writable by any code, and a later call to
        /// LoadResourceStrings replaces such writes with fresh lookups.
        /// </summary>
        public static string RSOK;

        public static string RSPermissionDEnied;

        public static string RSShowMessageNotSupported;

        public static string RSSecureModeRequired;

        public static string RSNonSecureModeRequired;

        public static string RSAppStartedAndListening;

        public static string RSNotSupportedDuringPartialUpdate;

        public static string RSWebApplicationRequiered;

        public static string RSOptionsMenuCaption;

        public static string RSDeviceSimulationMenuCaption;

        public static string RSHTML32Caption;

        public static string RSWMLCaption;

        public static string RSXHTMLMPCaption;

        /// <summary>
        /// RSWMLHint and RSXHTMLMPHint are declared before RSHTML32Hint, the reverse of their key
        /// order. That is harmless: with no field initializers, declaration order has no effect and
        /// only the assignments in LoadResourceStrings set the values.
        /// </summary>
        public static string RSWMLHint;

        public static string RSXHTMLMPHint;

        public static string RSHTML32Hint;

        public static string RSUnknownClientType;

        public static string RSCannotShowNonAppForms;

        public static string RSCannotHideNonAppForms;

        public static string RSCannotReleaseNonAppForms;

        public static string RSUnknownBrowserType;

        public static string RSMustBeAppForm;

        public static string RSDoodle;

        public static string RSWrongIPForSession;

        public static string RSWrongBrowserForSession;

        public static string RSWrongSubnetForSession;

        public static string RSClientSideInEnterprise;

        public static string RSValidationRequeredField;

        public static string RSInvalidComponentName;

        public static string RSDroppedConnection;

        public static string RSNotFound;

        public static string RSPleaseWait;

        public static string RSNoSubmitComponent;

        public static string RSNoSubmitHandler;

        public static string RSInvalidFunction;

        public static string RSInvalidHeight;

        public static string RSInvalidWidth;

        public static string RSIndexOutOfBounds;

        public static string RSNoServerController;

        public static string RSSessionNotFound;

        public static string RSSessionAlreadyLocked;

        public static string RSNotForThisProcess;

        public static string RSRefreshWarning;

        public static string RSResourceNotFound;

        public static string RSNoMainForm;

        public static string RSDeviceNotSupported;

        public static string RSNoServerControllerClass;
        /// <summary>
        /// Filled from the ControlProcessException key, while the next field gets the separate _1
        /// key. Both come from their own Load call.
        /// </summary>
        public static string RSControlProcessException;
        public static string RSControlProcessException_1;

        public static string RSIWInitMissing;

        public static string RSUnknownSessionMethod;

        public static string RSInvalidBrowser;

        /// <summary>
        /// Declared and loaded right after RSInvalidBrowser rather than beside RSNoCookieSupport,
        /// where its key constant sits.
        /// </summary>
        public static string RSNoJSSupport;

        public static string RSMessageDialog;

        public static string RSColorRed;

        public static string RSColorBlue;

        public static string RSColorGreen;

        public static string RSColorYellow;

        public static string RSColorBrown;

        public static string RSTextError;

        public static string RSCannotReceiveFocus;

        public static string RSErrorCreatingSession;

        public static string RSUnknowBrowser;

        public static string RSIE;

        public static string RSNS6Gecko;

        public static string RSNS7Gecko;

        public static string RSSafari;

        public static string RSOpera;

        public static string RSNS4;

        public static string RSOther;

        public static string RSHTML32Test;

        public static string RSWMLTest;

        public static string RSWAP;

        public static string RSXHTMLMPTest;

        public static string RSUnrecognizable;

        public static string RSNoCookieSupport;

        public static string RSCantFindInternalFile;

        public static string RSExecuteError;

        public static string RSIWVersion;

        public static string RSHTTPPort;

        public static string RSHTTPSPort;

        public static string RSBindError;

        public static string RSLicenseNumber;

        public static string RSbtnNameFirst;

        public static string RSbtnNamePrior;

        public static string RSbtnNameNext;

        public static string RSbtnNameLast;

        public static string RSbtnNameInsert;

        public static string RSbtnNameDelete;

        public static string RSbtnNameEdit;

        public static string RSbtnNamePost;

        public static string RSbtnNameCancel;

        public static string RSbtnNameRefresh;

        public static string RSUnsupportedFieldType;

        public static string RSNoRefereshWhileInEdit;

        public static string RSInvalidResponse;

        public static string RSDeleteMessage;

        public static string RSUpdateMessage;

        public static string RSCancelMessage;

        public static string RSInvalidSessionTimeout;

        public static string RSEmptyWorkAreaPath;

        public static string RSFormPreviewError;

        public static string RSHTMLEditorError;

        public static string RSIE55OrLater;

        public static string RSScriptEditorCaption;

        public static string RSScriptEditorEvent;

        public static string RSScriptEditorCode;

        public static string RSOKButton;

        public static string RSCancelButton;

        public static string RSApplyButton;

        public static string RSNewRoot;

        public static string RSNewItem;

        public static string RSDeleteItem;

        public static string RSEditCaption;

        public static string RSMsgDeleteItem;

        public static string RSApacheDSOError;

        public static string RSISAPIError;

        public static string RSStandaloneError;

        public static string RSAuthFailed;

        public static string RSToolBarError;

        public static string RSRedirecting;

        public static string RSCanUseIWControlOnVCLForm;

        public static string RS4On32Form;

        public static string RS32On4Form;

        public static string RSDublicateEventHandler;

        public static string RSMetaFileNotSupported;

        public static string RSLoadImageError;

        public static string RSUnrecognizedCommand;

        public static string RSLayoutMgrNeeded32;

        public static string RSLogExecute;

        public static string RSLogCacheFile;

        public static string RSLogInternalGraphic;

        public static string RSLogJavaScript;

        public static string RSLogNewSession;

        public static string RSLogExternalFile;

        public static string RSLogExplicitStop;

        public static string RSLogUnrecognizedCommand;

        public static string RSLogActiveSessions;

        public static string RSLogTotalBytes;

        public static string RSLogResizeCommand;

        public static string RSLogUpdateCommand;

        public static string RSClearSessionsCaption;

        public static string RSClearSessionsHint;

        public static string RSCopyClipboardCaption;

        public static string RSCopyClipboardHint;

        public static string RSShowDebugInfoCaption;

        public static string RSShowDebugInfoHint;

        public static string RSExitCaption;

        public static string RSExitHint;

        public static string RSExecuteCaption;

        public static string RSExecuteHint;

        public static string RSExecuteDefaultCaption;

        public static string RSExecuteDefaultHint;

        public static string RSExecuteIECaption;

        public static string RSExecuteIEHint;

        public static string RSExecuteMozillaCaption;

        public static string RSExecuteMozillaHint;

        public static string RSExecuteFirefoxCaption;

        public static string RSExecuteFirefoxHint;

        public static string RSExecuteNS6Caption;

        public static string RSExecuteNS6Hint;

        public static string RSExecuteOperaCaption;

        public static string RSExecuteOperaHint;

        public static string RSUseSSLCaption;

        public static string RSUseSSLHint;

        public static string RSParamCaption;

        public static string RSParamHint;

        public static string RSAboutCaption;

        public static string RSAboutHint;

        public static string RSFileMenuCaption;

        public static string RSRunMenuCaption;

        public static string RSSelectBrowserCaption;

        public static string RSHelpCaption;

        public static string RSToolBarCaption;

        public static string RSUseParamQueryTitle;

        public static string RSUseParamQueryPrompt;

        public static string RSCanSetControlToSelf;

        /// <summary>
        /// Declared and assigned right after RSCanSetControlToSelf, although its key constant is
        /// declared near the top of the class beside ValidationRequeredField.
        /// </summary>
        public static string RSSelectionRequired;

        public static string RSConnectionSpeedCaption;

        public static string RSIncorrectSpeed;

        public static string RSSimulSpeed;

        public static string RSConnectionSpeed;

        public static string RSZLibNotFound;

        public static string RSWrongZLibVer;

        public static string RSToday;

        public static string RSPrevious;

        public static string RSNext;

        public static string rsEditHTML;

        public static string rsPreviewHTML;

        public static string RSInvalidTimeEditFormat;

        public static string RSMissingContainerOnFrame;

        public static string RSLogCSSRequest;

        public static string RSExceptionSessionExpired;

        public static string RSExceptionOther;

        public static string RSTrappedException;
        #endregion

        /// <summary>
        /// Runs once per application domain, before the first access to any static field or static
        /// method of this class. Reading a const such as Ok does not trigger it, because the
        /// compiler copies const values into the caller. If Load throws during this run, the
        /// runtime raises TypeInitializationException, and every later use of the class fails the
        /// same way.
        /// </summary>
        static IWResourceStrings() {
            // Filling the fields here means callers never have to call LoadResourceStrings before
            // reading an RS field.
            LoadResourceStrings();
        }

        /// <summary>
        /// Passes this class's Type together with the key to the Delphi runtime's LoadResString and
        /// returns the result unchanged. There is no check or fallback here, so whatever
        /// LoadResString yields for a key with no stored text goes straight into the field.
        /// </summary>
        private static string Load(string key) {
            return Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), key);
        }

        /// <summary>
        /// Assigns each listed field by calling Load with its key, one statement per field. Every
        /// statement reads only a constant, so the statements could run in any order with the same
        /// outcome. The method is public, so it can run again after the constructor has finished. A
        /// key added to the class needs a constant, a field and an assignment line here; without
        /// the line, its field keeps the default null. Example: Load(Ok) looks up
        /// "IWResourceStrings:Ok" and the text lands in RSOK.
        /// </summary>
        public static void LoadResourceStrings() {
            // The field name uses uppercase OK while the key constant is Ok. The pairing is made
            // only by this line.
            RSOK = Load(Ok);
            RSShowMessageNotSupported = Load(ShowMessageNotSupported);
            RSSecureModeRequired = Load(SecureModeRequired);
            RSNonSecureModeRequired = Load(NonSecureModeRequired);
            RSAppStartedAndListening = Load(AppStartedAndListening);
            RSNotSupportedDuringPartialUpdate = Load(NotSupportedDuringPartialUpdate);
            RSWebApplicationRequiered = Load(WebApplicationRequiered);
            RSOptionsMenuCaption = Load(OptionsMenuCaption);
            RSDeviceSimulationMenuCaption = Load(DeviceSimulationMenuCaption);
            RSHTML32Caption = Load(HTML32Caption);
            RSWMLCaption = Load(WMLCaption);
            RSXHTMLMPCaption = Load(XHTMLMPCaption);
            RSHTML32Hint = Load(HTML32Hint);
            RSWMLHint = Load(WMLHint);
            RSXHTMLMPHint = Load(XHTMLMPHint);
            RSUnknownClientType = Load(UnknownClientType);
            RSCannotShowNonAppForms = Load(CannotShowNonAppForms);
            RSCannotHideNonAppForms = Load(CannotHideNonAppForms);
            RSCannotReleaseNonAppForms = Load(CannotReleaseNonAppForms);
            RSUnknownBrowserType = Load(UnknownBrowserType);
            RSMustBeAppForm = Load(MustBeAppForm);
            RSWrongIPForSession = Load(WrongIPForSession);
            RSWrongBrowserForSession = Load(WrongBrowserForSession);
            RSWrongSubnetForSession = Load(WrongSubnetForSession);
            RSValidationRequeredField = Load(ValidationRequeredField);
            RSInvalidComponentName = Load(InvalidComponentName);
            RSDroppedConnection = Load(DroppedConnection);
            RSNotFound = Load(NotFound);
            RSNoSubmitComponent = Load(NoSubmitComponent);
            RSNoSubmitHandler = Load(NoSubmitHandler);
            RSInvalidFunction = Load(InvalidFunction);
            RSInvalidHeight = Load(InvalidHeight);
            RSInvalidWidth = Load(InvalidWidth);
            RSIndexOutOfBounds = Load(IndexOutOfBounds);
            RSNoServerController = Load(NoServerController);
            RSSessionNotFound = Load(SessionNotFound);
            RSSessionAlreadyLocked = Load(SessionAlreadyLocked);
            RSNotForThisProcess = Load(NotForThisProcess);
            RSRefreshWarning = Load(RefreshWarning);
            RSResourceNotFound = Load(ResourceNotFound);
            RSNoMainForm = Load(NoMainForm);
            RSDeviceNotSupported = Load(DeviceNotSupported);
            RSNoServerControllerClass = Load(NoServerControllerClass);
            RSControlProcessException = Load(ControlProcessException);
            RSControlProcessException_1 = Load(ControlProcessException_1);
            RSIWInitMissing = Load(IWInitMissing);
            RSUnknownSessionMethod = Load(UnknownSessionMethod);
            RSInvalidBrowser = Load(InvalidBrowser);
            RSNoJSSupport = Load(NoJSSupport);
            RSMessageDialog = Load(MessageDialog);
            RSColorRed = Load(ColorRed);
            RSColorBlue = Load(ColorBlue);
            RSColorGreen = Load(ColorGreen);
            RSColorYellow = Load(ColorYellow);
            RSColorBrown = Load(ColorBrown);
            RSTextError = Load(TextError);
            RSCannotReceiveFocus = Load(CannotReceiveFocus);
            RSErrorCreatingSession = Load(ErrorCreatingSession);
            // The PermissionDenied text is assigned here, after RSErrorCreatingSession, even
            // though its key is declared second. Moving this line would change nothing, since no
            // assignment reads another field.
            RSPermissionDEnied = Load(PermissionDenied);
            RSUnknowBrowser = Load(UnknowBrowser);
            RSIE = Load(IE);
            RSNS6Gecko = Load(NS6Gecko);
            RSNS7Gecko = Load(NS7Gecko);
            // Safari loads between NS7Gecko and Opera here, matching the field declarations rather
            // than the key order, where Safari follows XHTMLMPTest.
            RSSafari = Load(Safari);
            RSOpera = Load(Opera);
            RSNS4 = Load(NS4);
            RSOther = Load(Other);
            RSHTML32Test = Load(HTML32Test);
            RSWMLTest = Load(WMLTest);
            RSWAP = Load(WAP);
            RSXHTMLMPTest = Load(XHTMLMPTest);
            RSUnrecognizable = Load(Unrecognizable);
            RSNoCookieSupport = Load(NoCookieSupport);
            RSCantFindInternalFile = Load(CantFindInternalFile);
            RSExecuteError = Load(ExecuteError);
            RSIWVersion = Load(IWVersion);
            RSHTTPPort = Load(HTTPPort);
            RSHTTPSPort = Load(HTTPSPort);
            RSBindError = Load(BindError);
            RSLicenseNumber = Load(LicenseNumber);
            RSbtnNameFirst = Load(btnNameFirst);
            RSbtnNamePrior = Load(btnNamePrior);
            RSbtnNameNext = Load(btnNameNext);
            RSbtnNameLast = Load(btnNameLast);
            RSbtnNameInsert = Load(btnNameInsert);
            RSbtnNameDelete = Load(btnNameDelete);
            RSbtnNameEdit = Load(btnNameEdit);
            RSbtnNamePost = Load(btnNamePost);
            RSbtnNameCancel = Load(btnNameCancel);
            RSbtnNameRefresh = Load(btnNameRefresh);
            RSUnsupportedFieldType = Load(UnsupportedFieldType);
            RSNoRefereshWhileInEdit = Load(NoRefereshWhileInEdit);
            RSInvalidResponse = Load(InvalidResponse);
            RSDeleteMessage = Load(DeleteMessage);
            RSUpdateMessage = Load(UpdateMessage);
            RSCancelMessage = Load(CancelMessage);
            RSInvalidSessionTimeout = Load(InvalidSessionTimeout);
            RSEmptyWorkAreaPath = Load(EmptyWorkAreaPath);
            RSFormPreviewError = Load(FormPreviewError);
            RSHTMLEditorError = Load(HTMLEditorError);
            RSIE55OrLater = Load(IE55OrLater);
            RSScriptEditorCaption = Load(ScriptEditorCaption);
            RSScriptEditorEvent = Load(ScriptEditorEvent);
            RSScriptEditorCode = Load(ScriptEditorCode);
            RSOKButton = Load(OKButton);
            RSCancelButton = Load(CancelButton);
            RSApplyButton = Load(ApplyButton);
            RSNewRoot = Load(NewRoot);
            RSNewItem = Load(NewItem);
            RSDeleteItem = Load(DeleteItem);
            RSEditCaption = Load(EditCaption);
            RSMsgDeleteItem = Load(MsgDeleteItem);
            RSApacheDSOError = Load(ApacheDSOError);
            RSISAPIError = Load(ISAPIError);
            RSStandaloneError = Load(StandaloneError);
            RSAuthFailed = Load(AuthFailed);
            RSToolBarError = Load(ToolBarError);
            RSRedirecting = Load(Redirecting);
            RSCanUseIWControlOnVCLForm = Load(CanUseIWControlOnVCLForm);
            // The target fields drop the No that both key names on these two lines start with.
            RS4On32Form = Load(No4On32Form);
            RS32On4Form = Load(No32On4Form);
            RSDublicateEventHandler = Load(DublicateEventHandler);
            RSMetaFileNotSupported = Load(MetaFileNotSupported);
            RSLoadImageError = Load(LoadImageError);
            RSUnrecognizedCommand = Load(UnrecognizedCommand);
            RSLayoutMgrNeeded32 = Load(LayoutMgrNeeded32);
            RSLogExecute = Load(LogExecute);
            RSLogCacheFile = Load(LogCacheFile);
            RSLogInternalGraphic = Load(LogInternalGraphic);
            RSLogJavaScript = Load(LogJavaScript);
            RSLogNewSession = Load(LogNewSession);
            RSLogExternalFile = Load(LogExternalFile);
            RSLogExplicitStop = Load(LogExplicitStop);
            RSLogUnrecognizedCommand = Load(LogUnrecognizedCommand);
            RSLogActiveSessions = Load(LogActiveSessions);
            RSClearSessionsCaption = Load(ClearSessionsCaption);
            RSClearSessionsHint = Load(ClearSessionsHint);
            RSCopyClipboardCaption = Load(CopyClipboardCaption);
            RSCopyClipboardHint = Load(CopyClipboardHint);
            RSShowDebugInfoCaption = Load(ShowDebugInfoCaption);
            RSShowDebugInfoHint = Load(ShowDebugInfoHint);
            RSExitCaption = Load(ExitCaption);
            RSExitHint = Load(ExitHint);
            RSExecuteCaption = Load(ExecuteCaption);
            RSExecuteHint = Load(ExecuteHint);
            RSExecuteDefaultCaption = Load(ExecuteDefaultCaption);
            RSExecuteDefaultHint = Load(ExecuteDefaultHint);
            RSExecuteIECaption = Load(ExecuteIECaption);
            RSExecuteIEHint = Load(ExecuteIEHint);
            RSExecuteMozillaCaption = Load(ExecuteMozillaCaption);
            RSExecuteMozillaHint = Load(ExecuteMozillaHint);
            RSExecuteFirefoxCaption = Load(ExecuteFirefoxCaption);
            RSExecuteFirefoxHint = Load(ExecuteFirefoxHint);
            RSExecuteNS6Caption = Load(ExecuteNS6Caption);
            RSExecuteNS6Hint = Load(ExecuteNS6Hint);
            RSExecuteOperaCaption = Load(ExecuteOperaCaption);
            RSExecuteOperaHint = Load(ExecuteOperaHint);
            RSUseSSLCaption = Load(UseSSLCaption);
            RSUseSSLHint = Load(UseSSLHint);
            RSParamCaption = Load(ParamCaption);
            RSParamHint = Load(ParamHint);
            RSAboutCaption = Load(AboutCaption);
            RSAboutHint = Load(AboutHint);
            RSFileMenuCaption = Load(FileMenuCaption);
            RSRunMenuCaption = Load(RunMenuCaption);
            RSSelectBrowserCaption = Load(SelectBrowserCaption);
            RSHelpCaption = Load(HelpCaption);
            RSToolBarCaption = Load(ToolBarCaption);
            RSUseParamQueryTitle = Load(UseParamQueryTitle);
            RSUseParamQueryPrompt = Load(UseParamQueryPrompt);
            RSCanSetControlToSelf = Load(CanSetControlToSelf);
            RSSelectionRequired = Load(SelectionRequired);
            RSConnectionSpeedCaption = Load(ConnectionSpeedCaption);
            RSIncorrectSpeed = Load(IncorrectSpeed);
            RSSimulSpeed = Load(SimulSpeed);
            RSConnectionSpeed = Load(ConnectionSpeed);
            // RSPleaseWait is filled here, far from the caption fields its key is declared with.
            // No earlier statement in this method reads it.
            RSPleaseWait = Load(PleaseWait);
            RSZLibNotFound = Load(ZLibNotFound);
            RSWrongZLibVer = Load(WrongZLibVer);
            RSToday = Load(Today);
            RSPrevious = Load(Previous);
            RSNext = Load(Next);
            rsEditHTML = Load(EditHTML);
            rsPreviewHTML = Load(PreviewHTML);
            // These two Log fields, and RSLogTotalBytes and RSLogCSSRequest below, are assigned
            // after the date and editor fields rather than with the other Log entries above.
            RSLogResizeCommand = Load(LogResizeCommand);
            RSLogUpdateCommand = Load(LogUpdateCommand);
            RSInvalidTimeEditFormat = Load(InvalidTimeEditFormat);
            RSMissingContainerOnFrame = Load(MissingContainerOnFrame);
            RSLogTotalBytes = Load(LogTotalBytes);
            RSLogCSSRequest = Load(LogCSSRequest);
            RSExceptionSessionExpired = Load(ExceptionSessionExpired);
            RSExceptionOther = Load(ExceptionOther);
            RSTrappedException = Load(TrappedException);
            // The final assignment. Once it returns, each field listed in this method holds the
            // value Load produced for its key.
            RSDoodle = Load(Doodle);
        }
    }
}
