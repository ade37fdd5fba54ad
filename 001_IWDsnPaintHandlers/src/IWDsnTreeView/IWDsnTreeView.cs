/*
 * A designer window lets a TIWTreeView's items be edited through a standard tree control. Each
 * node's Data points to its item, so renaming, expanding, adding and deleting nodes are written
 * back to the items and reported through Modified, and selecting a node selects its item in the
 * designer. Only one window exists at a time, held in the shared formDsnTreeView field; the
 * component editor and the Items property editor both reuse it, closing it first when it belongs
 * to another tree view. The window registers itself as the items' designer so they can call
 * RefreshItems and ItemsFreed, and closing it unregisters it, clears the shared field and frees
 * it.
 */
#pragma warning disable 1591

namespace IWDsnTreeView {
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Design;
    using Borland.Vcl.Units;
    using IWDsnControlAbout;
    using IWDsnDesignerDestroyer;
    using IWTreeview;
    
    
    //----------------------------------------------------------------------------------
    //  TIWDsnTreeView
    //----------------------------------------------------------------------------------
    [TUnitName("IWDsnTreeView")]
    public partial class TIWDsnTreeView : TForm, IIWTreeViewDesigner {
        
        /// <summary>
        /// Designer used for selection changes and Modified notifications.
        /// </summary>
        protected internal IDesigner FDesigner;
        
        /// <summary>
        /// Component being edited; set to null by ItemsFreed.
        /// </summary>
        protected internal TIWTreeView FIWTreeView;
        
        protected internal TMenuItem FMenuNewRootItem;
        
        protected internal TMenuItem FMenuNewItem;
        
        protected internal TMenuItem FMenuDeleteItem;
        
        protected internal TMenuItem FMenuEditItem;
        
        protected internal TTreeView FTreeView;
        
        /// <summary>
        /// Builds nodes from a flat collection in which each item names its parent. NodeList and
        /// ItemList are kept parallel, so the node for an item sits at the item's index in
        /// ItemList. A parent must come earlier in the collection than its children, because its
        /// node has to exist when a child is added. E.g. items [A, B (parent A), C (parent B)] give
        /// A as a root, B under node 0 and C under node 1.
        /// </summary>
        protected internal void FillTreeView(TIWTreeViewItems AIWItems) {
            TIWTreeViewItem AItem;
            TTreeNode Node;
            int i;
            TList NodeList;
            TTreeNode ParentNode;
            TList ItemList;
            checked {
                NodeList = new TList();
                ItemList = new TList();
                try {
                    // first create the nodes
                    for (i = 0; (i 
                                <= (AIWItems.Count - 1)); i++) {
                        AItem = AIWItems.get_Items(i) as TIWTreeViewItem;
                        if ((AItem.ParentItem != null)) {
                            // The parent item's position in ItemList is also its node's position
                            // in NodeList.
                            ParentNode = NodeList.get_Items(ItemList.IndexOf(AItem.ParentItem)) as TTreeNode;
                        }
                        else {
                            ParentNode = null;
                        }
                        Node = FTreeView.Items.AddChild(ParentNode, AItem.Caption);
                        NodeList.Add(Node);
                        ItemList.Add(AItem);
                    }
                    // then set all the flags
                    for (i = 0; (i 
                                <= (AIWItems.Count - 1)); i++) {
                        // Expanded and Data are set only after every node exists, so each node
                        // already has its children when it is expanded.
                        AItem = AIWItems.get_Items(i) as TIWTreeViewItem;
                        Node = NodeList.get_Items(ItemList.IndexOf(AItem)) as TTreeNode;
                        Node.Expanded = AItem.Expanded;
                        Node.Data = AItem;
                    }
                }
                finally {
                    NodeList.Free();
                    ItemList.Free();
                }
            }
        }
        
        protected internal void OnFormActivate(object ASender) {
            // Refreshing on each activation picks up caption changes made elsewhere, for example
            // in the Object Inspector.
            this.RefreshItems();
        }
        
        /// <summary>
        /// Closing frees the form: the items forget it and the shared field is cleared, so the
        /// next Edit makes a new one.
        /// </summary>
        protected internal void OnFormClose(object Sender, ref TCloseAction Action) {
            if ((this.FIWTreeView != null)) {
                this.FIWTreeView.Items.SetDesigner(null);
            }
            IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView = null;
            Action = TCloseAction.caFree;
        }
        
        protected internal void TVOnClick(object ASender) {
            // A click that leaves no node selected selects the tree view component itself.
            if ((this.FTreeView.Selected == null)) {
                this.FDesigner.SelectComponent(this.FIWTreeView);
            }
        }
        
        protected internal void TVOnChange(object ASender, TTreeNode ANode) {
            // A null node, or one without an item, selects the component; otherwise the item
            // behind the node is selected.
            if ((ANode == null) 
                        || (ANode.Data == null)) {
                this.FDesigner.SelectComponent(this.FIWTreeView);
            }
            else {
                this.FDesigner.SelectComponent((ANode.Data as TIWTreeViewItem));
            }
        }
        
        /// <summary>
        /// Bound to both OnExpanded and OnCollapsed, so the item's Expanded always mirrors the node
        /// after either change.
        /// </summary>
        protected internal void TVOnExpanded(object Sender, TTreeNode Node) {
            if ((Node.Data != null)) {
                TIWTreeViewItem item;
                item = (Node.Data as TIWTreeViewItem);
                item.Expanded = Node.Expanded;
                this.FDesigner.Modified();
            }
        }
        
        protected internal void TVOnEdited(object ASender, TTreeNode ANode, ref string AText) {
            (ANode.Data as TIWTreeViewItem).Caption = AText;
            this.FDesigner.Modified();
        }
        
        protected internal void OnEditItem(object ASender) {
            // Reached only with a selected node, since OnPopup disables this menu entry otherwise.
            this.FTreeView.Selected.EditText();
        }
        
        protected internal void OnNewItem(object ASender) {
            checked {
                TIWTreeViewItem item;
                TTreeNode ANode;
                // The new item joins the same flat collection as the selected item and is linked
                // to it only through ParentItem; it is appended after its parent, which keeps the
                // order FillTreeView needs.
                item = ((((TIWTreeViewItem)(this.FTreeView.Selected.Data)).Collection 
                            as TIWTreeViewItems).Add(((TIWTreeViewItem)(null))));
                item.ParentItem = (this.FTreeView.Selected.Data as TIWTreeViewItem);
                // The node is created with the item as its Data, so later events on it reach the
                // item.
                ANode = this.FTreeView.Items.AddChildObject(this.FTreeView.Selected, item.Caption, item);
                this.FTreeView.Selected = ANode;
                this.FDesigner.SelectComponent(item);
                this.FDesigner.Modified();
            }
        }
        
        protected internal void OnNewRootItem(object ASender) {
            TIWTreeViewItem inst;
            TTreeNode ANode;
            // Root items go into the component's own collection with no ParentItem and get a
            // top-level node.
            inst = this.FIWTreeView.Items.Add(((TIWTreeViewItem)(null)));
            inst.ParentItem = null;
            ANode = this.FTreeView.Items.AddChildObject(null, inst.Caption, inst);
            this.FTreeView.Selected = ANode;
            this.FDesigner.SelectComponent(inst);
            this.FDesigner.Modified();
        }
        
        protected internal void OnDeleteItem(object ASender) {
            string msg;
            checked {
                msg = Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSMsgDeleteItem, new object[] {
                            this.FTreeView.Selected.Text});
                // A MessageDlg result of 6 is the Yes answer; any other answer leaves the item and
                // node untouched.
                if ((Borland.Vcl.Units.Dialogs.MessageDlg(msg, TMsgDlgType.mtConfirmation, (TMsgDlgButtons.mbYes 
                                | TMsgDlgButtons.mbNo), 0) == 6)) {
                    (this.FTreeView.Selected.Data as TIWTreeViewItem).Free();
                    this.FTreeView.Items.Delete(this.FTreeView.Selected);
                    this.FDesigner.SelectComponent(this.FIWTreeView);
                    this.FDesigner.Modified();
                }
            }
        }
        
        protected internal void OnPopup(object ASender) {
            // Edit, new child and delete all need a selected node; the new root entry stays
            // enabled.
            this.FMenuEditItem.Enabled = (this.FTreeView.Selected != null);
            this.FMenuNewItem.Enabled = (this.FTreeView.Selected != null);
            this.FMenuDeleteItem.Enabled = (this.FTreeView.Selected != null);
        }
        
        /// <summary>
        /// Copies the component name to the form caption and rewrites only node texts that differ
        /// from their item's Caption, inside BeginUpdate and EndUpdate; nodes are not added or
        /// removed here.
        /// </summary>
        protected internal void RefreshItems() {
            this.Caption = this.FIWTreeView.Name;
            this.FTreeView.Items.BeginUpdate();
            checked {
                try {
                    int i;
                    for (i = 0; (i 
                                <= (this.FTreeView.Items.Count - 1)); i++) {
                        if (((this.FTreeView.Items[i].Data != null) 
                                    && (this.FTreeView.Items[i].Text != (this.FTreeView.Items[i].Data as TIWTreeViewItem).Caption))) {
                            this.FTreeView.Items[i].Text = (this.FTreeView.Items[i].Data as TIWTreeViewItem).Caption;
                        }
                    }
                }
                finally {
                    this.FTreeView.Items.EndUpdate();
                }
            }
        }
        
        /// <summary>
        /// Explicit interface members forward to the protected methods, which the items reach
        /// through the designer set by SetDesigner.
        /// </summary>
        void IIWTreeViewDesigner.RefreshItems() {
            this.RefreshItems();
        }
        
        /// <summary>
        /// Called when the items are freed; with the field null, OnFormClose no longer calls
        /// SetDesigner on them.
        /// </summary>
        protected internal void ItemsFreed() {
            this.FIWTreeView = null;
        }
        
        void IIWTreeViewDesigner.ItemsFreed() {
            this.ItemsFreed();
        }
        
        public TIWDsnTreeView(System.ComponentModel.Component AOwner, TIWTreeView AIWTreeView, IDesigner ADesigner) : 
                base(AOwner, 0, ((TCustomForm.TCreateNewMarker)(0))) {
            TPopupMenu popupmnu;
            TTreeView tv;
            TMenuItem mnu;
            this.FDesigner = ADesigner;
            this.FIWTreeView = AIWTreeView;
            this.BorderStyle = TFormBorderStyle.bsSizeToolWin;
            this.BorderIcons = TBorderIcons.biSystemMenu;
            this.Position = TPosition.poDefaultPosOnly;
            this.OnActivate = this.OnFormActivate;
            this.OnClose = this.OnFormClose;
            // create the popup menu
            popupmnu = new TPopupMenu(this);
            popupmnu.OnPopup = this.OnPopup;
            // new root item menu
            this.FMenuNewRootItem = new TMenuItem(popupmnu);
            popupmnu.Items.Add(this.FMenuNewRootItem);
            mnu = this.FMenuNewRootItem;
            mnu.Caption = IWResourceStrings.Units.IWResourceStrings.RSNewRoot;
            mnu.OnClick = this.OnNewRootItem;
            // new item menu
            this.FMenuNewItem = new TMenuItem(popupmnu);
            popupmnu.Items.Add(this.FMenuNewItem);
            mnu = this.FMenuNewItem;
            mnu.Caption = IWResourceStrings.Units.IWResourceStrings.RSNewItem;
            mnu.OnClick = this.OnNewItem;
            // delete item menu
            this.FMenuDeleteItem = new TMenuItem(popupmnu);
            popupmnu.Items.Add(this.FMenuDeleteItem);
            mnu = this.FMenuDeleteItem;
            mnu.Caption = IWResourceStrings.Units.IWResourceStrings.RSDeleteItem;
            mnu.OnClick = this.OnDeleteItem;
            // edit item menu
            this.FMenuEditItem = new TMenuItem(popupmnu);
            popupmnu.Items.Add(this.FMenuEditItem);
            mnu = this.FMenuEditItem;
            mnu.Caption = IWResourceStrings.Units.IWResourceStrings.RSEditCaption;
            mnu.OnClick = this.OnEditItem;
            // the tree view itself
            this.FTreeView = new TTreeView(this);
            tv = this.FTreeView;
            tv.Parent = this;
            tv.Align = TAlign.alClient;
            tv.OnChange = this.TVOnChange;
            tv.OnClick = this.TVOnClick;
            tv.OnEdited = this.TVOnEdited;
            tv.OnExpanded = this.TVOnExpanded;
            // Collapse uses the same handler as expand, so both states are stored on the item.
            tv.OnCollapsed = this.TVOnExpanded;
            tv.PopupMenu = popupmnu;
            // RightClickSelect selects the node under a right click before the popup opens, so
            // OnPopup sees it; HideSelection off keeps the selection visible when focus moves to
            // the inspector.
            tv.HideSelection = false;
            tv.RightClickSelect = true;
            tv.Items.BeginUpdate();
            checked {
                try {
                    tv.Items.Clear();
                    // The form registers as the items' designer before the nodes are filled, so
                    // later item changes call back into this window.
                    this.FIWTreeView.Items.SetDesigner(this);
                    this.FillTreeView(this.FIWTreeView.Items);
                }
                finally {
                    tv.Items.EndUpdate();
                }
            }
            this.OnClose = this.OnClose;
        }
        
        /// <summary>
        /// Bare form constructor with the CreateNew signature; it sets up none of the tree, menu or
        /// designer fields.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TIWDsnTreeView(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In()] [DefaultParameterValue(((TCustomForm.TCreateNewMarker)(0)))] TCustomForm.TCreateNewMarker CreateMode) : 
                base(AOwner, Dummy, CreateMode) {
        }
    }
    
    //----------------------------------------------------------------------------------
    //  TIWTreeViewComponent
    //----------------------------------------------------------------------------------
    [TUnitName("IWDsnTreeView")]
    public class TIWTreeViewComponent : TIWControlAbout {
        
        public override void ExecuteVerb(int AIndex) {
            // The base class handles its own verb; only index 1 opens the tree editor.
            base.ExecuteVerb(AIndex);
            if ((AIndex == 1)) {
                this.Edit();
            }
        }
        
        public override string GetVerb(int AIndex) {
            if ((AIndex == 1)) {
                return "Edit tree nodes";
            }
            else {
                return base.GetVerb(AIndex);
            }
        }
        
        public override int GetVerbCount() {
            checked {
                // Adds one verb to the base count, so index 1 is the last verb.
                return (base.GetVerbCount() + 1);
            }
        }
        
        public override void Edit() {
            TIWTreeView component;
            // One form is kept in a shared field. A form open on another tree view is closed
            // first; if it already exists for this one, it is only shown and brought to front.
            if (((IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView != null) && (IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.FIWTreeView != this.Component))) {
                // Close runs OnFormClose, which clears the shared field, so the next test builds a
                // window for this component.
                IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.Close();
            }
            if ((IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView == null)) {
                component = (this.Component as TIWTreeView);
                IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView = new TIWDsnTreeView(Forms.Application, component, this.Designer);
                // A TIWDesignerDestroyer is created for the component with the new form as its
                // ChildForm.
                new TIWDesignerDestroyer(component).ChildForm = IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView;
            }
            // Show and BringToFront run for both a new and an existing window, so repeated edits
            // raise the same window.
            IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.Show();
            IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.BringToFront();
        }
        
        public TIWTreeViewComponent(System.ComponentModel.Component AComponent, IDesigner ADesigner) : 
                base(AComponent, ADesigner) {
        }
    }
    
    //----------------------------------------------------------------------------------
    //  TTreeViewItemsProperty
    //----------------------------------------------------------------------------------
    [TUnitName("IWDsnTreeView")]
    public class TTreeViewItemsProperty : TPropertyEditor {
        
        public override void Edit() {
            TIWTreeView component;
            // Uses the same shared form as the component editor, so both entry points open one
            // window; a form open on another tree view is closed first.
            if (((IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView != null) && (IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.FIWTreeView != this.GetComponent(0)))) {
                IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.Close();
            }
            if ((IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView == null)) {
                component = (this.GetComponent(0) as TIWTreeView);
                IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView = new TIWDsnTreeView(Forms.Application, component, this.Designer);
                new TIWDesignerDestroyer(component).ChildForm = IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView;
            }
            IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.Show();
            IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.BringToFront();
        }
        
        /// <summary>
        /// paDialog shows the ellipsis button that calls Edit, and paReadOnly blocks typing in the
        /// value cell.
        /// </summary>
        public override TPropertyAttributes GetAttributes() {
            TPropertyAttributes result;
            result = (TPropertyAttributes.paDialog | TPropertyAttributes.paReadOnly);
            return result;
        }
        
        public override string GetValue() {
            string result;
            // The cell shows this fixed placeholder rather than any item data.
            result = "(Items)";
            return result;
        }
        
        public TTreeViewItemsProperty([In()] IDesigner ADesigner, int APropCount) : 
                base(ADesigner, APropCount) {
        }
    }
}
#pragma warning restore 1591
