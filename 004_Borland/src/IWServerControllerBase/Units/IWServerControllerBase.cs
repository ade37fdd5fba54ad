/*
 * Path helpers for the server controller: the application and temp paths, detection of root-like
 * paths, and recursive removal of a directory's contents by age. CleanupDirectory calls IsRootPath
 * to refuse empty, dot and root paths before it touches the file system.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWServerControllerBase.Units
{

  public sealed class IWServerControllerBase
  {
    static IWServerControllerBase()
    {
      InitializeUnit();
    }

    internal static String GetAppPath()
    {
      {
        String Result = System.AppDomain.CurrentDomain.BaseDirectory;
        // Every "bin\" occurrence is removed, e.g. C:\App\bin\ becomes C:\App\.
        Result = SysUtils.StringReplace(Result, "bin\\", "", TReplaceFlags.rfReplaceAll);
        return Result;
      }
    }

    internal static String GetTempPath()
    {
      {
        String Result = SWSystem.Units.SWSystem.gsTempPath;
        return Result;
      }
    }

    internal static bool IsRootPath(String S)
    {
      {
        int I;

        bool Result = false;
        // I + 65 runs over the uppercase letters A to Z, so "C:\" matches at I = 2; lowercase
        // drive letters do not match in this loop.
        for (I = 0; I <= 25; ++I)
        {
          if (S == ((Char) (I + 65)).ToString() + ":\\" || S == ((Char) (I + 65)).ToString() + ":/")
          {
            Result = true;
            break;
          }
        }
        if (!Result)
          Result = String.IsNullOrEmpty(S) || S == "//" || Borland.Delphi.Units.System.Pos(S, "//") > 0;
        return Result;
      }
    }

    internal static void CleanupDirectory(String APath, TDateTime AAgeInDays = default(TDateTime), bool ARemoveDirs = true)
    {
      {
        if (String.IsNullOrEmpty(APath) || APath == "." || APath == ".." || IsRootPath(APath))
          throw new Exception("Cleanup of temp directory failed. '" + APath + "'.");
        bool Found;
        int FindResult;
        TSearchRec SearchRec = new TSearchRec();
        String LDir = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(APath);
        {
          // Lists every entry including directories; "." and ".." are skipped below so the walk
          // never recurses into itself or its parent.
          FindResult = SysUtils.FindFirst(LDir + "*.*", SysUtils.faAnyFile, ref SearchRec);
          Found = FindResult == 0;
          while (Found)
          {
            if ((SearchRec.Attr & SysUtils.faDirectory) > 0)
            {
              if (SearchRec.Name != "." && SearchRec.Name != "..")
              {
                CleanupDirectory(LDir + SearchRec.Name, AAgeInDays, ARemoveDirs);
                // A subdirectory is deleted only after its own contents were cleaned; deletion
                // errors, such as a directory still holding files too young to remove, are
                // ignored.
                if (ARemoveDirs)
                {
                  try
                  {
                    System.IO.Directory.Delete(LDir + SearchRec.Name);
                  }
                  catch (Exception)
                  {
                  }
                }
              }
            }
            else
            {
              // An age of zero deletes every file; otherwise a file goes only when older than
              // AAgeInDays days, e.g. 0.5 removes files older than twelve hours.
              if (AAgeInDays == new TDateTime(0))
              {
                SysUtils.DeleteFile(LDir + SearchRec.Name);
                SysUtils.Sleep(1);
              }
              else if ((TDateTime) (SysUtils.Now() - SysUtils.FileDateToDateTime(SearchRec.Time)) > AAgeInDays)
              {
                SysUtils.DeleteFile(LDir + SearchRec.Name);
                SysUtils.Sleep(1);
              }
            }
            Found = SysUtils.FindNext(ref SearchRec) == 0;
          }
          SysUtils.FindClose(ref SearchRec);
        }
      }
    }

    public static void InitializeUnit()
    {
      {
      }
    }
  }
}
