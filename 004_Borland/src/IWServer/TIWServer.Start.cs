/*
 * Builds the HTML pages and header values the server sends around session start, and opens new
 * sessions. ServeMessage fills an exception page template from a file or an embedded resource,
 * replacing placeholders with server settings, request data, caller variables and text chosen by
 * exception type. Start checks the license limits, creates and initializes a TIWApplication,
 * stores it in the thread variable, computes the session URL, registers the session and shows a
 * main form chosen by factory, event or client type. DateTimeToInternetStr and TimeZoneBias turn
 * date-time values and the system time zone into an HTTP-style date string and a day-fraction
 * offset.
 */
namespace IWServer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Web;

using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

public partial class TIWServer : TCustomWebDispatcher {
	public static string ServeMessage(TIWServer.ca Self, [In] TWebRequest ARequest, [In] string AFileName, [In] [DefaultParameterValue("")] string AContent, [In] [DefaultParameterValue("")] string AVars, [In] [DefaultParameterValue(null)] System.Exception AException) {
		string Result;
		TStringList LVarList;
		int Ti;
		long Tu;
		TStream Fse;
		string LTemplate;
		byte[] Buf;
		string LWorkMsg;
		// A template on disk under TemplateDir takes precedence; otherwise the page is read from
		// the server's embedded resources under "exceptions/".
		if (Borland.Vcl.Units.SysUtils.FileExists(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "/" + AFileName + ".html")) {
			LTemplate = SWSystem.Units.SWSystem.FileContents(IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "exceptions/" + AFileName + ".tmpl");
			if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar() != null) {
				// With an application bound to the current thread, the placeholder together with
				// its trailing slash becomes that application's URL base plus "/files/"; without
				// one, only the bare placeholder is replaced with the controller's FilesURL.
				LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%URLBASE%}/", IWApplication.Units.IWApplication.GGetWebApplicationThreadVar().AppURLBase + "/files/", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
			} else {
				LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%URLBASE%}", IWGlobal.Units.IWGlobal.GServerController.FilesURL, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
			}
		} else {
			Fse = IWServer.Units.IWServer.GIWServer.ResourceAsStream("exceptions/" + AFileName);
			try {
				Tu = Fse.Size;
				// The buffer is sized to the whole stream, so the resource is read in a single
				// ReadBuffer call; the checked cast on the next line throws for streams too large
				// for an int rather than reading a truncated length.
				Buf = new byte[Math.Max(unchecked((int)Tu), 0)];
				Fse.ReadBuffer(Buf, checked((int)Tu));
				LTemplate = Borland.Delphi.Units.System.StringOf(Buf);
			} finally {
				// Free runs in the finally block so the resource stream is released even if the
				// read throws.
				Fse.Free();
			}
			;
		}
		// Heading-close and horizontal-rule tags in the caller's message are turned into div
		// markup before it fills {%MESSAGE%}.
		LWorkMsg = Borland.Vcl.Units.SysUtils.StringReplace(AContent, "</H2>", "</div>", TReplaceFlags.rfReplaceAll);
		LWorkMsg = Borland.Vcl.Units.SysUtils.StringReplace(LWorkMsg, "<HR>", "<div class=\"Separator\">", TReplaceFlags.rfReplaceAll);
		LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%MESSAGE%}", LWorkMsg, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%ATOZEDLOGO%}", IWGlobal.Units.IWGlobal.GServerController.URLBase + ARequest.ScriptName + "/gfx/LogoTorrerix", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%INTRAWEBLOGO%}", IWGlobal.Units.IWGlobal.GServerController.URLBase + ARequest.ScriptName + "/gfx/LogoIntraWeb", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		// The application address ends in "?" plus StartCmd when StartCmd is not blank after
		// trimming; otherwise ".dll" is appended, e.g. URLBase "" and ScriptName "/app" give
		// "/app.dll".
		LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%APPADDRESS%}", IWGlobal.Units.IWGlobal.GServerController.URLBase + ARequest.ScriptName + SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(IWGlobal.Units.IWGlobal.GServerController.StartCmd)), "?" + IWGlobal.Units.IWGlobal.GServerController.StartCmd, ".dll"), TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		// The session-expired text takes the timeout and a plural suffix: a timeout of 1 yields ""
		// and 20 yields "s". Every other exception, including null, gets the generic text.
		if (AException is IWApplication.EInvalidSession) {
			LWorkMsg = Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSExceptionSessionExpired, new object[] {
				IWGlobal.Units.IWGlobal.GServerController.SessionTimeout,
				SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.SessionTimeout == 1, "", "s")
			});
		} else {
			LWorkMsg = IWResourceStrings.Units.IWResourceStrings.RSExceptionOther;
		}
		;
		LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%EXCEPTIONSPECIFIC%}", LWorkMsg, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		LVarList = new TStringList();
		try {
			// AVars is parsed as comma-separated Name=Value pairs; each name then replaces every
			// {%Name%} with its value, case-insensitively, so "Code=5" fills {%Code%} with 5.
			LVarList.CommaText = AVars;
			LVarList.Add("IWVersion=" + SWSystem.Units.SWSystem.iif(IWGlobal.Units.IWGlobal.GServerController.Description, IWGlobal.Units.IWGlobal.GServerController.Description, "VCL for the Web Application"));
			for (Ti = 0; Ti < LVarList.Count; Ti++) {
				LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%" + LVarList.get_Names(Ti) + "%}", LVarList.get_Values(LVarList.get_Names(Ti)), TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
			}
			;
			// Device-not-supported pages, and unknown-browser pages whose browser lacks
			// JavaScript, are returned as plain filled templates; every other page gets the
			// conditional markers stripped and is wrapped in a doctype and script that writes it
			// out.
			if (!((AException is EDeviceNotSupported))) {
				if (!((AException is EUnknownBrowserException)) || ((AException as EUnknownBrowserException).SupportsJS)) {
					LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%UnknownBrowser:", "", TReplaceFlags.rfReplaceAll);
					LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%NotWAP:", "", TReplaceFlags.rfReplaceAll);
					LTemplate = Borland.Vcl.Units.SysUtils.StringReplace(LTemplate, "{%NotHTML32:", "", TReplaceFlags.rfReplaceAll);
					LTemplate = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">" + IWServer.Units.IWServer.ScriptHeader() + "IWTop().document.writeln(" + LTemplate + ")" + "//-->" + "</SCRIPT>";
				}
			}
		} finally {
			// The variable list is freed in finally, so it is released even when a replacement
			// throws.
			LVarList.Free();
		}
		;
		Result = LTemplate;
		return Result;
	}

	/// <summary>
	/// Returns true with OData holding the session URL, or false with OData holding a complete HTML
	/// notice page; AApplication is set to the new application in both cases and also when a later
	/// step throws.
	/// </summary>
	public static bool Start(TIWServer.ca Self, [In] string AUserAgent, [In] string AIP, [In] string AAuthUsername, [In] string AAuthPassword, out string OData, ref IWApplication.TIWApplication AApplication, TWebRequest ARequest, TWebResponse AResponse) {
		bool Result;
		string LTmpURLBase = null;
		bool LInitializedAppGlobals;
		IWTypes.TIWBrowserType LBrowserType;
		IWBaseForm.TIWBaseForm AppForm;
		object[] LFormArgs = new object[1];
		Result = true;
		if (Borland.Vcl.Units.SysUtils.AnsiPos("127.0.0.", AIP) < 0 && (IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laBoundLocalhost))) {
			InException.EInException.Toss(IWException.EIWException.bt.bfd, Borland.Vcl.Units.SysUtils.Format("License is bound to localhost, connections from \"%s\" are not permitted.", new object[] {
				AIP,
				IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal
			}));
		}
		;
		InException.EInException.IfTrue(IWException.EIWException.bt.bfd, (IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval) && (!(Borland.Vcl.Units.SysUtils.AnsiSameText("127.0.0.1", ARequest.Host))) && (!(Borland.Vcl.Units.SysUtils.AnsiSameText("localhost", ARequest.Host))), Borland.Vcl.Units.SysUtils.Format("Hostname is bound to localhost, connections from \"%s\" are not permitted.", new object[] {
			ARequest.Host,
			IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal
		}));
		LBrowserType = DetermineBrowser(Self, AUserAgent);
		AApplication = new IWApplication.TIWApplication(LBrowserType, AUserAgent, AIP, AAuthUsername, AAuthPassword, ARequest.Referer, ARequest.QueryFields, ARequest.ScriptName);
		LInitializedAppGlobals = false;
		try {
			// A non-empty "bind" query field names the session through TaggedSessionName.
			if (!string.IsNullOrEmpty(ARequest.QueryFields.get_Values("bind"))) {
				AApplication.TaggedSessionName = ARequest.QueryFields.get_Values("bind");
			}
			;
			AApplication.FileList = null;
			// FileList is set only when the request's file collection is a THTTPFiles; it stays
			// null for any other type.
			if (((object)ARequest.Files is IWNETFileParser.THTTPFiles)) {
				AApplication.FileList = ((object)ARequest.Files as IWNETFileParser.THTTPFiles);
			}
			;
			AApplication.Initialize(ARequest, AResponse);
			// Initialize runs before the application is stored in the thread variable, so code
			// reached from here on, such as ServeMessage, can find it.
			IWApplication.Units.IWApplication.GSetWebApplicationThreadVar(AApplication);
			switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod) {
			case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
				// The application URL base is prepended only when ScriptName does not already
				// contain it: with base "/app" and ScriptName "/app/run" the result is "/app/run?"
				// plus ExecCmd.
				LTmpURLBase = SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.Pos(AApplication.AppURLBase, ARequest.ScriptName) > 0, "", AApplication.AppURLBase) + ARequest.ScriptName + "?" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd;
				break;
			case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
			case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
				// URL and hidden-field tracking place ExecCmd in the path and the session's AppID
				// in the query string, giving for example "/run/" plus ExecCmd plus "?" plus the
				// AppID.
				LTmpURLBase = SWSystem.Units.SWSystem.iif(Borland.Delphi.Units.System.Pos(AApplication.AppURLBase, ARequest.ScriptName) > 0, "", AApplication.AppURLBase) + ARequest.ScriptName + "/" + IWGlobal.Units.IWGlobal.GServerController.ExecCmd + "?" + AApplication.AppID;
				break;
			default:
				InException.EInException.Toss(IWException.EIWException.bt.bfd, IWResourceStrings.Units.IWResourceStrings.RSUnknownSessionMethod);
				break;
			}
			;
			// Random(10) yields 0 to 9, so evaluation builds without cookie tracking show the
			// interstitial page about one time in ten; its Continue link points to the same
			// session URL.
			if ((IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval) && (Borland.Delphi.Units.System.Random(10) == 1) && (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod != IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)) {
				OData = "<BODY>\r\nThis application was built using an evaluation edition of \r\n<A HREF=\"http://www.torrerix.com\">VCL for the Web</A>.\r\n<P><A HREF=\"" + LTmpURLBase + ("\">Continue</A></P>" + "\r\n</BODY>\r\n" + "</HTML>\r\n");
				Result = false;
			} else {
				OData = LTmpURLBase;
			}
			;
			// The session is registered and locked before the new-session event runs, so handlers
			// see it as a live session.
			IWApplication.Units.IWApplication.GSessions.AddSessionAndLock(AApplication);
			AppForm = null;
			IWGlobal.Units.IWGlobal.GServerController.DoNewSession(AApplication, ref AppForm);
			// The flag is set only after DoNewSession returns, so a failure in any earlier step
			// skips UnInitialize in the finally block.
			LInitializedAppGlobals = true;
			// A registered main-form factory takes precedence over any form supplied by
			// DoNewSession.
			if (IWServer.Units.IWServer.GMainFormFactory != null) {
				AppForm = IWServer.Units.IWServer.GMainFormFactory.CreateMainForm(AApplication) as IWBaseForm.TIWBaseForm;
			}
			;
			if (AppForm == null) {
				// With no form yet, the client type selects the registered main-form class, which
				// is created with the application as its only constructor argument.
				switch (AApplication.ClientType) {
				case IWTypes.TIWClientType.ctHTML32:
					InException.EInException.IfTrue(EDeviceNotSupported.ce.bfn, (IWGlobal.Units.IWGlobal.GMainForm32Class == null) && (IWGlobal.Units.IWGlobal.GMainForm32Class_NET == null), IWResourceStrings.Units.IWResourceStrings.RSDeviceNotSupported);
					LFormArgs[0] = AApplication;
					AppForm = (IWBaseForm.TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainForm32Class_NET, LFormArgs);
					break;
				case IWTypes.TIWClientType.ctHTML40:
					// HTML 4.0 clients with no main form class registered fall back to the HTML
					// 3.2 class, then to the WAP class, and throw device-not-supported when
					// neither is available.
					if ((IWGlobal.Units.IWGlobal.GMainFormClass == null) && (IWGlobal.Units.IWGlobal.GMainFormClass_NET == null)) {
						if (IWGlobal.Units.IWGlobal.GMainForm32Class_NET != null) {
							LFormArgs[0] = AApplication;
							AppForm = (IWBaseForm.TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainForm32Class_NET, LFormArgs);
						} else if (IWGlobal.Units.IWGlobal.GMainFormWAPClass != null) {
							LFormArgs[0] = AApplication;
							AppForm = (IWBaseForm.TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET, LFormArgs);
						} else {
							InException.EInException.Toss(EDeviceNotSupported.ce.bfn, IWResourceStrings.Units.IWResourceStrings.RSDeviceNotSupported);
						}
						;
					} else {
						LFormArgs[0] = AApplication;
						AppForm = (IWBaseForm.TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormClass_NET, LFormArgs);
					}
					;
					break;
				case IWTypes.TIWClientType.ctWAP:
					InException.EInException.IfTrue(EDeviceNotSupported.ce.bfn, (IWGlobal.Units.IWGlobal.GMainFormWAPClass == null) && (IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET == null), IWResourceStrings.Units.IWResourceStrings.RSDeviceNotSupported);
					LFormArgs[0] = AApplication;
					AppForm = (IWBaseForm.TIWBaseForm)Activator.CreateInstance(IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET, LFormArgs);
					break;
				default:
					InException.EInException.Toss(IWException.EIWException.bt.bfd, IWResourceStrings.Units.IWResourceStrings.RSUnknownClientType);
					break;
				}
				;
			} else {
				// A form from the factory or the event must pass IsSupportedFormType or the start
				// throws.
				InException.EInException.IfFalse(IWException.EIWException.bt.bfd, IWGlobal.Units.IWGlobal.IsSupportedFormType(AppForm), IWResourceStrings.Units.IWResourceStrings.RSMustBeAppForm);
			}
			;
			AppForm.Show();
		} finally {
			if (LInitializedAppGlobals) {
				AApplication.UnInitialize();
			}
		}
		;
		return Result;
	}

	public static string DateTimeToInternetStr(TIWServer.ca Self, TDateTime Value, [In] [DefaultParameterValue(false)] bool AIsGMT) {
		string Result;
		if (AIsGMT) {
			// For GMT output the value is shifted by LocalTimeOffset before its date and time are
			// split.
			Value = (TDateTime)(Value - IWServer.Units.IWServer.LocalTimeOffset());
		}
		;
		ushort LYear = 0;
		ushort LMonth = 0;
		ushort LD = 0;
		Borland.Vcl.Units.SysUtils.DecodeDate(Value, ref LYear, ref LMonth, ref LD);
		// DayOfWeek numbers days from 1, so subtracting 1 indexes the zero-based short-name table;
		// %.2d zero-pads the day, so 7 becomes "07".
		Result = Borland.Vcl.Units.SysUtils.Format("%s, %.2d %s %.4d %s GMT", new object[] {
			IWServer.Units.IWServer.ShortDayNames[Borland.Vcl.Units.SysUtils.DayOfWeek(Value) - 1],
			LD,
			IWServer.Units.IWServer.ShortMonthNames[LMonth - 1],
			LYear,
			Borland.Vcl.Units.SysUtils.FormatDateTime("hh:nn:ss", Value),
			TimeZoneOffsetStr(default(TDateTime), AIsGMT)
		});
		return Result;
	}

	/// <summary>
	/// Returns the Windows bias in minutes converted to a fraction of a day, adjusted for standard
	/// or daylight time when Windows reports which one is in effect.
	/// </summary>
	public static TDateTime TimeZoneBias(TIWServer.ca Self) {
		TDateTime Result = default(TDateTime);
		Borland.Vcl._TIME_ZONE_INFORMATION LTimeZoneInfo;
		uint LRet = Borland.Vcl.Units.Windows.GetTimeZoneInformation(out LTimeZoneInfo);
		switch (LRet) {
		// A return of 1 means standard time, 0 means no zone distinction, and 2 means daylight
		// time; any other value is turned into an exception carrying the system error message.
		case 1:
			Result = (TDateTime)(LTimeZoneInfo.Bias + LTimeZoneInfo.StandardBias);
			break;
		case 0:
			Result = (TDateTime)LTimeZoneInfo.Bias;
			break;
		default:
			if (LRet == 2) {
				Result = (TDateTime)(LTimeZoneInfo.Bias + LTimeZoneInfo.DaylightBias);
			} else {
				int LastError = checked((int)Borland.Vcl.Units.Windows.GetLastError());
				InException.EInException.Toss(IWException.EIWException.bt.bfd, Borland.Vcl.Units.SysUtils.SysErrorMessage(LastError));
			}
			break;
		}
		;
		// Dividing by 1440 minutes per day turns a bias of 300 minutes into about 0.2083 of a day,
		// the unit TDateTime arithmetic uses.
		Result = (TDateTime)(Result / 1440.0);
		return Result;
	}
}
