/*
 * A web file-upload control that keeps the file received from a post and renders an iframe whose
 * page is written to a server cache file. SetFileValue stores its own copy of the posted file in
 * FFile, which GetContentType, GetSize, SaveToFile and SaveToStream read and Dispose frees.
 * RenderHTML rejects partial-update and page-mode forms, then builds an inner document holding a
 * multipart form, hidden submit fields and session-tracking fields. It writes that document to a
 * new ".upl" cache file and returns an iframe tag pointing at it. When an OnStatus handler is set,
 * AssignAsyncEvents registers a DoOnStatus callback, and GetAsyncOnStatus builds the timer script
 * that names it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWApplication;
using IWAppForm;
using IWBaseInterfaces;
using IWControl;
using IWException;
using IWForm;
using IWHTMLTag;
using IWNETFileParser;
using IWRegion;
using IWRenderContext;
using IWScriptEvents;
using IWServerControllerBase;
using IWStreams;
using IWTypes;

namespace IWCompEdit
{
	/// <summary>
	/// File upload control.
	/// </summary>
	[TUnitNameAttribute("IWCompEdit")]
	public class TIWCustomFile : TIWCustomControl, IIWInputControl, IIWSubmitControl
	{
		
		/// <summary>
		/// Handler run by DoOnStatus; the status callback is registered only while this is
		/// non-null.
		/// </summary>
		protected internal TIWAsyncEvent FOnStatus;
		
		/// <summary>
		/// Interval placed in the timer script built by GetAsyncOnStatus; InitControl sets it to
		/// 1000.
		/// </summary>
		protected internal int FStatusUpdateInterval;
		
		/// <summary>
		/// Last value given to Submit, returned unchanged by GetSubmitParam.
		/// </summary>
		protected internal string FSubmitParam;
		
		protected internal TColor FBGColor;
		
		protected internal TColor FFrameBGColor;
		
		protected internal string FContentType;
		
		/// <summary>
		/// Set by SetValue and exposed as Filename; SaveToFile derives its default target name from
		/// it.
		/// </summary>
		protected internal string FFileName;
		
		/// <summary>
		/// Written as the form's style height when size is rendered; InitControl sets it to 21.
		/// </summary>
		protected internal int FButtonHeight;
		
		/// <summary>
		/// Copy of the uploaded file owned by this control; null until SetFileValue receives a
		/// file, and freed on replacement and in Dispose.
		/// </summary>
		protected internal THTTPFile FFile;
		
		protected internal string GetContentType()
		{
			string result = "";

			if (FFile != null)
				result = FFile.ContentType;

			return result;
		}
		
		/// <summary>
		/// Returns 0 with no file; the checked cast throws OverflowException for a stream longer
		/// than int.MaxValue bytes instead of wrapping.
		/// </summary>
		protected internal int GetSize()
		{
			int result = 0;

			if (FFile != null)
			{
				long l = FFile.Stream.Size;

				result = checked((int)l);
			}
			return result;
		}
		
		protected internal virtual void SetValue(/*const*/ [In] string AValue)
		{
			// The parent is notified before the field changes, so during NotifyUpdate Filename
			// still returns the previous name.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);

			FFileName = AValue;
		}
		
		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}
		
		protected internal override void SetFileValue(THTTPFile AFile)
		{
			// The old copy is freed first, so a null AFile leaves FFile null, and a non-null one
			// is replaced by a fresh copy rather than kept by reference.
			object LObj = FFile;
			SysUtils.FreeAndNil(ref LObj);
			FFile = (LObj as THTTPFile);

			if (AFile != null)
				FFile = new THTTPFile(AFile);
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();

			FStatusUpdateInterval = 1000;
			Width = 260;
			Height = 80;
			FFile = null;
			RenderSize = true;
			// Multipart encoding lets the browser post the file contents with the form.
			ControlEncode = TIWControlEncode.ceMPFormData;
			FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			FFrameBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			FButtonHeight = 21;
		}
		
		protected internal override void Submit(/*const*/ [In] string AValue)
		{
			FSubmitParam = AValue;
		}
		
		protected internal void DoUploadButtonChange(/*const*/ object Sender)
		{
			Invalidate();
		}
		
		protected internal void SetBGColor(/*const*/ [In] TColor Value)
		{
			// Invalidates only when the color changes; SetFrameBGColor below invalidates on every
			// assignment.
			if (FBGColor != Value)
			{
				FBGColor = Value;
				Invalidate();
			}
		}
		
		protected internal void SetFrameBGColor(/*const*/ [In] TColor Value)
		{
			FFrameBGColor = Value;
			Invalidate();
		}
		
		protected internal override void AssignAsyncEvents(IWRenderContext.TIWPageContext40 APageContext, TIWScriptEvents AScriptEvents)
		{
			// Checked at registration time, so a handler assigned after this runs has no callback
			// until AssignAsyncEvents runs again.
			if (FOnStatus != null)
				APageContext.WebApplication.RegisterCallBack(HTMLName + ".DoOnStatus", new TIWCallbackFunction(this.DoOnStatus));
		}
		
		protected internal void DoOnStatus(TStringList AParams)
		{
			// Invokes whatever handler is current with the callback's parameters, so OnStatus must
			// still be assigned when the browser calls back.
			get_OnStatus()(this, AParams);
		}
		
		protected override void Dispose(bool ADispose)
		{
			// The uploaded copy is freed whatever ADispose is, before the base class disposes.
			object LObj = FFile;
			SysUtils.FreeAndNil(ref LObj);
			FFile = (LObj as THTTPFile);
			base.Dispose(ADispose);
		}
		
		public string GetAsyncOnStatus()
		{
			// With an interval of 1000 and HTMLName "IWFILE1" this yields IWTimer(true,1000,
			// 'IWFILE1.DoOnStatus').
			string result = "IWTimer(true," + SysUtils.IntToStr(StatusUpdateInterval) + ", \'" + HTMLName + ".DoOnStatus\")";
			return result;
		}
		
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			// Both checks run before the try block, so these exceptions reach the caller instead
			// of being swallowed by the catch below.
			if (OwnerForm() is TIWAppForm && (OwnerForm() as TIWAppForm).UpdateMode == TIWFormUpdateMode.umPartial)
				throw new EIWException("Can\'t use TIWFile when using umPartial.");
			if (OwnerForm() != null && OwnerForm().FormType == TIWFormType.ftPage)
				throw new EIWException("Can\'t use TIWFile in Page-Mode.");
			TIWHTMLTag Result = new TIWHTMLTag("iframe", null, 0);

			try
			{
				// A new cache file is created on every render, so each rendering gives the iframe
				// a new src.
				string CacheFilename = TIWServerControllerBase.NewCacheFile(IWGlobal.Units.IWGlobal.GServerController, ".upl", true);
				// Only the file name part of the cache path is appended to the session's cache
				// URL.
				Result.AddStringParam("src", AContext.WebApplication.UserCacheURL + SysUtils.ExtractFileName(CacheFilename));
				Result.AddStringParam("frameborder", "0");
				Result.AddStringParam("scrolling", "no");

				if (StyleRenderOptions.RenderSize)
					Result.AddIntegerParam("width", Width);
			TIWHTMLTag UploadAreaFrame = new TIWHTMLTag("html", null, 0);

				try
				{
					UploadAreaFrame.AddStringParam("xmlns", "http://www.w3.org/1999/xhtml");
					UploadAreaFrame.AddStringParam("Content-Type", "text/html;charset=UTF-8");

					// An explicit FrameBGColor always wins; otherwise the parent form's or
					// region's color is copied only when the browser is Internet Explorer.
					if (FFrameBGColor != IWColor.Units.IWColor.fromTColor(TColor.clNone))
						UploadAreaFrame.AddStringParam("bgcolor", IWColor.Units.IWColor.ColorToRGBString(FFrameBGColor));
					else
					{
						TColor LBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
						if (Parent is TIWForm)
							LBGColor = ((TIWForm)(object)Parent).BGColor;
						else if (Parent is TIWRegion)
							LBGColor = ((TIWRegion)(object)Parent).WebColor;
						if (LBGColor != IWColor.Units.IWColor.fromTColor(TColor.clNone) && AContext.WebApplication.Browser == TIWBrowser.brIE && FFrameBGColor == IWColor.Units.IWColor.fromTColor(TColor.clNone) && LBGColor != IWColor.Units.IWColor.fromTColor(TColor.clNone))
							UploadAreaFrame.AddStringParam("bgcolor", IWColor.Units.IWColor.ColorToRGBString(LBGColor));
					}

					TIWHTMLTag Body = UploadAreaFrame.Contents.AddTag("body", false);
					Body.AddStringParam("topmargin", "0");
					Body.AddStringParam("leftmargin", "0");
					Body.AddStringParam("marginwidth", "0");

					// Unloading the frame sets flags on the top window so it shows its busy state
					// while the upload posts.
					if (!IsDesignMode)
						Body.AddStringParam("onunload", "IWTop().GSubmitting = true; IWTop().ShowBusy(true);");

					TIWHTMLTag Form = Body.Contents.AddTag("form", false);

					if (!Enabled)
						Form.AddBoolParam("disabled", true);

					Form.AddStringParam("enctype", "multipart/form-data");
					Form.AddStringParam("name", HTMLName);

					// A Css class replaces the inline style entirely, so BGColor is applied only
					// in the else branch. With RenderFont off, RenderSize on and Width 260, the
					// style is "height:21; width:260px;" followed by the background color, if one
					// is set.
					if (!string.IsNullOrEmpty(Css))
						Form.AddStringParam("Class", Css);
					else
					{
						Form.AddStringParam("style", SWSystem.Units.SWSystem.iif(StyleRenderOptions.RenderFont, WebFont.FontToStringStyle(AContext.WebApplication.Browser, null), "") + SWSystem.Units.SWSystem.iif(StyleRenderOptions.RenderSize, "height:" + SysUtils.IntToStr(FButtonHeight) + "; width:" + SysUtils.IntToStr(Width) + "px;", ""));

						if (FBGColor != IWColor.Units.IWColor.fromTColor(TColor.clNone))
							Form.Params["style"] = Form.Params["style"] + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(FBGColor);
					}

					if (IsDesignMode || !Enabled)
						Form.Add("readonly");

					// Hidden field named after the control and carrying "xSubmit", so the posted
					// data identifies this control.
					TIWHTMLTag Input = Body.Contents.AddTag("input", false);
					Input.AddStringParam("type", "hidden");
					Input.AddStringParam("value", "xSubmit");
					Input.AddStringParam("name", HTMLName);

					// Empty main-page submit fields, posted with the upload form.
					TIWHTMLTag PageSubmitControlInput = Body.Contents.AddTag("input", false);
					PageSubmitControlInput.AddStringParam("type", "hidden");
					PageSubmitControlInput.AddStringParam("name", "IW_MainPageSubmitControl");
					PageSubmitControlInput.AddStringParam("value", "");

					TIWHTMLTag PageSubmitControlParamInput = Body.Contents.AddTag("input", false);
					PageSubmitControlParamInput.AddStringParam("type", "hidden");
					PageSubmitControlParamInput.AddStringParam("name", "IW_MainPageSubmitControlParam");
					PageSubmitControlParamInput.AddStringParam("value", "");

					TIWHTMLTag LScriptTag = Body.Contents.AddTag("script", false);
					LScriptTag.AddStringParam("language", "javascript");

					string[] tmp1 = new string[] { "getFileLength(\'", HTMLName, "\'); parent.IW_FileSize=length;" };
					LScriptTag.AddStringParam("defer", string.Concat(tmp1));
					LScriptTag.AddStringParam("defer", "IW_FileSize");

					if (!IsDesignMode)
					{
						TIWApplication LApp = AContext.WebApplication;
						string GotoURL = "";
						// The session tracking method picks the action URL and any hidden session
						// fields. Under cookie tracking only the track ID is added; under hidden
						// tracking both app ID and track ID are added; URL tracking puts both into
						// the path.
						switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
						{
							case TIWSessionTrackingMethod.tmCookie:
								GotoURL = LApp.AppURLBase + "/gotoURL.html";
								TIWHTMLTag SessionInput = Body.Contents.AddTag("input", false);
								SessionInput.AddStringParam("type", "hidden");
								SessionInput.AddStringParam("name", "IW_SessionTrackID");
								// The checked cast throws if the track ID does not fit in an int.
								SessionInput.AddIntegerParam("default", checked((int)LApp.TrackID));
							break;
							case TIWSessionTrackingMethod.tmURL:
								GotoURL = LApp.AppURLBase + "/SessionID_" + SysUtils.IntToStr(LApp.TrackID) + "_" + LApp.AppID;
								Invalidate();
							break;
							case TIWSessionTrackingMethod.tmHidden:
								GotoURL = AContext.WebApplication.AppURLBase + "/gotoURLemb.html";
								TIWHTMLTag InputAppID = Body.Contents.AddTag("input", false);
								InputAppID.AddStringParam("type", "hidden");
								InputAppID.AddStringParam("name", "IW_AppID");
								InputAppID.AddStringParam("value", LApp.AppID);
								TIWHTMLTag InputSessionID = Body.Contents.AddTag("input", false);
								InputSessionID.AddStringParam("type", "hidden");
								InputSessionID.AddStringParam("name", "IW_SessionTrackID");
								InputSessionID.AddIntegerParam("default", checked((int)LApp.TrackID));
								Invalidate();
							break;
						}

						// The chosen URL becomes the body tag's action; it stays empty for any
						// tracking method not listed above.
						Body.AddStringParam("action", GotoURL);
					}

					TIWRenderStream ARenderStream = new TIWRenderStream();

					try
					{
						// The rendered frame document is wrapped in a second outer HTML/BODY pair
						// before being stored.
						ARenderStream.WriteString("<HTML><HEAD><TITLE></TITLE></HEAD><BODY>");
						UploadAreaFrame.Render(ARenderStream);
						ARenderStream.WriteString("</BODY></HTML>");
						TFileStream LFileStream = new TFileStream(CacheFilename, 65535);

						try
						{
							// In VCL, a CopyFrom count of 0 rewinds the source and copies the
							// whole rendered stream into the cache file.
							LFileStream.CopyFrom(ARenderStream, 0);
						}
						finally
						{
							LFileStream.Free();
						}
					}
					finally
					{
						ARenderStream.Free();
					}
				}
				finally
				{
					// The inner document exists only to fill the cache file; only the iframe tag
					// is returned.
					UploadAreaFrame.Free();
				}
			}
			catch (System.Exception)
			{
				object LObj = Result;
				SysUtils.FreeAndNil(ref LObj);
				Result = (LObj as TIWHTMLTag);
			}
			return Result;
		}
		
		public override string RenderStyle(TIWBaseHTMLComponentContext AContext)
		{
			string result;
			result = base.RenderStyle(AContext);
			// Overflow is kept visible so the iframe is not clipped by the control's box; a set
			// BGColor is appended as the control's background.
			result += " overflow: visible; ";

			if (IWColor.Units.IWColor.toTColor(FBGColor) != TColor.clNone)
				result = result + "background-color:" + IWColor.Units.IWColor.ColorToRGBString(FBGColor) + "; ";

			return result;
		}
		
		public string GetSubmitParam()
		{
			string result = FSubmitParam;
			return result;
		}
		
		public void SaveToFile([DefaultParameterValue("")] string AFilename)
		{
			// With no name given, only the file-name part of Filename is used, so the file is
			// written relative to the current directory. Nothing is written when no file was
			// received.
			if (string.IsNullOrEmpty(AFilename))
				AFilename = System.IO.Path.GetFileName(Filename);

			if (FFile != null)
				FFile.SaveToFile(AFilename);
		}
		
		public void SaveToStream(/*const*/ TStream AStream)
		{
			// Does nothing when no file has been received.
			if (FFile != null)
				FFile.SaveToStream(AStream);
		}
		
		#region Property accessors
		
		[Browsable(false)]
		public string ContentType
		{
			get
			{
				string result = GetContentType();
				return result;
			}
		}
		
		[Browsable(false)]
		public string Filename
		{
			get
			{
				string result = FFileName;
				return result;
			}
		}
		
		[Browsable(false)]
		public int ButtonHeight
		{
			get
			{
				int result = FButtonHeight;
				return result;
			}
			
			set
			{
				FButtonHeight = value;
			}
		}
		
		[Browsable(false)]
		public TColor BGColor
		{
			get
			{
				TColor result = FBGColor;
				return result;
			}
			
			[param: In]
			set
			{
				SetBGColor(value);
			}
		}
		
		[Browsable(false)]
		public TColor FrameBGColor
		{
			get
			{
				TColor result = FFrameBGColor;
				return result;
			}
			
			[param: In]
			set
			{
				SetFrameBGColor(value);
			}
		}
		
		[Browsable(false)]
		public event TIWAsyncEvent OnStatus
		{
			// The event holds a single handler: add replaces any previous one, and remove clears
			// it only if the same delegate is passed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnStatus(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ((object)get_OnStatus() == (object)value)
					set_OnStatus(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWAsyncEvent get_OnStatus()
		{
			TIWAsyncEvent result = FOnStatus;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnStatus(TIWAsyncEvent Value)
		{
			FOnStatus = Value;
		}

		[Browsable(false)]
		public int StatusUpdateInterval
		{
			get
			{
				int result = FStatusUpdateInterval;
				return result;
			}
			
			set
			{
				FStatusUpdateInterval = value;
			}
		}
		
		[Browsable(true)]
		public TTabOrder TabOrder
		{
			get
			{
				TTabOrder result = base.TabOrder;
				return result;
			}
			
			set
			{
				base.TabOrder = value;
			}
		}
		
		#endregion
		
		static TIWCustomFile()
		{
			// Forces the unit's class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(global::IWCompEdit.Units.IWCompEdit).TypeHandle);
		}
		
		public TIWCustomFile(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		/// <summary>
		/// The members below pass straight through to the base class, some of them serving the
		/// IIWInputControl and IIWSubmitControl interfaces.
		/// </summary>
		protected internal TSubmitProc getSubmitProc()
		{
			TSubmitProc result = base.getSubmitProc();
			return result;
		}
		
		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
		
		public TIWControlEncode get_ControlEncode()
		{
			TIWControlEncode result = base.ControlEncode;
			return result;
		}
		
		public void set_ControlEncode(/*const*/ TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}
		
		protected internal bool get_Editable()
		{
			bool result = base.Editable;
			return result;
		}
		
		protected internal override void set_Editable(bool aValue)
		{
			base.set_Editable(aValue);
		}
		
		protected internal bool get_NonEditableAsLabel()
		{
			bool result = base.NonEditableAsLabel;
			return result;
		}
		
		protected internal void set_NonEditableAsLabel(/*const*/ bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		
		protected internal override bool IsForThisControl(string AName)
		{
			bool result = base.IsForThisControl(AName);
			return result;
		}
	}
}
