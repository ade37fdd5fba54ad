/*
 * Holds the cookies of one web response as a typed collection. Items are created through the base
 * collection from the item class given at construction, and the Items indexer reads an item as a
 * TCookie or copies another cookie's values into an existing item. The owning response is only
 * stored and read back through WebResponse.
 */
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;

    [TUnitName("Borland.Vcl.HTTPApp")]
    public class TCookieCollection : TCollection
    {
        private TWebResponse webResponse;

        /// <summary>
        /// Because of the as cast, this returns null when the item at Index is not a TCookie.
        /// </summary>
        protected internal TCookie GetCookie(int Index)
        {
            return (base[Index] as TCookie);
        }

        /// <summary>
        /// Copies Cookie's values into the item already at Index through Assign, so the object
        /// stored at that position stays the same.
        /// </summary>
        protected internal void SetCookie(int Index, TCookie Cookie)
        {
            this[Index].Assign(Cookie);
        }

        public TCookieCollection(TWebResponse WebResponse, [TAliasTypeAttribute(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass)
            : base(ItemClass)
        {
            this.webResponse = WebResponse;
        }

        /// <summary>
        /// The item comes from base.Add; the result is null if that item is not a TCookie.
        /// </summary>
        public TCookie Add()
        {
            return (base.Add() as TCookie);
        }

        [Browsable(false)]
        public TWebResponse WebResponse
        {
            get
            {
                return webResponse;
            }
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TCookie this[int Index]
        {
            get
            {
                return GetCookie(Index);
            }
            set
            {
                SetCookie(Index, value);
            }
        }

        /// <summary>
        /// Forces the HTTPApp unit's class constructor to run before this type is first used.
        /// </summary>
        static TCookieCollection()
        {
            RuntimeHelpers.RunClassConstructor(typeof(HTTPApp).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TCookieCollectionMeta : TCollection.MetaTCollection
        {
            internal static TCookieCollectionMeta Instance;

            /// <summary>
            /// Points the metaclass at TCookieCollection's type, with the TCollection metaclass as
            /// its parent.
            /// </summary>
            public TCookieCollectionMeta()
            {
                base.FInstanceTypeHandle = typeof(TCookieCollection).TypeHandle;
                base.FClassParent = TCollection.MetaTCollection.Instance;
            }

            static TCookieCollectionMeta()
            {
                // The singleton is created first, and then TCookieCollection's class constructor
                // is run.
                TCookieCollection.TCookieCollectionMeta.Instance = new TCookieCollection.TCookieCollectionMeta();
                RuntimeHelpers.RunClassConstructor(typeof(TCookieCollection).TypeHandle);
            }

            public virtual object Create(TWebResponse WebResponse, [TAliasTypeAttribute(typeof(TCollectionItem.MetaTCollectionItem))] TCollectionItem.MetaTCollectionItem ItemClass)
            {
                return new TCookieCollection(WebResponse, ItemClass);
            }
        }
    }
}
