/*
 * Holds the server-wide settings of a web application and turns its directory and URL settings
 * into absolute paths and URLs at run time, while keeping raw values at design time. Setting
 * InternalFilesDir, InternalFilesURL, CacheDir or FilesDir runs the other path setters again, so
 * the cache and files locations and their URLs stay derived from the internal files directory
 * unless a custom directory was given. InitControl registers the instance as the global controller
 * and fills in defaults, Loaded writes the streams of the global internal files list to disk when
 * files are served from a directory, and Dispose stops the worker threads, deletes the cache
 * directory and frees the owned objects. The Do* methods pass request and session events to
 * single-handler events whose accessors are synchronized on the instance.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using IWFileReference;
using IWTypes;
using IWVCLComponent;

namespace IWServerControllerBase {

[Borland.Delphi.TUnitNameAttribute("IWServerControllerBase")]
public partial class TIWServerControllerBase : IWVCLComponent.TIWVCLDataModule {
  /// <summary>
  /// Mode value passed to the TFileStream constructor in Loaded when each internal file is written
  /// to disk.
  /// </summary>
  private const ushort FileModeCreate = 0xFFFF;
  internal bool FPageTransitions;
  internal int FServerResizeTimeout;
  internal int FThreadPoolSize;
  /// <summary>
  /// Theme name. SetTheme and SetStyleSheet keep it and the StyleSheet reference mutually
  /// exclusive: setting one clears the other.
  /// </summary>
  internal string FTheme;
  internal bool FShowLoadingAnimation;
  /// <summary>
  /// InitControl sets this to the iPod and iPhone subtypes together.
  /// </summary>
  internal IWTypes.TIWBrowserSubTypes FSpecialDeviceSupport;
  protected internal TIWRendering FRendering;
  protected internal bool FDebugHTML;
  protected internal TLogOptions FLog;
  /// <summary>
  /// Holder of the resolved cache directory. SetCacheDir writes it, GetCacheDir and RemoveCacheDir
  /// read it, so it has to exist before CacheDir is first assigned; InitControl and the CreateNew
  /// constructor both create it before their CacheDir assignment.
  /// </summary>
  protected internal TSafePlace FSafePlace;
  /// <summary>
  /// Creation time with the milliseconds cut off by InitControl.
  /// </summary>
  protected internal Borland.Delphi.TDateTime FStartDateTime;
  protected internal bool FAuthBeforeNewSession;
  protected internal bool FAllowSubFolders;
  protected internal string FAppName;
  /// <summary>
  /// Owned list; AuthActive treats any entry in it as switching authentication on.
  /// </summary>
  protected internal Borland.Vcl.TStringList FAuthList;
  protected internal string FBoundIP;
  /// <summary>
  /// Purge thread for the cache directory. SetCacheDir gives it each new directory, and Dispose
  /// waits until it stops purging before deleting the directory.
  /// </summary>
  protected internal TCachePurgeThread FCachePurgeThread;
  protected internal string FCharSet;
  protected internal int FCacheExpiry;
  protected internal System.Threading.ApartmentState FApartmentState;
  /// <summary>
  /// Built lazily from CharSet by GetEncoding; SetCharSet resets it to null so that the next read
  /// builds it again.
  /// </summary>
  protected internal System.Text.Encoding FEncoding;
  protected internal string FDescription;
  protected internal string FExecCmd;
  protected internal IWTypes.TIWShowMessageType FExceptionDisplayMode;
  protected internal bool FEnableImageToolbar;
  protected internal bool FGUIActive;
  /// <summary>
  /// True when the resolved cache directory differs, ignoring case, from the "cache/" subfolder of
  /// InternalFilesDir. Then GetCacheURL takes the URL from the current application, and
  /// SetInternalFilesDir keeps the custom path instead of rebuilding it.
  /// </summary>
  protected internal bool FHasOwnCacheDir;
  /// <summary>
  /// Same rule as FHasOwnCacheDir for the files directory and its "files/" subfolder, used by
  /// GetFilesURL and SetInternalFilesDir.
  /// </summary>
  protected internal bool FHasOwnFilesDir;
  protected internal bool FHistoryEnabled;
  protected internal Borland.Vcl.TStringList FHTMLHeaders;
  protected internal Borland.Vcl.TStringList FContentFiles;
  protected internal string FInvalidCommandURL;
  protected internal bool FLicenseTracking;
  protected internal string FMasterTemplate;
  protected internal string FMasterTemplate32;
  protected internal TOnDispatch FOnAfterDispatch;
  protected internal TOnDispatch FOnBeforeDispatch;
  protected internal TOnAuthRequest FOnAuthReqeust;
  protected internal TOnFileAccess FOnFileAccess;
  protected internal TOnInvalidCommandEvent FOnInvalidCommand;
  protected internal TOnBackButtonEvent FOnBackButton;
  protected internal int FPort;
  /// <summary>
  /// Base-36 text of the creation time in milliseconds, set once in InitControl; the default cache
  /// directory name starts with it, so each process gets its own folder.
  /// </summary>
  protected internal string FProcessID;
  protected internal bool FRestrictIPs;
  protected internal bool FRestrictSubnet;
  protected internal int FRedirectMsgDelay;
  protected internal bool FShowResyncWarning;
  protected internal int FSessionTimeout;
  /// <summary>
  /// Created on the first new session by DoNewSession, then stopped and freed in Dispose.
  /// </summary>
  protected internal TSessionTimeoutThread FSessionTimeoutThread;
  protected internal TIWSessionTrackingMethod FSessionTrackingMethod;
  protected internal string FStartCmd;
  protected internal IWTypes.TIWBrowsers FSupportedBrowsers;
  protected internal string FTemplateDir;
  protected internal IWTypes.TIWUnknownBrowserAction FUnknownBrowserAction;
  protected internal string FURLBase;
  protected internal bool FUseInternalFiles;
  protected internal string FInternalFilesURL;
  protected internal string FInternalFilesDir;
  /// <summary>
  /// Set by SetCacheDir from InternalFilesURL when files are served from a directory, and
  /// overwritten by GetCacheURL from the current application's URL base when a custom cache
  /// directory or internal files are used.
  /// </summary>
  protected internal string FCacheURL;
  /// <summary>
  /// Set by SetFilesDir from InternalFilesURL, and overwritten by GetFilesURL under the same
  /// conditions as FCacheURL.
  /// </summary>
  protected internal string FFilesURL;
  protected internal string FFilesDir;
  /// <summary>
  /// Clearing FEncoding makes GetEncoding resolve the new name on the next read, falling back to
  /// UTF-8 if the name is unknown.
  /// </summary>
  protected internal void SetCharSet(string ACharSet) {
    FCharSet = ACharSet;
    FEncoding = null;
  }
  /// <summary>
  /// Copies the entries into the list the controller already owns instead of keeping the caller's
  /// list, so the caller keeps its own list and Dispose frees only FAuthList.
  /// </summary>
  protected internal void SetAuthList([System.Runtime.InteropServices.In]Borland.Vcl.TStringList AValue) {
    ((Borland.Vcl.TStrings)FAuthList).Assign((System.MarshalByRefObject)AValue);
  }
  /// <summary>
  /// Same copy-into-owned-list rule as SetAuthList, for the extra HTML header lines.
  /// </summary>
  protected internal void SetHTMLHeaders([System.Runtime.InteropServices.In]Borland.Vcl.TStringList AValue) {
    ((Borland.Vcl.TStrings)FHTMLHeaders).Assign((System.MarshalByRefObject)AValue);
  }
  /// <summary>
  /// Accepts 0 to 600 inclusive: 600 is stored, while 601 or -1 raises an exception with the
  /// resource message and leaves the previous timeout in place.
  /// </summary>
  protected internal void SetSessionTimeout([System.Runtime.InteropServices.In]int AValue) {
    if ((AValue < 0) || (AValue > 600)) {
      throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSInvalidSessionTimeout);
    }
    FSessionTimeout = AValue;
  }
  /// <summary>
  /// Ignores the value, so Version always reads back the constant from GetVersion, whatever a form
  /// or caller assigns.
  /// </summary>
  protected internal void SetVersion([System.Runtime.InteropServices.In]string AValue) {
  }
  protected internal string GetVersion() {
    string result = default;
    result = "9.0.42";
    return result;
  }
  /// <summary>
  /// Computed on each read from the unit-level helper; nothing is cached on the instance.
  /// </summary>
  protected internal string GetAppPath() {
    string result = default;
    result = IWServerControllerBase.Units.IWServerControllerBase.GetApplicationPath();
    return result;
  }
  /// <summary>
  /// Returns the cache directory of the application bound to the current thread. At design time, or
  /// when no thread lookup function is installed, the result is an empty string; when the lookup
  /// exists but finds no application, an exception is raised instead of returning empty.
  /// </summary>
  protected internal string GetUserCacheDir() {
    string result = default;
    IWApplication.TIWApplication aTIWApplication_ = default;
    result = "";
    if (!this.IsDesignMode) {
      if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null) {
        aTIWApplication_ = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
        if (aTIWApplication_ != null) {
          result = aTIWApplication_.UserCacheDir;
        } else {
          throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSWebApplicationRequiered);
        }
      }
    }
    return result;
  }
  /// <summary>
  /// Resolves a cache directory and stores it in FSafePlace, which FCacheDirTemp refers to. At
  /// design time the trimmed value is stored as it is. At run time the rules depend on whether
  /// files are served internally or the application is native; the other mode also recomputes
  /// FHasOwnCacheDir and FCacheURL. The purge thread, if any, is then pointed at the result.
  /// </summary>
  protected internal void SetCacheDir([System.Runtime.InteropServices.In][IWTypes.TIWDirectoryName]string Value) {
    string result = default;
    TSafePlace FCacheDirTemp = default;
    FCacheDirTemp = this.FSafePlace;
    if (!this.IsDesignMode) {
      if (this.UseInternalFiles || (IWGlobal.Units.IWGlobal.GAppType == TAppType_.atNative)) {
        // Internal files or native mode: a relative value is placed under the cache root, not
        // under InternalFilesDir, and ownership flags and URLs are left untouched.
        result = Borland.Vcl.Units.SysUtils.Trim(Value);
        if (!string.IsNullOrEmpty(result)) {
          result = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(result);
          if (!IWUtils.Units.IWUtils.IsAbsolutePath(ref result)) {
            result = string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(IWServerControllerBase.Units.IWServerControllerBase.GetCacheRootPath()), result);
          }
        } else {
          // Blank value: per-process default made of the cache root, ProcessID and "cache/" with
          // no separator between the last two; for a root "/var/iw" and ProcessID "K3X9" on a
          // system using "/", the result is "/var/iw/K3X9cache/".
          result = string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(IWServerControllerBase.Units.IWServerControllerBase.GetCacheRootPath()), this.ProcessID, "cache/");
        }
        FCacheDirTemp.FCacheDir = result;
      } else {
        // Directories served outside internal files: a relative value goes under InternalFilesDir,
        // so with InternalFilesDir "/srv/app/" the value "tmp" becomes "/srv/app/tmp/".
        result = Borland.Vcl.Units.SysUtils.Trim(Value);
        if (!string.IsNullOrEmpty(result)) {
          result = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(Borland.Vcl.Units.SysUtils.Trim(Value));
          if (!IWUtils.Units.IWUtils.IsAbsolutePath(ref result)) {
            result = string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.FInternalFilesDir), result);
          }
        } else {
          // A blank value still gets the per-process folder under the cache root, the same as in
          // internal files mode.
          result = string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(IWServerControllerBase.Units.IWServerControllerBase.GetCacheRootPath()), this.ProcessID, "cache/");
        }
        FCacheDirTemp.FCacheDir = result;
        // Compares upper-cased paths: "/srv/app/cache/" against InternalFilesDir "/srv/app/"
        // leaves the flag false, while "/srv/app/tmp/" sets it true.
        this.FHasOwnCacheDir = string.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(FCacheDirTemp.FCacheDir), Borland.Vcl.Units.SysUtils.UpperCase(string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.FInternalFilesDir), "cache", "/"))) != 0;
        // Here the cache URL always follows InternalFilesURL; GetCacheURL replaces it per request
        // once FHasOwnCacheDir is true.
        this.FCacheURL = string.Concat(IWUtils.Units.IWUtils.IncludeURLPathDelimiter(this.InternalFilesURL), "cache/");
      }
      // A running purge thread is switched to the new directory so it does not keep purging the
      // old one.
      if (this.FCachePurgeThread != null) {
        this.FCachePurgeThread.CacheDir = FCacheDirTemp.FCacheDir;
      }
    } else {
      // Design time stores the trimmed text without resolving it, so the designer shows what was
      // typed.
      FCacheDirTemp.FCacheDir = Borland.Vcl.Units.SysUtils.Trim(Value);
    }
  }
  [return: IWTypes.TIWDirectoryName]
  protected internal string GetCacheDir() {
    string result = default;
    result = this.FSafePlace.FCacheDir;
    return result;
  }
  /// <summary>
  /// Stores the internal files directory; at run time a relative value is made absolute by
  /// appending it directly to the application path. When files are not served internally, the
  /// default cache and files directories are then rebuilt under the new location, while custom ones
  /// only go through their setters again.
  /// </summary>
  protected internal void SetInternalFilesDir([System.Runtime.InteropServices.In][IWTypes.TIWDirectoryName]string Value) {
    string Temp = default;
    this.FInternalFilesDir = Value;
    if (!this.IsDesignMode) {
      Temp = this.FInternalFilesDir;
      if (!IWUtils.Units.IWUtils.IsAbsolutePath(ref Temp)) {
        // No separator is inserted here, so "www" with application path "/srv/app/" gives
        // "/srv/app/www".
        Temp = string.Concat(IWServerControllerBase.Units.IWServerControllerBase.GetApplicationPath(), this.FInternalFilesDir);
      }
      this.FInternalFilesDir = Temp;
      if (!this.UseInternalFiles) {
        if (!this.FHasOwnCacheDir) {
          // Rebuilds the default cache location through SetCacheDir: InternalFilesDir "/srv/app/"
          // gives "/srv/app/cache/", which matches the default again, so FHasOwnCacheDir stays
          // false.
          this.CacheDir = string.Concat(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(this.FInternalFilesDir), SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.InternalFilesDir), ""), "cache", "/");
        } else {
          // A custom cache directory is kept but passed through SetCacheDir again so its URL and
          // the purge thread follow the new settings.
          this.CacheDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.CacheDir);
        }
        if (!this.FHasOwnFilesDir) {
          // Rebuilds the default files directory, for example "/srv/app/files/", through
          // SetFilesDir.
          this.FilesDir = string.Concat(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(this.FInternalFilesDir), SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.InternalFilesDir), ""), "files", "/");
        } else {
          this.FilesDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.FilesDir);
        }
      }
    }
  }
  /// <summary>
  /// Resolves the files directory. In internal files or native mode a blank value becomes the
  /// application path plus "files/", and a non-blank value is kept as given with a trailing
  /// delimiter, not resolved against any root. Otherwise relative values go under InternalFilesDir,
  /// and FHasOwnFilesDir and FFilesURL are recomputed.
  /// </summary>
  protected internal void SetFilesDir([System.Runtime.InteropServices.In][IWTypes.TIWDirectoryName]string Value) {
    string Temp = default;
    if (!this.IsDesignMode) {
      if (this.UseInternalFiles || (IWGlobal.Units.IWGlobal.GAppType == TAppType_.atNative)) {
        if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Value))) {
          this.FFilesDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(Value);
        } else {
          this.FFilesDir = string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(IWServerControllerBase.Units.IWServerControllerBase.GetApplicationPath()), "files", "/");
        }
      } else {
        // With InternalFilesDir "/srv/app/" the value "docs" becomes "/srv/app/docs/", and
        // FHasOwnFilesDir turns true because it differs from "/srv/app/files/".
        this.FFilesDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(Borland.Vcl.Units.SysUtils.Trim(Value));
        Temp = this.FFilesDir;
        if (!IWUtils.Units.IWUtils.IsAbsolutePath(ref Temp)) {
          Temp = string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.FInternalFilesDir), this.FFilesDir);
        }
        this.FFilesDir = Temp;
        this.FHasOwnFilesDir = string.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(this.FFilesDir), Borland.Vcl.Units.SysUtils.UpperCase(string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.FInternalFilesDir), "files", "/"))) != 0;
        // Files URL follows InternalFilesURL here; GetFilesURL replaces it per request once the
        // ownership flag is set.
        this.FFilesURL = string.Concat(IWUtils.Units.IWUtils.IncludeURLPathDelimiter(this.InternalFilesURL), "files/");
      }
    } else {
      // Design time keeps the trimmed raw value.
      Temp = Value;
      this.FFilesDir = Borland.Vcl.Units.SysUtils.Trim(Temp);
    }
  }
  /// <summary>
  /// CacheDir and FilesDir are assigned to themselves so their setters rebuild FCacheURL and
  /// FFilesURL from the new URL; without these two lines the cached URLs would keep the previous
  /// base.
  /// </summary>
  protected internal void SetInternalFilesURL([System.Runtime.InteropServices.In]string Value) {
    this.FInternalFilesURL = Value;
    this.CacheDir = this.CacheDir;
    this.FilesDir = this.FilesDir;
  }
  /// <summary>
  /// Only adds a trailing delimiter; unlike InitDesignTime, it does not resolve a relative name
  /// against the application path.
  /// </summary>
  protected internal void SetTemplateDir([System.Runtime.InteropServices.In]string Value) {
    if (!string.IsNullOrEmpty(Value)) {
      this.FTemplateDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(Value);
    } else {
      this.FTemplateDir = "";
    }
  }
  /// <summary>
  /// At run time with internal files or a native application the URL is fixed at "/" whatever was
  /// stored; otherwise, and always at design time, the stored value is returned.
  /// </summary>
  protected internal string GetInternalFilesURL() {
    string result = default;
    if (this.IsDesignMode) {
      result = this.FInternalFilesURL;
    } else if (this.UseInternalFiles || (IWGlobal.Units.IWGlobal.GAppType == TAppType_.atNative)) {
      result = "/";
    } else {
      result = this.FInternalFilesURL;
    }
    return result;
  }
  /// <summary>
  /// At run time in a native application the assignment is ignored, so the flag keeps the value set
  /// by InitControl.
  /// </summary>
  protected internal void SetUseInternalFiles([System.Runtime.InteropServices.In]bool Value) {
    if ((IWGlobal.Units.IWGlobal.GAppType != TAppType_.atNative) || this.IsDesignMode) {
      this.FUseInternalFiles = Value;
    }
  }
  /// <summary>
  /// At design time builds URLBase plus "cache/". At run time returns FCacheURL, first refreshing
  /// it from the current thread's application when a custom cache directory or internal files are
  /// in use.
  /// </summary>
  protected internal string GetCacheURL() {
    string result = default;
    IWApplication.TIWApplication aTIWApplication_ = default;
    if (!this.IsDesignMode) {
      if (this.FHasOwnCacheDir || this.UseInternalFiles) {
        if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null) {
          aTIWApplication_ = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
          if (aTIWApplication_ != null) {
            // Writes the shared field, so a later call on a thread without an application returns
            // the URL built for the last application seen.
            this.FCacheURL = string.Concat(IWUtils.Units.IWUtils.IncludeURLPathDelimiter(aTIWApplication_.AppURLBase), "cache/");
          }
        }
      }
      result = this.FCacheURL;
    } else {
      // For example, URLBase "/myapp" gives "/myapp/cache/" once the URL delimiter is added.
      result = string.Concat(IWUtils.Units.IWUtils.IncludeURLPathDelimiter(this.FURLBase), "cache/");
    }
    return result;
  }
  /// <summary>
  /// Same contract as GetUserCacheDir, for the URL: empty at design time or without a lookup
  /// function, exception when the lookup finds no application.
  /// </summary>
  protected internal string GetUserCacheURL() {
    string result = default;
    IWApplication.TIWApplication aTIWApplication_ = default;
    result = "";
    if (!this.IsDesignMode) {
      if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null) {
        aTIWApplication_ = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
        if (aTIWApplication_ != null) {
          result = aTIWApplication_.UserCacheURL;
        } else {
          throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSWebApplicationRequiered);
        }
      }
    }
    return result;
  }
  /// <summary>
  /// Has no design-time branch. With a custom files directory or internal files, builds the URL
  /// from the current application's URL base, or from URLBase when no application is bound to the
  /// thread; if no lookup function is installed, the last stored FFilesURL is returned unchanged.
  /// </summary>
  protected internal string GetFilesURL() {
    string result = default;
    IWApplication.TIWApplication aTIWApplication_ = default;
    if (this.FHasOwnFilesDir || this.UseInternalFiles) {
      if (IWApplication.Units.IWApplication.GGetWebApplicationThreadVar != null) {
        aTIWApplication_ = IWApplication.Units.IWApplication.GGetWebApplicationThreadVar();
        if (aTIWApplication_ != null) {
          this.FFilesURL = string.Concat(IWUtils.Units.IWUtils.IncludeURLPathDelimiter(aTIWApplication_.AppURLBase), "files/");
        } else {
          this.FFilesURL = string.Concat(IWUtils.Units.IWUtils.IncludeURLPathDelimiter(this.URLBase), "files/");
        }
      }
    }
    result = this.FFilesURL;
    return result;
  }
  /// <summary>
  /// Derives a sibling URL from FilesURL by dropping its final character and appending "NC/", so
  /// "/app/files/" becomes "/app/filesNC/".
  /// </summary>
  protected internal string GetFilesNCURL() {
    string result = default;
    string URL = this.FilesURL;
    // Delphi Copy is 1-based, so a count of length minus one keeps everything except the last
    // character.
    result = string.Concat(Borland.Delphi.Units.System.Copy(URL, 1, checked((URL?.Length ?? 0) - 1)), "NC/");
    return result;
  }
  /// <summary>
  /// Rejects null or empty names with an exception quoting the value; names made only of spaces are
  /// accepted.
  /// </summary>
  protected internal void SetAppname([System.Runtime.InteropServices.In]string Value) {
    if (string.IsNullOrEmpty(Value)) {
      throw new System.Exception(string.Concat("\"", Value, "\" is not a valid application name."));
    }
    this.FAppName = Value;
  }
  /// <summary>
  /// After base loading, when running outside design time with directory-served files in a
  /// non-native application, writes each entry of the global internal files list under
  /// InternalFilesDir unless that file already exists. Finally sets the HTML debug line break from
  /// DebugHTML.
  /// </summary>
  protected internal override void Loaded() {
    string BaseDir = default;
    string Path = default;
    string FName = default;
    int i = default;
    int LastIndex = default;
    Borland.Vcl.TFileStream FOut = default;
    Borland.Vcl.TStream FIn = default;
    base.Loaded();
    // Reads UseInternalFiles from the global controller, which InitControl registers as this
    // instance.
    if (!this.IsDesignMode && !IWGlobal.Units.IWGlobal.GServerController.UseInternalFiles && (IWGlobal.Units.IWGlobal.GAppType != TAppType_.atNative)) {
      BaseDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.InternalFilesDir);
      // A missing base directory is created; if that fails, loading stops with an exception asking
      // for write access.
      if (!SWSystem.Units.SWSystem.DirectoryExists(BaseDir) && !SWSystem.Units.SWSystem.MakeDirectory(BaseDir, false)) {
        throw new System.Exception("Internal files directory could not be created, please verify write access and/or create it manually.");
      }
      // Each list entry is name=value: Names gives the key, Values the relative path with "^"
      // turned into "/", and Objects the stream holding the file content.
      LastIndex = checked(((Borland.Vcl.TStrings)IWServer.Units.IWServer.GInternalFiles).Count - 1);
      for (i = 0; i <= LastIndex; i++) {
        FName = ((Borland.Vcl.TStrings)IWServer.Units.IWServer.GInternalFiles).get_Names(i);
        Path = Borland.Vcl.Units.SysUtils.StringReplace(((Borland.Vcl.TStrings)IWServer.Units.IWServer.GInternalFiles).get_Values(FName), "^", "/", Borland.Vcl.TReplaceFlags.rfReplaceAll);
        // Entries with an empty path are skipped.
        if (!string.IsNullOrEmpty(Path)) {
          Path = string.Concat(BaseDir, Path);
          Path = Borland.Vcl.Units.SysUtils.StringReplace(Path, "^", "/", Borland.Vcl.TReplaceFlags.rfReplaceAll);
          // Parent folders are created before the file is opened, so nested paths such as
          // "js/lib/a.js" work on a fresh directory.
          SWSystem.Units.SWSystem.MakeDirectory(Borland.Vcl.Units.SysUtils.ExtractFilePath(Path), true);
          // An existing file is left as it is, so each file is written only when it is absent.
          if (!Borland.Vcl.Units.SysUtils.FileExists(Path)) {
            try {
              // Copies Size bytes of the source stream into the new file; the file stream is freed
              // even when the copy fails.
              FOut = new Borland.Vcl.TFileStream(Path, FileModeCreate);
              try {
                FIn = (Borland.Vcl.TStream)((Borland.Vcl.TStrings)IWServer.Units.IWServer.GInternalFiles).get_Objects(i);
                ((Borland.Vcl.TStream)FOut).CopyFrom(FIn, FIn.Size);
              } finally {
                ((Borland.Vcl.TStream)FOut).Free();
              }
            } catch (Borland.Vcl.EStreamError) {
            }
          }
        }
      }
    }
    // DebugEOL is a unit-level value shared by all rendering code: "<br/>" with DebugHTML on,
    // empty otherwise.
    if (this.DebugHTML) {
      IWUtils.Units.IWUtils.DebugEOL = "<br/>";
    } else {
      IWUtils.Units.IWUtils.DebugEOL = "";
    }
  }
  /// <summary>
  /// Sets defaults that differ between designer and run time: application name, internal files
  /// directory, template directory and back-button related flags.
  /// </summary>
  protected internal override void InitDesignTime() {
    base.InitDesignTime();
    // At design time the name is always reset to "MyApplication"; at run time only an empty name
    // is replaced.
    if (this.IsDesignMode || string.IsNullOrEmpty(this.FAppName)) {
      this.FAppName = "MyApplication";
    }
    if (!this.IsDesignMode) {
      // Goes through SetInternalFilesDir, which also rebuilds CacheDir and FilesDir when files are
      // not served internally.
      this.InternalFilesDir = IWServerControllerBase.Units.IWServerControllerBase.GetApplicationPath();
      // Empty template directory becomes the application path plus "template" and a delimiter; a
      // value naming an existing folder under the application path, such as "tpl" with
      // "/srv/app/tpl" present, becomes "/srv/app/tpl/"; any other value is kept with a trailing
      // delimiter.
      if (string.IsNullOrEmpty(this.FTemplateDir)) {
        this.FTemplateDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(string.Concat(IWServerControllerBase.Units.IWServerControllerBase.GetApplicationPath(), "template"));
      } else if (SWSystem.Units.SWSystem.DirectoryExists(string.Concat(IWServerControllerBase.Units.IWServerControllerBase.GetApplicationPath(), this.FTemplateDir))) {
        this.FTemplateDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(string.Concat(IWServerControllerBase.Units.IWServerControllerBase.GetApplicationPath(), this.FTemplateDir));
      } else {
        this.FTemplateDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(this.FTemplateDir);
      }
      // An assigned back-button handler forces history on and the resync warning off, overriding
      // their stored values.
      if (this.FOnBackButton != null) {
        this.FShowResyncWarning = false;
        this.FHistoryEnabled = true;
      }
    } else {
      // The designer sees both directories empty rather than machine-specific paths.
      this.InternalFilesDir = "";
      this.FTemplateDir = "";
    }
  }
  protected internal void SetShowLoadingAnimation([System.Runtime.InteropServices.In]bool Value) {
    this.FShowLoadingAnimation = Value;
  }
  protected internal void SetContentFiles([System.Runtime.InteropServices.In]Borland.Vcl.TStringList Value) {
    ((Borland.Vcl.TStrings)this.FContentFiles).Assign((System.MarshalByRefObject)Value);
  }
  /// <summary>
  /// Resolves the encoding once and caches it until SetCharSet clears it. An empty CharSet means
  /// "UTF-8"; an unknown name makes Encoding.GetEncoding throw, which is caught and replaced by
  /// UTF-8, so the result is never left null.
  /// </summary>
  protected internal System.Text.Encoding GetEncoding() {
    System.Text.Encoding result = default;
    string s = default;
    if (this.FEncoding == null) {
      s = SWSystem.Units.SWSystem.iif(string.IsNullOrEmpty(this.CharSet), "UTF-8", this.CharSet);
      try {
        this.FEncoding = System.Text.Encoding.GetEncoding(s);
      } catch (System.Exception) {
        this.FEncoding = System.Text.Encoding.UTF8;
      }
    }
    result = this.FEncoding;
    return result;
  }
  /// <summary>
  /// Fills in run-time defaults and creates the owned objects. Order matters: FSafePlace, ProcessID
  /// and FUseInternalFiles must be set before CacheDir is assigned at the end, because SetCacheDir
  /// uses all three.
  /// </summary>
  public override void InitControl() {
    this.FSafePlace = new TSafePlace();
    // Registered before base.InitControl, so any code that reads the global controller during base
    // initialization finds this instance.
    IWGlobal.Units.IWGlobal.GServerController = this;
    // Now() counts days, so multiplying by 86,400,000 gives milliseconds; for example 0.5 days
    // becomes 43,200,000 before truncation and base-36 conversion.
    this.FProcessID = IWUtils.Units.IWUtils.ToBase36(Borland.Delphi.Units.System.Trunc(Borland.Vcl.Units.SysUtils.Now() * 8.64e+07), 10);
    base.InitControl();
    this.FApartmentState = System.Threading.ApartmentState.MTA;
    this.FRendering = TIWRendering.rnInMemory;
    this.FSessionTrackingMethod = TIWSessionTrackingMethod.tmURL;
    // These three lists are owned by the controller; their setters copy into them and Dispose
    // frees them.
    this.FAuthList = new Borland.Vcl.TStringList();
    this.FHTMLHeaders = new Borland.Vcl.TStringList();
    this.FContentFiles = new Borland.Vcl.TStringList();
    this.FHistoryEnabled = false;
    this.RestrictIPs = false;
    this.RestrictSubnet = false;
    // Session timeout default of 10 lies within the 0 to 600 range that SetSessionTimeout
    // enforces, but is written to the field directly.
    this.FSessionTimeout = 10;
    this.FCacheExpiry = 120;
    this.FShowResyncWarning = true;
    this.FShowLoadingAnimation = true;
    this.FSupportedBrowsers = IWTypes.Units.IWTypes.IWAllHTML4Browsers;
    this.FLicenseTracking = true;
    // File reference objects owned by the controller and freed in Dispose.
    this.FNoJavaScriptSupport = new IWFileReference.TIWFileReference();
    this.FNoCookieSupport = new IWFileReference.TIWFileReference();
    this.FPageTransitions = false;
    this.FUnknownBrowser = new IWFileReference.TIWFileReference();
    this.FReEntryOptions = new TIWReEntryOptions();
    this.FDeviceNotSupported = new IWFileReference.TIWFileReference();
    this.FSessionTimeoutURL = new IWFileReference.TIWFileReference();
    this.FStyleSheet = new IWFileReference.TIWFileReference();
    this.FUnknownBrowserAction = IWTypes.TIWUnknownBrowserAction.ubReject;
    // Internal files on and URL "/"; the non-empty URL is also what the CreateNew constructor
    // checks to tell that InitControl has run.
    this.FUseInternalFiles = true;
    this.FInternalFilesURL = "/";
    this.FBrowser32Behaviour = new TIWBrowser32Behaviour();
    this.FThreadPoolSize = 32;
    {
      ushort Year_ = default;
      ushort Month_ = default;
      ushort Day_ = default;
      ushort Hour_ = default;
      ushort Min_ = default;
      ushort Sec_ = default;
      ushort MSec_ = default;
      
      // Decoding and encoding again drops the milliseconds, so 12:30:45.678 becomes 12:30:45.000.
      Borland.Vcl.Units.DateUtils.DecodeDateTime(Borland.Vcl.Units.SysUtils.Now(), out Year_, out Month_, out Day_, out Hour_, out Min_, out Sec_, out MSec_);
      this.FStartDateTime = Borland.Vcl.Units.DateUtils.EncodeDateTime(Year_, Month_, Day_, Hour_, Min_, Sec_, 0);
    }
    // Takes SetCacheDir's blank-value branch, which builds the per-process default directory from
    // ProcessID.
    this.CacheDir = "";
    // An ExecCmd already assigned is kept; only an empty one gets "exec".
    if (string.IsNullOrEmpty(this.FExecCmd)) {
      this.FExecCmd = "exec";
    }
    this.FStartCmd = "";
    // Starts the global temp file clean thread, which Dispose terminates.
    IWStreams.Units.IWStreams.GTempFileCleanThread.Resume();
    this.FSpecialDeviceSupport = IWTypes.TIWBrowserSubTypes.brsIpod | IWTypes.TIWBrowserSubTypes.brsIphone;
  }
  /// <summary>
  /// Stops the session timeout thread, lets the purge thread finish, deletes the cache directory,
  /// stops the global temp file clean thread, frees every owned object and finally clears the
  /// global controller.
  /// </summary>
  protected override void Dispose(bool ADispose) {
    object aux1 = default;
    object aux2 = default;
    object aux3 = default;
    object aux4 = default;
    // The session thread is asked to stop, given a fixed 150 ms, then freed.
    if (this.FSessionTimeoutThread != null) {
      this.FSessionTimeoutThread.Terminate();
      Borland.Vcl.Units.SysUtils.Sleep(150);
      aux1 = this.FSessionTimeoutThread;
      // FreeAndNil takes an object by reference, so the field is copied to an object local and the
      // null result is written back with a cast.
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux1);
      this.FSessionTimeoutThread = aux1 as TSessionTimeoutThread;
    }
    if (this.FCachePurgeThread != null) {
      // Polls every 100 ms until the purge thread reports it is idle, so the cache directory is
      // not deleted while a purge is running; only then is the thread terminated, given 1.5 s, and
      // freed.
      while (this.FCachePurgeThread.Purging) {
        Borland.Vcl.Units.SysUtils.Sleep(100);
      }
      this.FCachePurgeThread.Terminate();
      Borland.Vcl.Units.SysUtils.Sleep(1500);
      RemoveCacheDir(this);
      aux2 = this.FCachePurgeThread;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux2);
      this.FCachePurgeThread = aux2 as TCachePurgeThread;
    }
    // Runs also when there was no purge thread, so the cache directory is removed in both cases;
    // if it is already gone, RemoveCacheDir finds no directory and does nothing.
    RemoveCacheDir(this);
    IWStreams.Units.IWStreams.GTempFileCleanThread.Terminate();
    // After FSafePlace is freed, CacheDir and RemoveCacheDir can no longer be used on this
    // instance.
    aux3 = this.FSafePlace;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux3);
    this.FSafePlace = aux3 as TSafePlace;
    aux4 = this.FHTMLHeaders;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FHTMLHeaders = aux4 as Borland.Vcl.TStringList;
    aux4 = this.FContentFiles;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FContentFiles = aux4 as Borland.Vcl.TStringList;
    aux4 = this.FAuthList;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FAuthList = aux4 as Borland.Vcl.TStringList;
    aux4 = this.FNoJavaScriptSupport;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FNoJavaScriptSupport = aux4 as IWFileReference.TIWFileReference;
    aux4 = this.FNoCookieSupport;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FNoCookieSupport = aux4 as IWFileReference.TIWFileReference;
    aux4 = this.FUnknownBrowser;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FUnknownBrowser = aux4 as IWFileReference.TIWFileReference;
    aux4 = this.FBrowser32Behaviour;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FBrowser32Behaviour = aux4 as TIWBrowser32Behaviour;
    aux4 = this.FDeviceNotSupported;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FDeviceNotSupported = aux4 as IWFileReference.TIWFileReference;
    aux4 = this.FSessionTimeoutURL;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FSessionTimeoutURL = aux4 as IWFileReference.TIWFileReference;
    aux4 = this.FStyleSheet;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FStyleSheet = aux4 as IWFileReference.TIWFileReference;
    aux4 = this.FReEntryOptions;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref aux4);
    this.FReEntryOptions = aux4 as TIWReEntryOptions;
    // Frees the notify thread held by the notify thread holder.
    InSync.TIdNotify.FreeThread(InSync.TIdNotify.NotifyThreadHolder.NotifyThread);
    base.Dispose(ADispose);
    // Cleared only after base.Dispose, so code that runs while the base class disposes still finds
    // the controller.
    IWGlobal.Units.IWGlobal.GServerController = null;
  }
  /// <summary>
  /// Reads the global controller rather than this instance; true when its AuthList has at least one
  /// entry or an OnAuthRequest handler is assigned.
  /// </summary>
  public bool AuthActive() {
    bool result = default;
    result = ((((Borland.Vcl.TStrings)IWGlobal.Units.IWGlobal.GServerController.AuthList).Count > 0) || (IWGlobal.Units.IWGlobal.GServerController.get_OnAuthRequest() != null));
    return result;
  }
  /// <summary>
  /// Runs InitDesignTime first, then adds brGecko whenever brNetscape7 is supported, so
  /// {brNetscape7} becomes {brNetscape7, brGecko}.
  /// </summary>
  public TIWServerControllerBase(System.ComponentModel.Component AOwner) : base(AOwner) {
    this.InitDesignTime();
    if ((0 != (this.SupportedBrowsers & IWTypes.TIWBrowsers.brNetscape7))) {
      this.SupportedBrowsers |= IWTypes.TIWBrowsers.brGecko;
    }
  }
  /// <summary>
  /// Creates a controller without loading from a form resource: makes FSafePlace, fills defaults if
  /// needed and resolves the cache directory.
  /// </summary>
  [Borland.Delphi.TIdentifierAttribute("CreateNew")]
  public TIWServerControllerBase(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.In]TCreateMode_ _) : base(AOwner, Dummy, new TCreateMode_()) {
    this.FSafePlace = new TSafePlace();
    // InitControl sets FInternalFilesURL to "/", so an empty value means it has not run on this
    // instance and the defaults are filled in now.
    if (string.IsNullOrEmpty(this.FInternalFilesURL)) {
      this.InitControl();
    }
    // Assigning a blank value resolves the per-process default cache directory.
    this.CacheDir = "";
  }
  /// <summary>
  /// Does nothing when no close-session handler is assigned.
  /// </summary>
  public void DoCloseSession(IWApplication.TIWApplication ASession) {
    if (this.FOnCloseSession != null) {
      this.FOnCloseSession(ASession);
    }
  }
  /// <summary>
  /// Returns whether a handler exists, not whether it handled the exception; the handler reports
  /// that through Handled.
  /// </summary>
  public bool DoException(IWApplication.TIWApplication AApplication, System.Exception AException, ref bool Handled) {
    bool result = default;
    result = this.FOnException != null;
    if (result) {
      this.FOnException(AApplication, AException, ref Handled);
    }
    return result;
  }
  /// <summary>
  /// The handler may replace VNewSessionID; without one, the caller's value is left unchanged.
  /// </summary>
  public void DoGetSessionID(IWApplication.TIWApplication ASession, ref string VNewSessionID) {
    if (this.FOnGetSessionID != null) {
      this.FOnGetSessionID(ASession, ref VNewSessionID);
    }
  }
  public void DoInvalidCommand(Borland.Vcl.TWebRequest ARequest, Borland.Vcl.TWebResponse AResponse, string AMsg) {
    if (this.FOnInvalidCommand != null) {
      this.FOnInvalidCommand(ARequest, AResponse, AMsg);
    }
  }
  /// <summary>
  /// The handler may replace the main form. On the first new session the timeout thread is created
  /// and resumed; no timeout thread is started while a debugger is attached.
  /// </summary>
  public void DoNewSession(IWApplication.TIWApplication ASession, ref IWBaseForm.TIWBaseForm VMainForm) {
    if (this.FOnNewSession != null) {
      this.FOnNewSession(ASession, ref VMainForm);
    }
    if (!System.Diagnostics.Debugger.IsAttached && (this.FSessionTimeoutThread == null)) {
      this.FSessionTimeoutThread = new TSessionTimeoutThread(true);
      this.FSessionTimeoutThread.Resume();
    }
  }
  public void DoReEntry(IWApplication.TIWApplication ASession) {
    if (this.FOnReEntry != null) {
      this.FOnReEntry(ASession);
    }
  }
  /// <summary>
  /// Sequence numbers arrive unsigned but the handler takes int: a value above int.MaxValue, such
  /// as 3,000,000,000, turns negative when cast and raises ERangeError before the handler is
  /// called.
  /// </summary>
  public void DoBackButton(uint ASubmittedSequence, uint ACurrentSequence, string AFormName, ref bool VHandled, ref bool VExecute) {
    TOnBackButtonEvent BackButton = default;
    if (this.FOnBackButton != null) {
      // The handler is read through the synchronized getter, which returns the same delegate
      // stored in FOnBackButton.
      BackButton = this.get_OnBackButton();
      if ((int)ASubmittedSequence < 0) {
        throw new Borland.Vcl.ERangeError(Borland.Vcl.Units.SysConst.SRangeError);
      }
      if ((int)ACurrentSequence < 0) {
        throw new Borland.Vcl.ERangeError(Borland.Vcl.Units.SysConst.SRangeError);
      }
      BackButton((int)ASubmittedSequence, (int)ACurrentSequence, AFormName, ref VHandled, ref VExecute);
    }
  }
  /// <summary>
  /// The handler may replace the detected client through the reference parameter.
  /// </summary>
  public void DoWAPClientDetect(ref IWApplication.TIWWAPClient AWAPClient) {
    if (this.FOnWAPClientDetect != null) {
      this.FOnWAPClientDetect(ref AWAPClient);
    }
  }
  /// <summary>
  /// One-way flag: GUIActive becomes true and nothing in this class resets it.
  /// </summary>
  public void MakeGUIActive() {
    this.FGUIActive = true;
  }
  /// <summary>
  /// Creates a temporary file with an upper-cased prefix in the global controller's cache
  /// directory, or in the current application's cache when AUserCache is true. Self is not used.
  /// With no global controller the directory passed is empty. Any failure is replaced by a generic
  /// cache-permission message that does not include the caught exception's text.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4)]
  public static string NewCacheFile(TIWServerControllerBase.gr Self, [System.Runtime.InteropServices.In]string APrefix, [System.Runtime.InteropServices.DefaultParameterValue(false)]bool AUserCache) {
    string result = default;
    string DirName = default;
    DirName = "";
    if (IWGlobal.Units.IWGlobal.GServerController != null) {
      if (AUserCache) {
        DirName = IWGlobal.Units.IWGlobal.GServerController.UserCacheDir;
      } else {
        DirName = IWGlobal.Units.IWGlobal.GServerController.CacheDir;
      }
    }
    try {
      result = SWSystem.Units.SWSystem.MakeTempFile(DirName, Borland.Vcl.Units.SysUtils.UpperCase(APrefix));
    } catch (System.Exception) {
      throw new System.Exception("An error occurred while writing to the Cache Directory, please make sure the permissions are set correctly.");
    }
    return result;
  }
  /// <summary>
  /// Stores a .NET type in a separate global from the class-reference overload below, so setting
  /// one leaves the other unchanged.
  /// </summary>
  public static void SetServerControllerClass(System.Type AServerControllerClass) {
    IWGlobal.Units.IWGlobal.GServerControllerClass_NET = AServerControllerClass;
  }
  [Borland.Delphi.TMethodAttribute(4)]
  public static void SetServerControllerClass(TIWServerControllerBase.gr Self) {
    IWGlobal.Units.IWGlobal.GServerControllerClass = Self;
  }
  /// <summary>
  /// A style sheet with a URL or a filename clears Theme; the values are copied into the existing
  /// FStyleSheet object with Assign, so it keeps its identity and stays owned by the controller.
  /// </summary>
  public void SetStyleSheet([System.Runtime.InteropServices.In]IWFileReference.TIWFileReference Value) {
    if (!string.IsNullOrEmpty(Value.URL) || !string.IsNullOrEmpty(Value.Filename)) {
      this.FTheme = "";
    }
    this.FStyleSheet.Assign((System.MarshalByRefObject)Value);
  }
  /// <summary>
  /// Clears the style sheet's URL and filename, when the object exists, before storing the theme,
  /// so that Theme and StyleSheet are never both set.
  /// </summary>
  public void SetTheme([System.Runtime.InteropServices.In]string Value) {
    if (this.FStyleSheet != null) {
      this.FStyleSheet.URL = "";
      this.FStyleSheet.Filename = "";
    }
    this.FTheme = Value;
  }
  /// <summary>
  /// Computed on every read from the application path helper.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(false)]
  public string AppPath {
    get {
      string result = default;
      result = this.GetAppPath();
      return result;
    }
  }
  /// <summary>
  /// Reading may rewrite FCacheURL as a side effect, as described for GetCacheURL.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(false)]
  public string CacheURL {
    get {
      string result = default;
      result = this.GetCacheURL();
      return result;
    }
  }
  [System.ComponentModel.BrowsableAttribute(false)]
  public string FilesURL {
    get {
      string result = default;
      result = this.GetFilesURL();
      return result;
    }
  }
  /// <summary>
  /// Derived on each read from FilesURL, so it follows any change in the files URL.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(false)]
  public string FilesNCURL {
    get {
      string result = default;
      result = this.GetFilesNCURL();
      return result;
    }
  }
  [System.ComponentModel.BrowsableAttribute(false)]
  public TDateTime StartDateTime {
    get {
      Borland.Delphi.TDateTime result = default;
      result = this.FStartDateTime;
      return result;
    }
  }
  [System.ComponentModel.BrowsableAttribute(false)]
  public bool GUIActive {
    get {
      bool result = default;
      result = this.FGUIActive;
      return result;
    }
  }
  [System.ComponentModel.BrowsableAttribute(false)]
  public bool LicenseTracking {
    get {
      bool result = default;
      result = this.FLicenseTracking;
      return result;
    }
    set {
      this.FLicenseTracking = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(false)]
  public string ProcessID {
    get {
      string result = default;
      result = this.FProcessID;
      return result;
    }
  }
  /// <summary>
  /// Throws when the thread lookup exists but finds no application; empty at design time.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(false)]
  public string UserCacheDir {
    get {
      string result = default;
      result = this.GetUserCacheDir();
      return result;
    }
  }
  [System.ComponentModel.BrowsableAttribute(false)]
  public string UserCacheURL {
    get {
      string result = default;
      result = this.GetUserCacheURL();
      return result;
    }
  }
  [System.ComponentModel.BrowsableAttribute(false)]
  public TIWRendering Rendering {
    get {
      TIWRendering result = default;
      result = this.FRendering;
      return result;
    }
    set {
      this.FRendering = value;
    }
  }
  /// <summary>
  /// Lazily resolved, cached encoding; falls back to UTF-8 for an unknown CharSet.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(false)]
  public System.Text.Encoding Encoding {
    get {
      System.Text.Encoding result = default;
      result = this.GetEncoding();
      return result;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool AuthBeforeNewSession {
    get {
      bool result = default;
      result = this.FAuthBeforeNewSession;
      return result;
    }
    set {
      this.FAuthBeforeNewSession = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool AllowSubFolders {
    get {
      bool result = default;
      result = this.FAllowSubFolders;
      return result;
    }
    set {
      this.FAllowSubFolders = value;
    }
  }
  /// <summary>
  /// The setter copies entries into the owned list instead of replacing the reference.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public Borland.Vcl.TStringList AuthList {
    get {
      Borland.Vcl.TStringList result = default;
      result = this.FAuthList;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetAuthList(value);
    }
  }
  /// <summary>
  /// The setter rejects null or empty names.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public string AppName {
    get {
      string result = default;
      result = this.FAppName;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetAppname(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string BoundIP {
    get {
      string result = default;
      result = this.FBoundIP;
      return result;
    }
    set {
      this.FBoundIP = value;
    }
  }
  /// <summary>
  /// The getter returns the resolved path from FSafePlace, which can differ from what was assigned:
  /// a blank assignment reads back as the full per-process cache path.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  [IWTypes.TIWDirectoryName]
  public string CacheDir {
    [return: IWTypes.TIWDirectoryName]
    get {
      string result = default;
      result = this.GetCacheDir();
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    [param: IWTypes.TIWDirectoryName]
    set {
      this.SetCacheDir(value);
    }
  }
  /// <summary>
  /// Setting a new character set discards the cached Encoding.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public string CharSet {
    get {
      string result = default;
      result = this.FCharSet;
      return result;
    }
    set {
      this.SetCharSet(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public int CacheExpiry {
    get {
      int result = default;
      result = this.FCacheExpiry;
      return result;
    }
    set {
      this.FCacheExpiry = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public System.Threading.ApartmentState ApartmentState {
    get {
      System.Threading.ApartmentState result = default;
      result = this.FApartmentState;
      return result;
    }
    set {
      this.FApartmentState = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string Description {
    get {
      string result = default;
      result = this.FDescription;
      return result;
    }
    set {
      this.FDescription = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWFileReference.TIWFileReference DeviceNotSupported {
    get {
      IWFileReference.TIWFileReference result = default;
      result = this.FDeviceNotSupported;
      return result;
    }
    set {
      this.FDeviceNotSupported = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool DebugHTML {
    get {
      bool result = default;
      result = this.FDebugHTML;
      return result;
    }
    set {
      this.FDebugHTML = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public TLogOptions Log {
    get {
      TLogOptions result = default;
      result = this.FLog;
      return result;
    }
    set {
      this.FLog = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool EnableImageToolbar {
    get {
      bool result = default;
      result = this.FEnableImageToolbar;
      return result;
    }
    set {
      this.FEnableImageToolbar = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public TIWShowMessageType ExceptionDisplayMode {
    get {
      TIWShowMessageType result = default;
      result = this.FExceptionDisplayMode;
      return result;
    }
    set {
      this.FExceptionDisplayMode = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string ExecCmd {
    get {
      string result = default;
      result = this.FExecCmd;
      return result;
    }
    set {
      this.FExecCmd = value;
    }
  }
  /// <summary>
  /// The getter returns the resolved directory, for example "docs" reading back as "/srv/app/docs/"
  /// when files are served from "/srv/app/".
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  [IWTypes.TIWDirectoryName]
  public string FilesDir {
    [return: IWTypes.TIWDirectoryName]
    get {
      string result = default;
      result = this.FFilesDir;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    [param: IWTypes.TIWDirectoryName]
    set {
      this.SetFilesDir(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool HistoryEnabled {
    get {
      bool result = default;
      result = this.FHistoryEnabled;
      return result;
    }
    set {
      this.FHistoryEnabled = value;
    }
  }
  /// <summary>
  /// Setting this may also rebuild CacheDir and FilesDir at run time.
  /// </summary>
  [IWTypes.TIWDirectoryName]
  [System.ComponentModel.BrowsableAttribute(true)]
  public string InternalFilesDir {
    [return: IWTypes.TIWDirectoryName]
    get {
      string result = default;
      result = this.FInternalFilesDir;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    [param: IWTypes.TIWDirectoryName]
    set {
      this.SetInternalFilesDir(value);
    }
  }
  /// <summary>
  /// At run time with internal files or a native application the getter returns "/" whatever was
  /// assigned.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public string InternalFilesURL {
    get {
      string result = default;
      result = this.GetInternalFilesURL();
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetInternalFilesURL(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string InvalidCommandURL {
    get {
      string result = default;
      result = this.FInvalidCommandURL;
      return result;
    }
    set {
      this.FInvalidCommandURL = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public Borland.Vcl.TStringList HTMLHeaders {
    get {
      Borland.Vcl.TStringList result = default;
      result = this.FHTMLHeaders;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetHTMLHeaders(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public Borland.Vcl.TStringList ContentFiles {
    get {
      Borland.Vcl.TStringList result = default;
      result = this.FContentFiles;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetContentFiles(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public TIWBrowser32Behaviour Browser32Behaviour {
    get {
      TIWBrowser32Behaviour result = default;
      result = this.FBrowser32Behaviour;
      return result;
    }
    set {
      this.FBrowser32Behaviour = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string MasterTemplate {
    get {
      string result = default;
      result = this.FMasterTemplate;
      return result;
    }
    set {
      this.FMasterTemplate = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string MasterTemplate32 {
    get {
      string result = default;
      result = this.FMasterTemplate32;
      return result;
    }
    set {
      this.FMasterTemplate32 = value;
    }
  }
  /// <summary>
  /// The setter stores the given object itself, unlike StyleSheet, whose setter copies into the
  /// existing object.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWFileReference.TIWFileReference NoJavaScriptSupport {
    get {
      IWFileReference.TIWFileReference result = default;
      result = this.FNoJavaScriptSupport;
      return result;
    }
    set {
      this.FNoJavaScriptSupport = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWFileReference.TIWFileReference NoCookieSupport {
    get {
      IWFileReference.TIWFileReference result = default;
      result = this.FNoCookieSupport;
      return result;
    }
    set {
      this.FNoCookieSupport = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool PageTransitions {
    get {
      bool result = default;
      result = this.FPageTransitions;
      return result;
    }
    set {
      this.FPageTransitions = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public int Port {
    get {
      int result = default;
      result = this.FPort;
      return result;
    }
    set {
      this.FPort = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public TIWReEntryOptions ReEntryOptions {
    get {
      TIWReEntryOptions result = default;
      result = this.FReEntryOptions;
      return result;
    }
    set {
      this.FReEntryOptions = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool RestrictIPs {
    get {
      bool result = default;
      result = this.FRestrictIPs;
      return result;
    }
    set {
      this.FRestrictIPs = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool RestrictSubnet {
    get {
      bool result = default;
      result = this.FRestrictSubnet;
      return result;
    }
    set {
      this.FRestrictSubnet = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public int RedirectMsgDelay {
    get {
      int result = default;
      result = this.FRedirectMsgDelay;
      return result;
    }
    set {
      this.FRedirectMsgDelay = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public int ServerResizeTimeout {
    get {
      int result = default;
      result = this.FServerResizeTimeout;
      return result;
    }
    set {
      this.FServerResizeTimeout = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public TIWSessionTrackingMethod SessionTrackingMethod {
    get {
      TIWSessionTrackingMethod result = default;
      result = this.FSessionTrackingMethod;
      return result;
    }
    set {
      this.FSessionTrackingMethod = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool ShowResyncWarning {
    get {
      bool result = default;
      result = this.FShowResyncWarning;
      return result;
    }
    set {
      this.FShowResyncWarning = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public bool ShowLoadingAnimation {
    get {
      bool result = default;
      result = this.FShowLoadingAnimation;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetShowLoadingAnimation(value);
    }
  }
  /// <summary>
  /// The setter enforces the 0 to 600 range.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public int SessionTimeout {
    get {
      int result = default;
      result = this.FSessionTimeout;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetSessionTimeout(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string StartCmd {
    get {
      string result = default;
      result = this.FStartCmd;
      return result;
    }
    set {
      this.FStartCmd = value;
    }
  }
  /// <summary>
  /// The setter copies into the owned object and may clear Theme.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWFileReference.TIWFileReference StyleSheet {
    get {
      IWFileReference.TIWFileReference result = default;
      result = this.FStyleSheet;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetStyleSheet(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWTypes.TIWBrowsers SupportedBrowsers {
    get {
      IWTypes.TIWBrowsers result = default;
      result = this.FSupportedBrowsers;
      return result;
    }
    set {
      this.FSupportedBrowsers = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWTypes.TIWBrowserSubTypes SpecialDeviceSupport {
    get {
      IWTypes.TIWBrowserSubTypes result = default;
      result = this.FSpecialDeviceSupport;
      return result;
    }
    set {
      this.FSpecialDeviceSupport = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string TemplateDir {
    get {
      string result = default;
      result = this.FTemplateDir;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetTemplateDir(value);
    }
  }
  /// <summary>
  /// Setting a theme clears the style sheet's URL and filename.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public string Theme {
    get {
      string result = default;
      result = this.FTheme;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetTheme(value);
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public int ThreadPoolSize {
    get {
      int result = default;
      result = this.FThreadPoolSize;
      return result;
    }
    set {
      this.FThreadPoolSize = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWFileReference.TIWFileReference SessionTimeoutURL {
    get {
      IWFileReference.TIWFileReference result = default;
      result = this.FSessionTimeoutURL;
      return result;
    }
    set {
      this.FSessionTimeoutURL = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWFileReference.TIWFileReference UnknownBrowser {
    get {
      IWFileReference.TIWFileReference result = default;
      result = this.FUnknownBrowser;
      return result;
    }
    set {
      this.FUnknownBrowser = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public IWTypes.TIWUnknownBrowserAction UnknownBrowserAction {
    get {
      IWTypes.TIWUnknownBrowserAction result = default;
      result = this.FUnknownBrowserAction;
      return result;
    }
    set {
      this.FUnknownBrowserAction = value;
    }
  }
  [System.ComponentModel.BrowsableAttribute(true)]
  public string URLBase {
    get {
      string result = default;
      result = this.FURLBase;
      return result;
    }
    set {
      this.FURLBase = value;
    }
  }
  /// <summary>
  /// Assignments are ignored at run time in a native application.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  [System.ComponentModel.DefaultValueAttribute((short)(-1))]
  public bool UseInternalFiles {
    get {
      bool result = default;
      result = this.FUseInternalFiles;
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetUseInternalFiles(value);
    }
  }
  /// <summary>
  /// Read-only in effect: the setter discards its value.
  /// </summary>
  [System.ComponentModel.BrowsableAttribute(true)]
  public string Version {
    get {
      string result = default;
      result = this.GetVersion();
      return result;
    }
    [param: System.Runtime.InteropServices.In]
    set {
      this.SetVersion(value);
    }
  }
  /// <summary>
  /// Synchronized on the instance, so reads and writes of the handler from different threads do not
  /// interleave.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnDispatch get_OnAfterDispatch() {
    TOnDispatch result = default;
    result = this.FOnAfterDispatch;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnAfterDispatch(TOnDispatch Value) {
    this.FOnAfterDispatch = Value;
  }
  /// <summary>
  /// Holds one handler: add replaces any previous one, and remove clears the field only when given
  /// the same delegate; removing a different delegate is ignored. The other events below follow the
  /// same rule.
  /// </summary>
  public event TOnDispatch OnAfterDispatch {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnAfterDispatch(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnAfterDispatch() == value) {
        this.set_OnAfterDispatch(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnDispatch get_OnBeforeDispatch() {
    TOnDispatch result = default;
    result = this.FOnBeforeDispatch;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnBeforeDispatch(TOnDispatch Value) {
    this.FOnBeforeDispatch = Value;
  }
  public event TOnDispatch OnBeforeDispatch {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnBeforeDispatch(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnBeforeDispatch() == value) {
        this.set_OnBeforeDispatch(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnAuthRequest get_OnAuthRequest() {
    TOnAuthRequest result = default;
    result = this.FOnAuthReqeust;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnAuthRequest(TOnAuthRequest Value) {
    this.FOnAuthReqeust = Value;
  }
  /// <summary>
  /// An assigned handler makes AuthActive return true even with an empty AuthList; the backing
  /// field is FOnAuthReqeust.
  /// </summary>
  public event TOnAuthRequest OnAuthRequest {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnAuthRequest(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnAuthRequest() == value) {
        this.set_OnAuthRequest(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnFileAccess get_OnFileAccess() {
    TOnFileAccess result = default;
    result = this.FOnFileAccess;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnFileAccess(TOnFileAccess Value) {
    this.FOnFileAccess = Value;
  }
  public event TOnFileAccess OnFileAccess {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnFileAccess(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnFileAccess() == value) {
        this.set_OnFileAccess(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnCloseSessionEvent get_OnCloseSession() {
    TOnCloseSessionEvent result = default;
    result = this.FOnCloseSession;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnCloseSession(TOnCloseSessionEvent Value) {
    this.FOnCloseSession = Value;
  }
  /// <summary>
  /// Raised by DoCloseSession.
  /// </summary>
  public event TOnCloseSessionEvent OnCloseSession {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnCloseSession(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnCloseSession() == value) {
        this.set_OnCloseSession(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnExceptionEvent get_OnException() {
    TOnExceptionEvent result = default;
    result = this.FOnException;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnException(TOnExceptionEvent Value) {
    this.FOnException = Value;
  }
  /// <summary>
  /// Raised by DoException, whose result shows only whether this handler is assigned.
  /// </summary>
  public event TOnExceptionEvent OnException {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnException(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnException() == value) {
        this.set_OnException(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnGetSessionID get_OnGetSessionID() {
    TOnGetSessionID result = default;
    result = this.FOnGetSessionID;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnGetSessionID(TOnGetSessionID Value) {
    this.FOnGetSessionID = Value;
  }
  public event TOnGetSessionID OnGetSessionID {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnGetSessionID(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnGetSessionID() == value) {
        this.set_OnGetSessionID(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnInvalidCommandEvent get_OnInvalidCommand() {
    TOnInvalidCommandEvent result = default;
    result = this.FOnInvalidCommand;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnInvalidCommand(TOnInvalidCommandEvent Value) {
    this.FOnInvalidCommand = Value;
  }
  /// <summary>
  /// Raised by DoInvalidCommand with the request, response and message.
  /// </summary>
  public event TOnInvalidCommandEvent OnInvalidCommand {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnInvalidCommand(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnInvalidCommand() == value) {
        this.set_OnInvalidCommand(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnNewSessionEvent get_OnNewSession() {
    TOnNewSessionEvent result = default;
    result = this.FOnNewSession;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnNewSession(TOnNewSessionEvent Value) {
    this.FOnNewSession = Value;
  }
  /// <summary>
  /// Raised by DoNewSession before the timeout thread is started.
  /// </summary>
  public event TOnNewSessionEvent OnNewSession {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnNewSession(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnNewSession() == value) {
        this.set_OnNewSession(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnReEntryEvent get_OnReEntry() {
    TOnReEntryEvent result = default;
    result = this.FOnReEntry;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnReEntry(TOnReEntryEvent Value) {
    this.FOnReEntry = Value;
  }
  public event TOnReEntryEvent OnReEntry {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnReEntry(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnReEntry() == value) {
        this.set_OnReEntry(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnBackButtonEvent get_OnBackButton() {
    TOnBackButtonEvent result = default;
    result = this.FOnBackButton;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnBackButton(TOnBackButtonEvent Value) {
    this.FOnBackButton = Value;
  }
  /// <summary>
  /// Its presence makes InitDesignTime turn history on and the resync warning off.
  /// </summary>
  public event TOnBackButtonEvent OnBackButton {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnBackButton(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnBackButton() == value) {
        this.set_OnBackButton(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnWAPClientDetectEvent get_OnWAPClientDetect() {
    TOnWAPClientDetectEvent result = default;
    result = this.FOnWAPClientDetect;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnWAPClientDetect(TOnWAPClientDetectEvent Value) {
    this.FOnWAPClientDetect = Value;
  }
  public event TOnWAPClientDetectEvent OnWAPClientDetect {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnWAPClientDetect(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnWAPClientDetect() == value) {
        this.set_OnWAPClientDetect(null);
      }
    }
  }
  /// <summary>
  /// Single-handler event like the others; a second add replaces the first handler.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnBeforeRenderEvent get_OnBeforeRender() {
    TOnBeforeRenderEvent result = default;
    result = this.FOnBeforeRender;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnBeforeRender(TOnBeforeRenderEvent Value) {
    this.FOnBeforeRender = Value;
  }
  public event TOnBeforeRenderEvent OnBeforeRender {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnBeforeRender(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnBeforeRender() == value) {
        this.set_OnBeforeRender(null);
      }
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TOnAfterRenderEvent get_OnAfterRender() {
    TOnAfterRenderEvent result = default;
    result = this.FOnAfterRender;
    return result;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnAfterRender(TOnAfterRenderEvent Value) {
    this.FOnAfterRender = Value;
  }
  /// <summary>
  /// Single-handler event; remove with a different delegate leaves the current handler in place.
  /// </summary>
  public event TOnAfterRenderEvent OnAfterRender {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
      this.set_OnAfterRender(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
      if (this.get_OnAfterRender() == value) {
        this.set_OnAfterRender(null);
      }
    }
  }
  /// <summary>
  /// If the controller's cache directory exists, calls PurgeCacheDir on it and then RmDir; RmDir
  /// runs only when the purge does not throw. Any exception is swallowed, so Dispose continues even
  /// when the directory cannot be removed.
  /// </summary>
  private static void RemoveCacheDir([System.Runtime.InteropServices.In]TIWServerControllerBase AController) {
    if (SWSystem.Units.SWSystem.DirectoryExists(AController.FSafePlace.FCacheDir)) {
      try {
        IWServerControllerBase.Units.IWServerControllerBase.PurgeCacheDir(AController.FSafePlace.FCacheDir, (Borland.Delphi.TDateTime)0, true);
        Borland.Delphi.Units.System.RmDir(AController.FSafePlace.FCacheDir);
      } catch (System.Exception) {
      }
    }
  }
}
}
