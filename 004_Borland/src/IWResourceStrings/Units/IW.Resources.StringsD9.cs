using IWResourceStrings.Units;
using Borland.Vcl;
namespace IWResourceStrings.Units {
  /// <summary>
  /// <para>
  /// <c>IWResourceStrings</c> class provides resource names ("keys") for resource strings and
  /// </para>
  /// <para>
  /// resource strings as public fields for IntraWeb components and applications
  /// </para>
  /// </summary>
  public sealed class IWResourceStrings {
    /// <summary>
    /// Carriage return, line feed
    /// </summary>
    public const string EOL = "\r\n";
    /// <summary>
    /// Translateable resource string for 'RSOK'
    /// </summary>
    public static string RSOK;
    /// <summary>
    /// Translateable resource string for 'RSPermissionDenied'
    /// </summary>
    public static string RSPermissionDEnied;
    /// <summary>
    /// Translateable resource string for 'RSShowMessageNotSupported'
    /// </summary>
    public static string RSShowMessageNotSupported;
    /// <summary>
    /// Translateable resource string for 'RSSecureModeRequired'
    /// </summary>
    public static string RSSecureModeRequired;
    /// <summary>
    /// Translateable resource string for 'RSNonSecureModeRequired'
    /// </summary>
    public static string RSNonSecureModeRequired;
    /// <summary>
    /// Translateable resource string for 'RSAppStartedAndListening'
    /// </summary>
    public static string RSAppStartedAndListening;
    /// <summary>
    /// Translateable resource string for 'RSNotSupportedDuringPartialUpdate'
    /// </summary>
    public static string RSNotSupportedDuringPartialUpdate;
    /// <summary>
    /// Translateable resource string for 'RSWebApplicationRequiered'
    /// </summary>
    public static string RSWebApplicationRequiered;
    /// <summary>
    /// Translateable resource string for 'RSOptionsMenuCaption'
    /// </summary>
    public static string RSOptionsMenuCaption;
    /// <summary>
    /// Translateable resource string for 'RSDeviceSimulationMenuCaption'
    /// </summary>
    public static string RSDeviceSimulationMenuCaption;
    /// <summary>
    /// Translateable resource string for 'RSHTML32Caption'
    /// </summary>
    public static string RSHTML32Caption;
    /// <summary>
    /// Translateable resource string for 'RSWMLCaption'
    /// </summary>
    public static string RSWMLCaption;
    /// <summary>
    /// Translateable resource string for 'RSXHTMLMPCaption'
    /// </summary>
    public static string RSXHTMLMPCaption;
    /// <summary>
    /// Translateable resource string for 'RSWMLHint'
    /// </summary>
    public static string RSWMLHint;
    /// <summary>
    /// Translateable resource string for 'RSXHTMLMPHint'
    /// </summary>
    public static string RSXHTMLMPHint;
    /// <summary>
    /// Translateable resource string for 'RSHTML32Hint'
    /// </summary>
    public static string RSHTML32Hint;
    /// <summary>
    /// Translateable resource string for 'RSUnknownClientType'
    /// </summary>
    public static string RSUnknownClientType;
    /// <summary>
    /// Translateable resource string for 'RSCannotShowNonAppForms'
    /// </summary>
    public static string RSCannotShowNonAppForms;
    /// <summary>
    /// Translateable resource string for 'RSCannotHideNonAppForms'
    /// </summary>
    public static string RSCannotHideNonAppForms;
    /// <summary>
    /// Translateable resource string for 'RSCannotReleaseNonAppForms'
    /// </summary>
    public static string RSCannotReleaseNonAppForms;
    /// <summary>
    /// Translateable resource string for 'RSUnknownBrowserType'
    /// </summary>
    public static string RSUnknownBrowserType;
    /// <summary>
    /// Translateable resource string for 'RSMustBeAppForm'
    /// </summary>
    public static string RSMustBeAppForm;
    /// <summary>
    /// Translateable resource string for 'RSWrongIPForSession'
    /// </summary>
    public static string RSWrongIPForSession;
    /// <summary>
    /// Translateable resource string for 'RSWrongBrowserForSession'
    /// </summary>
    public static string RSWrongBrowserForSession;
    /// <summary>
    /// Translateable resource string for 'RSWrongSubnetForSession'
    /// </summary>
    public static string RSWrongSubnetForSession;
    /// <summary>
    /// Translateable resource string for 'RSClientSideInEnterprise'
    /// </summary>
    public static string RSClientSideInEnterprise;
    /// <summary>
    /// Translateable resource string for 'RSValidationRequeredField'
    /// </summary>
    public static string RSValidationRequeredField;
    /// <summary>
    /// Translateable resource string for 'RSInvalidComponentName'
    /// </summary>
    public static string RSInvalidComponentName;
    /// <summary>
    /// Translateable resource string for 'RSDroppedConnection'
    /// </summary>
    public static string RSDroppedConnection;
    /// <summary>
    /// Translateable resource string for 'RSNotFound'
    /// </summary>
    public static string RSNotFound;
    /// <summary>
    /// Translateable resource string for 'RSNoSubmitComponent'
    /// </summary>
    public static string RSNoSubmitComponent;
    /// <summary>
    /// Translateable resource string for 'RSNoSubmitHandler'
    /// </summary>
    public static string RSNoSubmitHandler;
    /// <summary>
    /// Translateable resource string for 'RSInvalidFunction'
    /// </summary>
    public static string RSInvalidFunction;
    /// <summary>
    /// Translateable resource string for 'RSInvalidHeight'
    /// </summary>
    public static string RSInvalidHeight;
    /// <summary>
    /// Translateable resource string for 'RSInvalidWidth'
    /// </summary>
    public static string RSInvalidWidth;
    /// <summary>
    /// Translateable resource string for 'RSIndexOutOfBounds'
    /// </summary>
    public static string RSIndexOutOfBounds;
    /// <summary>
    /// Translateable resource string for 'RSNoServerController'
    /// </summary>
    public static string RSNoServerController;
    /// <summary>
    /// Translateable resource string for 'RSSessionNotFound'
    /// </summary>
    public static string RSSessionNotFound;
    /// <summary>
    /// Translateable resource string for 'RSSessionAlreadyLocked'
    /// </summary>
    public static string RSSessionAlreadyLocked;
    /// <summary>
    /// Translateable resource string for 'RSNotForThisProcess'
    /// </summary>
    public static string RSNotForThisProcess;
    /// <summary>
    /// Translateable resource string for 'RSRefreshWarning'
    /// </summary>
    public static string RSRefreshWarning;
    /// <summary>
    /// Translateable resource string for 'RSResourceNotFound'
    /// </summary>
    public static string RSResourceNotFound;
    /// <summary>
    /// Translateable resource string for 'RSNoMainForm'
    /// </summary>
    public static string RSNoMainForm;
    /// <summary>
    /// Translateable resource string for 'RSDeviceNotSupported'
    /// </summary>
    public static string RSDeviceNotSupported;
    /// <summary>
    /// Translateable resource string for 'RSNoServerControllerClass'
    /// </summary>
    public static string RSNoServerControllerClass;
    /// <summary>
    /// Translateable resource string for 'RSIWInitMissing'
    /// </summary>
    public static string RSIWInitMissing;
    /// <summary>
    /// Translateable resource string for 'RSUnknownSessionMethod'
    /// </summary>
    public static string RSUnknownSessionMethod;
    /// <summary>
    /// Translateable resource string for 'RSInvalidBrowser'
    /// </summary>
    public static string RSInvalidBrowser;
    /// <summary>
    /// Translateable resource string for 'RSMessageDialog'
    /// </summary>
    public static string RSMessageDialog;
    /// <summary>
    /// Translateable resource string for 'RSColorRed'
    /// </summary>
    public static string RSColorRed;
    /// <summary>
    /// Translateable resource string for 'RSColorBlue'
    /// </summary>
    public static string RSColorBlue;
    /// <summary>
    /// Translateable resource string for 'RSColorGreen'
    /// </summary>
    public static string RSColorGreen;
    /// <summary>
    /// Translateable resource string for 'RSColorYellow'
    /// </summary>
    public static string RSColorYellow;
    /// <summary>
    /// Translateable resource string for 'RSColorBrown'
    /// </summary>
    public static string RSColorBrown;
    /// <summary>
    /// Translateable resource string for 'RSTextError'
    /// </summary>
    public static string RSTextError;
    /// <summary>
    /// Translateable resource string for 'RSCannotReceiveFocus'
    /// </summary>
    public static string RSCannotReceiveFocus;
    /// <summary>
    /// Translateable resource string for 'RSErrorCreatingSession'
    /// </summary>
    public static string RSErrorCreatingSession;
    /// <summary>
    /// Translateable resource string for 'RSUnknowBrowser'
    /// </summary>
    public static string RSUnknowBrowser;
    /// <summary>
    /// Translateable resource string for 'RSIE'
    /// </summary>
    public static string RSIE;
    /// <summary>
    /// Translateable resource string for 'RSNS6Gecko'
    /// </summary>
    public static string RSNS6Gecko;
    /// <summary>
    /// Translateable resource string for 'RSNS7Gecko'
    /// </summary>
    public static string RSNS7Gecko;
    /// <summary>
    /// Translateable resource string for 'RSSafari'
    /// </summary>
    public static string RSSafari;
    /// <summary>
    /// Translateable resource string for 'RSOpera'
    /// </summary>
    public static string RSOpera;
    /// <summary>
    /// Translateable resource string for 'RSNS4'
    /// </summary>
    public static string RSNS4;
    /// <summary>
    /// Translateable resource string for 'RSOther'
    /// </summary>
    public static string RSOther;
    /// <summary>
    /// Translateable resource string for 'RSHTML32Test'
    /// </summary>
    public static string RSHTML32Test;
    /// <summary>
    /// Translateable resource string for 'RSWMLTest'
    /// </summary>
    public static string RSWMLTest;
    /// <summary>
    /// Translateable resource string for 'RSWAP'
    /// </summary>
    public static string RSWAP;
    /// <summary>
    /// Translateable resource string for 'RSXHTMLMPTest'
    /// </summary>
    public static string RSXHTMLMPTest;
    /// <summary>
    /// Translateable resource string for 'RSUnrecognizable'
    /// </summary>
    public static string RSUnrecognizable;
    /// <summary>
    /// Translateable resource string for 'RSNoCookieSupport'
    /// </summary>
    public static string RSNoCookieSupport;
    /// <summary>
    /// Translateable resource string for 'RSNoJSSupport'
    /// </summary>
    public static string RSNoJSSupport;
    /// <summary>
    /// Translateable resource string for 'RSCantFindInternalFile'
    /// </summary>
    public static string RSCantFindInternalFile;
    /// <summary>
    /// Translateable resource string for 'RSExecuteError'
    /// </summary>
    public static string RSExecuteError;
    /// <summary>
    /// Translateable resource string for 'RSIWVersion'
    /// </summary>
    public static string RSIWVersion;
    /// <summary>
    /// Translateable resource string for 'RSHTTPPort'
    /// </summary>
    public static string RSHTTPPort;
    /// <summary>
    /// Translateable resource string for 'RSHTTPSPort'
    /// </summary>
    public static string RSHTTPSPort;
    /// <summary>
    /// Translateable resource string for 'RSBindError'
    /// </summary>
    public static string RSBindError;
    /// <summary>
    /// Translateable resource string for 'RSLicenseNumber'
    /// </summary>
    public static string RSLicenseNumber;
    /// <summary>
    /// Translateable resource string for 'RSbtnNameFirst'
    /// </summary>
    public static string RSbtnNameFirst;
    /// <summary>
    /// Translateable resource string for 'RSbtnNamePrior'
    /// </summary>
    public static string RSbtnNamePrior;
    /// <summary>
    /// Translateable resource string for 'RSbtnNameNext'
    /// </summary>
    public static string RSbtnNameNext;
    /// <summary>
    /// Translateable resource string for 'RSbtnNameLast'
    /// </summary>
    public static string RSbtnNameLast;
    /// <summary>
    /// Translateable resource string for 'RSbtnNameInsert'
    /// </summary>
    public static string RSbtnNameInsert;
    /// <summary>
    /// Translateable resource string for 'RSbtnNameDelete'
    /// </summary>
    public static string RSbtnNameDelete;
    /// <summary>
    /// Translateable resource string for 'RSbtnNameEdit'
    /// </summary>
    public static string RSbtnNameEdit;
    /// <summary>
    /// Translateable resource string for 'RSbtnNamePost'
    /// </summary>
    public static string RSbtnNamePost;
    /// <summary>
    /// Translateable resource string for 'RSbtnNameCancel'
    /// </summary>
    public static string RSbtnNameCancel;
    /// <summary>
    /// Translateable resource string for 'RSbtnNameRefresh'
    /// </summary>
    public static string RSbtnNameRefresh;
    /// <summary>
    /// Translateable resource string for 'RSUnsupportedFieldType'
    /// </summary>
    public static string RSUnsupportedFieldType;
    /// <summary>
    /// Translateable resource string for 'RSNoRefereshWhileInEdit'
    /// </summary>
    public static string RSNoRefereshWhileInEdit;
    /// <summary>
    /// Translateable resource string for 'RSInvalidResponse'
    /// </summary>
    public static string RSInvalidResponse;
    /// <summary>
    /// Translateable resource string for 'RSDeleteMessage'
    /// </summary>
    public static string RSDeleteMessage;
    /// <summary>
    /// Translateable resource string for 'RSUpdateMessage'
    /// </summary>
    public static string RSUpdateMessage;
    /// <summary>
    /// Translateable resource string for 'RSCancelMessage'
    /// </summary>
    public static string RSCancelMessage;
    /// <summary>
    /// Translateable resource string for 'RSInvalidSessionTimeout'
    /// </summary>
    public static string RSInvalidSessionTimeout;
    /// <summary>
    /// Translateable resource string for 'RSEmptyWorkAreaPath'
    /// </summary>
    public static string RSEmptyWorkAreaPath;
    /// <summary>
    /// Translateable resource string for 'RSFormPreviewError'
    /// </summary>
    public static string RSFormPreviewError;
    /// <summary>
    /// Translateable resource string for 'RSHTMLEditorError'
    /// </summary>
    public static string RSHTMLEditorError;
    /// <summary>
    /// Translateable resource string for 'RSIE55OrLater'
    /// </summary>
    public static string RSIE55OrLater;
    /// <summary>
    /// Translateable resource string for 'RSScriptEditorCaption'
    /// </summary>
    public static string RSScriptEditorCaption;
    /// <summary>
    /// Translateable resource string for 'RSScriptEditorEvent'
    /// </summary>
    public static string RSScriptEditorEvent;
    /// <summary>
    /// Translateable resource string for 'RSScriptEditorCode'
    /// </summary>
    public static string RSScriptEditorCode;
    /// <summary>
    /// Translateable resource string for 'RSOKButton'
    /// </summary>
    public static string RSOKButton;
    /// <summary>
    /// Translateable resource string for 'RSCancelButton'
    /// </summary>
    public static string RSCancelButton;
    /// <summary>
    /// Translateable resource string for 'RSApplyButton'
    /// </summary>
    public static string RSApplyButton;
    /// <summary>
    /// Translateable resource string for 'RSNewRoot'
    /// </summary>
    public static string RSNewRoot;
    /// <summary>
    /// Translateable resource string for 'RSNewItem'
    /// </summary>
    public static string RSNewItem;
    /// <summary>
    /// Translateable resource string for 'RSDeleteItem'
    /// </summary>
    public static string RSDeleteItem;
    /// <summary>
    /// Translateable resource string for 'RSEditCaption'
    /// </summary>
    public static string RSEditCaption;
    /// <summary>
    /// Translateable resource string for 'RSMsgDeleteItem'
    /// </summary>
    public static string RSMsgDeleteItem;
    /// <summary>
    /// Translateable resource string for 'RSApacheDSOError'
    /// </summary>
    public static string RSApacheDSOError;
    /// <summary>
    /// Translateable resource string for 'RSISAPIError'
    /// </summary>
    public static string RSISAPIError;
    /// <summary>
    /// Translateable resource string for 'RSStandaloneError'
    /// </summary>
    public static string RSStandaloneError;
    /// <summary>
    /// Translateable resource string for 'RSAuthFailed'
    /// </summary>
    public static string RSAuthFailed;
    /// <summary>
    /// Translateable resource string for 'RSToolBarError'
    /// </summary>
    public static string RSToolBarError;
    /// <summary>
    /// Translateable resource string for 'RSRedirecting'
    /// </summary>
    public static string RSRedirecting;
    /// <summary>
    /// Translateable resource string for 'RSCanUseIWControlOnVCLForm'
    /// </summary>
    public static string RSCanUseIWControlOnVCLForm;
    /// <summary>
    /// Translateable resource string for 'RS4On32Form'
    /// </summary>
    public static string RS4On32Form;
    /// <summary>
    /// Translateable resource string for 'RS32On4Form'
    /// </summary>
    public static string RS32On4Form;
    /// <summary>
    /// Translateable resource string for 'RSDublicateEventHandler'
    /// </summary>
    public static string RSDublicateEventHandler;
    /// <summary>
    /// Translateable resource string for 'RSMetaFileNotSupported'
    /// </summary>
    public static string RSMetaFileNotSupported;
    /// <summary>
    /// Translateable resource string for 'RSLoadImageError'
    /// </summary>
    public static string RSLoadImageError;
    /// <summary>
    /// Translateable resource string for 'RSUnrecognizedCommand'
    /// </summary>
    public static string RSUnrecognizedCommand;
    /// <summary>
    /// Translateable resource string for 'RSLayoutMgrNeeded32'
    /// </summary>
    public static string RSLayoutMgrNeeded32;
    /// <summary>
    /// Translateable resource string for 'RSLogExecute'
    /// </summary>
    public static string RSLogExecute;
    /// <summary>
    /// Translateable resource string for 'RSLogCacheFile'
    /// </summary>
    public static string RSLogCacheFile;
    /// <summary>
    /// Translateable resource string for 'RSLogInternalGraphic'
    /// </summary>
    public static string RSLogInternalGraphic;
    /// <summary>
    /// Translateable resource string for 'RSLogJavaScript'
    /// </summary>
    public static string RSLogJavaScript;
    /// <summary>
    /// Translateable resource string for 'RSLogNewSession'
    /// </summary>
    public static string RSLogNewSession;
    /// <summary>
    /// Translateable resource string for 'RSLogExternalFile'
    /// </summary>
    public static string RSLogExternalFile;
    /// <summary>
    /// Translateable resource string for 'RSLogExplicitStop'
    /// </summary>
    public static string RSLogExplicitStop;
    /// <summary>
    /// Translateable resource string for 'RSLogUnrecognizedCommand'
    /// </summary>
    public static string RSLogUnrecognizedCommand;
    /// <summary>
    /// Translateable resource string for 'RSLogActiveSessions'
    /// </summary>
    public static string RSLogActiveSessions;
    /// <summary>
    /// Translateable resource string for 'RSClearSessionsCaption'
    /// </summary>
    public static string RSClearSessionsCaption;
    /// <summary>
    /// Translateable resource string for 'RSClearSessionsHint'
    /// </summary>
    public static string RSClearSessionsHint;
    /// <summary>
    /// Translateable resource string for 'RSCopyClipboardCaption'
    /// </summary>
    public static string RSCopyClipboardCaption;
    /// <summary>
    /// Translateable resource string for 'RSCopyClipboardHint'
    /// </summary>
    public static string RSCopyClipboardHint;
    /// <summary>
    /// Translateable resource string for 'RSShowDebugInfoCaption'
    /// </summary>
    public static string RSShowDebugInfoCaption;
    /// <summary>
    /// Translateable resource string for 'RSShowDebugInfoHint'
    /// </summary>
    public static string RSShowDebugInfoHint;
    /// <summary>
    /// Translateable resource string for 'RSExitCaption'
    /// </summary>
    public static string RSExitCaption;
    /// <summary>
    /// Translateable resource string for 'RSExitHint'
    /// </summary>
    public static string RSExitHint;
    /// <summary>
    /// Translateable resource string for 'RSExecuteCaption'
    /// </summary>
    public static string RSExecuteCaption;
    /// <summary>
    /// Translateable resource string for 'RSExecuteHint'
    /// </summary>
    public static string RSExecuteHint;
    /// <summary>
    /// Translateable resource string for 'RSExecuteDefaultCaption'
    /// </summary>
    public static string RSExecuteDefaultCaption;
    /// <summary>
    /// Translateable resource string for 'RSExecuteDefaultHint'
    /// </summary>
    public static string RSExecuteDefaultHint;
    /// <summary>
    /// Translateable resource string for 'RSExecuteIECaption'
    /// </summary>
    public static string RSExecuteIECaption;
    /// <summary>
    /// Translateable resource string for 'RSExecuteIEHint'
    /// </summary>
    public static string RSExecuteIEHint;
    /// <summary>
    /// Translateable resource string for 'RSExecuteMozillaCaption'
    /// </summary>
    public static string RSExecuteMozillaCaption;
    /// <summary>
    /// Translateable resource string for 'RSExecuteMozillaHint'
    /// </summary>
    public static string RSExecuteMozillaHint;
    /// <summary>
    /// Translateable resource string for 'RSExecuteFirefoxCaption'
    /// </summary>
    public static string RSExecuteFirefoxCaption;
    /// <summary>
    /// Translateable resource string for 'RSExecuteFirefoxHint'
    /// </summary>
    public static string RSExecuteFirefoxHint;
    /// <summary>
    /// Translateable resource string for 'RSExecuteNS6Caption'
    /// </summary>
    public static string RSExecuteNS6Caption;
    /// <summary>
    /// Translateable resource string for 'RSExecuteNS6Hint'
    /// </summary>
    public static string RSExecuteNS6Hint;
    /// <summary>
    /// Translateable resource string for 'RSExecuteOperaCaption'
    /// </summary>
    public static string RSExecuteOperaCaption;
    /// <summary>
    /// Translateable resource string for 'RSExecuteOperaHint'
    /// </summary>
    public static string RSExecuteOperaHint;
    /// <summary>
    /// Translateable resource string for 'RSUseSSLCaption'
    /// </summary>
    public static string RSUseSSLCaption;
    /// <summary>
    /// Translateable resource string for 'RSUseSSLHint'
    /// </summary>
    public static string RSUseSSLHint;
    /// <summary>
    /// Translateable resource string for 'RSParamCaption'
    /// </summary>
    public static string RSParamCaption;
    /// <summary>
    /// Translateable resource string for 'RSParamHint'
    /// </summary>
    public static string RSParamHint;
    /// <summary>
    /// Translateable resource string for 'RSAboutCaption'
    /// </summary>
    public static string RSAboutCaption;
    /// <summary>
    /// Translateable resource string for 'RSAboutHint'
    /// </summary>
    public static string RSAboutHint;
    /// <summary>
    /// Translateable resource string for 'RSFileMenuCaption'
    /// </summary>
    public static string RSFileMenuCaption;
    /// <summary>
    /// Translateable resource string for 'RSRunMenuCaption'
    /// </summary>
    public static string RSRunMenuCaption;
    /// <summary>
    /// Translateable resource string for 'RSSelectBrowserCaption'
    /// </summary>
    public static string RSSelectBrowserCaption;
    /// <summary>
    /// Translateable resource string for 'RSHelpCaption'
    /// </summary>
    public static string RSHelpCaption;
    /// <summary>
    /// Translateable resource string for 'RSToolBarCaption'
    /// </summary>
    public static string RSToolBarCaption;
    /// <summary>
    /// Translateable resource string for 'RSUseParamQueryTitle'
    /// </summary>
    public static string RSUseParamQueryTitle;
    /// <summary>
    /// Translateable resource string for 'RSUseParamQueryPrompt'
    /// </summary>
    public static string RSUseParamQueryPrompt;
    /// <summary>
    /// Translateable resource string for 'RSCanSetControlToSelf'
    /// </summary>
    public static string RSCanSetControlToSelf;
    /// <summary>
    /// Translateable resource string for 'RSSelectionRequired'
    /// </summary>
    public static string RSSelectionRequired;
    /// <summary>
    /// Translateable resource string for 'RSConnectionSpeedCaption'
    /// </summary>
    public static string RSConnectionSpeedCaption;
    /// <summary>
    /// Translateable resource string for 'RSIncorrectSpeed'
    /// </summary>
    public static string RSIncorrectSpeed;
    /// <summary>
    /// Translateable resource string for 'RSSimulSpeed'
    /// </summary>
    public static string RSSimulSpeed;
    /// <summary>
    /// Translateable resource string for 'RSConnectionSpeed'
    /// </summary>
    public static string RSConnectionSpeed;
    /// <summary>
    /// Translateable resource string for 'RSPleaseWait'
    /// </summary>
    public static string RSPleaseWait;
    /// <summary>
    /// Translateable resource string for 'RSZLibNotFound'
    /// </summary>
    public static string RSZLibNotFound;
    /// <summary>
    /// Translateable resource string for 'RSWrongZLibVer'
    /// </summary>
    public static string RSWrongZLibVer;
    /// <summary>
    /// Translateable resource string for 'RSToday'
    /// </summary>
    public static string RSToday;
    /// <summary>
    /// Translateable resource string for 'RSPrevious'
    /// </summary>
    public static string RSPrevious;
    /// <summary>
    /// Translateable resource string for 'RSNext'
    /// </summary>
    public static string RSNext;
    /// <summary>
    /// Translateable resource string for 'rsEditHTML'
    /// </summary>
    public static string rsEditHTML;
    /// <summary>
    /// Translateable resource string for 'rsPreviewHTML'
    /// </summary>
    public static string rsPreviewHTML;
    /// <summary>
    /// Translateable resource string for 'RSLogResizeCommand'
    /// </summary>
    public static string RSLogResizeCommand;
    /// <summary>
    /// Translateable resource string for 'RSLogUpdateCommand'
    /// </summary>
    public static string RSLogUpdateCommand;
    /// <summary>
    /// Translateable resource string for 'RSInvalidTimeEditFormat'
    /// </summary>
    public static string RSInvalidTimeEditFormat;
    /// <summary>
    /// Translateable resource string for 'RSMissingContainerOnFrame'
    /// </summary>
    public static string RSMissingContainerOnFrame;
    /// <summary>
    /// Translateable resource string for 'RSLogTotalBytes'
    /// </summary>
    public static string RSLogTotalBytes;
    /// <summary>
    /// Translateable resource string for 'RSLogCSSRequest'
    /// </summary>
    public static string RSLogCSSRequest;
    /// <summary>
    /// Translateable resource string for 'RSExceptionSessionExpired'
    /// </summary>
    public static string RSExceptionSessionExpired;
    /// <summary>
    /// Translateable resource string for 'RSExceptionOther'
    /// </summary>
    public static string RSExceptionOther;
    /// <summary>
    /// Translateable resource string for 'RSTrappedException'
    /// </summary>
    public static string RSTrappedException;
    /// <summary>
    /// Translateable resource string for 'RSDoodle'
    /// </summary>
    public static string RSDoodle;
    /// <summary>
    /// Translateable resource string for 'RSOK'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Ok = "IWResourceStrings:Ok";
    /// <summary>
    /// Translateable resource string for 'RSPermissionDEnied'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string PermissionDenied = "IWResourceStrings:PermissionDenied";
    /// <summary>
    /// Translateable resource string for 'RSShowMessageNotSupported'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ShowMessageNotSupported = "IWResourceStrings:ShowMessageNotSupported";
    /// <summary>
    /// Translateable resource string for 'RSSecureModeRequired'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string SecureModeRequired = "IWResourceStrings:SecureModeRequired";
    /// <summary>
    /// Translateable resource string for 'RSNonSecureModeRequired'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NonSecureModeRequired = "IWResourceStrings:NonSecureModeRequired";
    /// <summary>
    /// Translateable resource string for 'RSAppStartedAndListening'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string AppStartedAndListening = "IWResourceStrings:AppStartedAndListening";
    /// <summary>
    /// Translateable resource string for 'RSNotSupportedDuringPartialUpdate'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NotSupportedDuringPartialUpdate = "IWResourceStrings:NotSupportedDuringPartialUpdate";
    /// <summary>
    /// Translateable resource string for 'RSWebApplicationRequiered'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WebApplicationRequiered = "IWResourceStrings:WebApplicationRequiered";
    /// <summary>
    /// Translateable resource string for 'RSOptionsMenuCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string OptionsMenuCaption = "IWResourceStrings:OptionsMenuCaption";
    /// <summary>
    /// Translateable resource string for 'RSDeviceSimulationMenuCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string DeviceSimulationMenuCaption = "IWResourceStrings:DeviceSimulationMenuCaption";
    /// <summary>
    /// Translateable resource string for 'RSHTML32Caption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string HTML32Caption = "IWResourceStrings:HTML32Caption";
    /// <summary>
    /// Translateable resource string for 'RSWMLCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WMLCaption = "IWResourceStrings:WMLCaption";
    /// <summary>
    /// Translateable resource string for 'RSXHTMLMPCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string XHTMLMPCaption = "IWResourceStrings:XHTMLMPCaption";
    /// <summary>
    /// Translateable resource string for 'RSPleaseWait'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string PleaseWait = "IWResourceStrings:PleaseWait";
    /// <summary>
    /// Translateable resource string for 'RSHTML32Hint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string HTML32Hint = "IWResourceStrings:HTML32Hint";
    /// <summary>
    /// Translateable resource string for 'RSWMLHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WMLHint = "IWResourceStrings:WMLHint";
    /// <summary>
    /// Translateable resource string for 'RSXHTMLMPHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string XHTMLMPHint = "IWResourceStrings:XHTMLMPHint";
    /// <summary>
    /// Translateable resource string for 'RSUnknownClientType'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UnknownClientType = "IWResourceStrings:UnknownClientType";
    /// <summary>
    /// Translateable resource string for 'RSCannotShowNonAppForms'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CannotShowNonAppForms = "IWResourceStrings:CannotShowNonAppForms";
    /// <summary>
    /// Translateable resource string for 'RSCannotHideNonAppForms'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CannotHideNonAppForms = "IWResourceStrings:CannotHideNonAppForms";
    /// <summary>
    /// Translateable resource string for 'RSCannotReleaseNonAppForms'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CannotReleaseNonAppForms = "IWResourceStrings:CannotReleaseNonAppForms";
    /// <summary>
    /// Translateable resource string for 'RSUnknownBrowserType'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UnknownBrowserType = "IWResourceStrings:UnknownBrowserType";
    /// <summary>
    /// Translateable resource string for 'RSMustBeAppForm'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string MustBeAppForm = "IWResourceStrings:MustBeAppForm";
    /// <summary>
    /// Translateable resource string for 'RSWrongIPForSession'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WrongIPForSession = "IWResourceStrings:WrongIPForSession";
    /// <summary>
    /// Translateable resource string for 'RSWrongBrowserForSession'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WrongBrowserForSession = "IWResourceStrings:WrongBrowserForSession";
    /// <summary>
    /// Translateable resource string for 'RSWrongSubnetForSession'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WrongSubnetForSession = "IWResourceStrings:WrongSubnetForSession";
    /// <summary>
    /// Translateable resource string for 'RSValidationRequeredField'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ValidationRequeredField = "IWResourceStrings:ValidationRequeredField";
    /// <summary>
    /// Translateable resource string for 'RSSelectionRequired'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string SelectionRequired = "IWResourceStrings:SelectionRequired";
    /// <summary>
    /// Translateable resource string for 'RSInvalidComponentName'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string InvalidComponentName = "IWResourceStrings:InvalidComponentName";
    /// <summary>
    /// Translateable resource string for 'RSDroppedConnection'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string DroppedConnection = "IWResourceStrings:DroppedConnection";
    /// <summary>
    /// Translateable resource string for 'RSNotFound'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NotFound = "IWResourceStrings:NotFound";
    /// <summary>
    /// Translateable resource string for 'RSNoSubmitComponent'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NoSubmitComponent = "IWResourceStrings:NoSubmitComponent";
    /// <summary>
    /// Translateable resource string for 'RSNoSubmitHandler'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NoSubmitHandler = "IWResourceStrings:NoSubmitHandler";
    /// <summary>
    /// Translateable resource string for 'RSInvalidFunction'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string InvalidFunction = "IWResourceStrings:InvalidFunction";
    /// <summary>
    /// Translateable resource string for 'RSInvalidHeight'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string InvalidHeight = "IWResourceStrings:InvalidHeight";
    /// <summary>
    /// Translateable resource string for 'RSInvalidWidth'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string InvalidWidth = "IWResourceStrings:InvalidWidth";
    /// <summary>
    /// Translateable resource string for 'RSIndexOutOfBounds'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string IndexOutOfBounds = "IWResourceStrings:IndexOutOfBounds";
    /// <summary>
    /// Translateable resource string for 'RSNoServerController'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NoServerController = "IWResourceStrings:NoServerController";
    /// <summary>
    /// Translateable resource string for 'RSSessionNotFound'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string SessionNotFound = "IWResourceStrings:SessionNotFound";
    /// <summary>
    /// Translateable resource string for 'RSSessionAlreadyLocked'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string SessionAlreadyLocked = "IWResourceStrings:SessionAlreadyLocked";
    /// <summary>
    /// Translateable resource string for 'RSNotForThisProcess'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NotForThisProcess = "IWResourceStrings:NotForThisProcess";
    /// <summary>
    /// Translateable resource string for 'RSRefreshWarning'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string RefreshWarning = "IWResourceStrings:RefreshWarning";
    /// <summary>
    /// Translateable resource string for 'RSResourceNotFound'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ResourceNotFound = "IWResourceStrings:ResourceNotFound";
    /// <summary>
    /// Translateable resource string for 'RSNoMainForm'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NoMainForm = "IWResourceStrings:NoMainForm";
    /// <summary>
    /// Translateable resource string for 'RSDeviceNotSupported'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string DeviceNotSupported = "IWResourceStrings:DeviceNotSupported";
    /// <summary>
    /// Translateable resource string for 'RSNoServerControllerClass'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NoServerControllerClass = "IWResourceStrings:NoServerControllerClass";
    /// <summary>
    /// Translateable resource string for 'RSIWInitMissing'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string IWInitMissing = "IWResourceStrings:IWInitMissing";
    /// <summary>
    /// Translateable resource string for 'RSUnknownSessionMethod'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UnknownSessionMethod = "IWResourceStrings:UnknownSessionMethod";
    /// <summary>
    /// Translateable resource string for 'RSInvalidBrowser'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string InvalidBrowser = "IWResourceStrings:InvalidBrowser";
    /// <summary>
    /// Translateable resource string for 'RSMessageDialog'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string MessageDialog = "IWResourceStrings:MessageDialog";
    /// <summary>
    /// Translateable resource string for 'RSCannotReceiveFocus'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CannotReceiveFocus = "IWResourceStrings:CannotReceiveFocus";
    /// <summary>
    /// Translateable resource string for 'RSErrorCreatingSession'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ErrorCreatingSession = "IWResourceStrings:ErrorCreatingSession";
    /// <summary>
    /// Translateable resource string for 'RSUnknowBrowser'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UnknowBrowser = "IWResourceStrings:UnknowBrowser";
    /// <summary>
    /// Translateable resource string for 'RSIE'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string IE = "IWResourceStrings:IE";
    /// <summary>
    /// Translateable resource string for 'RSNS6Gecko'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NS6Gecko = "IWResourceStrings:NS6Gecko";
    /// <summary>
    /// Translateable resource string for 'RSNS7Gecko'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NS7Gecko = "IWResourceStrings:NS7Gecko";
    /// <summary>
    /// Translateable resource string for 'RSOpera'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Opera = "IWResourceStrings:Opera";
    /// <summary>
    /// Translateable resource string for 'RSNS4'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NS4 = "IWResourceStrings:NS4";
    /// <summary>
    /// Translateable resource string for 'RSOther'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Other = "IWResourceStrings:Other";
    /// <summary>
    /// Translateable resource string for 'RSHTML32Test'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string HTML32Test = "IWResourceStrings:HTML32Test";
    /// <summary>
    /// Translateable resource string for 'RSWMLTest'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WMLTest = "IWResourceStrings:WMLTest";
    /// <summary>
    /// Translateable resource string for 'RSWAP'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WAP = "IWResourceStrings:WAP";
    /// <summary>
    /// Translateable resource string for 'RSXHTMLMPTest'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string XHTMLMPTest = "IWResourceStrings:XHTMLMPTest";
    /// <summary>
    /// Translateable resource string for 'RSSafari'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Safari = "IWResourceStrings:Safari";
    /// <summary>
    /// Translateable resource string for 'RSUnrecognizable'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Unrecognizable = "IWResourceStrings:Unrecognizable";
    /// <summary>
    /// Translateable resource string for 'RSNoCookieSupport'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NoCookieSupport = "IWResourceStrings:NoCookieSupport";
    /// <summary>
    /// Translateable resource string for 'RSNoJSSupport'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NoJSSupport = "IWResourceStrings:NoJSSupport";
    /// <summary>
    /// Translateable resource string for 'RSCantFindInternalFile'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CantFindInternalFile = "IWResourceStrings:CantFindInternalFile";
    /// <summary>
    /// Translateable resource string for 'RSExecuteError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteError = "IWResourceStrings:ExecuteError";
    /// <summary>
    /// Translateable resource string for 'RSIWVersion'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string IWVersion = "IWResourceStrings:IWVersion";
    /// <summary>
    /// Translateable resource string for 'RSHTTPPort'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string HTTPPort = "IWResourceStrings:HTTPPort";
    /// <summary>
    /// Translateable resource string for 'RSHTTPSPort'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string HTTPSPort = "IWResourceStrings:HTTPSPort";
    /// <summary>
    /// Translateable resource string for 'RSBindError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string BindError = "IWResourceStrings:BindError";
    /// <summary>
    /// Translateable resource string for 'RSLicenseNumber'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LicenseNumber = "IWResourceStrings:LicenseNumber";
    /// <summary>
    /// Translateable resource string for 'RSbtnNameFirst'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNameFirst = "IWResourceStrings:btnNameFirst";
    /// <summary>
    /// Translateable resource string for 'RSbtnNamePrior'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNamePrior = "IWResourceStrings:btnNamePrior";
    /// <summary>
    /// Translateable resource string for 'RSbtnNameNext'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNameNext = "IWResourceStrings:btnNameNext";
    /// <summary>
    /// Translateable resource string for 'RSbtnNameLast'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNameLast = "IWResourceStrings:btnNameLast";
    /// <summary>
    /// Translateable resource string for 'RSbtnNameInsert'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNameInsert = "IWResourceStrings:btnNameInsert";
    /// <summary>
    /// Translateable resource string for 'RSbtnNameDelete'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNameDelete = "IWResourceStrings:btnNameDelete";
    /// <summary>
    /// Translateable resource string for 'RSbtnNameEdit'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNameEdit = "IWResourceStrings:btnNameEdit";
    /// <summary>
    /// Translateable resource string for 'RSbtnNamePost'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNamePost = "IWResourceStrings:btnNamePost";
    /// <summary>
    /// Translateable resource string for 'RSbtnNameCancel'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNameCancel = "IWResourceStrings:btnNameCancel";
    /// <summary>
    /// Translateable resource string for 'RSbtnNameRefresh'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string btnNameRefresh = "IWResourceStrings:btnNameRefresh";
    /// <summary>
    /// Translateable resource string for 'RSUnsupportedFieldType'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UnsupportedFieldType = "IWResourceStrings:UnsupportedFieldType";
    /// <summary>
    /// Translateable resource string for 'RSNoRefereshWhileInEdit'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NoRefereshWhileInEdit = "IWResourceStrings:NoRefereshWhileInEdit";
    /// <summary>
    /// Translateable resource string for 'RSInvalidResponse'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string InvalidResponse = "IWResourceStrings:InvalidResponse";
    /// <summary>
    /// Translateable resource string for 'RSDeleteMessage'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string DeleteMessage = "IWResourceStrings:DeleteMessage";
    /// <summary>
    /// Translateable resource string for 'RSUpdateMessage'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UpdateMessage = "IWResourceStrings:UpdateMessage";
    /// <summary>
    /// Translateable resource string for 'RSCancelMessage'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CancelMessage = "IWResourceStrings:CancelMessage";
    /// <summary>
    /// Translateable resource string for 'RSInvalidSessionTimeout'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string InvalidSessionTimeout = "IWResourceStrings:InvalidSessionTimeout";
    /// <summary>
    /// Translateable resource string for 'RSEmptyWorkAreaPath'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string EmptyWorkAreaPath = "IWResourceStrings:EmptyWorkAreaPath";
    /// <summary>
    /// Translateable resource string for 'RSFormPreviewError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string FormPreviewError = "IWResourceStrings:FormPreviewError";
    /// <summary>
    /// Translateable resource string for 'RSHTMLEditorError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string HTMLEditorError = "IWResourceStrings:HTMLEditorError";
    /// <summary>
    /// Translateable resource string for 'RSIE55OrLater'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string IE55OrLater = "IWResourceStrings:IE55OrLater";
    /// <summary>
    /// Translateable resource string for 'RSScriptEditorCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ScriptEditorCaption = "IWResourceStrings:ScriptEditorCaption";
    /// <summary>
    /// Translateable resource string for 'RSScriptEditorEvent'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ScriptEditorEvent = "IWResourceStrings:ScriptEditorEvent";
    /// <summary>
    /// Translateable resource string for 'RSScriptEditorCode'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ScriptEditorCode = "IWResourceStrings:ScriptEditorCode";
    /// <summary>
    /// Translateable resource string for 'RSOKButton'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string OKButton = "IWResourceStrings:OKButton";
    /// <summary>
    /// Translateable resource string for 'RSCancelButton'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CancelButton = "IWResourceStrings:CancelButton";
    /// <summary>
    /// Translateable resource string for 'RSApplyButton'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ApplyButton = "IWResourceStrings:ApplyButton";
    /// <summary>
    /// Translateable resource string for 'RSNewRoot'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NewRoot = "IWResourceStrings:NewRoot";
    /// <summary>
    /// Translateable resource string for 'RSNewItem'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string NewItem = "IWResourceStrings:NewItem";
    /// <summary>
    /// Translateable resource string for 'RSDeleteItem'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string DeleteItem = "IWResourceStrings:DeleteItem";
    /// <summary>
    /// Translateable resource string for 'RSEditCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string EditCaption = "IWResourceStrings:EditCaption";
    /// <summary>
    /// Translateable resource string for 'RSMsgDeleteItem'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string MsgDeleteItem = "IWResourceStrings:MsgDeleteItem";
    /// <summary>
    /// Translateable resource string for 'RSApacheDSOError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ApacheDSOError = "IWResourceStrings:ApacheDSOError";
    /// <summary>
    /// Translateable resource string for 'RSISAPIError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ISAPIError = "IWResourceStrings:ISAPIError";
    /// <summary>
    /// Translateable resource string for 'RSStandaloneError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string StandaloneError = "IWResourceStrings:StandaloneError";
    /// <summary>
    /// Translateable resource string for 'RSAuthFailed'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string AuthFailed = "IWResourceStrings:AuthFailed";
    /// <summary>
    /// Translateable resource string for 'RSToolBarError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ToolBarError = "IWResourceStrings:ToolBarError";
    /// <summary>
    /// Translateable resource string for 'RSRedirecting'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Redirecting = "IWResourceStrings:Redirecting";
    /// <summary>
    /// Translateable resource string for 'RSCanUseIWControlOnVCLForm'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CanUseIWControlOnVCLForm = "IWResourceStrings:CanUseIWControlOnVCLForm";
    /// <summary>
    /// Translateable resource string for 'RS4On32Form'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string No4On32Form = "IWResourceStrings:No4On32Form";
    /// <summary>
    /// Translateable resource string for 'RS32On4Form'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string No32On4Form = "IWResourceStrings:No32On4Form";
    /// <summary>
    /// Translateable resource string for 'RSDublicateEventHandler'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string DublicateEventHandler = "IWResourceStrings:DublicateEventHandler";
    /// <summary>
    /// Translateable resource string for 'RSMetaFileNotSupported'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string MetaFileNotSupported = "IWResourceStrings:MetaFileNotSupported";
    /// <summary>
    /// Translateable resource string for 'RSLoadImageError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LoadImageError = "IWResourceStrings:LoadImageError";
    /// <summary>
    /// Translateable resource string for 'RSUnrecognizedCommand'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UnrecognizedCommand = "IWResourceStrings:UnrecognizedCommand";
    /// <summary>
    /// Translateable resource string for 'RSLayoutMgrNeeded32'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LayoutMgrNeeded32 = "IWResourceStrings:LayoutMgrNeeded32";
    /// <summary>
    /// Translateable resource string for 'RSLogExecute'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogExecute = "IWResourceStrings:LogExecute";
    /// <summary>
    /// Translateable resource string for 'RSLogCacheFile'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogCacheFile = "IWResourceStrings:LogCacheFile";
    /// <summary>
    /// Translateable resource string for 'RSLogInternalGraphic'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogInternalGraphic = "IWResourceStrings:LogInternalGraphic";
    /// <summary>
    /// Translateable resource string for 'RSLogJavaScript'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogJavaScript = "IWResourceStrings:LogJavaScript";
    /// <summary>
    /// Translateable resource string for 'RSLogNewSession'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogNewSession = "IWResourceStrings:LogNewSession";
    /// <summary>
    /// Translateable resource string for 'RSLogExternalFile'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogExternalFile = "IWResourceStrings:LogExternalFile";
    /// <summary>
    /// Translateable resource string for 'RSLogExplicitStop'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogExplicitStop = "IWResourceStrings:LogExplicitStop";
    /// <summary>
    /// Translateable resource string for 'RSLogUnrecognizedCommand'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogUnrecognizedCommand = "IWResourceStrings:LogUnrecognizedCommand";
    /// <summary>
    /// Translateable resource string for 'RSLogActiveSessions'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogActiveSessions = "IWResourceStrings:LogActiveSessions";
    /// <summary>
    /// Translateable resource string for 'RSClearSessionsCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ClearSessionsCaption = "IWResourceStrings:ClearSessionsCaption";
    /// <summary>
    /// Translateable resource string for 'RSClearSessionsHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ClearSessionsHint = "IWResourceStrings:ClearSessionsHint";
    /// <summary>
    /// Translateable resource string for 'RSCopyClipboardCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CopyClipboardCaption = "IWResourceStrings:CopyClipboardCaption";
    /// <summary>
    /// Translateable resource string for 'RSCopyClipboardHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CopyClipboardHint = "IWResourceStrings:CopyClipboardHint";
    /// <summary>
    /// Translateable resource string for 'RSShowDebugInfoCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ShowDebugInfoCaption = "IWResourceStrings:ShowDebugInfoCaption";
    /// <summary>
    /// Translateable resource string for 'RSShowDebugInfoHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ShowDebugInfoHint = "IWResourceStrings:ShowDebugInfoHint";
    /// <summary>
    /// Translateable resource string for 'RSExitCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExitCaption = "IWResourceStrings:ExitCaption";
    /// <summary>
    /// Translateable resource string for 'RSExitHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExitHint = "IWResourceStrings:ExitHint";
    /// <summary>
    /// Translateable resource string for 'RSExecuteCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteCaption = "IWResourceStrings:ExecuteCaption";
    /// <summary>
    /// Translateable resource string for 'RSExecuteHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteHint = "IWResourceStrings:ExecuteHint";
    /// <summary>
    /// Translateable resource string for 'RSExecuteDefaultCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteDefaultCaption = "IWResourceStrings:ExecuteDefaultCaption";
    /// <summary>
    /// Translateable resource string for 'RSExecuteDefaultHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteDefaultHint = "IWResourceStrings:ExecuteDefaultHint";
    /// <summary>
    /// Translateable resource string for 'RSExecuteIECaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteIECaption = "IWResourceStrings:ExecuteIECaption";
    /// <summary>
    /// Translateable resource string for 'RSExecuteIEHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteIEHint = "IWResourceStrings:ExecuteIEHint";
    /// <summary>
    /// Translateable resource string for 'RSExecuteMozillaCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteMozillaCaption = "IWResourceStrings:ExecuteMozillaCaption";
    /// <summary>
    /// Translateable resource string for 'RSExecuteMozillaHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteMozillaHint = "IWResourceStrings:ExecuteMozillaHint";
    /// <summary>
    /// Translateable resource string for 'RSExecuteFirefoxCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteFirefoxCaption = "IWResourceStrings:ExecuteFirefoxCaption";
    /// <summary>
    /// Translateable resource string for 'RSExecuteFirefoxHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteFirefoxHint = "IWResourceStrings:ExecuteFirefoxHint";
    /// <summary>
    /// Translateable resource string for 'RSExecuteNS6Caption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteNS6Caption = "IWResourceStrings:ExecuteNS6Caption";
    /// <summary>
    /// Translateable resource string for 'RSExecuteNS6Hint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteNS6Hint = "IWResourceStrings:ExecuteNS6Hint";
    /// <summary>
    /// Translateable resource string for 'RSExecuteOperaCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteOperaCaption = "IWResourceStrings:ExecuteOperaCaption";
    /// <summary>
    /// Translateable resource string for 'RSExecuteOperaHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExecuteOperaHint = "IWResourceStrings:ExecuteOperaHint";
    /// <summary>
    /// Translateable resource string for 'RSUseSSLCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UseSSLCaption = "IWResourceStrings:UseSSLCaption";
    /// <summary>
    /// Translateable resource string for 'RSUseSSLHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UseSSLHint = "IWResourceStrings:UseSSLHint";
    /// <summary>
    /// Translateable resource string for 'RSParamCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ParamCaption = "IWResourceStrings:ParamCaption";
    /// <summary>
    /// Translateable resource string for 'RSParamHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ParamHint = "IWResourceStrings:ParamHint";
    /// <summary>
    /// Translateable resource string for 'RSAboutCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string AboutCaption = "IWResourceStrings:AboutCaption";
    /// <summary>
    /// Translateable resource string for 'RSAboutHint'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string AboutHint = "IWResourceStrings:AboutHint";
    /// <summary>
    /// Translateable resource string for 'RSFileMenuCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string FileMenuCaption = "IWResourceStrings:FileMenuCaption";
    /// <summary>
    /// Translateable resource string for 'RSRunMenuCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string RunMenuCaption = "IWResourceStrings:RunMenuCaption";
    /// <summary>
    /// Translateable resource string for 'RSSelectBrowserCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string SelectBrowserCaption = "IWResourceStrings:SelectBrowserCaption";
    /// <summary>
    /// Translateable resource string for 'RSHelpCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string HelpCaption = "IWResourceStrings:HelpCaption";
    /// <summary>
    /// Translateable resource string for 'RSToolBarCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ToolBarCaption = "IWResourceStrings:ToolBarCaption";
    /// <summary>
    /// Translateable resource string for 'RSUseParamQueryTitle'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UseParamQueryTitle = "IWResourceStrings:UseParamQueryTitle";
    /// <summary>
    /// Translateable resource string for 'RSUseParamQueryPrompt'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string UseParamQueryPrompt = "IWResourceStrings:UseParamQueryPrompt";
    /// <summary>
    /// Translateable resource string for 'RSConnectionSpeedCaption'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ConnectionSpeedCaption = "IWResourceStrings:ConnectionSpeedCaption";
    /// <summary>
    /// Translateable resource string for 'RSIncorrectSpeed'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string IncorrectSpeed = "IWResourceStrings:IncorrectSpeed";
    /// <summary>
    /// Translateable resource string for 'RSSimulSpeed'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string SimulSpeed = "IWResourceStrings:SimulSpeed";
    /// <summary>
    /// Translateable resource string for 'RSConnectionSpeed'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ConnectionSpeed = "IWResourceStrings:ConnectionSpeed";
    /// <summary>
    /// Translateable resource string for 'RSCanSetControlToSelf'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string CanSetControlToSelf = "IWResourceStrings:CanSetControlToSelf";
    /// <summary>
    /// Translateable resource string for 'RSZLibNotFound'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ZLibNotFound = "IWResourceStrings:ZLibNotFound";
    /// <summary>
    /// Translateable resource string for 'RSWrongZLibVer'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string WrongZLibVer = "IWResourceStrings:WrongZLibVer";
    /// <summary>
    /// Translateable resource string for 'RSToday'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Today = "IWResourceStrings:Today";
    /// <summary>
    /// Translateable resource string for 'RSPrevious'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Previous = "IWResourceStrings:Previous";
    /// <summary>
    /// Translateable resource string for 'RSNext'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Next = "IWResourceStrings:Next";
    /// <summary>
    /// Translateable resource string for 'rsEditHTML'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string EditHTML = "IWResourceStrings:EditHTML";
    /// <summary>
    /// Translateable resource string for 'rsPreviewHTML'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string PreviewHTML = "IWResourceStrings:PreviewHTML";
    /// <summary>
    /// Translateable resource string for 'RSInvalidTimeEditFormat'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string InvalidTimeEditFormat = "IWResourceStrings:InvalidTimeEditFormat";
    /// <summary>
    /// Translateable resource string for 'RSMissingContainerOnFrame'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string MissingContainerOnFrame = "IWResourceStrings:MissingContainerOnFrame";
    /// <summary>
    /// Translateable resource string for 'RSLogCSSRequest'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogCSSRequest = "IWResourceStrings:LogCSSRequest";
    /// <summary>
    /// Translateable resource string for 'RSExceptionSessionExpired'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExceptionSessionExpired = "IWResourceStrings:ExceptionSessionExpired";
    /// <summary>
    /// Translateable resource string for 'RSExceptionOther'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ExceptionOther = "IWResourceStrings:ExceptionOther";
    /// <summary>
    /// Translateable resource string for 'RSTrappedException'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string TrappedException = "IWResourceStrings:TrappedException";
    /// <summary>
    /// Translateable resource string for 'RSDoodle'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string Doodle = "IWResourceStrings:Doodle";
    /// <summary>
    /// Translateable resource string for 'RSLogTotalBytes'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogTotalBytes = "IWResourceStrings:LogTotalBytes";
    /// <summary>
    /// Translateable resource string for 'RSLogResizeCommand'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogResizeCommand = "IWResourceStrings:LogResizeCommand";
    /// <summary>
    /// Translateable resource string for 'RSLogUpdateCommand'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string LogUpdateCommand = "IWResourceStrings:LogUpdateCommand";
    /// <summary>
    /// Translateable resource string for 'RSColorRed'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ColorRed = "IWResourceStrings:ColorRed";
    /// <summary>
    /// Translateable resource string for 'RSColorBlue'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ColorBlue = "IWResourceStrings:ColorBlue";
    /// <summary>
    /// Translateable resource string for 'RSColorGreen'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ColorGreen = "IWResourceStrings:ColorGreen";
    /// <summary>
    /// Translateable resource string for 'RSColorYellow'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ColorYellow = "IWResourceStrings:ColorYellow";
    /// <summary>
    /// Translateable resource string for 'RSColorBrown'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string ColorBrown = "IWResourceStrings:ColorBrown";
    /// <summary>
    /// Translateable resource string for 'RSTextError'
    /// </summary>
    [Borland.Delphi.TResourceKeyString]
    public const string TextError = "IWResourceStrings:TextError";
    static IWResourceStrings() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      ces();
    }
    public static void ces() {
      // Retreive the resource strings from the assembly and store in translatable variables
      RSOK = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), Ok);
      RSShowMessageNotSupported = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), ShowMessageNotSupported);
      RSSecureModeRequired = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1251897078)));
      RSNonSecureModeRequired = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2131064319)));
      RSAppStartedAndListening = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 120596395)));
      RSNotSupportedDuringPartialUpdate = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 567927736)));
      RSWebApplicationRequiered = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1371764695)));
      RSOptionsMenuCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 427049221)));
      RSDeviceSimulationMenuCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 930454955)));
      RSHTML32Caption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2597213)));
      RSWMLCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2052608737)));
      RSXHTMLMPCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1130755756)));
      RSHTML32Hint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2072911607)));
      RSWMLHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1888078244)));
      RSXHTMLMPHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1367449718)));
      RSUnknownClientType = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 986733778)));
      RSCannotShowNonAppForms = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 53288185)));
      RSCannotHideNonAppForms = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1230280768)));
      RSCannotReleaseNonAppForms = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 449966531)));
      RSUnknownBrowserType = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 268532901)));
      RSMustBeAppForm = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1070730910)));
      RSWrongIPForSession = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 267874435)));
      RSWrongBrowserForSession = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1108133766)));
      RSWrongSubnetForSession = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), WrongSubnetForSession);
      RSValidationRequeredField = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1093687443)));
      RSInvalidComponentName = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1394355027)));
      RSDroppedConnection = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1731136549)));
      RSNotFound = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 114770297)));
      RSNoSubmitComponent = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 679160317)));
      RSNoSubmitHandler = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1013966135)));
      RSInvalidFunction = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2035223394)));
      RSInvalidHeight = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1093529058)));
      RSInvalidWidth = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 824514328)));
      RSIndexOutOfBounds = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1780879432)));
      RSNoServerController = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1913920595)));
      RSSessionNotFound = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1667726321)));
      RSSessionAlreadyLocked = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), SessionAlreadyLocked);
      RSNotForThisProcess = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), NotForThisProcess);
      RSRefreshWarning = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1767724841)));
      RSResourceNotFound = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1327806880)));
      RSNoMainForm = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1620912222)));
      RSDeviceNotSupported = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2082158585)));
      RSNoServerControllerClass = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 308185820)));
      RSIWInitMissing = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), IWInitMissing);
      RSUnknownSessionMethod = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1352446516)));
      RSInvalidBrowser = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 696024046)));
      RSNoJSSupport = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2042701887)));
      RSMessageDialog = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 812599601)));
      RSColorRed = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 414111896)));
      RSColorBlue = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 952566490)));
      RSColorGreen = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1888363888)));
      RSColorYellow = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 184598547)));
      RSColorBrown = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 584627265)));
      RSTextError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 855973065)));
      RSCannotReceiveFocus = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 948113563)));
      RSErrorCreatingSession = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1430706481)));
      RSPermissionDEnied = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), PermissionDenied);
      RSUnknowBrowser = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 334705744)));
      RSIE = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 299431470)));
      RSNS6Gecko = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1985735590)));
      RSNS7Gecko = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 443278294)));
      RSSafari = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), Safari);
      RSOpera = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 906080226)));
      RSNS4 = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 158209635)));
      RSOther = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 736709292)));
      RSHTML32Test = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 536943493)));
      RSWMLTest = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 453157439)));
      RSWAP = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 692604378)));
      RSXHTMLMPTest = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1560566733)));
      RSUnrecognizable = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1042715208)));
      RSNoCookieSupport = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1056551802)));
      RSCantFindInternalFile = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1228094409)));
      RSExecuteError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1497359971)));
      RSIWVersion = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 158991012)));
      RSHTTPPort = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 220351923)));
      RSHTTPSPort = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1747208524)));
      RSBindError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1806410545)));
      RSLicenseNumber = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 579859610)));
      RSbtnNameFirst = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1295605830)));
      RSbtnNamePrior = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 141780711)));
      RSbtnNameNext = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1063570032)));
      RSbtnNameLast = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 374706864)));
      RSbtnNameInsert = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 372656195)));
      RSbtnNameDelete = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 295534165)));
      RSbtnNameEdit = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 679575547)));
      RSbtnNamePost = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 441788537)));
      RSbtnNameCancel = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1990256308)));
      RSbtnNameRefresh = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2077655397)));
      RSUnsupportedFieldType = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 94533052)));
      RSNoRefereshWhileInEdit = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 157993070)));
      RSInvalidResponse = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1087109831)));
      RSDeleteMessage = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1810306224)));
      RSUpdateMessage = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 489808584)));
      RSCancelMessage = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1481447962)));
      RSInvalidSessionTimeout = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2075668652)));
      RSEmptyWorkAreaPath = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1224448027)));
      RSFormPreviewError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 861644615)));
      RSHTMLEditorError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1169597245)));
      RSIE55OrLater = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 884202930)));
      RSScriptEditorCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1545215092)));
      RSScriptEditorEvent = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2002512028)));
      RSScriptEditorCode = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 659842138)));
      RSOKButton = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1282940960)));
      RSCancelButton = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 999986679)));
      RSApplyButton = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1903531446)));
      RSNewRoot = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1333501134)));
      RSNewItem = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1602690166)));
      RSDeleteItem = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1729372876)));
      RSEditCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2111730271)));
      RSMsgDeleteItem = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 984902388)));
      RSApacheDSOError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1197046167)));
      RSISAPIError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 368253953)));
      RSStandaloneError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 135100651)));
      RSAuthFailed = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 192925033)));
      RSToolBarError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1383345085)));
      RSRedirecting = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1611028726)));
      RSCanUseIWControlOnVCLForm = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 70622099)));
      RS4On32Form = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 610546061)));
      RS32On4Form = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1626117735)));
      RSDublicateEventHandler = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 294920755)));
      RSMetaFileNotSupported = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 694170832)));
      RSLoadImageError = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 522985689)));
      RSUnrecognizedCommand = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 598071326)));
      RSLayoutMgrNeeded32 = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1402573663)));
      RSLogExecute = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2103089024)));
      RSLogCacheFile = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1393729225)));
      RSLogInternalGraphic = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 738285825)));
      RSLogJavaScript = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 15912009)));
      RSLogNewSession = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 230806007)));
      RSLogExternalFile = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1143387543)));
      RSLogExplicitStop = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 885563909)));
      RSLogUnrecognizedCommand = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 636813300)));
      RSLogActiveSessions = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1843140327)));
      RSClearSessionsCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1897874385)));
      RSClearSessionsHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 286752330)));
      RSCopyClipboardCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 403727894)));
      RSCopyClipboardHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1239249551)));
      RSShowDebugInfoCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1520153163)));
      RSShowDebugInfoHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 539486366)));
      RSExitCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1493558060)));
      RSExitHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 986582018)));
      RSExecuteCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 260883432)));
      RSExecuteHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2113408773)));
      RSExecuteDefaultCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1257114311)));
      RSExecuteDefaultHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1108430550)));
      RSExecuteIECaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 718855878)));
      RSExecuteIEHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1675205573)));
      RSExecuteMozillaCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 296883551)));
      RSExecuteMozillaHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 98102877)));
      RSExecuteFirefoxCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), ExecuteFirefoxCaption);
      RSExecuteFirefoxHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), ExecuteFirefoxHint);
      RSExecuteNS6Caption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 464639926)));
      RSExecuteNS6Hint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1153825928)));
      RSExecuteOperaCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 251098554)));
      RSExecuteOperaHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1690963157)));
      RSUseSSLCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 589282175)));
      RSUseSSLHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 851044260)));
      RSParamCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1479526339)));
      RSParamHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 61770812)));
      RSAboutCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2027850944)));
      RSAboutHint = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1044381302)));
      RSFileMenuCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 509802221)));
      RSRunMenuCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 595215309)));
      RSSelectBrowserCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1586778157)));
      RSHelpCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1498566869)));
      RSToolBarCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 968342728)));
      RSUseParamQueryTitle = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 99338479)));
      RSUseParamQueryPrompt = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 560232867)));
      RSCanSetControlToSelf = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 672597273)));
      RSSelectionRequired = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 384709913)));
      RSConnectionSpeedCaption = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 2053656350)));
      RSIncorrectSpeed = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 979617191)));
      RSSimulSpeed = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 371779175)));
      RSConnectionSpeed = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 697952583)));
      RSPleaseWait = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), PleaseWait);
      RSZLibNotFound = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 71059695)));
      RSWrongZLibVer = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 132559675)));
      RSToday = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1455822384)));
      RSPrevious = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 433287400)));
      RSNext = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 557060563)));
      rsEditHTML = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1488440662)));
      rsPreviewHTML = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 294143113)));
      RSLogResizeCommand = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1384233146)));
      RSLogUpdateCommand = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), string.Intern(FormatsAndFunctions.e23215fe1cb1024a("", 1866007299)));
      RSInvalidTimeEditFormat = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), InvalidTimeEditFormat);
      RSMissingContainerOnFrame = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), MissingContainerOnFrame);
      RSLogTotalBytes = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), LogTotalBytes);
      RSLogCSSRequest = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), LogCSSRequest);
      RSExceptionSessionExpired = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), ExceptionSessionExpired);
      RSExceptionOther = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), ExceptionOther);
      RSTrappedException = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), TrappedException);
      RSDoodle = Borland.Delphi.Units.System.LoadResString(typeof(IWResourceStrings), Doodle);
      }
  }
}
