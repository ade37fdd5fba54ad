/*
 * Builds HTTP responses for session-level events in a web dispatcher. TerminateApplication writes
 * the final page when an application ends. When a redirect URL is set it builds a redirect whose
 * markup depends on the client type (WAP WML or XHTML Mobile, HTML 3.2, or other, including
 * partial-update and callback requests); when only a termination message is set it builds a
 * message page; when neither is set it leaves the response unchanged. The static helpers cover
 * basic-authentication checks and 401 replies, session cookie creation, re-entry command matching,
 * WAP user-agent detection, time-offset formatting and 500 error replies. The authentication
 * helpers read and write a shared LVars record passed by reference.
 */
namespace IWServer {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using SWSystem;
    using System.ComponentModel;
    using Borland.Delphi.Units;
    using IW.Lib.Misc.Strings;
    using SWPrgLang;
    using SWPrgLang.Variants;
    using SWObject;
    using Borland.Vcl.Units;
    using IWTypes;
    using IWAuth;
    using IWGlobal;
    using IWHTMLControls;
    using SWPrinter;
    using IWBrowserInfo;
    using IWControlClasses;
    using DB;
    using BDE;
    using DBClient;
    using MConnect;
    using IWTypesInternal;
    using IWRenderControl;
    using IWClientSupport;
    using IWApplication;
    using IWHTMLForm;
    using IWScriptEngine;
    using IWEscapePatterns;
    using IWHeadManager;
    using IWServerControllerBase;
    using IWForm;
    using IWViewManager;
    using IWContainer;
    using IWControlBase;
    using IWHTMLContainer;
    using IWLocalization;
    using IWDisplayIntf;
    using IWResourceStrings;
    using IW.LIB.MISC.correo;
    public partial class TIWServer : Borland.Vcl.TCustomWebDispatcher
    {
        /// <summary>
        /// The redirect branch wins whenever RedirectURL is non-empty. TerminateMessage only
        /// changes the page shown before redirecting.
        /// </summary>
        [TMethod(4)]
        public static void TerminateApplication(TIWServer.ca Self, IWApplication.TIWApplication AApplication, Borland.Vcl.TWebResponse AResponse)
        {
            string LURL;
            string S;
            string MyString;
            string @__TempString0 = AApplication.RedirectURL;
            if ((@__TempString0 != null ? @__TempString0.Length : 0) > 0) {
                // ContentStream is cleared so that the Content string assigned below is what gets
                // sent.
                AResponse.ContentStream = null;
                if (AApplication.ClientType == IWTypes.TIWClientType.ctWAP) {
                    // No message means an immediate redirect. OutputTagType 0 gives a WML card
                    // whose timer fires after value 1; any other tag type gives an XHTML Mobile
                    // page with a zero-delay refresh.
                    if (Borland.Delphi.Units.System.CompStr(AApplication.TerminateMessage, "") == 0) if ((byte)AApplication.WAPClient.OutputTagType == 0) AResponse.Content = (System.String)("<?xml version=\"1.0\"?>\r\n<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\r\n<wml>\r\n<head>\r\n<meta http-equiv=\"cache-control\" content=\"no-cache\"/>\r\n<meta http-equiv=\"pragma\" content=\"no-cache\"/>\r\n</head>\r\n<card ontimer=\"") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 638186684))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 410977505))).ToString()) + (System.String)("<timer value=\"1\"/>") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 555241941))).ToString()) + (System.String)("</card></wml>"); else AResponse.Content = (System.String)("<?xml version=\"1.0\"?>\r\n<!DOCTYPE html PUBLIC \"-//WAPFORUM//DTD XHTML Mobile 1.0//EN\" \"http://www.wapforum.org/DTD/xhtml-mobile10.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n<head>\r\n<meta http-equiv=\"Refresh\" Content=\"0;URL=") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 217279957))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 979986237))).ToString()) + (System.String)("<meta http-equiv=\"cache-control\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1648407502))).ToString()) + (System.String)("<meta http-equiv=\"pragma\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1864082911))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 460642732))).ToString());
                    else {
                        if ((byte)AApplication.WAPClient.OutputTagType == 0) {
                            // WML timer values count tenths of a second, so the delay in seconds
                            // is scaled by 10. Example: a delay of 5 gives "50". The checked
                            // multiply throws OverflowException for very large delays.
                            S = Borland.Vcl.Units.SysUtils.IntToStr(checked(IWGlobal.Units.IWGlobal.GServerController.RedirectMsgDelay * 10));
                            if (Borland.Delphi.Units.System.CompStr(S, ((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1055532582))).ToString()) == 0) S = "3";
                            AResponse.Content = (System.String)("<?xml version=\"1.0\"?>\r\n<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\r\n<wml>\r\n<head>\r\n<meta http-equiv=\"cache-control\" content=\"no-cache\"/>\r\n<meta http-equiv=\"pragma\" content=\"no-cache\"/>\r\n</head>\r\n<card ontimer=\"") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1464974967))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1379537040))).ToString()) + (System.String)("<timer value=\"") + (System.String)(S) + (System.String)("\"/>") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1736542309)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 591395428))).ToString()) + (System.String)(AApplication.TerminateMessage) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 972365302)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1799399514)))) + (System.String)("</card></wml>");
                        } else {
                            // The XHTML Mobile refresh takes seconds directly, so RedirectMsgDelay
                            // is used here without scaling.
                            AResponse.Content = (System.String)("<?xml version=\"1.0\"?>\r\n<!DOCTYPE html PUBLIC \"-//WAPFORUM//DTD XHTML Mobile 1.0//EN\" \"http://www.wapforum.org/DTD/xhtml-mobile10.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n<head>\r\n<meta http-equiv=\"Refresh\" Content=\"") + (System.String)(Borland.Vcl.Units.SysUtils.IntToStr(IWGlobal.Units.IWGlobal.GServerController.RedirectMsgDelay)) + (System.String)(";URL=") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2093384223))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 498139681))).ToString()) + (System.String)("<meta http-equiv=\"cache-control\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 615064031))).ToString()) + (System.String)("<meta http-equiv=\"pragma\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1400303009))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 875597857))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1464300830))).ToString()) + (System.String)(AApplication.TerminateMessage) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 207969980))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1938712359))).ToString());
                        }
                    }
                } else if (AApplication.ClientType == IWTypes.TIWClientType.ctHTML32) {
                    // HTML 3.2 clients get a plain meta refresh. With no message the delay is 0;
                    // with a message the delay is RedirectMsgDelay and the message is placed in
                    // the body.
                    if (Borland.Delphi.Units.System.CompStr(AApplication.TerminateMessage, "") == 0) AResponse.Content = (System.String)("<html>\r\n<head>\r\n<meta http-equiv=\"Refresh\" Content=\"0;URL=") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2084103606))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1985326356)))) + (System.String)("<meta http-equiv=\"cache-control\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1623095919))).ToString()) + (System.String)("<meta http-equiv=\"pragma\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1257772790))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1346641402))).ToString()); else AResponse.Content = (System.String)("<html>\r\n<head>\r\n<meta http-equiv=\"Refresh\" Content=\"") + (System.String)(Borland.Vcl.Units.SysUtils.IntToStr(IWGlobal.Units.IWGlobal.GServerController.RedirectMsgDelay)) + (System.String)(";URL=") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 49456714))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 45168752)))) + (System.String)("<meta http-equiv=\"cache-control\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 383472592))).ToString()) + (System.String)("<meta http-equiv=\"pragma\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 958757207)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1556654847)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 703767767))).ToString()) + (System.String)("<body>") + (System.String)(AApplication.TerminateMessage) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 694000824))).ToString());
                } else {
                    if (Borland.Delphi.Units.System.CompStr(AApplication.TerminateMessage, "") == 0) {
                        // LURL holds the meta-refresh markup used for normal requests.
                        LURL = (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1655909331))).ToString()) + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 713697002))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1173931479))).ToString()) + (System.String)("<meta http-equiv=\"cache-control\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1152245264))).ToString()) + (System.String)("<meta http-equiv=\"pragma\" content=\"no-cache\">");
                        // iif is an ordinary call, so both the script text and LURL are built
                        // before the choice. Partial updates get a script that sets
                        // IWTop().window.location.href; other requests get LURL.
                        MyString = (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 689023085))).ToString()) + (System.String)(SWSystem.Units.SWSystem.iif(AApplication.IsPartialUpdate, (System.String)("<script>\r\n") + (System.String)(IWServer.Units.IWServer.cpf()) + (System.String)(" IWTop().window.location.href = \"") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 147990381))).ToString()), LURL)) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1141153502))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1472634137))).ToString());
                        // Callbacks receive the redirect as JavaScript added to CallBackResponse,
                        // and the response Content is not set.
                        if (AApplication.IsCallBack) AApplication.CallBackResponse.AddJavaScriptToExecute((System.String)("window.location.href=\"") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 888234461)))));
                        else AResponse.Content = MyString;
                    } else {
                        AResponse.ContentStream = null;
                        // With a message, the refresh waits RedirectMsgDelay seconds so the
                        // message in MyString can be read before the redirect.
                        LURL = (System.String)("<META HTTP-EQUIV=\"Refresh\" CONTENT=\"") + (System.String)(Borland.Vcl.Units.SysUtils.IntToStr(IWGlobal.Units.IWGlobal.GServerController.RedirectMsgDelay)) + (System.String)(";URL=") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1087055214))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1809504210)))) + (System.String)("<meta http-equiv=\"cache-control\" content=\"no-cache\">") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1665961257))).ToString()) + (System.String)("<meta http-equiv=\"pragma\" content=\"no-cache\">");
                        MyString = (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 896318855))).ToString()) + (System.String)(SWSystem.Units.SWSystem.iif(AApplication.IsPartialUpdate, (System.String)("<script>\r\n") + (System.String)(IWServer.Units.IWServer.cpf()) + (System.String)(" IWTop().window.location.href = \"") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 967626603))).ToString()), LURL)) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1020789608)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1891467259))).ToString()) + (System.String)(AApplication.TerminateMessage) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 792281025))).ToString());
                        if (AApplication.IsCallBack) AApplication.CallBackResponse.AddJavaScriptToExecute((System.String)("window.location.href=\"") + (System.String)(AApplication.RedirectURL) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1511491817))).ToString()));
                        else AResponse.Content = MyString;
                    }
                }
            } else {
                // Reached only when RedirectURL is empty. A message page is written only if
                // TerminateMessage is non-empty.
                var __TempString1 = AApplication.TerminateMessage;
                if ((__TempString1 != null ? __TempString1.Length : 0) > 0)
                {
                    AResponse.ContentStream = null;
                    if (AApplication.ClientType == IWTypes.TIWClientType.ctWAP) {
                        // The WML card uses the server controller's AppName as its title and shows
                        // TerminateMessage.
                        if ((byte)AApplication.WAPClient.OutputTagType == 0)
                         AResponse.Content = (System.String)("<?xml version=\"1.0\"?>\r\n<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\r\n<wml>\r\n<card id=\"cardterminate\" title=\"") + (System.String)(((System.String)(IWGlobal.Units.IWGlobal.GServerController.AppName))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 253520731))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1599359851)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 430216704)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 619748793))).ToString()) + (System.String)(AApplication.TerminateMessage) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 618621982))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 379437248)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1504373965))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 390634712))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 517441509))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 411186018))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1010363830))).ToString());
                        else AResponse.Content = (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1081502375))).ToString()) + (System.String)(AApplication.TerminateMessage) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 420779833))).ToString()) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 179887462))).ToString());
                    } else if (AApplication.ClientType == IWTypes.TIWClientType.ctHTML32)
                     AResponse.Content = (System.String)("<html><body>") + (System.String)(AApplication.TerminateMessage) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2035111308)))) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 278364478))).ToString());
                    else if (AApplication.IsCallBack)
                     AApplication.CallBackResponse.AddJavaScriptToExecute((System.String)("<![CDATA[IWTop().setTimeout('document.writeln(\"<html><body>") + (System.String)(AApplication.TerminateMessage) + (System.String)("</body></html>\");document.close();',0);]]>"));else AResponse.Content = (System.String)("<html><head><script> ") + (System.String)(IWServer.Units.IWServer.cpf()) + (System.String)("IWTop().setTimeout('document.writeln( \"<html><body>") + (System.String)(AApplication.TerminateMessage) + (System.String)("</body></html>\");document.close();',0);") + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 143490183))).ToString());
                }
            }
        }
        /// <summary>
        /// Forces the IWServer unit's class constructor to run before this type is used.
        /// </summary>
        static TIWServer()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
        }
        /// <summary>
        /// Passes all arguments to the base dispatcher constructor unchanged.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TIWServer(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.__nc9517ec8e1f70ab85f638fd0))] Borland.Vcl.__nc9517ec8e1f70ab85f638fd0 _namedParams)
            : base(AOwner, Dummy, _namedParams)
        {
        }
        /// <summary>
        /// Returns "ND" only when the value is zero and ADateTimeNullString is true. Otherwise
        /// DecodeTime gives hours and minutes, they are formatted as two-digit pairs, and the first
        /// character is then overwritten with the sign. Example: 0.0625 days is 1.5 hours, giving
        /// "01:30" and then "+1:30".
        /// </summary>
        private static string FormatTimeOffset(Borland.Delphi.TDateTime ADateTime, bool ADateTimeNullString)
        {
            string result;
            ushort h = 0, m = 0;
            ushort s = 0;
            ushort ms = 0;
            if ((ADateTime == 0.0) & (ADateTimeNullString)) result = "ND"; else {
                Borland.Vcl.Units.SysUtils.DecodeTime(ADateTime, ref h, ref m, ref s, ref ms);
                result = Borland.Vcl.Units.SysUtils.Format("%.2d:%.2d", new object[] { h, m });
                if (ADateTime < 0.0)//tiempo menor que 0, añadimos -
                 Borland.Delphi.Units.System.SetStringChar(ref result, 1 - 1, '-');
                else//tiempo positivo, añadimos un +
                 Borland.Delphi.Units.System.SetStringChar(ref result, 1 - 1, '+');
            }
            return result;
        }
        /// <summary>
        /// Returns brWAP as soon as any of the eleven entries at indexes 0 to 10 of
        /// eee12e41c41b5a03.aqn occurs in the user agent. If none occurs, it returns brOther. The
        /// table must hold at least eleven entries.
        /// </summary>
        private static IWTypes.TIWBrowser DetectWAPBrowser(string AUserAgent)
        {
            int I;
            IWTypes.TIWBrowser result = IWTypes.TIWBrowser.brOther;
            for (I = 0; I <= 10; I ++) {
                if (Borland.Delphi.Units.System.Pos(eee12e41c41b5a03.aqn[I], AUserAgent) > 0) {
                    result = IWTypes.TIWBrowser.brWAP;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Sends a 401 reply with the RSAuthFailed text as its body. Realm is the server
        /// controller's AppName with every occurrence of the string from that call removed.
        /// </summary>
        private static void SendAuthFailed(Borland.Vcl.TWebResponse AResponse)
        {
            AResponse.Content = IWResourceStrings.Units.IWResourceStrings.RSAuthFailed;
            AResponse.WWWAuthenticate = (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1610302414))).ToString());
            AResponse.Realm = Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 711279924), "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
            AResponse.StatusCode = 401;
        }
        /// <summary>
        /// Does nothing unless sessions are tracked by cookie. The first cookie's name is a fixed
        /// prefix plus the AppName with occurrences of the string from that call removed. Its value
        /// joins AppID and TrackID, and both cookies are scoped to AppURLBase.
        /// </summary>
        private static void AddSessionCookies([System.Runtime.InteropServices.In()] TIWServer Self, [System.Runtime.InteropServices.In()] ref l LVars, IWApplication.TIWApplication AApplication)
        {
            Borland.Vcl.TCookie cookie;
            Borland.Vcl.TCookie cookie1;
            if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmCookie) {
                cookie = LVars.Response.Cookies.Add();
                cookie.Name = (System.String)("IntraWeb_") + (System.String)(Borland.Vcl.Units.SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName, Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 727607476), "", Borland.Vcl.TReplaceFlags.rfReplaceAll));
                cookie.Value = (System.String)(AApplication.AppID) + (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 323147327))).ToString()) + (System.String)(Borland.Vcl.Units.SysUtils.IntToStr(AApplication.TrackID));
                cookie.Path = (System.String)(AApplication.AppURLBase);
                // SessionTimeOut counts minutes, converted to milliseconds and then to days.
                // Example: 20 minutes gives 1,200,000 / 86,400,000 ≈ 0.0139 days, plus the
                // TimeZoneBias result and 2 extra days. The checked multiply overflows above
                // 35,791 minutes. With no positive timeout, Expires is left unset.
                if (AApplication.SessionTimeOut > 0) cookie.Expires = Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Borland.Delphi.Units.System.GetMetaFromObject(Self) as TIWServer.ca) + checked(AApplication.SessionTimeOut * 60000) / 86400000.0) + 2d;
                cookie1 = LVars.Response.Cookies.Add();
                cookie1.Name = (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 882819490))).ToString());
                cookie1.Value = (System.String)(((System.String)(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 1050477898))).ToString());
                cookie1.Path = (System.String)(AApplication.AppURLBase);
                // The second cookie always gets an expiry, set 1 day past the same computed time
                // rather than 2.
                cookie1.Expires = Borland.Vcl.Units.SysUtils.Now() + (TimeZoneBias(Borland.Delphi.Units.System.GetMetaFromObject(Self) as TIWServer.ca) + checked(AApplication.SessionTimeOut * 60000) / 86400000.0) + 1d;
            }
        }
        /// <summary>
        /// Only when authentication is active: a missing session is passed to IfTrue with
        /// RSSessionNotFound, and LAuthenticated is then set only if both the user and the password
        /// equal those stored on the session.
        /// </summary>
        private static void CheckSessionUser([System.Runtime.InteropServices.In()] ref l LVars)
        {
            if (IWGlobal.Units.IWGlobal.GServerController.AuthActive()) {
                InException.EInException.IfTrue(IWApplication.EInvalidSession.cd.bfm, LVars.LWebApplication == null, IWResourceStrings.Units.IWResourceStrings.RSSessionNotFound);
                LVars.LAuthenticated = (Borland.Delphi.Units.System.CompStr(LVars.LUser, LVars.LWebApplication.AuthUser) == 0) && (Borland.Delphi.Units.System.CompStr(LVars.LPassword, LVars.LWebApplication.AuthPassword) == 0);
            }
        }
        /// <summary>
        /// Returns false only when authentication is active and the request fails it; inactive
        /// authentication always returns true. An empty user name never authenticates.
        /// </summary>
        private static bool CheckAuthentication([System.Runtime.InteropServices.In()] ref l LVars, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.DefaultParameterValue(true)] bool AByeSession)
        {
            bool result = true;
            string S;
            if (IWGlobal.Units.IWGlobal.GServerController.AuthActive()) {
                LVars.LAuthenticated = false;
                if (Borland.Delphi.Units.System.CompStr(LVars.LUser, "") != 0) {
                    // AuthList is looked up as name=value pairs. A user with no entry, or with an
                    // empty value, falls through to the OnAuthRequest handler, which can set
                    // LAuthenticated through its ref argument.
                    S = IWGlobal.Units.IWGlobal.GServerController.AuthList.get_Values(LVars.LUser);
                    if (Borland.Delphi.Units.System.CompStr(S, "") != 0) {
                        LVars.LAuthenticated = Borland.Delphi.Units.System.CompStr(S, LVars.LPassword) == 0;
                    } else if (IWGlobal.Units.IWGlobal.GServerController.OnAuthRequest != null) IWGlobal.Units.IWGlobal.GServerController.OnAuthRequest(LVars.LUser, LVars.LPassword, ref LVars.LAuthenticated);
                }
                if (!LVars.LAuthenticated) {
                    SendAuthFailed(LVars.Response);
                    // With AByeSession set, a failed check also ends the session. It is removed
                    // from GSessions before being freed so the session list no longer holds it,
                    // and it is unlocked first. LVars.LWebApplication ends up null.
                    if (AByeSession && (LVars.LWebApplication != null)) {
                        IWApplication.Units.IWApplication.GSessions.Remove(LVars.LWebApplication);
                        LVars.LWebApplication.MarkAccess();
                        LVars.LWebApplication.Unlock();
                        object __refout0 = LVars.LWebApplication;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref __refout0);
                        LVars.LWebApplication = __refout0 as IWApplication.TIWApplication;
                    }
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// True only when a re-entry command is configured and ACommand matches it ignoring case.
        /// Example: Cmd "restart" with ACommand "RESTART" gives true.
        /// </summary>
        private static bool IsReEntryCommand(string ACommand)
        {
            bool result;
            if (((Borland.Delphi.Units.System.CompStr(IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.Cmd, "") == 0) || (!Borland.Vcl.Units.SysUtils.AnsiSameText(ACommand, IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.Cmd)))) result = false; else result = true;
            return result;
        }
        /// <summary>
        /// Builds a 500 reply whose body comes from ServeError. ContentStream is cleared so that
        /// the Content string is sent, and one custom header value is set from the strings produced
        /// by those calls.
        /// </summary>
        private static void SetErrorResponse([System.Runtime.InteropServices.In()] ref l LVars, System.Exception E)
        {
            LVars.Response.Expires = -1.0;
            LVars.Response.StatusCode = 500;
            LVars.Response.ReasonString = Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 997048392);
            LVars.Response.Content = ServeError(TIWServer.ca.bfj, LVars.Request, E);
            LVars.Response.ContentStream = null;
            LVars.Response.CustomHeaders.set_Values(Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 175822146), Borland.Vcl.fa42545ec325a54d.e23215fe1cb1024a("", 2104618309));
        }
    }
}
