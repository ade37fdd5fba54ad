// Stand-in for the VCL Classes unit (Borland.Vcl): TStrings and TStringList - string lists with objects,
// name=value pairs, Text/CommaText/DelimitedText, sorting, finding, duplicates and change events.
namespace Borland.Vcl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Text;

    public delegate int TStringListSortCompare(TStringList List, int Index1, int Index2);

    /// <summary>Abstract list of strings, each with an associated object.</summary>
    public abstract class TStrings : MarshalByRefObject, IPersistentVirtuals, IDisposable, IEnumerable
    {
        private int FUpdateCount;
        private char FDelimiter = ',';
        /// <summary>
        /// QuoteChar gets no public property in this stub, so it stays '"' unless Assign copies
        /// another list's value; FStrictDelimiter likewise stays false. Delphi's TStrings exposes
        /// QuoteChar as a settable property.
        /// </summary>
        private char FQuoteChar = '"';
        private char FNameValueSeparator = '=';
        private bool FStrictDelimiter;

        protected TStrings() { }

        // ---- the abstract core ----
        protected internal abstract string Get(int Index);
        protected internal abstract int GetCount();
        protected internal virtual object GetObject(int Index) { return null; }
        protected internal virtual void Put(int Index, string S)
        {
            object o = GetObject(Index);
            Delete(Index);
            InsertObject(Index, S, o);
        }
        protected internal virtual void PutObject(int Index, object AObject) { }
        protected internal virtual void SetUpdateState(bool Updating) { }
        public abstract void Clear();
        public abstract void Delete(int Index);
        public abstract void Insert(int Index, string S);

        // ---- properties ----
        public int Count { get { return GetCount(); } }

        public string get_Strings(int Index) { return Get(Index); }
        public void set_Strings(int Index, string Value) { Put(Index, Value); }
        public object get_Objects(int Index) { return GetObject(Index); }
        public void set_Objects(int Index, object Value) { PutObject(Index, Value); }

        [IndexerName("Item")]
        public string this[int Index] { get { return Get(Index); } set { Put(Index, value); } }

        /// <summary>The Objects[] indexed property (also get_Objects/set_Objects).</summary>
        public TObjectsProperty Objects { get { return new TObjectsProperty(this); } }
        /// <summary>The Names[] indexed property (also get_Names).</summary>
        public TNamesProperty Names { get { return new TNamesProperty(this); } }
        /// <summary>The Values[] indexed property (also get_Values/set_Values).</summary>
        public TValuesProperty Values { get { return new TValuesProperty(this); } }

        public struct TObjectsProperty
        {
            private readonly TStrings FOwner;
            public TObjectsProperty(TStrings AOwner) { FOwner = AOwner; }
            public object this[int Index] { get { return FOwner.GetObject(Index); } set { FOwner.PutObject(Index, value); } }
        }

        public struct TNamesProperty
        {
            private readonly TStrings FOwner;
            public TNamesProperty(TStrings AOwner) { FOwner = AOwner; }
            public string this[int Index] { get { return FOwner.get_Names(Index); } }
        }

        public struct TValuesProperty
        {
            private readonly TStrings FOwner;
            public TValuesProperty(TStrings AOwner) { FOwner = AOwner; }
            public string this[string Name] { get { return FOwner.get_Values(Name); } set { FOwner.set_Values(Name, value); } }
        }

        public char Delimiter { get { return FDelimiter; } set { FDelimiter = value; } }
        public char NameValueSeparator { get { return FNameValueSeparator; } set { FNameValueSeparator = value; } }

        /// <summary>The name part of the Index-th "name=value" string ('' when it has no separator).</summary>
        public string get_Names(int Index)
        {
            string s = Get(Index);
            int p = s.IndexOf(FNameValueSeparator);
            return p >= 0 ? s.Substring(0, p) : string.Empty;
        }

        public string get_Values(string Name)
        {
            int i = IndexOfName(Name);
            if (i < 0) return string.Empty;
            string s = Get(i);
            return s.Substring(s.IndexOf(FNameValueSeparator) + 1);
        }

        /// <summary>Sets the value of Name; an empty value deletes the entry.</summary>
        public void set_Values(string Name, string Value)
        {
            int i = IndexOfName(Name);
            if (!string.IsNullOrEmpty(Value))
            {
                if (i < 0) Add(Name + FNameValueSeparator + Value);
                else Put(i, Name + FNameValueSeparator + Value);
            }
            else if (i >= 0)
            {
                Delete(i);
            }
        }

        public string get_ValueFromIndex(int Index)
        {
            if (Index < 0) return string.Empty;
            string s = Get(Index);
            int p = s.IndexOf(FNameValueSeparator);
            return p >= 0 ? s.Substring(p + 1) : string.Empty;
        }

        /// <summary>The strings, each followed by a line break.</summary>
        public virtual string Text
        {
            get { return GetTextStr(); }
            set { SetTextStr(value); }
        }

        protected internal virtual string GetTextStr()
        {
            StringBuilder sb = new StringBuilder();
            int n = Count;
            for (int i = 0; i < n; i++) sb.Append(Get(i)).Append("\r\n");
            return sb.ToString();
        }

        protected internal virtual void SetTextStr(string Value)
        {
            BeginUpdate();
            try
            {
                Clear();
                if (!string.IsNullOrEmpty(Value))
                {
                    int start = 0, i = 0, len = Value.Length;
                    while (i < len)
                    {
                        char c = Value[i];
                        if (c == '\r' || c == '\n')
                        {
                            Add(Value.Substring(start, i - start));
                            if (c == '\r' && i + 1 < len && Value[i + 1] == '\n') i++;
                            i++;
                            start = i;
                        }
                        else i++;
                    }
                    if (start < len) Add(Value.Substring(start));
                }
            }
            finally { EndUpdate(); }
        }

        public string CommaText
        {
            get
            {
                char d = FDelimiter, q = FQuoteChar; bool sd = FStrictDelimiter;
                FDelimiter = ','; FQuoteChar = '"'; FStrictDelimiter = false;
                try { return DelimitedText; }
                finally { FDelimiter = d; FQuoteChar = q; FStrictDelimiter = sd; }
            }
            set
            {
                char d = FDelimiter, q = FQuoteChar; bool sd = FStrictDelimiter;
                FDelimiter = ','; FQuoteChar = '"'; FStrictDelimiter = false;
                try { DelimitedText = value; }
                finally { FDelimiter = d; FQuoteChar = q; FStrictDelimiter = sd; }
            }
        }

        private string QuoteItem(string S)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(FQuoteChar);
            foreach (char c in S)
            {
                if (c == FQuoteChar) sb.Append(FQuoteChar);
                sb.Append(c);
            }
            sb.Append(FQuoteChar);
            return sb.ToString();
        }

        /// <summary>The strings joined by Delimiter; items holding spaces, quotes or delimiters are quoted.</summary>
        public string DelimitedText
        {
            get
            {
                int n = Count;
                if (n == 1 && Get(0).Length == 0) return new string(FQuoteChar, 2);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < n; i++)
                {
                    string s = Get(i);
                    bool quote = false;
                    foreach (char c in s)
                    {
                        if ((!FStrictDelimiter && c <= ' ') || c == FQuoteChar || c == FDelimiter || c == '\0') { quote = true; break; }
                    }
                    if (i > 0) sb.Append(FDelimiter);
                    sb.Append(quote ? QuoteItem(s) : s);
                }
                return sb.ToString();
            }
            set
            {
                BeginUpdate();
                try
                {
                    Clear();
                    string v = value ?? string.Empty;
                    int p = 0, len = v.Length;
                    if (!FStrictDelimiter) while (p < len && v[p] > '\0' && v[p] <= ' ') p++;
                    while (p < len)
                    {
                        StringBuilder item = new StringBuilder();
                        if (v[p] == FQuoteChar)
                        {
                            p++;
                            while (p < len)
                            {
                                if (v[p] == FQuoteChar)
                                {
                                    if (p + 1 < len && v[p + 1] == FQuoteChar) { item.Append(FQuoteChar); p += 2; continue; }
                                    p++;
                                    break;
                                }
                                item.Append(v[p]);
                                p++;
                            }
                        }
                        else
                        {
                            while (p < len && v[p] != FDelimiter && (FStrictDelimiter || v[p] > ' '))
                            {
                                item.Append(v[p]);
                                p++;
                            }
                        }
                        Add(item.ToString());
                        if (!FStrictDelimiter) while (p < len && v[p] > '\0' && v[p] <= ' ') p++;
                        if (p < len && v[p] == FDelimiter)
                        {
                            int p1 = p;
                            p++;
                            if (p >= len) { Add(string.Empty); break; }
                            if (!FStrictDelimiter) while (p < len && v[p] > '\0' && v[p] <= ' ') p++;
                            if (p >= len && p1 + 1 < len) { Add(string.Empty); break; }
                        }
                    }
                }
                finally { EndUpdate(); }
            }
        }

        // ---- operations ----
        public virtual int Add(string S)
        {
            int result = Count;
            Insert(result, S);
            return result;
        }

        public virtual int AddObject(string S, object AObject)
        {
            int result = Add(S);
            PutObject(result, AObject);
            return result;
        }

        public virtual void AddStrings(TStrings Strings)
        {
            if (Strings == null) return;
            BeginUpdate();
            try
            {
                for (int i = 0; i < Strings.Count; i++) AddObject(Strings.Get(i), Strings.GetObject(i));
            }
            finally { EndUpdate(); }
        }

        public virtual void InsertObject(int Index, string S, object AObject)
        {
            Insert(Index, S);
            PutObject(Index, AObject);
        }

        public virtual void BeginUpdate()
        {
            if (FUpdateCount == 0) SetUpdateState(true);
            FUpdateCount++;
        }

        /// <summary>
        /// In this stub an EndUpdate with no matching BeginUpdate leaves the count at zero and
        /// still calls SetUpdateState(false), which raises OnChange in TStringList. Delphi's
        /// EndUpdate decrements unconditionally, so an unmatched call takes the count below zero
        /// and does not call SetUpdateState.
        /// </summary>
        public virtual void EndUpdate()
        {
            if (FUpdateCount > 0) FUpdateCount--;
            if (FUpdateCount == 0) SetUpdateState(false);
        }

        public virtual void Exchange(int Index1, int Index2)
        {
            BeginUpdate();
            try
            {
                string s = Get(Index1);
                object o = GetObject(Index1);
                Put(Index1, Get(Index2));
                PutObject(Index1, GetObject(Index2));
                Put(Index2, s);
                PutObject(Index2, o);
            }
            finally { EndUpdate(); }
        }

        protected internal virtual int CompareStrings(string S1, string S2)
        {
            return string.Compare(S1, S2, StringComparison.CurrentCultureIgnoreCase);
        }

        public virtual int IndexOf(string S)
        {
            int n = Count;
            for (int i = 0; i < n; i++) if (CompareStrings(Get(i), S) == 0) return i;
            return -1;
        }

        public virtual int IndexOfName(string Name)
        {
            int n = Count;
            for (int i = 0; i < n; i++)
            {
                string s = Get(i);
                int p = s.IndexOf(FNameValueSeparator);
                if (p >= 0 && CompareStrings(s.Substring(0, p), Name) == 0) return i;
            }
            return -1;
        }

        public virtual int IndexOfObject(object AObject)
        {
            int n = Count;
            for (int i = 0; i < n; i++) if (object.Equals(GetObject(i), AObject)) return i;
            return -1;
        }

        // ---- files and streams ----
        public virtual void LoadFromFile(string FileName)
        {
            SetTextStr(File.ReadAllText(FileName, Encoding.Default));
        }

        public virtual void SaveToFile(string FileName)
        {
            File.WriteAllText(FileName, GetTextStr(), Encoding.Default);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return Get(i);
        }

        // ---- persistence ----
        public virtual void Assign(MarshalByRefObject Source)
        {
            TStrings src = Source as TStrings;
            if (src != null)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    FDelimiter = src.FDelimiter;
                    FQuoteChar = src.FQuoteChar;
                    FNameValueSeparator = src.FNameValueSeparator;
                    FStrictDelimiter = src.FStrictDelimiter;
                    AddStrings(src);
                }
                finally { EndUpdate(); }
                return;
            }
            TPersistentHelper.Assign(this, Source);
        }

        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
        protected internal virtual void DefineProperties(TFiler Filer) { }
        protected internal virtual MarshalByRefObject GetOwner() { return null; }

        void IPersistentVirtuals.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        void IPersistentVirtuals.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        MarshalByRefObject IPersistentVirtuals.GetOwner() { return GetOwner(); }

        // ---- destruction ----
        public virtual void Destroy() { }
        public void Free() { ((IDisposable)this).Dispose(); }
        void IDisposable.Dispose() { Destroy(); }
    }

    /// <summary>String list kept in memory: optional sorting, duplicate control and change events.</summary>
    public class TStringList : TStrings
    {
        private struct Item
        {
            public string S;
            public object O;
        }

        private readonly List<Item> FList = new List<Item>();
        private bool FSorted;
        /// <summary>
        /// This stub has no CaseSensitive property, so FCaseSensitive stays false and
        /// CompareStrings, IndexOf, Find and sorting always ignore case. Delphi's TStringList
        /// exposes CaseSensitive so callers can switch to case-sensitive comparison.
        /// </summary>
        private bool FCaseSensitive;
        private bool FOwnsObjects;
        private TDuplicates FDuplicates = TDuplicates.dupIgnore;
        private TNotifyEvent FOnChange;
        private TNotifyEvent FOnChanging;
        private bool FUpdating;

        public TStringList() { }

        public TNotifyEvent OnChange { get { return FOnChange; } set { FOnChange = value; } }
        public TNotifyEvent OnChanging { get { return FOnChanging; } set { FOnChanging = value; } }
        public TDuplicates Duplicates { get { return FDuplicates; } set { FDuplicates = value; } }

        public bool Sorted
        {
            get { return FSorted; }
            set
            {
                if (FSorted != value)
                {
                    if (value) Sort();
                    FSorted = value;
                }
            }
        }

        protected internal virtual void Changed()
        {
            if (!FUpdating && FOnChange != null) FOnChange(this);
        }

        protected internal virtual void Changing()
        {
            if (!FUpdating && FOnChanging != null) FOnChanging(this);
        }

        protected internal override void SetUpdateState(bool Updating)
        {
            FUpdating = Updating;
            if (Updating) { if (FOnChanging != null) FOnChanging(this); }
            else Changed();
        }

        private void CheckIndex(int Index, int Max)
        {
            if (Index < 0 || Index > Max)
                throw new EStringListError(string.Format("List index out of bounds ({0})", Index));
        }

        protected internal override string Get(int Index)
        {
            CheckIndex(Index, FList.Count - 1);
            return FList[Index].S;
        }

        protected internal override int GetCount() { return FList.Count; }

        protected internal override object GetObject(int Index)
        {
            CheckIndex(Index, FList.Count - 1);
            return FList[Index].O;
        }

        protected internal override void Put(int Index, string S)
        {
            if (FSorted) throw new EStringListError("Operation not allowed on sorted list");
            CheckIndex(Index, FList.Count - 1);
            Changing();
            Item it = FList[Index];
            it.S = S;
            FList[Index] = it;
            Changed();
        }

        protected internal override void PutObject(int Index, object AObject)
        {
            CheckIndex(Index, FList.Count - 1);
            Changing();
            Item it = FList[Index];
            it.O = AObject;
            FList[Index] = it;
            Changed();
        }

        public override int Add(string S) { return AddObject(S, null); }

        public override int AddObject(string S, object AObject)
        {
            int result = 0;
            if (!FSorted) result = FList.Count;
            else if (Find(S, ref result))
            {
                switch (FDuplicates)
                {
                    case TDuplicates.dupIgnore: return result;
                    case TDuplicates.dupError: throw new EStringListError("String list does not allow duplicates");
                }
            }
            InsertItem(result, S, AObject);
            return result;
        }

        public override void Insert(int Index, string S) { InsertObject(Index, S, null); }

        public override void InsertObject(int Index, string S, object AObject)
        {
            if (FSorted) throw new EStringListError("Operation not allowed on sorted list");
            CheckIndex(Index, FList.Count);
            InsertItem(Index, S, AObject);
        }

        protected internal virtual void InsertItem(int Index, string S, object AObject)
        {
            Changing();
            FList.Insert(Index, new Item { S = S, O = AObject });
            Changed();
        }

        public override void Clear()
        {
            if (FList.Count == 0) return;
            Changing();
            if (FOwnsObjects)
            {
                Item[] items = FList.ToArray();
                FList.Clear();
                foreach (Item it in items) Borland.Vcl.Units.Classes.FreeObject(it.O);
            }
            else FList.Clear();
            Changed();
        }

        public override void Delete(int Index)
        {
            CheckIndex(Index, FList.Count - 1);
            Changing();
            object o = FList[Index].O;
            FList.RemoveAt(Index);
            if (FOwnsObjects) Borland.Vcl.Units.Classes.FreeObject(o);
            Changed();
        }

        public override void Exchange(int Index1, int Index2)
        {
            CheckIndex(Index1, FList.Count - 1);
            CheckIndex(Index2, FList.Count - 1);
            Changing();
            Item t = FList[Index1];
            FList[Index1] = FList[Index2];
            FList[Index2] = t;
            Changed();
        }

        protected internal override int CompareStrings(string S1, string S2)
        {
            return string.Compare(S1, S2, FCaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>Binary search in a sorted list; Index is the match or the insertion point.</summary>
        public virtual bool Find(string S, ref int Index)
        {
            bool result = false;
            int l = 0, h = FList.Count - 1;
            while (l <= h)
            {
                int i = (l + h) >> 1;
                int c = CompareStrings(FList[i].S, S);
                if (c < 0) l = i + 1;
                else
                {
                    h = i - 1;
                    if (c == 0)
                    {
                        result = true;
                        if (FDuplicates != TDuplicates.dupAccept) l = i;
                    }
                }
            }
            Index = l;
            return result;
        }

        public override int IndexOf(string S)
        {
            if (!FSorted) return base.IndexOf(S);
            int i = 0;
            return Find(S, ref i) ? i : -1;
        }

        public virtual void Sort()
        {
            CustomSort((List, Index1, Index2) => List.CompareStrings(List.FList[Index1].S, List.FList[Index2].S));
        }

        public virtual void CustomSort(TStringListSortCompare Compare)
        {
            if (FSorted || FList.Count <= 1) return;
            Changing();
            QuickSort(0, FList.Count - 1, Compare);
            Changed();
        }

        private void QuickSort(int L, int R, TStringListSortCompare SCompare)
        {
            while (L < R)
            {
                int i = L, j = R, p = (L + R) >> 1;
                do
                {
                    while (SCompare(this, i, p) < 0) i++;
                    while (SCompare(this, j, p) > 0) j--;
                    if (i <= j)
                    {
                        if (i != j)
                        {
                            Item t = FList[i];
                            FList[i] = FList[j];
                            FList[j] = t;
                        }
                        if (p == i) p = j; else if (p == j) p = i;
                        i++;
                        j--;
                    }
                } while (i <= j);
                if (j - L < R - i)
                {
                    if (L < j) QuickSort(L, j, SCompare);
                    L = i;
                }
                else
                {
                    if (i < R) QuickSort(i, R, SCompare);
                    R = j;
                }
            }
        }

        public override void Destroy()
        {
            FOnChange = null;
            FOnChanging = null;
            Clear();
        }

        [System.CLSCompliant(false)]
        public class MetaTStringList : Borland.Delphi.TClassReference
        {
            public static MetaTStringList Instance = new MetaTStringList();

            public MetaTStringList()
            {
                FInstanceTypeHandle = typeof(TStringList).TypeHandle;
            }

            public virtual object Create()
            {
                return Activator.CreateInstance(InstanceType);
            }
        }
    }
}
