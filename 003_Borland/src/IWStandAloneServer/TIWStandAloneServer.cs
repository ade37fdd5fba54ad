/*
 * Hosts a web application in a standalone process and opens a browser on it. At run time, the
 * owner-taking constructor sets the global application type. If no global log procedures are
 * installed yet, it then registers session callbacks, calls the global HTTP server init procedure
 * and installs its own Log and LogBytes as those procedures. The session callbacks keep an active
 * count and raise OnNewSession/OnCloseSession, while LogBytes keeps a running byte total. Run
 * builds the start URL from the global server controller and launches either the registry's
 * default browser command or a browser whose path a TestFor method found in the registry. Dispose
 * frees the shared global server controller.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Vcl;
using Borland.Delphi;

using IWGlobal.Units;
using IWServerControllerBase.Units;

using IComponentOverrides = Borland.Vcl.IComponentVirtuals;
using IPersistentOverrides = Borland.Vcl.IPersistentVirtuals;
using TClass = Borland.Delphi.TClassReference;

namespace IWStandAloneServer
{

	[Borland.Delphi.TUnitNameAttribute("IWStandAloneServer")]
	public partial class TIWStandAloneServer : System.ComponentModel.Component, IDisposable, IComponentOverrides, IPersistentOverrides
	{
		/// <summary>
		/// Bit of the component state that marks a designer-hosted instance; the constructor tests
		/// it to skip global setup and server initialization while designing.
		/// </summary>
		private const int ComponentStateDesigning = 16;

		/// <summary>
		/// True only when the owner-taking constructor ran Initialize and installed the global log
		/// procedures without an exception; the designer and the parameterless constructor leave it
		/// false.
		/// </summary>
		private bool FInitialized;
		private bool FDebugLog;
		private bool FSSL;
		private bool FHTML32;
		private bool FWML;
		private bool FXHTMLMP;
		/// <summary>
		/// Query string added after "?" to the start URL when non-empty; null counts as empty.
		/// </summary>
		private string FParams;
		/// <summary>
		/// Chooses which launcher Run calls; the constructor sets it to the registry's default
		/// browser.
		/// </summary>
		private TIWWebBrowser FRunIn;
		/// <summary>
		/// Changed only by the session callbacks, both with checked arithmetic, so overflow throws
		/// from inside the callback instead of wrapping.
		/// </summary>
		private int FActiveSessions;
		/// <summary>
		/// Running byte sum kept by LogBytes, reset by ClearSessions and writable through
		/// TotalBytes; restarts from the current chunk on overflow.
		/// </summary>
		private int FTotalBytes;
		/// <summary>
		/// Executable paths are filled by the matching TestFor method only when the registry path
		/// names an existing file; the IE path is stored wrapped in double quotes, the others as
		/// read.
		/// </summary>
		private string FIEExecutable;
		private string FNS6Executable;
		private string FMozillaExecutable;
		private string FFirefoxExecutable;
		private string FOperaExecutable;
		private TOnDebugLog FOnDebugLog;
		private TOnDebugLogBytes FOnDebugLogBytes;
		private TOnUpdateTotalBytes FOnUpdateTotalBytes;
		private TNotifyEvent FOnNewSession;
		private TNotifyEvent FOnCloseSession;
		/// <summary>
		/// Makes Dispose do its work, including freeing the global controller, only once.
		/// </summary>
		private bool Disposed_;

		/// <summary>
		/// Starts the standalone server at run time: the session list reports every created and
		/// destroyed session to this instance (OnCreateSession/OnDestroySession keep the count),
		/// and the internal HTTP server is created for the global server controller, which owns it.
		/// </summary>
		protected internal void Initialize()
		{
			// Forces the HTTP server unit's static constructor to run before the global init
			// procedure below is called.
			RuntimeHelpers.RunClassConstructor(typeof(IWHTTPServer.Units.IWHTTPServer).TypeHandle);
			IWApplication.Units.IWApplication.GSessions.set_OnCreateSession(OnCreateSession);
			IWApplication.Units.IWApplication.GSessions.set_OnDestroySession(OnDestroySession);
			IWGlobal.Units.IWGlobal.GHTTPServerInitProc(IWGlobal.Units.IWGlobal.GServerController);
		}

		/// <summary>
		/// Probes the registry for Opera, then launches it with the plain start URL. The probe's
		/// result is not checked, so when it fails the field keeps whatever value it had and that
		/// value goes to ExecuteFile.
		/// </summary>
		protected internal void ExecuteApplicationOpera()
		{
			int TempValue = 0;
			string LURL = default;

			TestForOpera();
			LURL = StartURL(false, false, "");
			TempValue = ExecuteFile(FOperaExecutable, LURL);
			// ExecuteFile returns 0 on success or a Win32 error code; any nonzero value up to 32,
			// such as 2, raises the formatted execute error, while 0 and larger codes return
			// silently.
			if (TempValue != 0 && TempValue <= 32)
			{
				throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSExecuteError, (object[]) new object[] { Borland.Vcl.Units.SysUtils.IntToStr(TempValue) }));
			}
		}

		/// <summary>
		/// Same pattern as the Opera launcher, using the Mozilla probe and FMozillaExecutable.
		/// </summary>
		protected internal void ExecuteApplicationMozilla()
		{
			int TempValue = 0;
			string LURL = default;

			TestForMozilla();
			LURL = StartURL(false, false, "");
			TempValue = ExecuteFile(FMozillaExecutable, LURL);
			if (TempValue != 0 && TempValue <= 32)
			{
				throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSExecuteError, (object[]) new object[] { Borland.Vcl.Units.SysUtils.IntToStr(TempValue) }));
			}
		}

		/// <summary>
		/// Same pattern, using the Firefox probe and FFirefoxExecutable.
		/// </summary>
		protected internal void ExecuteApplicationFirefox()
		{
			int TempValue = 0;
			string LURL = default;

			TestForFirefox();
			LURL = StartURL(false, false, "");
			TempValue = ExecuteFile(FFirefoxExecutable, LURL);
			if (TempValue != 0 && TempValue <= 32)
			{
				throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSExecuteError, (object[]) new object[] { Borland.Vcl.Units.SysUtils.IntToStr(TempValue) }));
			}
		}

		/// <summary>
		/// Same pattern, using the Netscape 6 probe and FNS6Executable.
		/// </summary>
		protected internal void ExecuteApplicationNS6()
		{
			int TempValue = 0;
			string LURL = default;

			TestForNS6();
			LURL = StartURL(false, false, "");
			TempValue = ExecuteFile(FNS6Executable, LURL);
			if (TempValue != 0 && TempValue <= 32)
			{
				throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSExecuteError, (object[]) new object[] { Borland.Vcl.Units.SysUtils.IntToStr(TempValue) }));
			}
		}

		/// <summary>
		/// Same pattern; TestForIE reports success even when nothing was found, so FIEExecutable
		/// may still be empty when ExecuteFile runs.
		/// </summary>
		protected internal void ExecuteApplicationIE()
		{
			int TempValue = 0;
			string LURL = default;

			TestForIE();
			LURL = StartURL(false, false, "");
			TempValue = ExecuteFile(FIEExecutable, LURL);
			if (TempValue != 0 && TempValue <= 32)
			{
				throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSExecuteError, (object[]) new object[] { Borland.Vcl.Units.SysUtils.IntToStr(TempValue) }));
			}
		}

		/// <summary>
		/// Launches the registry's default browser command. StartURL is asked for no WAP path, so
		/// the PDA marker or WAP name lands at the very end of the finished URL, after any query
		/// string: with StartCmd "start" and no Params the PDA case ends in /32/start32. AAsSSL
		/// switches the URL to https, but the browser command is still chosen by FSSL.
		/// </summary>
		protected internal void ExecuteApplicationDefault([DefaultParameterValue(false)] bool AAsPDATest, [DefaultParameterValue(false)] bool AAsSSL, [DefaultParameterValue("")] string AAsWAP)
		{
			int TempValue = 0;
			string LURL = default;

			LURL = StartURL(AAsPDATest, AAsSSL, "");
			if (AAsPDATest)
			{
				LURL += "32";
			}
			else if (!string.IsNullOrEmpty(AAsWAP))
			{
				LURL += AAsWAP;
			}
			TempValue = ExecuteDefault(LURL);
			if (TempValue != 0 && TempValue <= 32)
			{
				throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSExecuteError, (object[]) new object[] { Borland.Vcl.Units.SysUtils.IntToStr(TempValue) }));
			}
		}

		/// <summary>
		/// Installed on the global session list by Initialize; counts the new session before
		/// raising OnNewSession, so handlers already see the updated ActiveSessions.
		/// </summary>
		protected internal void OnCreateSession(object ASender)
		{
			FActiveSessions = checked(FActiveSessions + 1);
			DoCreateSession();
		}

		/// <summary>
		/// Decrements the count before OnCloseSession runs, so handlers see the reduced value.
		/// </summary>
		protected internal void OnDestroySession(object ASender)
		{
			FActiveSessions = checked(FActiveSessions - 1);
			DoDestroySession();
		}

		/// <summary>
		/// Raises OnNewSession with this component as sender; nothing happens when no handler is
		/// set.
		/// </summary>
		protected internal void DoCreateSession()
		{
			if (FOnNewSession != null)
			{
				get_OnNewSession()(this);
			}
		}

		protected internal void DoDestroySession()
		{
			if (FOnCloseSession != null)
			{
				get_OnCloseSession()(this);
			}
		}

		/// <summary>
		/// Forwards a text message to OnDebugLog; Log has already decided whether detailed-only
		/// messages get here.
		/// </summary>
		protected internal void DoLog(string AMessage)
		{
			if (FOnDebugLog != null)
			{
				FOnDebugLog(this, AMessage);
			}
		}

		/// <summary>
		/// Reports a single chunk's byte count; LogBytes calls it only while DebugLog is on.
		/// </summary>
		protected internal void DoLog([In] int ABytes)
		{
			if (FOnDebugLogBytes != null)
			{
				FOnDebugLogBytes(this, ABytes);
			}
		}

		/// <summary>
		/// Reports the running total; LogBytes calls it on every chunk, whatever DebugLog says.
		/// </summary>
		protected internal void DoUpdateTotalBytes([In] int ABytes)
		{
			if (FOnUpdateTotalBytes != null)
			{
				FOnUpdateTotalBytes(this, ABytes);
			}
		}

		/// <summary>
		/// Backs RunSSL: true is kept only when the global license grants the SSL ability,
		/// otherwise the flag becomes false. Setting RunSSL to true without that ability therefore
		/// reads back false.
		/// </summary>
		protected internal void SetSSL([In] bool Value)
		{

			if (IWKlooch.Units.IWKlooch.GLicense.CanIDoThis(IWKlooch.TLicenseAbility.laSSL) && Value)
			{
				FSSL = Value;
			}
			else
			{
				FSSL = false;
			}
		}

		/// <summary>
		/// Empties the global session list and zeroes the byte total; this method itself leaves
		/// FActiveSessions alone.
		/// </summary>
		public void ClearSessions()
		{
			IWApplication.Units.IWApplication.GSessions.Clear();
			FTotalBytes = 0;
		}

		/// <summary>
		/// Copies the plain start URL, with no PDA, SSL override or WAP suffix, to the clipboard.
		/// </summary>
		public void CopyStartURLToClipboard()
		{
			Borland.Vcl.Units.Clipbrd.Clipboard().AsText = StartURL(false, false, "");
		}

		/// <summary>
		/// Component creation with the owner comes first because every later step reads the
		/// designing bit from the component state.
		/// </summary>
		public TIWStandAloneServer(System.ComponentModel.Component AOwner)
		{
			int TempValue = 0;

			Borland.Vcl.TComponentHelper.Create(this, AOwner);
			if (((int) Borland.Vcl.TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) == 0)
			{
				// Run time only: marks the process as standalone and hands the VCL application to
				// the global mode setup.
				IWGlobal.Units.IWGlobal.GAppType = IWGlobal.TIWAppType.atStandAlone;
				IWGlobal.Units.IWGlobal.GAppModeInit(Borland.Vcl.Units.Forms.Application);
			}
			RunIn = TIWWebBrowser.wbDefault;
			// Goes through SetSSL, which stores false whatever the license says.
			RunSSL = false;
			FDebugLog = false;
			FActiveSessions = 0;
			// Initialization is skipped in the designer and whenever a global log or log-bytes
			// procedure is already installed. A successful run installs this instance's own
			// procedures below, so the first run-time instance initializes and later ones keep
			// FInitialized false while those globals stay set.
			if (((int) Borland.Vcl.TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) != 0 || IWGlobal.Units.IWGlobal.GLogProcedure != null || IWGlobal.Units.IWGlobal.GLogBytesProcedure != null)
			{
				TempValue = 0;
			}
			else TempValue = 1;
			FInitialized = TempValue != 0;
			if (FInitialized)
			{
				// The global log procedures are installed only after Initialize returns; if it
				// throws, they stay untouched, FInitialized goes back to false and the exception
				// leaves the constructor.
				try
				{
					Initialize();
					IWGlobal.Units.IWGlobal.GLogProcedure = Log;
					IWGlobal.Units.IWGlobal.GLogBytesProcedure = LogBytes;
				}
				catch (Exception)
				{
					FInitialized = false;
					throw;
				}
			}
		}

		/// <summary>
		/// Runs the owner-taking constructor first, so the callbacks are stored only after
		/// initialization; nothing logged during Initialize reaches them.
		/// </summary>
		public TIWStandAloneServer(System.ComponentModel.Component AOwner, TOnDebugLog ALog, TOnDebugLogBytes ALogBytes, TOnUpdateTotalBytes AUpdateTotalBytes)
			: this(AOwner)
		{
			FOnDebugLog = ALog;
			FOnDebugLogBytes = ALogBytes;
			FOnUpdateTotalBytes = AUpdateTotalBytes;
		}

		/// <summary>
		/// Frees the global server controller shared by the whole application and clears the
		/// global, whether or not this instance initialized, then disposes the component.
		/// </summary>
		public new virtual void Dispose()
		{
			if (!Disposed_)
			{
				{
					// FreeAndNil needs an object-typed ref variable, so the global is copied into
					// a local, freed and set to null there, and that null is written back.
					object TempRefParam4 = IWGlobal.Units.IWGlobal.GServerController;

					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempRefParam4);
					IWGlobal.Units.IWGlobal.GServerController = TempRefParam4 as IWServerControllerBase.TIWServerControllerBase;
				}
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Detailed-only messages pass only while DebugLog is on; others always go out. For
		/// example, Log("x", true) with DebugLog off is dropped, while Log("x", false) is sent.
		/// </summary>
		public void Log([In] string AMsg, [In, DefaultParameterValue(false)] bool ADetailedOnly)
		{
			if (!ADetailedOnly || FDebugLog)
			{
				DoLog(AMsg);
			}
		}

		public void LogBytes([In] int ABytes)
		{
			if (FDebugLog)
			{
				DoLog(ABytes);
			}
			// Checked addition turns overflow into an exception, and the total then restarts from
			// this chunk: with FTotalBytes at int.MaxValue - 10 and ABytes 20, FTotalBytes becomes
			// 20.
			try
			{
                checked
                {
                    FTotalBytes = FTotalBytes + ABytes;
                }
			}
			catch (Exception)
			{
				FTotalBytes = ABytes;
			}
			// Fires on every call, after the total is updated.
			DoUpdateTotalBytes(FTotalBytes);
		}

		/// <summary>
		/// Dispatches on RunIn; a value outside the listed cases launches nothing.
		/// </summary>
		public void Run()
		{
			switch (RunIn)
			{
				case TIWWebBrowser.wbDefault:
					ExecuteApplicationDefault(false, false, "");
					break;
				case TIWWebBrowser.wbIE:
					ExecuteApplicationIE();
					break;
				case TIWWebBrowser.wbNS6:
					ExecuteApplicationNS6();
					break;
				case TIWWebBrowser.wbMozilla:
					ExecuteApplicationMozilla();
					break;
				case TIWWebBrowser.wbFirefox:
					ExecuteApplicationFirefox();
					break;
				case TIWWebBrowser.wbOpera:
					ExecuteApplicationOpera();
					break;
			}
		}

		public string StartURL([DefaultParameterValue(false)] bool AAsPDATest, [DefaultParameterValue(false)] bool AAsSSL, [DefaultParameterValue("")] string AAsWAP)
		{

			int LPos = 0;
			string LProtocol = default;
			string LPath = "";
			string Result = "";

			if (IWGlobal.Units.IWGlobal.GServerController != null)
			{
				if (FSSL || AAsSSL)
				{
					LProtocol = "https";
				}
				else LProtocol = "http";
				if (!string.IsNullOrEmpty(IWGlobal.Units.IWGlobal.GServerController.BoundIP))
				{
					LPos = Borland.Delphi.Units.System.Pos(",", IWGlobal.Units.IWGlobal.GServerController.BoundIP);
					if (LPos > 0)
					{
                        Result = LProtocol + "://" + IWGlobal.Units.IWGlobal.GServerController.BoundIP.Substring(0, LPos - 1);
                    }
                    else Result = LProtocol + "://" + IWGlobal.Units.IWGlobal.GServerController.BoundIP;
                }
				else Result = LProtocol + "://127.0.0.1";
				// Only port 80 is left implicit, even when the protocol is https.
				if (IWGlobal.Units.IWGlobal.GServerController.Port != 80)
				{
					Result = Result + ":" + Borland.Vcl.Units.SysUtils.IntToStr(IWGlobal.Units.IWGlobal.GServerController.Port);
				}
				// Path priority: HTML32 or the PDA flag wins, then WML, then XHTMLMP, then the
				// AAsWAP name. Each ends with a slash, and with none of them the command follows
				// the host part directly.
				if (HTML32 || AAsPDATest)
				{
					LPath = "32/";
				}
				else if (!string.IsNullOrEmpty(AAsWAP) || FWML || FXHTMLMP)
				{
					if (FWML)
					{
						LPath = "WML/";
					}
					else
					if (FXHTMLMP)
					{
						LPath = "XHTMLMP/";
					}
					else LPath = AAsWAP + "/";
				}
				Result = Result + "/" + LPath + IWGlobal.Units.IWGlobal.GServerController.StartCmd;
				if (FParams?.Length > 0)
				{
					Result = Result + "?" + FParams;
				}
			}
			return Result;
		}

		/// <summary>
		/// Looks up Opera under the registry object's default root, unlike the IE and Firefox
		/// probes, which switch to HKEY_LOCAL_MACHINE. Returns false when the key is missing or the
		/// built path names no file; FOperaExecutable is set only on success.
		/// </summary>
		public bool TestForOpera()
		{

			bool Result = false;
			unchecked
			{

				int I = 0;
				string LS = default;
				Borland.Vcl.TRegistry LRegistry = new Borland.Vcl.TRegistry();

				try
				{
                    Result = LRegistry.OpenKey("\\Software\\Opera Software", false);
					if (Result)
					{
						LS = LRegistry.ReadString("Last Directory");
						if (string.IsNullOrEmpty(LS))
						{
							I = 2;
							do
							{
								LS = LRegistry.ReadString("Last Directory" + Borland.Vcl.Units.SysUtils.IntToStr(I));
								if (!string.IsNullOrEmpty(LS))
								{
									break;
								}
								I++;
							} while (I != 4);
						}
						LS = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(LS) + "Opera.exe";
					    Result = Borland.Vcl.Units.SysUtils.FileExists(LS);
						if (Result)
						{
							FOperaExecutable = LS;
						}
					}
					LRegistry.CloseKey();
				}
				finally
				{
                    {
						object TempRefParam2 = LRegistry;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempRefParam2);
                        LRegistry = (Borland.Vcl.TRegistry)TempRefParam2;
                    }
				}
			}
			return Result;
		}

		/// <summary>
		/// Returns true at once when FIEExecutable already holds a path. Otherwise it reads the IE
		/// setup path from HKEY_LOCAL_MACHINE, expands one environment reference and checks for
		/// IEXPLORE.EXE there.
		/// </summary>
		public bool TestForIE()
		{
			bool Result = false;

			if (string.IsNullOrEmpty(FIEExecutable))
			{
				Borland.Vcl.TRegistry LRegistry = new Borland.Vcl.TRegistry();

				try
				{
					LRegistry.RootKey = Borland.Vcl.Units.Windows.HKEY_LOCAL_MACHINE;
					Result = LRegistry.OpenKey("\\SOFTWARE\\Microsoft\\IE Setup\\Setup", false);
					if (Result)
					{

						string LS = LRegistry.ReadString("Path");

						// Expands only the first %NAME% pair, with 1-based AnsiPos. For
						// "%ProgramFiles%\Internet Explorer", the head is empty, the name is the
						// 12 characters "ProgramFiles" and the tail is "\Internet Explorer", so
						// the result is the variable's value plus that tail. With no closing %,
						// Math.Max keeps the name empty and the tail is the whole rest.
						if (Borland.Vcl.Units.SysUtils.AnsiPos("%", LS) > 0)
						{

							string LS2 = LS.Substring(0, Borland.Vcl.Units.SysUtils.AnsiPos("%", LS) - 1);
							LS = LS.Substring(Borland.Vcl.Units.SysUtils.AnsiPos("%", LS));
							string LS3 = LS.Substring(0, Math.Max(Borland.Vcl.Units.SysUtils.AnsiPos("%", LS) - 1, 0));
							LS = LS.Substring(Borland.Vcl.Units.SysUtils.AnsiPos("%", LS));
							LS = LS2 + IWStandAloneServer.Units.IWStandAloneServer.IWGetEnvironmentVariable(LS3) + LS;
						}
						LS = LS + "\\" + "IEXPLORE.EXE";
						Result = Borland.Vcl.Units.SysUtils.FileExists(LS);
						if (Result)
						{
							// Stored in double quotes; the other probes store their paths
							// unquoted.
							FIEExecutable = "\"" + LS + "\"";
						}
					}
					LRegistry.CloseKey();
					// From here the method reports true in every case, whether or not a key or
					// file was found.
					if (!Result)
					{
						Result = true;
					}
				}
				finally
				{
                    {
						object TempRefParam4 = LRegistry;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempRefParam4);
                        LRegistry = (Borland.Vcl.TRegistry)TempRefParam4;
                    }
				}
			}
			else
			{
				Result = true;
			}
			return Result;
		}

		/// <summary>
		/// Tries the Netscape 6 key first: its CurrentVersion names a subkey whose Main key holds
		/// PathToExe. The installer key's Install Directory plus netscape.exe is used only when the
		/// Netscape 6 key itself is missing.
		/// </summary>
		public bool TestForNS6()
		{
			bool Result = false;

			Borland.Vcl.TRegistry LRegistry = new Borland.Vcl.TRegistry();

			try
			{
				string LS = default;

                Result = LRegistry.OpenKey("\\Software\\Netscape\\Netscape 6", false);
				if (Result)
				{
					LS = LRegistry.ReadString("CurrentVersion");
					LRegistry.CloseKey();
					Result = LRegistry.OpenKey("\\Software\\Netscape\\Netscape 6\\" + LS + "\\Main", false);
					if (Result)
					{
						LS = LRegistry.ReadString("PathToExe");
						Result = Borland.Vcl.Units.SysUtils.FileExists(LS);
						if (Result)
						{
							FNS6Executable = LS;
						}
					}
				}
				else
				{
                    Result = LRegistry.OpenKey("\\Software\\Netscape\\Netscape Installer", false);
					if (Result)
					{
						LS = LRegistry.ReadString("Install Directory") + "\\netscape.exe";
						Result = Borland.Vcl.Units.SysUtils.FileExists(LS);
						if (Result)
						{
							FNS6Executable = LS;
						}
					}
				}
				LRegistry.CloseKey();
			}
			finally
			{
                {
					object TempRefParam4 = LRegistry;

					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempRefParam4);
                    LRegistry = (Borland.Vcl.TRegistry)TempRefParam4;
                }
			}
			return Result;
		}

		/// <summary>
		/// Finds the first subkey under Software\Mozilla whose name contains "Mozilla" and reads
		/// PathToExe from its bin subkey.
		/// </summary>
		public bool TestForMozilla()
		{
			unchecked
			{
				bool Result = false;
				Borland.Vcl.TRegistry LRegistry = new Borland.Vcl.TRegistry();

				try
				{
                    Result = LRegistry.OpenKey("\\Software\\Mozilla", false);
					if (Result)
					{

						Borland.Vcl.TStringList LKeyList = new Borland.Vcl.TStringList();
						try
						{
							LRegistry.GetKeyNames(LKeyList);
							Result = false;
							int I = 0;
							if (LKeyList.Count > 0)
							{
								Result = Borland.Vcl.Units.SysUtils.AnsiPos("Mozilla", LKeyList.get_Strings(I)) > 0;
								while (I < LKeyList.Count && Borland.Vcl.Units.SysUtils.AnsiPos("Mozilla", LKeyList.get_Strings(I)) == 0)
								{
									Result = Borland.Vcl.Units.SysUtils.AnsiPos("Mozilla", LKeyList.get_Strings(I)) > 0;
									if (Result)
									{
										break;
									}
									I++;
								}
								Result = I < LKeyList.Count;
							}

							if (Result)
							{
								LRegistry.CloseKey();
								Result = LRegistry.OpenKey("\\Software\\Mozilla\\" + LKeyList.get_Strings(I) + "\\bin", false);
								if (Result)
								{
									string LS = LRegistry.ReadString("PathToExe");
									Result = Borland.Vcl.Units.SysUtils.FileExists(LS);
									if (Result)
									{
										FMozillaExecutable = LS;

									}
								}
							}
						}

						finally
						{
							LKeyList.Free();
						}

					}
					LRegistry.CloseKey();
				}
				finally
				{
                    {
						object TempRefParam6 = LRegistry;

						Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempRefParam6);
                        LRegistry = (Borland.Vcl.TRegistry)TempRefParam6;
                    }
				}
				return Result;
			}
		}

		/// <summary>
		/// Works under HKEY_LOCAL_MACHINE: opens the Mozilla Firefox key, or else the 2.0 key,
		/// reads CurrentVersion, then looks for PathToExe under the versioned Main key, falling
		/// back to the 2.0 Bin key.
		/// </summary>
		public bool TestForFirefox()
		{
			bool Result = false;
			Borland.Vcl.TRegistry LRegistry = new Borland.Vcl.TRegistry();

			try
			{
				LRegistry.RootKey = Borland.Vcl.Units.Windows.HKEY_LOCAL_MACHINE;
				Result = LRegistry.OpenKey("\\Software\\Mozilla\\Mozilla Firefox", false);
				if (!Result)
				{
                    Result = LRegistry.OpenKey("\\SOFTWARE\\Mozilla\\Mozilla Firefox 2.0", false);
				}
				if (Result)
				{

					string LS = LRegistry.ReadString("CurrentVersion");
					LRegistry.CloseKey();
					// The versioned path is always built under the Mozilla Firefox key, even when
					// CurrentVersion came from the 2.0 key.
					Result = LRegistry.OpenKey("\\Software\\Mozilla\\Mozilla Firefox\\" + LS + "\\Main", false);
					if (!Result)
					{
						Result = LRegistry.OpenKey("\\Software\\Mozilla\\Mozilla FireFox 2.0\\Bin", false);
					}
					if (Result)
					{
						LS = LRegistry.ReadString("PathToExe");
						Result = Borland.Vcl.Units.SysUtils.FileExists(LS);
						LRegistry.CloseKey();
						if (Result)
						{
							FFirefoxExecutable = LS;

						}
					}
				}
			}
			finally
			{
                {
					object TempRefParam3 = LRegistry;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempRefParam3);
                    LRegistry = (Borland.Vcl.TRegistry)TempRefParam3;
                }
			}
			return Result;
		}

		[Browsable(false)]
		public int ActiveSessions
		{
			get
			{
				return FActiveSessions;
			}
		}

		/// <summary>
		/// Writable so a host can reset or seed the sum that LogBytes extends.
		/// </summary>
		[Browsable(false)]
		public int TotalBytes
		{
			get
			{
				return FTotalBytes;
			}
			set
			{
				FTotalBytes = value;
			}
		}

		[Browsable(false)]
		public bool Initalized
		{
			get
			{
				return FInitialized;
			}
		}

		/// <summary>
		/// Starts AFile through the shell with AURL as its whole argument string and returns 0 once
		/// started. A Win32Exception yields its native error code, which the launchers test against
		/// 32; any other exception type propagates.
		/// </summary>
		public int ExecuteFile(string AFile, string AURL)
		{
			int Result = 0;
			unchecked
			{
				System.Diagnostics.Process LProcess = new System.Diagnostics.Process();


				LProcess.StartInfo.FileName = AFile;
				LProcess.StartInfo.Arguments = AURL;
				LProcess.StartInfo.UseShellExecute = true;
				LProcess.StartInfo.RedirectStandardOutput = false;
				try
				{
					LProcess.Start();
					Result = 0;
				}
				catch (System.ComponentModel.Win32Exception E)
				{
					Result = E.NativeErrorCode;
				}
			}
			return Result;

		}

		/// <summary>
		/// Splits the default browser command into an executable and an argument template. A
		/// leading quote is dropped and the executable is fetched up to the next quote, or up to
		/// the first space for an unquoted command; LS keeps what Fetch leaves.
		/// </summary>
		public int ExecuteDefault(string AURL)
		{
			int Result = 0;

			string LS = DefaultBrowserCommand(FSSL);
			string LExe = default;
			if ((LS ?? "").StartsWith("\"", StringComparison.Ordinal))
			{
				LS = LS.Substring(1);
				LExe = SWStrings.Units.SWStrings.Fetch(ref LS, "\"", true, true);
			}
			else
			{
				LExe = SWStrings.Units.SWStrings.Fetch(ref LS, " ", true, true);
			}
			// Without %1, the URL is appended after a space; with it, every %1 is replaced
			// regardless of case. A remainder -nohome becomes "-nohome <URL>", and -url "%1"
			// becomes -url "<URL>"; both are trimmed.
			if (Borland.Vcl.Units.SysUtils.AnsiPos("%1", LS) == 0)
			{
				Result = ExecuteFile(LExe, Borland.Vcl.Units.SysUtils.Trim(LS + " " + AURL));
			}
			else
			{
				Result = ExecuteFile(LExe, Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.StringReplace(LS, "%1", AURL, Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase)));
			}
			return Result;
		}

		/// <summary>
		/// Lets detailed-only messages through Log and turns on per-chunk byte reports in LogBytes.
		/// </summary>
		[Browsable(true)]
		public bool DebugLog
		{
			get
			{
				return FDebugLog;
			}
			set
			{
				FDebugLog = value;
			}
		}

		/// <summary>
		/// Takes priority over WML and XHTMLMP when StartURL picks the path.
		/// </summary>
		[Browsable(true)]
		public bool HTML32
		{
			get
			{
				return FHTML32;
			}
			set
			{
				FHTML32 = value;
			}
		}

		[Browsable(true)]
		public bool WML
		{
			get
			{
				return FWML;
			}
			set
			{
				FWML = value;
			}
		}

		[Browsable(true)]
		public bool XHTMLMP
		{
			get
			{
				return FXHTMLMP;
			}
			set
			{
				FXHTMLMP = value;
			}
		}

		[Browsable(true)]
		public string Params
		{
			get
			{
				return FParams;
			}
			set
			{
				FParams = value;
			}
		}

		[Browsable(true)]
		public TIWWebBrowser RunIn
		{
			get
			{
				return FRunIn;
			}
			set
			{
				FRunIn = value;
			}
		}

		/// <summary>
		/// Reads back false after setting true when the license lacks the SSL ability; see SetSSL.
		/// </summary>
		[Browsable(true)]
		public bool RunSSL
		{
			get
			{
				return FSSL;
			}
			[param: In] set
			{
				SetSSL(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnDebugLog get_OnDebugLog()
		{
			return FOnDebugLog;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDebugLog(TOnDebugLog Value)
		{
			FOnDebugLog = Value;
		}

		/// <summary>
		/// Holds a single handler: add replaces any earlier handler instead of combining, and
		/// remove clears it whatever delegate is passed. The other events below follow the same
		/// rule.
		/// </summary>
		public event TOnDebugLog OnDebugLog
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDebugLog(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnDebugLog(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnDebugLogBytes get_OnDebugLogBytes()
		{
			return FOnDebugLogBytes;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDebugLogBytes(TOnDebugLogBytes Value)
		{
			FOnDebugLogBytes = Value;
		}

		public event TOnDebugLogBytes OnDebugLogBytes
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDebugLogBytes(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnDebugLogBytes(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnUpdateTotalBytes get_OnUpdateTotalBytes()
		{
			return FOnUpdateTotalBytes;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnUpdateTotalBytes(TOnUpdateTotalBytes Value)
		{
			FOnUpdateTotalBytes = Value;
		}

		public event TOnUpdateTotalBytes OnUpdateTotalBytes
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnUpdateTotalBytes(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnUpdateTotalBytes(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnNewSession()
		{
			return FOnNewSession;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnNewSession(TNotifyEvent Value)
		{
			FOnNewSession = Value;
		}

		public event TNotifyEvent OnNewSession
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnNewSession(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnNewSession(null);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnCloseSession()
		{
			return FOnCloseSession;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnCloseSession(TNotifyEvent Value)
		{
			FOnCloseSession = Value;
		}

		public event TNotifyEvent OnCloseSession
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnCloseSession(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnCloseSession(null);
			}
		}

		/// <summary>
		/// From here on, members forward to the VCL component, persistent and object helpers with
		/// this instance; the explicit interface implementations route the override interfaces into
		/// the virtual methods, so calls through those interfaces reach any subclass override.
		/// </summary>
		[return: TComponentName]
		protected internal string GetName()
		{
			return Borland.Vcl.TComponentHelper.GetName(this);
		}

		[SpecialName]
		[return: TComponentName]
		public string get_Name()
		{
			return GetName();
		}

		protected internal virtual void SetName([In, TComponentName] string NewName)
		{
			Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}

		void IComponentOverrides.SetName(string NewName)
		{
			this.SetName(NewName);
		}

		[SpecialName]
		public void set_Name([In, TComponentName] string NewName)
		{
			SetName(NewName);
		}

		public bool stored_Name()
		{
			return Borland.Vcl.TComponentHelper.stored_Name(this);
		}

		[return: Variant]
		protected internal object GetTag()
		{
			return Borland.Vcl.TComponentHelper.GetTag(this);
		}

		[Browsable(true), Variant]
		public object Tag
		{
			[return: Variant]
			get
			{
				return GetTag();
			}
			[param: Variant]
			set
			{
				SetTag(value);
			}
		}

		protected internal void SetTag([Variant] object Value)
		{
			Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([In, TComponentName] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
		}

		void IPersistentOverrides.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}

		void IComponentOverrides.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}

		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return Borland.Vcl.TComponentHelper.GetChildOwner(this);
		}

		System.ComponentModel.Component IComponentOverrides.GetChildOwner()
		{
			return this.GetChildOwner();
		}

		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			return Borland.Vcl.TComponentHelper.GetChildParent(this);
		}

		System.ComponentModel.Component IComponentOverrides.GetChildParent()
		{
			return this.GetChildParent();
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TComponentHelper.GetOwner(this);
		}

		MarshalByRefObject IPersistentOverrides.GetOwner()
		{
			return this.GetOwner();
		}

		protected internal TComponentSite GetSiteObject()
		{
			return Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}

		protected internal void HandleDisposed(object Sender, EventArgs Args)
		{
			Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		protected internal virtual void Loaded()
		{
			Borland.Vcl.TComponentHelper.Loaded(this);
		}

		void IComponentOverrides.Loaded()
		{
			this.Loaded();
		}

		protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
		}

		void IComponentOverrides.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}

		protected internal virtual void PaletteCreated()
		{
			Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}

		void IComponentOverrides.PaletteCreated()
		{
			this.PaletteCreated();
		}

		protected internal virtual void ReadState(TReader Reader)
		{
			Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}

		void IComponentOverrides.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}

		protected internal void SetAncestor(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}

		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
		{
			Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		protected internal void SetInline(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}

		protected internal void SetDesignInstance(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}

		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}

		void IComponentOverrides.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}

		protected internal virtual void Updating()
		{
			Borland.Vcl.TComponentHelper.Updating(this);
		}

		void IComponentOverrides.Updating()
		{
			this.Updating();
		}

		protected internal virtual void Updated()
		{
			Borland.Vcl.TComponentHelper.Updated(this);
		}

		void IComponentOverrides.Updated()
		{
			this.Updated();
		}

		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
		{
			Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		void IComponentOverrides.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}

		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}

		void IComponentOverrides.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}

		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}

		void IComponentOverrides.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}

		protected internal virtual void WriteState(TWriter Writer)
		{
			Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}

		void IComponentOverrides.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}

		public void DestroyComponents()
		{
			Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}

		public void Destroying()
		{
			Borland.Vcl.TComponentHelper.Destroying(this);
		}

		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
		{
			return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
		}

		public System.ComponentModel.Component FindComponent([In] string AName)
		{
			return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
		}

		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}

		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		public TComponentEnumerator GetEnumerator()
		{
			return Borland.Vcl.TComponentHelper.GetEnumerator(this);
		}

		public virtual System.ComponentModel.Component GetParentComponent()
		{
			return Borland.Vcl.TComponentHelper.GetParentComponent(this);
		}

		public virtual string GetNamePath()
		{
			return Borland.Vcl.TComponentHelper.GetNamePath(this);
		}

		public virtual bool HasParent()
		{
			return Borland.Vcl.TComponentHelper.HasParent(this);
		}

		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}

		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}

		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}

		public void SetSubComponent(bool IsSubComponent)
		{
			Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
		{
			return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
		}

		public bool IsImplementorOf([In, IInterface] object I)
		{
			return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
		}

		public bool ReferenceInterface([In, IInterface] object I, TOperation Operation)
		{
			return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistentOverrides.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class-level members take the Meta reference as Self and cast it to the class reference
		/// type the helper expects.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(Meta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName((TClass) Self);
		}

		[TMethodAttribute(4)]
		public static bool ClassNameIs(Meta Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs((TClass) Self, Name);
		}

		[TMethodAttribute(4)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(Meta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent((TClass) Self);
		}

		[TMethodAttribute(4)]
		public static Type ClassInfo(Meta Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo((TClass) Self);
		}

		[TMethodAttribute(4)]
		public static bool InheritsFrom(Meta Self, TClass AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom((TClass) Self, AClass);
		}

		[TMethodAttribute(4)]
		public static MemberInfo MethodAddress(Meta Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress((TClass) Self, AName);
		}

		[TMethodAttribute(4)]
		public static string MethodName(Meta Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName((TClass) Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Runs the unit type's static constructor before this class is first used.
		/// </summary>
		static TIWStandAloneServer()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWStandAloneServer.Units.IWStandAloneServer).TypeHandle);
		}

		/// <summary>
		/// Leaves every field at its default and does none of the owner registration, global setup
		/// or initialization of the owner-taking constructor; the argument-free Meta.Create uses
		/// it.
		/// </summary>
		public TIWStandAloneServer()
		{
		}

		/// <summary>
		/// Reads the default value of the http or https shell open command key under
		/// HKEY_LOCAL_MACHINE, chosen by ASSL; the registry object is freed even if reading throws.
		/// </summary>
		private static string DefaultBrowserCommand([In] bool ASSL)
		{
			string Result = default;
			Borland.Vcl.TRegistry LRegistry = new Borland.Vcl.TRegistry();

			try
			{
				LRegistry.RootKey = Borland.Vcl.Units.Windows.HKEY_LOCAL_MACHINE;
				if (ASSL)
				{
					LRegistry.OpenKey("\\SOFTWARE\\Classes\\https\\shell\\open\\command", false);
				}
				else
				{
					LRegistry.OpenKey("\\SOFTWARE\\Classes\\http\\shell\\open\\command", false);
				}
				Result = LRegistry.ReadString("");
				LRegistry.CloseKey();
			}
			finally
			{
				{
					object TempRefParam = LRegistry;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempRefParam);
					LRegistry = (Borland.Vcl.TRegistry)TempRefParam;
				}
			}
			return Result;
		}
	}
}
