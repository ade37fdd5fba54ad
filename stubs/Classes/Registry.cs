// Stand-in for the VCL Registry unit: TRegistry (reads keys and values of the system registry through
// Microsoft.Win32.Registry; under Mono that is Mono's own registry store).
using System;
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
            if (Absolute || FCurrentKey == null || FCurrentPath.Length == 0) return K;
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
            if (K == null) return false;
            ChangeKey(K, P);
            return true;
        }

        /// <summary>Opens Key for reading only.</summary>
        public bool OpenKeyReadOnly(string Key)
        {
            string P = FullPath(Key);
            RegistryKey K = OpenPath(P, false, false);
            if (K == null) return false;
            ChangeKey(K, P);
            return true;
        }

        /// <summary>True if Key exists (relative to the open key unless it begins with '\').</summary>
        public bool KeyExists(string Key)
        {
            RegistryKey K = OpenPath(FullPath(Key), false, false);
            if (K == null) return false;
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
            if (FCurrentKey == null) return string.Empty;
            object V = FCurrentKey.GetValue(Name ?? string.Empty);
            if (V == null) return string.Empty;
            string[] Multi = V as string[];
            if (Multi != null) return string.Join("\0", Multi);
            return Convert.ToString(V);
        }

        /// <summary>Fills Strings with the names of the open key's subkeys.</summary>
        public void GetKeyNames(TStrings Strings)
        {
            Strings.Clear();
            if (FCurrentKey == null) return;
            foreach (string N in FCurrentKey.GetSubKeyNames()) Strings.Add(N);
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
