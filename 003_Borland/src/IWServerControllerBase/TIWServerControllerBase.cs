/*
 * Holds the settings and event hooks of a web application server controller: the cache, files,
 * internal files and template directories with their URLs, session timeout, browser support,
 * character encoding, and single-slot event handlers. InitControl sets the defaults and points the
 * global GServerController at this instance, and static helpers such as NewCacheFile and
 * AuthActive read that global. The directory setters feed one another: setting InternalFilesDir
 * recomputes CacheDir and FilesDir, and setting InternalFilesURL reassigns both so their derived
 * URLs are rebuilt. Loaded copies the embedded internal files to disk when UseInternalFiles is off
 * outside standalone mode, and Dispose stops the background threads, purges the cache folder and
 * frees the owned objects.
 */
using IWServerControllerBase;
using IWApplication;
using IWBaseForm;
using IWFileReference;
using IWGlobal;
using IWResourceStrings;
using IWServer;
using IWStreams;
using IWTypes;
using IWUtils;
using IWVCLComponent;
using SWSystem;
using static SWSystem.Units.SWSystem;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.DateUtils;
using static IWGlobal.Units.IWGlobal;
using static IWApplication.Units.IWApplication;
using static IWUtils.Units.IWUtils;
using static IWServer.Units.IWServer;
using static IWResourceStrings.Units.IWResourceStrings;
using static IWTypes.Units.IWTypes;
using static IWServerControllerBase.Units.IWServerControllerBase;
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace IWServerControllerBase
{
  [TUnitNameAttribute("IWServerControllerBase")]
  public partial class TIWServerControllerBase : TIWVCLDataModule
  {
    /// <summary>
    /// Event handler slots. Each holds at most one delegate, and it is read and written through the
    /// synchronized get_/set_ accessors at the end of the class, so adding a handler replaces the
    /// previous one.
    /// </summary>
    protected internal TOnCloseSessionEvent FOnCloseSession;
    protected internal TOnExceptionEvent FOnException;
    protected internal TOnGetSessionID FOnGetSessionID;
    protected internal TOnNewSessionEvent FOnNewSession;
    protected internal TOnReEntryEvent FOnReEntry;
    protected internal TOnWAPClientDetectEvent FOnWAPClientDetect;
    protected internal TOnBeforeRenderEvent FOnBeforeRender;
    protected internal TOnAfterRenderEvent FOnAfterRender;
    internal bool FPageTransitions;
    internal int FServerResizeTimeout;
    /// <summary>
    /// Backing store for ThreadPoolSize; InitControl sets it to 32.
    /// </summary>
    internal int FThreadPool;
    /// <summary>
    /// Theme and StyleSheet exclude each other. Giving StyleSheet a URL or filename clears this
    /// field, and SetTheme blanks the style sheet's URL and filename, so whichever is set last
    /// takes effect.
    /// </summary>
    internal string FTheme;
    internal bool FShowLoadingAnimation;
    internal TIWBrowserSubTypes FSpecialDeviceSupport;
    protected internal bool FAllowSubFolders;
    protected internal string FAppName;
    protected internal bool FAuthBeforeNewSession;
    /// <summary>
    /// Owned list, created in InitControl and freed in Dispose. SetAuthList copies entries into it,
    /// so the caller keeps ownership of the list it passes in.
    /// </summary>
    protected internal TStringList FAuthList;
    protected internal ApartmentState FApartmentState;
    protected internal string FBoundIP;
    protected internal TIWBrowser32Behaviour FBrowser32Behaviour;
    protected internal int FCacheExpiry;
    /// <summary>
    /// Not created in this class. When it exists, SetCacheDir gives it each new cache path, and
    /// Dispose waits for a running purge to finish before terminating it.
    /// </summary>
    protected internal TCachePurgeThread FCachePurgeThread;
    protected internal string FCacheURL;
    protected internal string FCharSet;
    protected internal bool FDebugHTML;
    protected internal string FDescription;
    protected internal TIWFileReference FDeviceNotSupported;
    /// <summary>
    /// Lazily built from CharSet by GetEncoding and reset to null by SetCharSet, so a charset
    /// change takes effect on the next Encoding read.
    /// </summary>
    protected internal Encoding FEncoding;
    protected internal string FExecCmd;
    protected internal TIWShowMessageType FExceptionDisplayMode;
    protected internal bool FEnableImageToolbar;
    protected internal string FFilesDir;
    protected internal string FFilesURL;
    protected internal bool FGUIActive;
    /// <summary>
    /// True when the resolved cache or files folder differs, compared case-insensitively, from the
    /// default Cache\ or Files\ folder under InternalFilesDir. When set, the URL getters rebuild
    /// the URL from the current application's AppURLBase, and SetInternalFilesDir keeps the custom
    /// path instead of replacing it.
    /// </summary>
    protected internal bool FHasOwnCacheDir;
    protected internal bool FHasOwnFilesDir;
    protected internal bool FHistoryEnabled;
    protected internal TIWRendering FRendering;
    protected internal TStringList FHTMLHeaders;
    protected internal TStringList FContentFiles;
    protected internal string FInternalFilesDir;
    protected internal string FInternalFilesURL;
    protected internal string FInvalidCommandURL;
    protected internal bool FLicenseTracking;
    protected internal TLogOptions FLog;
    protected internal string FMasterTemplate;
    protected internal string FMasterTemplate32;
    protected internal TIWFileReference FNoCookieSupport;
    protected internal TIWFileReference FNoJavaScriptSupport;
    protected internal TOnDispatch FOnAfterDispatch;
    protected internal TOnDispatch FOnBeforeDispatch;
    protected internal TOnAuthRequest FOnAuthReqeust;
    protected internal TOnFileAccess FOnFileAccess;
    protected internal TOnInvalidCommandEvent FOnInvalidCommand;
    protected internal TOnBackButtonEvent FOnBackButton;
    protected internal int FPort;
    /// <summary>
    /// Set once in InitControl from the start time in milliseconds, written in base 36. An empty
    /// CacheDir uses it as the name of the default cache subfolder.
    /// </summary>
    protected internal string FProcessID;
    protected internal bool FRestrictIPs;
    protected internal bool FRestrictSubnet;
    protected internal TIWReEntryOptions FReEntryOptions;
    protected internal int FRedirectMsgDelay;
    protected internal bool FShowResyncWarning;
    protected internal int FSessionTimeout;
    /// <summary>
    /// Created on the first DoNewSession and stopped in Dispose.
    /// </summary>
    protected internal TSessionTimeoutThread FSessionTimeoutThread;
    protected internal TIWSessionTrackingMethod FSessionTrackingMethod;
    protected internal TIWFileReference FSessionTimeoutURL;
    /// <summary>
    /// Holds the resolved cache directory in FCacheDir. It must exist before any CacheDir
    /// assignment, which is why both InitControl and the CreateNew constructor create it first.
    /// </summary>
    protected internal TSafePlace FSafePlace;
    /// <summary>
    /// The time InitControl ran, with milliseconds cut to zero.
    /// </summary>
    protected internal TDateTime FStartDateTime;
    protected internal string FStartCmd;
    protected internal TIWFileReference FStyleSheet;
    protected internal TIWBrowsers FSupportedBrowsers;
    protected internal string FTemplateDir;
    protected internal TIWFileReference FUnknownBrowser;
    protected internal TIWUnknownBrowserAction FUnknownBrowserAction;
    protected internal string FURLBase;
    protected internal bool FUseInternalFiles;

    /// <summary>
    /// Clearing the cached encoding forces GetEncoding to rebuild it from the new charset on its
    /// next call.
    /// </summary>
    protected internal void SetCharSet(string ACharSet)
    {
      FCharSet = ACharSet;
      FEncoding = null;
    }
    
    /// <summary>
    /// Copies the entries with Assign rather than keeping the reference. FAuthList must already
    /// exist, so this works only after InitControl.
    /// </summary>
    protected internal void SetAuthList([In] TStringList AValue)
    {
      FAuthList.Assign(AValue);
    }
    
    protected internal void SetHTMLHeaders([In] TStringList AValue)
    {
      FHTMLHeaders.Assign(AValue);
    }
    
    /// <summary>
    /// Accepts 0 to 600 inclusive. For example, 601 or -1 raise RSInvalidSessionTimeout and leave
    /// the previous value, which InitControl sets to 10.
    /// </summary>
    protected internal void SetSessionTimeout([In] int AValue)
    {
      if (AValue < 0 || AValue > 600)
        throw new Exception(RSInvalidSessionTimeout);
      FSessionTimeout = AValue;
    }
    
    /// <summary>
    /// Ignores the value, so Version always reports the constant that GetVersion returns.
    /// </summary>
    protected internal void SetVersion([In] string AValue)
    {
    }
    
    protected internal string GetVersion()
    {
      string Result = default;
      Result = "9.0.42";
      return Result;
    }
    
    protected internal string GetAppPath()
    {
      string Result = default;
      Result = GetEnvAppPath();
      return Result;
    }
    
    /// <summary>
    /// Returns null in design mode or when no web-application thread accessor is registered. It
    /// throws when the accessor exists but returns no application, so the call must run on a thread
    /// that has a current web application.
    /// </summary>
    protected internal string GetUserCacheDir()
    {
      string Result = default;
      if (!IsDesignMode && GGetWebApplicationThreadVar != null)
      {
        var W = GGetWebApplicationThreadVar();
        if (W != null)
          Result = W.UserCacheDir;
        else
          throw new Exception(RSWebApplicationRequiered);
      }
      return Result;
    }
    
    /// <summary>
    /// Resolves the cache folder in three modes. With internal files or a standalone app, an empty
    /// value gives the cache base plus ProcessID plus a backslash, and a relative value such as
    /// "tmp" becomes the cache base plus "tmp\". Otherwise a relative value is resolved against
    /// FInternalFilesDir instead, and FHasOwnCacheDir and FCacheURL are also updated. In design
    /// mode the trimmed value is stored as given.
    /// </summary>
    protected internal void SetCacheDir([In] [TIWDirectoryName] string Value)
    {
      var S = FSafePlace;
      if (!IsDesignMode)
      {
        string tmp = default;
        if ((UseInternalFiles || GAppType == TIWAppType.atStandAlone))
        {
          tmp = Trim(Value);
          if (tmp != "")
          {
            tmp = IncludeTrailingPathDelim(tmp);
            if (!IsAbsolutePath(ref tmp))
              tmp = IncludeTrailingPathDelim(GetEnvCacheBase()) + tmp;
          }
          else
            tmp = IncludeTrailingPathDelim(GetEnvCacheBase()) + ProcessID + "\\";
          S.FCacheDir = tmp;
        }
        else
        {
          tmp = Trim(Value);
          if (tmp != "")
          {
            tmp = IncludeTrailingPathDelim(Trim(Value));
            if (!IsAbsolutePath(ref tmp))
              tmp = IncludeTrailingPathDelim(FInternalFilesDir) + tmp;
          }
          else
            tmp = IncludeTrailingPathDelim(GetEnvCacheBase()) + ProcessID + "\\";
          S.FCacheDir = tmp;
          // For example, with InternalFilesDir "C:\App\" and value "Cache", the resolved path
          // "C:\App\Cache\" equals the default, so the flag stays false and GetCacheURL returns
          // the stored FCacheURL.
          FHasOwnCacheDir = UpperCase(S.FCacheDir) != UpperCase(IncludeTrailingPathDelim(FInternalFilesDir) + "Cache" + "\\");
          FCacheURL = IncludeURLPathDelimiter(InternalFilesURL) + "Cache/";
        }
        // Keeps the purge thread working on the folder that was just chosen rather than the old
        // one.
        if (FCachePurgeThread != null)
          FCachePurgeThread.CacheDir = S.FCacheDir;
      }
      else
        S.FCacheDir = Trim(Value);
    }
    
    [return: TIWDirectoryName()]
    protected internal string GetCacheDir()
    {
      string Result = default;
      Result = FSafePlace.FCacheDir;
      return Result;
    }
    
    /// <summary>
    /// Stores the value, then at runtime resolves a relative path by concatenating it directly
    /// after the application path. FInternalFilesDir must be updated before CacheDir and FilesDir
    /// are reassigned, because their setters resolve relative paths against it and compare against
    /// its default subfolders.
    /// </summary>
    protected internal void SetInternalFilesDir([In] [TIWDirectoryName] string Value)
    {
      FInternalFilesDir = Value;
      if (!IsDesignMode)
      {
        string tmp = FInternalFilesDir;
        if (!IsAbsolutePath(ref tmp))
          tmp = GetEnvAppPath() + FInternalFilesDir;
        FInternalFilesDir = tmp;
        if (!UseInternalFiles)
        {
          // Without a custom cache folder, the default moves with InternalFilesDir. For example,
          // "C:\App\" gives "C:\App\Cache\", which SetCacheDir then sees as absolute and as the
          // default. A custom folder is reassigned so that SetCacheDir resolves it again and
          // refreshes the flag and URL.
          if (!FHasOwnCacheDir)
            CacheDir = (FInternalFilesDir != "" ? IncludeTrailingPathDelim(InternalFilesDir) : "") + "Cache" + "\\";
          else
            CacheDir = IncludeTrailingPathDelim(CacheDir);
          // Same as the cache folder: the default Files\ follows InternalFilesDir, and a custom
          // folder is reassigned so SetFilesDir resolves it again.
          if (!FHasOwnFilesDir)
            FilesDir = (FInternalFilesDir != "" ? IncludeTrailingPathDelim(InternalFilesDir) : "") + "Files" + "\\";
          else
            FilesDir = IncludeTrailingPathDelim(FilesDir);
        }
      }
    }
    
    /// <summary>
    /// With internal files or a standalone app, an empty value gives the application path plus
    /// "Files\", and a non-empty value only gets a trailing delimiter. Otherwise a relative path is
    /// resolved against FInternalFilesDir, and FHasOwnFilesDir and FFilesURL are updated. In design
    /// mode the trimmed value is stored unchanged.
    /// </summary>
    protected internal void SetFilesDir([In] [TIWDirectoryName] string Value)
    {
      if (!IsDesignMode)
      {
        if ((UseInternalFiles || GAppType == TIWAppType.atStandAlone))
        {
          if (Trim(Value) != "")
            FFilesDir = IncludeTrailingPathDelim(Value);
          else
            FFilesDir = IncludeTrailingPathDelim(GetEnvAppPath()) + "Files" + "\\";
        }
        else
        {
          FFilesDir = IncludeTrailingPathDelim(Trim(Value));
          string tmp = FFilesDir;
          if (!IsAbsolutePath(ref tmp))
            tmp = IncludeTrailingPathDelim(FInternalFilesDir) + FFilesDir;
          FFilesDir = tmp;
          FHasOwnFilesDir = UpperCase(FFilesDir) != UpperCase(IncludeTrailingPathDelim(FInternalFilesDir) + "Files" + "\\");
          FFilesURL = IncludeURLPathDelimiter(InternalFilesURL) + "Files/";
        }
      }
      else
        FFilesDir = Trim(Value);
    }
    
    /// <summary>
    /// The self-assignments push the current paths through SetCacheDir and SetFilesDir again, so
    /// FCacheURL and FFilesURL are rebuilt from the new InternalFilesURL. Without them the derived
    /// URLs would keep the old prefix.
    /// </summary>
    protected internal void SetInternalFilesURL([In] string Value)
    {
      FInternalFilesURL = Value;
      CacheDir = CacheDir;
      FilesDir = FilesDir;
    }
    
    /// <summary>
    /// Leaves an empty value empty instead of turning it into a bare path delimiter.
    /// </summary>
    protected internal void SetTemplateDir([In] string Value)
    {
      if (Value != "")
        FTemplateDir = IncludeTrailingPathDelim(Value);
      else
        FTemplateDir = "";
    }
    
    /// <summary>
    /// At runtime with internal files or a standalone app this returns "/" whatever was stored.
    /// Only in the other cases does the assigned value take effect.
    /// </summary>
    protected internal string GetInternalFilesURL()
    {
      string Result = default;
      if (IsDesignMode)
        Result = FInternalFilesURL;
      else if ((UseInternalFiles || GAppType == TIWAppType.atStandAlone))
        Result = "/";
      else
        Result = FInternalFilesURL;
      return Result;
    }
    
    /// <summary>
    /// At runtime in a standalone app the value is ignored, so the flag keeps the true that
    /// InitControl set.
    /// </summary>
    protected internal void SetUseInternalFiles([In] bool Value)
    {
      if (GAppType != TIWAppType.atStandAlone || IsDesignMode)
        FUseInternalFiles = Value;
    }
    
    /// <summary>
    /// When the cache folder is custom or internal files are used, the URL is rebuilt from the
    /// current web application's AppURLBase, for example "/app" gives "/app/Cache/", and stored in
    /// the shared FCacheURL. Otherwise the value set by SetCacheDir is returned. With no current
    /// application, the last stored value is returned.
    /// </summary>
    protected internal string GetCacheURL()
    {
      string Result = default;
      if (!IsDesignMode)
      {
        if ((FHasOwnCacheDir || UseInternalFiles))
        {
          if (GGetWebApplicationThreadVar != null)
          {
            var W = GGetWebApplicationThreadVar();
            if (W != null)
              FCacheURL = IncludeURLPathDelimiter(W.AppURLBase) + "Cache/";
          }
        }
        Result = FCacheURL;
      }
      else
        Result = IncludeURLPathDelimiter(FURLBase) + "Cache/";
      return Result;
    }
    
    /// <summary>
    /// Follows the same rules as GetUserCacheDir: null in design mode or without an accessor, and
    /// an exception when the accessor finds no current web application.
    /// </summary>
    protected internal string GetUserCacheURL()
    {
      string Result = default;
      if (!IsDesignMode && GGetWebApplicationThreadVar != null)
      {
        var W = GGetWebApplicationThreadVar();
        if (W != null)
          Result = W.UserCacheURL;
        else
          throw new Exception(RSWebApplicationRequiered);
      }
      return Result;
    }
    
    /// <summary>
    /// Like GetCacheURL, but with no current web application it falls back to URLBase plus
    /// "Files/". The stored value is kept only when no thread accessor is registered, or when the
    /// folder is the default and internal files are off.
    /// </summary>
    protected internal string GetFilesURL()
    {
      string Result = default;
      if ((FHasOwnFilesDir || UseInternalFiles))
      {
        if (GGetWebApplicationThreadVar != null)
        {
          var W = GGetWebApplicationThreadVar();
          if (W != null)
            FFilesURL = IncludeURLPathDelimiter(W.AppURLBase) + "Files/";
          else
            FFilesURL = IncludeURLPathDelimiter(URLBase) + "Files/";
        }
      }
      Result = FFilesURL;
      return Result;
    }
    
    /// <summary>
    /// Drops the last character of FilesURL, expected to be the trailing slash, and appends "NC/".
    /// For example, "/Files/" gives "/FilesNC/", and an empty or null URL gives "NC/".
    /// </summary>
    protected internal string GetFilesNCURL()
    {
      string Result = default;
      string tmp = FilesURL ?? "";
      Result = (tmp.Length > 0 ? tmp.Substring(0, tmp.Length - 1) : "") + "NC/";
      return Result;
    }
    
    /// <summary>
    /// Only the empty string is rejected; the message quotes the rejected value.
    /// </summary>
    protected internal void SetAppname([In] string Value)
    {
      if (Value == "")
        throw new Exception("\"" + Value + "\" is not a valid application name.");
      FAppName = Value;
    }
    
    /// <summary>
    /// After the base load, at runtime when internal files are off outside standalone mode, each
    /// entry of GInternalFiles is written under InternalFilesDir. Names hold the key, Values the
    /// relative path and Objects the stream. The check reads the global controller, which
    /// InitControl points at this instance.
    /// </summary>
    protected internal override void Loaded()
    {
      base.Loaded();
      if (!IsDesignMode && (
        !GServerController.UseInternalFiles && GAppType != TIWAppType.atStandAlone))
      {
        // save the internal files embedded in the DLL to disk!
        string Path = IncludeTrailingPathDelim(InternalFilesDir);
        // A missing directory that cannot be created stops loading with an exception, because none
        // of the files below could be written.
        if (!SWSystem.Units.SWSystem.DirectoryExists(Path) && !MakeDirectory(Path, false))
          throw new Exception("Unable to create InternalFiles directory.");
        int I = default;
        var loopTo = GInternalFiles.Count - 1;
        for (I = 0; I <= loopTo; I++)
        {
          string FileName = GInternalFiles.Names[I];
          // Relative paths are stored with forward slashes and converted to backslashes for the
          // file system. An entry with an empty path is skipped.
          string s = StringReplace(GInternalFiles.Values[FileName], "/", "\\", TReplaceFlags.rfReplaceAll);
          if (s != "")
          {
            s = Path + s;
            // Joining the base, which ends in a delimiter, with a path that starts with one gives
            // doubled backslashes, for example "C:\App\\js\a.js". This collapses them.
            s = StringReplace(s, "\\\\", "\\", TReplaceFlags.rfReplaceAll);
            MakeDirectory(ExtractFilePath(s), true);
            // Existing files are left as they are, so a file already on disk is not overwritten on
            // a later start.
            if (!FileExists(s))
            {
              try
              {
                var F = new TFileStream(s, 65535);
                try
                {
                  var Source = GInternalFiles.Objects[I] as TStream;
                  // Copies the whole embedded stream, using its Size as the count.
                  F.CopyFrom(Source, Source.Size);
                }
                finally
                {
                  F.Free();
                }
              }
              catch (EStreamError)
              {
              }
            }
          }
        }
      }
      // Generated HTML gets CR/LF line breaks only when DebugHTML is on; otherwise output has no
      // extra line breaks.
      if (DebugHTML)
        IWUtils.Units.IWUtils.DebugEOL = "\r\n";
      else
        IWUtils.Units.IWUtils.DebugEOL = "";
    }

    /// <summary>
    /// Called from the main constructor. In design mode AppName is always reset to "MyApplication"
    /// and both folders are cleared. At runtime, AppName is set only if empty, InternalFilesDir is
    /// set to the application path through its setter, and TemplateDir is resolved.
    /// </summary>
    protected internal override void InitDesignTime()
    {
      base.InitDesignTime();
      if (IsDesignMode || string.IsNullOrEmpty(FAppName))
        FAppName = "MyApplication";
      if (!IsDesignMode)
      {
        InternalFilesDir = GetEnvAppPath();
        // An empty template folder defaults to "Templates" under the application path. A value
        // that exists as a subfolder of the application path is made absolute there. Any other
        // value is kept and only gets a trailing delimiter.
        if (string.IsNullOrEmpty(FTemplateDir))
          FTemplateDir = IncludeTrailingPathDelim(GetEnvAppPath() + "Templates");
        else if (SWSystem.Units.SWSystem.DirectoryExists(GetEnvAppPath() + FTemplateDir))
          FTemplateDir = IncludeTrailingPathDelim(GetEnvAppPath() + FTemplateDir);
        else
          FTemplateDir = IncludeTrailingPathDelim(FTemplateDir);
        // With a back-button handler assigned, history is forced on and the resync warning off,
        // whatever the designer set.
        if (FOnBackButton != null)
        {
          FShowResyncWarning = false;
          FHistoryEnabled = true;
        }
      }
      else
      {
        InternalFilesDir = "";
        FTemplateDir = "";
      }
    }

    protected internal void SetShowLoadingAnimation([In] bool Value)
    {
      FShowLoadingAnimation = Value;
    }

    /// <summary>
    /// Copies the entries into the owned list instead of taking the caller's list.
    /// </summary>
    protected internal void SetContentFiles([In] TStringList Value)
    {
      FContentFiles.Assign(Value);
    }

    /// <summary>
    /// Builds the encoding once and caches it until CharSet changes. An empty CharSet means
    /// "UTF-8". A name that Encoding.GetEncoding does not recognize, for example "bogus", falls
    /// back to UTF-8 instead of failing.
    /// </summary>
    protected internal Encoding GetEncoding()
    {
      Encoding Result = default;
      if (FEncoding == null)
      {
        string LCharSet = string.IsNullOrEmpty(CharSet) ? "UTF-8" : CharSet;
        try
        {
          FEncoding = Encoding.GetEncoding(LCharSet);
        }
        catch (Exception)
        {
          FEncoding = Encoding.UTF8;
        }
      }
      Result = FEncoding;
      return Result;
    }

    /// <summary>
    /// Order matters. FSafePlace must exist before any CacheDir assignment, GServerController is
    /// set before the base initialization so it can reach this instance, and ProcessID must be set
    /// before CacheDir = "" because the empty value uses it as the folder name.
    /// </summary>
    public override void InitControl()
    {
      FSafePlace = new TSafePlace();
      GServerController = this;
      // Now() counts days, so multiplying by 86,400,000 gives milliseconds. For example, 1.5 days
      // gives 129,600,000, which is rounded to a whole number and written in base 36.
      FProcessID = ToBase36(Convert.ToInt64(Now() * 86400000), 10);
      base.InitControl();
      FApartmentState = ApartmentState.MTA;
      FRendering = TIWRendering.rnInMemory;
      FSessionTrackingMethod = TIWSessionTrackingMethod.tmURL;
      FAuthList = new TStringList();
      FHTMLHeaders = new TStringList();
      FContentFiles = new TStringList();
      FHistoryEnabled = false;
      FRestrictIPs = false;
      FRestrictSubnet = false;
      FSessionTimeout = 10;
      FCacheExpiry = 120;
      FShowResyncWarning = true;
      FShowLoadingAnimation = true;
      FSupportedBrowsers = IWAllHTML4Browsers;
      FLicenseTracking = true;
      FNoJavaScriptSupport = new TIWFileReference();
      FNoCookieSupport = new TIWFileReference();
      FPageTransitions = false;
      FUnknownBrowser = new TIWFileReference();
      FReEntryOptions = new TIWReEntryOptions();
      FDeviceNotSupported = new TIWFileReference();
      FSessionTimeoutURL = new TIWFileReference();
      FStyleSheet = new TIWFileReference();
      FUnknownBrowserAction = TIWUnknownBrowserAction.ubReject;
      FUseInternalFiles = true;
      // InternalFilesURL defaults to "/". The CreateNew constructor treats an empty value as a
      // sign that InitControl has not run yet.
      FInternalFilesURL = "/";
      FBrowser32Behaviour = new TIWBrowser32Behaviour();
      FThreadPool = 32;
      // Decoding and re-encoding the current time with zero milliseconds stores the start time to
      // whole seconds.
      DecodeDateTime(Now(), out var Y, out var M, out var D, out var h, out var n, out var s, out var Ms);
      FStartDateTime = EncodeDateTime(Y, M, D, h, n, s, 0);
      // An empty value picks the default folder: the cache base, then ProcessID, then a trailing
      // backslash; for FilesDir, the application's Files folder.
      CacheDir = "";
      FilesDir = "";
      // Keeps an ExecCmd that is already set and defaults it to "EXEC" only when empty.
      if (string.IsNullOrEmpty(FExecCmd))
        FExecCmd = "EXEC";
      FStartCmd = "";
      // Starts the global temp-file cleaning thread; Dispose terminates it.
      IWStreams.Units.IWStreams.GTempFileCleanThread.Resume();
      FSpecialDeviceSupport = TIWBrowserSubTypes.brsIpod | TIWBrowserSubTypes.brsIphone;
    }
    /// <summary>
    /// Tears down in order. The session-timeout thread is terminated and given 150 ms, then freed.
    /// The cache purge thread is waited on while purging, terminated and given 1500 ms before the
    /// cache is removed and the thread freed. After that the owned lists and references are freed,
    /// and the global controller is cleared last.
    /// </summary>
    protected override void Dispose(bool ADispose)
    {
      object tmp;
      if (FSessionTimeoutThread != null)
      {
        FSessionTimeoutThread.Terminate();
        Sleep(150);
        tmp = FSessionTimeoutThread;
        // FreeAndNil takes an object by reference, so each field goes through a temporary, and the
        // null result is written back to the typed field.
        FreeAndNil(ref tmp);
        FSessionTimeoutThread = tmp as TSessionTimeoutThread;
      }
      object tmp2;
      if (FCachePurgeThread != null)
      {
        while (FCachePurgeThread.Purging)
          Sleep(100);
        FCachePurgeThread.Terminate();
        Sleep(1500);
        CleanupCache(this);
        tmp2 = FCachePurgeThread;
        FreeAndNil(ref tmp2);
        FCachePurgeThread = tmp2 as TCachePurgeThread;
      }
      // Runs whether or not a purge thread existed, so the cache folder is removed in both cases;
      // after the call above it finds nothing left.
      CleanupCache(this);
      IWStreams.Units.IWStreams.GTempFileCleanThread?.Terminate();
      object tmp3 = FSafePlace;
      FreeAndNil(ref tmp3);
      FSafePlace = tmp3 as TSafePlace;
      object tmp4 = FHTMLHeaders;
      FreeAndNil(ref tmp4);
      FHTMLHeaders = tmp4 as TStringList;
      object tmp5 = FContentFiles;
      FreeAndNil(ref tmp5);
      FContentFiles = tmp5 as TStringList;
      object tmp6 = FAuthList;
      FreeAndNil(ref tmp6);
      FAuthList = tmp6 as TStringList;
      object tmp7 = FNoJavaScriptSupport;
      FreeAndNil(ref tmp7);
      FNoJavaScriptSupport = tmp7 as TIWFileReference;
      object tmp8 = FNoCookieSupport;
      FreeAndNil(ref tmp8);
      FNoCookieSupport = tmp8 as TIWFileReference;
      object tmp9 = FUnknownBrowser;
      FreeAndNil(ref tmp9);
      FUnknownBrowser = tmp9 as TIWFileReference;
      object tmp10 = FBrowser32Behaviour;
      FreeAndNil(ref tmp10);
      FBrowser32Behaviour = tmp10 as TIWBrowser32Behaviour;
      object tmp11 = FDeviceNotSupported;
      FreeAndNil(ref tmp11);
      FDeviceNotSupported = tmp11 as TIWFileReference;
      object tmp12 = FSessionTimeoutURL;
      FreeAndNil(ref tmp12);
      FSessionTimeoutURL = tmp12 as TIWFileReference;
      object tmp13 = FStyleSheet;
      FreeAndNil(ref tmp13);
      FStyleSheet = tmp13 as TIWFileReference;
      object tmp14 = FReEntryOptions;
      FreeAndNil(ref tmp14);
      FReEntryOptions = tmp14 as TIWReEntryOptions;
      InSync.TIdNotify.FreeThread(InSync.TIdNotify.MetaTIdNotify.Instance);
      base.Dispose(ADispose);
      GServerController = null;
    }
    
    /// <summary>
    /// Reads the global controller, not this instance. Authentication counts as active when
    /// AuthList has at least one entry or an OnAuthRequest handler is assigned.
    /// </summary>
    public bool AuthActive()
    {
      return GServerController.AuthList.Count > 0 || GServerController.get_OnAuthRequest() != null;
    }
    
    /// <summary>
    /// Runs InitDesignTime after the base constructor, then widens browser support: if the Netscape
    /// 7 flag is set, the Gecko flag is added too, so both are accepted.
    /// </summary>
    public TIWServerControllerBase(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      InitDesignTime();
      if ((SupportedBrowsers & TIWBrowsers.brNetscape7) != 0)
        SupportedBrowsers = SupportedBrowsers | TIWBrowsers.brGecko;
    }
    
    /// <summary>
    /// Creates FSafePlace first so the CacheDir assignment below has a place to store its path.
    /// InitControl runs only while InternalFilesURL is still empty, and it replaces FSafePlace with
    /// a new one. The final CacheDir = "" recomputes the default cache folder.
    /// </summary>
    [TIdentifierAttribute("CreateNew")]
    public TIWServerControllerBase(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TDataModule.TCreateNewKind))] TDataModule.TCreateNewKind c) : base(AOwner, Dummy, 0)
    {
      FSafePlace = new TSafePlace();
      if (string.IsNullOrEmpty(FInternalFilesURL))
        InitControl();
      CacheDir = "";
    }
    
    /// <summary>
    /// Invokes the handler through the synchronized getter only when a handler is assigned; with
    /// none, closing a session does nothing here.
    /// </summary>
    public void DoCloseSession(TIWApplication ASession)
    {
      if (FOnCloseSession != null)
        get_OnCloseSession()(ASession);
    }
    
    /// <summary>
    /// The result only says whether a handler exists. Whether the exception was handled comes back
    /// through Handled, which the handler may set; with no handler, Handled stays unchanged.
    /// </summary>
    public bool DoException(TIWApplication AApplication, Exception AException, ref bool Handled)
    {
      bool Result = default;
      Result = get_OnException() != null;
      if (Result)
        get_OnException()(AApplication, AException, ref Handled);
      return Result;
    }
    
    /// <summary>
    /// The handler may replace VNewSessionID; with no handler the ID is left as the caller
    /// generated it.
    /// </summary>
    public void DoGetSessionID(TIWApplication ASession, ref string VNewSessionID)
    {
      if (FOnGetSessionID != null)
        FOnGetSessionID(ASession, ref VNewSessionID);
    }
    
    public void DoInvalidCommand(TWebRequest ARequest, TWebResponse AResponse, string AMsg)
    {
      if (FOnInvalidCommand != null)
        get_OnInvalidCommand()(ARequest, AResponse, AMsg);
    }
    
    /// <summary>
    /// The handler may swap the main form through VMainForm. The session-timeout thread is started
    /// once, on the first new session, and never while a debugger is attached, so under a debugger
    /// it is not started here.
    /// </summary>
    public void DoNewSession(TIWApplication ASession, ref TIWBaseForm VMainForm)
    {
      if (get_OnNewSession() != null)
        get_OnNewSession()(ASession, ref VMainForm);
      if (!Debugger.IsAttached && FSessionTimeoutThread == null)
      {
        FSessionTimeoutThread = new TSessionTimeoutThread(true);
        FSessionTimeoutThread.Resume();
      }
    }
    
    public void DoReEntry(TIWApplication ASession)
    {
      if (FOnReEntry != null)
        get_OnReEntry()(ASession);
    }
    
    /// <summary>
    /// The sequence numbers are converted in a checked context, so a value above int.MaxValue, for
    /// example 3,000,000,000, throws OverflowException instead of wrapping to a negative number.
    /// </summary>
    public void DoBackButton(uint ASubmittedSequence, uint ACurrentSequence, string AFormName, ref bool VHandled, ref bool VExecute)
    {
      if (FOnBackButton != null)
        get_OnBackButton()(checked((int)ASubmittedSequence), checked((int)ACurrentSequence), AFormName, ref VHandled, ref VExecute);
    }
    
    /// <summary>
    /// The handler may replace the detected WAP client through the reference parameter.
    /// </summary>
    public void DoWAPClientDetect(ref TIWWAPClient AWAPClient)
    {
      if (FOnWAPClientDetect != null)
        get_OnWAPClientDetect()(ref AWAPClient);
    }
    
    /// <summary>
    /// One-way flag: nothing in this class sets GUIActive back to false.
    /// </summary>
    public void MakeGUIActive()
    {
      FGUIActive = true;
    }

    /// <summary>
    /// Creates a temporary file in the shared cache folder, or in the current session's user cache
    /// folder when AUserCache is true, with the prefix in upper case. Any failure in MakeTempFile
    /// is rethrown as a generic permissions message and the inner exception is dropped. An
    /// exception from UserCacheDir is raised before the try and passes through unchanged. With no
    /// global controller, Dir stays null.
    /// </summary>
    [TMethodAttribute(4u)]
    public static string NewCacheFile(TIWServerControllerBase.MetaTIWServerControllerBase Self, [In] string APrefix, [DefaultParameterValue(false)] bool AUserCache)
    {
      string Result = default;
      string Dir = default;
      if (GServerController != null)
      {
        if (AUserCache)
          Dir = GServerController.UserCacheDir;
        else
          Dir = GServerController.CacheDir;
      }
      try
      {
        Result = MakeTempFile(Dir, UpperCase(APrefix));
      }
      catch (Exception)
      {
        throw new Exception("An error occurred while writing to the Cache Directory, please make sure the permissions are set correctly.");
      }
      return Result;
    }
    
    /// <summary>
    /// Stores a .NET type in a separate global from the metaclass overload below; each overload
    /// sets only its own global.
    /// </summary>
    public static void SetServerControllerClass(System.Type AServerControllerClass)
    {
      GServerControllerClass_NET = AServerControllerClass;
    }

    [TMethodAttribute(4u)]
    public static void SetServerControllerClass(TIWServerControllerBase.MetaTIWServerControllerBase Self)
    {
      GServerControllerClass = Self;
    }
    
    /// <summary>
    /// A reference with a URL or filename clears Theme, while an empty reference leaves Theme as it
    /// is. The values are copied into the owned FStyleSheet, so the caller keeps its object.
    /// </summary>
    public void SetStyleSheet([In] TIWFileReference Value)
    {
      if (Value.URL != "" || Value.Filename != "")
        FTheme = "";
      FStyleSheet.Assign(Value);
    }
    
    /// <summary>
    /// Blanks the style sheet's URL and filename before storing the theme, so the theme wins until
    /// StyleSheet is set again. The null check covers calls before InitControl creates FStyleSheet.
    /// </summary>
    public void SetTheme([In] string Value)
    {
      if (FStyleSheet != null)
      {
        FStyleSheet.URL = "";
        FStyleSheet.Filename = "";
      }
      FTheme = Value;
    }

    /// <summary>
    /// Deletes the cache folder's contents, then the folder itself. Errors are swallowed so Dispose
    /// can continue even when files are locked or the folder is already gone.
    /// </summary>
    private static void CleanupCache([In] TIWServerControllerBase Self)
    {
      if (SWSystem.Units.SWSystem.DirectoryExists(Self.FSafePlace.FCacheDir))
      {
        try
        {
          PurgeDirectory(Self.FSafePlace.FCacheDir, 0, true);
          Borland.Delphi.Units.System.RmDir(Self.FSafePlace.FCacheDir);
        }
        catch (Exception)
        {
        }
      }
    }

    [Browsable(false)]
    public string AppPath
    {
      get
      {
        string Result = default;
        Result = GetAppPath();
        return Result;
      }
    }

    /// <summary>
    /// Getter only. The value depends on the mode and can change per request, see GetCacheURL.
    /// </summary>
    [Browsable(false)]
    public string CacheURL
    {
      get
      {
        string Result = default;
        Result = GetCacheURL();
        return Result;
      }
    }
    
    [Browsable(false)]
    public string FilesURL
    {
      get
      {
        string Result = default;
        Result = GetFilesURL();
        return Result;
      }
    }
    
    [Browsable(false)]
    public string FilesNCURL
    {
      get
      {
        string Result = default;
        Result = GetFilesNCURL();
        return Result;
      }
    }
    
    [Browsable(false)]
    public TDateTime StartDateTime
    {
      get
      {
        TDateTime Result = default;
        Result = FStartDateTime;
        return Result;
      }
    }

    [Browsable(false)]
    public bool GUIActive
    {
      get
      {
        bool Result = default;
        Result = FGUIActive;
        return Result;
      }
    }
    
    [Browsable(false)]
    public bool LicenseTracking
    {
      get
      {
        bool Result = default;
        Result = FLicenseTracking;
        return Result;
      }
      set
      {
        FLicenseTracking = value;
      }
    }

    /// <summary>
    /// Read-only, set once in InitControl.
    /// </summary>
    [Browsable(false)]
    public string ProcessID
    {
      get
      {
        string Result = default;
        Result = FProcessID;
        return Result;
      }
    }
    
    [Browsable(false)]
    public string UserCacheDir
    {
      get
      {
        string Result = default;
        Result = GetUserCacheDir();
        return Result;
      }
    }
    
    [Browsable(false)]
    public string UserCacheURL
    {
      get
      {
        string Result = default;
        Result = GetUserCacheURL();
        return Result;
      }
    }
    
    [Browsable(false)]
    public TIWRendering Rendering
    {
      get
      {
        TIWRendering Result = default;
        Result = FRendering;
        return Result;
      }
      set
      {
        FRendering = value;
      }
    }
    
    /// <summary>
    /// Lazily built and cached, see GetEncoding.
    /// </summary>
    [Browsable(false)]
    public Encoding Encoding
    {
      get
      {
        Encoding Result = default;
        Result = GetEncoding();
        return Result;
      }
    }

    [Browsable(true)]
    public bool AuthBeforeNewSession
    {
      get
      {
        bool Result = default;
        Result = FAuthBeforeNewSession;
        return Result;
      }
      set
      {
        FAuthBeforeNewSession = value;
      }
    }
    
    [Browsable(true)]
    public bool AllowSubFolders
    {
      get
      {
        bool Result = default;
        Result = FAllowSubFolders;
        return Result;
      }
      set
      {
        FAllowSubFolders = value;
      }
    }

    /// <summary>
    /// Assigning copies entries into the existing list; the getter returns the owned list itself,
    /// so changes made through it take effect directly.
    /// </summary>
    [Browsable(true)]
    public TStringList AuthList
    {
      get
      {
        TStringList Result = default;
        Result = FAuthList;
        return Result;
      }
      [param: In]
      set
      {
        SetAuthList(value);
      }
    }
    
    [Browsable(true)]
    public string AppName
    {
      get
      {
        string Result = default;
        Result = FAppName;
        return Result;
      }
      [param: In]
      set
      {
        SetAppname(value);
      }
    }
    
    [Browsable(true)]
    public string BoundIP
    {
      get
      {
        string Result = default;
        Result = FBoundIP;
        return Result;
      }
      set
      {
        FBoundIP = value;
      }
    }
    
    /// <summary>
    /// The getter returns the resolved path held in FSafePlace; the setter resolves the value
    /// through SetCacheDir.
    /// </summary>
    [Browsable(true)]
    [TIWDirectoryName]
    public string CacheDir
    {
      [return: TIWDirectoryName()]
      get
      {
        string Result = default;
        Result = GetCacheDir();
        return Result;
      }
      [param: In]
      [param: TIWDirectoryName()]
      set
      {
        SetCacheDir(value);
      }
    }
    
    [Browsable(true)]
    public string CharSet
    {
      get
      {
        string Result = default;
        Result = FCharSet;
        return Result;
      }
      set
      {
        SetCharSet(value);
      }
    }

    [Browsable(true)]
    public int CacheExpiry
    {
      get
      {
        int Result = default;
        Result = FCacheExpiry;
        return Result;
      }
      set
      {
        FCacheExpiry = value;
      }
    }
    
    [Browsable(true)]
    public ApartmentState ApartmentState
    {
      get
      {
        ApartmentState Result = default;
        Result = FApartmentState;
        return Result;
      }
      set
      {
        FApartmentState = value;
      }
    }

    [Browsable(true)]
    public string Description
    {
      get
      {
        string Result = default;
        Result = FDescription;
        return Result;
      }
      set
      {
        FDescription = value;
      }
    }

    /// <summary>
    /// Unlike StyleSheet, the setter replaces the reference. The assigned object then becomes owned
    /// and is freed in Dispose, and the one created in InitControl is no longer referenced here.
    /// NoJavaScriptSupport, NoCookieSupport, UnknownBrowser, SessionTimeoutURL, ReEntryOptions and
    /// Browser32Behaviour work the same way.
    /// </summary>
    [Browsable(true)]
    public TIWFileReference DeviceNotSupported
    {
      get
      {
        TIWFileReference Result = default;
        Result = FDeviceNotSupported;
        return Result;
      }
      set
      {
        FDeviceNotSupported = value;
      }
    }
    
    [Browsable(true)]
    public bool DebugHTML
    {
      get
      {
        bool Result = default;
        Result = FDebugHTML;
        return Result;
      }
      set
      {
        FDebugHTML = value;
      }
    }
    
    [Browsable(true)]
    public TLogOptions Log
    {
      get
      {
        TLogOptions Result = default;
        Result = FLog;
        return Result;
      }
      set
      {
        FLog = value;
      }
    }

    [Browsable(true)]
    public bool EnableImageToolbar
    {
      get
      {
        bool Result = default;
        Result = FEnableImageToolbar;
        return Result;
      }
      set
      {
        FEnableImageToolbar = value;
      }
    }
    
    [Browsable(true)]
    public TIWShowMessageType ExceptionDisplayMode
    {
      get
      {
        TIWShowMessageType Result = default;
        Result = FExceptionDisplayMode;
        return Result;
      }
      set
      {
        FExceptionDisplayMode = value;
      }
    }

    [Browsable(true)]
    public string ExecCmd
    {
      get
      {
        string Result = default;
        Result = FExecCmd;
        return Result;
      }
      set
      {
        FExecCmd = value;
      }
    }

    /// <summary>
    /// The getter returns the resolved path; the setter resolves relative and empty values through
    /// SetFilesDir.
    /// </summary>
    [Browsable(true)]
    [TIWDirectoryName]
    public string FilesDir
    {
      [return: TIWDirectoryName()]
      get
      {
        string Result = default;
        Result = FFilesDir;
        return Result;
      }
      [param: In]
      [param: TIWDirectoryName()]
      set
      {
        SetFilesDir(value);
      }
    }

    [Browsable(true)]
    public bool HistoryEnabled
    {
      get
      {
        bool Result = default;
        Result = FHistoryEnabled;
        return Result;
      }
      set
      {
        FHistoryEnabled = value;
      }
    }

    /// <summary>
    /// Setting this also recomputes CacheDir and FilesDir at runtime when internal files are off,
    /// see SetInternalFilesDir.
    /// </summary>
    [Browsable(true)]
    [TIWDirectoryName]
    public string InternalFilesDir
    {
      [return: TIWDirectoryName()]
      get
      {
        string Result = default;
        Result = FInternalFilesDir;
        return Result;
      }
      [param: In]
      [param: TIWDirectoryName()]
      set
      {
        SetInternalFilesDir(value);
      }
    }

    /// <summary>
    /// The getter may return "/" instead of the stored value, see GetInternalFilesURL; the setter
    /// also refreshes the cache and files URLs.
    /// </summary>
    [Browsable(true)]
    public string InternalFilesURL
    {
      get
      {
        string Result = default;
        Result = GetInternalFilesURL();
        return Result;
      }
      [param: In]
      set
      {
        SetInternalFilesURL(value);
      }
    }
    
    [Browsable(true)]
    public string InvalidCommandURL
    {
      get
      {
        string Result = default;
        Result = FInvalidCommandURL;
        return Result;
      }
      set
      {
        FInvalidCommandURL = value;
      }
    }

    [Browsable(true)]
    public TStringList HTMLHeaders
    {
      get
      {
        TStringList Result = default;
        Result = FHTMLHeaders;
        return Result;
      }
      [param: In]
      set
      {
        SetHTMLHeaders(value);
      }
    }
    
    [Browsable(true)]
    public TStringList ContentFiles
    {
      get
      {
        TStringList Result = default;
        Result = FContentFiles;
        return Result;
      }
      [param: In]
      set
      {
        SetContentFiles(value);
      }
    }
    
    [Browsable(true)]
    public TIWBrowser32Behaviour Browser32Behaviour
    {
      get
      {
        TIWBrowser32Behaviour Result = default;
        Result = FBrowser32Behaviour;
        return Result;
      }
      set
      {
        FBrowser32Behaviour = value;
      }
    }
    
    [Browsable(true)]
    public string MasterTemplate
    {
      get
      {
        string Result = default;
        Result = FMasterTemplate;
        return Result;
      }
      set
      {
        FMasterTemplate = value;
      }
    }
    
    [Browsable(true)]
    public string MasterTemplate32
    {
      get
      {
        string Result = default;
        Result = FMasterTemplate32;
        return Result;
      }
      set
      {
        FMasterTemplate32 = value;
      }
    }

    [Browsable(true)]
    public TIWFileReference NoJavaScriptSupport
    {
      get
      {
        TIWFileReference Result = default;
        Result = FNoJavaScriptSupport;
        return Result;
      }
      set
      {
        FNoJavaScriptSupport = value;
      }
    }
    
    [Browsable(true)]
    public TIWFileReference NoCookieSupport
    {
      get
      {
        TIWFileReference Result = default;
        Result = FNoCookieSupport;
        return Result;
      }
      set
      {
        FNoCookieSupport = value;
      }
    }

    [Browsable(true)]
    public bool PageTransitions
    {
      get
      {
        bool Result = default;
        Result = FPageTransitions;
        return Result;
      }
      set
      {
        FPageTransitions = value;
      }
    }

    [Browsable(true)]
    public int Port
    {
      get
      {
        int Result = default;
        Result = FPort;
        return Result;
      }
      set
      {
        FPort = value;
      }
    }

    [Browsable(true)]
    public TIWReEntryOptions ReEntryOptions
    {
      get
      {
        TIWReEntryOptions Result = default;
        Result = FReEntryOptions;
        return Result;
      }
      set
      {
        FReEntryOptions = value;
      }
    }

    [Browsable(true)]
    public bool RestrictIPs
    {
      get
      {
        bool Result = default;
        Result = FRestrictIPs;
        return Result;
      }
      set
      {
        FRestrictIPs = value;
      }
    }

    [Browsable(true)]
    public bool RestrictSubnet
    {
      get
      {
        bool Result = default;
        Result = FRestrictSubnet;
        return Result;
      }
      set
      {
        FRestrictSubnet = value;
      }
    }

    [Browsable(true)]
    public int RedirectMsgDelay
    {
      get
      {
        int Result = default;
        Result = FRedirectMsgDelay;
        return Result;
      }
      set
      {
        FRedirectMsgDelay = value;
      }
    }

    [Browsable(true)]
    public int ServerResizeTimeout
    {
      get
      {
        int Result = default;
        Result = FServerResizeTimeout;
        return Result;
      }
      set
      {
        FServerResizeTimeout = value;
      }
    }

    [Browsable(true)]
    public TIWSessionTrackingMethod SessionTrackingMethod
    {
      get
      {
        TIWSessionTrackingMethod Result = default;
        Result = FSessionTrackingMethod;
        return Result;
      }
      set
      {
        FSessionTrackingMethod = value;
      }
    }

    [Browsable(true)]
    public bool ShowResyncWarning
    {
      get
      {
        bool Result = default;
        Result = FShowResyncWarning;
        return Result;
      }
      set
      {
        FShowResyncWarning = value;
      }
    }
    
    [Browsable(true)]
    public bool ShowLoadingAnimation
    {
      get
      {
        bool Result = default;
        Result = FShowLoadingAnimation;
        return Result;
      }
      [param: In]
      set
      {
        SetShowLoadingAnimation(value);
      }
    }
    
    /// <summary>
    /// Values outside 0 to 600 are rejected by SetSessionTimeout.
    /// </summary>
    [Browsable(true)]
    public int SessionTimeout
    {
      get
      {
        int Result = default;
        Result = FSessionTimeout;
        return Result;
      }
      [param: In]
      set
      {
        SetSessionTimeout(value);
      }
    }

    [Browsable(true)]
    public string StartCmd
    {
      get
      {
        string Result = default;
        Result = FStartCmd;
        return Result;
      }
      set
      {
        FStartCmd = value;
      }
    }
    
    [Browsable(true)]
    public TIWFileReference StyleSheet
    {
      get
      {
        TIWFileReference Result = default;
        Result = FStyleSheet;
        return Result;
      }
      [param: In]
      set
      {
        SetStyleSheet(value);
      }
    }

    [Browsable(true)]
    public TIWBrowsers SupportedBrowsers
    {
      get
      {
        TIWBrowsers Result = default;
        Result = FSupportedBrowsers;
        return Result;
      }
      set
      {
        FSupportedBrowsers = value;
      }
    }

    [Browsable(true)]
    public TIWBrowserSubTypes SpecialDeviceSupport
    {
      get
      {
        TIWBrowserSubTypes Result = default;
        Result = FSpecialDeviceSupport;
        return Result;
      }
      set
      {
        FSpecialDeviceSupport = value;
      }
    }

    [Browsable(true)]
    public string TemplateDir
    {
      get
      {
        string Result = default;
        Result = FTemplateDir;
        return Result;
      }
      [param: In]
      set
      {
        SetTemplateDir(value);
      }
    }

    [Browsable(true)]
    public string Theme
    {
      get
      {
        string Result = default;
        Result = FTheme;
        return Result;
      }
      [param: In]
      set
      {
        SetTheme(value);
      }
    }
    
    [Browsable(true)]
    public int ThreadPoolSize
    {
      get
      {
        int Result = default;
        Result = FThreadPool;
        return Result;
      }
      set
      {
        FThreadPool = value;
      }
    }
    
    [Browsable(true)]
    public TIWFileReference SessionTimeoutURL
    {
      get
      {
        TIWFileReference Result = default;
        Result = FSessionTimeoutURL;
        return Result;
      }
      set
      {
        FSessionTimeoutURL = value;
      }
    }
    
    [Browsable(true)]
    public TIWFileReference UnknownBrowser
    {
      get
      {
        TIWFileReference Result = default;
        Result = FUnknownBrowser;
        return Result;
      }
      set
      {
        FUnknownBrowser = value;
      }
    }

    [Browsable(true)]
    public TIWUnknownBrowserAction UnknownBrowserAction
    {
      get
      {
        TIWUnknownBrowserAction Result = default;
        Result = FUnknownBrowserAction;
        return Result;
      }
      set
      {
        FUnknownBrowserAction = value;
      }
    }

    [Browsable(true)]
    public string URLBase
    {
      get
      {
        string Result = default;
        Result = FURLBase;
        return Result;
      }
      set
      {
        FURLBase = value;
      }
    }

    /// <summary>
    /// The setter ignores the value at runtime in standalone mode, see SetUseInternalFiles.
    /// </summary>
    [DefaultValue((short)-1)]
    [Browsable(true)]
    public bool UseInternalFiles
    {
      get
      {
        bool Result = default;
        Result = FUseInternalFiles;
        return Result;
      }
      [param: In]
      set
      {
        SetUseInternalFiles(value);
      }
    }

    [Browsable(true)]
    public string Version
    {
      get
      {
        string Result = default;
        Result = GetVersion();
        return Result;
      }
      [param: In]
      set
      {
        SetVersion(value);
      }
    }
    /// <summary>
    /// For instance methods, MethodImplOptions.Synchronized locks on this object, so reads and
    /// writes of a handler slot are serialized across request threads. The same pattern repeats for
    /// each event below.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnDispatch get_OnAfterDispatch()
    {
      TOnDispatch Result = default;
      Result = FOnAfterDispatch;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAfterDispatch(TOnDispatch Value)
    {
      FOnAfterDispatch = Value;
    }
    /// <summary>
    /// Adding a handler replaces the current one instead of combining delegates. Removing clears
    /// the slot only when the given handler is the one stored; otherwise the slot is left alone.
    /// </summary>
    public event TOnDispatch OnAfterDispatch
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnAfterDispatch(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnAfterDispatch() == value) set_OnAfterDispatch(null); }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnDispatch get_OnBeforeDispatch()
    {
      TOnDispatch Result = default;
      Result = FOnBeforeDispatch;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnBeforeDispatch(TOnDispatch Value)
    {
      FOnBeforeDispatch = Value;
    }
    public event TOnDispatch OnBeforeDispatch
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnBeforeDispatch(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnBeforeDispatch() == value) set_OnBeforeDispatch(null); }
    }
    
    /// <summary>
    /// The getter reads FOnAuthReqeust, and AuthActive treats a non-null result as authentication
    /// being enabled.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnAuthRequest get_OnAuthRequest()
    {
      TOnAuthRequest Result = default;
      Result = FOnAuthReqeust;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAuthRequest(TOnAuthRequest Value)
    {
      FOnAuthReqeust = Value;
    }
    public event TOnAuthRequest OnAuthRequest
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnAuthRequest(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnAuthRequest() == value) set_OnAuthRequest(null); }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnFileAccess get_OnFileAccess()
    {
      TOnFileAccess Result = default;
      Result = FOnFileAccess;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnFileAccess(TOnFileAccess Value)
    {
      FOnFileAccess = Value;
    }
    public event TOnFileAccess OnFileAccess
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnFileAccess(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnFileAccess() == value) set_OnFileAccess(null); }
    }
    
    /// <summary>
    /// DoCloseSession calls this getter to invoke the handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnCloseSessionEvent get_OnCloseSession()
    {
      TOnCloseSessionEvent Result = default;
      Result = FOnCloseSession;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnCloseSession(TOnCloseSessionEvent Value)
    {
      FOnCloseSession = Value;
    }
    public event TOnCloseSessionEvent OnCloseSession
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnCloseSession(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnCloseSession() == value) set_OnCloseSession(null); }
    }
    
    /// <summary>
    /// DoException uses this getter both to decide its result and to invoke the handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnExceptionEvent get_OnException()
    {
      TOnExceptionEvent Result = default;
      Result = FOnException;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnException(TOnExceptionEvent Value)
    {
      FOnException = Value;
    }
    public event TOnExceptionEvent OnException
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnException(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnException() == value) set_OnException(null); }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnGetSessionID get_OnGetSessionID()
    {
      TOnGetSessionID Result = default;
      Result = FOnGetSessionID;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnGetSessionID(TOnGetSessionID Value)
    {
      FOnGetSessionID = Value;
    }
    public event TOnGetSessionID OnGetSessionID
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnGetSessionID(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnGetSessionID() == value) set_OnGetSessionID(null); }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnInvalidCommandEvent get_OnInvalidCommand()
    {
      TOnInvalidCommandEvent Result = default;
      Result = FOnInvalidCommand;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnInvalidCommand(TOnInvalidCommandEvent Value)
    {
      FOnInvalidCommand = Value;
    }
    public event TOnInvalidCommandEvent OnInvalidCommand
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnInvalidCommand(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnInvalidCommand() == value) set_OnInvalidCommand(null); }
    }
    
    /// <summary>
    /// DoNewSession calls this getter before it starts the session-timeout thread.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnNewSessionEvent get_OnNewSession()
    {
      TOnNewSessionEvent Result = default;
      Result = FOnNewSession;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnNewSession(TOnNewSessionEvent Value)
    {
      FOnNewSession = Value;
    }
    public event TOnNewSessionEvent OnNewSession
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnNewSession(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnNewSession() == value) set_OnNewSession(null); }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnReEntryEvent get_OnReEntry()
    {
      TOnReEntryEvent Result = default;
      Result = FOnReEntry;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnReEntry(TOnReEntryEvent Value)
    {
      FOnReEntry = Value;
    }
    public event TOnReEntryEvent OnReEntry
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnReEntry(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnReEntry() == value) set_OnReEntry(null); }
    }
    
    /// <summary>
    /// Besides DoBackButton, InitDesignTime checks this slot to force history on and the resync
    /// warning off.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnBackButtonEvent get_OnBackButton()
    {
      TOnBackButtonEvent Result = default;
      Result = FOnBackButton;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnBackButton(TOnBackButtonEvent Value)
    {
      FOnBackButton = Value;
    }
    public event TOnBackButtonEvent OnBackButton
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnBackButton(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnBackButton() == value) set_OnBackButton(null); }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnWAPClientDetectEvent get_OnWAPClientDetect()
    {
      TOnWAPClientDetectEvent Result = default;
      Result = FOnWAPClientDetect;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnWAPClientDetect(TOnWAPClientDetectEvent Value)
    {
      FOnWAPClientDetect = Value;
    }
    public event TOnWAPClientDetectEvent OnWAPClientDetect
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnWAPClientDetect(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnWAPClientDetect() == value) set_OnWAPClientDetect(null); }
    }
    
    /// <summary>
    /// The render hooks follow the same single-slot pattern as the other events.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnBeforeRenderEvent get_OnBeforeRender()
    {
      TOnBeforeRenderEvent Result = default;
      Result = FOnBeforeRender;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnBeforeRender(TOnBeforeRenderEvent Value)
    {
      FOnBeforeRender = Value;
    }
    public event TOnBeforeRenderEvent OnBeforeRender
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnBeforeRender(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnBeforeRender() == value) set_OnBeforeRender(null); }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TOnAfterRenderEvent get_OnAfterRender()
    {
      TOnAfterRenderEvent Result = default;
      Result = FOnAfterRender;
      return Result;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnAfterRender(TOnAfterRenderEvent Value)
    {
      FOnAfterRender = Value;
    }
    public event TOnAfterRenderEvent OnAfterRender
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnAfterRender(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { if (get_OnAfterRender() == value) set_OnAfterRender(null); }
    }
  }
}
