/*
 * Shared helpers for the web server: a global server instance and internal-file list, time-zone
 * and If-Modified-Since handling, redirects, a frame-walking JavaScript snippet, and session
 * lookup with access checks. Loading the class runs InitializeUnit, which seeds the random
 * generator, registers internal files with TIWServer and reads the command line. Process exit
 * frees those files again through Finalization. LookupSession calls CheckSessionAccess and returns
 * a session that stays locked only when every check passes.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWApplication;
using IWBaseInterfaces;
using IWException;
using IWGlobal;
using IWHTML32Interfaces;
using IWHTML40Interfaces;
using IWResourceStrings;
using IWTypes;
using InException;
using InGlobalProtocols;

namespace IWServer.Units
{

  public sealed class IWServer
  {
    public static TIWServer GIWServer;
    public static Borland.Vcl.TStringList GInternalFiles;
    internal static readonly string[] StringTableA;
    internal static readonly string[] StringTableB;
    /// <summary>
    /// Set by ParseCommandLine when /extended_log appears among the program arguments.
    /// </summary>
    internal static bool ExtendedLog;

    static IWServer()
    {
      GIWServer = null;
      GInternalFiles = null;
      StringTableA = new string[] { "", "", "", "", "", "", "" };
      StringTableB = new string[] { "", "", "", "", "", "", "", "", "", "", "", "" };
      ExtendedLog = false;
      // Hooks process exit so Finalization frees the internal files that InitializeUnit registers
      // on the next line.
      AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
      InitializeUnit();
    }

    internal static Borland.Delphi.TDateTime GetTimeZoneOffset()
    {
      // Negates the UTC offset in minutes, so iOffset is positive west of UTC; the cast applies
      // before the multiply.
      int iOffset = checked((int) TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes * -1);

      TDateTime TimePart;
      {
        {
          int wTemp = System.Math.Abs(iOffset) / 60;

          int Hour = wTemp;
          {
            {
              int wTemp0 = System.Math.Abs(iOffset) % 60;

              // Encodes the absolute offset as a time of day, e.g. UTC+2 gives iOffset -120, Hour
              // 2, minutes 0, so 02:00.
              TimePart = SysUtils.EncodeTime((ushort) Hour, (ushort) wTemp0, (ushort) 0, (ushort) 0);
              // West of UTC the value is negated, e.g. UTC-5 gives iOffset 300 and a result of
              // minus five hours, so the result is local time minus UTC.
              if (iOffset > 0)
                TimePart = (TDateTime) (new TDateTime(0) - TimePart);

              return TimePart;
            }
          }
        }
      }
    }

    internal static Borland.Delphi.TDateTime GetIfModifiedSince(Borland.Vcl.TWebRequest Request)
    {
      String sLastModifiedHeader = default(System.String);
      // The header arrives under a different field name per hosting type; an app type other than
      // these three leaves the name null.
      if (IWGlobal.Units.IWGlobal.GAppType != TIWAppType.atStandAlone)
      {
        if (IWGlobal.Units.IWGlobal.GAppType == TIWAppType.atISAPI)
          sLastModifiedHeader = Request.GetFieldByName("HTTP_IF_MODIFIED_SINCE");
        else if (IWGlobal.Units.IWGlobal.GAppType == TIWAppType.atApache)
          sLastModifiedHeader = Request.GetFieldByName("IF_MODIFIED_SINCE");
      }
      else
        sLastModifiedHeader = Request.GetFieldByName("If-Modified-Since");

      // -1 marks a missing header, so an absent date differs from a real one.
      TDateTime LastModifiedDate = (TDateTime)(-1);
      if (!String.IsNullOrEmpty(sLastModifiedHeader))
      {
        LastModifiedDate = InGlobalProtocols.Units.InGlobalProtocols.GMTToLocalDateTime(sLastModifiedHeader);
      }

      return LastModifiedDate;
    }

    internal static void Redirect(String ANewUrl, Borland.Vcl.TWebResponse Response)
    {
      // Under ISAPI the 302 status, reason and Location header are set by hand; other hosts use
      // SendRedirect.
      if (IWGlobal.Units.IWGlobal.GAppType == TIWAppType.atISAPI)
      {
        Response.CustomHeaders.set_Values("Location", ANewUrl);
        Response.StatusCode = 302;
        Response.ReasonString = "Object Moved";

      }
      else
      {
        Response.SendRedirect(ANewUrl);
      }
    }

    internal static String GetIWTopScript()
    {
      {
        {
          // Recursively asks each parent frame for IWTop to reach the outermost window; if calling
          // the parent throws, the current window is used.
          String Result = "function IWTop(){ \r\n  if ((parent != self) && (parent != null) ) {\r\n    try {\r\n      return parent.IWTop();\r\n    } catch (e) {\r\n      return window;\r\n    }\r\n  } else {\r\n    return window;\r\n  }\r\n}\r\n";
          return Result;
        }
      }
    }

    internal static void CheckSessionAccess(IWApplication.TIWApplication Session, IWTypes.TIWBrowserType BrowserType, String IPAddress)
    {
      if (IWGlobal.Units.IWGlobal.GServerController.RestrictIPs && !SysUtils.AnsiSameText(IPAddress, Session.IP))
      {
        EInException.Toss(EIWException.MetaEIWException.Instance, IWResourceStrings.Units.IWResourceStrings.RSWrongIPForSession);
      }
      if (IWGlobal.Units.IWGlobal.GServerController.RestrictSubnet && !Session.SameSubnetAsStartupIP(IPAddress))
      {
        EInException.Toss(EIWWrongSubnet.MetaEIWWrongSubnet.Instance, IWResourceStrings.Units.IWResourceStrings.RSWrongSubnetForSession);
      }
      // Browser checking stays on unless the active form implements the HTML 4.0 or 3.2 form
      // interface and turns it off.
      bool FDoBrowserSecurityCheck = true;
      if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Session.ActiveForm, typeof(IIWHTML40Form).TypeHandle))
      {
        FDoBrowserSecurityCheck = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40FormInterface(Session.ActiveForm).BrowserSecurityCheck;
      }
      else if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Session.ActiveForm, typeof(IIWHTML32Form).TypeHandle))
      {
        FDoBrowserSecurityCheck = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32FormInterface(Session.ActiveForm).BrowserSecurityCheck;
      }

      // Sessions started with one of the three test browser types skip the browser match.
      if (FDoBrowserSecurityCheck && BrowserType.Browser != Session.Browser && ((Session.Browser != TIWBrowser.brHTML32Test && Session.Browser != TIWBrowser.brWMLTest) && Session.Browser != TIWBrowser.brXHTMLMPTest))
      {
        EInException.Toss(EIWException.MetaEIWException.Instance, IWResourceStrings.Units.IWResourceStrings.RSWrongBrowserForSession);
      }
    }

    internal static IWApplication.TIWApplication LookupSession(Borland.Vcl.TWebResponse Response, String ASessionId, IWTypes.TIWBrowserType ABrowserType, String ASenderIP)
    {
      {
        // The session comes back already locked; a null result makes IfNotAssigned raise
        // EInvalidSession.
        IWApplication.TIWApplication Result = IWApplication.Units.IWApplication.GSessions.LookupAndLock(ASessionId, 0);
        EInException.IfNotAssigned(EInvalidSession.MetaEInvalidSession.Instance, Result, IWResourceStrings.Units.IWResourceStrings.RSSessionNotFound);

        try
        {
          CheckSessionAccess(Result, ABrowserType, ASenderIP);
        }
        catch (Exception E)
        {
          {
            // On a failed check the session is marked accessed and unlocked before rethrowing, so
            // the caller holds a lock only on success; the rethrow is an EIWException with just
            // the message, so a wrong-subnet error loses its own type.
            Exception TheError = E;
            Result.MarkAccess();
            Result.Unlock();
            EInException.Toss(EIWException.MetaEIWException.Instance, TheError.Message);
          }
        }
        return Result;
      }
    }

    internal static void ParseCommandLine()
    {
      {
        int I;
        int Stop;
        {
          Stop = Borland.Delphi.Units.System.ParamCount();
          if (Stop >= 1)
          {
            // Stop is one past ParamCount, so the loop reads arguments 1 through ParamCount and
            // never argument 0.
            Stop += 1;
            I = 1;
            while (I != Stop)
            {
              String FS = Borland.Delphi.Units.System.ParamStr(I);
              // Matches case-insensitively at any position; repeats change nothing.
              if (SysUtils.AnsiSameText(FS, "/extended_log"))
                ExtendedLog = true;

              I += 1;
            }
          }
        }
      }
    }

    public static void Finalization()
    {
      TIWServer.FreeInternalFiles(TIWServer.MetaTIWServer.Instance);
    }

    public static void InitializeUnit()
    {
      Borland.Delphi.Units.System.Randomize();
      TIWServer.AddInternalFiles(TIWServer.MetaTIWServer.Instance);
      ParseCommandLine();
    }
  }
}
