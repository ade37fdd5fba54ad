using System;
using Borland.Vcl;
using Borland.Vcl.Design;
using IWResourceStrings;
using IWTreeview;
using System.ComponentModel;

namespace IWDsnTreeView {
    [Borland.Delphi.TUnitName("IWDsnTreeView")]
    public partial class TIWDsnTreeView : TForm, IIWTreeViewDesigner {
        // A reference to the Delphi Designer
        protected internal IDesigner FDesigner;
        protected internal TIWTreeView FIWTreeView;
        protected internal TMenuItem FMenuNewRootItem;
        protected internal TMenuItem FMenuNewItem;
        protected internal TMenuItem FMenuDeleteItem;
        protected internal TMenuItem FMenuEditItem;
        protected internal TTreeView FTreeView;
        protected internal void FillTreeView(TIWTreeViewItems AIWItems) {
            TIWTreeViewItem LIWTreeViewItem;
            TTreeNode LNode;
            int I;
            TList LNodeList;
            TTreeNode LNParent;
            TList LIWItems;

            LNodeList = new TList();
            LIWItems = new TList();
            try {
                for (I = 0; I <= AIWItems.Count - 1; I++) {
                    LIWTreeViewItem = AIWItems.get_Items(I);
                    if (LIWTreeViewItem.ParentItem != null) {
                        LNParent = LNodeList.get_Items(LIWItems.IndexOf(LIWTreeViewItem.ParentItem)) as TTreeNode;
                    } else {
                        LNParent = null;
                    }
                    LNode = FTreeView.Items.AddChild(LNParent, LIWTreeViewItem.Caption);
                    LNodeList.Add(LNode);
                    LIWItems.Add(LIWTreeViewItem);
                }
                for (I = 0; I <= AIWItems.Count - 1; I++) {
                    LIWTreeViewItem = AIWItems.get_Items(I);
                    LNode = LNodeList.get_Items(LIWItems.IndexOf(LIWTreeViewItem)) as TTreeNode;
                    LNode.Expanded = LIWTreeViewItem.Expanded;
                    LNode.Data = LIWTreeViewItem;
                }
            } finally {
                LNodeList.Free();
                LIWItems.Free();
            }
        }
        /// <summary>
        /// This event handler is triggered when the form is shown
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        protected internal void OnFormActivate(Object ASender) {
            RefreshItems();
        }
        /// <summary>
        /// Selects the IntraWeb Treeview in the Delphi designer when no node is selected
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        protected internal void TVOnClick(object ASender) {
            if (FTreeView.Selected == null) {
                FDesigner.SelectComponent(FIWTreeView);
            }
        }
        /// <summary>
        /// Determines what happens when selection changes
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        /// <param name="ANode">A reference to the selected node object</param>
        protected internal void TVOnChange(object ASender, TTreeNode ANode) {
            if (ANode == null || ANode.Data == null) {
                FDesigner.SelectComponent(FIWTreeView);
            } else {
                FDesigner.SelectComponent(ANode.Data as TIWTreeViewItem);
            }
        }
        protected internal void TVOnExpanded(Object Sender, TTreeNode Node) {
            TIWTreeViewItem LIWTreeViewItem;
            if (Node.Data != null) {
                LIWTreeViewItem = Node.Data as TIWTreeViewItem;
                LIWTreeViewItem.Expanded = Node.Expanded;
                FDesigner.Modified();
            }
        }
        /// <summary>
        /// Stores the edited node text as the caption of the item
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        /// <param name="ANode">A reference to the node object</param>
        /// <param name="AText">A reference to the node text</param>
        protected internal void TVOnEdited(object ASender, TTreeNode ANode, ref string AText) {
            (ANode.Data as TIWTreeViewItem).Caption = AText;
            FDesigner.Modified();
        }
        /// <summary>
        /// This event is triggered when the 'Edit Item' menu item is fired
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        protected internal void OnEditItem(Object ASender) {
            FTreeView.Selected.EditText();
        }
        /// <summary>
        /// This event is triggered when the 'New Item' menu item is fired
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        protected internal void OnNewItem(Object ASender) {
            TIWTreeViewItem LIWTreeViewItem;
            TTreeNode LNode;

            LIWTreeViewItem = (((TCollectionItem)(FTreeView.Selected.Data as TIWTreeViewItem)).Collection as TIWTreeViewItems).Add(null);
            LIWTreeViewItem.ParentItem = FTreeView.Selected.Data as TIWTreeViewItem;
            LNode = FTreeView.Items.AddChildObject(FTreeView.Selected, LIWTreeViewItem.Caption, LIWTreeViewItem);
            FTreeView.Selected = LNode;
            FDesigner.SelectComponent(LIWTreeViewItem);
            FDesigner.Modified();
        }
        /// <summary>
        /// This event is triggered when the 'New Root' menu item is fired
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        protected internal void OnNewRootItem(Object ASender) {
            TIWTreeViewItem LIWTreeViewItem;
            TTreeNode LNode;

            LIWTreeViewItem = FIWTreeView.Items.Add(null);
            LIWTreeViewItem.ParentItem = null;
            LNode = FTreeView.Items.AddChildObject(null, LIWTreeViewItem.Caption, LIWTreeViewItem);
            FTreeView.Selected = LNode;
            FDesigner.SelectComponent(LIWTreeViewItem);
            FDesigner.Modified();
        }
        /// <summary>
        /// This event is triggered when the 'Delete Item' menu item is fired
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        protected internal void OnDeleteItem(Object ASender) {
            if (Borland.Vcl.Units.Dialogs.MessageDlg(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSMsgDeleteItem, new Object[] { FTreeView.Selected.Text }), TMsgDlgType.mtConfirmation, TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo, 0) == Borland.Vcl.Units.Controls.mrYes) {
                (FTreeView.Selected.Data as TIWTreeViewItem).Free();
                FTreeView.Items.Delete(FTreeView.Selected);
                FDesigner.SelectComponent(FIWTreeView);
                FDesigner.Modified();
            }
        }
        /// <summary>
        /// This event is triggered when the popup menu is displayed
        /// </summary>
        /// <param name="ASender">A reference to the emitting control object</param>
        protected internal void OnPopup(Object ASender) {
            FMenuEditItem.Enabled = FTreeView.Selected != null;
            FMenuNewItem.Enabled = FTreeView.Selected != null;
            FMenuDeleteItem.Enabled = FTreeView.Selected != null;
        }
        protected internal void RefreshItems() {
            int I;

            this.Caption = FIWTreeView.Name;
            FTreeView.Items.BeginUpdate();
            try {
                for (I = 0; I <= FTreeView.Items.Count - 1; I++) {
                    if ((FTreeView.Items[I].Data != null) && ((String)FTreeView.Items[I].Text != (FTreeView.Items[I].Data as TIWTreeViewItem).Caption)) {
                        FTreeView.Items[I].Text = (FTreeView.Items[I].Data as TIWTreeViewItem).Caption;
                    }
                }
            } finally {
                FTreeView.Items.EndUpdate();
            }
        }
        void IWTreeview.IIWTreeViewDesigner.RefreshItems() {
            this.RefreshItems();
        }
        protected internal void ItemsFreed() {
            FIWTreeView = null;
        }
        void IWTreeview.IIWTreeViewDesigner.ItemsFreed() {
            this.ItemsFreed();
        }
        /// <summary>
        /// Establishes the form's position and border style, adds the popup menu
        /// and fills the tree view with the items of the IntraWeb Treeview
        /// </summary>
        /// <param name="AOwner">The object which owns this form</param>
        /// <param name="AIWTreeView">The IntraWeb Treeview whose items are edited</param>
        /// <param name="ADesigner">A reference to the designer</param>
        public TIWDsnTreeView(Component AOwner, TIWTreeView AIWTreeView, IDesigner ADesigner)
            : base(AOwner, 0, default(CreateOptions))
        {
           FDesigner = ADesigner;
           FIWTreeView = AIWTreeView;
           BorderStyle = TFormBorderStyle.bsSizeToolWin;
           BorderIcons = TBorderIcons.biSystemMenu;
           Position = TPosition.poDefaultPosOnly;
           OnActivate = this.OnFormActivate;
           OnClose = this.OnFormClose;
           // added a pop-up menu to the form with the items 'New Root', 'New Item', 'Delete Item' and 'Edit'
           TPopupMenu LPopupMenu = new TPopupMenu(this);
           LPopupMenu.OnPopup = this.OnPopup;
           FMenuNewRootItem = new TMenuItem(LPopupMenu);
           LPopupMenu.Items.Add(FMenuNewRootItem);
           TMenuItem LMenuItem = FMenuNewRootItem;
           LMenuItem.Caption = IWResourceStrings.Units.IWResourceStrings.RSNewRoot;
           LMenuItem.OnClick = this.OnNewRootItem;

           FMenuNewItem = new TMenuItem(LPopupMenu);
           LPopupMenu.Items.Add(FMenuNewItem);
           LMenuItem = FMenuNewItem;
           LMenuItem.Caption = IWResourceStrings.Units.IWResourceStrings.RSNewItem;
           LMenuItem.OnClick = this.OnNewItem;

           FMenuDeleteItem = new TMenuItem(LPopupMenu);
           LPopupMenu.Items.Add(FMenuDeleteItem);
           LMenuItem = FMenuDeleteItem;
           LMenuItem.Caption = IWResourceStrings.Units.IWResourceStrings.RSDeleteItem;
           LMenuItem.OnClick = this.OnDeleteItem;

           FMenuEditItem = new TMenuItem(LPopupMenu);
           LPopupMenu.Items.Add(FMenuEditItem);
           LMenuItem = FMenuEditItem;
           LMenuItem.Caption = IWResourceStrings.Units.IWResourceStrings.RSEditCaption;
           LMenuItem.OnClick = this.OnEditItem;
           FTreeView = new TTreeView(this);
           TTreeView LTreeView = FTreeView;
           LTreeView.Parent = this;
           LTreeView.Align = TAlign.alClient;
           LTreeView.OnChange = this.TVOnChange;
           LTreeView.OnClick = this.TVOnClick;
           LTreeView.OnEdited = this.TVOnEdited;
           LTreeView.OnExpanded = this.TVOnExpanded;
           LTreeView.OnCollapsed = this.TVOnExpanded;
           LTreeView.PopupMenu = LPopupMenu;
           LTreeView.HideSelection = false;
           LTreeView.RightClickSelect = true;
           LTreeView.Items.BeginUpdate();
           try {
              LTreeView.Items.Clear();
              FIWTreeView.Items.SetDesigner(this);
              FillTreeView(FIWTreeView.Items);
           } finally {
              LTreeView.Items.EndUpdate();
           }
           this.OnClose = this.OnClose;
        }
        /// <summary>
        /// CreateNew - creates the form without reading a form resource
        /// </summary>
        /// <param name="AOwner">The object which owns this form</param>
        /// <param name="Dummy">This parameter is disregarded and is only present to differentiate this version of the
        /// constructor from the automatically generated one</param>
        /// <param name="AOptions">The creation options passed to the inherited constructor</param>
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TIWDsnTreeView(Component AOwner, int Dummy = 0, CreateOptions AOptions = default(CreateOptions))
            : base(AOwner, Dummy, AOptions)
        {
        }
    }

    [Borland.Delphi.TUnitName("IWDsnTreeView")]
    public class TIWTreeViewComponent : IWDsnControlAbout.TIWControlAbout {
        public override void ExecuteVerb(int AIndex) {
            base.ExecuteVerb(AIndex);
            if (AIndex == 1) {
                this.Edit();
            }
        }
        public override string GetVerb(int AIndex) {
            string result;
            if (AIndex == 1) {
                result = string.Intern("Items Editor...");
            } else {
                result = base.GetVerb(AIndex);
            }
            return result;
        }
        public override int GetVerbCount() {
            int result = base.GetVerbCount() + 1;
            return result;
        }
        public override void Edit() {
            if (IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView != null && IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.FIWTreeView != this.Component) {
                IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.Close();
            }
            if (IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView == null) {
                TIWTreeView LIWTreeView = this.Component as TIWTreeView;
                IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView = new TIWDsnTreeView(Borland.Vcl.Units.Forms.Application, LIWTreeView, this.Designer);
                IWDsnDesignerDestroyer.TIWDesignerDestroyer LDesignerDestroyer = new IWDsnDesignerDestroyer.TIWDesignerDestroyer(LIWTreeView);
                LDesignerDestroyer.ChildForm = IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView;
            }
            IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.Show();
            IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.BringToFront();
        }
        /// <summary>
        /// The constructor calls its ancestor with the component and the designer.
        /// </summary>
        /// <param name="AComponent">A reference to the component</param>
        /// <param name="ADesigner">A reference to the designer</param>
        public TIWTreeViewComponent(Component AComponent, IDesigner ADesigner)
            : base(AComponent, ADesigner)
        {
        }
    }
}
