// Stand-in for the VCL Classes unit (Borland.Vcl): TCollection, TCollectionItem, TOwnedCollection and their
// class references (metaclasses), through which a collection creates its items.
namespace Borland.Vcl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public enum TCollectionNotification { cnAdded, cnExtracting, cnDeleting }

    /// <summary>An item of a TCollection; creating it with a collection adds it there.</summary>
    public class TCollectionItem : MarshalByRefObject, IPersistentVirtuals, IDisposable
    {
        private TCollection FCollection;
        private int FID;

        public TCollectionItem(TCollection Collection)
        {
            TPersistentHelper.Create(this);
            SetCollection(Collection);
        }

        public TCollection Collection
        {
            get { return FCollection; }
            set { SetCollection(value); }
        }

        protected internal virtual void SetCollection(TCollection Value)
        {
            if (FCollection == Value) return;
            if (FCollection != null) FCollection.RemoveItem(this);
            if (Value != null) Value.InsertItem(this);
        }

        internal void SetCollectionField(TCollection Value) { FCollection = Value; }
        internal void SetID(int Value) { FID = Value; }

        public int ID { get { return FID; } }

        public int Index
        {
            get { return GetIndex(); }
            set { SetIndex(value); }
        }

        protected internal virtual int GetIndex() { return FCollection == null ? -1 : FCollection.IndexOfItem(this); }

        protected internal virtual void SetIndex(int Value)
        {
            int cur = GetIndex();
            if (cur >= 0 && cur != Value)
            {
                FCollection.MoveItem(cur, Value);
                Changed(true);
            }
        }

        public string DisplayName
        {
            get { return GetDisplayName(); }
            set { SetDisplayName(value); }
        }

        protected internal virtual string GetDisplayName() { return GetType().Name; }
        protected internal virtual void SetDisplayName(string Value) { Changed(false); }

        /// <summary>Tells the collection this item (or, with AllItems, every item) changed.</summary>
        protected internal void Changed(bool AllItems)
        {
            if (FCollection != null && FCollection.UpdateCount == 0)
            {
                if (AllItems) FCollection.DoUpdate(null); else FCollection.DoUpdate(this);
            }
        }

        public virtual string GetNamePath()
        {
            if (FCollection != null) return string.Format("{0}[{1}]", FCollection.GetNamePath(), Index);
            return GetType().Name;
        }

        public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }
        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
        protected internal virtual void DefineProperties(TFiler Filer) { }
        protected internal virtual MarshalByRefObject GetOwner() { return FCollection; }

        void IPersistentVirtuals.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        void IPersistentVirtuals.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        MarshalByRefObject IPersistentVirtuals.GetOwner() { return GetOwner(); }

        public virtual void Destroy() { SetCollection(null); }
        public void Free() { ((IDisposable)this).Dispose(); }
        void IDisposable.Dispose() { Destroy(); }

        /// <summary>Class reference of TCollectionItem ("TCollectionItemClass"): creates items in a collection.</summary>
        [CLSCompliant(false)]
        public class MetaTCollectionItem : Borland.Delphi.TClassReference
        {
            public static MetaTCollectionItem Instance = new MetaTCollectionItem();

            public MetaTCollectionItem()
            {
                FInstanceTypeHandle = typeof(TCollectionItem).TypeHandle;
            }

            /// <summary>The virtual constructor Create(Collection).</summary>
            public virtual object Create(TCollection Collection)
            {
                return Activator.CreateInstance(InstanceType, new object[] { Collection });
            }
        }

        /// <summary>The same class reference under another name.</summary>
        [CLSCompliant(false)]
        public class __ClassType : MetaTCollectionItem
        {
            public static __ClassType Instance = new __ClassType();
        }

        /// <summary>The same class reference under another name.</summary>
        [CLSCompliant(false)]
        public class TCollectionItemClassType : MetaTCollectionItem
        {
            public static TCollectionItemClassType ClassInstance = new TCollectionItemClassType();
        }
    }

    /// <summary>A list of TCollectionItem of one item class.</summary>
    public class TCollection : MarshalByRefObject, IPersistentVirtuals, IDisposable, IEnumerable
    {
        private readonly List<TCollectionItem> FItems = new List<TCollectionItem>();
        private TCollectionItem.MetaTCollectionItem FItemClass;
        private int FUpdateCount;
        private int FNextID;
        private string FPropName;

        public TCollection(TCollectionItem.MetaTCollectionItem ItemClass)
        {
            TPersistentHelper.Create(this);
            FItemClass = ItemClass;
        }

        public TCollection(Borland.Delphi.TClass ItemClass)
        {
            TPersistentHelper.Create(this);
            FItemClass = ItemClass as TCollectionItem.MetaTCollectionItem;
            if (FItemClass == null && ItemClass != null)
            {
                FItemClass = new TCollectionItem.MetaTCollectionItem();
                FItemClass.FInstanceTypeHandle = ItemClass.FInstanceTypeHandle;
            }
        }

        public int Count { get { return FItems.Count; } }
        public int UpdateCount { get { return FUpdateCount; } }
        /// <summary>The persistent that owns the collection (a function, as callers call it).</summary>
        public MarshalByRefObject Owner() { return GetOwner(); }
        internal MarshalByRefObject GetOwnerObject() { return GetOwner(); }

        public string PropName
        {
            get
            {
                // This stub only returns what was set, which is empty by default, so GetNamePath
                // falls back to the class name. When PropName is unset, the VCL's PropName
                // searches the owner's published properties for the one that holds this
                // collection.
                if (FPropName == null) FPropName = string.Empty;
                return FPropName;
            }
            set { FPropName = value; }
        }

        protected internal virtual TCollectionItem GetItem(int Index)
        {
            if (Index < 0 || Index >= FItems.Count)
                throw new EListError(string.Format("List index out of bounds ({0})", Index));
            return FItems[Index];
        }

        protected internal virtual void SetItem(int Index, TCollectionItem Value) { GetItem(Index).Assign(Value); }

        public TCollectionItem get_Items(int Index) { return GetItem(Index); }

        [IndexerName("Item")]
        public TCollectionItem this[int Index] { get { return GetItem(Index); } set { SetItem(Index, value); } }

        /// <summary>Creates a new item of ItemClass in this collection.</summary>
        public TCollectionItem Add()
        {
            if (FItemClass == null) throw new InvalidOperationException("Collection has no item class");
            TCollectionItem result = (TCollectionItem)FItemClass.Create(this);
            Added(ref result);
            return result;
        }

        public void Delete(int Index)
        {
            Notify(GetItem(Index), TCollectionNotification.cnDeleting);
            GetItem(Index).Free();
        }

        public virtual void Clear()
        {
            if (FItems.Count == 0) return;
            BeginUpdate();
            try
            {
                while (FItems.Count > 0) FItems[FItems.Count - 1].Free();
            }
            finally { EndUpdate(); }
        }

        public virtual void BeginUpdate() { FUpdateCount++; }

        public virtual void EndUpdate()
        {
            // An EndUpdate without a matching BeginUpdate leaves the count at zero here and still
            // calls Update. The VCL decrements unconditionally, so there the count goes negative
            // and no Update runs.
            if (FUpdateCount > 0) FUpdateCount--;
            Changed();
        }

        public TCollectionItem FindItemID(int ID)
        {
            foreach (TCollectionItem item in FItems) if (item.ID == ID) return item;
            return null;
        }

        public IEnumerator GetEnumerator() { return FItems.ToArray().GetEnumerator(); }

        internal int IndexOfItem(TCollectionItem Item) { return FItems.IndexOf(Item); }

        internal void MoveItem(int CurIndex, int NewIndex)
        {
            TCollectionItem it = FItems[CurIndex];
            FItems.RemoveAt(CurIndex);
            // Out-of-range targets are clamped to the first or last position here. For example,
            // setting Index to 10 in a three-item collection leaves two items after the removal,
            // so NewIndex becomes 2 and the item goes to the end. The VCL's TList.Move raises
            // EListError instead.
            if (NewIndex < 0) NewIndex = 0;
            if (NewIndex > FItems.Count) NewIndex = FItems.Count;
            FItems.Insert(NewIndex, it);
        }

        /// <summary>
        /// No check that Item is of the collection's item class is made here; the VCL's InsertItem
        /// raises an error when an item of another class is inserted.
        /// </summary>
        internal void InsertItem(TCollectionItem Item)
        {
            FItems.Add(Item);
            Item.SetCollectionField(this);
            Item.SetID(FNextID++);
            SetItemName(Item);
            Notify(Item, TCollectionNotification.cnAdded);
            Changed();
        }

        internal void RemoveItem(TCollectionItem Item)
        {
            Notify(Item, TCollectionNotification.cnExtracting);
            FItems.Remove(Item);
            Item.SetCollectionField(null);
            Changed();
        }

        internal void DoUpdate(TCollectionItem Item) { Update(Item); }

        protected internal virtual void Added(ref TCollectionItem Item) { }
        protected internal virtual void Deleting(TCollectionItem Item) { }

        protected internal virtual void Notify(TCollectionItem Item, TCollectionNotification Action)
        {
            if (Action == TCollectionNotification.cnDeleting) Deleting(Item);
        }

        protected internal void Changed()
        {
            if (FUpdateCount == 0) Update(null);
        }

        protected internal virtual void Update(TCollectionItem Item) { }
        protected internal virtual void SetItemName(TCollectionItem Item) { }
        protected internal virtual int GetAttrCount() { return 0; }
        protected internal virtual string GetAttr(int Index) { return string.Empty; }
        protected internal virtual string GetItemAttr(int Index, int ItemIndex) { return GetItem(ItemIndex).DisplayName; }

        public virtual string GetNamePath()
        {
            MarshalByRefObject owner = GetOwner();
            if (owner == null || string.IsNullOrEmpty(PropName)) return GetType().Name;
            string s = TPersistentHelper.GetNamePath(owner);
            return string.IsNullOrEmpty(s) ? GetType().Name : s + "." + PropName;
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TCollection src = Source as TCollection;
            if (src != null)
            {
                BeginUpdate();
                try
                {
                    Clear();
                    foreach (TCollectionItem item in src.FItems) Add().Assign(item);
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

        public virtual void Destroy()
        {
            FUpdateCount = 1;
            while (FItems.Count > 0) FItems[FItems.Count - 1].Free();
        }

        public void Free() { ((IDisposable)this).Dispose(); }
        void IDisposable.Dispose() { Destroy(); }

        /// <summary>Class reference of TCollection.</summary>
        [CLSCompliant(false)]
        public class MetaTCollection : Borland.Delphi.TClassReference
        {
            public static MetaTCollection Instance = new MetaTCollection();
            public static MetaTCollection InternalClassParent { get { return Instance; } }

            public MetaTCollection()
            {
                FInstanceTypeHandle = typeof(TCollection).TypeHandle;
            }
        }
    }

    /// <summary>A collection that knows its owner (for the designer and name paths).</summary>
    public class TOwnedCollection : TCollection
    {
        private readonly MarshalByRefObject FOwner;

        public TOwnedCollection(MarshalByRefObject AOwner, TCollectionItem.MetaTCollectionItem ItemClass) : base(ItemClass)
        {
            FOwner = AOwner;
        }

        public TOwnedCollection(MarshalByRefObject AOwner, Borland.Delphi.TClass ItemClass) : base(ItemClass)
        {
            FOwner = AOwner;
        }

        protected internal override MarshalByRefObject GetOwner() { return FOwner; }

        /// <summary>Class reference of TOwnedCollection.</summary>
        [CLSCompliant(false)]
        public class MetaTOwnedCollection : TCollection.MetaTCollection
        {
            public static new MetaTOwnedCollection Instance = new MetaTOwnedCollection();

            public MetaTOwnedCollection()
            {
                FInstanceTypeHandle = typeof(TOwnedCollection).TypeHandle;
                FClassParent = TCollection.MetaTCollection.Instance;
            }

            public virtual object Create(MarshalByRefObject AOwner, TCollectionItem.MetaTCollectionItem ItemClass)
            {
                return Activator.CreateInstance(InstanceType, new object[] { AOwner, ItemClass });
            }
        }
    }
}
