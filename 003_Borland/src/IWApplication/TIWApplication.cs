/*
 * Keeps the state of one browser session: who the client is, which output kind (HTML 4.0, HTML 3.2
 * or WAP) it gets, a stack of active forms, and the request and response of the current request.
 * The constructor classifies the browser, assigns a session ID and creates a per-session cache
 * folder. Dispose reverses this: it fires the session-close hooks, frees the owned lists and
 * deletes that folder. Initialize binds the request and response that ExecuteActiveForm,
 * GenerateActiveForm, SecureMode and SendStream read, and UnInitialize clears them. ShowMessage,
 * NewWindow, SendFile and TerminateAndRedirect only queue script, response content or flags, which
 * the render step or the response then carries.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using InException;
using IWApplication;
using IWBaseForm;
using IWBaseHTMLControl;
using IWBaseInterfaces;
using IWCallBack;
using IWException;
using IWGlobal;
using IWHTML32Interfaces;
using IWHTML40Interfaces;
using IWKlooch;
using IWNETFileParser;
using IWServer;
using IWServerControllerBase;
using IWStreams;
using IWTypes;
using IWVCLComponent;
using static IWGlobal.Units.IWGlobal;
using static IWApplication.Units.IWApplication;
using static IWKlooch.Units.IWKlooch;
using static IWResourceStrings.Units.IWResourceStrings;
using static IWUtils.Units.IWUtils;
using static IWHTML40Interfaces.Units.IWHTML40Interfaces;
using static IWBaseInterfaces.Units.IWBaseInterfaces;

namespace IWApplication
{
    /// <summary>
    /// represents an application component that is specific to a users application instance.
    ///  </summary>
    [TUnitNameAttribute("IWApplication")]
    public partial class TIWApplication : TIWVCLComponent
    {
        /// <summary>
        /// Stack of forms shown to the user. The last entry is ActiveForm; SetActiveForm pushes and
        /// RemoveForm removes.
        /// </summary>
        internal TList FActiveForms;
        /// <summary>
        /// Data modules and IW base forms tracked through Notification or AddDataModule, read
        /// through FormCount and the Forms indexer.
        /// </summary>
        internal TList FForms;
        /// <summary>
        /// Forms waiting to be freed. ReleaseForm adds each at most once, and ExecuteActiveForm
        /// frees them after the form has run.
        /// </summary>
        internal TList FReleasedForms;
        internal TStrings FRunParams;
        /// <summary>
        /// Per-session lock behind Lock, Unlock and TryLock.
        /// </summary>
        internal TIWFlexLock FLock;
        internal TIWWAPClient FWAPClient;
        internal TIWCallBacks FCallbacks;
        internal TIWCallBackResponse FCallBackResponse;
        /// <summary>
        /// True only while PerformCallBack is running.
        /// </summary>
        internal bool FCallBackProcessing;
        internal bool FIsCallBack;
        internal bool FIsPartialUpdate;
        /// <summary>
        /// Cache behind SecureMode; it is refreshed from the request only for ISAPI and .NET app
        /// types.
        /// </summary>
        internal bool FSecureMode;
        internal bool FTerminated;
        internal string FTerminateMessage;
        internal string FAppID;
        internal string FTaggedSessionName;
        internal string FAppURLBase;
        internal string FApplicationPath;
        internal string FAuthUser;
        internal string FAuthPassword;
        internal string FIP;
        internal string FReferringURL;
        internal string FRedirectURL;
        internal string FFormAction;
        internal string FMasterTemplate;
        internal string FMasterTemplate32;
        internal string FUserCacheDir;
        internal TIWBrowser FBrowser;
        internal TIWBrowserSubtype FBrowserSubType;
        internal TIWClientType FClientType;
        internal object FData;
        internal THTTPFiles FFileList;
        /// <summary>
        /// Both start at -1. SetActiveForm resizes forms only when the product of the two is not 1,
        /// so the initial pair leaves forms alone.
        /// </summary>
        internal int FFormHeight;
        internal int FFormWidth;
        internal int FSessionTimeOut;
        internal TDateTime FLastAccess;
        internal TDateTime FSessionTimeStamp;
        /// <summary>
        /// Advanced after an executed request that produced no direct response. It is embedded in
        /// URLs and form actions together with AppID.
        /// </summary>
        internal uint FTrackID;
        /// <summary>
        /// Set by Initialize and cleared by UnInitialize, so it is null between requests.
        /// </summary>
        internal TWebRequest FRequest;
        internal TWebResponse FResponse;

        /// <summary>
        /// Only for ISAPI and .NET application types is the value re-read from the request's HTTPS
        /// server variable, compared with "ON" ignoring case. For other types it returns whatever
        /// FSecureMode already holds. When the type matches, Request must have been set by
        /// Initialize.
        /// </summary>
        internal bool GetSecureMode()
        {
            bool result;
            if (((GAppType == TIWAppType.atISAPI) || (GAppType == TIWAppType.atDotNET)))
            {
                FSecureMode = SysUtils.AnsiSameText((Request.GetFieldByName("HTTPS")), "ON");
            }
            result = FSecureMode;
            return result;
        }

        /// <summary>
        /// Builds the URL a form posts to. Cookie and hidden-field tracking carry the session
        /// outside the URL, so they use AppURLBase/ExecCmd. URL tracking puts the track ID and
        /// session ID in the path: base "/app", ExecCmd "EXEC", TrackID 4 and AppID "K9" give
        /// "/app/EXEC/4/K9". An unlisted tracking method yields null.
        /// </summary>
        internal string GetExecAction()
        {
            string result;
            switch (GServerController.SessionTrackingMethod)
            {
                case TIWSessionTrackingMethod.tmCookie:
                    result = ((AppURLBase + "/") + GServerController.ExecCmd);
                    break;
                case TIWSessionTrackingMethod.tmURL:
                    result = ((AppURLBase + "/") + ((((GServerController.ExecCmd + "/") + (SysUtils.IntToStr(FTrackID) + "/")) + AppID)));
                    break;
                case TIWSessionTrackingMethod.tmHidden:
                    result = ((AppURLBase + "/") + GServerController.ExecCmd);
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Passes the metaclass singleton and the current request to FullApplicationURL, so
        /// Initialize must have run first.
        /// </summary>
        internal string GetApplicationURL()
        {
            string result;
            result = TIWApplication.FullApplicationURL(MetaTIWApplication.amg as MetaTIWApplication, this.Request);
            return result;
        }

        protected internal void SetFileList(THTTPFiles AValue)
        {
            this.FFileList = AValue;
            return;
        }

        /// <summary>
        /// Top of the FActiveForms stack, or null when no form has been made active.
        /// </summary>
        protected internal Component GetActiveForm()
        {
            Component result;
            result = null;
            if ((this.FActiveForms.Count > 0))
            {
                result = FActiveForms.Last() as Component;
            }
            return result;
        }

        /// <summary>
        /// There is no range check here; an out-of-range index fails inside TList.
        /// </summary>
        protected internal Component GetForm(int AIndex)
        {
            return this.FForms[AIndex] as Component;
        }

        protected internal int GetFormCount()
        {
            return this.FForms.Count;
        }

        protected internal int GetActiveFormCount()
        {
            int result;
            result = FActiveForms.Count;
            return result;
        }

        /// <summary>
        /// The application itself serves internal files when UseInternalFiles is on or it runs as
        /// ISAPI, so the session's own URL base is used. Otherwise the separately configured
        /// InternalFilesURL is returned.
        /// </summary>
        protected internal string GetInternalURLBase()
        {
            string result;
            if (GServerController.UseInternalFiles || GAppType == TIWAppType.atISAPI)
            {
                result = this.FAppURLBase;
            }
            else
            {
                result = (GServerController.InternalFilesURL);
            }
            return result;
        }

        /// <summary>
        /// Looks the path up once through GGetAppPath and caches it. An empty result is looked up
        /// again on the next call.
        /// </summary>
        protected internal string GetApplicationPath()
        {
            if (string.IsNullOrEmpty(FApplicationPath))
            {
                FApplicationPath = IWApplication.Units.IWApplication.GGetAppPath();
            }
            string result;
            result = FApplicationPath;
            return result;
        }

        /// <summary>
        /// Keeps FForms in step with owned components: a data module or IW base form is added on
        /// insert and removed on removal. Other component types are ignored. The base notification
        /// runs first.
        /// </summary>
        protected internal override void Notification(Component AComponent, TOperation AOperation)
        {
            base.Notification(AComponent, AOperation);
            if (((typeof(TDataModule).IsAssignableFrom(AComponent.GetType())) || (typeof(IWBaseForm.TIWBaseForm).IsAssignableFrom(AComponent.GetType()))))
            {
                if ((AOperation == TOperation.opInsert))
                {
                    this.FForms.Add(AComponent);
                }
                else
                {
                    if ((AOperation == TOperation.opRemove))
                    {
                        this.FForms.Remove(AComponent);
                    }
                }
            }
            return;
        }

        protected internal TDateTime GetSessionTimeStamp()
        {
            TDateTime result;
            result = FSessionTimeStamp;
            return result;
        }

        /// <summary>
        /// Joins CacheURL, "user" and AppID with backslashes, then turns every backslash into a
        /// slash. For example, CacheURL "/cache/" and AppID "K9" give "/cache/user/K9/". This
        /// matches the folder layout the constructor uses for UserCacheDir.
        /// </summary>
        protected internal string GetUserCacheURL()
        {
            string result;
            result = IWStringReplace((((GServerController.CacheURL + "user") + "\\") + (AppID + "\\")), "\\", "/");
            return result;
        }

        /// <summary>
        /// Reads the 16 GUID bytes as four big-endian 32-bit groups and writes each as 7 base-36
        /// characters. Seven is always enough, since 36^7 = 78,364,164,096 exceeds 2^32 =
        /// 4,294,967,296. The result is 28 characters long.
        /// </summary>
        protected internal string GenerateSessionID()
        {
            //a GUID is 128 bit integer, ie 16 bytes
            byte[] b = Guid.NewGuid().ToByteArray();
            //we convert it into 4 unsigned integers each of 4 bytes in length
            //and write each one as 7 base 36 characters
            uint A = 0U;
            // Shifts bytes 0 to 2 into the upper positions; with the next line, bytes 01 02 03 04
            // give 0x01020304 = 16,909,060.
            A = (uint)((int)((b[0] << 8) + b[1]) << 8) + b[2];
            A = (A << 8) + b[3];
            string seed = ToBase36(A, 7);
            A = 0U;
            A = (uint)((int)((b[4] << 8) + b[5]) << 8) + b[6];
            A = (A << 8) + b[7];
            seed += ToBase36(A, 7);
            A = 0U;
            A = (uint)((int)((b[8] << 8) + b[9]) << 8) + b[10];
            A = (A << 8) + b[11];
            seed += ToBase36(A, 7);
            A = 0U;
            A = (uint)((int)((b[12] << 8) + b[13]) << 8) + b[14];
            A = (A << 8) + b[15];
            seed += ToBase36(A, 7);
            return seed;
        }

        /// <summary>
        /// Runs after the active form changes. It resets FFormAction to ExecAction, or to an UPDATE
        /// URL for an HTML 4.0 form in partial-update mode. It then checks the form's
        /// ConnectionMode against SecureMode and throws EIWException on a mismatch or an unknown
        /// mode. It expects ActiveForm to be a TIWBaseForm.
        /// </summary>
        protected internal void ChangeActiveForm()
        {
            bool t;
            string l;
            TIWBaseForm s;
            s = ActiveForm as TIWBaseForm;
            FFormAction = ExecAction;
            t = SupportsInterface(ActiveForm, typeof(IIWHTML40Form).TypeHandle);
            if (t && HTML40FormInterface(ActiveForm).UpdateMode == TIWFormUpdateMode.umPartial)
            {
                switch (GServerController.SessionTrackingMethod)
                {
                    case TIWSessionTrackingMethod.tmCookie:
                        // With base "/app", AppID "K9" and TrackID 4 this gives "/app/UPDATE?K94";
                        // the ID and the track number are joined with no separator.
                        FFormAction = (((AppURLBase + "/") + "UPDATE") + ("?" + (AppID + SysUtils.IntToStr(FTrackID))));
                        break;
                    case TIWSessionTrackingMethod.tmURL:
                        // URL tracking puts the track ID and then AppID in the path, giving
                        // "/app/UPDATE/4/K9".
                        FFormAction = (((AppURLBase + "/") + "UPDATE") + ("/" + ((SysUtils.IntToStr(FTrackID) + "/") + AppID)));
                        break;
                    case TIWSessionTrackingMethod.tmHidden:
                        FFormAction = (((AppURLBase + "/") + "UPDATE") + ("?" + (AppID + SysUtils.IntToStr(FTrackID))));
                        break;
                    default:
                        break;
                }
            }
            if ((s.ConnectionMode == TIWConnectionMode.cmAny))
            {
                //do nothing
            }
            else if ((s.ConnectionMode == TIWConnectionMode.cmSecure))
            {
                EInException.IfFalse(EIWException.__ClassType.Instance, SecureMode, RSSecureModeRequired);
            }
            else if ((s.ConnectionMode == TIWConnectionMode.cmNonSecure))
            {
                EInException.IfTrue(EIWException.__ClassType.Instance, SecureMode, RSNonSecureModeRequired);
            }
            else
            {
                EInException.Toss(EIWException.__ClassType.Instance, "Unknown Connection mode");
            }

            // Only HTML 4.0 forms are browser-checked. A non-empty text from CheckBrowser is
            // treated as a rejection: the form is released and freed, a blank base form is made
            // active if none is left, and the text is shown as a message.
            if (t)
            {
                l = TIWServer.CheckBrowser(TIWServer.MetaTIWServer.Instance, Browser, s.SupportedBrowsers, FRequest.UserAgent, true);
                if (!string.IsNullOrEmpty(l))
                {
                    s.Release();
                    object freed = s;
                    SysUtils.FreeAndNil(ref freed);
                    s = freed as TIWBaseForm;
                    if (ActiveForm == null)
                    {
                        SetActiveForm(new TIWBaseForm(this, 0, default(IWBaseForm.TIWBaseFormCreateMarker)));
                    }
                    ShowMessage(l);
                }
            }
            return;
        }

        /// <summary>
        /// Returns false when no server controller exists.
        /// </summary>
        protected internal bool GetDesignMode()
        {
            bool result;
            if (GServerController != null)
            {
                result = GServerController.IsDesignMode;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Rejects the session up front when the license lacks unlimited connections and five
        /// sessions already exist. The count changes only under GSessionCountCS and drops again in
        /// Dispose. The lists are created before InitApplication because it copies AParams into
        /// FRunParams.
        /// </summary>
        public TIWApplication(TIWBrowserType ABrowser, string AUserAgent, string AIP, string AAuthUser, string AAuthPassword, string AReferringURL, TStrings AParams, string AURLBase) : base(null)
        {
            if ((!GLicense.CanIDoThis(TLicenseAbility.laUnlimitedConnections)))
            {
                GSessionCountCS.Enter();
                try
                {
                    EInException.IfTrue(EIWException.__ClassType.Instance, (GSessionCount >= 5), RSDoodle);
                    GSessionCount++;
                }
                finally
                {
                    GSessionCountCS.Leave();
                }
            }
            FActiveForms = null;
            FLock = new TIWFlexLock();
            FWAPClient = new TIWWAPClient();
            FActiveForms = new TList();
            FForms = new TList();
            FReleasedForms = new TList();
            FRunParams = new TStringList();
            // Besides recording the caller's details, this classifies the browser and may throw
            // for an unknown browser under the ubReject action.
            InitApplication(ABrowser, AUserAgent, AIP, AAuthUser, AAuthPassword, AReferringURL, AParams, AURLBase);
            FFormHeight = -1;
            FFormWidth = -1;
            FMasterTemplate32 = GServerController.MasterTemplate32;
            FMasterTemplate = GServerController.MasterTemplate;
            // OnCreateSession runs before the session ID is assigned, so handlers see FAppID still
            // unset.
            if ((GSessions != null))
            {
                if ((GSessions.get_OnCreateSession() != null))
                {
                    GSessions.get_OnCreateSession()(this);
                }
            }
            FSessionTimeOut = GServerController.SessionTimeout;
            FSessionTimeStamp = SysUtils.Now();
            // The server controller gets the first chance to supply an ID; only an empty result
            // leads to a generated one.
            GServerController.DoGetSessionID(this, ref FAppID);
            if ((System.String.IsNullOrEmpty(FAppID)))
            {
                FAppID = GenerateSessionID();
            }
            FTaggedSessionName = FAppID;
            if (DesignMode)
            {
                FUserCacheDir = (string)GServerController.CacheDir;
            }
            else
            {
                FUserCacheDir = (((GServerController.CacheDir + "user") + "\\") + ((AppID + "\\")));
            }
            if ((!SWSystem.Units.SWSystem.DirectoryExists(UserCacheDir)))
            {
                SWSystem.Units.SWSystem.MakeDirectory(UserCacheDir, true);
            }
            // The callback registry and callback response exist from here on; PerformCallBack and
            // NewWindow rely on them.
            FCallbacks = new TIWCallBacks(this);
            FCallBackResponse = new TIWCallBackResponse();
            FCallBackResponse.Owner = this;
            return;
        }

        /// <summary>
        /// Runs once, guarded by Disposed_. The close-session and destroy-session hooks run first,
        /// while AppID, Data and the forms still exist, and only when a server controller and an
        /// AppID are present. Each hook, the Data release and the base disposal sit in their own
        /// try block, so one failure does not stop the rest of the cleanup.
        /// </summary>
        public override void Dispose()
        {
            int e;
            TSearchRec d = default(TSearchRec);
            object freed;
            // free up the application and all forms associated with it.
            if (!Disposed_)
            {
                // A null FActiveForms means construction stopped before the lists were made, so
                // nothing beyond setting Disposed_ is done.
                if ((FActiveForms != null))
                {
                    if ((IWGlobal.Units.IWGlobal.GServerController != null) && !string.IsNullOrEmpty(AppID))
                    {
                        try
                        {
                            GServerController.DoCloseSession(this);
                        }
                        catch (Exception dummy)
                        {
                        }
                        if ((GSessions != null))
                        {
                            if ((GSessions.get_OnDestroySession() != null))
                            {
                                try
                                {
                                    GSessions.get_OnDestroySession()(this);
                                }
                                catch (Exception dummy)
                                {
                                }
                            }
                        }
                    }
                    try
                    {
                        freed = FData;
                        SysUtils.FreeAndNil(ref freed);
                        FData = freed;
                    }
                    catch (Exception dummy)
                    {
                    }
                    // Mirrors the increment in the constructor, so the licensed session count
                    // drops again.
                    if ((!GLicense.CanIDoThis(TLicenseAbility.laUnlimitedConnections)))
                    {
                        GSessionCountCS.Enter();
                        try
                        {
                            GSessionCount--;
                        }
                        finally
                        {
                            GSessionCountCS.Leave();
                        }
                    }
                    // The base disposal runs before FForms is freed. If it triggers Notification,
                    // FForms is still there for the removal.
                    try
                    {
                        base.Dispose();
                    }
                    catch (Exception dummy)
                    {
                    }
                    freed = FForms;
                    SysUtils.FreeAndNil(ref freed);
                    FForms = freed as TList;
                    freed = FActiveForms;
                    SysUtils.FreeAndNil(ref freed);
                    FActiveForms = freed as TList;
                    freed = FRunParams;
                    SysUtils.FreeAndNil(ref freed);
                    FRunParams = freed as TStrings;
                    freed = FReleasedForms;
                    SysUtils.FreeAndNil(ref freed);
                    FReleasedForms = freed as TList;
                    freed = FLock;
                    SysUtils.FreeAndNil(ref freed);
                    FLock = freed as TIWFlexLock;
                    freed = FWAPClient;
                    SysUtils.FreeAndNil(ref freed);
                    FWAPClient = freed as TIWWAPClient;
                    freed = FCallbacks;
                    SysUtils.FreeAndNil(ref freed);
                    FCallbacks = freed as TIWCallBacks;
                    freed = FCallBackResponse;
                    SysUtils.FreeAndNil(ref freed);
                    FCallBackResponse = freed as TIWCallBackResponse;
                    // Per-session cache cleanup. It is skipped in design mode, where UserCacheDir
                    // is the shared CacheDir.
                    if ((!DesignMode && SWSystem.Units.SWSystem.DirectoryExists(UserCacheDir)))
                    {
                        e = SysUtils.FindFirst((UserCacheDir + "*.*"), 63, ref d);
                        try
                        {
                            if ((e == 0))
                            {
                                do
                                {
                                    // AnsiPos is 1-based and returns 0 when the dot is absent. So
                                    // only names whose first dot comes after the first character
                                    // are deleted: "a.txt" is removed, while ".x", ".." and
                                    // "noext" are kept.
                                    if ((SysUtils.AnsiPos(".", d.Name) > 1))
                                    {
                                        SysUtils.DeleteFile((UserCacheDir + d.Name));
                                    }
                                    e = SysUtils.FindNext(ref d);
                                }
                                while (!((e != 0)));
                            }
                        }
                        finally
                        {
                            SysUtils.FindClose(ref d);
                        }
                        SysUtils.RemoveDir(UserCacheDir, false);
                    }
                }
                Disposed_ = true;
            }
            return;
        }

        /// <summary>
        /// Sets FClientType from the browser. Three older browsers follow the Browser32Behaviour
        /// flags, WAP and test browsers map directly, and the remaining listed browsers get HTML
        /// 4.0. It then records the caller's identity, copies AParams into FRunParams and picks the
        /// URL base, preferring the server controller's URLBase over AURLBase.
        /// </summary>
        public void InitApplication(TIWBrowserType ABrowser, string AUserAgent, string AIP, string AAuthUser, string AAuthPassword, string AReferringURL, TStrings AParams, string AURLBase)
        {
            bool unknownBrowser;

            TIWBrowser browser = ABrowser.Browser;
            // A browser counts as unsupported when its bit is clear in SupportedBrowsers; for
            // example, ordinal 3 tests the bit with value 8. Ordinals of 16 and above always count
            // as unsupported.
            unknownBrowser = ((byte)browser < 16 ? ((int)GServerController.SupportedBrowsers) & (1 << (int)browser) : (int)0) == 0;
            FBrowser = ABrowser.Browser;
            FBrowserSubType = ABrowser.SubType;
            switch (Browser)
            {
                case TIWBrowser.brNetscape4:
                    if ((GServerController.Browser32Behaviour.Netscape4As32))
                    {
                        FClientType = TIWClientType.ctHTML32;
                    }
                    else
                    {
                        FClientType = TIWClientType.ctHTML40;
                    }
                    break;
                case TIWBrowser.brNetscape6:
                    if ((GServerController.Browser32Behaviour.Netscape6As32))
                    {
                        FClientType = TIWClientType.ctHTML32;
                    }
                    else
                    {
                        FClientType = TIWClientType.ctHTML40;
                    }
                    break;
                case TIWBrowser.brIE4:
                    if ((GServerController.Browser32Behaviour.IExplorer4As32))
                    {
                        FClientType = TIWClientType.ctHTML32;
                    }
                    else
                    {
                        FClientType = TIWClientType.ctHTML40;
                    }
                    break;
                case TIWBrowser.brWMLTest:
                case TIWBrowser.brXHTMLMPTest:
                case TIWBrowser.brWAP:
                    FClientType = TIWClientType.ctWAP;
                    break;
                case TIWBrowser.brOther:
                case TIWBrowser.brHTML32Test:
                    FClientType = TIWClientType.ctHTML32;
                    break;
                case TIWBrowser.brIE:
                case TIWBrowser.brGecko:
                case TIWBrowser.brOpera:
                case TIWBrowser.brSafari:
                    FClientType = TIWClientType.ctHTML40;
                    break;
                default:
                    break;
            }
            // An unknown browser, or an unsupported one that would get HTML 4.0, is remapped by
            // UnknownBrowserAction. ubReject throws EIWException with RSUnknownBrowserType. Any
            // other action value leaves FClientType as it was.
            if (Browser == TIWBrowser.brUnknown || (unknownBrowser && FClientType == TIWClientType.ctHTML40))
            {
                switch (GServerController.UnknownBrowserAction)
                {
                    case TIWUnknownBrowserAction.ub32:
                        FClientType = TIWClientType.ctHTML32;
                        break;
                    case TIWUnknownBrowserAction.ubWAP:
                        FClientType = TIWClientType.ctWAP;
                        break;
                    case TIWUnknownBrowserAction.ub40:
                        FClientType = TIWClientType.ctHTML40;
                        break;
                    case TIWUnknownBrowserAction.ubReject:
                        //throw an exception if we don't like this type of browser
                        EInException.Toss(EIWException.__ClassType.Instance, RSUnknownBrowserType);
                        break;
                }
            }

            // For HTML 4.0 clients the browser is also checked against the server-wide supported
            // set; the returned text is not used here.
            if (ClientType == TIWClientType.ctHTML40)
            {
                //if we're html 4.0 then we need to check this browser
                if ((GServerController != null))
                {
                    TIWServer.CheckBrowser(TIWServer.MetaTIWServer.Instance, Browser, GServerController.SupportedBrowsers, AUserAgent, true);
                }
            }
            // Initialization counts as an access, so LastAccess starts at creation time.
            MarkAccess();
            FAuthUser = AAuthUser;
            FAuthPassword = AAuthPassword;
            FIP = AIP;
            FReferringURL = AReferringURL;
            if ((AParams != null))
            {
                FRunParams.Assign(AParams);
            }
            if ((GServerController != null && !string.IsNullOrEmpty(GServerController.URLBase)))
            {
                FAppURLBase = GServerController.URLBase;
            }
            else
            {
                FAppURLBase = AURLBase;
            }
            return;
        }

        /// <summary>
        /// Compares each uploaded file's FieldName with AName, ignoring case. The first match wins
        /// and null means none. FileList must be assigned before calling.
        /// </summary>
        public THTTPFile FindFile(string AName)
        {
            THTTPFile result;
            for (int i = 0; i < FileList.Count; i++)
            {
                result = FileList[i] as THTTPFile;
                if ((SysUtils.AnsiSameText(result.FieldName, AName)))
                {
                    return result;
                }
            }
            result = null;
            return result;
        }

        // adds a data module to the list of forms in the application.  This so you can act on the datamodule at the correct time
        // in almost (not quite) the same way you would with a form.
        public void AddDataModule(TDataModule DataModule)
        {
            // The server controller data module is never added, even when passed here.
            if ((!(DataModule is IWServerControllerBase.TIWServerControllerBase)))
            {
                FForms.Add(DataModule);
            }
            return;
        }

        // removes the data module from the list of forms.
        public void RemoveDataModule(TDataModule DataModule)
        {
            if ((!(DataModule is IWServerControllerBase.TIWServerControllerBase)))
            {
                FForms.Remove(DataModule);
            }
            return;
        }

        // determines whether or not the given ipv4 address (as a dotted decimal string)
        // is in the same subnet as the startup address
        public bool SameSubnetAsStartupIP(string AAddr)
        {
            bool result;
            uint IPA;
            uint IPB;
            byte CA;
            byte CB;
            // Fetch consumes text from the front of its ref argument, so it works on a copy of IP.
            // AAddr is a by-value parameter, so the caller's string stays unchanged.
            string IP2 = IP;
            //step 1: convert both addresses into unsigned integers
            IPA = InGlobal.Units.InGlobal.IPv4ToDWord(IP2);
            IPB = InGlobal.Units.InGlobal.IPv4ToDWord(AAddr);

            //step 2: if IPA xor'ed with IPB produces a value of 0 then the addresses
            //are identical
            result = (IPA == IPB);

            //otherwise
            if (!result)
            {
                //we'll need to extract the class specific byte value from the dotted notation string
                int firstOctetA = SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref IP2, ".", false, true));
                // An octet outside 0..255 raises OverflowException instead of being truncated by
                // the byte cast.
                if (firstOctetA > 0xff || firstOctetA < 0)
                {
                    throw new OverflowException();
                }

                CA = (byte)firstOctetA;
                int firstOctetB = SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref AAddr, ".", false, true));
                if (firstOctetB > 0xff || firstOctetB < 0)
                {
                    throw new OverflowException();
                }

                CB = (byte)firstOctetB;
                //convert the c-class byte into a complete subnetmask and compare for subnet equality
                result = ((IPA & GetSubnetMask(CA)) == (IPB & GetSubnetMask(CB)));
            }
            return result;
        }

        public void IncrementTrackId()
        {
            FTrackID = FTrackID + 1;
            return;
        }

        // called to execute the active form.
        public void ExecuteActiveForm(TStrings AParams)
        {
            int i;
            TIWBaseForm tmpActiveForm;
            Exception e;
            bool TrapError;

            // Looks for the AppID+TrackID token, for example "K94", among the posted parameters
            // and deletes it when IndexOf returns a positive index.
            i = AParams.IndexOf(AppID + SysUtils.IntToStr(TrackID));
            if ((i > 0))
            {
                AParams.Delete(i);
            }
            // Cleared so a redirect from an earlier request does not count for this one; GoToURL
            // during ExecuteForm sets it again.
            FRedirectURL = "";

            try
            {
                //execute the form.
                tmpActiveForm = ActiveForm as TIWBaseForm;

                tmpActiveForm.Params.Assign(AParams);
                // Partial updates are kept only for browser ordinals 2 through 5; for any other
                // browser the form is switched to full updates.
                if (SupportsInterface(tmpActiveForm, typeof(IIWHTML40Form).TypeHandle))
                {
                    if (((IIWHTML40Form)(HTML40FormInterface(tmpActiveForm))).UpdateMode == TIWFormUpdateMode.umPartial)
                    {
                        TIWBrowser browser = Browser;
                        if ((byte)browser < 2 || (byte)browser >= 6)
                        {
                            ((IIWHTML40Form)(HTML40FormInterface(tmpActiveForm))).UpdateMode = TIWFormUpdateMode.umAll;
                        }
                    }
                }
                // Released forms are freed only after a successful run. After an exception they
                // stay queued for a later request.
                tmpActiveForm.ExecuteForm();

                //Free outstanding forms
                while (FReleasedForms.Count > 0)
                {
                    ((TIWBaseForm)((Component)FReleasedForms[0])).Free();
                    FReleasedForms.Delete(0);
                }
            }
            catch (Exception e_)
            {
                e = e_;
                TrapError = false;
                // DoException lets the server controller handle the error. When it returns true
                // and sets TrapError, nothing is shown. In every other case the message is shown
                // with the IWException.html template in the configured display mode.
                if ((GServerController.DoException(this, e, ref TrapError)))
                {
                    if ((!TrapError))
                    {
                        ShowMessage(e.Message, GServerController.ExceptionDisplayMode, "IWException.html");
                    }
                }
                else
                {
                    ShowMessage(e.Message, GServerController.ExceptionDisplayMode, "IWException.html");
                }
            }

            // No stream, no content and no redirect means the page is still to be rendered. If no
            // active form is left, the session is terminated; otherwise TrackID advances and the
            // form action is rebuilt for the next post.
            if (FResponse.ContentStream == null && string.IsNullOrEmpty(FResponse.Content) && string.IsNullOrEmpty(RedirectURL))
            {
                if (ActiveForm == null)
                {
                    Terminate("");
                }
                else
                {
                    FTrackID = FTrackID + 1;
                    ChangeActiveForm();
                }
            }
            return;
        }

        /// <summary>
        /// Lets OnBeforeRender substitute a form, renders the chosen form into AStream, then calls
        /// OnAfterRender. A terminated session is not rendered; TerminateApplication writes the
        /// response instead. The local ActiveForm shadows the property, so a substitute form
        /// replaces only what this call renders.
        /// </summary>
        public void GenerateActiveForm(TIWRenderStream AStream)
        {
            TIWBaseForm ActiveForm;
            TIWBaseForm tmpForm;
            ActiveForm = this.ActiveForm as TIWBaseForm;
            if ((GServerController.get_OnBeforeRender() != null) && !FTerminated)
            {
                tmpForm = null;
                GServerController.get_OnBeforeRender()(this, ActiveForm, ref tmpForm);
                // A substitute form is shown and the form action rebuilt before it is rendered.
                if ((tmpForm != null))
                {
                    tmpForm.Show();
                    ChangeActiveForm();
                    ActiveForm = tmpForm;
                }
            }
            if ((!FTerminated))
            {
                if ((ActiveForm != null))
                {
                    ActiveForm.GenerateForm(AStream);
                    if ((GServerController.get_OnAfterRender() != null))
                    {
                        GServerController.get_OnAfterRender()(this, ActiveForm);
                    }
                }
            }
            else
            {
                TIWServer.TerminateApplication(TIWServer.MetaTIWServer.Instance, this, FResponse);
            }
            return;
        }

        /// <summary>
        /// Only records the URL. ExecuteActiveForm then sees a non-empty RedirectURL and skips its
        /// track-ID and form-action step.
        /// </summary>
        public void GoToURL(string AURL)
        {
            FRedirectURL = AURL;
            return;
        }

        /// <summary>
        /// Binds this request's request and response. For WAP clients it sets the output tag type:
        /// the two test browsers force it, and otherwise it is detected from the user agent and
        /// passed by reference to DoWAPClientDetect. For an unknown browser it reapplies
        /// UnknownBrowserAction; ubReject is not handled here and leaves FClientType as it was.
        /// </summary>
        public void Initialize(TWebRequest ARequest, TWebResponse AResponse)
        {
            FRequest = ARequest;
            FResponse = AResponse;
            if (FBrowser == TIWBrowser.brWMLTest || FBrowser == TIWBrowser.brXHTMLMPTest || FBrowser == TIWBrowser.brWAP)
            {
                if ((FBrowser == TIWBrowser.brWMLTest))
                {
                    //code to test the WML 1.2 output
                    FWAPClient.FOutputTagType = TIWWAPOutputTagType.wotWML;
                }
                else if ((FBrowser == TIWBrowser.brXHTMLMPTest))
                {
                    //code to test the XHTML-MP output
                    FWAPClient.FOutputTagType = TIWWAPOutputTagType.wotXHTMLMP;
                }
                else
                {
                    //logic to determine output tag type
                    FWAPClient.FOutputTagType = TIWServer.DetermineWAPClient(TIWServer.MetaTIWServer.Instance, ARequest.UserAgent);
                    FWAPClient.UserAgent = ARequest.UserAgent;
                    GServerController.DoWAPClientDetect(ref FWAPClient);
                }
            }
            else
            {
                if (FBrowser == TIWBrowser.brUnknown)
                {
                    switch (GServerController.UnknownBrowserAction)
                    {
                        case TIWUnknownBrowserAction.ub32:
                            FClientType = TIWClientType.ctHTML32;
                            break;
                        case TIWUnknownBrowserAction.ubWAP:
                            FClientType = TIWClientType.ctWAP;
                            break;
                        case TIWUnknownBrowserAction.ub40:
                            FClientType = TIWClientType.ctHTML40;
                            break;
                        default:
                            break;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Pairs with Initialize; afterwards Request and Response are null until the next
        /// Initialize.
        /// </summary>
        public void UnInitialize()
        {
            FRequest = null;
            FResponse = null;
            return;
        }

        public void MarkAccess()
        {
            FLastAccess = SysUtils.Now();
            return;
        }

        [TMethodAttribute(4u)]
        public static string FullApplicationURL(MetaTIWApplication Self, TWebRequest ARequest)
        {
            string result;
            result = (("http://" + ARequest.Host) + (":" + SysUtils.IntToStr(ARequest.ServerPort)));
            //only if it's a dll do you care about this.  normally your webserver knows
            //about the wwwroot or equivalent directory and chops it off.
            if (Borland.Delphi.Units.System.IsLibrary())
            {
                result += ARequest.ScriptName;
            }
            return result;
        }

        /// <summary>
        /// Walks backwards so deleting an entry does not shift entries still to be checked. Every
        /// occurrence of AForm is removed, wherever it sits in the stack.
        /// </summary>
        public void RemoveForm(Component AForm)
        {
            int i;

            for (i = FActiveForms.Count - 1; i >= 0; i--)
            {
                if (FActiveForms[i] == AForm)
                {
                    FActiveForms.Delete(i);
                }
            }
            return;
        }

        /// <summary>
        /// Queues AForm only once; ExecuteActiveForm frees the queued forms after the next
        /// successful form run.
        /// </summary>
        public void ReleaseForm(Component AForm)
        {
            int i;
            bool found = false;

            for (i = FReleasedForms.Count - 1; i >= 0; i--)
            {
                if (FReleasedForms[i] == AForm) found = true;
            }

            if (!found)
            {
                FReleasedForms.Add(AForm);
            }

            return;
        }

        /// <summary>
        /// Defaults the download name to the file's own name and the content type to what
        /// GetContentType gives for its extension. It then opens the file and hands the stream to
        /// SendStream.
        /// </summary>
        public void SendFile(string APathname, bool AAttachment = false, string AContentType = "", string AFilename = "")
        {
            string s;
            if (string.IsNullOrEmpty(AFilename))
            {
                AFilename = SysUtils.ExtractFileName(APathname);
            }
            if (string.IsNullOrEmpty(AContentType))
            {
                s = SysUtils.ExtractFileExt(AFilename);
                AContentType = GetContentType(s);
            }

            SendStream(new TFileStream(APathname, (ushort)32), AAttachment, AContentType, AFilename);
            return;
        }

        /// <summary>
        /// Sets the response body stream and headers, using "application/unknown" when AContentType
        /// is blank or only whitespace. An Expires header equal to the current time makes the
        /// response stale at once for caches. Response must have been set by Initialize.
        /// </summary>
        public void SendStream(TStream AStream, bool AAttachment = false, string AContentType = "", string AFilename = "")
        {
            TWebResponse V;

            V = FResponse;
            V.ContentStream = AStream;
            if (!string.IsNullOrEmpty(SysUtils.Trim(AContentType)))
            {
                V.ContentType = AContentType;
            }
            else
            {
                V.ContentType = "application/unknown";
            }
            // Inline asks the browser to display the content and attachment asks it to save it;
            // both carry the file name.
            if ((!AAttachment))
            {
                V.CustomHeaders.set_Values("Content-Disposition", (("inline;filename=\"" + AFilename) + "\""));
            }
            else
            {
                V.CustomHeaders.set_Values("Content-Disposition", (("attachment;filename=\"" + AFilename) + "\""));
            }

            string temp = TIWServer.DateTimeToInternetStr(TIWServer.MetaTIWServer.Instance, SysUtils.Now(), false);
            V.CustomHeaders.set_Values("Expires", temp);
            return;
        }

        /// <summary>
        /// Pushes AForm only if it is not already on top, so two calls in a row keep a single
        /// entry. Forms with the HTML 4.0 interface are resized to FormWidth by FormHeight unless
        /// both are still -1 (product 1); for example, 800 and 600 give 480000 and a resize.
        /// </summary>
        public void SetActiveForm(Component AForm)
        {
            if ((FActiveForms.Count == 0))
            {
                FActiveForms.Add(AForm);
            }
            else
            {
                if ((FActiveForms[FActiveForms.Count - 1] != AForm))
                {

                    FActiveForms.Add(AForm);
                }
            }

            if (FFormHeight * FFormWidth != 1)
            {
                if (SupportsInterface(AForm, typeof(IIWHTML40Form).TypeHandle))
                {
                    HTML40FormInterface(AForm).SetBounds(0, 0, FFormWidth, FFormHeight);
                }
            }
            return;
        }

        /// <summary>
        /// An HTML 3.2 form gets MasterTemplate32, an HTML 4.0 form gets MasterTemplate, and
        /// anything else gets null. The HTML 3.2 check runs first.
        /// </summary>
        public string GetActiveMasterTemplate()
        {
            string result;
            if (SupportsInterface(ActiveForm, typeof(IIWHTML32Form).TypeHandle))
            {
                result = FMasterTemplate32;
            }
            else
            {
                if (SupportsInterface(ActiveForm, typeof(IIWHTML40Form).TypeHandle))
                {
                    result = FMasterTemplate;
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }

        public void ShowMessage(string AMsg)
        {
            ShowMessage(AMsg, TIWShowMessageType.smAlert, "");
            return;
        }

        public void ShowMessage(string AMsg, TIWShowMessageType AType)
        {
            ShowMessage(AMsg, AType, "");
            return;
        }

        /// <summary>
        /// Not allowed in a page server. The requested style falls back to a same-window message
        /// when there is no active form, when the client is HTML 3.2 or WAP, or when the form lacks
        /// the HTML 4.0 interface. A new window or alert is added as script to the active form's
        /// page; a same-window message creates and shows a separate message form.
        /// </summary>
        public void ShowMessage(string AMsg, TIWShowMessageType AType, string ATemplate)
        {
            TIWBaseForm tmpForm;

            string extHTMLToAdd;
            // cannot do this in a page server
            CheckNotServerType(TIWServerType.stPage);
            TIWShowMessageType show_ = AType;
            if (ActiveForm == null && ((show_ != TIWShowMessageType.smSameWindow) && (show_ != TIWShowMessageType.smSameWindowFrame)))
            {
                // if there is no form then it can only be a smSameWindow message.
                show_ = TIWShowMessageType.smSameWindow;
            }

            // if it's a 3.2 or WAP app then we can only do a showmessage same window style messages
            if ((FClientType == TIWClientType.ctHTML32) || (FClientType == TIWClientType.ctWAP) || (HTML40FormInterface(ActiveForm) == null))
            {
                show_ = TIWShowMessageType.smSameWindow;
            }

            switch (show_)
            {
                case TIWShowMessageType.smNewWindow:
                    // The text is HTML-encoded, and backslash and apostrophe become entities
                    // because it is written into single-quoted JavaScript strings. Newlines then
                    // become <br> and carriage returns are dropped.
                    string LMsgHtml = (System.Web.HttpUtility.HtmlEncode(AMsg) ?? "").Replace("\\", "&#92;").Replace("'", "&#39;");
                    string LJs = "msgWindow=window.open(\"\",\"ShowMessage\",\"menubar=no,scrollbars=yes,status=no,width=300,height=300,toolbar=no,location=no,resizable=no,directories=no\");\r\n";
                    LJs += ("msgWindow.document.open(\"text/html\", \"replace\");\r\n" +
                        ("msgWindow.document.write('<HTML><HEAD><TITLE>" +
                            (RSMessageDialog + "</TITLE></HEAD>');\r\n")) +
                        ("msgWindow.document.write('<BODY>');\r\n") + ("msgWindow.document.write('<CENTER>" +
                    SysUtils.StringReplace(SysUtils.StringReplace(LMsgHtml, "\n", "<br>", TReplaceFlags.rfReplaceAll), "\r", "", TReplaceFlags.rfReplaceAll)) + ("</CENTER>')\r\n" +
                        ("msgWindow.document.write('<FORM onSubmit=\"window.close();\"><CENTER><INPUT TYPE=\"button\" NAME=\"butnClose\" VALUE=\"Ok\"" +
                            ("" + ("" + (" onClick=\"window.close();\"></CENTER></FORM>');\r\n" + "msgWindow.document.write('</BODY>');\r\n")))) +
                        "msgWindow.document.close();\r\n"));

                    // Partial updates queue the script in the update init code; full pages queue
                    // it in the page init code.
                    if ((IsPartialUpdate))
                    {
                        HTML40FormInterface(ActiveForm).PageContext.AddToUpdateInitProcNewWindowCode(LJs);
                    }
                    else
                    {
                        HTML40FormInterface(ActiveForm).PageContext.AddToInitProcNewWindowCode(LJs);
                    }
                    break;
                case TIWShowMessageType.smAlert:
                    // Converted to a JavaScript string literal before it is placed in the alert
                    // call.
                    AMsg = IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(null, AMsg);
                    extHTMLToAdd = (("window.alert(\"" + AMsg) + ("\");\r\n"));
                    ((IIWHTML40Form)(HTML40FormInterface(ActiveForm))).AddToInitProc(extHTMLToAdd);
                    break;
                case TIWShowMessageType.smSameWindow:
                case TIWShowMessageType.smSameWindowFrame:
                    if (string.IsNullOrEmpty(ATemplate)) ATemplate = "IWShowMessage.html";
                    // The message page is a new form created through the active form's message
                    // form class, or without an active form the client type's message form class;
                    // it uses IWShowMessage.html unless a template is given.
                    TIWBaseForm.MetaTIWBaseForm messageForm;
                    if (ActiveForm != null)
                    {
                        messageForm = (ActiveForm as TIWBaseForm).MessageForm();
                    }
                    else if (FClientType == TIWClientType.ctWAP)
                    {
                        messageForm = IWAppFormWAP.TIWShowMessageWAP.MetaTIWShowMessageWAP.Instance;
                    }
                    else if (FClientType == TIWClientType.ctHTML32)
                    {
                        messageForm = IWAppForm32.TIWShowMessage32.MetaTIWShowMessage32.Instance;
                    }
                    else
                    {
                        messageForm = IWAppForm.TIWShowMessage.MetaTIWShowMessage.Instance;
                    }
                    tmpForm = messageForm.CreateNew(this, -1, default(IWBaseForm.TIWBaseFormCreateMarker)) as TIWBaseForm;
                    IWBaseForm.Units.IWBaseForm.MessageFormInterface(tmpForm).InitializeAndShow(AMsg, ATemplate, AType);
                    break;
            }
            return;
        }

        public void NewWindow(string AURL)
        {
            NewWindow(AURL, "", -1, -1, default(TIWWindowOptions), -1, -1);
            return;
        }

        public void NewWindow(string AURL, string AName, int AWidth = -1, int AHeight = -1)
        {
            NewWindow(AURL, AName, AWidth, AHeight, default(TIWWindowOptions), -1, -1);
            return;
        }

        /// <summary>
        /// Builds a window.open call for AURL in a window named AName and queues it as script; not
        /// allowed in a page server. Each option flag adds a "name=yes" feature. A -1 width,
        /// height, top or left leaves that feature out, giving an empty slot between commas. The
        /// script also focuses the new window where the browser supports window.focus.
        /// </summary>
        public void NewWindow(string AURL, string AName, int AWidth, int AHeight, TIWWindowOptions AOptions, int ATop = -1, int ALeft = -1)
        {
            string s;
            string sHeight;
            string sWidth;
            string sL;
            string sT;

            string OptionStr = "";
            CheckNotServerType(TIWServerType.stPage);
            if ((AOptions & TIWWindowOptions.woButtons) != 0)
            {
                OptionStr = "directories=yes";
            }
            if ((AOptions & TIWWindowOptions.woStatusBar) != 0)
            {
                OptionStr = (OptionStr + ",status=yes");
            }
            if ((AOptions & TIWWindowOptions.woMenuBar) != 0)
            {
                OptionStr = (OptionStr + ",menubar=yes");
            }
            if ((AOptions & TIWWindowOptions.woScrollBars) != 0)
            {
                OptionStr = (OptionStr + ",scrollbars=yes");
            }
            if ((AOptions & TIWWindowOptions.woResizable) != 0)
            {
                OptionStr = (OptionStr + ",resizable=yes");
            }
            if ((AOptions & TIWWindowOptions.woCopyHistory) != 0)
            {
                OptionStr = (OptionStr + ",copyhistory=yes");
            }
            if ((AOptions & TIWWindowOptions.woFullScreen) != 0)
            {
                OptionStr = (OptionStr + ",fullscreen=yes");
            }
            // Only woButtons adds a feature without a leading comma, so when it is absent the
            // first comma is stripped. For example, woStatusBar with woResizable gives
            // "status=yes,resizable=yes".
            if ((!string.IsNullOrEmpty(OptionStr)))
            {
                // just double check for a bad combination.
                if ((OptionStr[0] == ','))
                {
                    OptionStr = OptionStr.Remove(0, 1);
                }
            }
            if (AWidth != -1)
            {
                sWidth = ("width=" + SysUtils.IntToStr(AWidth));
            }
            else
            {
                sWidth = "";
            }
            if (AHeight != -1)
            {
                sHeight = ("height=" + SysUtils.IntToStr(AHeight));
            }
            else
            {
                sHeight = "";
            }
            if (ATop != -1)
            {
                sT = ("top=" + SysUtils.IntToStr(ATop));
            }
            else
            {
                sT = "";
            }
            if (ALeft != -1)
            {
                sL = ("left=" + SysUtils.IntToStr(ALeft));
            }
            else
            {
                sL = "";
            }
            // During partial updates the window variable is reached through IWTop(), the top
            // frame.
            string focus = "if (window.focus) {" + (SWSystem.Units.SWSystem.iif(IsPartialUpdate, "IWTop().xNewWindow.focus()};", "xNewWindow.focus()};"));
            if (!string.IsNullOrEmpty(OptionStr))
            {
                s = ("xNewWindow = window.open(\"" + AURL + ("\",\"" + AName + ("\",\"" + (sWidth + ("," + (sHeight + ("," + ("," + (sT + ("," + (sL + ("," + (OptionStr + ("\");" + focus))))))))))))));
            }
            else
            {
                s = ("xNewWindow = window.open(\"" + AURL + ("\",\"" + AName + ("\",\"" + (sWidth + ("," + (sHeight + ("," + (sT + ("," + ((sL + ("," + ("\");" + focus)))))))))))));
            }
            // During a callback the script goes back through the callback response. Partial
            // updates queue it in update code, prefixed with IWTop(), and full pages queue it in
            // the page init code.
            if (IsCallBack)
            {
                CallBackResponse.AddJavaScriptToExecute(s);
            }
            else if (IsPartialUpdate)
            {
                s = ("IWTop()." + s);
                HTML40FormInterface(ActiveForm).PageContext.AddToUpdateInitProcNewWindowCode(s);
            }
            else
            {
                HTML40FormInterface(ActiveForm).PageContext.AddToInitProcNewWindowCode(s);
            }
            return;
        }

        public void Terminate(string AMsg = "")
        {
            TerminateAndRedirect("", AMsg);
            return;
        }

        public void TerminateAndRedirect(string AURL)
        {
            TerminateAndRedirect(AURL, "");
            return;
        }

        /// <summary>
        /// Marks the session terminated, so GenerateActiveForm hands the response to
        /// TerminateApplication instead of rendering. With a URL, the message is kept as given,
        /// even if empty. Without one, an empty message becomes "Application has terminated". Not
        /// allowed in a page server.
        /// </summary>
        public void TerminateAndRedirect(string AURL, string AMsg)
        {
            // cannot do this in a page server
            CheckNotServerType(TIWServerType.stPage);

            FTerminated = true;

            //set the redirect URL if there's one passed then this overrides the message.
            if (!string.IsNullOrEmpty(AURL))
            {
                FRedirectURL = AURL;
                FTerminateMessage = AMsg;
            }
            else
            {
                FTerminateMessage = SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(AMsg), AMsg, "Application has terminated");
            }
            return;
        }

        /// <summary>
        /// Stores the function under AName in this session's callback registry, where
        /// PerformCallBack looks it up.
        /// </summary>
        public void RegisterCallBack(string AName, TIWCallbackFunction ACallbackFunction)
        {
            FCallbacks.RegisterCallBack(AName, ACallbackFunction);
        }

        /// <summary>
        /// The response is reset before dispatch so it carries only this callback's output. The
        /// flag is cleared even when the callback throws.
        /// </summary>
        public void PerformCallBack(string AName)
        {
            FCallBackProcessing = true;
            try
            {
                FCallBackResponse.Initialize();
                FCallbacks.PerformCallBack(AName);
            }
            finally
            {
                FCallBackProcessing = false;
            }
        }

        [Browsable(false)]
        public bool CallBackProcessing
        {
            get
            {
                bool result;
                result = FCallBackProcessing;
                return result;
            }
        }

        [Browsable(false)]
        public TIWCallBackResponse CallBackResponse
        {
            get
            {
                TIWCallBackResponse result;
                result = FCallBackResponse;
                return result;
            }
            set
            {
                FCallBackResponse = value;
            }
        }

        [Browsable(false)]
        public string ApplicationPath
        {
            get
            {
                string result;
                result = GetApplicationPath();
                return result;
            }
        }

        /// <summary>
        /// Recomputed from the current request on every read.
        /// </summary>
        [Browsable(false)]
        public string ApplicationURL
        {
            get
            {
                string result;
                result = GetApplicationURL();
                return result;
            }
        }

        [Browsable(false)]
        public string AppURLBase
        {
            get
            {
                string result;
                result = FAppURLBase;
                return result;
            }
        }

        /// <summary>
        /// Top of the active-form stack, or null when the stack is empty.
        /// </summary>
        [Browsable(false)]
        public Component ActiveForm
        {
            get
            {
                Component result;
                result = GetActiveForm();
                return result;
            }
        }

        [Browsable(false)]
        public int ActiveFormCount
        {
            get
            {
                int result;
                result = GetActiveFormCount();
                return result;
            }
        }

        [Browsable(false)]
        public string AppID
        {
            get
            {
                string result;
                result = FAppID;
                return result;
            }
        }

        [Browsable(false)]
        public string AuthPassword
        {
            get
            {
                string result;
                result = FAuthPassword;
                return result;
            }
        }

        [Browsable(false)]
        public string AuthUser
        {
            get
            {
                string result;
                result = FAuthUser;
                return result;
            }
        }

        [Browsable(false)]
        public TIWBrowser Browser
        {
            get
            {
                TIWBrowser result;
                result = FBrowser;
                return result;
            }
        }

        [Browsable(false)]
        public TIWBrowserSubtype BrowserSubType
        {
            get
            {
                TIWBrowserSubtype result;
                result = FBrowserSubType;
                return result;
            }
        }

        [Browsable(false)]
        public TIWClientType ClientType
        {
            get
            {
                TIWClientType result;
                result = FClientType;
                return result;
            }
        }

        /// <summary>
        /// Released with FreeAndNil in Dispose, after the destroy-session hooks have run.
        /// </summary>
        [Browsable(false)]
        public object Data
        {
            get
            {
                object result;
                result = FData;
                return result;
            }
            set
            {
                FData = value;
            }
        }

        [Browsable(false)]
        public bool DesignMode
        {
            get
            {
                bool result;
                result = GetDesignMode();
                return result;
            }
        }

        /// <summary>
        /// Recomputed on every read from the tracking method, AppURLBase and TrackID.
        /// </summary>
        [Browsable(false)]
        public string ExecAction
        {
            get
            {
                string result;
                result = GetExecAction();
                return result;
            }
        }

        /// <summary>
        /// The value last set by ChangeActiveForm; it is not recomputed on read.
        /// </summary>
        [Browsable(false)]
        public string FormAction
        {
            get
            {
                string result;
                result = FFormAction;
                return result;
            }
        }

        [Browsable(false)]
        public int FormCount
        {
            get
            {
                int result;
                result = GetFormCount();
                return result;
            }
        }

        /// <summary>
        /// Read by SetActiveForm when a form becomes active; -1 means unset.
        /// </summary>
        [Browsable(false)]
        public int FormWidth
        {
            get
            {
                int result;
                result = FFormWidth;
                return result;
            }
            set
            {
                FFormWidth = value;
            }
        }

        [Browsable(false)]
        public int FormHeight
        {
            get
            {
                int result;
                result = FFormHeight;
                return result;
            }
            set
            {
                FFormHeight = value;
            }
        }

        [Browsable(false)]
        public THTTPFiles FileList
        {
            get
            {
                THTTPFiles result;
                result = FFileList;
                return result;
            }
            set
            {
                SetFileList(value);
            }
        }

        /// <summary>
        /// Indexer named Forms over FForms, in the order the components were added.
        /// </summary>
        [Browsable(false)]
        [IndexerName("Forms")]
        public Component this[int AIndex]
        {
            get
            {
                Component result;
                result = GetForm(AIndex);
                return result;
            }
        }

        [Browsable(false)]
        public string InternalURLBase
        {
            get
            {
                string result;
                result = GetInternalURLBase();
                return result;
            }
        }

        [Browsable(false)]
        public string IP
        {
            get
            {
                string result;
                result = FIP;
                return result;
            }
        }

        /// <summary>
        /// When true, NewWindow sends its script through CallBackResponse.
        /// </summary>
        [Browsable(false)]
        public bool IsCallBack
        {
            get
            {
                bool result;
                result = FIsCallBack;
                return result;
            }
            set
            {
                FIsCallBack = value;
            }
        }

        /// <summary>
        /// Set by MarkAccess, which InitApplication calls.
        /// </summary>
        [Browsable(false)]
        public TDateTime LastAccess
        {
            get
            {
                TDateTime result;
                result = FLastAccess;
                return result;
            }
        }

        /// <summary>
        /// Copied from the server controller at construction and changeable per session.
        /// </summary>
        [Browsable(false)]
        public string MasterTemplate
        {
            get
            {
                string result;
                result = FMasterTemplate;
                return result;
            }
            set
            {
                FMasterTemplate = value;
            }
        }

        [Browsable(false)]
        public string MasterTemplate32
        {
            get
            {
                string result;
                result = FMasterTemplate32;
                return result;
            }
            set
            {
                FMasterTemplate32 = value;
            }
        }

        [Browsable(false)]
        public string ActiveMasterTemplate
        {
            get
            {
                string result;
                result = GetActiveMasterTemplate();
                return result;
            }
        }

        /// <summary>
        /// Reading it may refresh the cached value from the request; see GetSecureMode.
        /// </summary>
        [Browsable(false)]
        public bool SecureMode
        {
            get
            {
                bool result;
                result = GetSecureMode();
                return result;
            }
        }

        [Browsable(false)]
        public string ReferringURL
        {
            get
            {
                string result;
                result = FReferringURL;
                return result;
            }
        }

        [Browsable(false)]
        public TWebResponse Response
        {
            get
            {
                TWebResponse result;
                result = FResponse;
                return result;
            }
        }

        [Browsable(false)]
        public TWebRequest Request
        {
            get
            {
                TWebRequest result;
                result = FRequest;
                return result;
            }
        }

        [Browsable(false)]
        public TStrings RunParams
        {
            get
            {
                TStrings result;
                result = FRunParams;
                return result;
            }
        }

        /// <summary>
        /// Set by TerminateAndRedirect; nothing in this class clears it again.
        /// </summary>
        [Browsable(false)]
        public bool Terminated
        {
            get
            {
                bool result;
                result = FTerminated;
                return result;
            }
        }

        [Browsable(false)]
        public string TerminateMessage
        {
            get
            {
                string result;
                result = FTerminateMessage;
                return result;
            }
        }

        /// <summary>
        /// Cleared at the start of ExecuteActiveForm and set by GoToURL or TerminateAndRedirect.
        /// </summary>
        [Browsable(false)]
        public string RedirectURL
        {
            get
            {
                string result;
                result = FRedirectURL;
                return result;
            }
            set
            {
                FRedirectURL = value;
            }
        }

        /// <summary>
        /// Starts from the server controller's SessionTimeout and can be changed per session.
        /// </summary>
        [Browsable(false)]
        public int SessionTimeOut
        {
            get
            {
                int result;
                result = FSessionTimeOut;
                return result;
            }
            set
            {
                FSessionTimeOut = value;
            }
        }

        [Browsable(false)]
        public TDateTime SessionTimeStamp
        {
            get
            {
                TDateTime result;
                result = GetSessionTimeStamp();
                return result;
            }
        }

        /// <summary>
        /// Read-only here; IncrementTrackId and ExecuteActiveForm advance it.
        /// </summary>
        [Browsable(false)]
        public uint TrackID
        {
            get
            {
                uint result;
                result = FTrackID;
                return result;
            }
        }

        /// <summary>
        /// Starts equal to AppID.
        /// </summary>
        [Browsable(false)]
        public string TaggedSessionName
        {
            get
            {
                string result;
                result = FTaggedSessionName;
                return result;
            }
            set
            {
                FTaggedSessionName = value;
            }
        }

        /// <summary>
        /// Outside design mode the path ends in a backslash, so file names are appended directly.
        /// </summary>
        [Browsable(false)]
        public string UserCacheDir
        {
            get
            {
                string result;
                result = FUserCacheDir;
                return result;
            }
        }

        /// <summary>
        /// URL form of UserCacheDir, rebuilt on every read.
        /// </summary>
        [Browsable(false)]
        public string UserCacheURL
        {
            get
            {
                string result;
                result = GetUserCacheURL();
                return result;
            }
        }

        /// <summary>
        /// Decides where ShowMessage and NewWindow queue their script.
        /// </summary>
        [Browsable(false)]
        public bool IsPartialUpdate
        {
            get
            {
                bool result;
                result = FIsPartialUpdate;
                return result;
            }
            set
            {
                FIsPartialUpdate = value;
            }
        }

        [Browsable(false)]
        public TIWWAPClient WAPClient
        {
            get
            {
                TIWWAPClient result;
                result = FWAPClient;
                return result;
            }
            set
            {
                FWAPClient = value;
            }
        }

        /// <summary>
        /// Enters the session lock; each call needs a matching Unlock.
        /// </summary>
        public void Lock()
        {
            FLock.Enter();
        }

        public void Unlock()
        {
            FLock.Leave();
        }

        /// <summary>
        /// Returns TryEnter's result; only a true result needs a matching Unlock.
        /// </summary>
        public bool TryLock()
        {
            bool result;
            result = FLock.TryEnter();
            return result;
        }

        /// <summary>
        /// Forces the unit's class constructor to run so its globals are set before this class is
        /// used.
        /// </summary>
        static TIWApplication()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        }

        private static uint GetSubnetMask(byte AClassByte)
        {
            uint result;
            result = (0u + 0);
            switch (AClassByte)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 56:
                case 57:
                case 58:
                case 59:
                case 60:
                case 61:
                case 62:
                case 63:
                case 64:
                case 65:
                case 66:
                case 67:
                case 68:
                case 69:
                case 70:
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 76:
                case 77:
                case 78:
                case 79:
                case 80:
                case 81:
                case 82:
                case 83:
                case 84:
                case 85:
                case 86:
                case 87:
                case 88:
                case 89:
                case 90:
                case 91:
                case 92:
                case 93:
                case 94:
                case 95:
                case 96:
                case 97:
                case 98:
                case 99:
                case 100:
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                case 108:
                case 109:
                case 110:
                case 111:
                case 112:
                case 113:
                case 114:
                case 115:
                case 116:
                case 117:
                case 118:
                case 119:
                case 120:
                case 121:
                case 122:
                case 123:
                case 124:
                case 125:
                case 126:
                    result = 4278190080u;
                    break;
                case 127:
                    result = 4294967295u;
                    break;
                case 128:
                case 129:
                case 130:
                case 131:
                case 132:
                case 133:
                case 134:
                case 135:
                case 136:
                case 137:
                case 138:
                case 139:
                case 140:
                case 141:
                case 142:
                case 143:
                case 144:
                case 145:
                case 146:
                case 147:
                case 148:
                case 149:
                case 150:
                case 151:
                case 152:
                case 153:
                case 154:
                case 155:
                case 156:
                case 157:
                case 158:
                case 159:
                case 160:
                case 161:
                case 162:
                case 163:
                case 164:
                case 165:
                case 166:
                case 167:
                case 168:
                case 169:
                case 170:
                case 171:
                case 172:
                case 173:
                case 174:
                case 175:
                case 176:
                case 177:
                case 178:
                case 179:
                case 180:
                case 181:
                case 182:
                case 183:
                case 184:
                case 185:
                case 186:
                case 187:
                case 188:
                case 189:
                case 190:
                case 191:
                    result = 4294901760u;
                    break;
                case 192:
                case 193:
                case 194:
                case 195:
                case 196:
                case 197:
                case 198:
                case 199:
                case 200:
                case 201:
                case 202:
                case 203:
                case 204:
                case 205:
                case 206:
                case 207:
                case 208:
                case 209:
                case 210:
                case 211:
                case 212:
                case 213:
                case 214:
                case 215:
                case 216:
                case 217:
                case 218:
                case 219:
                case 220:
                case 221:
                case 222:
                case 223:
                    result = 4294967040u;
                    break;
                default:
                    EInException.Toss(EIWWrongSubnet.cd.all, RSWrongSubnetForSession);
                    break;
            }
            return result;
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaTIWApplication : IWVCLComponent.TIWVCLComponent.MetaTIWVCLComponent
        {
            /// <summary>
            /// Singleton metaclass created by the static constructor; GetApplicationURL passes it
            /// to FullApplicationURL.
            /// </summary>
            public static MetaTIWApplication amg;
            public MetaTIWApplication() : base()
            {
                FInstanceTypeHandle = typeof(IWApplication.TIWApplication).TypeHandle;
                FClassParent = IWVCLComponent.TIWVCLComponent.MetaTIWVCLComponent.Instance;
            }

            /// <summary>
            /// Creates amg first, then runs the outer class's static constructor, which in turn
            /// runs the unit's.
            /// </summary>
            static MetaTIWApplication()
            {
                amg = new TIWApplication.MetaTIWApplication();
                RuntimeHelpers.RunClassConstructor(typeof(TIWApplication).TypeHandle);
            }

            /// <summary>
            /// Virtual, so a derived metaclass can override it and create its own application type
            /// from the same arguments.
            /// </summary>
            public virtual object Create(TIWBrowserType ABrowser, string AUserAgent, string AIP, string AAuthUser, string AAuthPassword, string AReferringURL, TStrings AParams, string AURLBase)
            {
                return new TIWApplication(ABrowser, AUserAgent, AIP, AAuthUser, AAuthPassword, AReferringURL, AParams, AURLBase);
            }
        }
    }
}
