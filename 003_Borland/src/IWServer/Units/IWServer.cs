/*
 * Holds shared helpers for the web server unit. They turn the local time zone offset and the
 * If-Modified-Since header into TDateTime values, send redirects, emit a JavaScript frame helper,
 * and check that a request may use an existing session. LockSessionAndCheckSecurity finds and
 * locks a session, then runs PerformSecurityChecks, and releases the lock itself only when a check
 * fails. The static constructor registers Finalization and then runs Initialization, which seeds
 * the random generator, adds the internal files and reads the extended-log switch from the command
 * line.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWServer.Units
{
    public sealed class IWServer
    {
        /// <summary>
        /// Both arrays are zero-based: wdays[0] is Sunday and monthnames[0] is January.
        /// </summary>
        internal static readonly string[] wdays = new string[] { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
        internal static readonly string[] monthnames = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        /// <summary>
        /// User agent fragments of WAP phones and gateways (TIWServer.CheckWAPDevices): an agent
        /// that contains one of them (in upper case, as DetermineBrowser upper-cases the agent) is
        /// taken as a WAP browser.
        /// </summary>
        internal static readonly string[] WAPDevices = new string[] { "UP.BROWSER", "UP.LINK", "NOKIA", "SONYERICSSON", "ERICSSON", "SIE-", "MOT-", "SAMSUNG-", "SEC-", "LG-", "PHILIPS", "PANASONIC", "SHARP-", "PORTALMMM", "WAP" };
        internal static bool GDoExtendedLog = false;
        public static TIWServer GIWServer = null;
        public static TStringList GInternalFiles = null;
        public static IWBaseForm.TIWBaseForm.MetaTIWBaseForm GTemplateReferenceFormClass = null;
        static IWServer()
        {
            Borland.Delphi.Units.System.AddFinalization(new _FinalizeHandler(Finalization));
            Initialization();
        }
        /// <summary>
        /// Returns the local offset from UTC as a fraction of a day, positive east of UTC.
        /// EncodeTime takes only non-negative parts, so the offset is split as an absolute value
        /// and the sign is put back afterwards: at UTC+2, ii is -120, a is 2 and b is 0, giving
        /// +2:00; at UTC-5, ii is 300, giving -(5:00).
        /// </summary>
        internal static TDateTime OffsetFromUTC()
        {
            TDateTime result;
            int ii = (int)TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes * -1;
            int a = System.Math.Abs(ii) / 60;
            int b = System.Math.Abs(ii) % 60;
            result = SysUtils.EncodeTime((ushort)a, (ushort)b, (ushort)0, (ushort)0);
            if (ii > 0)
                result = 0 - result;
            return result;
        }
        /// <summary>
        /// Reads the header under the field name each host type uses and converts it from GMT to
        /// local time. It returns -1 when the header is empty or the app type is none of the three
        /// checked.
        /// </summary>
        internal static TDateTime IfModifiedSince(TWebRequest ARequest)
        {
            string L = "";
            if (IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atStandAlone)
                L = ARequest.GetFieldByName("If-Modified-Since");
            else
            if (IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atISAPI)
                L = ARequest.GetFieldByName("HTTP_IF_MODIFIED_SINCE");
            else
            if (IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atApache)
                L = ARequest.GetFieldByName("If-Modified-Since");
            TDateTime result = (TDateTime)(-1);
            if (Borland.Delphi.Units.System.CompStr(L, "") != 0)
                result = InDotNetGlobal.Units.InDotNetGlobal.GMTToLocalDateTime(L);
            return result;
        }
        internal static void SendRedirect(string AURL, TWebResponse AResponse)
        {
            // For ISAPI the Location header, status 302 and reason are set by hand; every other
            // host uses the response's own SendRedirect.
            if (IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atISAPI)
            {
                AResponse.CustomHeaders.set_Values("Location", AURL);
                AResponse.StatusCode = 302;
                AResponse.ReasonString = "Redirecting";
            }
            else
            {
                AResponse.SendRedirect(AURL);
            }
        }
        internal static string IWTop()
        {
            // The emitted IWTop climbs to the outermost parent frame it can reach; when reading a
            // parent throws, as it does for a frame from another origin, it returns the current
            // window.
            return "function IWTop(){ \r\n  if ((parent != self) && (parent != null) ) {\r\n    try {\r\n      return parent.IWTop();\r\n    } catch (e) {\r\n      return window;\r\n    }\r\n  } else {\r\n    return window;\r\n  }\r\n}\r\n";
        }
        /// <summary>
        /// Raises on the first failing check: the IP must match the session IP, ignoring case, when
        /// RestrictIPs is on, and must lie in the startup subnet when RestrictSubnet is on.
        /// </summary>
        internal static void PerformSecurityChecks(IWApplication.TIWApplication ASession, IWTypes.TIWBrowserType ABrowser, [In] string AIP)
        {
            if (IWGlobal.Units.IWGlobal.GServerController.RestrictIPs && !SysUtils.AnsiSameText(AIP, ASession.IP))
            {
                InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, IWResourceStrings.Units.IWResourceStrings.RSWrongIPForSession);
            }
            if (IWGlobal.Units.IWGlobal.GServerController.RestrictSubnet && !ASession.SameSubnetAsStartupIP(AIP))
            {
                InException.EInException.Toss(IWException.EIWWrongSubnet.cd.all, IWResourceStrings.Units.IWResourceStrings.RSWrongSubnetForSession);
            }
            // The browser check is on by default; an active form with the HTML 4.0 or 3.2 form
            // interface supplies its own flag, and HTML 4.0 is tested first.
            bool AllowBrowserSwapping = true;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(ASession.ActiveForm, typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
                AllowBrowserSwapping = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(ASession.ActiveForm).BrowserSecurityCheck;
            else
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(ASession.ActiveForm, typeof(IWHTML32Interfaces.IIWHTML32Form).TypeHandle))
                AllowBrowserSwapping = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32FormInterface(ASession.ActiveForm).BrowserSecurityCheck;
            if (AllowBrowserSwapping && ABrowser.Browser != ASession.Browser && ASession.Browser != IWTypes.TIWBrowser.brHTML32Test && ASession.Browser != IWTypes.TIWBrowser.brWMLTest && ASession.Browser != IWTypes.TIWBrowser.brXHTMLMPTest)
            {
                InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, IWResourceStrings.Units.IWResourceStrings.RSWrongBrowserForSession);
            }
        }
        /// <summary>
        /// On success the caller gets the session still locked and must unlock it; a null lookup
        /// raises EInvalidSession with RSSessionNotFound.
        /// </summary>
        internal static IWApplication.TIWApplication LockSessionAndCheckSecurity(TWebResponse AResponse, string AAppID, IWTypes.TIWBrowserType ABrowser, string AClientIP)
        {
            IWApplication.TIWApplication result = IWApplication.Units.IWApplication.GSessions.LookupAndLock(AAppID, 0);
            InException.EInException.IfNotAssigned(IWApplication.EInvalidSession.mh.avk, result, IWResourceStrings.Units.IWResourceStrings.RSSessionNotFound);
            try
            {
                PerformSecurityChecks(result, ABrowser, AClientIP);
            }
            catch (Exception E)
            {
                // On a failed check the session is marked and unlocked here. A new EIWException is
                // then raised that carries only the message, so the original type, such as
                // EIWWrongSubnet, is not passed on.
                result.MarkAccess();
                result.Unlock();
                InException.EInException.Toss(IWException.EIWException.__ClassType.Instance, E.Message);
            }
            return result;
        }
        /// <summary>
        /// Any parameter after the program name that equals /extended_log, ignoring case, sets the
        /// flag; nothing here clears it.
        /// </summary>
        internal static void SetDoExtendedLog()
        {
            int FFor1End = Borland.Delphi.Units.System.ParamCount();
            for (int I = 1; I <= FFor1End; I++)
            {
                string L = Borland.Delphi.Units.System.ParamStr(I);
                if (SysUtils.AnsiSameText(L, "/extended_log"))
                    GDoExtendedLog = true;
            }
        }
        public static void Finalization()
        {
            TIWServer.FreeInternalFiles(TIWServer.MetaTIWServer.Instance);
        }
        public static void Initialization()
        {
            Borland.Delphi.Units.System.Randomize();
            TIWServer.AddInternalFiles(TIWServer.MetaTIWServer.Instance);
            IWServer.SetDoExtendedLog();
        }
        private class UnitTypes
        {
            private ENoCookieSupportException ENoCookieSupportException;
            private EUnknownBrowserException EUnknownBrowserException;
            private EDeviceNotSupported EDeviceNotSupported;
            private TCmdCondition TCmdCondition;
            private TIWServer TIWServer;
        }
    }
}
