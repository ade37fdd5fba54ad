/*
 * Implements the HTTP dispatcher that turns raw web requests into work on application sessions,
 * and builds the HTML, WML or XHTML MP pages sent back. The constructor registers one default
 * action and publishes the instance in GIWServer, which ServeMessage later uses to load built-in
 * resources. Browser detection feeds Start, which creates, registers and locks a new session and
 * shows its first form; Exec drives an existing session between Initialize and UnInitialize. The
 * private helpers share one DefaultActionFrame passed by ref, so the command condition,
 * application ID, track ID and authenticated flag set by one are read by the next. GInternalFiles
 * must be filled by AddInternalFiles before ResourceAsStream is used, and most methods need
 * GServerController assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IWServer
{
	public partial class TIWServer : Borland.Vcl.TCustomWebDispatcher
	{
		/// <summary>
		/// Creates a single action with PathInfo "/" and Default set, so requests that match no
		/// other action reach IWServerDefaultAction; the before and after dispatch hooks wrap every
		/// request.
		/// </summary>
		public TIWServer(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			Borland.Vcl.TWebActionItem LAction;

			LAction = this.Actions.Add();
			LAction.Default = true;
			LAction.Name = "Default";
			LAction.PathInfo = "/";
			LAction.set_OnAction(new Borland.Vcl.THTTPMethodEvent(IWServerDefaultAction));
			this.set_AfterDispatch(new Borland.Vcl.THTTPMethodEvent(IWServerAfterDispatch));
			this.set_BeforeDispatch(new Borland.Vcl.THTTPMethodEvent(IWServerBeforeDispatch));

			// Stores this instance globally; ServeMessage reaches ResourceAsStream through it, so
			// creating a second dispatcher replaces the one that method uses.
			IWServer.Units.IWServer.GIWServer = this;
		}

		/// <summary>
		/// The Disposed_ flag makes repeated Destroy calls run base.Destroy only once; it is set
		/// after the base call, so if that call throws the flag stays false.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();

				Disposed_ = true;
			}
		}

		/// <summary>
		/// Fills the shared internal-file list, creating it on first use. ResourceAsStream finds
		/// entries by name with IndexOfName and reads each entry's object as a TStream, and
		/// FreeInternalFiles frees those objects.
		/// </summary>
		public static void AddInternalFiles(TIWServer.MetaTIWServer Self)
		{
			if (IWServer.Units.IWServer.GInternalFiles == null)
			{
				IWServer.Units.IWServer.GInternalFiles = new Borland.Vcl.TStringList();
			}

			AddInternalFile("IW_FAVICON", "FAVICON.ICO");

			// ServeMessage falls back to the key "IW_GFX_" plus its file name, so these two keys
			// back the "Error" and "SESSIONTIMEOUT" pages; "Error" matches IW_GFX_ERROR because
			// TStringList compares names case-insensitively by default.
			AddInternalFile("IW_GFX_ERROR", "Error.html");
			AddInternalFile("IW_GFX_SESSIONTIMEOUT", "SessionTimeout.html");

			AddInternalFile("IW_JS_IWCOMMON", "/js/IWCommon.js");
			AddInternalFile("IW_JS_IWEXPLORER", "/js/IWExplorer.js");
			AddInternalFile("IW_JS_IWOPERA", "/js/IWOpera.js");
			AddInternalFile("IW_JS_IWGECKO", "/js/IWGecko.js");
			AddInternalFile("IW_JS_IWCL", "/js/IWCL.js");
			AddInternalFile("IW_JS_IWCSDATA", "/js/IWCSData.js");
			AddInternalFile("IW_JS_IWPRESCRIPT", "/js/IWPreScript.js");
			AddInternalFile("IW_JS_IWPARTIALUPDATE", "/js/IWPartialUpdate.js");
			AddInternalFile("IW_JS_IWAJAX", "/js/IWAjax.js");
			AddInternalFile("IW_JS_IWACC", "/js/IWAcc.js");

			AddInternalFile("IW_GFX_Tp", "/gfx/Tp.gif");
			AddInternalFile("IW_GFX_LogoTorrerix", "/gfx/TorrerixLogo.gif");
			AddInternalFile("IW_GFX_LogoIntraWeb", "/gfx/IntraWebLogo.gif");
			AddInternalFile("IW_GFX_loading", "/gfx/loading.gif");
		}

		/// <summary>
		/// Frees every stored object and then the list itself. GInternalFiles must be non-null on
		/// entry, since Count is read before any check. Afterwards it is null again, so
		/// AddInternalFiles can rebuild it.
		/// </summary>
		public static void FreeInternalFiles(TIWServer.MetaTIWServer Self)
		{
			for (Int32 I = 0; I <= IWServer.Units.IWServer.GInternalFiles.Count - 1; I++)
			{
				Borland.Delphi.TObjectHelper.Free(IWServer.Units.IWServer.GInternalFiles.get_Objects(I));
			}

			// FreeAndNil takes its argument by ref as Object, so the list goes through an Object
			// local and the nil result is written back to the global.
			Object LInternalFiles = IWServer.Units.IWServer.GInternalFiles;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LInternalFiles);
			IWServer.Units.IWServer.GInternalFiles = LInternalFiles as Borland.Vcl.TStringList;
		}

		/// <summary>
		/// Maps a browser value to its display string from the resource strings. A value without a
		/// case here raises EIWException with RSUnrecognizable instead of returning; brIE4 is one
		/// such value.
		/// </summary>
		public static String BrowserName(TIWServer.MetaTIWServer Self, IWTypes.TIWBrowser ABrowser)
		{
			String Result = default(String);

			switch (ABrowser)
			{
				case IWTypes.TIWBrowser.brUnknown: Result = IWResourceStrings.Units.IWResourceStrings.RSUnknowBrowser; break;
				case IWTypes.TIWBrowser.brIE: Result = IWResourceStrings.Units.IWResourceStrings.RSIE; break;
				case IWTypes.TIWBrowser.brNetscape6: Result = IWResourceStrings.Units.IWResourceStrings.RSNS6Gecko; break;
				case IWTypes.TIWBrowser.brGecko: Result = IWResourceStrings.Units.IWResourceStrings.RSNS7Gecko; break;
				case IWTypes.TIWBrowser.brOpera: Result = IWResourceStrings.Units.IWResourceStrings.RSOpera; break;
				case IWTypes.TIWBrowser.brNetscape4: Result = IWResourceStrings.Units.IWResourceStrings.RSNS4; break;
				case IWTypes.TIWBrowser.brOther: Result = IWResourceStrings.Units.IWResourceStrings.RSOther; break;
				case IWTypes.TIWBrowser.brWAP: Result = IWResourceStrings.Units.IWResourceStrings.RSWAP; break;
				case IWTypes.TIWBrowser.brHTML32Test: Result = IWResourceStrings.Units.IWResourceStrings.RSHTML32Test; break;
				case IWTypes.TIWBrowser.brWMLTest: Result = IWResourceStrings.Units.IWResourceStrings.RSWMLTest; break;
				case IWTypes.TIWBrowser.brXHTMLMPTest: Result = IWResourceStrings.Units.IWResourceStrings.RSXHTMLMPTest; break;
				case IWTypes.TIWBrowser.brSafari: Result = IWResourceStrings.Units.IWResourceStrings.RSSafari; break;
				default: InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, IWResourceStrings.Units.IWResourceStrings.RSUnrecognizable); break;
			}

			return Result;
		}

		/// <summary>
		/// Returns "" when ABrowser is in ASupportedBrowsers. Otherwise it builds a message naming
		/// the browser and user agent, followed by one "* name" line for each supported browser,
		/// and either throws it as EUnknownBrowserException or returns it when ARaiseException is
		/// false.
		/// </summary>
		public static String CheckBrowser(TIWServer.MetaTIWServer Self, IWTypes.TIWBrowser ABrowser, IWTypes.TIWBrowsers ASupportedBrowsers, String AUserAgent, Boolean ARaiseException = true)
		{
			EUnknownBrowserException LException;
			Boolean LSupportsJS;
			String Result = "";

			if (!BrowserInSet(ASupportedBrowsers, ABrowser))
			{
				// BrowserName is called for ABrowser before the list is built, so a browser value
				// it cannot name raises the unrecognizable-browser error here instead of the
				// invalid-browser message.
				Result = Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidBrowser, new object[] { BrowserName(Self, ABrowser), AUserAgent });

				// Enum.GetValues yields the values in ascending order, so the supported list comes
				// out in enum order; BrowserInSet skips any value at ordinal 16 or above.
				foreach (IWTypes.TIWBrowser LBrowser in Enum.GetValues(typeof(IWTypes.TIWBrowser)))
				{
					if (BrowserInSet(ASupportedBrowsers, LBrowser))
					{
						Result = Result + "* " + BrowserName(Self, LBrowser) + "\r\n";
					}
				}

				if (ARaiseException)
				{
					// SupportsJS is read by ServeMessage: when it is true the error page is
					// wrapped in a script writeln, and when it is false plain HTML is returned.
					LSupportsJS = ((ABrowser == IWTypes.TIWBrowser.brIE) || (ABrowser == IWTypes.TIWBrowser.brGecko) || (ABrowser == IWTypes.TIWBrowser.brOpera) || (ABrowser == IWTypes.TIWBrowser.brSafari));

					LException = new EUnknownBrowserException(Result);
					LException.SupportsJS = LSupportsJS;
					throw LException;
				}
			}

			return Result;
		}

		/// <summary>
		/// Classifies a user agent after upper-casing it. Exact test strings are checked first,
		/// then substring rules in a fixed order, so the first rule that matches wins. For example,
		/// "MOZILLA/4.0 (COMPATIBLE; MSIE 6.0; OPERA 7)" becomes brOpera, because OPERA is tested
		/// before MSIE. The result pairs the browser with a subtype, which stays brsNone unless a
		/// rule sets it.
		/// </summary>
		public static IWTypes.TIWBrowserType DetermineBrowser(TIWServer.MetaTIWServer Self, String AUserAgent)
		{
			IWTypes.TIWBrowser LBrowser;
			IWTypes.TIWBrowserSubtype LSubType = IWTypes.TIWBrowserSubtype.brsNone;
			Int32 LMSIEPos;
			Int32 LVersion;
			String LGeckoDate;
			IWTypes.TIWBrowserType Result = default(IWTypes.TIWBrowserType);

			AUserAgent = Borland.Vcl.Units.SysUtils.UpperCase(AUserAgent);

			// AnsiSameText ignores case. Only an agent that is exactly one of these three strings
			// selects the matching test browser value.
			if (Borland.Vcl.Units.SysUtils.AnsiSameText(AUserAgent, "HTML 3.2"))
			{
				LBrowser = IWTypes.TIWBrowser.brHTML32Test;
			}
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(AUserAgent, "WML"))
			{
				LBrowser = IWTypes.TIWBrowser.brWMLTest;
			}
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(AUserAgent, "XHTML MP"))
			{
				LBrowser = IWTypes.TIWBrowser.brXHTMLMPTest;
			}
			else if (Borland.Delphi.Units.System.Pos("MOZILLA/2", AUserAgent) > 0 || Borland.Delphi.Units.System.Pos("3.02", AUserAgent) > 0)
			{
				// An agent containing "MOZILLA/2" or "3.02" anywhere becomes brOther before any
				// later rule is tried.
				LBrowser = IWTypes.TIWBrowser.brOther;
			}
			else
			{
				// Computed up front but read only in the MSIE branch; Pos is 1-based and returns 0
				// when the token is absent.
				LMSIEPos = Borland.Delphi.Units.System.Pos("MSIE ", AUserAgent);

				// Konqueror is tested before Safari. Both map to brSafari, and only this branch
				// sets the Konqueror subtype.
				if (Borland.Delphi.Units.System.Pos("KONQUEROR", AUserAgent) > 0)
				{
					LBrowser = IWTypes.TIWBrowser.brSafari;
					LSubType = IWTypes.TIWBrowserSubtype.brsKonquerer;
				}
				else if (Borland.Delphi.Units.System.Pos("SAFARI", AUserAgent) > 0)
				{
					// Within Safari, IPOD is tested before IPHONE; any other Safari agent keeps
					// subtype brsNone.
					LBrowser = IWTypes.TIWBrowser.brSafari;
					if (Borland.Delphi.Units.System.Pos("IPOD", AUserAgent) > 0)
					{
						LSubType = IWTypes.TIWBrowserSubtype.brsIpod;
					}
					else if (Borland.Delphi.Units.System.Pos("IPHONE", AUserAgent) > 0)
					{
						LSubType = IWTypes.TIWBrowserSubtype.brsIphone;
					}
				}
				else if (Borland.Delphi.Units.System.Pos("OPERA", AUserAgent) > 0)
				{
					LBrowser = IWTypes.TIWBrowser.brOpera;
				}
				else if (Borland.Delphi.Units.System.Pos("GECKO", AUserAgent) > 0)
				{
					// Takes the 8 characters after "GECKO/": "GECKO" starts at Pos p, so the date
					// begins at p+6. "GECKO/20030624" gives 20030624, which is at least 20020823,
					// so the browser is brGecko. A non-numeric date defaults to 20020823 and also
					// counts as Gecko; "GECKO/20020530" gives brNetscape6.
					LGeckoDate = Borland.Delphi.Units.System.CopyEx(AUserAgent, Borland.Delphi.Units.System.Pos("GECKO", AUserAgent) + 6, 8);
					if (Borland.Vcl.Units.SysUtils.StrToIntDef(LGeckoDate, 20020823) >= 20020823)
					{
						LBrowser = IWTypes.TIWBrowser.brGecko;

						// The Firefox subtype is the first token that matches. "FIREFOX/10"
						// contains "FIREFOX/1", so it is classed as brsFireFox1.
						if (Borland.Delphi.Units.System.Pos("FIREFOX/1", AUserAgent) > 0)
						{
							LSubType = IWTypes.TIWBrowserSubtype.brsFireFox1;
						}
						else if (Borland.Delphi.Units.System.Pos("FIREFOX/2", AUserAgent) > 0)
						{
							LSubType = IWTypes.TIWBrowserSubtype.brsFireFox2;
						}
						else if (Borland.Delphi.Units.System.Pos("FIREFOX/3", AUserAgent) > 0)
						{
							LSubType = IWTypes.TIWBrowserSubtype.brsFireFox3;
						}
						else if (Borland.Delphi.Units.System.Pos("FIREFOX/4", AUserAgent) > 0)
						{
							LSubType = IWTypes.TIWBrowserSubtype.brsFireFox4;
						}
					}
					else
					{
						LBrowser = IWTypes.TIWBrowser.brNetscape6;
					}
				}
				else if (Borland.Delphi.Units.System.Pos("ANTGALIO", AUserAgent) > 0)
				{
					// Antgalio is treated as Gecko with its own subtype, but only when no earlier
					// rule matched.
					LBrowser = IWTypes.TIWBrowser.brGecko;
					LSubType = IWTypes.TIWBrowserSubtype.brsAntgalio;
				}
				else if (Borland.Delphi.Units.System.Pos("MOZILLA/4.5", AUserAgent) == 1 || Borland.Delphi.Units.System.Pos("MOZILLA/4.7", AUserAgent) == 1)
				{
					// A Pos result of 1 means the agent must begin with MOZILLA/4.5 or
					// MOZILLA/4.7; the same token later in the string does not match.
					LBrowser = IWTypes.TIWBrowser.brNetscape4;
				}
				else if (LMSIEPos > 0)
				{
					// Deletes everything up to and including "MSIE ": the 5-character token starts
					// at LMSIEPos, so LMSIEPos+4 characters are removed. Fetch then keeps the text
					// before the first dot. For "X MSIE 6.0; WIN" this yields "6", which gives
					// brIE and brsIE6. Version 10 gives brIE with brsNone, and a non-numeric
					// version parses as 0 and gives brIE4.
					Borland.Delphi.Units.System.DeleteEx(ref AUserAgent, 1, LMSIEPos + 4);
					AUserAgent = SWStrings.Units.SWStrings.Fetch(ref AUserAgent, ".", true, true);
					LVersion = Borland.Vcl.Units.SysUtils.StrToIntDef(AUserAgent, 0);
					if (LVersion > 4)
					{
						LBrowser = IWTypes.TIWBrowser.brIE;
						switch (LVersion)
						{
							case 5: LSubType = IWTypes.TIWBrowserSubtype.brsIE5; break;
							case 6: LSubType = IWTypes.TIWBrowserSubtype.brsIE6; break;
							case 7: LSubType = IWTypes.TIWBrowserSubtype.brsIE7; break;
							case 8: LSubType = IWTypes.TIWBrowserSubtype.brsIE8; break;
							case 9: LSubType = IWTypes.TIWBrowserSubtype.brsIE9; break;
						}
					}
					else
					{
						LBrowser = IWTypes.TIWBrowser.brIE4;
					}
				}
				else
				{
					// When no rule matched, the WAP device token list decides between brWAP and
					// brOther.
					LBrowser = CheckWAPDevices(AUserAgent);
				}
			}

			// When the ordinal is 2 to 4 or 6 to 7 and only the WAP main form class is configured,
			// the browser is forced to brXHTMLMPTest, so the session can be served by the WAP
			// form.
			Byte LOrdinal = (Byte)LBrowser;
			if (((LOrdinal >= 2) && (LOrdinal < 5)) || ((LOrdinal >= 6) && (LOrdinal < 8)))
			{
				if ((IWGlobal.Units.IWGlobal.GMainFormClass == null) && (IWGlobal.Units.IWGlobal.GMainForm32Class == null) && (IWGlobal.Units.IWGlobal.GMainFormWAPClass != null))
				{
					LBrowser = IWTypes.TIWBrowser.brXHTMLMPTest;
				}
			}

			Result.Browser = LBrowser;
			Result.SubType = LSubType;

			return Result;
		}

		/// <summary>
		/// Chooses XHTML MP for agents containing both "SYMBIAN OS" and "OPERA 6.0", or any agent
		/// containing "SONYERICSSON"; &amp;&amp; binds tighter than ||. Every other agent gets WML.
		/// </summary>
		public static IWTypes.TIWWAPOutputTagType DetermineWAPClient(TIWServer.MetaTIWServer Self, String AUserAgent)
		{
			IWTypes.TIWWAPOutputTagType Result;

			AUserAgent = Borland.Vcl.Units.SysUtils.UpperCase(AUserAgent);

			if (Borland.Delphi.Units.System.Pos("SYMBIAN OS", AUserAgent) > 0 && Borland.Delphi.Units.System.Pos("OPERA 6.0", AUserAgent) > 0 || Borland.Delphi.Units.System.Pos("SONYERICSSON", AUserAgent) > 0)
			{
				Result = IWTypes.TIWWAPOutputTagType.wotXHTMLMP;
			}
			else
			{
				Result = IWTypes.TIWWAPOutputTagType.wotWML;
			}

			return Result;
		}

		/// <summary>
		/// Runs one request against an existing session. It raises when no server controller is set
		/// and does nothing for a null session. Callbacks go to ExecCallback; other commands split
		/// on whether the request's track ID equals the session's. AWebApplication is passed by
		/// ref, so the callees may replace or clear it.
		/// </summary>
		public static void Exec(TIWServer.MetaTIWServer Self, ref IWApplication.TIWApplication AWebApplication, UInt32 ATrackID, Borland.Vcl.TStrings AParams, String AClientIP, Borland.Vcl.TWebRequest ARequest, Borland.Vcl.TWebResponse AResponse, TCmdCondition ACommand)
		{
			InException.EInException.IfNotAssigned(IWException.EIWException.__ClassType.Instance, IWGlobal.Units.IWGlobal.GServerController, IWResourceStrings.Units.IWResourceStrings.RSNoServerController);

			if (AWebApplication != null)
			{
				try
				{
					// The thread variable is set first, so code reached during this request, such
					// as ServeMessage, can find the current session through
					// GGetWebApplicationThreadVar.
					IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(AWebApplication);

					// Files is tested through Object because only the THTTPFiles parser type is
					// kept; any other file collection leaves FileList null.
					if ((Object)ARequest.Files is IWNETFileParser.THTTPFiles)
					{
						AWebApplication.FileList = (Object)ARequest.Files as IWNETFileParser.THTTPFiles;
					}
					else
					{
						AWebApplication.FileList = null;
					}

					// Initialize runs inside the try, so the finally block calls UnInitialize even
					// when Initialize or a later step throws.
					AWebApplication.Initialize(ARequest, AResponse);

					// For re-entry, the request parameters are copied into RunParams before
					// DoReEntry, so the controller's handler sees them.
					if (ACommand == TCmdCondition.cmdReentry)
					{
						AWebApplication.RunParams.Assign(AParams);
						IWGlobal.Units.IWGlobal.GServerController.DoReEntry(AWebApplication);
					}

					// These flags are read later, for example by TerminateApplication, to choose
					// between a script redirect and queued callback JavaScript.
					AWebApplication.IsPartialUpdate = (ACommand == TCmdCondition.cmdUpdate);
					AWebApplication.IsCallBack = (ACommand == TCmdCondition.cmdCallback);

					// For WAP clients the content type follows the Accept header. XHTML is checked
					// before WAP.WML, so a header listing both gets application/xhtml+xml; a
					// header with neither leaves the content type unchanged.
					if (AWebApplication.ClientType == IWTypes.TIWClientType.ctWAP)
					{
						if (Borland.Delphi.Units.System.Pos("XHTML", Borland.Vcl.Units.SysUtils.UpperCase(ARequest.Accept)) > 0)
						{
							AResponse.ContentType = "application/xhtml+xml";
						}
						else if (Borland.Delphi.Units.System.Pos("WAP.WML", Borland.Vcl.Units.SysUtils.UpperCase(ARequest.Accept)) > 0)
						{
							AResponse.ContentType = "text/vnd.wap.wml";
						}
					}

					if (ACommand == TCmdCondition.cmdCallback)
					{
						// When a charset other than utf-8 is configured, the callback parameter
						// text is turned into bytes with the platform default encoding and passed
						// through Utf8ToAnsi. An empty CharSet skips the conversion.
						if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.CharSet) && Borland.Delphi.Units.System.StringCompare(Borland.Vcl.Units.SysUtils.LowerCase(IWGlobal.Units.IWGlobal.GServerController.CharSet), "utf-8") != 0)
						{
							Borland.Delphi.AnsiString LAnsiText = new Borland.Delphi.AnsiString();
							LAnsiText.Data = System.Text.Encoding.Default.GetBytes(AParams.Text);
							AParams.Text = SWStrings.Units.SWStrings.Utf8ToAnsi(LAnsiText);
						}

						ExecCallback(Self, ref AWebApplication, ATrackID, AParams, AResponse);
					}
					else
					{
						// A request whose track ID equals the session's current TrackID takes the
						// in-sync path; any other value takes the out-of-sync path.
						if (ATrackID == AWebApplication.TrackID)
						{
							ExecWhenTracIDIsInSync(Self, ref AWebApplication, ACommand, ATrackID, AParams, AResponse);
						}
						else
						{
							ExecWhenTracIDIsNotInSync(Self, ref AWebApplication, ACommand, ATrackID, AParams, AResponse);
						}
					}
				}
				finally
				{
					// The session is checked again because the calls above received it by ref and
					// may have set it to null.
					if (AWebApplication != null)
					{
						AWebApplication.UnInitialize();
					}
				}
			}
		}

		/// <summary>
		/// Looks up a registered internal file by name and raises RSResourceNotFound when it is
		/// absent. The stored stream is copied into a new memory stream rewound to 0, so the
		/// registered stream stays in the list for later calls; the caller owns the returned stream
		/// and must free it, as ServeMessage does.
		/// </summary>
		public Borland.Vcl.TStream ResourceAsStream(String AName)
		{
			Borland.Vcl.TStream Result;
			Int32 Index;
			Borland.Vcl.TStream LStream;

			Index = IWServer.Units.IWServer.GInternalFiles.IndexOfName(AName);

			InException.EInException.IfTrue(IWException.EIWException.__ClassType.Instance, Index < 0, Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSResourceNotFound, new object[] { AName }));
			LStream = IWServer.Units.IWServer.GInternalFiles.get_Objects(Index) as Borland.Vcl.TStream;

			Result = new Borland.Vcl.TMemoryStream();
			(Result as Borland.Vcl.TMemoryStream).LoadFromStream(LStream);
			Result.Position = 0;

			return Result;
		}

		/// <summary>
		/// Builds a minimal page whose script sets the top window's location to AURL. The page is
		/// prefixed with the script text from IWTop(), and AURL is inserted unchanged inside double
		/// quotes.
		/// </summary>
		public static String RedirectAsPartial(TIWServer.MetaTIWServer Self, String AURL)
		{
			String Result;
			Result = "<html>\r\n<head>\r\n<script>\r\n" + IWServer.Units.IWServer.IWTop() + " IWTop().window.location.href = \"" + AURL + "\";</script>" + "\r\n" +
						 "</head></html>";
			return Result;
		}

		/// <summary>
		/// Renders the "Error" template with the message text. No exception is passed, so
		/// ServeMessage uses the generic exception text and always applies the script wrapping.
		/// </summary>
		public static String ServeError(TIWServer.MetaTIWServer Self, Borland.Vcl.TWebRequest ARequest, String AMsg)
		{
			String Result;
			Result = ServeMessage(TIWServer.MetaTIWServer.Instance, ARequest, "Error", AMsg, "", null);
			return Result;
		}

		/// <summary>
		/// Passes the exception itself, so ServeMessage can pick the session-expired text for
		/// EInvalidSession and skip script wrapping for unsupported devices or browsers without
		/// JavaScript.
		/// </summary>
		public static String ServeError(TIWServer.MetaTIWServer Self, Borland.Vcl.TWebRequest ARequest, Exception AException)
		{
			String Result;
			Result = ServeMessage(TIWServer.MetaTIWServer.Instance, ARequest, "Error", AException.Message, "", AException);
			return Result;
		}

		/// <summary>
		/// Sends a file from disk with caching headers. A file age above 0 means the file exists.
		/// The file is streamed only when it is newer than If-Modified-Since; otherwise the
		/// response is 304, and a missing file gives 404.
		/// </summary>
		public static void ServeFile(TIWServer.MetaTIWServer Self, Borland.Vcl.TWebRequest ARequest, Borland.Vcl.TWebResponse AResponse, String APathName, Boolean ADeleteFile = false)
		{
			String LExt;
			// Forward slashes are turned into backslashes before the file age and stream calls see
			// the path.
			String LPath = Borland.Vcl.Units.SysUtils.StringReplace(APathName, "/", "\\", ReplaceAll);

			Borland.Delphi.TDateTime LFileDate = InGlobal.Units.InGlobal.IndyFileAge(LPath);
			if (LFileDate > (Borland.Delphi.TDateTime)0)
			{
				if (IWServer.Units.IWServer.IfModifiedSince(ARequest) < LFileDate)
				{
					if (ADeleteFile)
					{
						// The file is opened read-only with deny-write sharing, and the response
						// takes the stream as its content.
						AResponse.ContentStream = new Borland.Vcl.TFileStream(LPath, (UInt16)(Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
					}
					else
					{
						AResponse.ContentStream = new Borland.Vcl.TFileStream(LPath, (UInt16)(Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
					}

					LExt = Borland.Vcl.Units.SysUtils.ExtractFileExt(LPath);
					// For .tmp files the content type comes from the first three characters of the
					// file name: "jpgA1.tmp" is looked up as ".jpg".
					if (Borland.Vcl.Units.SysUtils.SameText(LExt, ".tmp"))
					{
						AResponse.ContentType = IWUtils.Units.IWUtils.GetContentType("." + Borland.Delphi.Units.System.CopyEx(Borland.Vcl.Units.SysUtils.ExtractFileName(LPath), 1, 3));
					}
					else
					{
						AResponse.ContentType = IWUtils.Units.IWUtils.GetContentType(LExt);
					}

					// LastModified is set so that later requests can send If-Modified-Since, which
					// the comparison above answers with 304.
					AResponse.LastModified = LFileDate;
				}
				else
				{
					AResponse.StatusCode = 304;
					AResponse.ReasonString = "Not modified";
				}
			}
			else
			{
				AResponse.StatusCode = 404;
				AResponse.ReasonString = "File not found";
			}
		}

		/// <summary>
		/// Builds a message page. An "IW&lt;name&gt;.html" file in TemplateDir wins over the
		/// built-in resource "IW_GFX_&lt;name&gt;". The method then substitutes the {%...%}
		/// placeholders, the exception-specific text and the caller's variables. Unless the
		/// exception marks an unsupported device or a browser without JavaScript, the result is
		/// wrapped in a script that writes it into the top window.
		/// </summary>
		public static String ServeMessage(TIWServer.MetaTIWServer Self, Borland.Vcl.TWebRequest ARequest, String AFileName, String AContent = "", String AVars = "", Exception AException = null)
		{
			String Result;
			Borland.Vcl.TStringList LVars;
			Borland.Vcl.TStream LStream;

			if (Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "IW" + AFileName + ".html"))
			{
				Result = SWSystem.Units.SWSystem.FileContents(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "IW" + AFileName + ".html");
				// Relative "../files/" links become absolute: the current session's AppURLBase
				// plus "/files/" when a session is bound to this thread, and the controller's
				// FilesURL otherwise.
				if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke() != null)
				{
					Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "../files/", IWApplication.Units.IWApplication.GGetWebApplicationThreadVar.Invoke().AppURLBase + "/files/", ReplaceAllIgnoreCase);
				}
				else
				{
					Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "../files/", IWGlobal.Units.IWGlobal.GServerController.FilesURL, ReplaceAllIgnoreCase);
				}
			}
			else
			{
				// The built-in fallback raises RSResourceNotFound when no resource exists under
				// "IW_GFX_" plus AFileName; the copied stream is freed in the finally block.
				LStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream("IW_GFX_" + AFileName);
				try
				{
					// The buffer is sized to the whole stream, and ReadBuffer fills it completely.
					// StringOf then converts the bytes to a string.
					Byte[] LBuffer = new Byte[Math.Max(0, (Int32)LStream.Size)];
					LStream.ReadBuffer(LBuffer, checked((Int32)LStream.Size));

					Result = Borland.Delphi.Units.System.StringOf(LBuffer);
				}
				finally
				{
					LStream.Free();
				}
			}

			// Double and single quotes in the content become numeric entities, so the text cannot
			// close the single-quoted writeln literal built further down.
			String LContent = Borland.Vcl.Units.SysUtils.StringReplace(AContent, "\"", "&#34", ReplaceAll);
			LContent = Borland.Vcl.Units.SysUtils.StringReplace(LContent, "'", "&#39", ReplaceAll);

			Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "{%CONTENT%}", LContent, ReplaceAllIgnoreCase);
			// Both logo placeholders become URLBase plus the request's ScriptName plus a fixed
			// "/gfx/" path.
			Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "{%ATOZEDLOGO%}", IWGlobal.Units.IWGlobal.GServerController.URLBase + ARequest.ScriptName + "/gfx/LogoTorrerix", ReplaceAllIgnoreCase);
			Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "{%INTRAWEBLOGO%}", IWGlobal.Units.IWGlobal.GServerController.URLBase + ARequest.ScriptName + "/gfx/LogoIntraWeb", ReplaceAllIgnoreCase);
			// A blank StartCmd gives "/"; otherwise "/" plus StartCmd is used. With URLBase "",
			// ScriptName "/app" and StartCmd "start", the address is "/app/start".
			Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "{%APPADDRESS%}", IWGlobal.Units.IWGlobal.GServerController.URLBase + ARequest.ScriptName + SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.StringCompare(Borland.Vcl.Units.SysUtils.Trim(IWGlobal.Units.IWGlobal.GServerController.StartCmd), "") != 0, "/" + IWGlobal.Units.IWGlobal.GServerController.StartCmd, "/"), ReplaceAllIgnoreCase);

			String LExceptionSpecific;
			if (AException is IWApplication.EInvalidSession)
			{
				// The timeout is inserted with an "s" suffix unless it equals 1: a timeout of 20
				// gives "s", a timeout of 1 gives "".
				LExceptionSpecific = Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSExceptionSessionExpired, new object[] { IWGlobal.Units.IWGlobal.GServerController.SessionTimeout, SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.SessionTimeout == 1, "", "s") });
			}
			else
			{
				LExceptionSpecific = IWResourceStrings.Units.IWResourceStrings.RSExceptionOther;
			}

			Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "{%EXCEPTIONSPECIFIC%}", LExceptionSpecific, ReplaceAllIgnoreCase);

			LVars = new Borland.Vcl.TStringList();
			try
			{
				// AVars is comma text of name=value pairs: "A=1,B=2" replaces {%A%} with 1 and
				// {%B%} with 2. APPNAME is added last, but get_Values returns the first match, so
				// an APPNAME the caller supplies wins over the default one.
				LVars.CommaText = AVars;
				LVars.Add("APPNAME=" + SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.Description, IWGlobal.Units.IWGlobal.GServerController.Description, "VCL for the Web Application"));
				for (Int32 I = 0; I <= LVars.Count - 1; I++)
				{
					Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "{%" + LVars.get_Names(I) + "%}", LVars.get_Values(LVars.get_Names(I)), ReplaceAllIgnoreCase);
				}

				// EDeviceNotSupported pages, and unknown-browser pages whose browser lacks
				// JavaScript, are returned as plain markup without the script wrapper.
				if (!(AException is EDeviceNotSupported))
				{
					if (!(AException is EUnknownBrowserException) || ((EUnknownBrowserException)AException).SupportsJS)
					{
						// Line breaks are stripped because the whole page is placed inside one
						// single-quoted JavaScript string, which cannot contain raw newlines.
						Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "\r", "", ReplaceAll);
						Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "\n", "", ReplaceAll);
						Result = Borland.Vcl.Units.SysUtils.StringReplace(Result, "\r\n", "", ReplaceAll);
						Result = "<html><head><script>\r\n" + IWServer.Units.IWServer.IWTop() + "IWTop().document.writeln(" + "'" + Result + "'" + ");" + "\r\n" + "</script></head></html>";
					}
				}
			}
			finally
			{
				LVars.Free();
			}

			return Result;
		}

		/// <summary>
		/// Creates a new session for the request. It applies the evaluation-license host rule,
		/// detects the browser, builds the application and computes the exec URL for the tracking
		/// method. It then registers and locks the session and shows the first form. OData receives
		/// either that URL or an interstitial page; the return value is false only when the
		/// interstitial is sent. The lock taken here is not released in this method.
		/// </summary>
		public static Boolean Start(TIWServer.MetaTIWServer Self, String AUserAgent, String AIP, String AAuthUsername, String AAuthPassword, out String OData, ref IWApplication.TIWApplication AApplication, Borland.Vcl.TWebRequest ARequest, Borland.Vcl.TWebResponse AResponse)
		{
			Boolean LStarted;
			Boolean LPageAccess;
			IWTypes.TIWBrowserType LBrowser;
			String LCmd = null;
			IWBaseForm.TIWBaseForm LForm;
			Object[] LPassParams = new Object[1];
			LPageAccess = true;

			if ((Borland.Vcl.Units.SysUtils.AnsiPos("127.0.0.1", AIP) < 0) && (IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laBoundLocalhost)))
			{
				InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, Borland.Vcl.Units.SysUtils.Format("Evaluation edition only allows 127.0.0.1 as the IP in the URL.\r\n<P>The IP you used was %s.%s", new object[] { AIP, IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal }));
			}

			InException.EInException.IfTrue(IWException.EIWException.__ClassType.Instance, (IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval) && (!Borland.Vcl.Units.SysUtils.AnsiSameText("127.0.0.1", ARequest.Host) && !Borland.Vcl.Units.SysUtils.AnsiSameText("localhost", ARequest.Host)), Borland.Vcl.Units.SysUtils.Format("Evaluation edition only allows 127.0.0.1 as the IP in the URL.\r\n<P>The IP you used was %s.%s", new object[] { ARequest.Host, IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal }));
			LBrowser = DetermineBrowser(Self, AUserAgent);
			AApplication = new IWApplication.TIWApplication(LBrowser, AUserAgent, AIP, AAuthUsername, AAuthPassword, ARequest.Referer, ARequest.QueryFields, ARequest.ScriptName);
			LStarted = false;
			try
			{
				// A non-empty "bind" query value tags the session, so later requests can find it
				// with LookupByTaggedNameAndLock.
				if (Borland.Delphi.Units.System.StringCompare(ARequest.QueryFields.get_Values("bind"), "") != 0)
				{
					AApplication.TaggedSessionName = ARequest.QueryFields.get_Values("bind");
				}

				AApplication.FileList = null;

				if ((Object)ARequest.Files is IWNETFileParser.THTTPFiles)
				{
					AApplication.FileList = (Object)ARequest.Files as IWNETFileParser.THTTPFiles;
				}

				// LStarted stays false until the session is registered and DoNewSession returns,
				// so an exception before that point skips UnInitialize in the finally block.
				AApplication.Initialize(ARequest, AResponse);
				IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(AApplication);
				switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
				{
					case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
						// AppURLBase is prefixed only when ScriptName does not already contain it.
						// With AppURLBase "/app", ScriptName "/app/x" and ExecCmd "EXEC", cookie
						// tracking gives "/app/x/EXEC", while URL and hidden tracking append "/0/"
						// plus the AppID.
						LCmd = (Borland.Delphi.Units.System.Pos(AApplication.AppURLBase, ARequest.ScriptName) > 0 ? "" : AApplication.AppURLBase) + ARequest.ScriptName + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd;
						break;

					case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
					case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
						LCmd = (Borland.Delphi.Units.System.Pos(AApplication.AppURLBase, ARequest.ScriptName) > 0 ? "" : AApplication.AppURLBase) + ARequest.ScriptName + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "/0/" + AApplication.AppID;
						break;

					default:
						InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, IWResourceStrings.Units.IWResourceStrings.RSUnknownSessionMethod);
						break;
				}

				// Under an evaluation license, and except with URL tracking, Random(10) == 1 sends
				// an interstitial with a continue link in about one start in ten, and the method
				// then returns false.
				if ((IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval) && (Borland.Delphi.Units.System.Random(10) == 1) && (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod != IWServerControllerBase.TIWSessionTrackingMethod.tmURL))
				{
					OData = "<BODY>\r\nThis application was built using an evaluation edition of \r\n<A HREF=\"http://www.torrerix.com\">VCL for the Web</A>.\r\n<P><A HREF=\"" + LCmd + "\">Continue</A></P>" + "\r\n" + "</BODY>" + "\r\n";
					LPageAccess = false;
				}
				else
				{
					OData = LCmd;
				}

				// The session is registered and locked before DoNewSession, which may hand back a
				// form through LForm.
				IWApplication.Units.IWApplication.GSessions.AddSessionAndLock(AApplication);
				LForm = null;
				IWGlobal.Units.IWGlobal.GServerController.DoNewSession(AApplication, ref LForm);

				LStarted = true;

				// When a template reference form class is set, its form replaces any form
				// DoNewSession supplied.
				if (IWServer.Units.IWServer.GTemplateReferenceFormClass != null)
				{
					LForm = IWServer.Units.IWServer.GTemplateReferenceFormClass.Create(AApplication) as IWBaseForm.TIWBaseForm;
				}

				if (LForm == null)
				{
					// With no form yet, the main form class is chosen by client type. The ctHTML40
					// case falls back to the HTML 3.2 form and then the WAP form before raising
					// EDeviceNotSupported, which ServeMessage renders without the script wrapper.
					switch (AApplication.ClientType)
					{
						case IWTypes.TIWClientType.ctHTML32:
							InException.EInException.IfTrue(EDeviceNotSupported.ce.bfn, (IWGlobal.Units.IWGlobal.GMainForm32Class == null) && (IWGlobal.Units.IWGlobal.GMainForm32Class_NET == null), IWResourceStrings.Units.IWResourceStrings.RSDeviceNotSupported);
							LPassParams[0] = AApplication;
							LForm = (IWBaseForm.TIWBaseForm)System.Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainForm32Class_NET, LPassParams);
							break;

						case IWTypes.TIWClientType.ctHTML40:
							if ((IWGlobal.Units.IWGlobal.GMainFormClass == null) && (IWGlobal.Units.IWGlobal.GMainFormClass_NET == null))
							{
								if (IWGlobal.Units.IWGlobal.GMainForm32Class_NET != null)
								{
									LPassParams[0] = AApplication;
									LForm = (IWBaseForm.TIWBaseForm)System.Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainForm32Class_NET, LPassParams);
								}
								else if (IWGlobal.Units.IWGlobal.GMainFormWAPClass != null)
								{
									LPassParams[0] = AApplication;
									LForm = (IWBaseForm.TIWBaseForm)System.Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET, LPassParams);
								}
								else
								{
									InException.EInException.Toss(EDeviceNotSupported.ce.bfn, IWResourceStrings.Units.IWResourceStrings.RSDeviceNotSupported);
								}
							}
							else
							{
								LPassParams[0] = AApplication;
								LForm = (IWBaseForm.TIWBaseForm)System.Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormClass_NET, LPassParams);
							}
							break;

						case IWTypes.TIWClientType.ctWAP:
							InException.EInException.IfTrue(EDeviceNotSupported.ce.bfn, (IWGlobal.Units.IWGlobal.GMainFormWAPClass == null) && (IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET == null), IWResourceStrings.Units.IWResourceStrings.RSDeviceNotSupported);
							LPassParams[0] = AApplication;
							LForm = (IWBaseForm.TIWBaseForm)System.Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET, LPassParams);
							break;

						default:
							InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, IWResourceStrings.Units.IWResourceStrings.RSUnknownClientType);
							break;
					}
				}
				else
				{
					// A form supplied by the controller or the template class must pass
					// IsSupportedFormType, or RSMustBeAppForm is raised.
					InException.EInException.IfFalse(IWException.EIWException.__ClassType.Instance, IWGlobal.Units.IWGlobal.IsSupportedFormType(LForm), IWResourceStrings.Units.IWResourceStrings.RSMustBeAppForm);
				}

				LForm.Show();
			}
			finally
			{
				if (LStarted)
				{
					AApplication.UnInitialize();
				}
			}

			return LPageAccess;
		}

		/// <summary>
		/// Formats a date as "Wdy, D Mon YYYY HH:NN:SS" plus a zone suffix; the day is not
		/// zero-padded. DayOfWeek counts from 1 for Sunday and months from 1, hence the -1 when
		/// indexing the name tables. The zone argument passed is always 0, so the suffix is "GMT"
		/// when AIsGMT is true and "+0000" otherwise.
		/// </summary>
		public static String DateTimeToInternetStr(TIWServer.MetaTIWServer Self, Borland.Delphi.TDateTime Value, Boolean AIsGMT = false)
		{
			String Result;

			if (AIsGMT)
			{
				// When AIsGMT is set, the local offset from UTC is subtracted before decoding, so
				// the printed fields are the UTC time.
				Value = (Borland.Delphi.TDateTime)(Value - IWServer.Units.IWServer.OffsetFromUTC());
			}

			UInt16 lYr = 0;
			UInt16 lMo = 0;
			UInt16 lDy = 0;
			Borland.Vcl.Units.SysUtils.DecodeDate(Value, ref lYr, ref lMo, ref lDy);
			Result = Borland.Vcl.Units.SysUtils.Format("%s, %d %s %d %s %s",
				   new object[]{
						   IWServer.Units.IWServer.wdays[Borland.Vcl.Units.SysUtils.DayOfWeek(Value) - 1],
						   lDy,
						   IWServer.Units.IWServer.monthnames[lMo - 1],
						   lYr,
						   Borland.Vcl.Units.SysUtils.FormatDateTime("HH\":\"NN\":\"SS", Value),
						   FormatTimeZone((Borland.Delphi.TDateTime)0, AIsGMT)
							});
			return Result;
		}

		/// <summary>
		/// Returns the local time-zone bias as a fraction of a day. Windows reports the bias in
		/// minutes, with UTC equal to local time plus the bias, and the standard or daylight bias
		/// is added according to the current zone state. A bias of -60 with standard bias 0 gives
		/// -60/1440, about -0.0417 days. When the query fails, the system error text is raised.
		/// </summary>
		public static Borland.Delphi.TDateTime TimeZoneBias(TIWServer.MetaTIWServer Self)
		{
			Borland.Delphi.TDateTime Result = (Borland.Delphi.TDateTime)0;
			Borland.Vcl._TIME_ZONE_INFORMATION LTimeZone;
			UInt32 LZoneID;

			LZoneID = Borland.Vcl.Units.Windows.GetTimeZoneInformation(out LTimeZone);
			switch (LZoneID)
			{
				case Borland.Vcl.Units.Windows.TIME_ZONE_ID_STANDARD:
					Result = (Borland.Delphi.TDateTime)checked(LTimeZone.Bias + LTimeZone.StandardBias);
					break;

				case Borland.Vcl.Units.Windows.TIME_ZONE_ID_UNKNOWN:
					Result = (Borland.Delphi.TDateTime)LTimeZone.Bias;
					break;

				case Borland.Vcl.Units.Windows.TIME_ZONE_ID_DAYLIGHT:
					Result = (Borland.Delphi.TDateTime)checked(LTimeZone.Bias + LTimeZone.DaylightBias);
					break;

				default:
					UInt32 LLastError = Borland.Vcl.Units.Windows.GetLastError();
					InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, Borland.Vcl.Units.SysUtils.SysErrorMessage(checked((Int32)LLastError)));
					break;
			}

			Result = (Borland.Delphi.TDateTime)(Result / Borland.Vcl.Units.SysUtils.MinsPerDay);

			return Result;
		}

		/// <summary>
		/// Writes the final page when a session ends. A redirect URL takes precedence over a
		/// terminate message; with neither set, the response is left unchanged. The markup depends
		/// on client type (WML, XHTML MP, HTML 3.2, or full HTML with script), and callbacks queue
		/// JavaScript instead of setting Content.
		/// </summary>
		public static void TerminateApplication(TIWServer.MetaTIWServer Self, IWApplication.TIWApplication AApplication, Borland.Vcl.TWebResponse AResponse)
		{
			String LMeta;
			String LContent;
			String LDelay;

			if ((AApplication.RedirectURL != null) && (AApplication.RedirectURL.Length > 0))
			{
				// The content stream is cleared so that the Content text assigned below is what
				// gets sent.
				AResponse.ContentStream = null;

				if (AApplication.ClientType == IWTypes.TIWClientType.ctWAP)
				{
					if (Borland.Delphi.Units.System.StringCompare(AApplication.TerminateMessage, "") == 0)
					{
						if (AApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
						{
							// A WML card with a timer of 1, which WML counts in tenths of a
							// second, follows ontimer to the redirect URL almost at once.
							AResponse.Content = "<?xml version=\"1.0\"?>\r\n" +
											  "<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\r\n" +
											  "<wml>" + "\r\n" +
											  "<head>" + "\r\n" +
											  "<meta http-equiv=\"cache-control\" content=\"no-cache\"/>" + "\r\n" +
											  "<meta http-equiv=\"pragma\" content=\"no-cache\"/>" + "\r\n" +
											  "</head>" + "\r\n" +
											  "<card ontimer=\"" + AApplication.RedirectURL + "\">" + "\r\n" +
											  "<timer value=\"1\"/>" + "\r\n" +
											  "</card></wml>";
						}
						else
						{
							AResponse.Content = "<?xml version=\"1.0\"?>\r\n" +
											  "<!DOCTYPE html PUBLIC \"-//WAPFORUM//DTD XHTML Mobile 1.0//EN\" \"http://www.wapforum.org/DTD/xhtml-mobile10.dtd\">\r\n" +
											  "<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n" +
											  "<head>\r\n" +
											  "<meta http-equiv=\"Refresh\" Content=\"0;URL=" + AApplication.RedirectURL + "\">" + "\r\n" +
											  "<meta http-equiv=\"cache-control\" content=\"no-cache\">" + "\r\n" +
											  "<meta http-equiv=\"pragma\" content=\"no-cache\">" + "\r\n" +
											  "</head></html>";
						}
					}
					else
					{
						if (AApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
						{
							// WML timers count tenths of a second, so the delay is
							// RedirectMsgDelay * 10: a delay of 5 gives "50". A delay of 0 gives
							// "0", which is replaced by "3", so the message shows for 0.3 seconds.
							LDelay = Borland.Vcl.Units.SysUtils.IntToStr(checked(IWGlobal.Units.IWGlobal.GServerController.RedirectMsgDelay * 10));
							if (Borland.Delphi.Units.System.StringCompare(LDelay, "0") == 0)
							{
								LDelay = "3";
							}

							AResponse.Content = "<?xml version=\"1.0\"?>\r\n" +
												"<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\r\n" +
												"<wml>" + "\r\n" +
												"<head>" + "\r\n" +
												"<meta http-equiv=\"cache-control\" content=\"no-cache\"/>" + "\r\n" +
												"<meta http-equiv=\"pragma\" content=\"no-cache\"/>" + "\r\n" +
												"</head>" + "\r\n" +
												"<card ontimer=\"" + AApplication.RedirectURL + "\">" + "\r\n" +
												"<timer value=\"" + LDelay + "\"/>" + "\r\n" +
												"<p>" + AApplication.TerminateMessage + "</p>" + "\r\n" +
												"</card></wml>";
						}
						else
						{
							// The XHTML MP variant uses a meta refresh in whole seconds, so
							// RedirectMsgDelay is inserted without scaling.
							AResponse.Content = "<?xml version=\"1.0\"?>\r\n" +
												"<!DOCTYPE html PUBLIC \"-//WAPFORUM//DTD XHTML Mobile 1.0//EN\" \"http://www.wapforum.org/DTD/xhtml-mobile10.dtd\">\r\n" +
												"<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n" +
												"<head>\r\n" +
												"<meta http-equiv=\"Refresh\" Content=\"" + Borland.Vcl.Units.SysUtils.IntToStr(IWGlobal.Units.IWGlobal.GServerController.RedirectMsgDelay) + ";URL=" + AApplication.RedirectURL + "\">" + "\r\n" +
												"<meta http-equiv=\"cache-control\" content=\"no-cache\">" + "\r\n" +
												"<meta http-equiv=\"pragma\" content=\"no-cache\">" + "\r\n" +
												"</head><body>" + "\r\n" +
												AApplication.TerminateMessage + "\r\n" +
												"</body></html>";
						}
					}
				}
				else if (AApplication.ClientType == IWTypes.TIWClientType.ctHTML32)
				{
					if (Borland.Delphi.Units.System.StringCompare(AApplication.TerminateMessage, "") == 0)
					{
						AResponse.Content = "<html>\r\n" +
											"<head>\r\n" +
											"<meta http-equiv=\"Refresh\" Content=\"0;URL=" + AApplication.RedirectURL + "\">" + "\r\n" +
											"<meta http-equiv=\"cache-control\" content=\"no-cache\">" + "\r\n" +
											"<meta http-equiv=\"pragma\" content=\"no-cache\">" + "\r\n" +
											"</head></html>";
					}
					else
					{
						AResponse.Content = "<html>\r\n" +
												"<head>\r\n" +
												"<meta http-equiv=\"Refresh\" Content=\"" + Borland.Vcl.Units.SysUtils.IntToStr(IWGlobal.Units.IWGlobal.GServerController.RedirectMsgDelay) + ";URL=" + AApplication.RedirectURL + "\">" + "\r\n" +
												"<meta http-equiv=\"cache-control\" content=\"no-cache\">" + "\r\n" +
												"<meta http-equiv=\"pragma\" content=\"no-cache\">" + "\r\n" +
												"</head>" + "\r\n" +
												"<body>" + AApplication.TerminateMessage + "</body></html>";
					}
				}
				else
				{
					if (Borland.Delphi.Units.System.StringCompare(AApplication.TerminateMessage, "") == 0)
					{
						LMeta = "<META HTTP-EQUIV=\"Refresh\" CONTENT=\"0;URL=" + AApplication.RedirectURL + "\">" + "\r\n" +
							  "<meta http-equiv=\"cache-control\" content=\"no-cache\">" + "\r\n" +
							  "<meta http-equiv=\"pragma\" content=\"no-cache\">";
						// A partial-update request cannot act on a meta refresh, so a script sets
						// the top window's location instead; full page loads use the meta refresh.
						LContent = "<html>\r\n" +
							 "<head>\r\n" + SWSystem.Units.SWSystem.iif(AApplication.IsPartialUpdate, "<script>" + "\r\n" + IWServer.Units.IWServer.IWTop() + " IWTop().window.location.href = \"" + AApplication.RedirectURL + "\";</script>", LMeta) + "\r\n" +
							 "</head></html>";

						// In a callback the page body is not sent; the redirect is queued as
						// JavaScript on the callback response instead.
						if (AApplication.IsCallBack)
						{
							AApplication.CallBackResponse.AddJavaScriptToExecute("window.location.href=\"" + AApplication.RedirectURL + "\"");
						}
						else
						{
							AResponse.Content = LContent;
						}
					}
					else
					{
						AResponse.ContentStream = null;

						// With a message, the refresh waits RedirectMsgDelay seconds so the
						// message in the body can be read before leaving.
						LMeta = "<META HTTP-EQUIV=\"Refresh\" CONTENT=\"" + Borland.Vcl.Units.SysUtils.IntToStr(IWGlobal.Units.IWGlobal.GServerController.RedirectMsgDelay) + ";URL=" + AApplication.RedirectURL + "\">" + "\r\n" +
							  "<meta http-equiv=\"cache-control\" content=\"no-cache\">" + "\r\n" +
							  "<meta http-equiv=\"pragma\" content=\"no-cache\">";

						LContent = "<html>\r\n" +
							"<head>\r\n" + SWSystem.Units.SWSystem.iif(AApplication.IsPartialUpdate, "<script>" + "\r\n" + IWServer.Units.IWServer.IWTop() + " IWTop().window.location.href = \"" + AApplication.RedirectURL + "\";</script>", LMeta) + "\r\n" +
							"</head><body>" + AApplication.TerminateMessage + "</body></html>";

						if (AApplication.IsCallBack)
						{
							AApplication.CallBackResponse.AddJavaScriptToExecute("window.location.href=\"" + AApplication.RedirectURL + "\"");
						}
						else
						{
							AResponse.Content = LContent;
						}
					}
				}
			}
			else if ((AApplication.TerminateMessage != null) && (AApplication.TerminateMessage.Length > 0))
			{
				// This branch runs only when there is no redirect URL: the message replaces the
				// page and no navigation follows.
				AResponse.ContentStream = null;

				if (AApplication.ClientType == IWTypes.TIWClientType.ctWAP)
				{
					if (AApplication.WAPClient.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
					{
						// newcontext="true" makes the WAP browser discard its history and
						// variables for this card.
						AResponse.Content = "<?xml version=\"1.0\"?>\r\n" +
										"<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\r\n" +
										"<wml>\r\n" +
										"<card id=\"cardterminate\" title=\"" + IWGlobal.Units.IWGlobal.GServerController.AppName + "\" newcontext=\"true\">" + "\r\n" +
										"<p>" + "\r\n" +
										AApplication.TerminateMessage + "\r\n" +
										"\r\n" +
										"</p>" + "\r\n" +
										"</card>" + "\r\n" +
										"</wml>";
					}
					else
					{
						AResponse.Content = "<?xml version=\"1.0\"?>\r\n" +
											"<!DOCTYPE html PUBLIC \"-//WAPFORUM//DTD XHTML Mobile 1.0//EN\" \"http://www.wapforum.org/DTD/xhtml-mobile10.dtd\">\r\n" +
											"<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n" +
											AApplication.TerminateMessage + "\r\n" +
											"</html>";
					}
				}
				else if (AApplication.ClientType == IWTypes.TIWClientType.ctHTML32)
				{
					AResponse.Content = "<html><body>" + AApplication.TerminateMessage + "\r\n" +
										"</body></html>";
				}
				else
				{
					if (AApplication.IsCallBack)
					{
						// The callback payload is wrapped in CDATA, and setTimeout with a delay of
						// 0 runs the writeln after the callback finishes, replacing the whole
						// document with the message.
						AApplication.CallBackResponse.AddJavaScriptToExecute("<![CDATA[IWTop().setTimeout('document.writeln(\"<html><body>" + AApplication.TerminateMessage + "</body></html>\");document.close();',0);]]>");
					}
					else
					{
						AResponse.Content = "<html><head><script> " + IWServer.Units.IWServer.IWTop() + "IWTop().setTimeout('document.writeln( \"<html><body>" + AApplication.TerminateMessage + "</body></html>\");document.close();',0);" +
											"</script></head></html>";
					}
				}
			}
		}

		/// <summary>
		/// Reports whether APathName lies inside ABaseDir once both are resolved to full paths, so
		/// ".." segments are evaluated. An empty argument means the current directory. The
		/// comparison ignores case, and any exception from path resolution yields false.
		/// </summary>
		private static Boolean IsPathInFolder(String ABaseDir, String APathName)
		{
			try
			{
				String LBase = System.IO.Path.GetFullPath(String.IsNullOrEmpty(ABaseDir) ? "." : ABaseDir.Replace('\\', System.IO.Path.DirectorySeparatorChar));
				String LPath = System.IO.Path.GetFullPath(String.IsNullOrEmpty(APathName) ? "." : APathName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
				// The trailing separator keeps a sibling such as "C:\webroot\a" from matching base
				// "C:\web". As a result, the base folder itself without a trailing separator does
				// not count as inside.
				if (!LBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
				{
					LBase = LBase + System.IO.Path.DirectorySeparatorChar;
				}
				return LPath.StartsWith(LBase, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Treats the browser set as a 16-bit mask in which bit n stands for ordinal n: ordinal 3
		/// tests bit value 8. Ordinals of 16 or above are never in the set.
		/// </summary>
		private static Boolean BrowserInSet(IWTypes.TIWBrowsers ASupportedBrowsers, IWTypes.TIWBrowser ABrowser)
		{
			return ((Byte)ABrowser < 16) && ((((UInt16)ASupportedBrowsers) & (1 << (Byte)ABrowser)) != 0);
		}

		/// <summary>
		/// Returns "GMT" only when the offset is 0 and SubGMT is set. Otherwise the offset is
		/// printed as hhmm, with the leading space of the format replaced by a sign: 0.25 days
		/// gives " 0600", which becomes "+0600".
		/// </summary>
		private static String FormatTimeZone(Borland.Delphi.TDateTime ADateTime, Boolean SubGMT)
		{
			String Result;
			UInt16 lHr = 0;
			UInt16 lMi = 0;
			UInt16 lSe = 0;
			UInt16 lMs = 0;
			if ((ADateTime == (Borland.Delphi.TDateTime)0d) & SubGMT)
			{
				Result = "GMT";
			}
			else
			{
				Borland.Vcl.Units.SysUtils.DecodeTime(ADateTime, ref lHr, ref lMi, ref lSe, ref lMs);
				Result = Borland.Vcl.Units.SysUtils.Format(" %0.2d%0.2d", new object[] { lHr, lMi });
				if (ADateTime < (Borland.Delphi.TDateTime)0d)
				{
					Result = "-" + Result.Substring(1);
				}
				else
				{
					Result = "+" + Result.Substring(1);
				}
			}
			return Result;
		}

		/// <summary>
		/// The agent passed in is already upper-cased, and Pos is case-sensitive, so only uppercase
		/// device tokens can match. The first token that matches yields brWAP; with no match the
		/// result is brOther.
		/// </summary>
		private static IWTypes.TIWBrowser CheckWAPDevices(String AAgent)
		{
			IWTypes.TIWBrowser Result;

			Result = IWTypes.TIWBrowser.brOther;

			for (int i = 0; i < IWServer.Units.IWServer.WAPDevices.Length; i++)
			{
				if (Borland.Delphi.Units.System.Pos(IWServer.Units.IWServer.WAPDevices[i], AAgent) > 0)
				{
					Result = IWTypes.TIWBrowser.brWAP;
					break;
				}
			}

			return Result;
		}

		/// <summary>
		/// Answers with 401 and a Basic challenge. The realm is AppName with spaces removed, so it
		/// matches the cookie-name suffix used elsewhere.
		/// </summary>
		private static void SendAuthRequired(Borland.Vcl.TWebResponse AResponseInfo)
		{
			AResponseInfo.Content = IWResourceStrings.Units.IWResourceStrings.RSAuthFailed;
			AResponseInfo.WWWAuthenticate = "Basic";
			AResponseInfo.Realm = Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
			AResponseInfo.StatusCode = 401;
		}

		/// <summary>
		/// Under cookie tracking only, sets the session cookie, valued AppID_TrackID (e.g.
		/// "AB12_7"), which DetermineSessionIDs splits at the last underscore. It also sets the
		/// check cookie IW_CookieCheck_, whose absence that method treats as missing cookie
		/// support. Both cookies are scoped to AppURLBase.
		/// </summary>
		private static void SetSessionCookies(TIWServer Self, ref DefaultActionFrame AData, IWApplication.TIWApplication AApplication)
		{
			if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
			{
				Borland.Vcl.TCookie LCookie = AData.Response.Cookies.Add();
				LCookie.Name = "IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll);
				LCookie.Value = AApplication.AppID + "_" + Borland.Vcl.Units.SysUtils.IntToStr((Int64)AApplication.TrackID);
				LCookie.Path = AApplication.AppURLBase;

				if (AApplication.SessionTimeOut > 0)
				{
					// The expiry is local Now plus the time-zone bias (giving UTC), plus the
					// timeout in days, plus a 2-day margin. A 20-minute timeout gives 1,200,000 /
					// 86,400,000, about 0.0139 days. A timeout of 0 or less sets no expiry, so the
					// cookie lasts only for the browser session.
					LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(TIWServer.MetaTIWServer.Instance) + checked(AApplication.SessionTimeOut * 60000) / (Double)Borland.Vcl.Units.SysUtils.MSecsPerDay) + 2d);
				}

				LCookie = AData.Response.Cookies.Add();
				LCookie.Name = "IW_CookieCheck_";
				LCookie.Value = "Enabled";
				LCookie.Path = AApplication.AppURLBase;
				// The check cookie is written whenever cookie tracking is on and expires one day
				// after the session-based time, one day earlier than the session cookie.
				LCookie.Expires = (Borland.Delphi.TDateTime)(Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(TIWServer.MetaTIWServer.Instance) + checked(AApplication.SessionTimeOut * 60000) / (Double)Borland.Vcl.Units.SysUtils.MSecsPerDay) + 1d);
			}
		}

		/// <summary>
		/// When authentication is active, the request's user and password must equal those stored
		/// on the session. A missing session raises EInvalidSession instead of returning false.
		/// </summary>
		private static void CheckSessionAuth(ref DefaultActionFrame AData)
		{
			if (IWGlobal.Units.IWGlobal.GServerController.AuthActive())
			{
				InException.EInException.IfTrue(IWApplication.EInvalidSession.mh.avk, AData.LWebApplication == null, IWResourceStrings.Units.IWResourceStrings.RSSessionNotFound);
				AData.LAuthenticated = Borland.Delphi.Units.System.StringCompare(AData.LUser, AData.LWebApplication.AuthUser) == 0 && Borland.Delphi.Units.System.StringCompare(AData.LPassword, AData.LWebApplication.AuthPassword) == 0;
			}
		}

		/// <summary>
		/// Returns true when authentication is inactive. An empty user always fails. A user found
		/// in AuthList must match its password exactly; an entry with an empty password looks the
		/// same as an absent one, so OnAuthRequest decides. On failure a 401 is sent and, if
		/// requested, the session is removed, unlocked and freed.
		/// </summary>
		private static Boolean Authenticate(ref DefaultActionFrame AData, Boolean AFreeSession = true)
		{
			String LPass;
			Boolean Result = true;
			if (IWGlobal.Units.IWGlobal.GServerController.AuthActive())
			{
				AData.LAuthenticated = false;
				if (Borland.Delphi.Units.System.StringCompare(AData.LUser, "") != 0)
				{
					LPass = IWGlobal.Units.IWGlobal.GServerController.AuthList.get_Values(AData.LUser);
					if (Borland.Delphi.Units.System.StringCompare(LPass, "") != 0)
					{
						AData.LAuthenticated = (Borland.Delphi.Units.System.StringCompare(LPass, AData.LPassword) == 0);
					}
					else if (IWGlobal.Units.IWGlobal.GServerController.get_OnAuthRequest() != null)
					{
						// The event receives the flag by ref and sets it itself; with no handler
						// assigned, the flag stays false.
						IWGlobal.Units.IWGlobal.GServerController.get_OnAuthRequest().Invoke(AData.LUser, AData.LPassword, ref AData.LAuthenticated);
					}
				}

				if (!AData.LAuthenticated)
				{
					SendAuthRequired(AData.Response);
					// The session is removed from the registry before it is marked, unlocked and
					// freed, so no other request can look it up after its lock is released.
					if (AFreeSession && AData.LWebApplication != null)
					{
						IWApplication.Units.IWApplication.GSessions.Remove(AData.LWebApplication);
						AData.LWebApplication.MarkAccess();
						AData.LWebApplication.Unlock();
						Object LApplication = AData.LWebApplication;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref LApplication);
						AData.LWebApplication = LApplication as IWApplication.TIWApplication;
					}

					Result = false;
				}
			}
			return Result;
		}

		/// <summary>
		/// An empty configured re-entry command disables re-entry; otherwise the command matches
		/// without regard to case.
		/// </summary>
		private static Boolean IsReEntryCmd(String ACmd)
		{
			return Borland.Delphi.Units.System.StringCompare(IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.Cmd, "") != 0 && Borland.Vcl.Units.SysUtils.AnsiSameText(ACmd, IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.Cmd);
		}

		private static void ServeServerError(ref DefaultActionFrame AData, Exception AException)
		{
			AData.Response.Expires = (Borland.Delphi.TDateTime)(-1);
			AData.Response.StatusCode = 500;
			AData.Response.ReasonString = "Server error";
			AData.Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, AData.Request, AException);
			AData.Response.ContentStream = null;
			AData.Response.CustomHeaders.set_Values("Pragma", "no-cache");
		}

		private static void ServeSessionTimeout(ref DefaultActionFrame AData, Exception AException)
		{
			AData.Response.Expires = (Borland.Delphi.TDateTime)(-1);
			AData.Response.StatusCode = 500;
			AData.Response.ReasonString = "Server error";
			// The session-timeout page is also sent with status 500, through the SESSIONTIMEOUT
			// template.
			AData.Response.Content = ServeMessage(TIWServer.MetaTIWServer.Instance, AData.Request, "SESSIONTIMEOUT", "", "", AException);
			AData.Response.ContentStream = null;
			AData.Response.CustomHeaders.set_Values("Pragma", "no-cache");
		}

		/// <summary>
		/// Maps the first URL segment to a command. Re-entry is recognised first, but only under
		/// URL or cookie tracking; under hidden tracking the re-entry command falls through to the
		/// list below. Fixed names are compared with StringCompare, while FILES, FILESNC, CALL,
		/// CALLBACK, PING and the configured commands use AnsiSameText, which ignores case.
		/// Anything unmatched is cmdUnknown.
		/// </summary>
		private static TCmdCondition DetermineCmdCondition(ref DefaultActionFrame AData, String ACmd)
		{
			TCmdCondition Result = TCmdCondition.cmdUnknown;
			if (IsReEntryCmd(ACmd))
			{
				if ((IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmURL) || (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie))
				{
					return TCmdCondition.cmdReentry;
				}
			}

			// ExecCmd is tested before CALLBACK and StartCmd, so a configured command equal to one
			// of those words resolves to cmdExec. Under hidden tracking, an empty command with an
			// IW_SessionID_ parameter also counts as exec.
			if (Borland.Delphi.Units.System.StringCompare(ACmd, "RESIZE") == 0)
				Result = TCmdCondition.cmdResize;
			else if (Borland.Delphi.Units.System.StringCompare(ACmd, "UPDATE") == 0)
				Result = TCmdCondition.cmdUpdate;
			else if (Borland.Delphi.Units.System.StringCompare(ACmd, "UPLOAD") == 0)
				Result = TCmdCondition.cmdUpload;
			else if (Borland.Delphi.Units.System.StringCompare(ACmd, "CACHE") == 0)
				Result = TCmdCondition.cmdCache;
			else if (Borland.Delphi.Units.System.StringCompare(ACmd, "GFX") == 0)
				Result = TCmdCondition.cmdGfx;
			else if (Borland.Delphi.Units.System.StringCompare(ACmd, "JS") == 0 || Borland.Delphi.Units.System.StringCompare(ACmd, "JAVASCRIPT") == 0)
				Result = TCmdCondition.cmdJs;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(ACmd, "FILES"))
				Result = TCmdCondition.cmdFiles;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(ACmd, "FILESNC"))
				Result = TCmdCondition.cmdFilesNC;
			else if (Borland.Delphi.Units.System.StringCompare(ACmd, "STOP") == 0)
				Result = TCmdCondition.cmdStop;
			else if (Borland.Delphi.Units.System.StringCompare(ACmd, "CSS") == 0)
				Result = TCmdCondition.cmdCSS;
			else if (Borland.Delphi.Units.System.StringCompare(ACmd, "FAVICON.ICO") == 0)
				Result = TCmdCondition.cmdFavIcon;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(ACmd, "CALL"))
				Result = TCmdCondition.cmdCall;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(ACmd, IWGlobal.Units.IWGlobal.GServerController.ExecCmd) || (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden) && Borland.Delphi.Units.System.StringCompare(ACmd, "") == 0 && Borland.Delphi.Units.System.StringCompare(AData.LParams.get_Values("IW_SessionID_"), "") != 0)
				Result = TCmdCondition.cmdExec;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(ACmd, "CALLBACK"))
				Result = TCmdCondition.cmdCallback;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(ACmd, IWGlobal.Units.IWGlobal.GServerController.StartCmd))
				Result = TCmdCondition.cmdStart;
			else if (Borland.Vcl.Units.SysUtils.AnsiSameText(ACmd, "PING"))
				Result = TCmdCondition.cmdPing;

			return Result;
		}

		/// <summary>
		/// Folds the key bytes into a 32-bit rolling hash and compares the result with a fixed
		/// constant. A null or empty key leaves the hash at 0. For bytes {1, 2}, the hash goes 0,
		/// 1, then 1 shifted left by 4 plus 2, which is 18.
		/// </summary>
		private static Boolean CheckPublicKey(params Byte[] APublicKey)
		{
			UInt32 LHash;
			UInt32 LHighBits;
			Boolean Result;

			LHash = 0;
			for (Int32 I = 0; I <= (APublicKey != null ? APublicKey.Length : 0) - 1; I++)
			{
				LHash = checked((LHash << 4) + APublicKey[I]);
				// Any of the top four bits set after the shift is XORed back in at bits 4 to 7 and
				// then cleared, so the hash never uses its top nibble between steps.
				LHighBits = LHash & 0xF0000000;
				if (LHighBits != 0)
				{
					LHash = LHash ^ (LHighBits >> 24);
				}
				LHash = LHash & ~LHighBits;
			}
			Result = LHash == 15174538;

			return Result;
		}

		/// <summary>
		/// Reads credentials from the Authorization property, then from an Authorization field,
		/// then from the Auth_User and Auth_Pass fields, in that order. Only a Basic scheme is
		/// decoded; any other scheme leaves AUser and APassword as they were.
		/// </summary>
		private static void GetAuthCredentials(Borland.Vcl.TWebRequest ARequest, ref String AUser, ref String APassword)
		{
			String LAuthStr;
			LAuthStr = "";

			if (Borland.Delphi.Units.System.StringCompare(ARequest.Authorization, "") != 0)
			{
				LAuthStr = ARequest.Authorization;
			}
			else if (Borland.Delphi.Units.System.StringCompare(ARequest.GetFieldByName("Authorization"), "") != 0)
			{
				LAuthStr = ARequest.GetFieldByName("Authorization");
			}
			else if (Borland.Delphi.Units.System.StringCompare(ARequest.GetFieldByName("Auth_User"), "") != 0)
			{
				AUser = ARequest.GetFieldByName("Auth_User");
				APassword = ARequest.GetFieldByName("Auth_Pass");
				LAuthStr = "";
			}

			if (Borland.Delphi.Units.System.StringCompare(LAuthStr, "") != 0)
			{
				// Fetch removes the scheme word up to the first space, leaving the encoded part.
				// After decoding, the user is the text before the first colon and the password is
				// everything after it, so a password may itself contain colons.
				if (Borland.Vcl.Units.SysUtils.AnsiSameText(SWStrings.Units.SWStrings.Fetch(ref LAuthStr, " ", true, true), "Basic"))
				{
					LAuthStr = IWGlobal.Units.IWGlobal.GMimeDecoder.Invoke(LAuthStr);
					AUser = SWStrings.Units.SWStrings.Fetch(ref LAuthStr, ":", true, true);
					APassword = LAuthStr;
				}
			}
		}

		/// <summary>
		/// Fills LAppID and LTrackID for commands that address an existing session, according to
		/// the tracking method. It may rewrite the command (CALL becomes exec, and a missing cookie
		/// can become start). A GET or HEAD request with a "bind" value then replaces LAppID with
		/// the tagged session's ID.
		/// </summary>
		private static void DetermineSessionIDs(TIWServer Self, ref DefaultActionFrame AData)
		{
			switch (AData.LCmdCondition)
			{
				case TCmdCondition.cmdReentry:
				case TCmdCondition.cmdStop:
				case TCmdCondition.cmdExec:
				case TCmdCondition.cmdUpdate:
				case TCmdCondition.cmdResize:
				case TCmdCondition.cmdCall:
				case TCmdCondition.cmdUpload:
				case TCmdCondition.cmdCallback:

					// A resize request that posts IW_SessionID_ takes both IDs from the
					// parameters, whatever the tracking method.
					if ((AData.LCmdCondition == TCmdCondition.cmdResize) && (Borland.Delphi.Units.System.StringCompare(AData.LParams.get_Values("IW_SessionID_"), "") != 0))
					{
						AData.LTrackID = AData.LParams.get_Values("IW_TrackID_");
						AData.LAppID = AData.LParams.get_Values("IW_SessionID_");
					}
					else
					{
						switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
						{
							case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
								// For CALL the track ID is the next URL path segment and the
								// command continues as exec; other commands read IW_TrackID_.
								if (AData.LCmdCondition == TCmdCondition.cmdCall)
								{
									AData.LTrackID = SWStrings.Units.SWStrings.Fetch(ref AData.LUrlPath, "/", true, true);
									AData.LCmdCondition = TCmdCondition.cmdExec;
								}
								else
								{
									AData.LTrackID = AData.LParams.get_Values("IW_TrackID_");
								}

								// The cookie value is split at its last underscore: "AB_12_7"
								// gives track "7" here and, below, AppID "AB_12".
								AData.LCookieTrackID = Borland.Delphi.Units.System.CopyEx(AData.Request.CookieFields.get_Values("IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll)), InGlobalProtocols.Units.InGlobalProtocols.RPos("_", AData.Request.CookieFields.get_Values("IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll)), -1) + 1, 65535);
								if (Borland.Delphi.Units.System.StringCompare(AData.LTrackID, "") == 0)
								{
									AData.LTrackID = AData.LCookieTrackID;
								}
								else if (Borland.Vcl.Units.SysUtils.StrToIntDef(AData.LTrackID, -1) < Borland.Vcl.Units.SysUtils.StrToIntDef(AData.LCookieTrackID, -1))
								{
									AData.LTrackID = AData.LCookieTrackID;
								}

								AData.LAppID = Borland.Delphi.Units.System.CopyEx(AData.Request.CookieFields.get_Values("IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll)), 1, InGlobalProtocols.Units.InGlobalProtocols.RPos("_", AData.Request.CookieFields.get_Values("IntraWeb_" + Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, " ", "", ReplaceAll)), -1) - 1);

								if (Borland.Delphi.Units.System.StringCompare(AData.Request.CookieFields.get_Values("IW_CookieCheck_"), "Enabled") != 0)
								{
									// Without the check cookie, the request must be a re-entry
									// with no posted IW_SessionID_, or ENoCookieSupportException
									// is raised; AutoCreateSession must also be on, or
									// EInvalidSession is raised.
									InException.EInException.IfFalse(ENoCookieSupportException.mf.avi, (AData.LCmdCondition == TCmdCondition.cmdReentry) && (Borland.Delphi.Units.System.StringCompare(AData.Request.ContentFields.get_Values("IW_SessionID_"), "") == 0), IWResourceStrings.Units.IWResourceStrings.RSNoCookieSupport);
									InException.EInException.IfFalse(IWApplication.EInvalidSession.mh.avk, IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.AutoCreateSession, IWResourceStrings.Units.IWResourceStrings.RSSessionNotFound);
									AData.LExecVerb = IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.Cmd;

									if (Borland.Delphi.Units.System.StringCompare(AData.Request.QueryFields.get_Values("bind"), "") != 0)
									{
										// A session tagged by "bind" gets fresh cookies; when no
										// session is found, the request becomes a start and is not
										// cached.
										AData.LWebApplication = IWApplication.Units.IWApplication.GSessions.LookupByTaggedNameAndLock(AData.Request.QueryFields.get_Values("bind"));
										try
										{
											if (AData.LWebApplication != null)
											{
												SetSessionCookies(Self, ref AData, AData.LWebApplication);
											}
											else
											{
												AData.LCmdCondition = TCmdCondition.cmdStart;
												AData.LCacheIt = false;
											}
										}
										finally
										{
											// The lookup locked the session, so it is marked,
											// unlocked and cleared from the frame in every
											// outcome; later steps must look it up again.
											if (AData.LWebApplication != null)
											{
												AData.LWebApplication.MarkAccess();
												AData.LWebApplication.Unlock();
												AData.LWebApplication = null;
											}
										}
									}
									else
									{
										AData.LCmdCondition = TCmdCondition.cmdStart;
										AData.LCacheIt = false;
									}
								}
								break;

							case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
								switch (AData.LCmdCondition)
								{
									// For re-entry, both IDs come from the query string, and the
									// track ID falls back to LFilePath when it is absent.
									case TCmdCondition.cmdReentry:
										AData.LAppID = AData.Request.QueryFields.get_Values("IW_SessionID_");
										AData.LTrackID = AData.Request.QueryFields.get_Values("IW_TrackID_");
										if (Borland.Delphi.Units.System.StringCompare(AData.LTrackID, "") == 0)
										{
											AData.LTrackID = AData.LFilePath;
										}
										break;

									// Stop takes the AppID from LFilePath and sends an empty track
									// ID.
									case TCmdCondition.cmdStop:
										AData.LAppID = AData.LFilePath;
										AData.LTrackID = "";
										break;

									default:
										AData.LAppID = SWStrings.Units.SWStrings.Fetch(ref AData.LUrlPath, "/", true, true);
										AData.LTrackID = AData.LFilePath;
										break;
								}
								break;

							// Hidden tracking turns caching off for every command. CALL takes the
							// track ID from the first path segment and the AppID from the rest;
							// GET reads the URL path, and other methods read the posted hidden
							// fields.
							case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
								AData.LCacheIt = false;

								if (AData.LCmdCondition == TCmdCondition.cmdCall)
								{
									AData.LTrackID = SWStrings.Units.SWStrings.Fetch(ref AData.LUrlPath, "/", true, true);
									AData.LAppID = AData.LUrlPath;
									AData.LCmdCondition = TCmdCondition.cmdExec;
								}
								else if (Borland.Delphi.Units.System.StringCompare(AData.Request.Method, "GET") == 0)
								{
									AData.LAppID = SWStrings.Units.SWStrings.Fetch(ref AData.LUrlPath, "/", true, true);
									AData.LTrackID = AData.LFilePath;
								}
								else
								{
									AData.LTrackID = AData.LParams.get_Values("IW_TrackID_");
									AData.LAppID = AData.LParams.get_Values("IW_SessionID_");
								}
								break;

							default:
								InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, IWResourceStrings.Units.IWResourceStrings.RSUnknownSessionMethod);
								break;
						}
					}
					break;
			}

			// For GET and HEAD requests, "bind" overrides the AppID worked out above with the
			// tagged session's ID. The lock is released at once, and LWebApplication ends as null.
			if (AData.Request.MethodType == Borland.Vcl.TMethodType.mtGet || AData.Request.MethodType == Borland.Vcl.TMethodType.mtHead)
			{
				if (Borland.Delphi.Units.System.StringCompare(AData.Request.QueryFields.get_Values("bind"), "") != 0)
				{
					AData.LWebApplication = IWApplication.Units.IWApplication.GSessions.LookupByTaggedNameAndLock(AData.Request.QueryFields.get_Values("bind"));
					try
					{
						if (AData.LWebApplication != null)
						{
							AData.LAppID = AData.LWebApplication.AppID;
						}
					}
					finally
					{
						if (AData.LWebApplication != null)
						{
							AData.LWebApplication.MarkAccess();
							AData.LWebApplication.Unlock();
							AData.LWebApplication = null;
						}
					}
				}
			}
		}
	}
}
