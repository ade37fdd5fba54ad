/*
 * Supplies folder paths for the server controller and a recursive purge of cached files.
 * GetEnvAppPath and GetEnvCacheBase return the application folder and the temp base folder.
 * PurgeDirectory refuses empty, slash-only and critical paths, as judged by CriticalFolder. It
 * then deletes expired files in the folder and each subfolder, and can remove the emptied
 * subfolders.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWServerControllerBase.Units
{
    public sealed class IWServerControllerBase
    {
        static IWServerControllerBase()
        {
            Initialization();
        }
        internal static string GetEnvAppPath()
        {
            // The trailing delimiter is added before slashes are replaced, so "C:/app" becomes
            // "C:\app\" with backslashes throughout.
            string result = SysUtils.IncludeTrailingPathDelimiter(AppDomain.CurrentDomain.BaseDirectory);
            result = SysUtils.StringReplace(result, "/", "\\", TReplaceFlags.rfReplaceAll);
            return result;
        }
        internal static string GetEnvCacheBase()
        {
            return SWSystem.Units.SWSystem.gsTempPath;
        }
        /// <summary>
        /// True when the path is exactly an upper-case drive root such as "C:" or "C:\"; the test
        /// below adds the relative and double-backslash cases.
        /// </summary>
        internal static bool CriticalFolder(string ADirectory)
        {
            int ii;
            bool result = false;
            for (ii = 0; ii <= 25; ii++)
                if (Borland.Delphi.Units.System.CompStr(ADirectory, ((char)(ii + 'A')).ToString() + ":\\") == 0 || Borland.Delphi.Units.System.CompStr(ADirectory, ((char)(ii + 'A')).ToString() + ":") == 0)
                {
                    result = true;
                    break;
                }
            if (!result)
            {
                // Relative "." and ".." are rejected, and so is any path that contains a
                // double backslash.
                if (Borland.Delphi.Units.System.CompStr(ADirectory, "..") == 0 || Borland.Delphi.Units.System.CompStr(ADirectory, ".") == 0 || Borland.Delphi.Units.System.Pos("\\\\", ADirectory) > 0)
                    result = true;
            }
            return result;
        }
        internal static void PurgeDirectory(string ADirectory, TDateTime ATimeOut, [In, DefaultParameterValue(true)] bool ADeleteDirectories)
        {
            // Raises before anything is deleted when the path is empty, a lone slash or backslash,
            // or a critical folder. This keeps a purge off a whole drive.
            if (Borland.Delphi.Units.System.CompStr(ADirectory, "") == 0 || Borland.Delphi.Units.System.CompStr(ADirectory, "\\") == 0 || Borland.Delphi.Units.System.CompStr(ADirectory, "/") == 0 || CriticalFolder(ADirectory))
            {
                throw new Exception("Assertion failed: PurgeDirectory attempts to delete \"" + ADirectory + "\"");
            }
            bool isMore;
            int Result;
            TSearchRec SearchRec = default(TSearchRec);
            string LDirectory = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(ADirectory);
            // Mask 63 includes the directory bit, so subfolders are listed along with files.
            Result = SysUtils.FindFirst(LDirectory + "*.*", 63, ref SearchRec);
            isMore = Result == 0;
            while (isMore)
            {
                if ((SearchRec.Attr & SysUtils.faDirectory) > 0)
                {
                    if (Borland.Delphi.Units.System.CompStr(SearchRec.Name, ".") != 0 && Borland.Delphi.Units.System.CompStr(SearchRec.Name, "..") != 0)
                    {
                        // Each subfolder is purged depth-first before RmDir is tried. A folder can
                        // then go only once its contents are gone, and the folder passed in is
                        // never removed itself.
                        PurgeDirectory(LDirectory + SearchRec.Name, ATimeOut, ADeleteDirectories);
                        if (ADeleteDirectories)
                        {
                            // RmDir fails while files younger than the timeout remain in the
                            // folder; that failure is swallowed and the folder stays.
                            try
                            {
                                Borland.Delphi.Units.System.RmDir(LDirectory + SearchRec.Name);
                                Borland.Delphi.Units.System.IOCheck();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                else
                {
                    // ATimeOut is in days, as TDateTime counts: zero deletes every file, while
                    // 1/24 deletes only files whose time stamp is more than an hour old.
                    if (ATimeOut == (TDateTime)0 || (TDateTime)(SysUtils.Now() - SysUtils.FileDateToDateTime(SearchRec.Time)) > ATimeOut)
                    {
                        SysUtils.DeleteFile(LDirectory + SearchRec.Name);
                        SysUtils.Sleep(1);
                    }
                }
                isMore = SysUtils.FindNext(ref SearchRec) == 0;
            }
            SysUtils.FindClose(ref SearchRec);
        }
        private class UnitTypes
        {
            private TSessionTimeoutThread TSessionTimeoutThread;
            private IWVCLComponent.TIWVCLDataModule TIWDatamodule;
            private TOnAuthRequest TOnAuthRequest;
            private TOnFileAccess TOnFileAccess;
            private TOnInvalidCommandEvent TOnInvalidCommandEvent;
            private TOnBackButtonEvent TOnBackButtonEvent;
            private TIWSessionTrackingMethod TIWSessionTrackingMethod;
            private TIWRendering TIWRendering;
            private TCachePurgeThread TCachePurgeThread;
            private TOnDispatch TOnDispatch;
            private TSafePlace TSafePlace;
            private TLogOptions TLogOptions;
            private TIWServerControllerBase TIWServerControllerBase;
        }
        public static void Initialization()
        {
        }
    }
}
