/*
 * Renders the response for a session request whose client track ID either matches or differs from
 * the session's. It also routes template-form requests and manages the shared list of embedded
 * resource streams. Both track-ID handlers take the session by reference. When the session ends,
 * they unlock it, null the reference, clear the thread's session variable and terminate it by ID,
 * so Exec's finally block skips UnInitialize. Rendered output goes into a TIWRenderStream assigned
 * to the response, with empty streams dropped. AddInternalFile fills GInternalFiles with name=file
 * entries that hold resource streams until FreeInternalFiles frees them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWServer
{
	public partial class TIWServer : TCustomWebDispatcher
	{
		/// <summary>
		/// Runs the active form with the posted params and lets PrepareResponse fill the response.
		/// Only if neither a stream nor content results does it render or build a script page by
		/// command. A pending redirect URL instead goes through RedirectResponse.
		/// </summary>
		[TMethod(4u)]
		protected internal static void ExecWhenTracIDIsInSync(MetaTIWServer Self, ref IWApplication.TIWApplication AWebApplication, TCmdCondition ACommand, [In()] uint ATrackID, TStrings AParams, TWebResponse AResponse)
		{
			string vLocation = null;
			// The update mode defaults to umAll for forms that are not TIWAppForm; umPartial later
			// selects the hidden submit form in the generated script.
			IWTypes.TIWFormUpdateMode vUpdateMode;
			if (AWebApplication.ActiveForm is IWAppForm.TIWAppForm) 
			{
				vUpdateMode = (AWebApplication.ActiveForm as IWAppForm.TIWAppForm).UpdateMode;
			}
			else
			{
				vUpdateMode = IWTypes.TIWFormUpdateMode.umAll;
			}
			// The form name before execution is compared afterwards to detect that an update moved
			// to another form.
			string vCurrentActiveForm = TComponentHelper.get_Name(AWebApplication.ActiveForm);
			// Execution is skipped only when the session is already terminated and has a redirect
			// URL.
			if (!(AWebApplication.Terminated && !string.IsNullOrEmpty(AWebApplication.RedirectURL))) AWebApplication.ExecuteActiveForm(AParams);
			PrepareResponse(Self, AResponse, ref AWebApplication);
			if ((AResponse.ContentStream == null) && string.IsNullOrEmpty(AResponse.Content)) 
			{
				if (string.IsNullOrEmpty(AWebApplication.RedirectURL)) 
				{
					switch (ACommand) 
					{
						case TCmdCondition.cmdUnknown:
						break;
						case TCmdCondition.cmdReentry:
							case TCmdCondition.cmdExec:
							// Under cookie tracking, the cookie value here is the AppID followed
							// by "|" with no track ID, scoped to the application base URL.
							if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie) 
							{
								var vCookie = AResponse.Cookies.Add();
								vCookie.Name = "IntraWeb_" + SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, @"", "", (TReplaceFlags)1);
								vCookie.Value = AWebApplication.AppID + @"|";
								vCookie.Path = AWebApplication.AppURLBase;
								if (AWebApplication.SessionTimeOut > 0) 
								{
									// TDateTime counts days, so the timeout in minutes becomes
									// days via * 60000 / 86,400,000 (20 minutes gives about
									// 0.0139). TimeZoneBias and 2 more are then added to Now.
									vCookie.Expires = (TDateTime)(SysUtils.Now() + (TimeZoneBias(Self) + AWebApplication.SessionTimeOut * 60000 / 8.64E+07) + 2);
								}
							}
							// The form is rendered into a new stream rewound to 0. Only a
							// non-empty stream becomes the response content; an empty one is freed
							// at once.
							var vStream = new IWStreams.TIWRenderStream();
							AWebApplication.GenerateActiveForm(vStream);
							vStream.Position = 0;
							if (vStream.Size > 0) 
							{
								AResponse.ContentStream = vStream;
							}
							else
							{
								object vFreed = vStream;
								SysUtils.FreeAndNil(ref vFreed);
							}
						break;
						case TCmdCondition.cmdStart:
							vStream = new IWStreams.TIWRenderStream();
							AWebApplication.GenerateActiveForm(vStream);
							vStream.Position = 0;
							if (vStream.Size > 0) 
							{
								AResponse.ContentStream = vStream;
							}
							else
							{
								object vFreed = vStream;
								SysUtils.FreeAndNil(ref vFreed);
							}
							if ((AResponse.ContentStream != null) && (AResponse.ContentStream.Size == 0)) 
							{
								AResponse.ContentStream = null;
							}
						break;
						case TCmdCondition.cmdStop:
						break;
						case TCmdCondition.cmdFiles:
						break;
						case TCmdCondition.cmdFilesNC:
						break;
						case TCmdCondition.cmdUpdate:
						case TCmdCondition.cmdUpload:
							// A change of active form during an update, or any upload, is answered
							// with a script page that resubmits the top window's form rather than
							// with the rendered form.
							if ((vCurrentActiveForm ?? "") != (TComponentHelper.get_Name(AWebApplication.ActiveForm) ?? "") || (ACommand == TCmdCondition.cmdUpload)) 
							{
								AResponse.ContentStream = null;
								switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
								{
									case IWServerControllerBase.TIWSessionTrackingMethod.tmURL: case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
										switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod) 
										{
											case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
												// URL tracking puts ExecCmd, the new TrackID and the
												// AppID into the URL, separated by "?".
												vLocation = AWebApplication.AppURLBase + @"?" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + @"?" + SysUtils.IntToStr(AWebApplication.TrackID) + @"?" + AWebApplication.AppID;
											break;
											case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
												// Cookie tracking appends AppID and TrackID after
												// ExecCmd and refreshes the cookie as
												// "AppID|TrackID".
												vLocation = AWebApplication.AppURLBase + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "?" + AWebApplication.AppID + SysUtils.IntToStr(AWebApplication.TrackID);
												var vCookie = AResponse.Cookies.Add();
												vCookie.Name = "IntraWeb_" + SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, @"", "", (TReplaceFlags)1);
												vCookie.Value = AWebApplication.AppID + @"|" + SysUtils.IntToStr(AWebApplication.TrackID);
												vCookie.Path = AWebApplication.AppURLBase;
												if (AWebApplication.SessionTimeOut > 0) 
												{
													vCookie.Expires = (TDateTime)(SysUtils.Now() + (TimeZoneBias(Self) + AWebApplication.SessionTimeOut * 60000 / 8.64E+07) + 2);
												}
											break;
										}
										// The script builds an absolute URL from the top window's
										// protocol and host. Without IW_MainPageSubmitControl it
										// retargets and submits SubmitForm, or HiddenSubmitForm
										// for cmdUpdate or umPartial forms. Otherwise it calls
										// SubmitNextFile with the control and its parameter. Both
										// go through JsStringEncode because they sit inside
										// single-quoted script strings.
										AResponse.Content = @"<html><head><script>" + IWServer.Units.IWServer.ScriptHeader() + @"var p = IWTop().location.protocol + ""//"" + IWTop().location.host + """ + vLocation + @""";" + @"IWTop().GSubmitting = false; IWTop().ValidClick = true;" + SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(AParams.get_Values(@"IW_MainPageSubmitControl")), @"IWTop().document." + SWSystem.Units.SWSystem.iif(((ACommand == TCmdCondition.cmdUpdate) || (vUpdateMode == IWTypes.TIWFormUpdateMode.umPartial)), "Hidden", "") + @"SubmitForm.action=p;" + @"IWTop().document." + SWSystem.Units.SWSystem.iif(((ACommand == TCmdCondition.cmdUpdate) || (vUpdateMode == IWTypes.TIWFormUpdateMode.umPartial)), "Hidden", "") + @"SubmitForm.submit();", "IWTop().getSubmitForm().action=p;\r\nIWTop().SubmitNextFile('" + JsStringEncode(AParams.get_Values(@"IW_MainPageSubmitControl")) + @"','" + JsStringEncode(AParams.get_Values(@"IW_MainPageSubmitControlParam")) + @"');") + @"} // ><" + @"/script" + @"></head><body onload=""IWTop().SubmitNextFile('')""></" + @"body" + @"></" + @"html" + @">";
									break;
									default:
										// For other tracking methods, the new TrackID is written
										// into the form's IW_TrackID_ field, then the form is
										// submitted the same way.
										AResponse.Content = "<html><head>\r\n<script>" + IWServer.Units.IWServer.ScriptHeader() + @"IWTop().GSubmitting = false; IWTop().ValidClick = true;" + @"IWTop().document." + SWSystem.Units.SWSystem.iif(((ACommand == TCmdCondition.cmdUpdate) || (vUpdateMode == IWTypes.TIWFormUpdateMode.umPartial)), "Hidden", "") + @"SubmitForm.IW_TrackID_.value = " + SysUtils.IntToStr(AWebApplication.TrackID) + @";" + SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(AParams.get_Values(@"IW_MainPageSubmitControl")), @"IWTop().document." + SWSystem.Units.SWSystem.iif(((ACommand == TCmdCondition.cmdUpdate) || (vUpdateMode == IWTypes.TIWFormUpdateMode.umPartial)), "Hidden", "") + @"SubmitForm.submit();", @"IWTop().SubmitNextFile('" + JsStringEncode(AParams.get_Values(@"IW_MainPageSubmitControl")) + @"','" + JsStringEncode(AParams.get_Values(@"IW_MainPageSubmitControlParam")) + @"');") + @"} // ><" + @"/script" + @"></head><body onload=""IWTop().SubmitNextFile('')""></" + @"body" + @"></" + @"html" + @">";
									break;
								}
							}
							else
							{
								// When the form did not change, the normal rendering is sent and
								// an empty stream is dropped.
								vStream = new IWStreams.TIWRenderStream();
								AWebApplication.GenerateActiveForm(vStream);
								vStream.Position = 0;
								if (vStream.Size > 0) 
								{
									AResponse.ContentStream = vStream;
								}
								if ((AResponse.ContentStream != null) && (AResponse.ContentStream.Size == 0)) 
								{
									AResponse.ContentStream = null;
								}
							}
						break;
						case TCmdCondition.cmdCache:
						break;
						case TCmdCondition.cmdGfx:
						break;
						case TCmdCondition.cmdJs:
						break;
						case TCmdCondition.cmdFavIcon:
						break;
						case TCmdCondition.cmdResize:
						break;
						case TCmdCondition.cmdCall:
						break;
					}
				}
				else
				{
					RedirectResponse(Self, ref AWebApplication, AResponse);
				}
			}
			if (AWebApplication.Terminated) 
			{
				// The AppID is read before AWebApplication is set to null, since
				// GSessions.Terminate needs it after the unlock.
				string vSessionID = AWebApplication.AppID;
				AWebApplication.Unlock();
				AWebApplication = null;
				IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(null);
				IWApplication.Units.IWApplication.GSessions.Terminate(vSessionID);
			}
		}

		/// <summary>
		/// Callbacks get an empty XML reply. Other commands except re-entry go through the server
		/// controller's DoBackButton with both track IDs and the IW_DoBackButton param. An
		/// unprocessed case can show a resync warning, while a processed one can re-execute the
		/// form. The session is then terminated, or the form is re-rendered or redirected.
		/// </summary>
		[TMethod(4u)]
		protected internal static void ExecWhenTracIDIsNotInSync(MetaTIWServer Self, ref IWApplication.TIWApplication AWebApplication, TCmdCondition ACommand, [In()] uint ATrackID, TStrings AParams, TWebResponse AResponse)
		{
			// The out-of-sync callback reply is a fixed UTF-8 XML declaration followed by an empty
			// response element.
			if (ACommand == TCmdCondition.cmdCallback) 
			{
				var vStream = new IWStreams.TIWRenderStream();
				vStream.WriteString(@"<?xml version=""1.0"" encoding=""UTF-8"" standalone=""yes""?>");
				vStream.WriteString(@"<response>" + @"</response>");
				AResponse.ContentStream = vStream;
			}
			else
			{
				if (ACommand != TCmdCondition.cmdReentry) 
				{
					bool vProcessed = false;
					bool vReRenderForm = false;
					// vProcessed and vReRenderForm both start false and change only through
					// DoBackButton.
					IWGlobal.Units.IWGlobal.GServerController.DoBackButton(ATrackID, AWebApplication.TrackID, AParams.get_Values(@"IW_DoBackButton"), ref vProcessed, ref vReRenderForm);
					if (!vProcessed) 
					{
						if (IWGlobal.Units.IWGlobal.GServerController.ShowResyncWarning) 
						{
							AWebApplication.ShowMessage(IWResourceStrings.Units.IWResourceStrings.RSRefreshWarning, IWTypes.TIWShowMessageType.mtWarning);
						}
					}
					else
					{
						if (vReRenderForm) 
						{
							AWebApplication.ExecuteActiveForm(AParams);
						}
					}
				}
				if (AWebApplication.Terminated) 
				{
					if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie) 
					{
						var vCookie = AResponse.Cookies.Add();
						vCookie.Name = "IntraWeb_" + SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, @"", "", (TReplaceFlags)1);
						vCookie.Value = AWebApplication.AppID + @"|" + SysUtils.IntToStr(AWebApplication.TrackID);
						vCookie.Path = AWebApplication.AppURLBase;
						// Now + (TimeZoneBias − 1000) + 2 sets the expiry about 998 days before
						// Now plus the bias, so the browser discards the session cookie.
						vCookie.Expires = (TDateTime)(SysUtils.Now() + (TimeZoneBias(Self) - 1000) + 2);
					}
					TerminateApplication(Self, AWebApplication, AResponse);
				}
				else
				{
					if (string.IsNullOrEmpty(AWebApplication.RedirectURL)) 
					{
						var vStream = new IWStreams.TIWRenderStream();
						AWebApplication.GenerateActiveForm(vStream);
						vStream.Position = 0;
						if (vStream.Size > 0) 
						{
							AResponse.ContentStream = vStream;
						}
						else
						{
							object vFreed = vStream;
							SysUtils.FreeAndNil(ref vFreed);
						}
						if ((AResponse.ContentStream != null) && (AResponse.ContentStream.Size == 0)) 
						{
							AResponse.ContentStream = null;
						}
					}
					else
					{
						RedirectResponse(Self, ref AWebApplication, AResponse);
					}
				}
				if (AWebApplication.Terminated) 
				{
					string vSessionID = AWebApplication.AppID;
					AWebApplication.Unlock();
					AWebApplication = null;
					IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(null);
					IWApplication.Units.IWApplication.GSessions.Terminate(vSessionID);
				}
			}
		}

		/// <summary>
		/// Decides whether the request names a template form and, if that form allows page access,
		/// rewrites ACmd. Under cookie tracking it becomes a forced REENTRY with session
		/// auto-creation; in application mode otherwise it is cleared. TemplateFormClass is a
		/// shared global reset to null first, so it only holds a class found for this request.
		/// </summary>
		protected internal void DoTemplateReference(TWebRequest Request, ref string ACmd)
		{
			string vCmdParam = null;
			string vTemp = null;
			string vTemp2 = null;
			// In application mode, ACmd itself is split at "|". Otherwise the script name is used,
			// and only when ACmd is empty.
			bool vZero = IWGlobal.Units.IWGlobal.GServerType == IWTypes.TIWServerType.stApplication;
			IWServer.Units.IWServer.TemplateFormClass = null;
			IWBaseForm.TIWBaseForm vTempForm = null;
			if (vZero) 
			{
				vTemp = ACmd;
				vTemp2 = vTemp;
				vCmdParam = SWStrings.Units.SWStrings.Fetch(ref vTemp2, @"|", true, true);
			}
			else if (string.IsNullOrEmpty(ACmd)) 
			{
				// The script name is cut through its first "/" and first "." and then split at
				// "?". The returned part goes to vCmdParam, and the remaining part must read "iwp"
				// for a template match.
				vTemp = Request.ScriptName;
				SWStrings.Units.SWStrings.Fetch(ref vTemp, @"/", true, true);
				SWStrings.Units.SWStrings.Fetch(ref vTemp, @".", true, true);
				vTemp2 = vTemp;
				vCmdParam = SWStrings.Units.SWStrings.Fetch(ref vTemp2, @"?", true, true);
			}
			else
			{
				return;
			}
			if (SysUtils.AnsiSameText(vTemp2, @"iwp") || SysUtils.AnsiSameText(vTemp2, @"IWP")) 
			{
				// The class looked up is the upper-cased command part with a leading "/" added
				// when missing, so "form1" becomes "/FORM1".
				vCmdParam = SysUtils.UpperCase(vCmdParam);
				if (Borland.Delphi.Units.System.Pos(@"/", vCmdParam) != 1) 
				{
					vCmdParam = @"/" + vCmdParam;
				}
				IWServer.Units.IWServer.TemplateFormClass = Classes.GetClass(vCmdParam) as IWBaseForm.TIWBaseForm.MetaTIWBaseForm;
				if (IWServer.Units.IWServer.TemplateFormClass != null) 
				{
					try{
						// A temporary instance is created only to read AllowPageAccess and is
						// freed in the finally block even if that read raises.
						vTempForm = IWServer.Units.IWServer.TemplateFormClass.Create(null) as IWBaseForm.TIWBaseForm;
						if (vTempForm.AllowPageAccess) 
						{
							switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
							{
								case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
									// These settings are written to the shared server controller,
									// so they remain in effect for later requests.
									IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.Cmd = "REENTRY";
									IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.AutoCreateSession = true;
									ACmd = @"REENTRY";
								break;
								default:
									if (vZero) 
									{
										ACmd = @"";
									}
								break;
							}
						}
					}
					finally
					{
						vTempForm?.Free();
					}
				}
			}
		}

		/// <summary>
		/// Adds a default action for /DefaultPage wired to IWServerDefaultAction and hooks the
		/// before- and after-dispatch handlers. It stores itself in GIWServer, so that global
		/// refers to the most recently constructed server.
		/// </summary>
		public TIWServer(Component AOwner) : base(AOwner)
		{
			var vItem = Actions.Add();
			vItem.Default = true;
			vItem.Name = @"Default";
			vItem.PathInfo = @"/DefaultPage";
			vItem.set_OnAction(new THTTPMethodEvent(IWServerDefaultAction));
			set_AfterDispatch(new THTTPMethodEvent(IWServerAfterDispatch));
			set_BeforeDispatch(new THTTPMethodEvent(IWServerBeforeDispatch));
			IWServer.Units.IWServer.GIWServer = this;
		}

		public override void Destroy()
		{
			// Disposed_ makes repeated Destroy calls run the base destructor once.
			if (!Disposed_) 
			{
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Creates GInternalFiles when absent and registers the built-in scripts, page and images.
		/// Calling it again adds nothing, because AddInternalFile skips names already present.
		/// </summary>
		[TMethod(4u)]
		public static void AddInternalFiles(MetaTIWServer Self)
		{
			if (IWServer.Units.IWServer.GInternalFiles == null) 
			{
				IWServer.Units.IWServer.GInternalFiles = new TStringList();
			}
			// Normal JS and GFX files, always added
			AddInternalFile(@"IW_JS_UTILS", @"js/IWUtils.js");
			AddInternalFile(@"IW_JS_IWJSCORE", @"js/IWJSCore.js");
			AddInternalFile(@"IW_GFX_SESSIONTIMEOUT", @"SessionTimeout.html");
			AddInternalFile(@"IW_GFX_IWCHECKBOX", @"gfx/iwcheckbox.gif");
			AddInternalFile(@"IW_GFX_IWLISTBOXARROW", @"gfx/iwlistboxarrow.gif");
			AddInternalFile(@"IW_GFX_IWRADIOBUTTON", @"gfx/iwradiobutton.gif");
			AddInternalFile(@"IW_GFX_COMBOBUTTON", @"gfx/combo_button.gif");
			AddInternalFile(@"IW_GFX_SPELLFAIL", @"gfx/spell_fail.gif");
			AddInternalFile(@"IW_GFX_SPELLOK", @"gfx/spell_ok.gif");
			AddInternalFile(@"IW_JS_SPELLCHECK", @"js/iwspell.js");
			AddInternalFile(@"IW_JS_IWPARTIALUPDATE", @"/js/IWPartialUpdate.js");
			AddInternalFile(@"IW_JS_IWAJAX", @"/js/IWAjax.js");
			AddInternalFile(@"IW_JS_SETWINDOWDIMENSIONS", @"/js/IWSetWindowDimensions.js");
			AddInternalFile(@"IW_GFX_LogoTorrerix", @"/gfx/TorrerixLogo.gif");
			AddInternalFile(@"IW_GFX_LogoIntraWeb", @"/gfx/IntraWebLogo.gif");
			AddInternalFile(@"IW_GFX_loading", @"/gfx/loading.gif");
		}

		/// <summary>
		/// Upper-cases the name and ignores it if a value is already stored. The resource of type
		/// 10 is read from the instance FindInstanceContainingResource returns. A zero instance
		/// raises the can't-find-internal-file error before any entry is written.
		/// </summary>
		public static void AddInternalFile(string AResName, string AFileName)
		{
			if (IWServer.Units.IWServer.GInternalFiles == null) 
			{
				IWServer.Units.IWServer.GInternalFiles = new TStringList();
			}
			AResName = SysUtils.UpperCase(AResName);
			if (string.IsNullOrEmpty(IWServer.Units.IWServer.GInternalFiles.get_Values(AResName))) 
			{
				var vInstance = SWSystem.Units.SWSystem.FindInstanceContainingResource(AResName, 10);
				InException.EInException.IfTrue(IWException.EIWException.MetaEIWException.Instance, vInstance == 0, SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSCantFindInternalFile, new object[] {AResName}));
				var vR = new TResourceStream(vInstance, AResName, 10);
				IWServer.Units.IWServer.GInternalFiles.set_Values(AResName, AFileName);
				// set_Values creates the entry "NAME=file", and IndexOf on that exact text finds
				// it again so the resource stream can be attached as its object.
				IWServer.Units.IWServer.GInternalFiles.set_Objects(IWServer.Units.IWServer.GInternalFiles.IndexOf(AResName + @"=" + AFileName), vR);
			}
		}

		/// <summary>
		/// GInternalFiles must exist when this runs, since its Count is read first. Each attached
		/// stream is freed, then the list itself, and the global is set to null so AddInternalFile
		/// builds a fresh list later.
		/// </summary>
		[TMethod(4u)]
		public static void FreeInternalFiles(MetaTIWServer Self)
		{
			for (int vInternalFile = 0, vLast = IWServer.Units.IWServer.GInternalFiles.Count - 1; vInternalFile <= vLast; vInternalFile++)
			{
				TObjectHelper.Free(IWServer.Units.IWServer.GInternalFiles.get_Objects(vInternalFile));
			}
			object vFiles = IWServer.Units.IWServer.GInternalFiles;
			SysUtils.FreeAndNil(ref vFiles);
			IWServer.Units.IWServer.GInternalFiles = null;
		}

		private static string JsStringEncode(string AValue)
		{
			if (string.IsNullOrEmpty(AValue)) return AValue ?? "";
			var vBuilder = new System.Text.StringBuilder(AValue.Length);
			foreach (char c in AValue)
			{
				if (c < 0x20 || c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
				{
					vBuilder.Append("\\u").Append(((int)c).ToString("x4"));
				}
				else
				{
					vBuilder.Append(c);
				}
			}
			return vBuilder.ToString();
		}
	} 
};
