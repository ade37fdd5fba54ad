// Stand-in for the VCL IniFiles unit (Borland.Vcl): TCustomIniFile, TMemIniFile (ini file held in memory,
// written by UpdateFile) and TIniFile (written through on every change).
namespace Borland.Vcl
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>Sections of "name=value" lines, read from and written to an .ini file.</summary>
    public abstract class TCustomIniFile : IDisposable
    {
        private readonly string FFileName;

        protected TCustomIniFile(string FileName) { FFileName = FileName; }

        public string FileName { get { return FFileName; } }

        public abstract string ReadString(string Section, string Ident, string Default);
        public abstract void WriteString(string Section, string Ident, string Value);
        public abstract void UpdateFile();

        public virtual int ReadInteger(string Section, string Ident, int Default)
        {
            string s = ReadString(Section, Ident, string.Empty).Trim();
            int result;
            if (s.StartsWith("$") && int.TryParse(s.Substring(1), System.Globalization.NumberStyles.HexNumber, null, out result)) return result;
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(s.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out result)) return result;
            return int.TryParse(s, out result) ? result : Default;
        }

        public virtual void WriteInteger(string Section, string Ident, int Value) { WriteString(Section, Ident, Value.ToString()); }

        public virtual bool ReadBool(string Section, string Ident, bool Default)
        {
            return ReadInteger(Section, Ident, Default ? 1 : 0) != 0;
        }

        public virtual void WriteBool(string Section, string Ident, bool Value) { WriteString(Section, Ident, Value ? "1" : "0"); }

        public virtual void Destroy() { }
        public void Free() { ((IDisposable)this).Dispose(); }
        void IDisposable.Dispose() { Destroy(); }
    }

    /// <summary>An ini file held in memory; UpdateFile writes it back.</summary>
    public class TMemIniFile : TCustomIniFile
    {
        private sealed class Section
        {
            public string Name;
            public readonly List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();
        }

        private readonly List<Section> FSections = new List<Section>();
        private bool FCaseSensitive;

        public TMemIniFile(string FileName) : base(FileName) { LoadValues(); }

        private StringComparison Cmp { get { return FCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; } }

        private void LoadValues()
        {
            FSections.Clear();
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return;
            Section cur = null;
            foreach (string raw in File.ReadAllLines(FileName, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';') continue;
                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    cur = FindSection(line.Substring(1, line.Length - 2).Trim(), true);
                    continue;
                }
                if (cur == null) continue;
                int p = line.IndexOf('=');
                if (p < 0) cur.Values.Add(new KeyValuePair<string, string>(line, string.Empty));
                else cur.Values.Add(new KeyValuePair<string, string>(line.Substring(0, p).Trim(), line.Substring(p + 1)));
            }
        }

        private Section FindSection(string Name, bool Create)
        {
            foreach (Section s in FSections) if (string.Equals(s.Name, Name, Cmp)) return s;
            if (!Create) return null;
            Section n = new Section { Name = Name };
            FSections.Add(n);
            return n;
        }

        private int IndexOfKey(Section S, string Ident)
        {
            for (int i = 0; i < S.Values.Count; i++) if (string.Equals(S.Values[i].Key, Ident, Cmp)) return i;
            return -1;
        }

        public override string ReadString(string Section, string Ident, string Default)
        {
            Section s = FindSection(Section, false);
            if (s == null) return Default;
            int i = IndexOfKey(s, Ident);
            return i < 0 ? Default : s.Values[i].Value;
        }

        public override void WriteString(string Section, string Ident, string Value)
        {
            Section s = FindSection(Section, true);
            int i = IndexOfKey(s, Ident);
            KeyValuePair<string, string> kv = new KeyValuePair<string, string>(Ident, Value ?? string.Empty);
            if (i < 0) s.Values.Add(kv); else s.Values[i] = kv;
        }

        public void GetStrings(TStrings List)
        {
            List.BeginUpdate();
            try
            {
                List.Clear();
                foreach (Section s in FSections)
                {
                    List.Add("[" + s.Name + "]");
                    foreach (KeyValuePair<string, string> kv in s.Values) List.Add(kv.Key + "=" + kv.Value);
                    List.Add(string.Empty);
                }
            }
            finally { List.EndUpdate(); }
        }

        public override void UpdateFile()
        {
            if (string.IsNullOrEmpty(FileName)) return;
            TStringList list = new TStringList();
            GetStrings(list);
            File.WriteAllText(FileName, list.Text, Encoding.Default);
        }
    }

    /// <summary>An ini file whose changes go to disk at once.</summary>
    public class TIniFile : TMemIniFile
    {
        /// <summary>
        /// Unlike the VCL's TIniFile, which reads and writes the file through the Windows profile
        /// API on every call, this one reads the file once at construction. Later reads do not see
        /// changes other code makes to the file. A bare file name is used as given, not looked up
        /// in the Windows directory.
        /// </summary>
        public TIniFile(string FileName) : base(FileName) { }

        /// <summary>
        /// Each write saves the whole in-memory file, rather than only the changed entry as the
        /// Windows profile API does.
        /// </summary>
        public override void WriteString(string Section, string Ident, string Value)
        {
            base.WriteString(Section, Ident, Value);
            UpdateFile();
        }
    }
}
