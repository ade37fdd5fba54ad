/*
 * Runs a web application as a stand-alone server component and opens its start address in a
 * browser. The constructor sets the global application mode. When no global log callback is
 * registered yet, it also runs Initialize and installs Log and LogBytes as those callbacks, which
 * feed the single-slot OnDebugLog, OnDebugLogBytes and OnUpdateTotalBytes handlers. StartURL
 * builds the address from the shared GServerController and the HTML32, WML, XHTMLMP, RunSSL and
 * Params settings. Run picks a launcher by RunIn, and each launcher gets its executable from the
 * registry before starting it through ExecuteFile.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using IWGlobal;
using IWGlobal.Units;
using IWKlooch;
using IWTypes;
using IWServerControllerBase;
using SWSystem.Units;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Windows;
using static Borland.Vcl.Units.Forms;
using static IWGlobal.Units.IWGlobal;
using static IWApplication.Units.IWApplication;
using static IWKlooch.Units.IWKlooch;
using static IWResourceStrings.Units.IWResourceStrings;
using static SWStrings.Units.SWStrings;
using static SWSystem.Units.SWSystem;
namespace IWStandAloneServer {
  [Borland.Delphi.TUnitName("IWStandAloneServer")]
  public partial class TIWStandAloneServer :
    System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IVisualComponentVirtuals, Borland.Vcl.IVisualPersistentVirtuals {
      /// <summary>
      /// Launches the start URL with whatever FOperaExecutable holds after TestForOpera runs. The
      /// test's boolean result is not checked, so a failed lookup leaves the field as it was
      /// before.
      /// </summary>
      protected internal void ExecuteApplicationOpera( ) {
        TestForOpera();
        int iTemp;
        string iURL;
        iURL = StartURL(false, false, "");
        iTemp = ExecuteFile(FOperaExecutable, iURL);
        // ExecuteFile returns 0 on success or a Win32 error code. A nonzero code of 32 or below
        // raises, so code 2 gives RSExecuteError formatted with "2". Codes above 32 return without
        // raising.
        if(iTemp != 0 && iTemp <= 32) {
          throw new Exception( Format(RSExecuteError, new object[1]{IntToStr(iTemp)}));
        }
      }

      /// <summary>
      /// Same flow as ExecuteApplicationOpera, using TestForMozilla and FMozillaExecutable.
      /// </summary>
      protected internal void ExecuteApplicationMozilla( ) {
        TestForMozilla();
        int iTemp;
        string iURL;
        iURL = StartURL(false, false, "");
        iTemp = ExecuteFile(FMozillaExecutable, iURL);
        if(iTemp != 0 && iTemp <= 32) {
          throw new Exception( Format(RSExecuteError, new object[1]{IntToStr(iTemp)}));
        }
      }

      /// <summary>
      /// Same flow as ExecuteApplicationOpera, using TestForFirefox and FFirefoxExecutable.
      /// </summary>
      protected internal void ExecuteApplicationFirefox( ) {
        TestForFirefox();
        int iTemp;
        string iURL;
        iURL = StartURL(false, false, "");
        iTemp = ExecuteFile(FFirefoxExecutable, iURL);
        if(iTemp != 0 && iTemp <= 32) {
          throw new Exception( Format(RSExecuteError, new object[1]{IntToStr(iTemp)}));
        }
      }

      /// <summary>
      /// Same flow as ExecuteApplicationOpera, using TestForNS6 and FNS6Executable.
      /// </summary>
      protected internal void ExecuteApplicationNS6( ) {
        TestForNS6();
        int iTemp;
        string iURL;
        iURL = StartURL(false, false, "");
        iTemp = ExecuteFile(FNS6Executable, iURL);
        if(iTemp != 0 && iTemp <= 32) {
          throw new Exception( Format(RSExecuteError, new object[1]{IntToStr(iTemp)}));
        }
      }

      /// <summary>
      /// Same flow as ExecuteApplicationOpera, using TestForIE and FIEExecutable, which TestForIE
      /// stores already wrapped in quotes.
      /// </summary>
      protected internal void ExecuteApplicationIE( ) {
        TestForIE();
        int iTemp;
        string iURL;
        iURL = StartURL(false, false, "");
        iTemp = ExecuteFile(FIEExecutable, iURL);
        if(iTemp != 0 && iTemp <= 32) {
          throw new Exception( Format(RSExecuteError, new object[1]{IntToStr(iTemp)}));
        }
      }

      protected internal void ExecuteApplicationDefault([System.Runtime.InteropServices.DefaultParameterValue(false)] bool AAsPDATest, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool AAsSSL, [System.Runtime.InteropServices.DefaultParameterValue("")] string AAsWAP) {
        int iTemp;
        string iURL;
        // StartURL is always called with an empty WAP value here, so it never adds the WAP path
        // segment for this caller.
        iURL = StartURL(AAsPDATest, AAsSSL, "");
        if(AAsPDATest) {
          iURL = iURL + string.Intern("/pda");
        }
        else {
          // AAsWAP is ignored when AAsPDATest is set. Otherwise it is appended as a raw suffix
          // with no separator, so "x" turns .../cmd into .../cmdx.
          if(WStrCmp(AAsWAP, "") != 0) {
            iURL = iURL + AAsWAP;
          }
        }
        iTemp = ExecuteDefault(iURL);
        if(iTemp != 0 && iTemp <= 32) {
          throw new Exception( Format(RSExecuteError, new object[1]{IntToStr(iTemp)}));
        }
      }

      /// <summary>
      /// Session-start callback. The counter is raised before the handler fires, so OnNewSession
      /// already sees the new ActiveSessions value.
      /// </summary>
      protected internal void OnCreateSession(object ASender) {
        FActiveSessions = FActiveSessions + 1;
        DoCreateSession();
      }

      /// <summary>
      /// Session-end callback. It mirrors OnCreateSession: the count drops first, then
      /// OnCloseSession fires.
      /// </summary>
      protected internal void OnDestroySession(object ASender) {
        FActiveSessions = FActiveSessions - 1;
        DoDestroySession();
      }

      /// <summary>
      /// Fires OnNewSession with the server as sender. The field test keeps a null handler from
      /// being invoked.
      /// </summary>
      protected internal void DoCreateSession( ) {
        if(FOnNewSession != null)
        get_OnNewSession()
        (this);
      }

      protected internal void DoDestroySession( ) {
        if(FOnCloseSession != null)
        get_OnCloseSession()
        (this);
      }

      /// <summary>
      /// The string overload feeds OnDebugLog. The int overload below feeds OnDebugLogBytes, and
      /// overload resolution by argument type picks between them.
      /// </summary>
      protected internal void DoLog(string AMessage) {
        if(FOnDebugLog != null)
        FOnDebugLog(this, AMessage);
      }

      protected internal void DoLog([System.Runtime.InteropServices.In] int ABytes) {
        if(FOnDebugLogBytes != null)
        FOnDebugLogBytes(this, ABytes);
      }

      /// <summary>
      /// Passes the running total, not the size of the latest chunk.
      /// </summary>
      protected internal void DoUpdateTotalBytes([System.Runtime.InteropServices.In] int ABytes) {
        if(FOnUpdateTotalBytes != null)
        FOnUpdateTotalBytes(this, ABytes);
      }

      /// <summary>
      /// Stores true only when Value is true and the license grants laSSL; every other case stores
      /// false. The non-short-circuit &amp; calls CanIDoThis even when Value is false.
      /// </summary>
      protected internal void SetSSL([System.Runtime.InteropServices.In] bool Value) {
        if( GLicense.CanIDoThis(TLicenseAbility.laSSL) & Value ) {
          FSSL = Value;
        }
        else {
          FSSL = false;
        }
      }

      /// <summary>
      /// Empties the shared global session list and zeroes the byte total. FActiveSessions is left
      /// unchanged here.
      /// </summary>
      public void ClearSessions( ) {
        GSessions.Clear();
        FTotalBytes = 0;
      }

      /// <summary>
      /// Copies the plain start URL, with no PDA or WAP variant, to the clipboard. FSSL still
      /// decides between http and https.
      /// </summary>
      public void CopyStartURLToClipboard( ) {
        Clipbrd.Clipboard().AsText = StartURL(false, false, "");
      }

      /// <summary>
      /// At design time no global state is touched. At run time the app type and mode are set for
      /// every instance, but initialization and log hooks depend on FInitialized.
      /// </summary>
      public TIWStandAloneServer(System.ComponentModel.Component AOwner) {
        TComponentHelper.Create(this, AOwner);
        if((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
          GAppType = TIWAppType.atStandAlone;
          GAppModeInit(Application);
        }
        // Both assignments go through the property setters. RunSSL therefore passes through SetSSL
        // and its license check.
        RunIn = TIWWebBrowser.wbDefault;
        RunSSL = false;
        FDebugLog = false;
        FActiveSessions = 0;
        // True only at run time and when neither global log callback is set yet. A second instance
        // created while the first still holds the hooks gets false, skips Initialize, and its Log
        // is never reached through the globals.
        FInitialized = ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && GLogProcedure == null && GLogBytesProcedure == null);
        if(FInitialized) {
          try {
            // Initialize runs before the callbacks are assigned. If it throws, the globals stay
            // null, FInitialized is reset, and the exception propagates, so a later instance can
            // try again.
            Initialize();
            GLogProcedure = new TIWLogProcedure(Log);
            GLogBytesProcedure = new TIWLogBytesProcedure(LogBytes);
          }
          catch(Exception) {
            FInitialized = false;
            throw;
          }
        }
      }

      /// <summary>
      /// Chains to the single-argument constructor first, so any work done there happens before
      /// these three handlers are attached.
      /// </summary>
      public TIWStandAloneServer(System.ComponentModel.Component AOwner, TOnDebugLog ALog, TOnDebugLogBytes ALogBytes, TOnUpdateTotalBytes AUpdateTotalBytes) : this(AOwner) {
        FOnDebugLog = ALog;
        FOnDebugLogBytes = ALogBytes;
        FOnUpdateTotalBytes = AUpdateTotalBytes;
      }

      /// <summary>
      /// The Disposed_ flag turns repeat calls into no-ops. This instance frees the shared
      /// controller whether or not its FInitialized was set.
      /// </summary>
      public virtual void Dispose( ) {
        if(!Disposed_) {
          object iController = GServerController;
          // FreeAndNil works on a local object reference. The write-back then sets
          // GServerController to null through the cast.
          FreeAndNil(ref iController);
          GServerController = iController as TIWServerControllerBase;
          base.Dispose();
          Disposed_ = true;
        }
      }

      /// <summary>
      /// Messages with ADetailedOnly false are always forwarded; detailed ones are forwarded only
      /// while DebugLog is on. For example, Log("x", true) with DebugLog off produces nothing.
      /// </summary>
      public void Log([System.Runtime.InteropServices.In] string AMsg, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(false)] bool ADetailedOnly) {
        if(! ADetailedOnly | FDebugLog)
        DoLog(AMsg);
      }

      /// <summary>
      /// The byte count is logged only in debug mode, but the total is always updated and reported.
      /// </summary>
      public void LogBytes([System.Runtime.InteropServices.In] int ABytes) {
        if(FDebugLog)
        DoLog(ABytes);
        try {
          // On overflow the total restarts at the current chunk. With FTotalBytes = int.MaxValue -
          // 10 and ABytes = 100, the checked add throws and the total becomes 100.
          FTotalBytes = checked(FTotalBytes + ABytes);
        }
        catch(Exception) {
          FTotalBytes = ABytes;
        }
        DoUpdateTotalBytes(FTotalBytes);
      }

      /// <summary>
      /// Dispatches on RunIn. A value outside the six listed cases opens nothing.
      /// </summary>
      public void Run( ) {
        switch(RunIn) {
          case TIWWebBrowser.wbDefault : {
            ExecuteApplicationDefault(false, false, "");
          }
          break;
          case TIWWebBrowser.wbIE : {
            ExecuteApplicationIE();
          }
          break;
          case TIWWebBrowser.wbNS6 : {
            ExecuteApplicationNS6();
          }
          break;
          case TIWWebBrowser.wbMozilla : {
            ExecuteApplicationMozilla();
          }
          break;
          case TIWWebBrowser.wbFirefox : {
            ExecuteApplicationFirefox();
          }
          break;
          case TIWWebBrowser.wbOpera : {
            ExecuteApplicationOpera();
          }
          break;
        }
      }

      public string StartURL([System.Runtime.InteropServices.DefaultParameterValue(false)] bool AAsPDATest, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool AAsSSL, [System.Runtime.InteropServices.DefaultParameterValue("")] string AAsWAP) {
        int iTemp;
        string sTemp;
        if(GServerController != null) {
          if(FSSL | AAsSSL) {
            sTemp = "https";
          }
          else {
            sTemp = "http";
          }
          if(WStrCmp(GServerController.BoundIP, "") != 0) {
            iTemp = Pos(string.Intern(","), GServerController.BoundIP);
            if(iTemp > 0) {
              sTemp = sTemp + "://" + Copy(GServerController.BoundIP, 1, iTemp - 1);
            }
            else {
              sTemp = sTemp + "://" + GServerController.BoundIP;
            }
          }
          else {
            // An empty BoundIP falls back to the loopback address.
            sTemp = sTemp + "://127.0.0.1";
          }
          // Port 80 is left out of the URL. Port 8080 adds ":8080".
          if(GServerController.Port != 80) {
            sTemp = sTemp + string.Intern(":") + IntToStr(GServerController.Port);
          }
          string sSpecial;
          sSpecial = "";
          // Segment precedence is HTML32 or PDA test ("32/"), then WML, then XHTMLMP, then the WAP
          // argument plus "/". With both WML and XHTMLMP set the result is "WML/".
          if(HTML32 | AAsPDATest) {
            sSpecial = "32/";
          }
          else {
            if(WStrCmp(AAsWAP, "") != 0 | FWML | FXHTMLMP) {
              if(FWML) {
                sSpecial = "WML/";
              }
              else {
                if(FXHTMLMP) {
                  sSpecial = "XHTMLMP/";
                }
                else {
                  sSpecial = AAsWAP + string.Intern("/");
                }
              }
            }
          }
          sTemp = sTemp + string.Intern("/") + sSpecial + GServerController.StartCmd;
          // Params is appended after "?" exactly as stored, with no encoding.
          if(Params != null && Params.Length > 0) {
            sTemp = sTemp + "?" + FParams;
          }
          return sTemp;
        }
        return null;
      }

      /// <summary>
      /// Looks up the executable under the registry's default root key, since RootKey is not set
      /// here. It sets FOperaExecutable only when the built path exists on disk.
      /// </summary>
      public bool TestForOpera( ) {
        bool bFound;
        int iTemp;
        TRegistry Registry = new TRegistry();
        try {
          bFound = Registry.OpenKey("\\Software\\Opera Software", false);
          if(bFound) {
            string sTemp;
            sTemp = Registry.ReadString("Last Directory");
            // When "Last Directory" is empty, the loop tries "Last Directory2" and then "Last
            // Directory3". It stops at the first non-empty value or once iTemp reaches 4.
            if(WStrCmp(sTemp, "") == 0) {
              iTemp = 2;
              do {
                sTemp = Registry.ReadString("Last Directory" + IntToStr(iTemp));
                if(WStrCmp(sTemp, "") != 0) {
                  break;
                }
                iTemp++;
              } while(!(iTemp == 4));
            }
            // The executable name is appended to whichever directory value was found. If all three
            // values are empty, the candidate path is built from an empty directory.
            sTemp = IncludeTrailingPathDelim(sTemp) + "Opera.exe";
            bFound = FileExists(sTemp);
            if(bFound) {
              FOperaExecutable = sTemp;
            }
          }
          Registry.CloseKey();
        }
        finally {
          TObjectHelper.Free(Registry);
          Registry = null;
        }
        return bFound;
      }

      /// <summary>
      /// Returns true at once when FIEExecutable is already set, so the registry is read only until
      /// a value has been stored. The lookup uses HKEY_LOCAL_MACHINE.
      /// </summary>
      public bool TestForIE( ) {
        bool bFound;
        if(WStrCmp(FIEExecutable, "") == 0) {
          TRegistry Registry = new TRegistry();
          try {
            Registry.RootKey = HKEY_LOCAL_MACHINE;
            bFound = Registry.OpenKey("\\SOFTWARE\\Microsoft\\IE Setup\\Setup", false);
            if(bFound) {
              string sTemp;
              sTemp = Registry.ReadString("Path");
              // This branch runs only when the stored path contains the %PROGRAMFILES% token. The
              // text before the token is kept in sRest and placed ahead of the GetProgramFiles
              // result and the remaining text.
              if(AnsiPos(string.Intern("%PROGRAMFILES%"), sTemp) > 0) {
                string sDir;
                string sRest;
                sRest = Copy(sTemp, 1, AnsiPos(string.Intern("%PROGRAMFILES%"), sTemp) - 1);
                Delete(ref sTemp, 1, AnsiPos(string.Intern("%PROGRAMFILES%"), sTemp));
                sDir = Copy(sTemp, 1, AnsiPos(string.Intern("%PROGRAMFILES%"), sTemp) - 1);
                Delete(ref sTemp, 1, AnsiPos(string.Intern("%PROGRAMFILES%\\"), sTemp));
                sTemp = sRest + IWStandAloneServer.Units.IWStandAloneServer.GetProgramFiles(sDir) + sTemp;
              }
              sTemp = sTemp + string.Intern("\\") + "IEXPLORE.EXE";
              bFound = FileExists(sTemp);
              if(bFound) {
                // The stored path is wrapped in double quotes before being kept as FIEExecutable.
                FIEExecutable = string.Intern("\"") + sTemp + string.Intern("\"");
              }
            }
            Registry.CloseKey();
            if(!bFound) {
              bFound = true;
            }
          }
          finally {
            TObjectHelper.Free(Registry);
            Registry = null;
          }
        }
        else {
          bFound = true;
        }
        return bFound;
      }

      /// <summary>
      /// Tries the version-specific key first. When that key is missing, it falls back to the
      /// installer's "Install Directory" plus the executable name.
      /// </summary>
      public bool TestForNS6( ) {
        bool bFound;
        string sTemp;
        TRegistry Registry = new TRegistry();
        try {
          bFound = Registry.OpenKey("\\Software\\Netscape\\Netscape 6", false);
          if(bFound) {
            sTemp = Registry.ReadString("CurrentVersion");
            Registry.CloseKey();
            // CurrentVersion names the subkey to open. A value of "6.2 (en)" opens ...\Netscape
            // 6\6.2 (en)\Main, which is read for PathToExe.
            bFound = Registry.OpenKey("\\Software\\Netscape\\Netscape 6\\" + sTemp + "\\Main", false);
            if(bFound) {
              sTemp = Registry.ReadString("PathToExe");
              bFound = FileExists(sTemp);
              if(bFound) {
                FNS6Executable = sTemp;
              }
            }
          }
          else {
            bFound = Registry.OpenKey("\\Software\\Netscape\\Netscape Installer", false);
            if(bFound) {
              sTemp = Registry.ReadString("Install Directory") + "\\netscape.exe";
              bFound = FileExists(sTemp);
              if(bFound) {
                FNS6Executable = sTemp;
              }
            }
          }
          Registry.CloseKey();
        }
        finally {
          TObjectHelper.Free(Registry);
          Registry = null;
        }
        return bFound;
      }

      /// <summary>
      /// Enumerates the subkeys under the Mozilla key and takes the first whose name contains the
      /// text "Mozilla". It then reads PathToExe from that subkey's "bin" key.
      /// </summary>
      public bool TestForMozilla( ) {
        bool bFound;
        int iTemp;
        TRegistry Registry = new TRegistry();
        try {
          bFound = Registry.OpenKey("\\Software\\Mozilla", false);
          if(bFound) {
            TStringList Keys = new TStringList();
            try {
              Registry.GetKeyNames(Keys);
              bFound = false;
              iTemp = 0;
              if(Keys.Count > 0) {
                bFound = (AnsiPos("Mozilla", Keys.get_Strings(iTemp)) > 0);
                // Leaves iTemp at the first matching index. When nothing matches, bFound stays
                // false and the later lookup is skipped.
                while(iTemp < Keys.Count) {
                  bFound = AnsiPos("Mozilla", Keys.get_Strings(iTemp)) > 0;
                  if(bFound) {
                    break;
                  }
                  iTemp++;
                }
              }
              if(bFound) {
                string sVersion;
                sVersion = Keys.get_Strings(iTemp);
                Registry.CloseKey();
                bFound = Registry.OpenKey("\\Software\\Mozilla\\" + sVersion + "\\bin", false);
                if(bFound) {
                  string sTemp;
                  sTemp = Registry.ReadString("PathToExe");
                  bFound = FileExists(sTemp);
                  if(bFound) {
                    FMozillaExecutable = sTemp;
                  }
                }
              }
            }
            finally {
              Keys.Free();
            }
          }
          Registry.CloseKey();
        }
        finally {
          TObjectHelper.Free(Registry);
          Registry = null;
        }
        return bFound;
      }

      /// <summary>
      /// Uses HKEY_LOCAL_MACHINE and accepts either of two product key names. It then reads
      /// PathToExe from the version's Main key or, failing that, the fixed Bin key.
      /// </summary>
      public bool TestForFirefox( ) {
        bool bFound;
        TRegistry Registry = new TRegistry();
        Registry.RootKey = HKEY_LOCAL_MACHINE;
        try {
          bFound = Registry.OpenKey("\\Software\\Mozilla\\Mozilla Firefox", false);
          if(! bFound) {
            bFound = Registry.OpenKey("\\SOFTWARE\\Mozilla\\Mozilla Firefox 2.0", false);
          }
          if(bFound) {
            string sVersion;
            // CurrentVersion names the subkey used on the next line, so a value of "3.0 (en-US)"
            // opens ...\3.0 (en-US)\Main.
            sVersion = Registry.ReadString("CurrentVersion");
            Registry.CloseKey();
            bFound = Registry.OpenKey("\\Software\\Mozilla\\Mozilla Firefox\\" + sVersion + "\\Main", false);
            if(! bFound) {
              bFound = Registry.OpenKey("\\Software\\Mozilla\\Mozilla FireFox 2.0\\Bin", false);
            }
            if(bFound) {
              string sTemp;
              sTemp = Registry.ReadString("PathToExe");
              bFound = FileExists(sTemp);
              Registry.CloseKey();
              if(bFound) {
                FFirefoxExecutable = sTemp;
              }
            }
          }
        }
        finally {
          TObjectHelper.Free(Registry);
          Registry = null;
        }
        return bFound;
      }

      /// <summary>
      /// Read-only count kept by OnCreateSession and OnDestroySession.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(false)]public int ActiveSessions {
        get {
          return FActiveSessions;
        }
      }

      /// <summary>
      /// Writable so a host can reset the total. LogBytes adds to it, and ClearSessions zeroes it.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(false)]public int TotalBytes {
        get {
          return FTotalBytes;
        }
        set {
          FTotalBytes = value;
        }
      }

      /// <summary>
      /// Reports whether this instance ran Initialize and installed the global log callbacks.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(false)]public bool Initalized {
        get {
          return FInitialized;
        }
      }

      /// <summary>
      /// Starts AFile through the shell with AURL as its arguments. It returns 0 on success or the
      /// Win32Exception's native error code; other exceptions from Start propagate to the caller.
      /// </summary>
      public int ExecuteFile(string AFile, string AURL) {
        int iResult;
        System.Diagnostics.Process P = new System.Diagnostics.Process();
        P.StartInfo.FileName = AFile;
        P.StartInfo.Arguments = AURL;
        P.StartInfo.UseShellExecute = true;
        P.StartInfo.RedirectStandardOutput = false;
        try {
          P.Start();
          iResult = 0;
        }
        catch(Win32Exception E) {
          iResult = E.NativeErrorCode;
        }
        return iResult;
      }

      /// <summary>
      /// Splits the registered open command into an executable and its argument text, then launches
      /// the executable with the URL placed into those arguments.
      /// </summary>
      public int ExecuteDefault(string AURL) {
        int iResult;
        string sParam;
        string sEXEFile;
        sParam = GetCurrentBrowserStr(FSSL);
        // A quoted command is unwrapped at its closing quote; otherwise the split is at the first
        // space. For "C:\B\b.exe" -url "%1" the executable is C:\B\b.exe and sParam keeps the
        // remaining argument text.
        if(WStrCmp(Copy(sParam, 1, 1), "\"") == 0) {
          sParam = Copy(sParam, 2, sParam.Length - 1);
          sEXEFile = Fetch(ref sParam, string.Intern("\""), true, true);
        }
        else {
          sEXEFile = Fetch(ref sParam, " ", true, true);
        }
        // Without a %1 placeholder the URL is appended after a space. With one, every %1 is
        // replaced regardless of case, and the result is trimmed.
        if(AnsiPos("%1", sParam) == 0) {
          iResult = ExecuteFile(sEXEFile, Trim(sParam + string.Intern(" ") + AURL));
        }
        else {
          iResult = ExecuteFile(sEXEFile, Trim(StringReplace(sParam, "%1", AURL, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase)));
        }
        return iResult;
      }

      /// <summary>
      /// Turns on forwarding of detailed log messages and byte counts in Log and LogBytes.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(true)]public bool DebugLog {
        get {
          return FDebugLog;
        }
        set {
          FDebugLog = value;
        }
      }

      /// <summary>
      /// HTML32, WML and XHTMLMP only change the segment chosen in StartURL.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(true)]public bool HTML32 {
        get {
          return FHTML32;
        }
        set {
          FHTML32 = value;
        }
      }

      [System.ComponentModel.BrowsableAttribute(true)]public bool WML {
        get {
          return FWML;
        }
        set {
          FWML = value;
        }
      }

      [System.ComponentModel.BrowsableAttribute(true)]public bool XHTMLMP {
        get {
          return FXHTMLMP;
        }
        set {
          FXHTMLMP = value;
        }
      }

      /// <summary>
      /// Raw query text added after "?" by StartURL whenever it is non-empty.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(true)]public string Params {
        get {
          return FParams;
        }
        set {
          FParams = value;
        }
      }

      /// <summary>
      /// Selects the launcher used by Run.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(true)]public TIWWebBrowser RunIn {
        get {
          return FRunIn;
        }
        set {
          FRunIn = value;
        }
      }

      /// <summary>
      /// Reading returns the stored value, which can differ from what was assigned, because SetSSL
      /// forces false without the SSL license.
      /// </summary>
      [System.ComponentModel.BrowsableAttribute(true)]public bool RunSSL {
        get {
          return FSSL;
        }
        [param: System.Runtime.InteropServices.In]
        set {
          SetSSL(value);
        }
      }

      /// <summary>
      /// Synchronized accessors lock on the instance while reading or writing the handler field.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public TOnDebugLog get_OnDebugLog() {
        return FOnDebugLog;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public void set_OnDebugLog(TOnDebugLog Value) {
        FOnDebugLog = Value;
      }

      /// <summary>
      /// Holds a single handler: add replaces any existing one, and remove clears the slot only
      /// when given the same delegate. The other four events below work the same way.
      /// </summary>
      public event TOnDebugLog OnDebugLog {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
          set_OnDebugLog(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove {
          if(get_OnDebugLog() == value) {
            set_OnDebugLog(null);
          }
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public TOnDebugLogBytes get_OnDebugLogBytes() {
        return FOnDebugLogBytes;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public void set_OnDebugLogBytes(TOnDebugLogBytes Value) {
        FOnDebugLogBytes = Value;
      }

      /// <summary>
      /// Single-slot event for byte counts, driven by the int overload of DoLog.
      /// </summary>
      public event TOnDebugLogBytes OnDebugLogBytes {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
          set_OnDebugLogBytes(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove {
          if(get_OnDebugLogBytes() == value) {
            set_OnDebugLogBytes(null);
          }
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public TOnUpdateTotalBytes get_OnUpdateTotalBytes() {
        return FOnUpdateTotalBytes;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public void set_OnUpdateTotalBytes(TOnUpdateTotalBytes Value) {
        FOnUpdateTotalBytes = Value;
      }

      /// <summary>
      /// Single-slot event carrying the running total from DoUpdateTotalBytes.
      /// </summary>
      public event TOnUpdateTotalBytes OnUpdateTotalBytes {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
          set_OnUpdateTotalBytes(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove {
          if(get_OnUpdateTotalBytes() == value) {
            set_OnUpdateTotalBytes(null);
          }
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public TNotifyEvent get_OnNewSession() {
        return FOnNewSession;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public void set_OnNewSession(TNotifyEvent Value) {
        FOnNewSession = Value;
      }

      /// <summary>
      /// Single-slot event fired by DoCreateSession.
      /// </summary>
      public event TNotifyEvent OnNewSession {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
          set_OnNewSession(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove {
          if(get_OnNewSession() == value) {
            set_OnNewSession(null);
          }
        }
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public TNotifyEvent get_OnCloseSession() {
        return FOnCloseSession;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]public void set_OnCloseSession(TNotifyEvent Value) {
        FOnCloseSession = Value;
      }

      /// <summary>
      /// Single-slot event fired by DoDestroySession.
      /// </summary>
      public event TNotifyEvent OnCloseSession {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
          set_OnCloseSession(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove {
          if(get_OnCloseSession() == value) {
            set_OnCloseSession(null);
          }
        }
      }

      /// <summary>
      /// The members from here on delegate component naming, tagging, streaming and ownership to
      /// TComponentHelper with this instance as the target.
      /// </summary>
      [return: Borland.Vcl.TComponentName]protected internal string GetName() {
        return TComponentHelper.GetName(this);
      }

      [System.Runtime.CompilerServices.SpecialName][return: Borland.Vcl.TComponentName]public string get_Name() {
        return GetName();
      }

      protected internal virtual void SetName([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName] string NewName) {
        TComponentHelper.SetName(this, NewName);
      }

      /// <summary>
      /// Explicit interface members route framework calls through the virtual methods, so overrides
      /// in subclasses are honoured.
      /// </summary>
      void Borland.Vcl.IVisualComponentVirtuals.SetName(string NewName) {
        this.SetName(NewName);
      }

      [System.Runtime.CompilerServices.SpecialName]public void set_Name([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName] string NewName) {
        SetName(NewName);
      }

      public bool stored_Name() {
        return TComponentHelper.stored_Name(this);
      }

      [return: Borland.Vcl.Variant]protected internal object GetTag() {
        return TComponentHelper.GetTag(this);
      }

      /// <summary>
      /// Tag is stored and read back through TComponentHelper rather than a field of this class.
      /// </summary>
      [Borland.Vcl.Variant][System.ComponentModel.BrowsableAttribute(true)]public object Tag {
        [return: Borland.Vcl.Variant]get {
          return GetTag();
        }
        [param: Borland.Vcl.Variant]set {
          SetTag(value);
        }
      }

      protected internal void SetTag([Borland.Vcl.Variant] object Value) {
        TComponentHelper.SetTag(this, Value);
      }

      protected internal void ChangeName([System.Runtime.InteropServices.In][Borland.Vcl.TComponentName] string NewName) {
        TComponentHelper.ChangeName(this, NewName);
      }

      /// <summary>
      /// Streaming hook for extra properties, forwarded to TComponentHelper along with the filer.
      /// </summary>
      protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
        TComponentHelper.DefineProperties(this, Filer);
      }

      void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer) {
        this.DefineProperties(Filer);
      }

      protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
        TComponentHelper.GetChildren(this, Proc, Root);
      }

      void Borland.Vcl.IVisualComponentVirtuals.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root) {
        this.GetChildren(Proc, Root);
      }

      protected internal virtual System.ComponentModel.Component GetChildOwner() {
        return TComponentHelper.GetChildOwner(this);
      }

      System.ComponentModel.Component Borland.Vcl.IVisualComponentVirtuals.GetChildOwner() {
        return this.GetChildOwner();
      }

      protected internal virtual System.ComponentModel.Component GetChildParent() {
        return TComponentHelper.GetChildParent(this);
      }

      System.ComponentModel.Component Borland.Vcl.IVisualComponentVirtuals.GetChildParent() {
        return this.GetChildParent();
      }

      protected internal virtual System.MarshalByRefObject GetOwner() {
        return TComponentHelper.GetOwner(this);
      }

      System.MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner() {
        return this.GetOwner();
      }

      protected internal TComponentSite GetSiteObject() {
        return TComponentHelper.GetSiteObject(this);
      }

      protected internal void HandleDisposed(object Sender, System.EventArgs Args) {
        TComponentHelper.HandleDisposed(this, Sender, Args);
      }

      protected internal virtual void Loaded() {
        TComponentHelper.Loaded(this);
      }

      void Borland.Vcl.IVisualComponentVirtuals.Loaded() {
        this.Loaded();
      }

      protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
        TComponentHelper.Notification(this, AComponent, Operation);
      }

      void Borland.Vcl.IVisualComponentVirtuals.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation) {
        this.Notification(AComponent, Operation);
      }

      protected internal virtual void PaletteCreated() {
        TComponentHelper.PaletteCreated(this);
      }

      void Borland.Vcl.IVisualComponentVirtuals.PaletteCreated() {
        this.PaletteCreated();
      }

      protected internal virtual void ReadState(Borland.Vcl.TReader Reader) {
        TComponentHelper.ReadState(this, Reader);
      }

      void Borland.Vcl.IVisualComponentVirtuals.ReadState(Borland.Vcl.TReader Reader) {
        this.ReadState(Reader);
      }

      protected internal void SetAncestor(bool Value) {
        TComponentHelper.SetAncestor(this, Value);
      }

      protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool SetChildren) {
        TComponentHelper.SetDesigning(this, Value, SetChildren);
      }

      protected internal void SetInline(bool Value) {
        TComponentHelper.SetInline(this, Value);
      }

      protected internal void SetDesignInstance(bool Value) {
        TComponentHelper.SetDesignInstance(this, Value);
      }

      protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) {
        TComponentHelper.SetChildOrder(this, Child, Order);
      }

      void Borland.Vcl.IVisualComponentVirtuals.SetChildOrder(System.ComponentModel.Component Child, int Order) {
        this.SetChildOrder(Child, Order);
      }

      protected internal virtual void Updating() {
        TComponentHelper.Updating(this);
      }

      void Borland.Vcl.IVisualComponentVirtuals.Updating() {
        this.Updating();
      }

      protected internal virtual void Updated() {
        TComponentHelper.Updated(this);
      }

      void Borland.Vcl.IVisualComponentVirtuals.Updated() {
        this.Updated();
      }

      protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName) {
        TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
      }

      void Borland.Vcl.IVisualComponentVirtuals.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) {
        this.ValidateRename(AComponent, CurName, NewName);
      }

      protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) {
        TComponentHelper.ValidateContainer(this, AComponent);
      }

      void Borland.Vcl.IVisualComponentVirtuals.ValidateContainer(System.ComponentModel.Component AComponent) {
        this.ValidateContainer(AComponent);
      }

      protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent) {
        TComponentHelper.ValidateInsert(this, AComponent);
      }

      void Borland.Vcl.IVisualComponentVirtuals.ValidateInsert(System.ComponentModel.Component AComponent) {
        this.ValidateInsert(AComponent);
      }

      protected internal virtual void WriteState(Borland.Vcl.TWriter Writer) {
        TComponentHelper.WriteState(this, Writer);
      }

      void Borland.Vcl.IVisualComponentVirtuals.WriteState(Borland.Vcl.TWriter Writer) {
        this.WriteState(Writer);
      }

      public void DestroyComponents() {
        TComponentHelper.DestroyComponents(this);
      }

      public void Destroying() {
        TComponentHelper.Destroying(this);
      }

      public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action) {
        return TComponentHelper.ExecuteAction(this, Action);
      }

      public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In] string AName) {
        return TComponentHelper.FindComponent(this, AName);
      }

      public void FreeNotification(System.ComponentModel.Component AComponent) {
        TComponentHelper.FreeNotification(this, AComponent);
      }

      public void RemoveFreeNotification(System.ComponentModel.Component AComponent) {
        TComponentHelper.RemoveFreeNotification(this, AComponent);
      }

      public Borland.Vcl.TComponentEnumerator GetEnumerator() {
        return TComponentHelper.GetEnumerator(this);
      }

      public virtual System.ComponentModel.Component GetParentComponent() {
        return TComponentHelper.GetParentComponent(this);
      }

      public virtual string GetNamePath() {
        return TComponentHelper.GetNamePath(this);
      }

      public virtual bool HasParent() {
        return TComponentHelper.HasParent(this);
      }

      public void InsertComponent(System.ComponentModel.Component AComponent) {
        TComponentHelper.InsertComponent(this, AComponent);
      }

      public void RemoveComponent(System.ComponentModel.Component AComponent) {
        TComponentHelper.RemoveComponent(this, AComponent);
      }

      public virtual void SetParentComponent(System.ComponentModel.Component Value) {
        TComponentHelper.SetParentComponent(this, Value);
      }

      public void SetSubComponent(bool IsSubComponent) {
        TComponentHelper.SetSubComponent(this, IsSubComponent);
      }

      public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action) {
        return TComponentHelper.UpdateAction(this, Action);
      }

      public bool IsImplementorOf([System.Runtime.InteropServices.In][Borland.Delphi.IInterface] object I) {
        return TComponentHelper.IsImplementorOf(this, I);
      }

      public bool ReferenceInterface([System.Runtime.InteropServices.In][Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation) {
        return TComponentHelper.ReferenceInterface(this, I, Operation);
      }

      public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In] string NewName) {
        TComponentHelper.ChangeComponentName(Instance, NewName);
      }

      public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent) {
        TComponentHelper.SetComponentParent(Instance, Parent);
      }

      /// <summary>
      /// Assignment behaviour is delegated to TPersistentHelper.
      /// </summary>
      protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
        TPersistentHelper.AssignTo(this, Dest);
      }

      void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest) {
        this.AssignTo(Dest);
      }

      public virtual void Assign(System.MarshalByRefObject Source) {
        TPersistentHelper.Assign(this, Source);
      }

      public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
        return TPersistentHelper.GetRootDesigner(this);
      }

      /// <summary>
      /// Releases the instance through TObjectHelper.Free.
      /// </summary>
      public void Free() {
        TObjectHelper.Free(this);
      }

      [return: Borland.Delphi.TAliasType(typeof(TClass))]public TClass ClassType() {
        return TObjectHelper.ClassType(this);
      }

      /// <summary>
      /// Class-level methods take the metaclass as Self and forward to TObjectHelper.
      /// </summary>
      [Borland.Delphi.TMethod(4u)]public static string ClassName(MetaTIWStandAloneServer Self) {
        return TObjectHelper.ClassName(Self);
      }

      [Borland.Delphi.TMethod(4u)]public static bool ClassNameIs(MetaTIWStandAloneServer Self, [System.Runtime.InteropServices.In] string Name) {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [Borland.Delphi.TMethod(4u)][return: Borland.Delphi.TAliasType(typeof(TClass))]public static TClass ClassParent(MetaTIWStandAloneServer Self) {
        return TObjectHelper.ClassParent(Self);
      }

      [Borland.Delphi.TMethod(4u)]public static System.Type ClassInfo(MetaTIWStandAloneServer Self) {
        return TObjectHelper.ClassInfo(Self);
      }

      [Borland.Delphi.TMethod(4u)]public static bool InheritsFrom(MetaTIWStandAloneServer Self, TClass AClass) {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }

      [Borland.Delphi.TMethod(4u)]public static System.Reflection.MemberInfo MethodAddress(MetaTIWStandAloneServer Self, [System.Runtime.InteropServices.In] string AName) {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [Borland.Delphi.TMethod(4u)]public static string MethodName(MetaTIWStandAloneServer Self, System.Reflection.MemberInfo ACode) {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public System.Object FieldAddress([System.Runtime.InteropServices.In] string AName) {
        return TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
      }

      /// <summary>
      /// Does nothing at all: there is no TComponentHelper.Create, no Initialize and no property
      /// defaults, so fields keep their zero values. MetaTIWStandAloneServer.Create() uses this
      /// constructor.
      /// </summary>
      public TIWStandAloneServer() {
      }

      /// <summary>
      /// Returns the default value of the http or https "open" command key under
      /// HKEY_LOCAL_MACHINE\SOFTWARE\Classes. The OpenKey result is not checked before reading.
      /// </summary>
      private static string GetCurrentBrowserStr([System.Runtime.InteropServices.In] bool ASSL) {
        string sCommand;
        TRegistry Registry = new TRegistry();
        try {
          Registry.RootKey = HKEY_LOCAL_MACHINE;
          if(ASSL) {
            Registry.OpenKey("\\SOFTWARE\\Classes\\https\\shell\\open\\command", false);
          }
          else {
            Registry.OpenKey("\\SOFTWARE\\Classes\\http\\shell\\open\\command", false);
          }
          sCommand = Registry.ReadString("");
          Registry.CloseKey();
        }
        finally {
          TObjectHelper.Free(Registry);
          Registry = null;
        }
        return sCommand;
      }

      [System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public partial class MetaTIWStandAloneServer :
      Borland.Delphi.TClass {
        /// <summary>
        /// Binds this metaclass to the TIWStandAloneServer type handle.
        /// </summary>
        public MetaTIWStandAloneServer() {
          FInstanceTypeHandle = typeof(TIWStandAloneServer).TypeHandle;
        }
        /// <summary>
        /// Creates the shared Instance once per type, when the type is first used.
        /// </summary>
        static MetaTIWStandAloneServer() {
          Instance = new MetaTIWStandAloneServer();
        }

        /// <summary>
        /// The Create overloads mirror the public constructors, so the metaclass builds instances
        /// with the same initialization rules.
        /// </summary>
        public virtual System.Object Create(System.ComponentModel.Component AOwner) {
          return new TIWStandAloneServer(AOwner);
        }

        public virtual System.Object Create(System.ComponentModel.Component AOwner, TOnDebugLog ALog, TOnDebugLogBytes ALogBytes, TOnUpdateTotalBytes AUpdateTotalBytes) {
          return new TIWStandAloneServer(AOwner, ALog, ALogBytes, AUpdateTotalBytes);
        }

        /// <summary>
        /// Forwards registry registration of the class to TComponentHelper.
        /// </summary>
        protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In] string ClassID, [System.Runtime.InteropServices.In] string ProgID) {
          TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
        }

        /// <summary>
        /// Uses the empty constructor, so the returned object skips all component setup and
        /// initialization.
        /// </summary>
        public virtual System.Object Create() {
          return new TIWStandAloneServer();
        }
      }
  }
}
