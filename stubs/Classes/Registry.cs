// Stand-in for the VCL Registry unit: TRegistry (reads keys and values of the system registry through
// Microsoft.Win32.Registry; under Mono that is Mono's own registry store). The keys through which a Windows
// program finds a web browser, which no store here holds, are answered with this system's URL launcher, xdg-open.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace Borland.Vcl
{
    /// <summary>
    /// A registry key cursor: RootKey picks the hive (an HKEY_* value of the Windows unit), OpenKey moves to a
    /// key (a path beginning with '\' is taken from the root, otherwise from the key open now), ReadString and
    /// GetKeyNames read the open key. Access (a KEY_* mask) decides whether keys are opened writable.
    /// </summary>
    public class TRegistry : IDisposable
    {
        const uint KEY_WRITE_BITS = 0x0006; // KEY_SET_VALUE | KEY_CREATE_SUB_KEY
        const uint KEY_ALL_ACCESS = 0xF003F;

        uint FRootKey = Borland.Vcl.Units.Windows.HKEY_CURRENT_USER;
        uint FAccess;
        RegistryKey FCurrentKey;
        string FCurrentPath = string.Empty;

        /// <summary>
        /// What this system answers for the keys (under any root) where a Windows program looks up the web
        /// browser: the http and https open commands, and the program paths that the Firefox, Mozilla and
        /// Netscape look-ups read, name xdg-open when it is on the PATH (nothing is answered when it is not).
        /// </summary>
        static readonly Dictionary<string, Dictionary<string, string>> FLauncherKeys = LauncherKeys();

        static Dictionary<string, Dictionary<string, string>> LauncherKeys()
        {
            Dictionary<string, Dictionary<string, string>> R = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            string L = null;
            foreach (string D in (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator))
                if (D.Length > 0 && File.Exists(Path.Combine(D, "xdg-open"))) { L = Path.Combine(D, "xdg-open"); break; }
            if (L == null) return R;
            string[,] Values = {
                { @"SOFTWARE\Classes\http\shell\open\command", "", "\"" + L + "\" \"%1\"" },
                { @"SOFTWARE\Classes\https\shell\open\command", "", "\"" + L + "\" \"%1\"" },
                { @"Software\Mozilla\Mozilla Firefox", "CurrentVersion", "xdg-open" },
                { @"Software\Mozilla\Mozilla Firefox\xdg-open\Main", "PathToExe", L },
                { @"Software\Mozilla\Mozilla\bin", "PathToExe", L },
                { @"Software\Netscape\Netscape 6", "CurrentVersion", "xdg-open" },
                { @"Software\Netscape\Netscape 6\xdg-open\Main", "PathToExe", L } };
            for (int i = 0; i < Values.GetLength(0); i++)
            {
                if (!R.ContainsKey(Values[i, 0])) R[Values[i, 0]] = new Dictionary<string, string>();
                R[Values[i, 0]][Values[i, 1]] = Values[i, 2];
            }
            return R;
        }

        /// <summary>True if Path is one of the launcher's keys or a key above one.</summary>
        static bool IsLauncherKey(string Path)
        {
            foreach (string K in FLauncherKeys.Keys)
                if (string.Equals(K, Path, StringComparison.OrdinalIgnoreCase) || K.StartsWith(Path + "\\", StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        public TRegistry() : this(KEY_ALL_ACCESS) { }

        public TRegistry(uint AAccess) { FAccess = AAccess; }

        /// <summary>The hive the paths are taken from; changing it closes the open key.</summary>
        public uint RootKey
        {
            get { return FRootKey; }
            set { if (value != FRootKey) { CloseKey(); FRootKey = value; } }
        }

        RegistryKey Root()
        {
            RegistryHive Hive;
            switch (FRootKey)
            {
                case 0x80000000: Hive = RegistryHive.ClassesRoot; break;
                case 0x80000001: Hive = RegistryHive.CurrentUser; break;
                case 0x80000002: Hive = RegistryHive.LocalMachine; break;
                case 0x80000003: Hive = RegistryHive.Users; break;
                case 0x80000005: Hive = RegistryHive.CurrentConfig; break;
                default: return null;
            }
            try { return RegistryKey.OpenBaseKey(Hive, RegistryView.Default); }
            catch (Exception) { return null; }
        }

        /// <summary>The full path (from the root, without leading '\') that Key names.</summary>
        string FullPath(string Key)
        {
            string K = (Key ?? string.Empty).Replace('/', '\\');
            bool Absolute = K.StartsWith("\\");
            K = K.Trim('\\');
            if (Absolute || FCurrentPath.Length == 0) return K;
            return K.Length == 0 ? FCurrentPath : FCurrentPath + "\\" + K;
        }

        RegistryKey OpenPath(string Path, bool Writable, bool CanCreate)
        {
            RegistryKey R = Root();
            if (R == null) return null;
            try
            {
                if (Path.Length == 0) return R;
                RegistryKey K = R.OpenSubKey(Path, Writable);
                if (K == null && CanCreate) K = R.CreateSubKey(Path);
                return K;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Makes Key the open key; with CanCreate a missing key is made. False if it cannot be opened.</summary>
        public bool OpenKey(string Key, bool CanCreate)
        {
            string P = FullPath(Key);
            RegistryKey K = OpenPath(P, (FAccess & KEY_WRITE_BITS) != 0, CanCreate);
            if (K == null && !IsLauncherKey(P)) return false;
            ChangeKey(K, P);
            return true;
        }

        /// <summary>Opens Key for reading only.</summary>
        public bool OpenKeyReadOnly(string Key)
        {
            string P = FullPath(Key);
            RegistryKey K = OpenPath(P, false, false);
            if (K == null && !IsLauncherKey(P)) return false;
            ChangeKey(K, P);
            return true;
        }

        /// <summary>True if Key exists (relative to the open key unless it begins with '\').</summary>
        public bool KeyExists(string Key)
        {
            string P = FullPath(Key);
            RegistryKey K = OpenPath(P, false, false);
            if (K == null) return IsLauncherKey(P);
            if (K != FCurrentKey) K.Close();
            return true;
        }

        void ChangeKey(RegistryKey K, string Path)
        {
            CloseKey();
            FCurrentKey = K;
            FCurrentPath = Path;
        }

        /// <summary>Closes the open key (if any); paths are again taken from the root.</summary>
        public void CloseKey()
        {
            if (FCurrentKey != null) FCurrentKey.Close();
            FCurrentKey = null;
            FCurrentPath = string.Empty;
        }

        /// <summary>The value of that name in the open key as a string ('' when there is no such value).</summary>
        public string ReadString(string Name)
        {
            object V = FCurrentKey == null ? null : FCurrentKey.GetValue(Name ?? string.Empty);
            Dictionary<string, string> L;
            string S;
            if (V == null) return FLauncherKeys.TryGetValue(FCurrentPath, out L) && L.TryGetValue(Name ?? string.Empty, out S) ? S : string.Empty;
            string[] Multi = V as string[];
            if (Multi != null) return string.Join("\0", Multi);
            return Convert.ToString(V);
        }

        /// <summary>Fills Strings with the names of the open key's subkeys.</summary>
        public void GetKeyNames(TStrings Strings)
        {
            Strings.Clear();
            SortedSet<string> Names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            if (FCurrentKey != null) Names.UnionWith(FCurrentKey.GetSubKeyNames());
            foreach (string K in FLauncherKeys.Keys)
                if (FCurrentPath.Length > 0 && K.StartsWith(FCurrentPath + "\\", StringComparison.OrdinalIgnoreCase)) Names.Add(K.Substring(FCurrentPath.Length + 1).Split('\\')[0]);
            foreach (string N in Names) Strings.Add(N);
        }

        public void Dispose()
        {
            CloseKey();
        }

        /// <summary>Destroys the object: closes the open key.</summary>
        public void Free() { Dispose(); }
    }
}

namespace Borland.Vcl.Units
{
    /// <summary>The Registry unit (its class lets callers run the unit's initialization).</summary>
    public static class Registry { }
}
