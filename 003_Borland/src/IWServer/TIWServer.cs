/*
 * Routes each incoming web request of the server to the right handler and writes the response.
 * IWServerDefaultAction strips the path, reads a command word (optionally after a device-mode
 * prefix) and maps it to a TCmdCondition. For session-bound commands it locks the session first,
 * then branches to start a session, re-enter, execute, stop, serve files or embedded resources, or
 * handle an unrecognised command. Exceptions are turned into configured redirects, files or error
 * pages. Cache headers and content length are then set from LData.LCacheIt. Every locked session
 * must get MarkAccess, then Unlock, then be cleared to null, and nested finally blocks do this on
 * every exit. The dispatch hooks forward to server-controller events, CheckForTerminated maintains
 * the session cookie, and GenerateRedirect builds a redirect page.
 */
using System;
using System.Linq;

namespace IWServer
{
	public partial class TIWServer
	{
		/// <summary>
		/// Handles one request end to end, keeping per-request state in a DefaultActionFrame that
		/// helpers such as DetermineSessionIDs, Authenticate and CheckSessionAuth update by ref.
		/// The local flags and strings outside the frame are read again by the exception handlers,
		/// so they are declared before the outer try.
		/// </summary>
		public void IWServerDefaultAction(System.Object Sender, Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response, ref bool VHandled)
		{
			DefaultActionFrame LData = new DefaultActionFrame();

			LData.Response = Response;
			LData.Request = Request;
			LData.LCacheIt = true;
			Boolean LIsPDAMode = false;
			Boolean LWML = false;
			Boolean LXHTMLMP = false;
			// Starts as cmdStart so the EInvalidSession handler has a defined value even if
			// DetermineCmdCondition was never reached.
			LData.LCmdCondition = TCmdCondition.cmdStart;
			// The execute verb is later put into the form action URL of the HTML 4.0 start page.
			LData.LExecVerb = IWGlobal.Units.IWGlobal.GServerController.ExecCmd;
			LData.LWebApplication = null;

			String LCommand = null;
			String LClientIP = null;
			String FormsHost;
			String LPath;
			Boolean LFileAccessAllowed = false;
			UInt32 LSessionID;

			try
			{
				Borland.Delphi.TDateTime LExpires;
				Borland.Delphi.TDateTime LExpiryDate;

				try
				{
					LData.LUser = "";
					// The request is marked handled before any early return, so every exit path
					// below counts as handled.
					VHandled = true;
					LData.LAuthenticated = true;

					// In ISAPI mode with authentication active, a request that has no credentials
					// in the Authorization property, the Authorization field or the Auth_User
					// field gets an authentication challenge before any parsing or license check.
					if ((IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atISAPI) && IWGlobal.Units.IWGlobal.GServerController.AuthActive() && ((Borland.Delphi.Units.System.StringCompare(LData.Request.Authorization, "") == 0) && (Borland.Delphi.Units.System.StringCompare(LData.Request.GetFieldByName("Authorization"), "") == 0) && (Borland.Delphi.Units.System.StringCompare(LData.Request.GetFieldByName("Auth_User"), "") == 0)))
					{
						SendAuthRequired(LData.Response);
						return;
					}

					Borland.Vcl.Units.Classes.IsUniqueGlobalComponentNameProc = null;
					if (IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laISAPI) || IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laDSO))
					{
						InException.EInException.IfTrue(IWException.EIWException.__ClassType.Instance, (IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval) && (Borland.Vcl.Units.SysUtils.AnsiPos("127.0.0.1", LData.Request.RemoteAddr) <= 0), Borland.Vcl.Units.SysUtils.Format("To use VCL for the Web evaluation mode, 127.0.0.1 must be used as the IP in the URL.\r\n<P>The IP you used was %s.%s", new object[] { LData.Request.RemoteAddr, IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal }));
						InException.EInException.IfTrue(IWException.EIWException.__ClassType.Instance, (IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval) && (!Borland.Vcl.Units.SysUtils.AnsiSameText("127.0.0.1", LData.Request.Host) && !Borland.Vcl.Units.SysUtils.AnsiSameText("localhost", LData.Request.Host)), Borland.Vcl.Units.SysUtils.Format("Evaluation edition only allows 127.0.0.1 as the IP of the host.\r\n<P>The IP/Address you used was %s.%s", new object[] { LData.Request.Host, IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal }));
					}
					else
					{
						InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, "ISAPI and Apache DSOs are only available in the Enterprise and Evaluation editions.");
					}

					// Credentials are read before dispatch because Start, Authenticate and the
					// file-access callback all use LData.LUser and LData.LPassword.
					GetAuthCredentials(LData.Request, ref LData.LUser, ref LData.LPassword);

					LData.LParams = null;
					if (LData.LParams == null)
					{
						// POST requests take parameters from the form body and all other methods
						// take them from the query string. The callback branch later adds query
						// fields for POST when running as a library.
						if (LData.Request.MethodType == Borland.Vcl.TMethodType.mtPost)
						{
							LData.LParams = LData.Request.ContentFields;
						}
						else
						{
							LData.LParams = LData.Request.QueryFields;
						}
					}

					// Custom headers are cleared so that only headers set while handling this
					// request are sent.
					LData.Response.CustomHeaders.Clear();

					// A leading "/../" is removed as four characters, otherwise only the leading
					// slash goes. Example: "/EXEC/0/ABC" becomes "EXEC/0/ABC", then Fetch takes
					// "EXEC" as the command and leaves "0/ABC" in LUrlPath.
					LData.LUrlPath = LData.Request.PathInfo;
					if (Borland.Delphi.Units.System.StringCompare(Borland.Delphi.Units.System.CopyEx(LData.LUrlPath, 1, 4), "/../") == 0)
					{
						Borland.Delphi.Units.System.DeleteEx(ref LData.LUrlPath, 1, 4);
					}
					else
					{
						Borland.Delphi.Units.System.DeleteEx(ref LData.LUrlPath, 1, 1);
					}

					LCommand = Borland.Vcl.Units.SysUtils.UpperCase(SWStrings.Units.SWStrings.Fetch(ref LData.LUrlPath, "/", true, true));

					// The prefixes "32", "WML" and "XHTMLMP" select a device mode, and the real
					// command is the next path segment. Example: "WML/START/…" sets LWML and makes
					// LCommand "START". These flags later choose FormsHost.
					LIsPDAMode = Borland.Delphi.Units.System.StringCompare(LCommand, "32") == 0;
					LWML = Borland.Delphi.Units.System.StringCompare(LCommand, "WML") == 0;
					LXHTMLMP = Borland.Delphi.Units.System.StringCompare(LCommand, "XHTMLMP") == 0;
					if (LIsPDAMode || LWML || LXHTMLMP)
					{
						LCommand = Borland.Vcl.Units.SysUtils.UpperCase(SWStrings.Units.SWStrings.Fetch(ref LData.LUrlPath, "/", true, true));
					}

					// DoTemplateReference can replace LCommand, because it takes the command by
					// ref before the command is classified.
					DoTemplateReference(LData.Request, ref LCommand);

					// For callbacks whose remaining path still contains "EXEC", everything up to
					// and including "EXEC/" is dropped.
					LData.LCmdCondition = DetermineCmdCondition(ref LData, LCommand);
					if ((LData.LCmdCondition == TCmdCondition.cmdCallback) && (Borland.Delphi.Units.System.Pos("EXEC", LData.LUrlPath) > 0))
					{
						SWStrings.Units.SWStrings.Fetch(ref LData.LUrlPath, "EXEC/", true, true);
					}

					// File and cache requests keep the whole remaining path so that subfolders are
					// reached. Files only do this when AllowSubFolders is on; otherwise, as for
					// other commands, only the next segment becomes LFilePath.
					if ((((LData.LCmdCondition == TCmdCondition.cmdFiles) || (LData.LCmdCondition == TCmdCondition.cmdFilesNC)) && IWGlobal.Units.IWGlobal.GServerController.AllowSubFolders) || (LData.LCmdCondition == TCmdCondition.cmdCache))
					{
						LData.LFilePath = LData.LUrlPath;
					}
					else
					{
						// A CALL request, recognised either by its condition or by the remaining
						// path being "CALL", takes its path from the query string, with the text
						// up to the first "/" discarded. cmdCall then falls through to the
						// unrecognised-command branch below.
						if ((LData.LCmdCondition == TCmdCondition.cmdCall) || Borland.Vcl.Units.SysUtils.AnsiSameText(LData.LUrlPath, "CALL"))
						{
							LData.LCmdCondition = TCmdCondition.cmdCall;
							LData.LUrlPath = LData.Request.Query;
							if (Borland.Delphi.Units.System.Pos("/", LData.LUrlPath) > 0)
							{
								SWStrings.Units.SWStrings.Fetch(ref LData.LUrlPath, "/", true, true);
							}
						}
						else
						{
							LData.LFilePath = SWStrings.Units.SWStrings.Fetch(ref LData.LUrlPath, "/", true, true);
						}
					}

					// Client IP order: first X-Forwarded-For, then Client-IP, then the socket's
					// remote address. The result feeds the session security check, Start and Exec.
					LClientIP = Borland.Vcl.Units.SysUtils.Trim(LData.Request.GetFieldByName("HTTP_X_FORWARDED_FOR"));
					if (Borland.Delphi.Units.System.StringCompare(LClientIP, "") == 0)
					{
						LClientIP = Borland.Vcl.Units.SysUtils.Trim(LData.Request.GetFieldByName("HTTP_CLIENT_IP"));
						if (Borland.Delphi.Units.System.StringCompare(LClientIP, "") == 0)
						{
							LClientIP = LData.Request.RemoteAddr;
						}
					}

					// This must run before the session lock below, which looks the session up by
					// LData.LAppID; the branches also read LData.LTrackID from here on.
					DetermineSessionIDs(this, ref LData);

					// Only these conditions lock an existing session up front. The lock uses the
					// browser detected from the user agent and the client IP. Start, files, cache,
					// resources, favicon and ping run without a locked session at this point.
					switch (LData.LCmdCondition)
					{
						case TCmdCondition.cmdReentry:
						case TCmdCondition.cmdStop:
						case TCmdCondition.cmdExec:
						case TCmdCondition.cmdUpdate:
						case TCmdCondition.cmdResize:
						case TCmdCondition.cmdUpload:
						case TCmdCondition.cmdCallback:
							LData.LWebApplication = IWServer.Units.IWServer.LockSessionAndCheckSecurity(LData.Response, LData.LAppID, DetermineBrowser(TIWServer.MetaTIWServer.Instance, LData.Request.UserAgent), LClientIP);
							break;
					}

					// This try/finally releases whatever session LData holds when the switch
					// exits, whether by break, return or exception.
					try
					{
						switch (LData.LCmdCondition)
						{
							// Re-entry runs the existing session. When authentication runs depends
							// on AuthBeforeNewSession: before Exec if it is set, after Exec
							// otherwise.
							case TCmdCondition.cmdReentry:
								LData.LCacheIt = false;

								if (IWGlobal.Units.IWGlobal.GServerController.AuthActive() && IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession)
								{
									if (!Authenticate(ref LData, true))
									{
										SendAuthRequired(LData.Response);
										return;
									}
								}

								try
								{
									// StrToInt64Def yields 0 for non-numeric text. The checked
									// cast throws for values outside UInt32, for example "-1" or
									// "4294967296", and the catch turns those into 0 as well.
									LSessionID = checked((UInt32)Borland.Vcl.Units.SysUtils.StrToInt64Def(LData.LTrackID, 0));
								}
								catch (Exception)
								{
									LSessionID = 0;
								}

								// Exec takes the session by ref, so it may replace
								// LData.LWebApplication, and the finally blocks release whatever
								// reference is left.
								Exec(TIWServer.MetaTIWServer.Instance, ref LData.LWebApplication, LSessionID, LData.LParams, LClientIP, LData.Request, LData.Response, LData.LCmdCondition);
								if (!IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession)
								{
									if (!Authenticate(ref LData, true))
									{
										return;
									}
								}

								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExecute, LData.LAppID));

								break;

							// Start creates a new session and its output is never cached. With
							// AuthBeforeNewSession the user must authenticate before any session
							// exists.
							case TCmdCondition.cmdStart:

								LData.LCacheIt = false;

								if (IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession)
								{
									if (!Authenticate(ref LData, true))
									{
										return;
									}
								}

								// In a device mode Start receives a fixed host name instead of the
								// browser's user agent.
								if (LIsPDAMode)
								{
									FormsHost = "HTML 3.2";
								}
								else if (LWML)
								{
									FormsHost = "WML";
								}
								else if (LXHTMLMP)
								{
									FormsHost = "XHTML MP";
								}
								else
								{
									FormsHost = LData.Request.UserAgent;
								}

								try
								{
									// When Start succeeds it yields a session in
									// LData.LWebApplication and a URL in LCommand. When it fails,
									// the text it put in LCommand becomes the whole response body.
									if (Start(TIWServer.MetaTIWServer.Instance, FormsHost, LClientIP, LData.LUser, LData.LPassword, out LCommand, ref LData.LWebApplication, LData.Request, LData.Response))
									{
										if (!IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession)
										{
											if (!Authenticate(ref LData, true))
											{
												return;
											}
										}

										// A start form that supports the HTML 4.0 form interface
										// gets a bootstrap page. The page measures the window and
										// posts IW_width and IW_height back, along with the
										// session ID and track ID, as hidden fields.
										if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LData.LWebApplication.ActiveForm, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
										{
											LData.LCacheIt = false;

											LData.Response.CustomHeaders.set_Values("Expires", DateTimeToInternetStr(TIWServer.MetaTIWServer.Instance, Borland.Vcl.Units.SysUtils.Now(), true));
											LData.Response.Content = "<HTML><HEAD><TITLE></TITLE><meta http-equiv=\"cache-control\" content=\"no-cache\">\r\n<meta http-equiv=\"pragma\" content=\"no-cache\">";

											// The no-script fallback uses the first configured
											// option: a URL, then a file resolved under FilesURL,
											// then an inline message.
											if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.URL, "") != 0)
											{
												LData.Response.Content = LData.Response.Content + "\r\n" + "<NOSCRIPT><META HTTP-EQUIV=\"Refresh\" CONTENT=\"0;URL=" + IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.URL + "\"></NOSCRIPT>";
											}
											else if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.Filename, "") != 0)
											{
												LData.Response.Content = LData.Response.Content + "\r\n" + "<NOSCRIPT><META HTTP-EQUIV=\"Refresh\" CONTENT=\"0;URL=" + IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL) + "\"></NOSCRIPT>";
											}
											else
											{
												LData.Response.Content = LData.Response.Content + "\r\n" + "<NOSCRIPT><HTML><BODY>" + IWResourceStrings.Units.IWResourceStrings.RSNoJSSupport + "</BODY></HTML></NOSCRIPT>";
											}

											// Netscape-6-style browsers report window.innerWidth
											// and innerHeight minus 30 pixels. Other browsers
											// report the body's client size.
											LData.Response.Content = LData.Response.Content + "\r\n" +
												"<SCRIPT>" + "\r\n" +
												"var ie4 = (document.all)? true:false;" + "\r\n" +
												"var ns6 = (document.getElementById)? true && !ie4:false;" + "\r\n" +
												"function Initialize() {" + "\r\n" +
												"var lWidth;" + "\r\n" +
												"var lHeight;" + "\r\n" +
												"if (ns6) {" + "\r\n" +
												"  lWidth = window.innerWidth - 30;" + "\r\n" +
												"  lHeight = window.innerHeight - 30;" + "\r\n" +
												"} else {" + "\r\n" +
												"  lWidth = document.body.clientWidth;" + "\r\n" +
												"  lHeight = document.body.clientHeight;" + "\r\n" +
												"}" + "\r\n";

											// The form action depends on how the session is
											// tracked. Example for URL tracking with AppURLBase
											// "/app", verb "EXEC" and AppID "ABC":
											// "/app/EXEC/0/ABC". For cookie tracking a re-entry
											// verb keeps the request's query,
											// HTML-attribute-encoded after a "?", chosen through
											// iif on the query string.
											switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
											{
												case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
													LCommand = LData.LWebApplication.AppURLBase + "/" + LData.LExecVerb + "/0/" + LData.LWebApplication.AppID;
													break;

												case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
													if (IsReEntryCmd(LData.LExecVerb))
													{
														LCommand = LData.LWebApplication.AppURLBase + "/" + LData.LExecVerb + SWSystem.Units.SWSystem.iif(LData.Request.Query, "?" + System.Web.HttpUtility.HtmlAttributeEncode(LData.Request.Query), "");
													}
													else
													{
														LCommand = LData.LWebApplication.AppURLBase + "/" + LData.LExecVerb;
													}

													break;

												case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
													LCommand = LData.LWebApplication.AppURLBase + "/" + LData.LExecVerb;
													break;
											}

											LData.Response.Content = LData.Response.Content +
												"document.forms[0].elements[\"IW_width\"].value = lWidth;" + "\r\n" +
												"document.forms[0].elements[\"IW_height\"].value = lHeight;" + "\r\n" +
												"document.forms[0].submit();" + "\r\n" +
												"}</SCRIPT></HEAD><BODY onload=\"Initialize()\">" + "\r\n" +
												"<form method=post action=\"" + LCommand + "\">" + "\r\n" +
												"<input type=hidden name=\"IW_width\">" + "\r\n" +
												"<input type=hidden name=\"IW_height\">" + "\r\n" +
												"<input type=hidden name=\"IW_SessionID_\" value=\"" + LData.LWebApplication.AppID + "\">" + "\r\n" +
												"<input type=hidden name=\"IW_TrackID_\" value=\"" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)LData.LWebApplication.TrackID) + "\">" + "\r\n" +
												"</form></BODY></HTML>";

											// With cookie tracking the session cookies must go out
											// with the bootstrap page, because its form action
											// carries no session ID.
											if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
											{
												SetSessionCookies(this, ref LData, LData.LWebApplication);
											}
										}
										else if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden)
										{
											LData.LCacheIt = false;

											// Each RunParams name that has a non-empty value in
											// the request parameters is reset to an empty value
											// before Exec, so Exec does not see those values.
											for (Int32 I = 0; I <= LData.LWebApplication.RunParams.Count - 1; I++)
											{
												if (Borland.Delphi.Units.System.StringCompare(LData.LParams.get_Values(LData.LWebApplication.RunParams.get_Names(I)), "") != 0)
												{
													LData.LParams.set_Values(LData.LWebApplication.RunParams.get_Names(I), "");
												}
											}

											Exec(TIWServer.MetaTIWServer.Instance, ref LData.LWebApplication, 0, LData.LParams, LClientIP, LData.Request, LData.Response, LData.LCmdCondition);

											this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExecute, LData.LWebApplication.AppID));
										}
										else
										{
											// In the remaining cases the cookies are set and the
											// browser is redirected to the URL returned by Start.
											SetSessionCookies(this, ref LData, LData.LWebApplication);
											IWServer.Units.IWServer.SendRedirect(LCommand, LData.Response);
										}
									}
									else
									{
										SetSessionCookies(this, ref LData, LData.LWebApplication);
										LData.Response.Content = LCommand;
									}

									this.Log(String.Concat(Borland.Vcl.Units.SysUtils.FormatDateTime("dd mmm yyyy hh:nn:ss ", Borland.Vcl.Units.SysUtils.Now()), IWResourceStrings.Units.IWResourceStrings.RSLogNewSession, LData.LWebApplication.AppID));
								}
								finally
								{
									if (LData.LWebApplication != null)
									{
										LData.LWebApplication.MarkAccess();
										LData.LWebApplication.Unlock();
										LData.LWebApplication = null;
									}
								}

								break;

							// Stop ends a session only when CheckSessionAuth leaves
							// LData.LAuthenticated true; otherwise the client gets an
							// authentication challenge.
							case TCmdCondition.cmdStop:

								LData.LCacheIt = false;

								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExplicitStop, LData.LAppID));

								CheckSessionAuth(ref LData);

								if (LData.LAuthenticated)
								{
									if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
									{
										// The session cookie is overwritten with an expiry of Now
										// plus TimeZoneBias minus 998 days, in TDateTime day
										// units.
										Borland.Vcl.TCookie LCookie = LData.Response.Cookies.Add();
										LCookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
										LCookie.Value = LData.LWebApplication.AppID + "_" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)LData.LWebApplication.TrackID);
										LCookie.Path = LData.LWebApplication.AppURLBase;
										LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(TIWServer.MetaTIWServer.Instance) - 1000) + 2d);
									}

									// When a path remains after the stop command, the browser is
									// redirected to it. The scheme is https if the path starts
									// with "_s_." and http otherwise.
									if (Borland.Delphi.Units.System.StringCompare(LData.LUrlPath, "") != 0)
									{
										if (Borland.Vcl.Units.SysUtils.AnsiSameText(Borland.Delphi.Units.System.CopyEx(LData.LUrlPath, 1, 4), "_s_."))
										{
											IWServer.Units.IWServer.SendRedirect("https://" + LData.LUrlPath, LData.Response);
										}
										else
										{
											IWServer.Units.IWServer.SendRedirect("http://" + LData.LUrlPath, LData.Response);
										}
									}

									// The reference and the thread's current application are
									// cleared before Terminate, so the finally blocks do not
									// unlock or mark a session that is being destroyed.
									LData.LWebApplication = null;
									IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(null);
									IWApplication.Units.IWApplication.GSessions.Terminate(LData.LAppID);
								}
								else
								{
									SendAuthRequired(LData.Response);
									return;
								}

								break;

							// Unlike the other parses, this one has no local catch. A track ID
							// outside UInt32 goes to the generic handler and produces a server
							// error page.
							case TCmdCondition.cmdExec:

								LSessionID = checked((UInt32)Borland.Vcl.Units.SysUtils.StrToInt64Def(LData.LTrackID, 0));

								// Responses are cacheable only when a non-zero track ID was
								// supplied.
								LData.LCacheIt = LSessionID != 0;

								if (LSessionID == 0)
								{
									// With track ID 0 and an HTML 4.0 active form, the resize
									// command is served first. The branch then continues to the
									// authentication check and Exec.
									if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LData.LWebApplication.ActiveForm, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
									{
										ServeFormResizeCommand(LData.LWebApplication, LSessionID, LData.Request, LData.Response, LData.LParams, LClientIP);
									}
									// An evaluation license with URL tracking and an IW_TrackID_
									// parameter shows an evaluation notice instead of the page on
									// about one request in ten, since Random(10) returns 0 to 9.
									if ((IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval) && (Borland.Delphi.Units.System.StringCompare(LData.LParams.get_Values("IW_TrackID_"), "") != 0) && (Borland.Delphi.Units.System.Random(10) == 1) && (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmURL))
									{
										LData.Response.Content = "<BODY>\r\nThis application was built using an evaluation edition of \r\n<A HREF=\"http://www.torrerix.com\">VCL for the Web</A>.\r\n<P><A HREF=\"" + LData.Request.ScriptName + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "/0/" + LData.LWebApplication.AppID + "\">Continue</A></P>\r\n</BODY>\r\n";
										return;
									}
								}

								// CheckSessionAuth sets LData.LAuthenticated for the locked
								// session; Exec runs only if it is still true.
								CheckSessionAuth(ref LData);

								if (LData.LAuthenticated)
								{
									Exec(TIWServer.MetaTIWServer.Instance, ref LData.LWebApplication, LSessionID, LData.LParams, LClientIP, LData.Request, LData.Response, LData.LCmdCondition);

									this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExecute, LData.LAppID));
								}
								else
								{
									SendAuthRequired(LData.Response);
									return;
								}

								break;

							// If an OnFileAccess handler is assigned, it sees the credentials and
							// the relative path and can deny access, giving status 403. cmdFiles
							// output is cacheable and cmdFilesNC output is not.
							case TCmdCondition.cmdFiles:
							case TCmdCondition.cmdFilesNC:
								if (IWGlobal.Units.IWGlobal.GServerController.get_OnFileAccess() != null)
								{
									GetAuthCredentials(LData.Request, ref LData.LUser, ref LData.LPassword);
									IWGlobal.Units.IWGlobal.GServerController.get_OnFileAccess().Invoke(LData.Request, LData.LUser, LData.LPassword, LData.LFilePath, ref LFileAccessAllowed);
									if (!LFileAccessAllowed)
									{
										LData.Response.Content = IWResourceStrings.Units.IWResourceStrings.RSPermissionDEnied;
										LData.Response.StatusCode = 403;
										return;
									}
								}
								LData.LCacheIt = LData.LCmdCondition == TCmdCondition.cmdFiles;
								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExternalFile, LData.LFilePath));
								// The file is served only if FilesDir plus the requested path
								// resolves inside FilesDir; any other path gives 404.
								if (IsPathInFolder(IWGlobal.Units.IWGlobal.GServerController.FilesDir, IWGlobal.Units.IWGlobal.GServerController.FilesDir + LData.LFilePath))
								{
									ServeFile(TIWServer.MetaTIWServer.Instance, LData.Request, LData.Response, IWGlobal.Units.IWGlobal.GServerController.FilesDir + LData.LFilePath, false);
								}
								else
								{
									LData.Response.StatusCode = 404;
									LData.Response.ReasonString = "File not found";
								}

								// Any status other than 200, whether from ServeFile or the 404
								// above, turns caching off.
								if (LData.Response.StatusCode != 200)
								{
									LData.LCacheIt = false;
								}

								break;

							// Update executes the locked session with a track ID parsed as in
							// re-entry, where bad values become 0.
							case TCmdCondition.cmdUpdate:

								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogUpdateCommand, LData.LAppID));
								try
								{
									LSessionID = checked((UInt32)Borland.Vcl.Units.SysUtils.StrToInt64Def(LData.LTrackID, 0));
								}
								catch (Exception)
								{
									LSessionID = 0;
								}

								Exec(TIWServer.MetaTIWServer.Instance, ref LData.LWebApplication, LSessionID, LData.LParams, LClientIP, LData.Request, LData.Response, LData.LCmdCondition);
								break;

							// A cache path of the form "user/<id>/…" names a session. Example:
							// "user/ABC/img.png" sets LData.LAppID to "ABC". That session is
							// locked and released again so its access time is refreshed. LFilePath
							// itself is not changed.
							case TCmdCondition.cmdCache:
								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogCacheFile, LData.LFilePath));

								LData.LAppID = LData.LFilePath;
								if (Borland.Delphi.Units.System.StringCompare(Borland.Vcl.Units.SysUtils.LowerCase(SWStrings.Units.SWStrings.Fetch(ref LData.LAppID, "/", true, true)), "user") == 0)
								{
									LData.LAppID = SWStrings.Units.SWStrings.Fetch(ref LData.LAppID, "/", true, true);
									LData.LWebApplication = IWServer.Units.IWServer.LockSessionAndCheckSecurity(LData.Response, LData.LAppID, DetermineBrowser(TIWServer.MetaTIWServer.Instance, LData.Request.UserAgent), LClientIP);
									if (LData.LWebApplication != null)
									{
										LData.LWebApplication.MarkAccess();
										LData.LWebApplication.Unlock();
										LData.LWebApplication = null;
									}
								}

								// Cache files are cacheable only when the path has a subfolder,
								// such as "user/ABC/img.png" but not "img.png". A 200 response
								// must also have a Last-Modified date above zero.
								LData.LCacheIt = Borland.Vcl.Units.SysUtils.AnsiPos("/", LData.LFilePath) > 0;

								if (IsPathInFolder(IWGlobal.Units.IWGlobal.GServerController.CacheDir, IWGlobal.Units.IWGlobal.GServerController.CacheDir + LData.LFilePath))
								{
									ServeFile(TIWServer.MetaTIWServer.Instance, LData.Request, LData.Response, IWGlobal.Units.IWGlobal.GServerController.CacheDir + LData.LFilePath, true);
								}
								else
								{
									LData.Response.StatusCode = 404;
									LData.Response.ReasonString = "File not found";
								}

								if (LData.Response.StatusCode != 200)
								{
									LData.LCacheIt = false;
								}
								else
								{
									LData.LCacheIt = LData.Response.LastModified > (Borland.Delphi.TDateTime)0;
								}

								break;

							// The embedded graphic is sent only if the server start time is more
							// than one second newer than the request's If-Modified-Since;
							// otherwise the answer is 304. The resource name is "IW_GFX_" plus the
							// path before its first ".", with "/" turned into "_". Example:
							// "btn/ok.gif" becomes "IW_GFX_btn_ok".
							case TCmdCondition.cmdGfx:
								if (IWGlobal.Units.IWGlobal.GServerController.StartDateTime - IWServer.Units.IWServer.IfModifiedSince(LData.Request) > OneSecond)
								{
									LData.Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("IW_GFX_" + Borland.Vcl.Units.SysUtils.StringReplace(SWStrings.Units.SWStrings.Fetch(ref LData.LFilePath, ".", true, true), "/", "_", ReplaceAll));
									LData.Response.ContentType = IWUtils.Units.IWUtils.GetContentType(Borland.Vcl.Units.SysUtils.ExtractFileExt(LData.Request.PathInfo));
									// LastModified is set to the server start time, so the header
									// code emits a Last-Modified header that later conditional
									// requests can compare against.
									LData.Response.LastModified = IWGlobal.Units.IWGlobal.GServerController.StartDateTime;
								}
								else
								{
									LData.LCacheIt = false;
									LData.Response.StatusCode = 304;
									LData.Response.ReasonString = "Not modified";
								}
								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogInternalGraphic, "(", Borland.Vcl.Units.SysUtils.IntToStr(LData.Response.StatusCode), ")", LData.LFilePath));

								break;

							case TCmdCondition.cmdJs:
								// The full path is kept in LCommand for the log. LFilePath is cut
								// to the text before the embedded marker string, and the resource
								// name is built from what precedes its first ".".
								LCommand = LData.LFilePath;
								LData.LFilePath = Borland.Delphi.Units.System.CopyEx(LData.LFilePath, 1, Borland.Vcl.Units.SysUtils.AnsiPos("9.0.42", LData.LFilePath) - 1);
								if (IWGlobal.Units.IWGlobal.GServerController.StartDateTime - IWServer.Units.IWServer.IfModifiedSince(LData.Request) > OneSecond)
								{
									LData.Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("IW_JS_" + SWStrings.Units.SWStrings.Fetch(ref LData.LFilePath, ".", true, true));
									LData.Response.ContentType = IWUtils.Units.IWUtils.GetContentType(".js");
									LData.Response.LastModified = IWGlobal.Units.IWGlobal.GServerController.StartDateTime;
								}
								else
								{
									LData.LCacheIt = false;
									LData.Response.StatusCode = 304;
									LData.Response.ReasonString = "Not modified";
								}
								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogJavaScript, "(", Borland.Vcl.Units.SysUtils.IntToStr(LData.Response.StatusCode), ")", LCommand));
								break;

							// A favicon.ico in FilesDir takes precedence; otherwise the embedded
							// IW_FAVICON resource is sent.
							case TCmdCondition.cmdFavIcon:
								LData.Response.ContentType = IWUtils.Units.IWUtils.GetContentType(".ico");
								if (Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.FilesDir + "favicon.ico"))
								{
									ServeFile(TIWServer.MetaTIWServer.Instance, LData.Request, LData.Response, IWGlobal.Units.IWGlobal.GServerController.FilesDir + "favicon.ico", false);
								}
								else
								{
									LData.Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("IW_FAVICON");
								}

								break;

							case TCmdCondition.cmdResize:
								LData.LCacheIt = false;

								// StrToIntDef parses a 32-bit value here. A negative track ID
								// makes the checked cast throw, and the generic handler turns that
								// into an error page.
								LSessionID = checked((UInt32)Borland.Vcl.Units.SysUtils.StrToIntDef(LData.LTrackID, 0));

								ServeFormResizeCommand(LData.LWebApplication, LSessionID, LData.Request, LData.Response, LData.LParams, LClientIP);
								break;

							// Uploads need the same session authentication as Exec; their track ID
							// falls back to 0 on overflow.
							case TCmdCondition.cmdUpload:
								LData.LCacheIt = false;

								CheckSessionAuth(ref LData);

								if (LData.LAuthenticated)
								{
									try
									{
										LSessionID = checked((UInt32)Borland.Vcl.Units.SysUtils.StrToInt64Def(LData.LTrackID, 0));
									}
									catch (Exception)
									{
										LSessionID = 0;
									}

									Exec(TIWServer.MetaTIWServer.Instance, ref LData.LWebApplication, LSessionID, LData.LParams, LClientIP, LData.Request, LData.Response, LData.LCmdCondition);
								}
								else
								{
									SendAuthRequired(LData.Response);
									return;
								}

								break;

							case TCmdCondition.cmdCSS:
								LCommand = LData.LFilePath;
								LData.LFilePath = Borland.Delphi.Units.System.CopyEx(LData.LFilePath, 1, Borland.Vcl.Units.SysUtils.AnsiPos("9.0.42", LData.LFilePath) - 1);
								if (IWGlobal.Units.IWGlobal.GServerController.StartDateTime - IWServer.Units.IWServer.IfModifiedSince(LData.Request) > OneSecond)
								{
									LData.Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("IW_CSS_" + SWStrings.Units.SWStrings.Fetch(ref LData.LFilePath, ".", true, true));
									LData.Response.ContentType = IWUtils.Units.IWUtils.GetContentType(".css");
									LData.Response.LastModified = IWGlobal.Units.IWGlobal.GServerController.StartDateTime;
								}
								else
								{
									LData.LCacheIt = false;
									LData.Response.StatusCode = 304;
									LData.Response.ReasonString = "Not modified";
								}
								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogCSSRequest, "(", Borland.Vcl.Units.SysUtils.IntToStr(LData.Response.StatusCode), ")", LCommand));
								break;

							// Ping only disables caching and sends an otherwise empty response.
							case TCmdCondition.cmdPing:
								LData.LCacheIt = false;

								break;

							case TCmdCondition.cmdCallback:
								LSessionID = checked((UInt32)Borland.Vcl.Units.SysUtils.StrToInt64Def(LData.LTrackID, 0));

								LData.LCacheIt = false;

								// In library mode the parameters of a POST callback come from the
								// body only, so the query fields are appended before Exec.
								if (Borland.Delphi.Units.System.IsLibrary() && LData.Request.MethodType == Borland.Vcl.TMethodType.mtPost)
								{
									LData.LParams.AddStrings(LData.Request.QueryFields);
								}
								Exec(TIWServer.MetaTIWServer.Instance, ref LData.LWebApplication, LSessionID, LData.LParams, LClientIP, LData.Request, LData.Response, LData.LCmdCondition);
								break;

							// Unrecognised commands and CALL requests first try the
							// OnInvalidCommand handler, then a redirect to InvalidCommandURL, and
							// otherwise raise an exception that becomes a server error page.
							case TCmdCondition.cmdUnknown:
							case TCmdCondition.cmdCall:
							default:
								this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogUnrecognizedCommand, LCommand, ":", LData.LAppID));
								if (IWGlobal.Units.IWGlobal.GServerController.get_OnInvalidCommand() != null)
								{
									IWGlobal.Units.IWGlobal.GServerController.DoInvalidCommand(LData.Request, LData.Response, IWResourceStrings.Units.IWResourceStrings.RSLogUnrecognizedCommand + ":" + LCommand + ":" + LData.LAppID);
								}
								else if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.InvalidCommandURL, "") != 0)
								{
									IWServer.Units.IWServer.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.InvalidCommandURL, LData.Response);
								}
								else
								{
									InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, IWResourceStrings.Units.IWResourceStrings.RSLogUnrecognizedCommand + ": " + LCommand + ":" + LData.LAppID);
								}

								break;
						}
					}
					finally
					{
						if (LData.LWebApplication != null)
						{
							LData.LWebApplication.MarkAccess();
							LData.LWebApplication.Unlock();
							LData.LWebApplication = null;
						}
					}
				}
				catch (ENoCookieSupportException E)
				{
					if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.NoCookieSupport.URL, "") != 0)
					{
						LData.Response.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.NoCookieSupport.URL);
					}
					else if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.NoCookieSupport.Filename, "") != 0)
					{
						LPath = IWGlobal.Units.IWGlobal.GServerController.NoCookieSupport.QualifiedPath();
						ServeFile(TIWServer.MetaTIWServer.Instance, LData.Request, LData.Response, LPath, false);

						if (LData.Response.StatusCode != 200)
						{
							LData.LCacheIt = false;
						}
					}
					else
					{
						LData.Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, LData.Request, (Exception)E);
						LData.Response.ContentStream = null;
					}
				}
				catch (EUnknownBrowserException E)
				{
					if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowser.URL, "") != 0)
					{
						LData.Response.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowser.URL);
					}
					else if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowser.Filename, "") != 0)
					{
						LData.Response.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowser.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL));
					}
					else
					{
						LData.Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, LData.Request, (Exception)E);
						LData.Response.ContentStream = null;
					}
				}
				catch (IWApplication.EInvalidSession E)
				{
					if (LData.LCmdCondition == TCmdCondition.cmdReentry)
					{
						// With AutoCreateSession a re-entry request that has lost its session gets
						// a new session and runs with its parameters and track ID 0. FormsHost is
						// recomputed because the start branch may not have run.
						if (IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.AutoCreateSession)
						{
							if (LIsPDAMode)
							{
								FormsHost = "HTML 3.2";
							}
							else if (LWML)
							{
								FormsHost = "WML";
							}
							else if (LXHTMLMP)
							{
								FormsHost = "XHTML MP";
							}
							else
							{
								FormsHost = LData.Request.UserAgent;
							}

							if (LData.LAuthenticated)
							{
								try
								{
									if (Start(TIWServer.MetaTIWServer.Instance, FormsHost, LClientIP, LData.LUser, LData.LPassword, out LCommand, ref LData.LWebApplication, LData.Request, LData.Response))
									{
										SetSessionCookies(this, ref LData, LData.LWebApplication);

										// When authentication is deferred, it runs after the new
										// session exists, here with false as the second argument.
										if (IWGlobal.Units.IWGlobal.GServerController.AuthActive() && !IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession)
										{
											if (!Authenticate(ref LData, false))
											{
												return;
											}
										}

										Exec(TIWServer.MetaTIWServer.Instance, ref LData.LWebApplication, 0, LData.LParams, LClientIP, LData.Request, LData.Response, LData.LCmdCondition);
										if (LData.LWebApplication != null)
										{
											this.Log(String.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExecute, LData.LWebApplication.AppID));
										}
									}
									else
									{
										LData.Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, LData.Request, IWResourceStrings.Units.IWResourceStrings.RSErrorCreatingSession);
									}
								}
								finally
								{
									if (LData.LWebApplication != null)
									{
										LData.LWebApplication.MarkAccess();
										LData.LWebApplication.Unlock();
										LData.LWebApplication = null;
									}
								}
							}
							else
							{
								SendAuthRequired(LData.Response);
								return;
							}
						}
						else
						{
							// Without auto-creation, the response is a partial redirect to the
							// configured URL, or the configured file, or a server error page.
							if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.InvalidSession.URL, "") != 0)
							{
								LData.Response.Content = RedirectAsPartial(TIWServer.MetaTIWServer.Instance, IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.InvalidSession.URL);
							}
							else if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.InvalidSession.Filename, "") != 0)
							{
								LPath = IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.InvalidSession.QualifiedPath();
								ServeFile(TIWServer.MetaTIWServer.Instance, LData.Request, LData.Response, LPath, false);
								if (LData.Response.StatusCode != 200)
								{
									LData.LCacheIt = false;
								}
							}
							else
							{
								ServeServerError(ref LData, E);
							}
						}
					}
					else if (LData.LCmdCondition == TCmdCondition.cmdCallback)
					{
						// Callback clients get an XML response whose script sets
						// window.location.href to the timeout URL, or to the timeout file under
						// FilesURL. If neither is configured the response is left as it is.
						if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.URL, "") != 0)
						{
							LData.Response.Content = "<response><execute><literal>window.location.href=\"" + IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.URL + "\"</literal></execute></response>";
						}
						else if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.Filename, "") != 0)
						{
							LData.Response.Content = "<response><execute><literal>window.location.href=\"" + IWApplication.TIWApplication.FullApplicationURL(IWApplication.TIWApplication.MetaTIWApplication.amg, LData.Request) + IWGlobal.Units.IWGlobal.GServerController.FilesURL + Borland.Vcl.Units.SysUtils.ExtractFileName(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.Filename) + "\"</literal></execute></response>";
						}
					}
					else
					{
						// For other commands the configured timeout URL, then the timeout file,
						// then ServeSessionTimeout supply the response.
						if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.URL, "") != 0)
						{
							LData.Response.Content = RedirectAsPartial(TIWServer.MetaTIWServer.Instance, IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.URL);
						}
						else if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.Filename, "") != 0)
						{
							LPath = IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.QualifiedPath();
							ServeFile(TIWServer.MetaTIWServer.Instance, LData.Request, LData.Response, LPath, false);

							if (LData.Response.StatusCode != 200)
							{
								LData.LCacheIt = false;
							}
						}
						else
						{
							ServeSessionTimeout(ref LData, E);
						}
					}
				}
				catch (EDeviceNotSupported E)
				{
					if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.DeviceNotSupported.URL, "") != 0)
					{
						LData.Response.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.DeviceNotSupported.URL);
					}
					else if (Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.DeviceNotSupported.Filename, "") != 0)
					{
						LPath = IWGlobal.Units.IWGlobal.GServerController.DeviceNotSupported.QualifiedPath();
						ServeFile(TIWServer.MetaTIWServer.Instance, LData.Request, LData.Response, LPath, false);
						if (LData.Response.StatusCode != 200)
						{
							LData.LCacheIt = false;
						}
					}
					else
					{
						LData.Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, LData.Request, (Exception)E);
						LData.Response.ContentStream = null;
					}
				}
				catch (System.Threading.ThreadAbortException)
				{
				}
				catch (Exception E)
				{
					Boolean LShouldRaise = false;

					// If DoException handles the error and sets LShouldRaise, no error page is
					// written here and the exception is not rethrown. Otherwise, handled or not, a
					// server error page is served.
					if (IWGlobal.Units.IWGlobal.GServerController.DoException(LData.LWebApplication, E, ref LShouldRaise))
					{
						if (!LShouldRaise)
						{
							ServeServerError(ref LData, E);
						}
					}
					else
					{
						ServeServerError(ref LData, E);
					}
				}

				LExpires = Borland.Vcl.Units.SysUtils.Now();

				// A LastModified of -1 keeps the Last-Modified header below from being written.
				if (!LData.LCacheIt)
				{
					LData.Response.LastModified = (Borland.Delphi.TDateTime)(-1);
				}

				if (LData.LCacheIt)
				{
					// TDateTime counts days, so CacheExpiry is added in minutes. Example: a
					// CacheExpiry of 120 gives Now plus 120/1440 days, which is two hours ahead.
					LExpiryDate = (Borland.Delphi.TDateTime)((LExpires * 1440 + IWGlobal.Units.IWGlobal.GServerController.CacheExpiry) / 1440d);
				}
				else
				{
					if (Borland.Delphi.Units.System.IsLibrary())
					{
						if (!Borland.Vcl.Units.SysUtils.AnsiSameText(LData.Request.GetFieldByName("HTTPS"), "ON"))
						{
							LData.Response.CustomHeaders.set_Values("Pragma", "no-cache");
						}
					}
					else
					{
						LData.Response.CustomHeaders.set_Values("Pragma", "no-cache");
					}

					// An expiry date one day in the past forces the Expires header to be blanked
					// below.
					LExpiryDate = LExpires - 1;
				}
				// An Expires header is only added when the response is cacheable and no handler
				// has already set one.
				if ((LExpiryDate >= LExpires) && (Borland.Delphi.Units.System.StringCompare(LData.Response.CustomHeaders.get_Values("Expires"), "") == 0))
				{
					LData.Response.CustomHeaders.set_Values("Expires", DateTimeToInternetStr(TIWServer.MetaTIWServer.Instance, LExpiryDate, true));
				}
				else if (LExpiryDate < LExpires)
				{
					LData.Response.CustomHeaders.set_Values("Expires", "");
				}

				// A positive LastModified is written as a Last-Modified header, and then the
				// property is reset to -1.
				if (LData.Response.LastModified > (Borland.Delphi.TDateTime)0)
				{
					LData.Response.CustomHeaders.set_Values("Last-Modified", DateTimeToInternetStr(TIWServer.MetaTIWServer.Instance, LData.Response.LastModified, true));
					LData.Response.LastModified = (Borland.Delphi.TDateTime)(-1);
				}

				// The stream is rewound so it is sent from the start. The checked cast throws for
				// streams larger than Int32.MaxValue bytes.
				if (LData.Response.ContentStream != null)
				{
					LData.Response.ContentStream.Position = 0;
					LData.Response.ContentLength = checked((Int32)LData.Response.ContentStream.Size);
				}
			}
			finally
			{
				// This runs on every exit, including returns and rethrown exceptions. It clears
				// the thread's current application and releases any session reference still held.
				IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(null);
				if (LData.LWebApplication != null)
				{
					LData.LWebApplication.MarkAccess();
					LData.LWebApplication.Unlock();
				}
			}
		}

		/// <summary>
		/// Before dispatch, the thread's COM apartment state is made to match the controller
		/// setting. The OnBeforeDispatch event runs only when one is assigned and the license
		/// allows process dispatch.
		/// </summary>
		public void IWServerBeforeDispatch(System.Object Sender, Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response, ref bool VHandled)
		{
			if (System.Threading.Thread.CurrentThread.GetApartmentState() != IWGlobal.Units.IWGlobal.GServerController.ApartmentState)
				System.Threading.Thread.CurrentThread.ApartmentState = IWGlobal.Units.IWGlobal.GServerController.ApartmentState;

			if ((IWGlobal.Units.IWGlobal.GServerController.get_OnBeforeDispatch() != null) && IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laProcessDispatch))
			{
				IWGlobal.Units.IWGlobal.GServerController.get_OnBeforeDispatch().Invoke(Sender, Request, Response, ref VHandled);
			}
		}

		/// <summary>
		/// The user's OnAfterDispatch hook runs before the size is measured, so any changes it
		/// makes to the response are counted. The logged size is the stream size if there is a
		/// stream, otherwise ContentLength.
		/// </summary>
		public void IWServerAfterDispatch(System.Object Sender, Borland.Vcl.TWebRequest Request, Borland.Vcl.TWebResponse Response, ref bool VHandled)
		{
			if ((IWGlobal.Units.IWGlobal.GServerController.get_OnAfterDispatch() != null) && IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laProcessDispatch))
			{
				IWGlobal.Units.IWGlobal.GServerController.get_OnAfterDispatch().Invoke(Sender, Request, Response, ref VHandled);
			}

			Int32 LSize;

			if (Response.ContentStream != null)
			{
				LSize = checked((Int32)Response.ContentStream.Size);
			}
			else
			{
				LSize = Response.ContentLength;
			}
			this.LogBytes(LSize);
		}

		/// <summary>
		/// A terminated session with cookie tracking gets its cookie overwritten with an expiry of
		/// Now plus TimeZoneBias minus 998 days, and then TerminateApplication runs. A live session
		/// with cookie tracking gets its cookie refreshed instead.
		/// </summary>
		internal static void CheckForTerminated(TIWServer.MetaTIWServer Self, Borland.Vcl.TWebResponse AResponse, ref IWApplication.TIWApplication AWebApplication)
		{
			if (AWebApplication.Terminated)
			{
				if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
				{
					Borland.Vcl.TCookie LCookie = AResponse.Cookies.Add();
					LCookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
					LCookie.Value = AWebApplication.AppID + "_" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID);
					LCookie.Path = AWebApplication.AppURLBase;
					LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) - 1000) + 2d);
				}

				TerminateApplication(Self, AWebApplication, AResponse);
			}
			else if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
			{
				Borland.Vcl.TCookie LCookie = AResponse.Cookies.Add();
				LCookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
				LCookie.Value = AWebApplication.AppID + "_" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AWebApplication.TrackID);
				LCookie.Path = AWebApplication.AppURLBase;

				// The live cookie expires after SessionTimeOut minutes plus TimeZoneBias plus 2
				// days. Example: 10 minutes is 600000 ms, divided by MSecsPerDay (86400000) gives
				// about 0.00694 days. With a timeout of 0 or less, no Expires is set.
				if (AWebApplication.SessionTimeOut > 0)
				{
					LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Self) + checked(AWebApplication.SessionTimeOut * 60000) / (Double)Borland.Vcl.Units.SysUtils.MSecsPerDay) + 2d);
				}
			}
		}

		/// <summary>
		/// "Connection: close" is added to the headers. For a partial update the body is a script
		/// that moves IWTop().window to RedirectURL. For other requests it is a META refresh to
		/// RedirectURL with no-cache directives. RedirectURL is inserted as it is, without
		/// encoding.
		/// </summary>
		internal static void GenerateRedirect(TIWServer.MetaTIWServer Self, ref IWApplication.TIWApplication AWebApplication, Borland.Vcl.TWebResponse AResponse)
		{
			AResponse.CustomHeaders.Add("Connection: close");

			String LMetaHttp = "<META HTTP-EQUIV=\"Refresh\" CONTENT=\"0;URL=" + AWebApplication.RedirectURL + "\">" + "\r\n" +
							 "<meta http-equiv=\"cache-control\" content=\"no-cache\">" + "\r\n" +
							 "<meta http-equiv=\"pragma\" content=\"no-cache\">";

			String LResponse = "<html>\r\n<head>\r\n" + SWSystem.Units.SWSystem.iif(AWebApplication.IsPartialUpdate, "<script>" + IWServer.Units.IWServer.IWTop() + " IWTop().window.location.href = \"" + AWebApplication.RedirectURL + "\";</script>", LMetaHttp) + "\r\n" +
								  "</head></html>";

			AResponse.Content = LResponse;
		}
	}
}
