// TIWTreeViewItems, moved here from TIWTreeViewItems.cs (kept out of the build with the rest of the 004 IWTreeview copy):
// it is the only full copy of the class. Only change: partial, so it joins its 003 metaclass piece (IWTreeview.Meta.cs).
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Vcl;

// Exclude UnitScope names
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace IWTreeview
{
    [TUnitName("IWTreeview")]
    public partial class TIWTreeViewItems : TOwnedCollection
    {
        /// <summary>
        /// Guards Destroy so that its work runs once. It is set only after base.Destroy returns.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Set through SetDesigner and may be null. When it is not null, Destroy calls its
        /// ItemsFreed.
        /// </summary>
        protected internal IIWTreeViewDesigner FDesigner;     // TIWTreeViewItems

        protected internal TIWTreeViewItem GetItem(int AIndex)
        {
            TIWTreeViewItem result;     // TIWTreeViewItem
            // The as cast gives null, rather than throwing, when the stored item is not a
            // TIWTreeViewItem.
            result = base[AIndex] as TIWTreeViewItem;
            return result;
        }

        /// <summary>
        /// Copies AValue's state into the item already in the slot through Assign, so the stored
        /// object itself stays the same.
        /// </summary>
        protected internal void SetItem(int AIndex, [In] TIWTreeViewItem AValue)
        {
            (base[AIndex] as TIWTreeViewItem).Assign(AValue);
        }

        /// <summary>
        /// Builds a tag collection with one tag for each root item, meaning an item whose
        /// FParentItem is null. Each root is rendered from level 0 by its own RenderItem. For items
        /// A (root), B (child of A) and C (root), the loop adds the results for A and C and skips
        /// B.
        /// </summary>
        protected internal IWHTMLTag.TIWHTMLTagCollection RenderTreeView(bool AAllClickable)
        {
            int i;
            int Count;
            IWHTMLTag.TIWHTMLTagCollection result;     // IWHTMLTag.TIWHTMLTagCollection

            result = new IWHTMLTag.TIWHTMLTagCollection(null, IWHTMLTag.TIWHTMLTag.TIWHTMLTagClass.bgz);
            Count = base.Count;
            for (i = 0; i <= Count - 1; i++)
            {
                if (this[i].FParentItem == null)
                {
                    result.AddTagAsObject(this[i].RenderItem(0, true, AAllClickable), false);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Creates the item through the base Add and sets its parent; a null parent makes a root
        /// item. It then links the item to the owning tree view and invalidates that control so the
        /// new item is rendered.
        /// </summary>
        public TIWTreeViewItem Add([DefaultParameterValue(null)] TIWTreeViewItem aParentItem)
        {
            TIWTreeViewItem result;     // TIWTreeViewItem

            result = Add() as TIWTreeViewItem;
            result.ParentItem = aParentItem;
            result.TreeView = GetOwner() as TIWTreeView;
            (result.TreeView as IWControl.TIWCustomControl).Invalidate();
            return result;
        }
        
        /// <summary>
        /// The owner given here is what GetOwner returns later in Add, where it is cast to
        /// TIWTreeView.
        /// </summary>
        public TIWTreeViewItems(MarshalByRefObject AOwner)
            : base(AOwner, TIWTreeViewItem.TIWTreeViewItemMeta.bdo)
        {
        }

        /// <summary>
        /// Safe to call more than once: after the first run, Disposed_ makes later calls do
        /// nothing. The designer is told before the base collection is destroyed.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                if (FDesigner != null)
                {
                    FDesigner.ItemsFreed();
                }
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Replaces any earlier designer; passing null means Destroy notifies no one.
        /// </summary>
        public void SetDesigner(IIWTreeViewDesigner ADesigner)
        {
            FDesigner = ADesigner;
        }
        
        // Properties
        [IndexerName("Items")]
        [Browsable(false)]
        public TIWTreeViewItem this[[In] int AIndex]
        {
            get
            {
                TIWTreeViewItem result;     // TIWTreeViewItem
                
                result = GetItem(AIndex);
                return result;
            }
            [param: In]
            set
            {
                SetItem(AIndex, value);
            }
        }

        static TIWTreeViewItems()
        {
            // Forces the unit's static constructor to run before this type is first used.
            RuntimeHelpers.RunClassConstructor(typeof(global::IWTreeview.Units.IWTreeview).TypeHandle);
        }
    } // TIWTreeViewItems

}

