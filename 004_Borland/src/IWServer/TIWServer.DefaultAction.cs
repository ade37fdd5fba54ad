/*
 * Handles one web request for the server: it checks authentication and license conditions, splits
 * the request path into a command, a file path and a remainder, maps the command to a
 * TCmdCondition, and dispatches on it. A TLocalClassVariables record holds the per-request state
 * (request, response, user, parameters, paths, session, caching flag), and helpers such as
 * iwGetWebCondition, iwRequiresLogin and iwLookForAuthCredentials receive it by reference to read
 * and update it. Branches that hold a session mark access, unlock it in a finally block and clear
 * the reference, so later finally blocks skip it. Typed exceptions become redirects, configured
 * files or error pages. The caching headers and content length are then set from the LCacheIt
 * flag, and IsPathInsideFolder keeps served files within a base folder.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using SWStrings;
using SWSystem;
using IWApplication;
namespace IWServer
{
public partial class TIWServer : TCustomWebDispatcher
{
/// <summary>
/// VHandled is set to true before any other work, so the request counts as handled even when it
/// ends in an early return, a closed response or an error page. Early returns inside the try skip
/// the caching-header block near the end, but every enclosing finally still runs.
/// </summary>
public void IWServerDefaultAction(System.Object Sender, TWebRequest Request, TWebResponse Response,
ref System.Boolean VHandled)
{
// packed record
var vVarLocalClassVariables = new TLocalClassVariables();
System.String S = default, VParams = default, VURL = default;
vVarLocalClassVariables.Response = Response;
vVarLocalClassVariables.Request = Request;
// Responses start out cacheable, and each branch that must not be cached turns the flag off.
vVarLocalClassVariables.LCacheIt = true;
var VStart1 = false;
var VResizeCondition = false;
var VAjaxCondition = false;
// The cmdStart default is what the exception handlers see when an exception is raised before
// iwGetWebCondition has run, for example by the license checks.
vVarLocalClassVariables.LCmdCondition = TCmdCondition.cmdStart;
// ExecVerb is copied once per request and is used later to build the session URL in the bootstrap
// page.
vVarLocalClassVariables.LExecVerb = IWGlobal.Units.IWGlobal.GServerController.ExecCmd;
vVarLocalClassVariables.LWebApplication = null;
try
{
System.String VCheckVerb, VCommand;
Borland.Delphi.TDateTime VEnd, VExpiry;
Int32 I;
UInt32 VTrackID;
System.String VAppName = default;
System.Boolean VNoRedirect = default, VExceptionHandled;
TCookie VCookie;
try
{
vVarLocalClassVariables.LUser = "";
VHandled = true;
vVarLocalClassVariables.LAuthenticated = true;
// All three emptiness checks must hold, so any one of the three credential sources being present
// lets the request through to normal processing.
if (IWGlobal.Units.IWGlobal.GAppType == IWGlobal.TIWAppType.atISAPI
// ..if the auth feature is used
&& IWGlobal.Units.IWGlobal.GServerController.AuthActive()
// ..If our client has not returned authentication credentials
&& string.IsNullOrEmpty(Request.Authorization) && string.IsNullOrEmpty(
Request.GetFieldByName(string.Intern(
"s.134e94f098634854800af195ec141259#Authorization")))
&& string.IsNullOrEmpty(Request.GetFieldByName(
string.Intern("s.353d1bf12b12815a9c07c89032de027d?WWW-Authenticate"))))
{
// ..simply close the HTTP channel and
// ..wait for our client to close the dialog.
// ..Executes the Server's DefaultAction when our client comes back with credentials.
IWDoResponseClose(Response);
return;
}
Borland.Vcl.Units.Classes.IsUniqueGlobalComponentNameProc = null;
// When the license grants the ISAPI or the DSO ability, an evaluation license also requires the
// remote address to contain a fixed literal and the Host to match one of two fixed literals, and
// raises EIWException otherwise. Without either ability the else branch always raises. Both
// exceptions reach the general handler at the end of the method.
if (IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laISAPI)
|| IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laDSO))
{
InException.EInException.IfTrue(IWException.EIWException.MetaEIWException.Instance,
IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval &&
SysUtils.AnsiPos(
string.Intern(
"s.6d9d1017b6ec7c82cfe253eb1c3a fb22#127.0.0.1"),
Request.RemoteAddr) <= 0,
SysUtils.Format(
"To use VCL for the Web evaluation mode, 127.0.0.1 must be used as the IP in the URL.\r\n<P>The IP you used was %s.%s",
new object[] { Request.RemoteAddr, IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal }));
// this is not fingerproof because a remote computer may hijack the name
InException.EInException.IfTrue(IWException.EIWException.MetaEIWException.Instance,
IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval
&& !SysUtils.AnsiSameText(
string.Intern("s.bf0cafc6a286b266e20fd910d2b4b3da#THOR"),
Request.Host)
&& !SysUtils.AnsiSameText(
string.Intern(
"s.9c3633e75a25f4caccdb3f88fd2bc82a#localhost"),
Request.Host),
SysUtils.Format(
string.Intern("s.ca7c98fd73bf58fbda4caf0a8375ff9b#You may use localhost or domain THOR for %s.%s"),
new object[]
{
Request.Host, IWKlooch.Units.IWKlooch.GLicense.ThirdPartyHTMLTextVal
}));
}
else
{
InException.EInException.Toss(IWException.EIWException.MetaEIWException.Instance,
string.Intern("s.f06f35ba33641c1095aa6f6df754a965#你已改为评估版，请重新下载完整版！"));
}
// Login fills LUser and LPassword by reference; Start receives both, and the file-access event
// receives them again after a second Login call.
Login(Request, ref vVarLocalClassVariables.LUser, ref vVarLocalClassVariables.LPassword);
vVarLocalClassVariables.LParams = null;
// POST requests take their parameters from the form body and other methods take them from the
// query string. The callback branch later merges the query fields back in for library builds.
vVarLocalClassVariables.LParams = Request.MethodType == TMethodType.mtPost
? Request.ContentFields
: Request.QueryFields;
Response.CustomHeaders.Clear();
vVarLocalClassVariables.LUrlPath = Request.PathInfo;
// When the path begins with the four-character interned literal, all four characters are removed.
// Otherwise only the first character is dropped, normally the leading slash of PathInfo.
if (Borland.Delphi.Units.System.Copy(vVarLocalClassVariables.LUrlPath, 1, 4) ==
string.Intern("s.4aff9a03c32ebc116b6a195292c18ce9?/LP/")) { Borland.Delphi.Units.System.Delete(ref vVarLocalClassVariables.LUrlPath, 1, 4); }
else { Borland.Delphi.Units.System.Delete(ref vVarLocalClassVariables.LUrlPath, 1, 1); }
// Fetch consumes the leading segment of LUrlPath up to the delimiter and leaves the rest in
// LUrlPath. That segment, uppercased, becomes the command.
VCommand =
SysUtils.UpperCase(
SWStrings.Units.SWStrings.Fetch(
ref vVarLocalClassVariables.LUrlPath, "/", true, true)); // do not localize
// The three flags record whether the first segment equalled one of three interned literals. The
// Start branch and the invalid-session handler read them later to choose the string passed to
// Start.
VStart1 = VCommand ==
string.Intern("s.11fa94bb5f6ec6c783f5987e8b9f8099#Start");
VResizeCondition =
VCommand ==
string.Intern("s.e3c7a46cceefe983d26437c963bd796b#Resize");
VAjaxCondition = VCommand ==
string.Intern("s.a1c0dc38a1343a32fe86019a5c712fc3#Ajax");
// For any of those three prefixes, the real command is the following segment, consumed in the same
// way.
if (VStart1 || VResizeCondition || VAjaxCondition)
{
VCommand =
SysUtils.UpperCase(
SWStrings.Units.SWStrings.Fetch(
ref vVarLocalClassVariables.LUrlPath,
string.Intern(
"s.c81148a63369c4653be3ad5b48195b06/"), true, true));
}
// DoTemplateReference receives VCommand by reference and may rewrite it before it is mapped to a
// condition.
DoTemplateReference(Request, ref VCommand);
// iwGetWebCondition maps the command to a TCmdCondition and receives the whole record by
// reference. LAppID and LTrackID, which later branches read, are assigned in this method only in
// the cache branch, so otherwise they come through the helpers that take the record.
vVarLocalClassVariables.LCmdCondition = TIWServer.iwGetWebCondition(ref vVarLocalClassVariables,
VCommand);
// Processes the Web Command
if (vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdCallback &&
Borland.Delphi.Units.System.Pos(string.Intern("s.d5a7d1dcbdd672b29ceed05bce70cd4c?EXEC/"),
vVarLocalClassVariables.LUrlPath) > 0)
{
SWStrings.Units.SWStrings.Fetch(ref vVarLocalClassVariables.LUrlPath, "EXEC/", true, true);
}
// Cache requests always keep the whole remaining path as LFilePath, and file requests keep it only
// when sub-folders are allowed. File requests without sub-folders fall to the last branch and keep
// one segment. IsPathInsideFolder checks either form before anything is served.
if (((vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdFiles ||
vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdFilesNC) &&
IWGlobal.Units.IWGlobal.GServerController
.AllowSubFolders) ||
vVarLocalClassVariables.LCmdCondition ==
TCmdCondition.cmdCache)
{
vVarLocalClassVariables.LFilePath = vVarLocalClassVariables.LUrlPath;
}
else if (vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdCall ||
SysUtils.AnsiSameText(vVarLocalClassVariables.LUrlPath,
string.Intern("s.a79274abe340d6ff97af10c5f1daf9d1#1=Properties'")))
{
vVarLocalClassVariables.LCmdCondition = TCmdCondition.cmdCall;
vVarLocalClassVariables.LUrlPath = Request.Query;
if (Borland.Delphi.Units.System.Pos(string.Intern("s.e9fcf3e29b8bb1cfa16b6f3c61ada017?VT="),
vVarLocalClassVariables.LUrlPath) > 0)
{
SWStrings.Units.SWStrings.Fetch(ref vVarLocalClassVariables.LUrlPath,
string.Intern("s.f16df82a47e04c81d3aa1dd8b73805d1?VT="), true, true);
}
}
else
{
// All other conditions take only the next segment as the file path; the gfx, js and css branches
// use it as a resource name.
vVarLocalClassVariables.LFilePath = SWStrings.Units.SWStrings.Fetch(
ref vVarLocalClassVariables.LUrlPath,
string.Intern("s.3b64ace408854299969d2b56a01ed25f#/"), true, true);
}
// S identifies the client. It is the trimmed value of one named request field, or of a second
// field when the first is empty, or RemoteAddr when both are empty. FindWebApplication, Start and
// Exec all receive it.
S = SysUtils.Trim(
Request.GetFieldByName(string.Intern("s.255d45271fc6f6e02a060297402b47b2#REMOTE_HOST")));
if (string.IsNullOrEmpty(S))
{
S = SysUtils.Trim(Request.GetFieldByName(string.Intern("s.b458d6e451b8d41fd732f278fb09c712#FROM")));
if (string.IsNullOrEmpty(S))
{
S = Request.RemoteAddr;
}
}
TIWServer.iwLookForConverter(this, ref vVarLocalClassVariables);
// get webapplication
if (vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdReentry
|| vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdStop
|| vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdExec
|| vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdUpdate
|| vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdResize
|| vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdUpload
|| vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdCallback)
{
vVarLocalClassVariables.LWebApplication = IWServer.Units.IWServer.FindWebApplication(Response,
vVarLocalClassVariables.LAppID,
DetermineBrowser(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
Request.UserAgent), S);
}
// Whatever the switch does, a session still referenced afterwards is marked as accessed, unlocked
// and cleared here. The outer finally then finds null and does not unlock it a second time.
try
{
switch (vVarLocalClassVariables.LCmdCondition)
{
case TCmdCondition.cmdReentry:
vVarLocalClassVariables.LCacheIt = false;
// With authentication active and required before new sessions, a false result from iwRequiresLogin
// closes the connection before anything runs.
if (IWGlobal.Units.IWGlobal.GServerController.AuthActive()
&&
IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession &&
(!TIWServer.iwRequiresLogin(ref vVarLocalClassVariables, true)))
{
TIWServer.IWDoResponseClose(Response);
return;
}
try
{
// An out-of-range track ID makes the checked cast throw, and the catch treats it as 0. For
// example, "-1" parses to -1, overflows UInt32 and becomes 0; text that does not parse also gives
// 0.
VTrackID = checked((UInt32)SysUtils.StrToInt64Def(vVarLocalClassVariables.LTrackID,
0L));
}
catch (Exception)
{
VTrackID = 0u;
}
Exec(TIWServer.MetaTIWServer.Instance, ref vVarLocalClassVariables.LWebApplication, VTrackID,
vVarLocalClassVariables.LParams, S, Request, Response,
vVarLocalClassVariables.LCmdCondition);
// When login is not required before new sessions, the check runs only after Exec has written its
// output, and a false result returns before the log line.
if (!IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession
&& (!TIWServer.iwRequiresLogin(ref vVarLocalClassVariables, true)))
{
return;
}
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExecute,
vVarLocalClassVariables.LAppID));
break;
case TCmdCondition.cmdStart:
vVarLocalClassVariables.LCacheIt = false;
// With AuthBeforeNewSession set, a false iwRequiresLogin ends the request before Start creates any
// session.
if (IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession
&&
(!TIWServer.iwRequiresLogin(ref vVarLocalClassVariables,
true)))
{
return;
}
// For the three special prefixes, a fixed interned string is passed to Start in place of the
// request's user agent. All other requests pass Request.UserAgent.
if (VStart1)
{
VAppName = string.Intern("s.aa4ec0de7f32aabb9c40c24a8d143e0c#Mozilla/4.0 (compatible)");
}
else
if (VResizeCondition)
{
VAppName = string.Intern(
"s.89e3595d4ff86cd85d05d40ffedb5ad4#Mozilla/5.0 (X11; Linux i686; rv:17.0)");
}
else
if (VAjaxCondition)
{
VAppName = string.Intern(
"s.a7fd28b62c2e992178789e6a8df749df#Mozilla/5.0 (X11; U; Linux i686)");
}
else
{
VAppName = Request.UserAgent;
}
try
{
// Start fills LWebApplication and VParams. When it returns true and the active form supports
// IIWHTML40Form, a bootstrap page is written. When it returns true with another form, hidden-field
// tracking runs the application directly and the other tracking modes redirect to VParams. When it
// returns false, VParams becomes the body.
if (Start(TIWServer.MetaTIWServer.Instance, VAppName, S, vVarLocalClassVariables.LUser,
vVarLocalClassVariables.LPassword, out VParams, ref vVarLocalClassVariables.LWebApplication,
Request, Response))
{
if (!IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession
&& (!TIWServer.iwRequiresLogin(ref vVarLocalClassVariables,
true)))
{
return;
}
if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(
vVarLocalClassVariables.LWebApplication.ActiveForm,
typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
{
// The bootstrap page is built by appending fragments to Response.Content in order: the opening
// tag, a fallback for clients without scripting, a script block of client variables and the
// closing tag.
vVarLocalClassVariables.LCacheIt = false;
Response.CustomHeaders.set_Values(
string.Intern(
"s.6972e8a118c7b0e5215aaa2e20af9ac7#Last-Modified"),
DateTimeToInternetStr(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
SysUtils.Now(), true));
Response.Content = string.Intern(
"s.0d28d880d7fac915c17158f427205ff2#<HTML>\r\n<!-- Start of IntraWeb Client HTML -->\r\n");
// The fallback for clients without scripting is chosen in this order: a refresh to the configured
// URL, then a refresh to the configured file's location under FilesURL, then the RSNoJSSupport
// message.
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.URL))
{
Response.Content = string.Concat(Response.Content,
"s.55419f6f2790c635e202e9eb41c48912#<HEAD>\r\n<META HTTP-EQUIV=\"Refresh\" CONTENT=\"0; URL=\"",
IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.URL,
"s.5890ac47f44de3f4ad61f66cab0e258e#\">\r\n</HEAD>\r\n");
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.Filename))
{
Response.Content = string.Concat(Response.Content,
"s.4f3207beaf974420f898f85770c7e024#<HEAD>\r\n<META HTTP-EQUIV=\"Refresh\" CONTENT=\"0; URL=\"",
IWGlobal.Units.IWGlobal.GServerController.NoJavaScriptSupport.Location(
IWGlobal.Units.IWGlobal.GServerController.FilesURL),
"s.5890ac47f44de3f4ad61f66cab0e258e#\">\r\n</HEAD>\r\n");
}
else
{
Response.Content = string.Concat(Response.Content,
"s.754d1bfc5be3efe32176b19c4f90afbe#<CENTER><H2>",
IWResourceStrings.Units.IWResourceStrings.RSNoJSSupport,
"</H2></CENTER>");
}
Response.Content = string.Concat(Response.Content,
"s.40405ed72bb6fb14f1491842ce1a0a56#<SCRIPT LANGUAGE=\"JavaScript1.2\">\r\n<!--\r\n\t//Start: Don't cache the page\r\n\tvar DontCache = 0;\r\n\tvar TheDate = new Date(0);\r\n\tdocument.lastModified = TheDate.toUTCString();\r\n\t//End: Don't cache the page\r\n\tvar ServerVersion = \"s.62722963a2dfcb7cf42d1a72d730f73b#",
"s.c3c066a9560316ee002feca0e52ad762#\";\r\n\tvar AppTitle = \"s.62722963a2dfcb7cf42d1a72d730f73b#",
"s.5e75dd0133d459fa2a0de2eec645361d#\";\r\n",
string.Intern("s.a42b29001e9bc0c6019c9cd0fc2103cb#wait.html"));
Response.Content = string.Concat(Response.Content,
"\tvar ExecCmd = \"",
"s.5c9f190d8cb182d65ede43f633e6e06f#\";\t\r\n\tvar CallbackCmd = \"",
string.Intern("s.3d509aa0b851cfb4ed51f500c976cb81#IWCallBack"),
"s.5c9f190d8cb182d65ede43f633e6e06f#\";\t\r\n\t//initAuthLogin(\"",
"s.e327a6c11cd5fd62889716ebebc14c48#\",\"",
"s.64538e8d1c4f0575ad285ab743a1722e#\");\r\n");
// The URL opened by the client script depends on the session tracking method. URL tracking puts
// ExecVerb and AppID in the path, cookie tracking uses an open-window path that adds a window
// prefix and the query when ExecVerb is numeric, and hidden tracking uses a redirect path. Any
// other method leaves VURL unset, which concatenates as empty.
switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
{
case IWServerControllerBase.TIWSessionTrackingMethod.tmURL:
VURL = string.Concat(vVarLocalClassVariables.LWebApplication.AppURLBase,
string.Intern("s.f9bc0c3bc85142215d2ca6d07be4008b#/!"),
vVarLocalClassVariables.LExecVerb,
string.Intern("s.d809d743625a94199cdc7e333f6cfabd#/"),
vVarLocalClassVariables.LWebApplication.AppID);
break;
case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
if (StringIsNumber(vVarLocalClassVariables.LExecVerb))
{
VURL = string.Concat(vVarLocalClassVariables.LWebApplication.AppURLBase,
string.Intern(
"s.826a4a0ee138941421dd1bba09c4cb75#/OpenWindow/Window_"),
vVarLocalClassVariables.LExecVerb,
SWSystem.Units.SWSystem.iif(Request.Query,
string.Concat("?", Request.Query), ""));
}
else
{
VURL = string.Concat(vVarLocalClassVariables.LWebApplication.AppURLBase,
string.Intern(
"s.acc1f1cbbcfe98dbfae38a88ef3giege0#/OpenWindow/"),
vVarLocalClassVariables.LExecVerb);
}
break;
case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
VURL = string.Concat(vVarLocalClassVariables.LWebApplication.AppURLBase,
string.Intern("s.c5c91bb5a9226dabc3cca848b412aa94#/!Redirect/"),
vVarLocalClassVariables.LExecVerb);
break;
}
Response.Content = string.Concat(Response.Content,
string.Intern(
"s.4dc1cab0c9b82a79704103ebbc011ac4#OpenWindowWebAppURLAndPath = \""),
VURL,
"s.5e75dd0133d459fa2a0de2eec645361d#\";\r\n\t//refreshTimeOut = ",
"s.c9345b3ecafefe239244bec7c554b877#;\r\n");
Response.Content = string.Concat(Response.Content,
string.Intern(
"s.8a0d5da29dd32a5122c9ccf7316c5daa#\tvar Etag = \"20125212000000\";\r\n\tvar DefaultPercentX = "),
"s.d1efaea84b9fcfc714649527e256e6bd#;\r\n\tvar DefaultPercentY = ",
"s.c09b43d55c711e89d5d2c65a9f22ffda#;\r\n\tvar AppID = \"",
vVarLocalClassVariables.LWebApplication.AppID,
string.Intern("s.7ba28491a954c2dde2dfd00f55306104#\";\r\n"));
Response.Content = string.Concat(Response.Content, "\tvar TrackID = ",
SysUtils.IntToStr(
vVarLocalClassVariables.LWebApplication.TrackID),
"s.c9345b3ecafefe239244bec7c554b877#;\r\n\t-->\r\n</SCRIPT>\r\n");
Response.Content = string.Concat(Response.Content,
string.Intern(
"s.777e9bd63d3b9a9038c5fd1d706134dd#<!-- End of IntraWeb Client HTML --> \r\n</HTML>\r\n"));
// Only cookie tracking adds the session cookie header to the bootstrap page.
switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
{
case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
iwAddCookieHeader(this, ref vVarLocalClassVariables,
vVarLocalClassVariables.LWebApplication);
break;
}
}
else
if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod ==
IWServerControllerBase.TIWSessionTrackingMethod.tmHidden)
{
vVarLocalClassVariables.LCacheIt = false;
for (I = 0; I <= vVarLocalClassVariables.LWebApplication.RunParams.Count - 1;
I++)
{
if (!string.IsNullOrEmpty(
vVarLocalClassVariables.LParams.get_Values(
vVarLocalClassVariables.LWebApplication.RunParams.get_Names(I))))
{
vVarLocalClassVariables.LParams.set_Values(
vVarLocalClassVariables.LWebApplication.RunParams.get_Names(I), "");
}
}
Exec(TIWServer.MetaTIWServer.Instance, ref vVarLocalClassVariables.LWebApplication, 0u,
vVarLocalClassVariables.LParams, S, Request, Response,
vVarLocalClassVariables.LCmdCondition);
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExecute,
vVarLocalClassVariables.LWebApplication.AppID));
}
else
{
// Other tracking methods get the cookie header and a redirect to the VParams returned by Start.
iwAddCookieHeader(this, ref vVarLocalClassVariables,
vVarLocalClassVariables.LWebApplication);
IWServer.Units.IWServer.IWDoRedirect(VParams, Response);
}
}
else
{
// When Start returns false, its VParams output is sent as the body, still with the cookie header.
iwAddCookieHeader(this, ref vVarLocalClassVariables,
vVarLocalClassVariables.LWebApplication);
Response.Content = VParams;
}
Log(string.Concat(
SysUtils.FormatDateTime(string.Intern("s.e87fbc8885661c561f19dd6f53f3f10b#t"),
SysUtils.Now()), IWResourceStrings.Units.IWResourceStrings.RSLogNewSession,
vVarLocalClassVariables.LWebApplication.AppID));
}
finally
{
// The new session is released here rather than in the switch-level finally, so its lock never
// outlives this branch.
if (vVarLocalClassVariables.LWebApplication != null)
{
vVarLocalClassVariables.LWebApplication.MarkAccess();
vVarLocalClassVariables.LWebApplication.Unlock();
vVarLocalClassVariables.LWebApplication = null;
}
}
break;
case TCmdCondition.cmdStop:
vVarLocalClassVariables.LCacheIt = false;
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExplicitStop,
vVarLocalClassVariables.LAppID));
// A stop requires credentials; when iwLookForAuthCredentials leaves LAuthenticated false, the
// connection is closed and nothing is terminated.
iwLookForAuthCredentials(ref vVarLocalClassVariables);
if (vVarLocalClassVariables.LAuthenticated)
{
if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod ==
IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
{
// For cookie tracking, a cookie is added whose name is a fixed prefix plus AppName with a literal
// removed and whose value is AppID, a dash and TrackID, scoped to AppURLBase.
VCookie = Response.Cookies.Add();
VCookie.Name = string.Concat("IntraWeb_",
SysUtils.StringReplace(IWGlobal.Units.IWGlobal.GServerController.AppName,
string.Intern("s.a8b26b6b3bce75cd8bd11ed8e9ee6654#"), "",
TReplaceFlags.rfReplaceAll));
VCookie.Value = string.Concat(vVarLocalClassVariables.LWebApplication.AppID,
string.Intern("s.33492f2d370a001f83752d0bf69530b8#-"),
SysUtils.IntToStr(
vVarLocalClassVariables.LWebApplication.TrackID));
VCookie.Path = vVarLocalClassVariables.LWebApplication.AppURLBase;
VCookie.Expires = (Borland.Delphi.TDateTime)(SysUtils.Now()
+ (TimeZoneBias(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer) - 1000d)
+ 2d);
}
if (!string.IsNullOrEmpty(vVarLocalClassVariables.LUrlPath))
{
// A non-empty remainder becomes a script redirect. The script's form depends on whether the
// remainder begins with a literal, compared here without regard to case, unlike the exact
// comparison used when the path was parsed.
if (SysUtils.AnsiSameText(
Borland.Delphi.Units.System.Copy(vVarLocalClassVariables.LUrlPath, 1, 4),
string.Intern("s.8d83f2337497d103ec95d7af4179a294#/LP/")))
{
IWServer.Units.IWServer.IWDoRedirect(
string.Concat(
string.Intern("s.9ba8ce91aa9cdccce80b1c2e9e9c9931#<SCRIPT>\r\nDoMasterRedirect(\""),
vVarLocalClassVariables.LUrlPath), Response);
}
else
{
IWServer.Units.IWServer.IWDoRedirect(
string.Concat(string.Intern(
"s.2ec4abf50e768fdb18ecee7efa032cb5#<SCRIPT>\r\nwindow.location.href=\""),
vVarLocalClassVariables.LUrlPath), Response);
}
}
// The reference is cleared before Terminate, so neither finally block marks or unlocks a
// terminated session. The thread variable is cleared as well.
vVarLocalClassVariables.LWebApplication = null;
IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(null);
IWApplication.Units.IWApplication.GSessions.Terminate(
vVarLocalClassVariables.LAppID);
}
else
{
TIWServer.IWDoResponseClose(Response);
return;
}
break;
case TCmdCondition.cmdExec:
// This parse has no local catch, unlike the reentry, update and upload branches, so an
// out-of-range track ID reaches the general handler. Any track ID above zero makes the response
// cacheable.
VTrackID = checked((UInt32)SysUtils.StrToInt64Def(vVarLocalClassVariables.LTrackID, 0L));
vVarLocalClassVariables.LCacheIt = VTrackID > 0;
if (VTrackID == 0)
{
if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(
vVarLocalClassVariables.LWebApplication.ActiveForm,
typeof(IWHTML40Interfaces.IIWHTML40Form).TypeHandle))
{
ServeFormResizeCommand(
vVarLocalClassVariables.LWebApplication, VTrackID, Request,
Response, vVarLocalClassVariables.LParams, S);
}
// This notice needs an evaluation license, a non-empty value for a named parameter, URL tracking
// and Random(10) returning 1. Random(10) yields 0 to 9, so the notice appears on one qualifying
// request in ten. It replaces the response and returns, skipping both the credential check and
// Exec.
if (IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval
&& !string.IsNullOrEmpty(
vVarLocalClassVariables.LParams.get_Values(
string.Intern("s.004e4904f4e108c0452de169df7a74ef#DoneWarning")))
&& Borland.Delphi.Units.System.Random(10) == 1 &&
IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod ==
IWServerControllerBase.TIWSessionTrackingMethod.tmURL)
{
Response.Content = string.Concat(
"<BODY>\r\nThis application was built using an evaluation edition of \r\n<A HREF=\"http://www.torrerix.com\">VCL for the Web</A>.\r\n<P><A HREF=\"",
Request.ScriptName, string.Intern("s.3eca04232b3023cfab4c1df4c2fe34c9#\">"),
IWGlobal.Units.IWGlobal.GServerController.ExecCmd,
string.Intern(
"s.47b777386f1cbc91eab975c02c96bf25#/!Exec/CloseWarning/"),
vVarLocalClassVariables.LWebApplication.AppID,
"\">Continue</A></P>",
string.Intern(
"s.3e697a2faf3fdfb374ce2d28c259eac4#\r\n</BODY>\r\n</HTML>\r\n"));
return;
}
}
iwLookForAuthCredentials(ref vVarLocalClassVariables);
if (vVarLocalClassVariables.LAuthenticated)
{
Exec(TIWServer.MetaTIWServer.Instance, ref vVarLocalClassVariables.LWebApplication, VTrackID,
vVarLocalClassVariables.LParams, S, Request, Response,
vVarLocalClassVariables.LCmdCondition);
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExecute,
vVarLocalClassVariables.LAppID));
}
else
{
TIWServer.IWDoResponseClose(Response);
return;
}
break;
case TCmdCondition.cmdFiles:
case TCmdCondition.cmdFilesNC:
if (IWGlobal.Units.IWGlobal.GServerController.get_OnFileAccess() != null)
{
// Credentials are read again here so the file-access event receives the user and password.
// VNoRedirect starts false, so the event must set it to true or the request gets a 403 and
// returns.
Login(Request, ref vVarLocalClassVariables.LUser, ref vVarLocalClassVariables.LPassword);
IWGlobal.Units.IWGlobal.GServerController.get_OnFileAccess().Invoke(Request, vVarLocalClassVariables.LUser
, vVarLocalClassVariables.LPassword, vVarLocalClassVariables.LFilePath, ref VNoRedirect);
if (!VNoRedirect)
{
Response.Content = IWResourceStrings.Units.IWResourceStrings.RSPermissionDEnied;
Response.StatusCode = 403;
return;
}
}
// Files served through cmdFiles are cacheable, while cmdFilesNC never is.
vVarLocalClassVariables.LCacheIt =
(vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdFiles);
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExternalFile,
vVarLocalClassVariables.LFilePath));
// This check rejects paths that resolve outside FilesDir, for example through parent-folder
// segments, with a 403 before anything is read.
if (!IsPathInsideFolder(IWGlobal.Units.IWGlobal.GServerController.FilesDir,
vVarLocalClassVariables.LFilePath))
{
vVarLocalClassVariables.LCacheIt = false;
Response.Content = IWResourceStrings.Units.IWResourceStrings.RSPermissionDEnied;
Response.StatusCode = 403;
break;
}
ServeFile(TIWServer.MetaTIWServer.Instance, Request, Response,
string.Concat(IWGlobal.Units.IWGlobal.GServerController.FilesDir,
vVarLocalClassVariables.LFilePath), false);
// Any status other than 200 from ServeFile turns caching off.
if (Response.StatusCode == 200)
{
break;
}
else
{
vVarLocalClassVariables.LCacheIt = false;
break;
}
case TCmdCondition.cmdUpdate:
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogUpdateCommand,
vVarLocalClassVariables.LAppID));
try
{
// As in re-entry, an out-of-range track ID is caught and becomes 0.
VTrackID = checked((UInt32)SysUtils.StrToInt64Def(vVarLocalClassVariables.LTrackID, 0L));
}
catch (Exception)
{
VTrackID = 0u;
}
Exec(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
ref vVarLocalClassVariables.LWebApplication, VTrackID,
vVarLocalClassVariables.LParams, S, Request, Response,
vVarLocalClassVariables.LCmdCondition);
break;
case TCmdCondition.cmdCache:
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogCacheFile,
vVarLocalClassVariables.LFilePath));
// When the first segment of the cache path, lowercased, equals a literal, the next segment is
// taken as an application ID. That session is looked up only to be marked as accessed and unlocked
// at once.
vVarLocalClassVariables.LAppID = vVarLocalClassVariables.LFilePath;
if (SysUtils.LowerCase(
SWStrings.Units.SWStrings.Fetch(ref vVarLocalClassVariables.LAppID,
string.Intern("s.797abcac57b9579cd9268dd66572ec33#/"), true, true)) ==
string.Intern("s.6eec70f116b3f6e7706af49103d07493#web"))
{
vVarLocalClassVariables.LAppID =
SWStrings.Units.SWStrings.Fetch(ref vVarLocalClassVariables.LAppID,
string.Intern("s.b33dd6008f596dc111a47e9500a99c9b#/"), true, true);
vVarLocalClassVariables.LWebApplication = IWServer.Units.IWServer.FindWebApplication(Response,
vVarLocalClassVariables.LAppID,
DetermineBrowser(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
Request.UserAgent), S);
if (vVarLocalClassVariables.LWebApplication != null)
{
vVarLocalClassVariables.LWebApplication.MarkAccess();
vVarLocalClassVariables.LWebApplication.Unlock();
vVarLocalClassVariables.LWebApplication = null;
}
}
if (!IsPathInsideFolder(IWGlobal.Units.IWGlobal.GServerController.CacheDir,
vVarLocalClassVariables.LFilePath))
{
vVarLocalClassVariables.LCacheIt = false;
Response.Content = IWResourceStrings.Units.IWResourceStrings.RSPermissionDEnied;
Response.StatusCode = 403;
break;
}
// The flag is first set from whether the path contains a literal. After serving, a non-200 status
// clears it and a 200 replaces it with whether LastModified is positive.
vVarLocalClassVariables.LCacheIt =
(SysUtils.AnsiPos(string.Intern("s.61f8c477a8f86cd1cb57a7b46a9419a9#wait.html"),
vVarLocalClassVariables.LFilePath) > 0);
ServeFile(TIWServer.MetaTIWServer.Instance, Request, Response,
string.Concat(IWGlobal.Units.IWGlobal.GServerController.CacheDir,
vVarLocalClassVariables.LFilePath), true);
if (Response.StatusCode != 200)
{
vVarLocalClassVariables.LCacheIt = false;
break;
}
else
{
vVarLocalClassVariables.LCacheIt = Response.LastModified >
(Borland.Delphi.TDateTime)0;
break;
}
case TCmdCondition.cmdGfx:
// 1.1574074074074073e-05 is 1/86400 of a day, one second in TDateTime units. The resource is sent
// only when the server started more than a second after the client's If-Modified-Since date;
// otherwise the response is a 304 with caching off. A start at 10:00:05 against 10:00:00 differs
// by 5 s, so the resource is sent.
if (IWGlobal.Units.IWGlobal.GServerController.StartDateTime -
IWServer.Units.IWServer.GetIfModifiedSince(Request) > 1.1574074074074073e-05)
{
// The resource name is a prefix plus the path remainder after a literal, with every slash replaced
// by an underscore.
Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream(
string.Concat(string.Intern("s.11d6b7489099401142d5f7d25dc87810#IW_GFX_"),
SysUtils.StringReplace(
SWStrings.Units.SWStrings.Fetch(ref vVarLocalClassVariables.LFilePath,
string.Intern(
"s.7b84be90d0d1013daa3684bae7d068a1#IW_GFX_"), true, true),
string.Intern("s.931e4292060879e8a65f6a52fd089ada#/"),
string.Intern("s.2774ee142d4ac374355b8d6462d49041#_"),
TReplaceFlags.rfReplaceAll)));
Response.ContentType = IWUtils.Units.IWUtils.GetContentType(
SysUtils.ExtractFileExt(Request.PathInfo));
// LastModified is set to the server start time, so the client's next If-Modified-Since compares
// against the same instant.
Response.LastModified = IWGlobal.Units.IWGlobal.GServerController.StartDateTime;
}
else
{
vVarLocalClassVariables.LCacheIt = false;
Response.StatusCode = 304;
Response.ReasonString =
string.Intern("s.c83009c74fcf2f413b6d637f9e9ad257#Request Not Modified");
}
VCheckVerb = string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogInternalGraphic,
" + ", SysUtils.IntToStr(Response.StatusCode), " ",
vVarLocalClassVariables.LFilePath);
Log(VCheckVerb);
break;
case TCmdCondition.cmdJs:
// VCheckVerb keeps the full path for the log line. LFilePath is cut before the first occurrence of
// a fixed marker, and the part before the first dash names the resource. When the marker is
// absent, AnsiPos returns 0 and the Copy length of -1 yields an empty path.
VCheckVerb = vVarLocalClassVariables.LFilePath;
vVarLocalClassVariables.LFilePath = Borland.Delphi.Units.System.Copy(
vVarLocalClassVariables.LFilePath, 1,
SysUtils.AnsiPos("9.0.42",
vVarLocalClassVariables.LFilePath) - 1);
if (IWGlobal.Units.IWGlobal.GServerController.StartDateTime -
IWServer.Units.IWServer.GetIfModifiedSince(Request) > 1.1574074074074073e-05)
{
Response.ContentStream =
IWServer.Units.IWServer.GIWServer.ResourceAsStream(
string.Concat(string.Intern("s.085d02130104cc5a12e61d939595aec3#IW_JS_"),
SWStrings.Units.SWStrings.Fetch(
ref vVarLocalClassVariables.LFilePath,
string.Intern("s.a58d1a43274a8d59b8be39c3df40cdd4#-"), true, true)));
Response.ContentType = IWUtils.Units.IWUtils.GetContentType(".js");
Response.LastModified = IWGlobal.Units.IWGlobal.GServerController.StartDateTime;
}
else
{
vVarLocalClassVariables.LCacheIt = false;
Response.StatusCode = 304;
Response.ReasonString =
string.Intern("s.8de11233a094b10cdba283be40c74da4#Request Not Modified");
}
VCheckVerb = string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogJavaScript,
" + ", SysUtils.IntToStr(Response.StatusCode), " ", VCheckVerb);
Log(VCheckVerb);
break;
case TCmdCondition.cmdFavIcon:
// A favicon.ico in FilesDir takes precedence, and the built-in resource is used when that file
// does not exist.
Response.ContentType = IWUtils.Units.IWUtils.GetContentType(".ico");
if (SysUtils.FileExists(
string.Concat(IWGlobal.Units.IWGlobal.GServerController.FilesDir,
"favicon.ico")))
{
ServeFile(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
Request, Response,
string.Concat(IWGlobal.Units.IWGlobal.GServerController.FilesDir,
"favicon.ico"), false);
}
else
{
Response.ContentStream =
IWServer.Units.IWServer.GIWServer.ResourceAsStream(
string.Intern("s.99cd59f00a350a007327760fa18c8da2#IW_FavIcon"));
}
break;
case TCmdCondition.cmdResize:
vVarLocalClassVariables.LCacheIt = false;
// Here the track ID is parsed with StrToIntDef and there is no local catch, so a negative value
// overflows the checked cast and reaches the general handler.
ServeFormResizeCommand(vVarLocalClassVariables.LWebApplication,
checked((UInt32)SysUtils.StrToIntDef(vVarLocalClassVariables.LTrackID, 0)), Request, Response,
vVarLocalClassVariables.LParams, S);
break;
case TCmdCondition.cmdUpload:
vVarLocalClassVariables.LCacheIt = false;
// Uploads run only with credentials; otherwise the connection is closed and the request returns.
iwLookForAuthCredentials(ref vVarLocalClassVariables);
if (vVarLocalClassVariables.LAuthenticated)
{
try
{
VTrackID = checked((UInt32)SysUtils.StrToInt64Def(vVarLocalClassVariables.LTrackID,
0L));
}
catch (Exception)
{
VTrackID = 0u;
}
Exec(TIWServer.MetaTIWServer.Instance, ref vVarLocalClassVariables.LWebApplication, VTrackID,
vVarLocalClassVariables.LParams, S, Request, Response,
vVarLocalClassVariables.LCmdCondition);
break;
}
else
{
TIWServer.IWDoResponseClose(Response);
return;
}
case TCmdCondition.cmdCSS:
VCheckVerb = vVarLocalClassVariables.LFilePath;
vVarLocalClassVariables.LFilePath = Borland.Delphi.Units.System.Copy(
vVarLocalClassVariables.LFilePath, 1,
SysUtils.AnsiPos("9.0.42",
vVarLocalClassVariables.LFilePath) - 1);
if (IWGlobal.Units.IWGlobal.GServerController.StartDateTime -
IWServer.Units.IWServer.GetIfModifiedSince(Request) > 1.1574074074074073e-05)
{
Response.ContentStream = IWServer.Units.IWServer.GIWServer.ResourceAsStream(
string.Concat("IW_CSS_",
SWStrings.Units.SWStrings.Fetch(
ref vVarLocalClassVariables.LFilePath,
string.Intern("s.99146c0b5f84f7e079d71574b964c858#-"), true, true)));
Response.ContentType = IWUtils.Units.IWUtils.GetContentType(".css");
Response.LastModified = IWGlobal.Units.IWGlobal.GServerController.StartDateTime;
}
else
{
vVarLocalClassVariables.LCacheIt = false;
Response.StatusCode = 304;
Response.ReasonString =
string.Intern("s.1d07bfbdda8cc758fa5b846d87c2a31e#Request Not Modified");
}
VCheckVerb =
string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogCSSRequest, " + ",
SysUtils.IntToStr(Response.StatusCode), " ", VCheckVerb);
Log(VCheckVerb);
break;
case TCmdCondition.cmdPing:
vVarLocalClassVariables.LCacheIt = false;
//we dont want to be logging heart beats
break;
case TCmdCondition.cmdCallback:
VTrackID = checked((UInt32)SysUtils.StrToInt64Def(vVarLocalClassVariables.LTrackID, 0L));
vVarLocalClassVariables.LCacheIt = false;
// In library builds a POST keeps only the body fields in LParams, so the query fields are appended
// before Exec to pass both sets.
if (Borland.Delphi.Units.System.IsLibrary()
&& Request.MethodType == TMethodType.mtPost)
{
vVarLocalClassVariables.LParams.AddStrings(Request.QueryFields);
}
Exec(TIWServer.MetaTIWServer.Instance, ref vVarLocalClassVariables.LWebApplication, VTrackID,
vVarLocalClassVariables.LParams, S, Request, Response,
vVarLocalClassVariables.LCmdCondition);
break;
case TCmdCondition.cmdUnknown:
case TCmdCondition.cmdCall:
default:
// For unrecognised commands, OnInvalidCommand takes priority, then a redirect to
// InvalidCommandURL. Failing both, an exception is raised, and the general handler at the end of
// the method reports it.
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogUnrecognizedCommand,
VCommand, ", app:",
vVarLocalClassVariables.LAppID));
if (IWGlobal.Units.IWGlobal.GServerController.get_OnInvalidCommand() != null)
{
IWGlobal.Units.IWGlobal.GServerController.DoInvalidCommand(Request, Response,
string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogUnrecognizedCommand,
VCommand, ", app:",
vVarLocalClassVariables.LAppID));
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.InvalidCommandURL))
{
IWServer.Units.IWServer.IWDoRedirect(IWGlobal.Units.IWGlobal.GServerController.InvalidCommandURL,
Response);
}
else
{
InException.EInException.Toss(IWException.EIWException.MetaEIWException.Instance,
string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogUnrecognizedCommand,
VCommand, ", app:",
vVarLocalClassVariables.LAppID));
}
break;
}
}
finally
{
if (vVarLocalClassVariables.LWebApplication != null)
{
vVarLocalClassVariables.LWebApplication.MarkAccess();
vVarLocalClassVariables.LWebApplication.Unlock();
vVarLocalClassVariables.LWebApplication = null;
}
}
}
catch (ENoCookieSupportException E)
{
// The no-cookie settings are tried in order: a redirect URL, then a file served in place (with
// caching off on a non-200 status), then an error page with any content stream cleared.
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.NoCookieSupport.URL))
{
Response.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.NoCookieSupport.URL);
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.NoCookieSupport.Filename))
{
VCheckVerb = IWGlobal.Units.IWGlobal.GServerController.NoCookieSupport.QualifiedPath();
ServeFile(TIWServer.MetaTIWServer.Instance, Request, Response, VCheckVerb, false);
if (Response.StatusCode != 200)
{
vVarLocalClassVariables.LCacheIt = false;
}
}
else
{
Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, Request, E);
Response.ContentStream = null;
}
}
catch (EUnknownBrowserException E)
{
// The unknown-browser settings are handled like the no-cookie ones, except that a configured file
// is reached by redirecting to its location rather than served in place.
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowser.URL))
{
Response.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowser.URL);
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowser.Filename))
{
Response.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.UnknownBrowser.Location(
IWGlobal.Units.IWGlobal.GServerController.FilesURL));
}
else
{
Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, Request, E);
Response.ContentStream = null;
}
}
catch (IWApplication.EInvalidSession E)
{
// For re-entry with AutoCreateSession, an authenticated client gets a fresh session from Start, a
// cookie header and an Exec with track ID 0. Failing that, the client gets an error page, or a
// closed connection when not authenticated. Without AutoCreateSession, the options are the
// invalid-session URL, then the file, then iwInformInvalidSession.
if (vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdReentry)
{
if (IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.AutoCreateSession)
{
if (VStart1)
{
VAppName = string.Intern(
"s.c6a7c980ab043ceccdde597c4e23691d#Mozilla/4.0 (compatible)");
}
else
if (VResizeCondition)
{
VAppName = string.Intern(
"s.7ffe4fe0af83cf46ed01585e14ba7415#Mozilla/5.0 (X11; Linux i686; rv:17.0)");
}
else
if (VAjaxCondition)
{
VAppName = string.Intern(
"s.642149af094c5fbc82baa740e2a50803#Mozilla/5.0 (X11; U; Linux i686)");
}
else
{
VAppName = Request.UserAgent;
}
if (vVarLocalClassVariables.LAuthenticated)
{
try
{
if (Start(TIWServer.MetaTIWServer.Instance, VAppName, S, vVarLocalClassVariables.LUser,
vVarLocalClassVariables.LPassword, out VParams, ref vVarLocalClassVariables.LWebApplication,
Request, Response))
{
iwAddCookieHeader(this, ref vVarLocalClassVariables,
vVarLocalClassVariables.LWebApplication);
if (IWGlobal.Units.IWGlobal.GServerController.AuthActive()
&& (!IWGlobal.Units.IWGlobal.GServerController.AuthBeforeNewSession)
&&
(!TIWServer.iwRequiresLogin(ref vVarLocalClassVariables,
false)))
{
return;
}
Exec(TIWServer.MetaTIWServer.Instance, ref vVarLocalClassVariables.LWebApplication, 0u,
vVarLocalClassVariables.LParams, S, Request, Response,
vVarLocalClassVariables.LCmdCondition);
if (vVarLocalClassVariables.LWebApplication != null)
{
Log(string.Concat(IWResourceStrings.Units.IWResourceStrings.RSLogExecute,
vVarLocalClassVariables.LWebApplication.AppID));
}
}
else
{
Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, Request,
IWResourceStrings.Units.IWResourceStrings.RSErrorCreatingSession);
}
}
finally
{
if (vVarLocalClassVariables.LWebApplication != null)
{
vVarLocalClassVariables.LWebApplication.MarkAccess();
vVarLocalClassVariables.LWebApplication.Unlock();
vVarLocalClassVariables.LWebApplication = null;
}
}
}
else
{
TIWServer.IWDoResponseClose(Response);
return;
}
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.InvalidSession.URL))
{
Response.Content = RedirectAsPartial(
Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.InvalidSession.URL);
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.InvalidSession.Filename))
{
VCheckVerb = IWGlobal.Units.IWGlobal.GServerController.ReEntryOptions.InvalidSession
.QualifiedPath();
ServeFile(TIWServer.MetaTIWServer.Instance, Request, Response, VCheckVerb, false);
if (Response.StatusCode != 200)
{
vVarLocalClassVariables.LCacheIt = false;
}
}
else
{
iwInformInvalidSession(ref vVarLocalClassVariables, E);
}
}
else
if (vVarLocalClassVariables.LCmdCondition == TCmdCondition.cmdCallback)
{
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.URL))
{
Response.Content =
"<response><execute><literal>window.location.href=\"" +
IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.URL +
"\"</literal></execute></response>";
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.Filename))
{
Response.Content = string.Concat(
"<response><execute><literal>window.location.href=\"",
IWApplication.TIWApplication.FullApplicationURL(IWApplication.TIWApplication.MetaTIWApplication.Instance, Request),
IWGlobal.Units.IWGlobal.GServerController.FilesURL,
SysUtils.ExtractFileName(
IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.Filename),
"\"</literal></execute></response>");
}
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.URL))
{
// For other commands, a session timeout leads to a partial redirect to the timeout URL, then the
// timeout file, then iwInformSessionTimeout.
Response.Content = RedirectAsPartial(
Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.URL);
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.Filename))
{
VCheckVerb = IWGlobal.Units.IWGlobal.GServerController.SessionTimeoutURL.QualifiedPath();
ServeFile(TIWServer.MetaTIWServer.Instance, Request, Response, VCheckVerb, false);
if (Response.StatusCode != 200)
{
vVarLocalClassVariables.LCacheIt = false;
}
}
else
{
iwInformSessionTimeout(ref vVarLocalClassVariables, E);
}
}
catch (EDeviceNotSupported E)
{
// The unsupported-device settings follow the same order: a redirect URL, then a file served in
// place, then an error page.
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.DeviceNotSupported.URL))
{
Response.SendRedirect(IWGlobal.Units.IWGlobal.GServerController.DeviceNotSupported.URL);
}
else
if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.DeviceNotSupported.Filename))
{
VCheckVerb = IWGlobal.Units.IWGlobal.GServerController.DeviceNotSupported.QualifiedPath();
ServeFile(TIWServer.MetaTIWServer.Instance, Request, Response, VCheckVerb, false);
if (Response.StatusCode != 200)
{
vVarLocalClassVariables.LCacheIt = false;
}
}
else
{
Response.Content = ServeError(TIWServer.MetaTIWServer.Instance, Request, E);
Response.ContentStream = null;
}
}
catch (System.Threading.ThreadAbortException)
{
// Ignore
}
catch (Exception E)
{
// DoException raises OnException and reports through VExceptionHandled. iwInformInvalidSession
// runs unless DoException returned true and the event marked the exception as handled.
VExceptionHandled = false;
// Called as event with OnException if it is assigned
if (IWGlobal.Units.IWGlobal.GServerController.DoException(vVarLocalClassVariables.LWebApplication, E,
ref VExceptionHandled))
{
// if it is handled already then it should not be displayed
if (!VExceptionHandled)
{
iwInformInvalidSession(ref vVarLocalClassVariables, E);
}
}
else
{
iwInformInvalidSession(ref vVarLocalClassVariables, E);
}
}
// This header block runs after normal completion of the switch and after any handled exception,
// but not after the early returns above.
VEnd = SysUtils.Now();
if (!vVarLocalClassVariables.LCacheIt)
{
// A LastModified of -1 keeps the Last-Modified check below from writing a header for non-cacheable
// responses.
Response.LastModified = (Borland.Delphi.TDateTime)(-1);
}
if (vVarLocalClassVariables.LCacheIt)
{
// Multiplying by 1440 turns days into minutes, CacheExpiry is added in minutes, and dividing by
// 1440 turns the sum back into days. With CacheExpiry 60, the expiry is one hour after VEnd.
VExpiry = (Borland.Delphi.TDateTime)(VEnd * 1440d
+ IWGlobal.Units.IWGlobal.GServerController.CacheExpiry);
VExpiry = (Borland.Delphi.TDateTime)(VExpiry / 1440d);
}
else
{
if (Borland.Delphi.Units.System.IsLibrary())
{
if (!SysUtils.AnsiSameText(Request.GetFieldByName(
string.Intern("s.57273f9aaddacf9ecca3f4aa5987a433#IW_Expires"))
, string.Intern("s.7102349a00646a193e0a335abfdea76c#Yes")))
Response.CustomHeaders.set_Values(
string.Intern("s.1a9e0d4e62cf5b49ec7db6525b7420b5#Cache-Control"),
string.Intern("s.0bcbf2c7970546ff8c5bdb3606ef7cf4#no-cache, no-store"));
}
else
{
Response.CustomHeaders.set_Values(
string.Intern("s.ffa0495d245c7f112f79186b34f492e8#Pragma"),
string.Intern("s.cef6d9480eaa0974586647ecad2f42e1#no-cache"));
}
VExpiry = (Borland.Delphi.TDateTime)(VEnd - 1d);//ago
}
// An Expires header is written only for a future expiry when none is set yet; an expiry in the
// past blanks it.
if (VExpiry >= VEnd && string.IsNullOrEmpty(
Response.CustomHeaders.get_Values(string.Intern("s.122c75e543c768d0fa5ec3d553dbfc09#Expires"))))
{
Response.CustomHeaders.set_Values(string.Intern("s.1a3119b36fcebca1a4b59388d53cce92#Expires"),
DateTimeToInternetStr(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
VExpiry, true));
}
else
if (VExpiry < VEnd)
{
Response.CustomHeaders.set_Values(
string.Intern("s.899f2ef25684d4ae6c3bfd73d2231630#Expires"), "");
}
// LastModified is copied into the custom headers as an internet date and then reset to -1, so the
// value is sent only through the custom header.
if (Response.LastModified > (Borland.Delphi.TDateTime)0)
{
Response.CustomHeaders.set_Values(
string.Intern("s.dab04ed3fb9258ca7dd7e66e42df88a2#Last-Modified"),
DateTimeToInternetStr(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWServer.MetaTIWServer,
Response.LastModified, true));
Response.LastModified = (Borland.Delphi.TDateTime)(-1);
}
if (Response.ContentStream != null)
{
// The stream is rewound and its size becomes ContentLength; the checked cast throws for streams
// larger than Int32.MaxValue bytes.
Response.ContentStream.Position = 0;
Response.ContentLength = checked((System.Int32)Response.ContentStream.Size);
}
}
finally
{
// This finally runs on every exit, early returns included. It clears the thread's session variable
// and unlocks any session still referenced; branches that already released their session set the
// reference to null first.
IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(null);
if (vVarLocalClassVariables.LWebApplication != null)
{
vVarLocalClassVariables.LWebApplication.MarkAccess();
vVarLocalClassVariables.LWebApplication.Unlock();
}
}
}
/// <summary>
/// Returns true only when ABaseDir followed by ARelativePath resolves inside ABaseDir. For example,
/// with base C:\web\files\, "a.txt" resolves to C:\web\files\a.txt and passes, while
/// "..\secret.txt" resolves to C:\web\secret.txt and fails.
/// </summary>
private static bool IsPathInsideFolder(System.String ABaseDir, System.String ARelativePath)
{
try
{
// An empty base resolves to the current directory. ARelativePath is joined to ABaseDir with no
// separator in between, so the two resolve to the same root.
System.String LBase = System.IO.Path.GetFullPath(
string.IsNullOrEmpty(ABaseDir) ? "." : ABaseDir);
System.String LFull = System.IO.Path.GetFullPath(string.Concat(ABaseDir, ARelativePath));
// The trailing separator stops a sibling folder sharing the prefix from matching: C:\web\files2\x
// does not start with C:\web\files\.
if (!LBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
{
LBase = LBase + System.IO.Path.DirectorySeparatorChar;
}
// The comparison is ordinal and ignores case.
return LFull.StartsWith(LBase, StringComparison.OrdinalIgnoreCase);
}
catch (Exception)
{
// Any failure while resolving the paths, such as invalid characters, counts as outside the folder,
// so the callers answer with a 403.
return false;
}
}
}
}
