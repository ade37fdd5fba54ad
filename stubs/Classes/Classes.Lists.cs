// Stand-in for the VCL Classes and Contnrs units (Borland.Vcl): TList, TThreadList, TInterfaceList/IInterfaceList,
// TBits, and the Contnrs lists TObjectList, TComponentList, TClassList.
namespace Borland.Vcl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public delegate int TListSortCompare(object Item1, object Item2);

    public enum TListNotification { lnAdded, lnExtracted, lnDeleted }

    /// <summary>How TList.Assign combines the source list with the list's own items.</summary>
    public enum TListAssignOp { laCopy, laAnd, laOr, laXor, laSrcUnique, laDestUnique }

    /// <summary>List of object references.</summary>
    public class TList : IDisposable, IEnumerable
    {
        private readonly List<object> FList = new List<object>();

        public TList() { }

        private void CheckIndex(int Index, int Max)
        {
            if (Index < 0 || Index > Max)
                throw new EListError(string.Format("List index out of bounds ({0})", Index));
        }

        protected internal virtual void Notify(object Ptr, TListNotification Action) { }

        public int Count
        {
            get { return FList.Count; }
            set
            {
                if (value < 0) throw new EListError(string.Format("List count out of bounds ({0})", value));
                if (value > FList.Count)
                {
                    while (FList.Count < value) FList.Add(null);
                }
                else
                {
                    for (int i = FList.Count - 1; i >= value; i--) Delete(i);
                }
            }
        }

        public object[] List { get { return FList.ToArray(); } }

        public object get_Items(int Index)
        {
            CheckIndex(Index, FList.Count - 1);
            return FList[Index];
        }

        public void set_Items(int Index, object Item)
        {
            CheckIndex(Index, FList.Count - 1);
            object old = FList[Index];
            if (!object.ReferenceEquals(old, Item))
            {
                FList[Index] = Item;
                if (old != null) Notify(old, TListNotification.lnDeleted);
                if (Item != null) Notify(Item, TListNotification.lnAdded);
            }
        }

        [IndexerName("Item")]
        public object this[int Index] { get { return get_Items(Index); } set { set_Items(Index, value); } }

        public int Add(object Item)
        {
            int result = FList.Count;
            FList.Add(Item);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
            return result;
        }

        public void Insert(int Index, object Item)
        {
            CheckIndex(Index, FList.Count);
            FList.Insert(Index, Item);
            if (Item != null) Notify(Item, TListNotification.lnAdded);
        }

        public virtual void Clear()
        {
            Count = 0;
            FList.Capacity = 0;
        }

        public void Delete(int Index)
        {
            CheckIndex(Index, FList.Count - 1);
            object t = FList[Index];
            FList.RemoveAt(Index);
            if (t != null) Notify(t, TListNotification.lnDeleted);
        }

        public int IndexOf(object Item)
        {
            for (int i = 0; i < FList.Count; i++) if (object.Equals(FList[i], Item)) return i;
            return -1;
        }

        public int Remove(object Item)
        {
            int result = IndexOf(Item);
            if (result >= 0) Delete(result);
            return result;
        }

        public object Extract(object Item)
        {
            int i = IndexOf(Item);
            if (i < 0) return null;
            object result = FList[i];
            FList.RemoveAt(i);
            Notify(result, TListNotification.lnExtracted);
            return result;
        }

        public object Last() { return get_Items(FList.Count - 1); }

        /// <summary>Sorts with Compare (quick sort, as the original list does).</summary>
        public void Sort(TListSortCompare Compare)
        {
            if (FList.Count > 1) QuickSort(0, FList.Count - 1, Compare);
        }

        private void QuickSort(int L, int R, TListSortCompare SCompare)
        {
            while (L < R)
            {
                int i = L, j = R;
                object p = FList[(L + R) >> 1];
                do
                {
                    while (SCompare(FList[i], p) < 0) i++;
                    while (SCompare(FList[j], p) > 0) j--;
                    if (i <= j)
                    {
                        object t = FList[i];
                        FList[i] = FList[j];
                        FList[j] = t;
                        i++;
                        j--;
                    }
                } while (i <= j);
                if (L < j) QuickSort(L, j, SCompare);
                L = i;
            }
        }

        public void Assign(TList ListA)
        {
            Clear();
            if (ListA == null) return;
            for (int i = 0; i < ListA.Count; i++) Add(ListA.FList[i]);
        }

        /// <summary>
        /// Combines a source list with this list by AOperator. With ListB given, this list first becomes a
        /// copy of ListA and ListB is the source; otherwise ListA is the source. laCopy: a copy of the source;
        /// laAnd: only the items also in the source; laOr: the source's missing items added; laXor: items in
        /// just one of the two; laSrcUnique: the source's items that are not here; laDestUnique: the items
        /// here that are not in the source.
        /// </summary>
        public void Assign(TList ListA, TListAssignOp AOperator, TList ListB)
        {
            TList Source = ListA;
            if (ListB != null)
            {
                if (!ReferenceEquals(ListA, this)) Assign(ListA);
                Source = ListB;
            }
            if (Source == null) { if (AOperator == TListAssignOp.laCopy || AOperator == TListAssignOp.laAnd || AOperator == TListAssignOp.laSrcUnique) Clear(); return; }
            object[] Src = Source.FList.ToArray();
            switch (AOperator)
            {
                case TListAssignOp.laCopy:
                    Clear();
                    foreach (object O in Src) Add(O);
                    break;
                case TListAssignOp.laAnd:
                    for (int i = Count - 1; i >= 0; i--) if (Array.IndexOf(Src, FList[i]) < 0) Delete(i);
                    break;
                case TListAssignOp.laOr:
                    foreach (object O in Src) if (IndexOf(O) < 0) Add(O);
                    break;
                case TListAssignOp.laXor:
                    {
                        List<object> Extra = new List<object>();
                        foreach (object O in Src)
                        {
                            int i = IndexOf(O);
                            if (i < 0) Extra.Add(O); else Delete(i);
                        }
                        foreach (object O in Extra) Add(O);
                        break;
                    }
                case TListAssignOp.laSrcUnique:
                    {
                        object[] Own = FList.ToArray();
                        Clear();
                        foreach (object O in Src) if (Array.IndexOf(Own, O) < 0) Add(O);
                        break;
                    }
                case TListAssignOp.laDestUnique:
                    for (int i = Count - 1; i >= 0; i--) if (Array.IndexOf(Src, FList[i]) >= 0) Delete(i);
                    break;
            }
        }

        public IEnumerator GetEnumerator() { return FList.ToArray().GetEnumerator(); }

        public virtual void Destroy() { Clear(); }
        public void Free() { ((IDisposable)this).Dispose(); }
        void IDisposable.Dispose() { Destroy(); }

        [CLSCompliant(false)]
        public class MetaTList : Borland.Delphi.TClassReference
        {
            public static MetaTList Instance = new MetaTList();

            public MetaTList()
            {
                FInstanceTypeHandle = typeof(TList).TypeHandle;
            }
        }
    }

    /// <summary>A TList guarded by a lock: LockList/UnlockList give exclusive access.</summary>
    public class TThreadList : IDisposable
    {
        private readonly TList FList = new TList();
        private readonly object FLock = new object();
        private TDuplicates FDuplicates = TDuplicates.dupIgnore;

        public TThreadList() { }

        public TDuplicates Duplicates { get { return FDuplicates; } set { FDuplicates = value; } }

        public TList LockList()
        {
            Monitor.Enter(FLock);
            return FList;
        }

        public void UnlockList() { Monitor.Exit(FLock); }

        public void Add(object Item)
        {
            LockList();
            try
            {
                if (FDuplicates == TDuplicates.dupAccept || FList.IndexOf(Item) == -1) FList.Add(Item);
                else if (FDuplicates == TDuplicates.dupError) throw new EListError("List does not allow duplicates");
            }
            finally { UnlockList(); }
        }

        public void Clear()
        {
            LockList();
            try { FList.Clear(); }
            finally { UnlockList(); }
        }

        public virtual void Destroy()
        {
            LockList();
            try { FList.Clear(); }
            finally { UnlockList(); }
        }

        void IDisposable.Dispose() { Destroy(); }
    }

    /// <summary>List of interface references.</summary>
    public interface IInterfaceList
    {
        object Get(int Index);
        int GetCount();
        void Clear();
        int Add(object Item);
    }

    /// <summary>Thread-safe list of interface references.</summary>
    public class TInterfaceList : IInterfaceList
    {
        private readonly TThreadList FList = new TThreadList();

        public TInterfaceList() { FList.Duplicates = TDuplicates.dupAccept; }

        public object Get(int Index)
        {
            TList l = FList.LockList();
            try { return l.get_Items(Index); }
            finally { FList.UnlockList(); }
        }

        public int GetCount()
        {
            TList l = FList.LockList();
            try { return l.Count; }
            finally { FList.UnlockList(); }
        }

        public void Clear() { FList.Clear(); }

        public int Add(object Item)
        {
            TList l = FList.LockList();
            try { return l.Add(Item); }
            finally { FList.UnlockList(); }
        }
    }

    /// <summary>Array of bits that grows with Size; OpenBit finds the first clear bit.</summary>
    public class TBits : IDisposable
    {
        private BitArray FBits = new BitArray(0);

        public int Size
        {
            get { return FBits.Length; }
            set
            {
                if (value < 0) throw new EBitsError("Bits index out of range");
                FBits.Length = value;
            }
        }

        public bool get_Bits(int Index)
        {
            if (Index < 0) throw new EBitsError("Bits index out of range");
            // An index at or past Size reads as false in this stub, while the VCL TBits raises
            // EBitsError for any index outside 0 to Size - 1.
            return Index < FBits.Length && FBits[Index];
        }

        public void set_Bits(int Index, bool Value)
        {
            if (Index < 0) throw new EBitsError("Bits index out of range");
            if (Index >= FBits.Length) FBits.Length = Index + 1;
            FBits[Index] = Value;
        }

        [IndexerName("Item")]
        public bool this[int Index] { get { return get_Bits(Index); } set { set_Bits(Index, value); } }

        public int OpenBit()
        {
            for (int i = 0; i < FBits.Length; i++) if (!FBits[i]) return i;
            return FBits.Length;
        }

        public virtual void Destroy() { }
        public void Free() { ((IDisposable)this).Dispose(); }
        void IDisposable.Dispose() { Destroy(); }
    }

    /// <summary>A list that can own (free) its objects.</summary>
    public class TObjectList : TList
    {
        private bool FOwnsObjects;

        public TObjectList() : this(true) { }
        public TObjectList(bool AOwnsObjects) { FOwnsObjects = AOwnsObjects; }

        public bool OwnsObjects { get { return FOwnsObjects; } set { FOwnsObjects = value; } }

        protected internal override void Notify(object Ptr, TListNotification Action)
        {
            if (FOwnsObjects && Action == TListNotification.lnDeleted) Borland.Vcl.Units.Classes.FreeObject(Ptr);
            base.Notify(Ptr, Action);
        }

        public new object get_Items(int Index) { return base.get_Items(Index); }
        public new void set_Items(int Index, object AObject) { base.set_Items(Index, AObject); }
    }

    /// <summary>A list of components; a component freed elsewhere leaves the list by itself.</summary>
    public class TComponentList : TObjectList
    {
        private readonly Dictionary<Component, EventHandler> FHooks = new Dictionary<Component, EventHandler>();

        public TComponentList() : base(true) { }

        public new Component get_Items(int Index) { return (Component)base.get_Items(Index); }
        public new void set_Items(int Index, Component AComponent) { base.set_Items(Index, AComponent); }

        [IndexerName("Item")]
        public new Component this[int Index] { get { return get_Items(Index); } set { set_Items(Index, value); } }

        public int Add(Component AComponent) { return base.Add(AComponent); }

        protected internal override void Notify(object Ptr, TListNotification Action)
        {
            Component c = Ptr as Component;
            if (c != null)
            {
                if (Action == TListNotification.lnAdded)
                {
                    if (!FHooks.ContainsKey(c))
                    {
                        EventHandler h = (s, e) => { FHooks.Remove(c); Extract(c); };
                        FHooks[c] = h;
                        c.Disposed += h;
                    }
                }
                else
                {
                    EventHandler h;
                    if (FHooks.TryGetValue(c, out h))
                    {
                        c.Disposed -= h;
                        FHooks.Remove(c);
                    }
                }
            }
            base.Notify(Ptr, Action);
        }
    }

    /// <summary>A list of class references.</summary>
    public class TClassList : TList
    {
        public TClassList() { }

        public new Borland.Delphi.TClass get_Items(int Index) { return (Borland.Delphi.TClass)base.get_Items(Index); }
        public new void set_Items(int Index, Borland.Delphi.TClass AClass) { base.set_Items(Index, AClass); }

        [IndexerName("Item")]
        public new Borland.Delphi.TClass this[int Index] { get { return get_Items(Index); } set { set_Items(Index, value); } }

        public int Add(Borland.Delphi.TClass AClass) { return base.Add(AClass); }
    }
}
