/*
 * Keeps the state of one web session. This covers its browser and client type, its session ID and
 * per-session cache directory, a stack of active forms with a list of known forms and a queue of
 * released ones, the current request and response, and callback handling. Each instance is built
 * through the class-reference object bv. The constructor counts the session against the licence
 * limit, runs InitApplication to classify the browser, then picks the session ID and creates the
 * cache directory; Dispose reverses the count, frees the owned objects and removes the directory.
 * The per-request methods read the request and response that Initialize stores and UnInitialize
 * clears. FTrackID, advanced by IncrementTrackId and by ExecuteActiveForm, is joined with AppID in
 * the URLs that ExecAction and ChangeActiveForm build.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace IWApplication {
	/// <summary>
	/// IntraWeb Application class
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("IWApplication")]
	public partial class TIWApplication : IWVCLComponent.TIWVCLComponent {
		/// <summary>
		/// Flag set handed to both StringReplace calls in ShowMessage's new-window script.
		/// </summary>
		private static readonly Borland.Vcl.TReplaceFlags ReplaceAll = (Borland.Vcl.TReplaceFlags)1;

		/// <summary>
		/// Only for ISAPI and .NET hosts is the flag recomputed, on every call, by comparing a
		/// request field case-insensitively with a fixed value. Other host types get whatever
		/// FSecureMode already holds. On those two host types Request must have been attached by
		/// Initialize, because the field is read from it.
		/// </summary>
		internal bool GetSecureMode() {
			if(IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atISAPI || IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atDotNET) {
				this.FSecureMode = Borland.Vcl.Units.SysUtils.AnsiSameText(this.Request.GetFieldByName(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1611054518))), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1753425851)));
			}
			bool result = this.FSecureMode;
			return result;
		}
		
		/// <summary>
		/// Builds the URL that full form posts go to from AppURLBase, a fixed separator and the
		/// controller's ExecCmd, chosen by session tracking method. Only tmURL carries the session
		/// in the URL itself, appending FTrackID and AppID around fixed separators; cookie and
		/// hidden-field tracking leave them out. A tracking method outside the three cases leaves
		/// the result null.
		/// </summary>
		internal string GetExecAction() {
			string result = default(string);
			switch(IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod) {
				case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
{
					result = this.AppURLBase + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 822971509)) + IWGlobal.Units.IWGlobal.GServerController.ExecCmd;
					break;
				}
				case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
{
					result = this.AppURLBase + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1896374678)) + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1141818913)) + Borland.Vcl.Units.SysUtils.IntToStr((long)this.FTrackID) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 561176870)) + this.AppID;
					break;
				}
				case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
{
					result = this.AppURLBase + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1356819062)) + IWGlobal.Units.IWGlobal.GServerController.ExecCmd;
					break;
				}
			}
			return result;
		}
		
		internal string GetApplicationURL() {
			// Passes this instance's class-reference object, a bv, and the current Request to
			// FullApplicationURL, so it works only while Initialize has attached a request.
			string result = TIWApplication.FullApplicationURL(Borland.Delphi.Units.System.GetMetaFromObject((object)this) as TIWApplication.bv, this.Request);
			return result;
		}
		
		/// <summary>
		/// RCL: internal
		/// </summary>
		/// <param name="AValue"></param>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal void SetFileList(IWNETFileParser.THTTPFiles AValue) {
			// Stores the uploaded-file list that FindFile searches; the FileList setter routes
			// here.
			this.FFileList = AValue;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal System.ComponentModel.Component GetActiveForm() {
			System.ComponentModel.Component result = default(System.ComponentModel.Component);
			// FActiveForms is used as a stack: its last entry is the active form. An empty stack
			// gives null, which ExecuteActiveForm, GenerateActiveForm and ShowMessage check for.
			if(this.FActiveForms.Count > 0) {
				result = this.FActiveForms.Last() as System.ComponentModel.Component;
			}
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal System.ComponentModel.Component GetForm(int AIndex) {
			// Indexes FForms directly, so AIndex must lie in 0..FormCount-1; the entries come from
			// Notification and AddDataModule.
			System.ComponentModel.Component result = this.FForms[AIndex] as System.ComponentModel.Component;
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal int GetFormCount() {
			int result = this.FForms.Count;
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal int GetActiveFormCount() {
			int result = this.FActiveForms.Count;
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal string GetInternalURLBase() {
			string result;
			// Internal files are addressed through the application's own URL base when the
			// controller serves them itself or the app type is native. Otherwise the controller's
			// separate InternalFilesURL is used.
			if(IWGlobal.Units.IWGlobal.GServerController.UseInternalFiles || IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atNative) {
				result = this.FAppURLBase;
			} else {
				result = IWGlobal.Units.IWGlobal.GServerController.InternalFilesURL;
			}
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal string GetApplicationPath() {
			// The path is computed once through the GGetAppPath hook and cached. Because an empty
			// path means not yet computed, a hook that returns an empty path is called again on
			// every read.
			if(Borland.Delphi.Units.System.CompStr(this.FApplicationPath, "") == 0) {
				this.FApplicationPath = IWApplication.Units.IWApplication.GGetAppPath.Invoke();
			}
			string result = this.FApplicationPath;
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
			// The base handler runs first. Only data modules and IntraWeb base forms are tracked:
			// insertion adds them to FForms and removal takes them out, which keeps FormCount and
			// the Forms indexer in step with these notifications.
			base.Notification(AComponent, AOperation);
			if(AComponent is Borland.Vcl.TDataModule || AComponent is IWBaseForm.TIWBaseForm) {
				if(AOperation == Borland.Vcl.TOperation.opInsert) {
					this.FForms.Add(AComponent);
				} else if(AOperation == Borland.Vcl.TOperation.opRemove) {
					this.FForms.Remove(AComponent);
				}
			}
		}
		
		/// <summary>
		/// Returns the SessionTimeStamp
		/// </summary>
		protected internal Borland.Delphi.TDateTime GetSessionTimeStamp() {
			Borland.Delphi.TDateTime result = this.FSessionTimeStamp;
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal string GetUserCacheURL() {
			// Joins the controller's CacheURL, two fixed pieces, AppID and a closing piece, so
			// each session gets its own sub-path named by the same ID that names UserCacheDir.
			// IWStringReplace then replaces every occurrence of one fixed substring in the result
			// with another.
			string result = IWUtils.Units.IWUtils.IWStringReplace(IWGlobal.Units.IWGlobal.GServerController.CacheURL + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1102269710)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 743755287)) + this.AppID + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 325477300)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 831850215)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1195763473)));
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal string GenerateSessionID() {
			// A new GUID's 16 bytes are cut into four groups of four. BytesToDWord reads each
			// group big-endian into a 32-bit word, and each word is written in base 36 with 7 as
			// the digit count. Seven digits suffice for any 32-bit word, since 36^7 (about 7.8e10)
			// exceeds 2^32 (about 4.3e9). The four pieces are joined in byte order. The
			// constructor uses this only when DoGetSessionID leaves the ID empty.
			byte[] guid = System.Guid.NewGuid().ToByteArray();
			string s = IWUtils.Units.IWUtils.ToBase36((long)TIWApplication.BytesToDWord(guid[0], guid[1], guid[2], guid[3]), 7);
			string s2 = IWUtils.Units.IWUtils.ToBase36((long)TIWApplication.BytesToDWord(guid[4], guid[5], guid[6], guid[7]), 7);
			string s3 = IWUtils.Units.IWUtils.ToBase36((long)TIWApplication.BytesToDWord(guid[8], guid[9], guid[10], guid[11]), 7);
			string s4 = IWUtils.Units.IWUtils.ToBase36((long)TIWApplication.BytesToDWord(guid[12], guid[13], guid[14], guid[15]), 7);
			string result = s + s2 + s3 + s4;
			return result;
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal void ChangeActiveForm() {
			// Runs after the top form changes. It recomputes FFormAction for the new form and
			// enforces the form's connection-mode rule against SecureMode. For HTML 4.0 forms it
			// also checks the browser against the form's SupportedBrowsers, dropping the form and
			// showing the error when the check fails.
			bool supportsInterface;
			string browserError;
			IWBaseForm.TIWBaseForm newForm = this.ActiveForm as IWBaseForm.TIWBaseForm;
			// Full posts go to ExecAction by default; the block below replaces this only for forms
			// whose update mode is umPartial.
			this.FFormAction = this.ExecAction;
			System.ComponentModel.Component component = this.ActiveForm;
			Type typeFromHandle = typeof(IWHTML40Interfaces.IIWHTML40Form);
			supportsInterface = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeFromHandle.TypeHandle);
			if(supportsInterface && IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(this.ActiveForm).UpdateMode == IWTypes.TIWFormUpdateMode.umPartial) {
				switch(IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod) {
					case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
{
						// Partial updates post to AppURLBase + "/UPDATE?" + AppID + TrackID. With
						// AppURLBase "/app", AppID "abc12" and FTrackID 7 this gives
						// "/app/UPDATE?abc127". That query string is the same AppID-plus-TrackID
						// token that ExecuteActiveForm looks for and deletes from its parameters.
						this.FFormAction = this.AppURLBase + "/UPDATE?" + this.AppID + Borland.Vcl.Units.SysUtils.IntToStr((long)this.FTrackID);
						break;
					}
					case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
{
						// With URL tracking, the track ID and AppID are placed between fixed
						// separators instead, in the same shape as ExecAction's tmURL form.
						this.FFormAction = this.AppURLBase + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1202497113)) + Borland.Vcl.Units.SysUtils.IntToStr((long)this.FTrackID) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 665230035)) + this.AppID;
						break;
					}
					case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
{
						this.FFormAction = this.AppURLBase + "/UPDATE?" + this.AppID + Borland.Vcl.Units.SysUtils.IntToStr((long)this.FTrackID);
						break;
					}
				}
			}
			// newForm is the active form cast to TIWBaseForm. A secure-only form raises
			// RSSecureModeRequired when the request is not secure, and a non-secure-only form
			// raises RSNonSecureModeRequired when it is. Any mode value outside the three cases
			// raises as well.
			switch(newForm.ConnectionMode) {
				case IWTypes.TIWConnectionMode.cmSecure:
{
					InException.EInException.IfFalse(IWException.EIWException.bt.bfd, this.SecureMode, IWResourceStrings.Units.IWResourceStrings.RSSecureModeRequired);
					break;
				}
				case IWTypes.TIWConnectionMode.cmNonSecure:
{
					InException.EInException.IfTrue(IWException.EIWException.bt.bfd, this.SecureMode, IWResourceStrings.Units.IWResourceStrings.RSNonSecureModeRequired);
					break;
				}
				case IWTypes.TIWConnectionMode.cmAny:
{
					break;
				}
				default:
{
					InException.EInException.Toss(IWException.EIWException.bt.bfd, "Unknown Connection mode");
					break;
				}
			}
			// Only HTML 4.0 forms get the per-form browser check. A non-empty error string means
			// the browser is rejected: the form is released and freed. If that leaves no active
			// form, a blank TIWBaseForm is created and made active before the error is shown.
			if(supportsInterface) {
				browserError = IWServer.TIWServer.CheckBrowser(IWServer.TIWServer.ca.bfj, this.Browser, newForm.SupportedBrowsers, this.FRequest.UserAgent, true);
				if(Borland.Delphi.Units.System.CompStr(browserError, "") != 0) {
					newForm.Release();
					object formObject = newForm;
					// FreeAndNil takes an object-typed ref, so the form goes through formObject
					// and the nulled reference is copied back into newForm.
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref formObject);
					newForm = formObject as IWBaseForm.TIWBaseForm;
					if(this.ActiveForm == null) {
						this.SetActiveForm(new IWBaseForm.TIWBaseForm((System.ComponentModel.Component)this, 0, default(IWBaseForm.TIWBaseFormCreateMarker)));
					}
					this.ShowMessage(browserError);
				}
			}
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		protected internal bool GetDesignMode() {
			bool result;
			// Reports false when no server controller exists yet, so DesignMode can be read before
			// the global controller is assigned.
			if(IWGlobal.Units.IWGlobal.GServerController != null) {
				result = IWGlobal.Units.IWGlobal.GServerController.IsDesignMode;
			} else {
				result = false;
			}
			return result;
		}
		
		public TIWApplication(IWTypes.TIWBrowserType ABrowser, string AUserAgent, [System.Runtime.InteropServices.In] string AIP, [System.Runtime.InteropServices.In] string AAuthUser, [System.Runtime.InteropServices.In] string AAuthPassword, [System.Runtime.InteropServices.In] string AReferringURL, Borland.Vcl.TStrings AParams, [System.Runtime.InteropServices.In] string AURLBase) : base(null) {
			// When the licence lacks laUnlimitedConnections, the shared counter crj is tested and
			// raised inside the a773afc5708575f8 Enter/Leave pair, so concurrent constructors see
			// one another's increments. Counts 0 to 4 pass and become 1 to 5; with five live
			// sessions a sixth constructor sees 5 and throws RSDoodle before anything else is
			// built. Dispose lowers the same counter under the same lock.
			if(!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laUnlimitedConnections)) {
				IWApplication.Units.IWApplication.a773afc5708575f8.Enter();
				try
{
					InException.EInException.IfTrue(IWException.EIWException.bt.bfd, (IWApplication.Units.IWApplication.crj >= 5), IWResourceStrings.Units.IWResourceStrings.RSDoodle);
					IWApplication.Units.IWApplication.crj = checked(IWApplication.Units.IWApplication.crj + 1);
				} finally {
					IWApplication.Units.IWApplication.a773afc5708575f8.Leave();
				}
			}
			// The lists must exist before InitApplication runs, because it copies AParams into
			// FRunParams with Assign.
			this.FActiveForms = null;
			this.FLock = new TIWFlexLock();
			this.FWAPClient = new TIWWAPClient();
			this.FActiveForms = new Borland.Vcl.TList();
			this.FForms = new Borland.Vcl.TList();
			this.FReleasedForms = new Borland.Vcl.TList();
			this.FRunParams = new Borland.Vcl.TStringList();
			this.InitApplication(ABrowser, AUserAgent, AIP, AAuthUser, AAuthPassword, AReferringURL, AParams, AURLBase);
			// -1 in both means no form size is set; SetActiveForm skips SetBounds while height
			// times width is 1, which (-1)*(-1) gives.
			this.FFormHeight = -1;
			this.FFormWidth = -1;
			// Session copies of the controller's master templates; the MasterTemplate and
			// MasterTemplate32 setters can later change them for this session alone.
			this.FMasterTemplate32 = IWGlobal.Units.IWGlobal.GServerController.MasterTemplate32;
			this.FMasterTemplate = IWGlobal.Units.IWGlobal.GServerController.MasterTemplate;
			// The create-session hook runs before DoGetSessionID assigns FAppID and before
			// UserCacheDir and the callback objects exist.
			if(IWApplication.Units.IWApplication.GSessions != null && IWApplication.Units.IWApplication.GSessions.get_OnCreateSession() != null) {
				IWApplication.Units.IWApplication.GSessions.get_OnCreateSession().Invoke(this);
			}
			// SessionTimeStamp records the creation time; LastAccess was already set by MarkAccess
			// inside InitApplication.
			this.FSessionTimeOut = IWGlobal.Units.IWGlobal.GServerController.SessionTimeout;
			this.FSessionTimeStamp = Borland.Vcl.Units.SysUtils.Now();
			// The controller may supply the ID through the ref argument; a null or empty value
			// falls back to GenerateSessionID. TaggedSessionName starts out equal to the chosen
			// ID.
			IWGlobal.Units.IWGlobal.GServerController.DoGetSessionID(this, ref this.FAppID);
			string appID = this.FAppID;
			if((appID != null?appID.Length:0) == 0) {
				this.FAppID = this.GenerateSessionID();
			}
			this.FTaggedSessionName = this.FAppID;
			// In design mode the session uses the controller's cache directory itself. Otherwise
			// it gets a subdirectory built from CacheDir, fixed pieces and AppID. Dispose empties
			// and removes that subdirectory, and skips the cleanup in design mode, so the shared
			// directory is left in place.
			if(this.DesignMode) {
				this.FUserCacheDir = IWGlobal.Units.IWGlobal.GServerController.CacheDir;
			} else {
				this.FUserCacheDir = IWGlobal.Units.IWGlobal.GServerController.CacheDir + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1674038583)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 242177788)) + this.AppID + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1002966669));
			}
			if(!SWSystem.Units.SWSystem.DirectoryExists(this.UserCacheDir)) {
				SWSystem.Units.SWSystem.MakeDirectory(this.UserCacheDir, true);
			}
			// Both callback objects refer back to this application: TIWCallBacks through its
			// constructor argument, the response through Owner.
			this.FCallBacks = new TIWCallBacks(this);
			this.FCallBackResponse = new IWCallBack.TIWCallBackResponse();
			this.FCallBackResponse.Owner = this;
		}
		
		public override void Dispose() {
			int Result;
			Borland.Vcl.TSearchRec info = default(Borland.Vcl.TSearchRec);
			// Disposed_ turns a second call into a no-op. A null FActiveForms means construction
			// stopped before the lists were created, for example at the licence check. In that
			// case none of the teardown runs and only the flag is set.
			if(!this.Disposed_) {
				if(this.FActiveForms != null) {
					// The close-session and destroy-session hooks run only when a controller
					// exists and the session got an ID. Exceptions from each are swallowed, so the
					// rest of the teardown still runs.
					if(IWGlobal.Units.IWGlobal.GServerController != null && Borland.Delphi.Units.System.CompStr(this.AppID, "") != 0) {
						try
{
							IWGlobal.Units.IWGlobal.GServerController.DoCloseSession(this);
						} catch(System.Exception) {
						}
						if(IWApplication.Units.IWApplication.GSessions != null && IWApplication.Units.IWApplication.GSessions.get_OnDestroySession() != null) {
							try
{
								IWApplication.Units.IWApplication.GSessions.get_OnDestroySession().Invoke(this);
							} catch(System.Exception) {
							}
						}
					}
					// The object stored in Data is freed together with the session, through a temp
					// because FreeAndNil takes an object-typed ref.
					object data;
					try
{
						data = this.FData;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref data);
						this.FData = data;
					} catch(System.Exception) {
					}
					// Gives back this session's slot in the connection counter the constructor
					// raised, under the same lock and under the same licence condition.
					if(!IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laUnlimitedConnections)) {
						IWApplication.Units.IWApplication.a773afc5708575f8.Enter();
						try
{
							IWApplication.Units.IWApplication.crj = checked(IWApplication.Units.IWApplication.crj - 1);
						} finally {
							IWApplication.Units.IWApplication.a773afc5708575f8.Leave();
						}
					}
					try
{
						// Base disposal runs before the lists below are freed, and exceptions from
						// it are swallowed.
						base.Dispose();
					} catch(System.Exception) {
					}
					// Each field goes through an object temp because FreeAndNil takes an
					// object-typed ref; writing the nulled temp back leaves the field null.
					object forms = this.FForms;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref forms);
					this.FForms = forms as Borland.Vcl.TList;
					object activeForms = this.FActiveForms;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref activeForms);
					this.FActiveForms = activeForms as Borland.Vcl.TList;
					object runParams = this.FRunParams;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref runParams);
					this.FRunParams = runParams as Borland.Vcl.TStrings;
					object releasedForms = this.FReleasedForms;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref releasedForms);
					this.FReleasedForms = releasedForms as Borland.Vcl.TList;
					object flexLock = this.FLock;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref flexLock);
					this.FLock = flexLock as TIWFlexLock;
					object wapClient = this.FWAPClient;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref wapClient);
					this.FWAPClient = wapClient as TIWWAPClient;
					object callBacks = this.FCallBacks;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref callBacks);
					this.FCallBacks = callBacks as TIWCallBacks;
					object callBackResponse = this.FCallBackResponse;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref callBackResponse);
					this.FCallBackResponse = callBackResponse as IWCallBack.TIWCallBackResponse;
					// The per-session cache directory is emptied and then removed, except in
					// design mode, where UserCacheDir is the controller's shared directory.
					if(!this.DesignMode && SWSystem.Units.SWSystem.DirectoryExists(this.UserCacheDir)) {
						// FindFirst returns 0 on a match. The FindNext loop runs until a nonzero
						// result, and FindClose in finally ends the search however the loop exits.
						Result = Borland.Vcl.Units.SysUtils.FindFirst(this.UserCacheDir + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1241199338)), 63, ref info);
						try {
							if(Result == 0) {
								do {
									Borland.Delphi.AnsiString dotValue;
									dotValue.Data = new byte[]{46};
									Borland.Delphi.AnsiString dot = dotValue;
									Borland.Delphi.AnsiString fileName;
									fileName.Data = Borland.Delphi.Units.System.StringToAnsiString(info.Name);
									// An entry is deleted only when it contains a dot after its
									// first character. AnsiPos is 1-based, so "." and ".." (dot at
									// position 1) and names with no dot (position 0) are kept,
									// while "a.tmp" (dot at position 2) is deleted.
									if(Borland.Vcl.Units.SysUtils.AnsiPos(dot, fileName) > 1) {
										Borland.Vcl.Units.SysUtils.DeleteFile(this.UserCacheDir + info.Name);
									}
									Result = Borland.Vcl.Units.SysUtils.FindNext(ref info);
								} while (Result == 0);
							}
						} finally {
							Borland.Vcl.Units.SysUtils.FindClose(ref info);
						}
						// RemoveDir is attempted even when some entries were kept, and its result
						// is not checked.
						Borland.Vcl.Units.SysUtils.RemoveDir(this.UserCacheDir, false);
					}
				}
				this.Disposed_ = true;
			}
		}
		
		public void InitApplication(IWTypes.TIWBrowserType ABrowser, string AUserAgent, [System.Runtime.InteropServices.In] string AIP, [System.Runtime.InteropServices.In] string AAuthUser, [System.Runtime.InteropServices.In] string AAuthPassword, [System.Runtime.InteropServices.In] string AReferringURL, Borland.Vcl.TStrings AParams, [System.Runtime.InteropServices.In] string AURLBase) {
			bool unsupported;
			IWTypes.TIWBrowser browser;
			browser = ABrowser.Browser;
			// SupportedBrowsers is read as a 16-bit set indexed by browser ordinal. A browser with
			// ordinal 3 counts as supported when bit 1 << 3 = 8 is set, and any ordinal of 16 or
			// more counts as unsupported.
			unsupported = !(((byte)browser < 16 ? (ushort)IWGlobal.Units.IWGlobal.GServerController.SupportedBrowsers & 1 << (byte)browser : 0) != 0);
			this.FBrowser = ABrowser.Browser;
			this.FBrowserSubType = ABrowser.SubType;
			// Netscape 4, Netscape 6 and IE 4 become HTML 3.2 or 4.0 clients according to the
			// controller's Browser32Behaviour flags. The test browsers and WAP map to ctWAP,
			// brOther and brHTML32Test to ctHTML32, and IE, Gecko, Opera and Safari to ctHTML40.
			// brUnknown and brNetscape7 leave FClientType as it already was.
			switch(this.Browser) {
				case IWTypes.TIWBrowser.brNetscape4:
{
					if(IWGlobal.Units.IWGlobal.GServerController.Browser32Behaviour.Netscape4As32) {
						this.FClientType = IWTypes.TIWClientType.ctHTML32;
					} else {
						this.FClientType = IWTypes.TIWClientType.ctHTML40;
					}
					break;
				}
				case IWTypes.TIWBrowser.brNetscape6:
{
					if(IWGlobal.Units.IWGlobal.GServerController.Browser32Behaviour.Netscape6As32) {
						this.FClientType = IWTypes.TIWClientType.ctHTML32;
					} else {
						this.FClientType = IWTypes.TIWClientType.ctHTML40;
					}
					break;
				}
				case IWTypes.TIWBrowser.brIE4:
{
					if(IWGlobal.Units.IWGlobal.GServerController.Browser32Behaviour.IExplorer4As32) {
						this.FClientType = IWTypes.TIWClientType.ctHTML32;
					} else {
						this.FClientType = IWTypes.TIWClientType.ctHTML40;
					}
					break;
				}
				case IWTypes.TIWBrowser.brWMLTest:
				case IWTypes.TIWBrowser.brXHTMLMPTest:
				case IWTypes.TIWBrowser.brWAP:
{
					this.FClientType = IWTypes.TIWClientType.ctWAP;
					break;
				}
				case IWTypes.TIWBrowser.brOther:
				case IWTypes.TIWBrowser.brHTML32Test:
{
					this.FClientType = IWTypes.TIWClientType.ctHTML32;
					break;
				}
				case IWTypes.TIWBrowser.brIE:
				case IWTypes.TIWBrowser.brGecko:
				case IWTypes.TIWBrowser.brOpera:
				case IWTypes.TIWBrowser.brSafari:
{
					this.FClientType = IWTypes.TIWClientType.ctHTML40;
					break;
				}
				case IWTypes.TIWBrowser.brUnknown:
{
					break;
				}
				case IWTypes.TIWBrowser.brNetscape7:
{
					break;
				}
			}
			// An unknown browser, or an HTML 4.0 client that the controller does not list as
			// supported, is handled by UnknownBrowserAction. It may force 3.2, WAP or 4.0, or
			// raise RSUnknownBrowserType for ubReject. An unsupported browser already classed as
			// 3.2 or WAP is not rerouted.
			if(this.Browser == IWTypes.TIWBrowser.brUnknown || (unsupported && this.FClientType == IWTypes.TIWClientType.ctHTML40)) {
				switch(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowserAction) {
					case IWTypes.TIWUnknownBrowserAction.ub32:
					{
						this.FClientType = IWTypes.TIWClientType.ctHTML32;
						break;
					}
					case IWTypes.TIWUnknownBrowserAction.ubWAP:
					{
						this.FClientType = IWTypes.TIWClientType.ctWAP;
						break;
					}
					case IWTypes.TIWUnknownBrowserAction.ub40:
					{
						this.FClientType = IWTypes.TIWClientType.ctHTML40;
						break;
					}
					case IWTypes.TIWUnknownBrowserAction.ubReject:
					{
						InException.EInException.Toss(IWException.EIWException.bt.bfd, IWResourceStrings.Units.IWResourceStrings.RSUnknownBrowserType);
						break;
					}
				}
			}
			// The string this server-level check returns is discarded here; the per-form check
			// whose error is shown runs in ChangeActiveForm.
			if(this.ClientType == IWTypes.TIWClientType.ctHTML40 && IWGlobal.Units.IWGlobal.GServerController != null) {
				IWServer.TIWServer.CheckBrowser(IWServer.TIWServer.ca.bfj, this.Browser, IWGlobal.Units.IWGlobal.GServerController.SupportedBrowsers, AUserAgent, true);
			}
			this.MarkAccess();
			this.FAuthUser = AAuthUser;
			this.FAuthPassword = AAuthPassword;
			this.FIP = AIP;
			this.FReferringURL = AReferringURL;
			// A null AParams leaves RunParams empty rather than failing.
			if(AParams != null) {
				this.FRunParams.Assign((System.MarshalByRefObject)AParams);
			}
			// A non-empty URLBase on the controller overrides the base passed in by the caller.
			if(IWGlobal.Units.IWGlobal.GServerController != null && Borland.Delphi.Units.System.CompStr(IWGlobal.Units.IWGlobal.GServerController.URLBase, "") != 0) {
				this.FAppURLBase = IWGlobal.Units.IWGlobal.GServerController.URLBase;
			} else {
				this.FAppURLBase = AURLBase;
			}
		}
		
		/// <summary>
		/// Find a file passed from the browser
		/// </summary>
		/// <param name="AName">Name of the field from the browser</param>
		public IWNETFileParser.THTTPFile FindFile(string AName) {
			IWNETFileParser.THTTPFile Result;
			// Linear search for the first upload whose FieldName matches AName case-insensitively;
			// it returns null when none matches. FileList must have been set, since its Count is
			// read before the loop.
			for(int I = 0; I < this.FileList.Count; I++) {
				Result = (this.FileList[I] as IWNETFileParser.THTTPFile);
				if(Borland.Vcl.Units.SysUtils.AnsiSameText(Result.FieldName, AName)) {
					return Result;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Registers a data module (page module) with the application
		/// </summary>
		/// <param name="DataModule">Data Module to register (Page Module)</param>
		public void AddDataModule(Borland.Vcl.TDataModule DataModule) {
			// The server controller is itself a data module but is never added here, so FormCount
			// and Forms list only page modules and forms.
			if(!(DataModule is IWServerControllerBase.TIWServerControllerBase)) {
				this.FForms.Add(DataModule);
			}
		}
		
		/// <summary>
		/// Removes a data module
		/// </summary>
		public void RemoveDataModule(Borland.Vcl.TDataModule DataModule) {
			if(!(DataModule is IWServerControllerBase.TIWServerControllerBase)) {
				this.FForms.Remove(DataModule);
			}
		}
		
		public bool SameSubnetAsStartupIP(string AAddr) {
			bool result;
			uint dwIP;
			uint iOtherIP;
			byte iMask;
			byte iOtherMask;
			string ip = this.IP;
			// Both addresses are packed into 32-bit words, and identical addresses match at once.
			dwIP = InGlobal.Units.InGlobal.IPv4ToDWord(ip);
			iOtherIP = InGlobal.Units.InGlobal.IPv4ToDWord(AAddr);
			result = dwIP == iOtherIP;
			if(!result) {
				// Otherwise the leading field of each address, cut off by Fetch, is parsed as an
				// integer. Fetch changes only the local copies ip and AAddr, not FIP. The unsigned
				// comparison rejects values above 255 and also negatives (-1 becomes 4294967295)
				// before the byte cast.
				int firstOctet = Borland.Vcl.Units.SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref ip, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1671255211)), false, true));
				if((uint)firstOctet > 255u) {
					throw (System.Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
				}
				iMask = (byte)firstOctet;
				int otherFirstOctet = Borland.Vcl.Units.SysUtils.StrToInt(SWStrings.Units.SWStrings.Fetch(ref AAddr, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 101706889)), false, true));
				if((uint)otherFirstOctet > 255u) {
					throw (System.Exception)Borland.Delphi.Units.System.__na1153d6ed83f190856326b55();
				}
				iOtherMask = (byte)otherFirstOctet;
				// Each word is masked with the classful mask for its own leading field, and the
				// masked values are compared. With a leading field of 192 on both sides, both get
				// 0xFFFFFF00 and match when their top three bytes agree. A leading field of 0 or
				// above 223 makes SubnetMask raise.
				result = (dwIP & TIWApplication.SubnetMask(iMask)) == (iOtherIP & TIWApplication.SubnetMask(iOtherMask));
			}
			return result;
		}
		
		/// <summary>
		/// Increments track id values
		/// </summary>
		public void IncrementTrackId() {
			// checked makes the counter raise OverflowException past 4294967295 instead of
			// wrapping to 0.
			this.FTrackID = checked(this.FTrackID + 1u);
		}
		
		/// <summary>
		/// Executes the current form
		/// </summary>
		public void ExecuteActiveForm(Borland.Vcl.TStrings AParams) {
			IWBaseForm.TIWBaseForm ActiveForm;
			System.Exception E;
			// The AppID-plus-TrackID token that partial-update URLs carry is removed before the
			// form sees the parameters. With AppID "abc12" and TrackID 7, an entry equal to
			// "abc127" is deleted.
			int i = AParams.IndexOf(this.AppID + Borland.Vcl.Units.SysUtils.IntToStr((long)this.TrackID));
			if(i >= 0) {
				AParams.Delete(i);
			}
			// RedirectURL is cleared so that the check after the form runs sees only redirects
			// requested during this execution.
			this.FRedirectURL = "";
			try
{
				ActiveForm = this.ActiveForm as IWBaseForm.TIWBaseForm;
				((Borland.Vcl.TStrings)(object)ActiveForm.Params).Assign((System.MarshalByRefObject)AParams);
				IWHTML40Interfaces.IIWHTML40Form partialForm;
				Type typeFromHandle = typeof(IWHTML40Interfaces.IIWHTML40Form);
				// Partial updates are kept only for IE, Gecko, Opera and Safari; for any other
				// browser the form is switched to umAll before it executes.
				if(IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(ActiveForm, typeFromHandle.TypeHandle)) {
					partialForm = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(ActiveForm);
					if(partialForm.UpdateMode == IWTypes.TIWFormUpdateMode.umPartial) {
						IWTypes.TIWBrowser browser = this.Browser;
						if(browser != IWTypes.TIWBrowser.brIE && browser != IWTypes.TIWBrowser.brGecko && browser != IWTypes.TIWBrowser.brOpera && browser != IWTypes.TIWBrowser.brSafari) {
							partialForm.UpdateMode = IWTypes.TIWFormUpdateMode.umAll;
						}
					}
				}
				// After the form executes, forms queued by ReleaseForm are freed from the front of
				// the queue. This happens only on the success path, so after an exception they
				// stay queued until a later successful execution.
				ActiveForm.ExecuteForm();
				while(this.FReleasedForms.Count > 0) {
					((Borland.Vcl.TControl)(this.FReleasedForms[0] as IWBaseForm.TIWBaseForm)).Free();
					this.FReleasedForms.Delete(0);
				}
			} catch(System.Exception ex) {
				// ExceptObject holds the exception while the controller's DoException runs and is
				// reset afterwards. When DoException reports the exception as processed, a message
				// is shown only if the handler left handled false; otherwise the message is shown
				// unconditionally. The two paths pass different fixed template strings.
				Borland.Delphi.Units.System.ExceptObject = ex;
				E = ex;
				bool handled = false;
				bool processed = IWGlobal.Units.IWGlobal.GServerController.DoException(this, E, ref handled);
				if(processed) {
					if(!handled) {
						this.ShowMessage(E.Message, IWGlobal.Units.IWGlobal.GServerController.ExceptionDisplayMode, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2137031862)));
					}
				} else {
					this.ShowMessage(E.Message, IWGlobal.Units.IWGlobal.GServerController.ExceptionDisplayMode, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 386679871)));
				}
				Borland.Delphi.Units.System.ExceptObject = null;
			}
			// When the form produced no stream, no content and no redirect, the page must be
			// rendered again. With no active form left, the session terminates with the default
			// message. Otherwise TrackID advances and ChangeActiveForm recomputes the action for
			// the current top form.
			if((object)this.FResponse.ContentStream == null && Borland.Delphi.Units.System.CompStr(this.FResponse.Content, "") == 0 && Borland.Delphi.Units.System.CompStr(this.RedirectURL, "") == 0) {
				if(this.ActiveForm == null) {
					this.Terminate("");
				} else {
					this.FTrackID = checked(this.FTrackID + 1u);
					this.ChangeActiveForm();
				}
			}
		}
		
		/// <summary>
		/// Generates the current form
		/// </summary>
		public void GenerateActiveForm(IWStreams.TIWRenderStream AStream) {
			IWBaseForm.TIWBaseForm NewForm;
			IWBaseForm.TIWBaseForm Form = this.ActiveForm as IWBaseForm.TIWBaseForm;
			// OnBeforeRender may hand back a replacement form. It is shown, ChangeActiveForm
			// recomputes the action, and the replacement is rendered instead of the form read on
			// entry.
			if(IWGlobal.Units.IWGlobal.GServerController.get_OnBeforeRender() != null && !this.FTerminated) {
				NewForm = null;
				IWGlobal.Units.IWGlobal.GServerController.get_OnBeforeRender().Invoke(this, Form, ref NewForm);
				if(NewForm != null) {
					NewForm.Show();
					this.ChangeActiveForm();
					Form = NewForm;
				}
			}
			// FTerminated is read again here, so a hook that terminated the session produces the
			// termination response instead of a render. A null form renders nothing and skips
			// OnAfterRender.
			if(!this.FTerminated) {
				if(Form != null) {
					Form.GenerateForm(AStream);
					if(IWGlobal.Units.IWGlobal.GServerController.get_OnAfterRender() != null) {
						IWGlobal.Units.IWGlobal.GServerController.get_OnAfterRender().Invoke(this, Form);
					}
				}
			} else {
				IWServer.TIWServer.TerminateApplication(IWServer.TIWServer.ca.bfj, this, this.FResponse);
			}
		}
		
		/// <summary>
		/// Redirects the browser to a different URL
		/// </summary>
		/// <param name="AURL">
		/// Full URL to redirect the browser to
		/// </param>
		public void GoToURL([System.Runtime.InteropServices.In] string AURL) {
			// Only records the target; ExecuteActiveForm sees the non-empty RedirectURL and skips
			// re-rendering the page.
			this.FRedirectURL = AURL;
		}
		
		/// <summary>
		/// Called internally to determine where response and request are stored
		/// </summary>
		public void Initialize(Borland.Vcl.TWebRequest ARequest, Borland.Vcl.TWebResponse AResponse) {
			this.FRequest = ARequest;
			this.FResponse = AResponse;
			IWTypes.TIWBrowser browser = this.FBrowser;
			// For WAP clients the two test browsers force their output tag type. A real WAP
			// browser is detected from the user agent, and the controller may then adjust the
			// whole TIWWAPClient through DoWAPClientDetect by ref.
			if(browser == IWTypes.TIWBrowser.brWMLTest || browser == IWTypes.TIWBrowser.brXHTMLMPTest || browser == IWTypes.TIWBrowser.brWAP) {
				if(this.FBrowser == IWTypes.TIWBrowser.brWMLTest) {
					this.FWAPClient.aqp = IWTypes.TIWWAPOutputTagType.wotWML;
				} else if(this.FBrowser == IWTypes.TIWBrowser.brXHTMLMPTest) {
					this.FWAPClient.aqp = IWTypes.TIWWAPOutputTagType.wotXHTMLMP;
				} else {
					this.FWAPClient.aqp = IWServer.TIWServer.DetermineWAPClient(IWServer.TIWServer.ca.bfj, ARequest.UserAgent);
					this.FWAPClient.UserAgent = ARequest.UserAgent;
					IWGlobal.Units.IWGlobal.GServerController.DoWAPClientDetect(ref this.FWAPClient);
				}
			} else if(this.FBrowser == IWTypes.TIWBrowser.brUnknown) {
				// An unknown browser's client type is chosen again on each request from
				// UnknownBrowserAction. There is no ubReject case here, so that setting leaves the
				// client type unchanged.
				switch(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowserAction) {
					case IWTypes.TIWUnknownBrowserAction.ub32:
					{
						this.FClientType = IWTypes.TIWClientType.ctHTML32;
						break;
					}
					case IWTypes.TIWUnknownBrowserAction.ubWAP:
					{
						this.FClientType = IWTypes.TIWClientType.ctWAP;
						break;
					}
					case IWTypes.TIWUnknownBrowserAction.ub40:
					{
						this.FClientType = IWTypes.TIWClientType.ctHTML40;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Called internally to clear values set by Initialize
		/// </summary>
		public void UnInitialize() {
			// Request and Response stay null until the next Initialize, so SecureMode on ISAPI or
			// .NET hosts, ApplicationURL, SendFile and SendStream need a request to be attached
			// first.
			this.FRequest = null;
			this.FResponse = null;
		}
		
		/// <summary>
		/// Marks the last time the application was accessed
		/// </summary>
		public void MarkAccess() {
			// Also called from InitApplication, so LastAccess is set from the moment the session
			// is created.
			this.FLastAccess = Borland.Vcl.Units.SysUtils.Now();
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string FullApplicationURL(TIWApplication.bv Self, Borland.Vcl.TWebRequest ARequest) {
			// Builds a fixed prefix, the request's host, a separator and the server port. When the
			// code runs inside a library module, the request's ScriptName is appended so the URL
			// includes the hosting script's path.
			string Result = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 731926642)) + ARequest.Host + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1219021429)) + Borland.Vcl.Units.SysUtils.IntToStr(ARequest.ServerPort);
			if(Borland.Delphi.Units.System.IsLibrary()) {
				Result += ARequest.ScriptName;
			}
			return Result;
		}
		
		public void RemoveForm(System.ComponentModel.Component AForm) {
			// Every occurrence of AForm is removed, not just the top entry. Walking from the end
			// means a Delete never shifts an index that is still to be visited. With [A, B, A] and
			// AForm A, indexes 2 and then 0 are deleted, leaving [B].
			int I = checked(this.FActiveForms.Count - 1);
			if(I >= 0) {
				do {
					if(object.Equals(this.FActiveForms[I], AForm)) {
						this.FActiveForms.Delete(I);
					}
					I = checked(I - 1);
				} while(I != -1);
			}
		}
		
		public void ReleaseForm(System.ComponentModel.Component AForm) {
			int I;
			bool Found = false;
			// The whole queue is scanned and AForm is appended only if it is absent, so a form
			// released twice is freed once by ExecuteActiveForm.
			I = checked(this.FReleasedForms.Count - 1);
			if(I >= 0) {
				do {
					if(object.Equals(this.FReleasedForms[I], AForm)) {
						Found = true;
					}
					I = checked(I - 1);
				} while(I != -1);
			}
			if(!Found) {
				this.FReleasedForms.Add(AForm);
			}
		}
		
		/// <summary>
		/// Sends a file to the browser
		/// </summary>
		/// <param name="APathname">Full path to the file</param>
		/// <param name="AContentType">MIME content type (if empty, IntraWeb will attempt to determine the proper type)</param>
		/// <param name="AAttachment">True = show a standard Save As dialog in the browser</param>
		/// <param name="AFilename">Name of the file as the browser will display it</param>
		public void SendFile([System.Runtime.InteropServices.In] string APathname, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool AAttachment, [System.Runtime.InteropServices.DefaultParameterValue("")] string AContentType, [System.Runtime.InteropServices.DefaultParameterValue("")] string AFilename) {
			// An empty AFilename falls back to the file name taken from APathname, and an empty
			// content type is looked up from that name's extension. For a path ending in
			// report.pdf with both empty, the browser sees "report.pdf" and the type comes from
			// ".pdf".
			if(Borland.Delphi.Units.System.CompStr(AFilename, "") == 0) {
				AFilename = Borland.Vcl.Units.SysUtils.ExtractFileName(APathname);
			}
			if(Borland.Delphi.Units.System.CompStr(AContentType, "") == 0) {
				string Ext = Borland.Vcl.Units.SysUtils.ExtractFileExt(AFilename);
				AContentType = IWUtils.Units.IWUtils.GetContentType(Ext);
			}
			// The file stream opened here is handed to SendStream, which sets it as the response's
			// ContentStream.
			this.SendStream(new Borland.Vcl.TFileStream(APathname, (ushort)32), AAttachment, AContentType, AFilename);
		}
		
		/// <summary>
		/// Sends a stream to the browser
		/// </summary>
		/// <param name="AStream">Pass a stream to send to the browser</param>
		/// <param name="AContentType">MIME content type (if empty, a default type is used)</param>
		/// <param name="AAttachment">True = show a standard Save As dialog in the browser</param>
		/// <param name="AFilename">Name of the file as the browser will display it</param>
		public void SendStream(Borland.Vcl.TStream AStream, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(false)] bool AAttachment, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string AContentType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string AFilename) {
			// Writes into FResponse, so Initialize must have attached a response. The content type
			// is kept only when it is non-blank after trimming; otherwise a fixed default is used.
			Borland.Vcl.TWebResponse r = this.FResponse;
			r.ContentStream = AStream;
			if(Borland.Delphi.Units.System.CompStr(Borland.Vcl.Units.SysUtils.Trim(AContentType), "") != 0) {
				r.ContentType = AContentType;
			} else {
				r.ContentType = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1317684456));
			}
			// AAttachment picks one of two fixed header forms wrapped around AFilename. A further
			// header is then set to the current time in Internet date format.
			if(!AAttachment) {
				r.CustomHeaders.set_Values(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1696027170)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1919784067)) + AFilename + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 777457023)));
			} else {
				r.CustomHeaders.set_Values(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 453825297)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1869648975)) + AFilename + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 208859918)));
			}
			this.Response.CustomHeaders.set_Values(string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1019923128)), IWServer.TIWServer.DateTimeToInternetStr(IWServer.TIWServer.ca.bfj, Borland.Vcl.Units.SysUtils.Now(), false));
		}
		
		/// <summary>
		/// Sets the form specifid to the ActiveForm
		/// </summary>
		public void SetActiveForm(System.ComponentModel.Component AForm) {
			// Pushes AForm onto the active-form stack unless it is already on top, so activating
			// the current form again adds no duplicate. An occurrence deeper in the stack does not
			// prevent the push.
			if(this.FActiveForms.Count == 0) {
				this.FActiveForms.Add(AForm);
			} else if(!object.Equals(this.FActiveForms[checked(this.FActiveForms.Count - 1)], AForm)) {
				this.FActiveForms.Add(AForm);
			}
			// Bounds are applied to HTML 4.0 forms whenever height times width is not 1. With both
			// at their initial -1 the product is 1 and nothing is set. Width 800 and height 600
			// give 480000, and the form gets SetBounds(0, 0, 800, 600).
			if(checked(FFormHeight * FFormWidth) != 1) {
				bool supportsInterface;
				System.ComponentModel.Component component = AForm;
				Type typeFromHandle = typeof(IWHTML40Interfaces.IIWHTML40Form);
				supportsInterface = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeFromHandle.TypeHandle);
				if(supportsInterface) {
					IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(AForm).SetBounds(0, 0, this.FFormWidth, this.FFormHeight);
				}
			}
		}
		
		public string GetActiveMasterTemplate() {
			bool supportsInterface;
			System.ComponentModel.Component component = this.ActiveForm;
			Type typeFromHandle = typeof(IWHTML32Interfaces.IIWHTML32Form);
			// The HTML 3.2 interface is tested first, so a form supporting both gets
			// MasterTemplate32; a form with neither interface gets null.
			supportsInterface = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component, typeFromHandle.TypeHandle);
			string result = default(string);
			if(supportsInterface) {
				result = this.FMasterTemplate32;
			} else {
				bool supports40;
				System.ComponentModel.Component component40 = this.ActiveForm;
				Type typeFromHandle40 = typeof(IWHTML40Interfaces.IIWHTML40Form);
				supports40 = IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(component40, typeFromHandle40.TypeHandle);
				if(supports40) {
					result = this.FMasterTemplate;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Displays a message
		/// </summary>
		/// <param name="AMsg">Message to display</param>
		public void ShowMessage(string AMsg) {
			// Shows the message as an alert with the default template, subject to the downgrades
			// in the full overload.
			this.ShowMessage(AMsg, IWTypes.TIWShowMessageType.smAlert, "");
		}
		
		/// <summary>
		/// Displays a message
		/// </summary>
		/// <param name="AMsg">Message to display</param>
		/// <param name="AType">How to display the message</param>
		public void ShowMessage(string AMsg, [System.Runtime.InteropServices.In] IWTypes.TIWShowMessageType AType) {
			this.ShowMessage(AMsg, AType, "");
		}
		
		/// <summary>
		/// Displays a message
		/// </summary>
		/// <param name="AMsg">Message to display</param>
		/// <param name="AType">How to display the message</param>
		/// <param name="ATemplate">Template to use for the message, if blank the default will be used</param>
		public void ShowMessage(string AMsg, [System.Runtime.InteropServices.In] IWTypes.TIWShowMessageType AType, string ATemplate) {
			IWBaseForm.TIWBaseForm MsgForm;
			string Cmd;
			IWGlobal.Units.IWGlobal.CheckNotServerType(IWTypes.TIWServerType.stPage);
			IWTypes.TIWShowMessageType MessageType = AType;
			// The requested type becomes smSameWindow when there is no active form, unless a
			// same-window type was already asked for. It also becomes smSameWindow for HTML 3.2 or
			// WAP clients and for forms without the HTML 4.0 interface. The alert and new-window
			// paths add script through that interface.
			if(this.ActiveForm == null && MessageType != IWTypes.TIWShowMessageType.smSameWindow && MessageType != IWTypes.TIWShowMessageType.smSameWindowFrame) {
				MessageType = IWTypes.TIWShowMessageType.smSameWindow;
			}
			if(this.FClientType == IWTypes.TIWClientType.ctHTML32 || this.FClientType == IWTypes.TIWClientType.ctWAP || IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(this.ActiveForm) == null) {
				MessageType = IWTypes.TIWShowMessageType.smSameWindow;
			}
			switch(MessageType) {
				case IWTypes.TIWShowMessageType.smNewWindow:
{
					// The message passes through two StringReplace calls, one swapping a fixed
					// substring and one removing another, before being embedded between fixed
					// script pieces. The script then goes to the page's new-window code, for
					// either the partial update or the full page, depending on IsPartialUpdate.
					Cmd = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1156669168)) + IWResourceStrings.Units.IWResourceStrings.RSMessageDialog + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 443435234)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 598375437)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 847683132)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1976981759)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1304264082)) + Borland.Vcl.Units.SysUtils.StringReplace(Borland.Vcl.Units.SysUtils.StringReplace(AMsg, string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 367640395)), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 669276616)), ReplaceAll), string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 468966908)), "", ReplaceAll) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 64170466)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 224550819)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1009316911)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1474487528)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 983425990)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1631524728)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1880481464)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 296235619)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1515020847));
					if(IsPartialUpdate) {
						IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(ActiveForm).PageContext.AddToUpdateInitProcNewWindowCode(Cmd);
					} else {
						IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(ActiveForm).PageContext.AddToInitProcNewWindowCode(Cmd);
					}
					break;
				}
				case IWTypes.TIWShowMessageType.smAlert:
{
					// The alert path escapes the message as a JavaScript string literal and
					// appends the resulting call to the form's init procedure.
					AMsg = IWBaseHTMLControl.TIWBaseHTMLControl.TextToJSStringLiteral(IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance, AMsg);
					Cmd = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1861157163)) + AMsg + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1982745605)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 479636040));
					IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(ActiveForm).AddToInitProc(Cmd);
					break;
				}
				case IWTypes.TIWShowMessageType.smSameWindow:
				case IWTypes.TIWShowMessageType.smSameWindowFrame:
{
					// An empty template is replaced with a fixed default name.
					if(Borland.Delphi.Units.System.CompStr(ATemplate, "") == 0) {
						ATemplate = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 915481473));
					}
					// Without an active form, the client type's message form class is used.
					IWBaseForm.TIWBaseForm.MetaTIWBaseForm MessageFormClass;
					if(this.ActiveForm != null) {
						MessageFormClass = (this.ActiveForm as IWBaseForm.TIWBaseForm).MessageForm();
					} else if(this.FClientType == IWTypes.TIWClientType.ctWAP) {
						MessageFormClass = IWAppFormWAP.TIWShowMessageWAP.MetaTIWShowMessageWAP.Instance;
					} else if(this.FClientType == IWTypes.TIWClientType.ctHTML32) {
						MessageFormClass = IWAppForm32.TIWShowMessage32.MetaTIWShowMessage32.Instance;
					} else {
						MessageFormClass = IWAppForm.TIWShowMessage.MetaTIWShowMessage.Instance;
					}
					// The message form is created with this application as its owner and -1 as its
					// second argument. InitializeAndShow receives the original AType, not the
					// downgraded MessageType.
					MsgForm = (MessageFormClass.CreateNew(this, -1, default(IWBaseForm.TIWBaseFormCreateMarker)) as IWBaseForm.TIWBaseForm);
					IWBaseForm.Units.IWBaseForm.MessageFormInterface(MsgForm).InitializeAndShow(AMsg, ATemplate, AType);
					break;
				}
			}
		}
		
		/// <summary>
		/// Opens a new browser window
		/// </summary>
		/// <param name="AURL">Full URL or application URL to display in the browser</param>
		public void NewWindow([System.Runtime.InteropServices.In] string AURL) {
			// Both short overloads pass empty options, and -1 for whatever size and position they
			// do not take, which the full overload leaves out of the window features.
			this.NewWindow(AURL, "", -1, -1, default(IWTypes.TIWWindowOptions), -1, -1);
		}
		
		/// <summary>
		/// Opens a new browser window
		/// </summary>
		/// <param name="AURL">Full URL or application URL to display in the browser</param>
		/// <param name="AName">Name of the new window</param>
		/// <param name="AWidth">Width of the new window (-1 autosizes)</param>
		/// <param name="AHeight">Height of the new window (-1 autosizes)</param>
		public void NewWindow([System.Runtime.InteropServices.In] string AURL, [System.Runtime.InteropServices.In] string AName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1)] int AWidth, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1)] int AHeight) {
			this.NewWindow(AURL, AName, AWidth, AHeight, default(IWTypes.TIWWindowOptions), -1, -1);
		}
		
		/// <summary>
		/// Opens a new browser window
		/// </summary>
		/// <param name="AURL">Full URL or application URL to display in the browser</param>
		/// <param name="AName">Name of the new window</param>
		/// <param name="AWidth">Width of the new window (-1 autosizes)</param>
		/// <param name="AHeight">Height of the new window (-1 autosizes)</param>
		/// <param name="AOptions">New window options</param>
		/// <param name="ATop">Top location of the new window</param>
		/// <param name="ALeft">Left location of the new window</param>
		public void NewWindow([System.Runtime.InteropServices.In] string AURL, [System.Runtime.InteropServices.In] string AName, [System.Runtime.InteropServices.In] int AWidth, [System.Runtime.InteropServices.In] int AHeight, IWTypes.TIWWindowOptions AOptions, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1)] int ATop, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(-1)] int ALeft) {
			IWGlobal.Units.IWGlobal.CheckNotServerType(IWTypes.TIWServerType.stPage);
			string script;
			string options = "";
			// Each option flag appends one fixed fragment, in the order woButtons, woStatusBar,
			// woMenuBar, woScrollBars, woResizable, woCopyHistory, woFullScreen.
			if((AOptions & IWTypes.TIWWindowOptions.woButtons) != 0) {
				options = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1392868163));
			}
			if((AOptions & IWTypes.TIWWindowOptions.woStatusBar) != 0) {
				options = options + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1224374646));
			}
			if((AOptions & IWTypes.TIWWindowOptions.woMenuBar) != 0) {
				options = options + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1021499209));
			}
			if((AOptions & IWTypes.TIWWindowOptions.woScrollBars) != 0) {
				options = options + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1751433727));
			}
			if((AOptions & IWTypes.TIWWindowOptions.woResizable) != 0) {
				options = options + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 578690222));
			}
			if((AOptions & IWTypes.TIWWindowOptions.woCopyHistory) != 0) {
				options = options + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1593275390));
			}
			if((AOptions & IWTypes.TIWWindowOptions.woFullScreen) != 0) {
				options = options + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 788876450));
			}
			// If the joined fragments start with a comma, it is removed. Delete is 1-based, so
			// (options, 1, 1) drops the same first character that options[0] tested.
			if(Borland.Delphi.Units.System.CompStr(options, "") != 0 && options[0] == ',') {
				Borland.Delphi.Units.System.Delete(ref options, 1, 1);
			}
			string width;
			// A value of -1 leaves width, height, top or left out. Other values produce a feature
			// such as "top=20" for ATop 20.
			if(AWidth != -1) {
				width = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 579362039)) + Borland.Vcl.Units.SysUtils.IntToStr(AWidth);
			} else {
				width = "";
			}
			string height;
			if(AHeight != -1) {
				height = string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 648444413)) + Borland.Vcl.Units.SysUtils.IntToStr(AHeight);
			} else {
				height = "";
			}
			string top;
			if(ATop != -1) {
				top = "top=" + Borland.Vcl.Units.SysUtils.IntToStr(ATop);
			} else {
				top = "";
			}
			string left;
			if(ALeft != -1) {
				left = "left=" + Borland.Vcl.Units.SysUtils.IntToStr(ALeft);
			} else {
				left = "";
			}
			// URL and name are escaped with JSStringEscape because they are placed inside a
			// double-quoted JavaScript string.
			string url = TIWApplication.JSStringEscape(AURL);
			string name = TIWApplication.JSStringEscape(AName);
			// In a partial update the focus call goes through IWTop(), matching the prefix added
			// to the script below.
			string set = "if (window.focus) {" + SWSystem.Units.SWSystem.iif(this.IsPartialUpdate, "IWTop().xNewWindow.focus()};", "xNewWindow.focus()};");
			// There are two script layouts: one carries the options fragment and one omits it.
			if(Borland.Delphi.Units.System.CompStr(options, "") != 0) {
				script = "xNewWindow = window.open(\"" + url + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1021589959)) + name + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 116617382)) + width + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1959410734)) + height + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 39094305)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 759061879)) + top + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 66854598)) + left + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 826355451)) + options + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 412679676)) + set;
			} else {
				script = "xNewWindow = window.open(\"" + url + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1846186234)) + name + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 873558943)) + width + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1001978595)) + height + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1780223628)) + top + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2072861396)) + left + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 162129053)) + string.Intern(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1870093378)) + set;
			}
			// During a callback the script goes into the callback response. In a partial update it
			// is prefixed with "IWTop()." so that xNewWindow lives on the top window. Otherwise it
			// joins the full page's new-window init code. The last two paths need an active form
			// with the HTML 4.0 interface.
			if(IsCallBack) {
				this.CallBackResponse.AddJavaScriptToExecute(script);
			} else if(this.IsPartialUpdate) {
				script = "IWTop()." + script;
				IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(ActiveForm).PageContext.AddToUpdateInitProcNewWindowCode(script);
			} else {
				IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(ActiveForm).PageContext.AddToInitProcNewWindowCode(script);
			}
		}
		
		/// <summary>
		/// Terminate a current application
		/// </summary>
		/// <param name="AMsg">Optional message to display to the user upon termination</param>
		public void Terminate([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue("")] string AMsg) {
			// Same as TerminateAndRedirect with no URL, so an empty message becomes "Application
			// has terminated".
			this.TerminateAndRedirect("", AMsg);
		}
		
		/// <summary>
		/// Terminate the current application and redirect to the specified URL
		/// </summary>
		public void TerminateAndRedirect([System.Runtime.InteropServices.In] string AURL) {
			this.TerminateAndRedirect(AURL, "");
		}
		
		/// <summary>
		/// Terminate the current application and redirect to the specified URL
		/// </summary>
		public void TerminateAndRedirect([System.Runtime.InteropServices.In] string AURL, [System.Runtime.InteropServices.In] string AMsg) {
			// Sets FTerminated, which GenerateActiveForm checks before rendering. With a URL, the
			// redirect is stored and the message is kept as given, possibly empty. Without one,
			// RedirectURL is untouched and an empty message gets the default text.
			IWGlobal.Units.IWGlobal.CheckNotServerType(IWTypes.TIWServerType.stPage);
			this.FTerminated = true;
			if(Borland.Delphi.Units.System.CompStr(AURL, "") != 0) {
				this.FRedirectURL = AURL;
				this.FTerminateMessage = AMsg;
			} else {
				this.FTerminateMessage = SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.CompStr(AMsg, "") != 0, AMsg, "Application has terminated");
			}
		}
		
		/// <summary>
		/// Registers a callback
		/// </summary>
		public void RegisterCallBack(string AName, TIWCallbackFunction ACallbackFunction) {
			// Delegates to the TIWCallBacks created in the constructor; PerformCallBack later
			// dispatches by the same name.
			this.FCallBacks.RegisterCallBack(AName, ACallbackFunction);
		}
		
		public void PerformCallBack(string AName) {
			// CallBackProcessing is true only while the named callback runs, and finally clears it
			// even when the callback throws. The response is reset before dispatch, so it holds
			// only this callback's output.
			this.FCallBackProcessing = true;
			try
{
				this.CallBackResponse.Initialize();
				this.FCallBacks.PerformCallBack(AName);
			} finally {
				this.FCallBackProcessing = false;
			}
		}
		
		/// <summary>
		/// True when a Callback is being processed
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool CallBackProcessing {
			get {
				bool result = this.FCallBackProcessing;
				return result;
			}
		}
		
		/// <summary>
		/// Response object when a Callback is being processed
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public IWCallBack.TIWCallBackResponse CallBackResponse {
			get {
				IWCallBack.TIWCallBackResponse Result;
				Result = this.FCallBackResponse;
				return Result;
			}
			set {
				// Assigning a new response does not set its Owner, unlike the constructor.
				this.FCallBackResponse = value;
			}
		}
		
		/// <summary>
		/// Return the application path
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string ApplicationPath {
			get {
				string result = this.GetApplicationPath();
				return result;
			}
		}
		
		/// <summary>
		/// Return the application URL (public URL)
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string ApplicationURL {
			get {
				string result = this.GetApplicationURL();
				return result;
			}
		}
		
		/// <summary>
		/// Return the AppURLBase
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string AppURLBase {
			get {
				string result = this.FAppURLBase;
				return result;
			}
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		[System.ComponentModel.BrowsableAttribute(false)]
		public System.ComponentModel.Component ActiveForm {
			get {
				System.ComponentModel.Component result = this.GetActiveForm();
				return result;
			}
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		[System.ComponentModel.BrowsableAttribute(false)]
		public int ActiveFormCount {
			get {
				int result = this.GetActiveFormCount();
				return result;
			}
		}
		
		/// <summary>
		/// Returns the ID of the session
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string AppID {
			get {
				string result = this.FAppID;
				return result;
			}
		}
		
		/// <summary>
		/// Returns the password passed for authentication
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string AuthPassword {
			get {
				string result = this.FAuthPassword;
				return result;
			}
		}
		
		/// <summary>
		/// Returns the user passed for authentication
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string AuthUser {
			get {
				string result = this.FAuthUser;
				return result;
			}
		}
		
		/// <summary>
		/// Return the browser type found
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public IWTypes.TIWBrowser Browser {
			get {
				IWTypes.TIWBrowser result = this.FBrowser;
				return result;
			}
		}
		
		/// <summary>
		/// Return the browser sub type
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public IWTypes.TIWBrowserSubtype BrowserSubType {
			get {
				IWTypes.TIWBrowserSubtype result = this.FBrowserSubType;
				return result;
			}
		}
		
		/// <summary>
		/// Return the client type
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public IWTypes.TIWClientType ClientType {
			get {
				IWTypes.TIWClientType result = this.FClientType;
				return result;
			}
		}
		
		/// <summary>
		/// Save any object in this for easy re-access
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public object Data {
			get {
				object result = this.FData;
				return result;
			}
			set {
				this.FData = value;
			}
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool DesignMode {
			get {
				bool result = this.GetDesignMode();
				return result;
			}
		}
		
		/// <summary>
		/// Returns the URL used to execute the application, depending on the session tracking method
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string ExecAction {
			get {
				string result = this.GetExecAction();
				return result;
			}
		}
		
		/// <summary>
		/// Set by ChangeActiveForm: ExecAction for full posts, or an UPDATE URL for forms in
		/// partial-update mode.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string FormAction {
			get {
				string result = this.FFormAction;
				return result;
			}
		}
		
		/// <summary>
		/// Returns the number of registered forms including Data Modules
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public int FormCount {
			get {
				int result = this.GetFormCount();
				return result;
			}
		}
		
		/// <summary>
		/// Width applied to forms (-1 when not set)
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public int FormWidth {
			// Read only by SetActiveForm, so a new width affects forms activated afterwards; it is
			// applied when height times width is not 1.
			get {
				return this.FFormWidth;
			}
			set {
				this.FFormWidth = value;
			}
		}
		
		/// <summary>
		/// Height applied to forms (-1 when not set)
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public int FormHeight {
			get {
				return this.FFormHeight;
			}
			set {
				this.FFormHeight = value;
			}
		}
		
		/// <summary>
		/// Files transferred in the call
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public IWNETFileParser.THTTPFiles FileList {
			get {
				IWNETFileParser.THTTPFiles result = this.FFileList;
				return result;
			}
			set {
				// Goes through SetFileList; FindFile searches this list.
				this.SetFileList(value);
			}
		}
		
		/// <summary>
		/// Forms[i] reads FForms through GetForm; valid indexes are 0..FormCount-1.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Forms")]
		[System.ComponentModel.BrowsableAttribute(false)]
		public System.ComponentModel.Component this[int AIndex] {
			get {
				System.ComponentModel.Component result = this.GetForm(AIndex);
				return result;
			}
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string InternalURLBase {
			get {
				string result = this.GetInternalURLBase();
				return result;
			}
		}
		
		/// <summary>
		/// Returns the IP address of the initiating call
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string IP {
			get {
				string result = this.FIP;
				return result;
			}
		}
		
		/// <summary>
		/// True when a CallBack is being processed
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool IsCallBack {
			// A plain flag set from outside, separate from CallBackProcessing; NewWindow uses it
			// to route its script into CallBackResponse.
			get {
				bool result = this.FIsCallBack;
				return result;
			}
			set {
				this.FIsCallBack = value;
			}
		}
		
		/// <summary>
		/// Last time the application was invoked
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public Borland.Delphi.TDateTime LastAccess {
			get {
				Borland.Delphi.TDateTime result = this.FLastAccess;
				return result;
			}
		}
		
		/// <summary>
		/// Application Master Template file name
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string MasterTemplate {
			get {
				string result = this.FMasterTemplate;
				return result;
			}
			set {
				this.FMasterTemplate = value;
			}
		}
		
		/// <summary>
		/// Application HTML32 Master Template file name
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string MasterTemplate32 {
			get {
				string result = this.FMasterTemplate32;
				return result;
			}
			set {
				this.FMasterTemplate32 = value;
			}
		}
		
		/// <summary>
		/// Returns the application template based on active form type
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string ActiveMasterTemplate {
			get {
				string result = this.GetActiveMasterTemplate();
				return result;
			}
		}
		
		/// <summary>
		/// True when the request uses a secure connection (https://)
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool SecureMode {
			get {
				// On ISAPI and .NET hosts this is recomputed from the current request on each
				// read.
				bool result = this.GetSecureMode();
				return result;
			}
		}
		
		/// <summary>
		/// Referring URL passed from a link or form
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string ReferringURL {
			get {
				string result = this.FReferringURL;
				return result;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public Borland.Vcl.TWebResponse Response {
			get {
				Borland.Vcl.TWebResponse result = this.FResponse;
				return result;
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public Borland.Vcl.TWebRequest Request {
			get {
				Borland.Vcl.TWebRequest result = this.FRequest;
				return result;
			}
		}
		
		/// <summary>
		/// Returns the parameters passed to the current application from initializing output on the page
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public Borland.Vcl.TStrings RunParams {
			get {
				Borland.Vcl.TStrings result = this.FRunParams;
				return result;
			}
		}
		
		/// <summary>
		/// True if the application has terminated
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool Terminated {
			get {
				bool result = this.FTerminated;
				return result;
			}
		}
		
		/// <summary>
		/// Returns a message passed on termination of the application
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string TerminateMessage {
			get {
				string result = this.FTerminateMessage;
				return result;
			}
		}
		
		/// <summary>
		/// URL the browser is redirected to
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string RedirectURL {
			get {
				string result = this.FRedirectURL;
				return result;
			}
			set {
				this.FRedirectURL = value;
			}
		}
		
		/// <summary>
		/// Return the session timeout
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public int SessionTimeOut {
			get {
				int result = this.FSessionTimeOut;
				return result;
			}
			set {
				this.FSessionTimeOut = value;
			}
		}
		
		/// <summary>
		/// Return the time the session was created
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public Borland.Delphi.TDateTime SessionTimeStamp {
			get {
				Borland.Delphi.TDateTime result = this.GetSessionTimeStamp();
				return result;
			}
		}
		
		/// <summary>
		/// Return the current page number (ie. the number of pages created by this application)
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public uint TrackID {
			get {
				// Advanced by IncrementTrackId and by ExecuteActiveForm when it moves to a new
				// page; partial-update URLs carry it next to AppID.
				uint result = this.FTrackID;
				return result;
			}
		}
		
		/// <summary>
		/// Name used to tag the session
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string TaggedSessionName {
			get {
				string result = this.FTaggedSessionName;
				return result;
			}
			set {
				this.FTaggedSessionName = value;
			}
		}
		
		/// <summary>
		/// Returns the user's cache directory
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string UserCacheDir {
			get {
				string result = this.FUserCacheDir;
				return result;
			}
		}
		
		/// <summary>
		/// Return the user's cache URL (sub directory to the cache URL)
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public string UserCacheURL {
			get {
				string result = this.GetUserCacheURL();
				return result;
			}
		}
		
		/// <summary>
		/// RCL: Internal
		/// </summary>
		/// <remarks>
		/// Internal use only - do not use in code
		/// </remarks>
		[System.ComponentModel.BrowsableAttribute(false)]
		public bool IsPartialUpdate {
			get {
				bool result = this.FIsPartialUpdate;
				return result;
			}
			set {
				this.FIsPartialUpdate = value;
			}
		}
		
		/// <summary>
		/// Use to get information on the current WAP browser connection
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public TIWWAPClient WAPClient {
			get {
				TIWWAPClient result = this.FWAPClient;
				return result;
			}
			set {
				this.FWAPClient = value;
			}
		}
		
		public void Lock() {
			// Each Lock needs a matching Unlock. Both delegate to the TIWFlexLock created in the
			// constructor and freed in Dispose.
			this.FLock.Enter();
		}
		
		public void Unlock() {
			this.FLock.Leave();
		}
		
		public bool TryLock() {
			bool result = this.FLock.TryEnter();
			return result;
		}
		
		private static string JSStringEscape(string AValue) {
			if(AValue == null) {
				return "";
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder(AValue.Length);
			foreach(char c in AValue) {
				switch(c) {
					case '\\': sb.Append("\\\\"); break;
					case '"': sb.Append("\\x22"); break;
					case '\'': sb.Append("\\x27"); break;
					case '<': sb.Append("\\x3C"); break;
					case '>': sb.Append("\\x3E"); break;
					case '&': sb.Append("\\x26"); break;
					case '\r': sb.Append("\\r"); break;
					case '\n': sb.Append("\\n"); break;
					case '\u2028': sb.Append("\\u2028"); break;
					case '\u2029': sb.Append("\\u2029"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}
		
		private static uint BytesToDWord(byte AByte1, byte AByte2, byte AByte3, byte AByte4) {
			// Packs four bytes big-endian, so 0x12, 0x34, 0x56 and 0x78 give 0x12345678. After
			// each 8-bit shift the low byte is zero, so the checked additions cannot overflow.
			uint result = AByte1;
			result = result << 8;
			result = checked(result + AByte2);
			result = result << 8;
			result = checked(result + AByte3);
			result = result << 8;
			result = checked(result + AByte4);
			return result;
		}
		
		private static uint SubnetMask(byte AFirstOctet) {
			uint result = default(uint);
			// Classful mask from the leading field: 1 to 126 gives 0xFF000000, 127 gives
			// 0xFFFFFFFF, 128 to 191 gives 0xFFFF0000 and 192 to 223 gives 0xFFFFFF00. The ranges
			// rely on unsigned wraparound: for 0, 0 - 1 becomes 4294967295 and fails every test.
			// So 0, and anything from 224 up, raises EIWWrongSubnet with RSWrongSubnetForSession.
			if((uint)(AFirstOctet - 1) < 126u) {
				result = 4278190080u;
			} else if(AFirstOctet == 127) {
				result = 4294967295u;
			} else if((uint)(AFirstOctet - 128) < 64u) {
				result = 4294901760u;
			} else if((uint)(AFirstOctet - 192) < 32u) {
				result = 4294967040u;
			} else {
				InException.EInException.Toss(IWException.EIWWrongSubnet.ga.bjf, IWResourceStrings.Units.IWResourceStrings.RSWrongSubnetForSession);
			}
			return result;
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class bv : IWVCLComponent.TIWVCLComponent.bw {
			public bv() {
				// Records TIWApplication's type handle and sets bfg as this class-reference
				// object's parent.
				this.FInstanceTypeHandle = typeof(TIWApplication).TypeHandle;
				this.FClassParent = IWVCLComponent.TIWVCLComponent.bw.bfg;
			}
			
			static bv() {
				// A single instance is kept in bff, and TIWApplication's static constructor is
				// forced to run.
				TIWApplication.bv.bff = new TIWApplication.bv();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWApplication).TypeHandle);
			}
			
			public override object Create(IWTypes.TIWBrowserType ABrowser, string AUserAgent, [System.Runtime.InteropServices.In] string AIP, [System.Runtime.InteropServices.In] string AAuthUser, [System.Runtime.InteropServices.In] string AAuthPassword, [System.Runtime.InteropServices.In] string AReferringURL, Borland.Vcl.TStrings AParams, [System.Runtime.InteropServices.In] string AURLBase) {
				// Creating through the class reference forwards to the TIWApplication constructor,
				// so the licence count and session setup happen here too.
				object result = new TIWApplication(ABrowser, AUserAgent, AIP, AAuthUser, AAuthPassword, AReferringURL, AParams, AURLBase);
				return result;
			}
		}
	}
}
