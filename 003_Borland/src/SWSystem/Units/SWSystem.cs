using Borland.Vcl.Units;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace SWSystem.Units
{
    /// <summary>
    /// The SWSystem unit: small system routines shared by the runtime and the design-time parts
    /// (inline if, path and directory helpers, temporary files, whole-file reads and writes,
    /// thread names, resource lookup) and the application and temp folders found at start-up.
    /// </summary>
    public sealed class SWSystem
    {

        /// <summary>
        /// Folder of the running application, ending in a path delimiter. Callers append
        /// "wwwroot" to it directly.
        /// </summary>
        public static string GAppPathname;

        /// <summary>
        /// Folder of the running application, ending in a path delimiter (what GAppPathProc hands
        /// out).
        /// </summary>
        public static string gsAppPath;

        /// <summary>
        /// The system's folder for temporary files, ending in a path delimiter.
        /// </summary>
        public static string gsTempPath;

        static SWSystem()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialization();
        }

        /// <summary>
        /// Inline if: ATrue when ATest holds, else AFalse. Both values are worked out by the
        /// caller before the call.
        /// </summary>
        public static string iif(bool ATest, string ATrue, string AFalse)
        {
            if (ATest)
            {
                return ATrue;
            }
            return AFalse;
        }

        /// <summary>
        /// Inline if for integers: ATrue when ATest holds, else AFalse.
        /// </summary>
        public static int iif(bool ATest, int ATrue, int AFalse)
        {
            if (ATest)
            {
                return ATrue;
            }
            return AFalse;
        }

        /// <summary>
        /// Inline if on a string: ATrue when ATest is not empty, else AFalse. Example:
        /// iif(Caption, "&lt;CAPTION&gt;" + Caption + "&lt;/CAPTION&gt;", "") gives "" for an empty
        /// caption.
        /// </summary>
        public static string iif(string ATest, string ATrue, string AFalse)
        {
            return iif(!string.IsNullOrEmpty(ATest), ATrue, AFalse);
        }

        /// <summary>
        /// Appends the path delimiter unless APath already ends in "\" or "/". An empty APath
        /// gives the delimiter alone.
        /// </summary>
        public static string IncludeTrailingPathDelim(string APath)
        {
            if (string.IsNullOrEmpty(APath))
            {
                return SysUtils.PathDelim;
            }
            char LLast = APath[APath.Length - 1];
            if (LLast == '\\' || LLast == '/')
            {
                return APath;
            }
            return APath + SysUtils.PathDelim;
        }

        /// <summary>
        /// True when ADir names an existing directory; a trailing delimiter is allowed.
        /// </summary>
        public static bool DirectoryExists(string ADir)
        {
            if (string.IsNullOrEmpty(ADir))
            {
                return false;
            }
            return Directory.Exists(ADir);
        }

        /// <summary>
        /// Creates the directory ADir. With AForce the missing parent folders are made too;
        /// without it the parent must already exist. Returns whether ADir exists afterwards;
        /// a failure gives false, not an exception.
        /// </summary>
        public static bool MakeDirectory(string ADir, bool AForce)
        {
            if (string.IsNullOrEmpty(ADir))
            {
                return false;
            }
            if (DirectoryExists(ADir))
            {
                return true;
            }
            try
            {
                if (!AForce)
                {
                    string LParent = Path.GetDirectoryName(ADir.TrimEnd('\\', '/'));
                    if (!string.IsNullOrEmpty(LParent) && !Directory.Exists(LParent))
                    {
                        return false;
                    }
                }
                Directory.CreateDirectory(ADir);
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
            return DirectoryExists(ADir);
        }

        /// <summary>
        /// Creates a new, empty file with a name of its own in the folder ADir, the name starting
        /// with APrefix, and returns its full name. The file is made here, so two callers never
        /// get the same name; a folder that cannot be written to raises the I/O exception.
        /// </summary>
        public static string MakeTempFile(string ADir, string APrefix)
        {
            string LDir = IncludeTrailingPathDelim(ADir);
            while (true)
            {
                string LFileName = LDir + APrefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant() + ".tmp";
                try
                {
                    using (new FileStream(LFileName, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                    }
                    return LFileName;
                }
                catch (IOException)
                {
                    // Another file took that name in the meantime; only then is a new name
                    // tried, any other failure goes to the caller.
                    if (!File.Exists(LFileName))
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The whole text of the file AFileName.
        /// </summary>
        public static string FileContents(string AFileName)
        {
            return File.ReadAllText(AFileName, Encoding.Default);
        }

        /// <summary>
        /// Writes AContents as the whole text of the file AFileName. An existing file is only
        /// replaced when AOverwrite is set; otherwise it raises an exception and stays as it was.
        /// </summary>
        public static void FileMake(string AFileName, string AContents, bool AOverwrite)
        {
            if (!AOverwrite && File.Exists(AFileName))
            {
                throw new IOException("File " + AFileName + " already exists.");
            }
            File.WriteAllText(AFileName, AContents ?? "", Encoding.Default);
        }

        /// <summary>
        /// Names the calling thread (shown by debuggers). A thread keeps the first name it was
        /// given.
        /// </summary>
        public static void SetThreadName(string AName)
        {
            Thread LThread = Thread.CurrentThread;
            if (LThread.Name == null)
            {
                LThread.Name = AName;
            }
        }

        /// <summary>
        /// The instance handle of the first loaded module that holds the resource AResName, or
        /// zero when none does. Resources are the modules' embedded (manifest) resources, matched
        /// by name or by a name ending in "." + AResName, case ignored; AResType (2 is a bitmap)
        /// does not narrow the search, as embedded resources carry no type. Callers hold the handle
        /// in 32 bits (an HINST), so it is the module's place among the loaded assemblies, from 1.
        /// </summary>
        public static IntPtr FindInstanceContainingResource(string AResName, int AResType)
        {
            Assembly[] LAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (int LIndex = 0; LIndex < LAssemblies.Length; LIndex++)
            {
                Assembly LAssembly = LAssemblies[LIndex];
                if (LAssembly.IsDynamic)
                {
                    continue;
                }
                string[] LNames;
                try
                {
                    LNames = LAssembly.GetManifestResourceNames();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (string LName in LNames)
                {
                    if (string.Equals(LName, AResName, StringComparison.OrdinalIgnoreCase)
                        || LName.EndsWith("." + AResName, StringComparison.OrdinalIgnoreCase))
                    {
                        return new IntPtr(LIndex + 1);
                    }
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Finds the application and temp folders.
        /// </summary>
        public static void Initialization()
        {
            gsAppPath = IncludeTrailingPathDelim(AppDomain.CurrentDomain.BaseDirectory);
            GAppPathname = gsAppPath;
            gsTempPath = IncludeTrailingPathDelim(Path.GetTempPath());
        }
    }
}
