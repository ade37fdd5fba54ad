/*
 * Provides a web file-upload control that renders as an IFRAME whose page is a separately written
 * HTML file holding a multipart POST form, with a file input plus hidden fields naming the
 * control, the session and the file size. RenderHTML builds that page, writes it to a new cache
 * file and returns only the IFRAME tag that points at it through the user cache URL. After a post,
 * SetFileValue keeps a THTTPFile owned by the control, which ContentType, GetSize, SaveToFile and
 * SaveToStream read and Dispose frees. An OnStatus handler, when set, is registered as a callback
 * under the same name that the timer script from GetAsyncOnStatus uses.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SWSystem.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWApplication;
using IWAppForm;
using IWBaseInterfaces;
using IWControl;
using IWException;
using InException;
using IWForm;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWRegion;
using IWRenderContext;
using IWScriptEvents;
using IWServerControllerBase;
using IWStreams;
using IWTypes;

namespace IWCompEdit {
	[TUnitNameAttribute("IWCompEdit")]
	public class TIWCustomFile: TIWCustomControl, IIWInputControl, IIWSubmitControl {
		/// <summary>
		/// Mode handed to TFileStream in RenderHTML so the cache file is created rather than
		/// opened.
		/// </summary>
		private const ushort fmCreate = 0xFFFF;
		
		/// <summary>
		/// Holds one handler, not a list: adding to OnStatus replaces it, and removing clears it
		/// only for the same delegate.
		/// </summary>
		protected internal TIWAsyncEvent FOnStatus;
		
		/// <summary>
		/// Interval written into the timer script by GetAsyncOnStatus; InitControl sets it to 1000.
		/// </summary>
		protected internal int FStatusUpdateInterval;
		
		/// <summary>
		/// Last value passed to Submit, returned unchanged by GetSubmitParam.
		/// </summary>
		protected internal string FSubmitParam;
		
		protected internal TColor FBGColor;
		
		protected internal TColor FFrameBGColor;
		
		protected internal string FContentType;
		
		protected internal string FFileName;
		
		protected internal int FButtonHeight;
		
		/// <summary>
		/// File owned by this control; null until SetFileValue receives a non-null file, and freed
		/// on replacement and in Dispose.
		/// </summary>
		protected internal THTTPFile FFile;
		
		/// <summary>
		/// Gives an empty string, not null, when nothing has been uploaded.
		/// </summary>
		protected internal string GetContentType() {
			string result = "";
			if (FFile!=null) {
				result = FFile.ContentType;
			}
			return result;
		}
		
		/// <summary>
		/// Size of the uploaded stream narrowed to int, or 0 with no upload.
		/// </summary>
		protected internal int GetSize() {
			int result = 0;
			long i = 0;
			if (FFile!=null) {
				unchecked {
					i = FFile.Stream.Size;
					// Adding 2^31 maps the whole int range onto 0..4,294,967,295, so anything
					// outside it fails: a 3,000,000,000-byte stream gives 5,147,483,648 and raises
					// ERangeError instead of wrapping to a negative int.
					if (((ulong) i + 2147483648) > 4294967295) {
						throw new ERangeError();
					}
					result = (int) i;
				}
			}
			return result;
		}
		protected internal virtual void SetValue([In] string AValue) {
			// The parent is notified with the new value before the stored name changes.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent)) {
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			// Only the client-side name is stored here; file contents arrive separately through
			// SetFileValue.
			FFileName = AValue;
		}
		void IWBaseInterfaces.IIWInputControl.SetValue(string Value){
			SetValue(Value);
		}
		/// <summary>
		/// The previous file is freed first, so a null AFile leaves no file rather than a stale
		/// one; a non-null AFile is used to build a new THTTPFile that this control then owns and
		/// frees.
		/// </summary>
		protected internal override void SetFileValue(THTTPFile AFile) {
			object temp = FFile;
			SysUtils.FreeAndNil(ref temp);
			FFile = temp as THTTPFile;
			if (AFile!=null) {
				FFile = new THTTPFile(AFile);
			}
		}
		
		protected internal override void InitControl() {
			base.InitControl();
			FStatusUpdateInterval = 1000;
			Width = 260;
			Height = 80;
			FFile = null;
			RenderSize = true;
			// Multipart encoding is needed because the form posts file contents.
			ControlEncode = TIWControlEncode.ceMPFormData;
			FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			FFrameBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			// Height given to the file input when size rendering is on.
			FButtonHeight = 21;
		}
		
		protected internal override void Submit([In] string AValue) {
			FSubmitParam = AValue;
		}
		
		protected internal void DoUploadButtonChange(object Sender) {
			Invalidate();
		}
		
		protected internal void SetBGColor([In] TColor Value) {
			if (FBGColor!=Value) {
				FBGColor = Value;
				Invalidate();
			}
		}
		
		protected internal void SetFrameBGColor([In] TColor Value) {
			// Unlike SetBGColor, this redraws even when the value is unchanged.
			FFrameBGColor = Value;
			Invalidate();
		}
		
		protected internal override void AssignAsyncEvents(TIWPageContext40 APageContext, TIWScriptEvents AScriptEvents) {
			// The callback is registered only if a handler exists at render time; its name matches
			// the one GetAsyncOnStatus writes into the timer script.
			if (FOnStatus!=null) {
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnStatus", DoOnStatus);
			}
		}
		
		protected internal void DoOnStatus(TStringList AParams) {
			// Passes the callback's parameters straight to whichever OnStatus handler is current
			// when the call arrives.
			get_OnStatus().Invoke(this, AParams);
		}
		
		protected override void Dispose(bool ADispose) {
			// The finalizer's call (ADispose false) leaves the upload alone: the file parser's
			// counters may be gone by then.
			if (ADispose) {
				object temp = FFile;
				SysUtils.FreeAndNil(ref temp);
				FFile = temp as THTTPFile;
			}
			base.Dispose(ADispose);
		}
		/// <summary>
		/// Synchronized accessors lock on the instance, so event add, remove and reads of FOnStatus
		/// cannot interleave.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		
		public TIWAsyncEvent get_OnStatus() {
			return FOnStatus;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		
		public void set_OnStatus(TIWAsyncEvent Value) {
			FOnStatus = Value;
		}
		
		[Browsable(false)]
		public string ContentType {
			get {
				return GetContentType();
			}
		}
		
		[Browsable(false)]
		public int ButtonHeight {
			get {
				return FButtonHeight;
			}
			set {
				FButtonHeight = value;
			}
		}
		
		/// <summary>
		/// For StatusUpdateInterval 1000 and an HTMLName of IWFILE1 this yields IWTimer(true,1000,
		/// "IWFILE1.DoOnStatus").
		/// </summary>
		public string GetAsyncOnStatus() {
			return "IWTimer(true," + SysUtils.IntToStr(StatusUpdateInterval) + ", \"" + HTMLName + ".DoOnStatus\")";
		}
		
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext) {
			TIWHTMLTag result = null;
			string SubmitURL = "";
			TIWApplication WebApp = null;
			string TmpFileName = "";
			TIWHTMLTag Body = null;
			TIWRenderStream RenderStream = null;
			TFileStream CacheFile = null;
			TIWHTMLTag Form = null;
			TIWHTMLTag Sub = null;
			TIWHTMLTag ActionParam = null;
			TIWHTMLTag MainSubmit = null;
			TIWHTMLTag MainSubmitParam = null;
			TIWHTMLTag FileSize = null;
			TIWHTMLTag TrackIdInput = null;
			TIWHTMLTag HiddenInput = null;
			TColor ParentColor = TColor.clNone;
			object arg;
			// Forms using partial updates or page mode are rejected with EIWException before any
			// tag or cache file exists.
			EInException.IfTrue(EIWException.__ClassType.Instance, (OwnerForm() is TIWAppForm) && ((TIWAppForm) OwnerForm()).UpdateMode == TIWFormUpdateMode.umPartial, "Can't use TIWFile when using umPartial.");
			EInException.IfTrue(EIWException.__ClassType.Instance, OwnerForm()!=null && OwnerForm().FormType == TIWFormType.ftPage, "Can't use TIWFile in Page-Mode.");
			// The returned tag is the frame; the form itself lives in the cache file loaded
			// through SRC.
			result = new TIWHTMLTag("IFRAME", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
			try {
				// A fresh html cache file per render; only its file name is appended to the user
				// cache URL.
				TmpFileName = TIWServerControllerBase.NewCacheFile(Borland.Delphi.Units.System.GetMetaFromObject(IWGlobal.Units.IWGlobal.GServerController) as TIWServerControllerBase.MetaTIWServerControllerBase, "html", true);
				result.AddStringParam("SRC", AContext.WebApplication.UserCacheURL + SysUtils.ExtractFileName(TmpFileName));
				result.AddStringParam("frameborder", "0");
				result.AddStringParam("scrolling", "no");
				if (get_StyleRenderOptions().RenderSize) {
					result.AddIntegerParam("width", Width);
				}
				Body = new TIWHTMLTag("body", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
				try {
					Body.AddStringParam("TOPMARGIN", "0");
					Body.AddStringParam("LEFTMARGIN", "0");
					// An explicit FrameBGColor wins; otherwise the parent form's or region's
					// colour is copied, and only for Internet Explorer.
					if (FFrameBGColor!=IWColor.Units.IWColor.fromTColor(TColor.clNone)) {
						Body.AddStringParam("BGCOLOR", IWColor.Units.IWColor.ColorToRGBString(FFrameBGColor));
					} else {
						ParentColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
						if (Parent is TIWForm) {
							ParentColor = ((TIWForm) Parent).BGColor;
						} else if (Parent is TIWRegion) {
							ParentColor = ((TIWRegion) Parent).WebColor;
						}
						if (ParentColor!=IWColor.Units.IWColor.fromTColor(TColor.clNone) && AContext.WebApplication.Browser == TIWBrowser.brIE && FFrameBGColor==IWColor.Units.IWColor.fromTColor(TColor.clNone) && ParentColor!=IWColor.Units.IWColor.fromTColor(TColor.clNone)) {
							Body.AddStringParam("BGCOLOR", IWColor.Units.IWColor.ColorToRGBString(ParentColor));
						}
					}
					Form = Body.Contents.AddTag("form", false);
					Form.AddStringParam("method", "POST");
					Form.AddStringParam("enctype", "multipart/form-data");
					Form.AddStringParam("name", "HiddenSubmitForm");
					if (!IsDesignMode) {
						// On submit the top window is flagged as submitting and shows its busy
						// indicator.
						Form.AddStringParam("onsubmit", "IWTop().GSubmitting = true; IWTop().ShowBusy(true);");
					}
					Sub = Form.Contents.AddTag("input", false);
					if (!Enabled) {
						Sub.AddBoolParam("DISABLED", true);
					}
					Sub.AddStringParam("type", "file");
					Sub.AddStringParam("name", HTMLName);
					// A Css class replaces the inline style entirely, so size and BGColor are not
					// written for the input when Css is set.
					if (!string.IsNullOrEmpty(get_Css())) {
						Sub.AddStringParam("Class", get_Css());
					} else {
						// With size rendering on, FButtonHeight 21 and Width 260 give "height:21;
						// width:260;" after any font style.
						Sub.AddStringParam("style", ((get_StyleRenderOptions().RenderFont) ? WebFont.FontToStringStyle(AContext.WebApplication.Browser, null) : "") + ((get_StyleRenderOptions().RenderSize) ? ("height:" + SysUtils.IntToStr(FButtonHeight) + "; width:" + SysUtils.IntToStr(Width) + ";") : ""));
						if (FBGColor!=IWColor.Units.IWColor.fromTColor(TColor.clNone)) {
							Sub.Params["style"] = Sub.Params["style"] + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(FBGColor);
						}
					}
					if (IsDesignMode || !Enabled) {
						Sub.Add("DISABLED");
					}
					// The IW_ActionParam field carries this control's HTMLName; the two main-page
					// submit fields go out empty.
					ActionParam = Form.Contents.AddTag("INPUT", false);
					ActionParam.AddStringParam("TYPE", "HIDDEN");
					ActionParam.AddStringParam("NAME", "IW_ActionParam");
					ActionParam.AddStringParam("value", HTMLName);
					MainSubmit = Form.Contents.AddTag("INPUT", false);
					MainSubmit.AddStringParam("TYPE", "HIDDEN");
					MainSubmit.AddStringParam("NAME", "IW_MainPageSubmitControl");
					MainSubmit.AddStringParam("value", "");
					MainSubmitParam = Form.Contents.AddTag("INPUT", false);
					MainSubmitParam.AddStringParam("TYPE", "HIDDEN");
					MainSubmitParam.AddStringParam("NAME", "IW_MainPageSubmitControlParam");
					MainSubmitParam.AddStringParam("value", "");
					FileSize = Form.Contents.AddTag("INPUT", false);
					FileSize.AddStringParam("TYPE", "HIDDEN");
					// The value attribute holds the text of a getFileLength call naming this
					// control's input.
					FileSize.AddStringParam("value", "getFileLength('" + HTMLName + "')");
					FileSize.AddStringParam("NAME", "IW_FileSize");
					// In design mode no action URL is set, so the form has no submit target.
					if (!IsDesignMode) {
						WebApp = AContext.WebApplication;
						// Session tracking decides how the session travels: cookie mode posts to
						// /upload/ with a hidden IW_TrackID_, URL mode puts track id and app id in
						// the path, hidden mode adds hidden session and track id fields; any other
						// value leaves SubmitURL empty.
						TIWSessionTrackingMethod temp = IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod;
						switch (temp) {
							case TIWSessionTrackingMethod.tmCookie: {
								SubmitURL = WebApp.AppURLBase + "/upload/";
								TrackIdInput = Form.Contents.AddTag("INPUT", false);
								TrackIdInput.AddStringParam("TYPE", "HIDDEN");
								TrackIdInput.AddStringParam("NAME", "IW_TrackID_");
								uint temp1 = WebApp.TrackID;
								// TrackID is unsigned; values above int.MaxValue turn negative
								// when cast and raise ERangeError instead of rendering a negative
								// id.
								if ((int) temp1<0) {
									throw new ERangeError();
								}
								TrackIdInput.AddIntegerParam("VALUE", (int) temp1);
								break;
							}
							case TIWSessionTrackingMethod.tmURL: {
								SubmitURL = WebApp.AppURLBase + "/upload/" + SysUtils.IntToStr((long) WebApp.TrackID) + "/" + WebApp.AppID;
								Invalidate();
								break;
							}
							case TIWSessionTrackingMethod.tmHidden: {
								SubmitURL = AContext.WebApplication.AppURLBase + "/upload";
								HiddenInput = Form.Contents.AddTag("INPUT", false);
								HiddenInput.AddStringParam("TYPE", "HIDDEN");
								HiddenInput.AddStringParam("NAME", "IW_SessionID_");
								HiddenInput.AddStringParam("VALUE", WebApp.AppID);
								HiddenInput = Form.Contents.AddTag("INPUT", false);
								HiddenInput.AddStringParam("TYPE", "HIDDEN");
								HiddenInput.AddStringParam("NAME", "IW_TrackID_");
								uint temp2 = WebApp.TrackID;
								if ((int) temp2<0) {
									throw new ERangeError();
								}
								HiddenInput.AddIntegerParam("VALUE", (int) temp2);
								Invalidate();
								break;
							}
						}
						Form.AddStringParam("action", SubmitURL);
					}
					RenderStream = new TIWRenderStream();
					try {
						// The HTML and HEAD wrapper is written by hand because only the body tag
						// is rendered.
						RenderStream.WriteString("<HTML><HEAD></HEAD>");
						Body.Render(RenderStream);
						RenderStream.WriteString("</HTML>");
						CacheFile = new TFileStream(TmpFileName, fmCreate);
						try {
							// A count of 0 makes CopyFrom copy the whole render stream from its
							// start.
							CacheFile.CopyFrom(RenderStream, 0);
						} finally {
							CacheFile.Free();
						}
					} finally {
						RenderStream.Free();
					}
				} finally {
					// Body and its form are freed in every path; only the IFRAME tag leaves this
					// method.
					Body.Free();
				}
			} catch (Exception) {
				// On any failure the half-built IFRAME tag is freed and the exception rethrown, so
				// callers never receive it.
				arg = result;
				SysUtils.FreeAndNil(ref arg);
				result = arg as TIWHTMLTag;
				throw;
			}
			return result;
		}
		
		public override string RenderStyle(TIWBaseHTMLComponentContext AContext) {
			string result = "";
			result = base.RenderStyle(AContext);
			// The frame itself is drawn without border or scrollable overflow; BGColor is applied
			// to the frame as well as the input.
			result += "border-width:0;border-style:none;overflow:hidden;";
			if (IWColor.Units.IWColor.toTColor(FBGColor) != TColor.clNone) {
				result = result + "background-color: " + IWColor.Units.IWColor.ColorToRGBString(FBGColor) + ";";
			}
			return result;
		}
		
		/// <summary>
		/// Returns what Submit last stored, null before any submit.
		/// </summary>
		public string GetSubmitParam() {
			string result = "";
			result = FSubmitParam;
			return result;
		}
		
		/// <summary>
		/// An empty name falls back to the file-name part of the posted Filename, so the file is
		/// written relative to the current directory; with no upload nothing is written.
		/// </summary>
		public void SaveToFile([DefaultParameterValue("")] string AFilename) {
			if (string.IsNullOrEmpty(AFilename)) {
				AFilename = System.IO.Path.GetFileName(Filename);
			}
			if (FFile!=null) {
				FFile.SaveToFile(AFilename);
			}
		}
		
		/// <summary>
		/// Does nothing when no file has been uploaded.
		/// </summary>
		public void SaveToStream(TStream AStream) {
			if (FFile!=null) {
				FFile.SaveToStream(AStream);
			}
		}
		
		[Browsable(false)]
		public string Filename {
			get {
				return FFileName;
			}
		}
		
		[Browsable(false)]
		public TColor BGColor {
			get {
				return FBGColor;
			}
			[param: In]
			set {
				SetBGColor(value);
			}
		}
		
		[Browsable(false)]
		public TColor FrameBGColor {
			get {
				return FFrameBGColor;
			}
			[param: In]
			set {
				SetFrameBGColor(value);
			}
		}
		
		[Browsable(false)]
		public int StatusUpdateInterval {
			get {
				return FStatusUpdateInterval;
			}
			set {
				FStatusUpdateInterval = value;
			}
		}
		
		[Browsable(true)]
		public new TTabOrder TabOrder {
			get {
				return base.TabOrder;
			}
			set {
				base.TabOrder = value;
			}
		}
		
		/// <summary>
		/// Adding replaces any earlier handler instead of combining delegates; removing a different
		/// delegate leaves the current one in place.
		/// </summary>
		[Browsable(false)]
		public event TIWAsyncEvent OnStatus {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnStatus(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if (get_OnStatus() == value) {
					set_OnStatus(null);
				}
			}
		}

		/// <summary>
		/// Runs the unit class's static constructor first so unit-level setup is done before this
		/// class is used.
		/// </summary>
		static TIWCustomFile() {
			RuntimeHelpers.RunClassConstructor(typeof(IWCompEdit.Units.IWCompEdit).TypeHandle);
		}

		/// <summary>
		/// Setup of defaults happens in InitControl, not here.
		/// </summary>
		public TIWCustomFile(Component AOwner): base(AOwner) {}
		
		/// <summary>
		/// Forwards to the base implementation so the explicit IIWSubmitControl member below can
		/// reach it.
		/// </summary>
		protected internal new TSubmitProc getSubmitProc() {
			TSubmitProc result = null;
			result = base.getSubmitProc();
			return result;
		}
		
		TSubmitProc IIWSubmitControl.getSubmitProc() {
			return this.getSubmitProc();
		}
		
		public TIWControlEncode get_ControlEncode() {
			return base.ControlEncode;
		}
		
		public void set_ControlEncode(TIWControlEncode AValue) {
			base.ControlEncode = AValue;
		}
		
		protected internal new bool get_Editable() {
			bool result = false;
			result = base.Editable;
			return result;
		}
		
		protected internal override void set_Editable(bool aValue) {
			base.set_Editable(aValue);
		}
		
		protected internal new bool get_NonEditableAsLabel() {
			bool result = false;
			result = base.NonEditableAsLabel;
			return result;
		}
		
		protected internal new void set_NonEditableAsLabel(bool AValue) {
			base.NonEditableAsLabel = AValue;
		}
		
		protected internal override void GetInputControlNames(TStringList ANames) {
			base.GetInputControlNames(ANames);
		}
		
		protected internal override bool IsForThisControl(string AName) {
			bool result = false;
			result = base.IsForThisControl(AName);
			return result;
		}
		/// <summary>
		/// Explicit interface members forward to the protected accessors so callers holding
		/// IIWInputControl or IIWSubmitControl reach them.
		/// </summary>
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
		void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
		TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
	}
}
