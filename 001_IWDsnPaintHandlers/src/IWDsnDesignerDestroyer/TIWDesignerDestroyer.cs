using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace IWDsnDesignerDestroyer
{
    /// <summary>
    /// Ties a design-time editor window to the component it edits: the destroyer is created
    /// owned by that component, so when the designer destroys the component it destroys the
    /// destroyer too, and the destroyer frees the editor window held in ChildForm with it.
    /// Used by IWDsnTreeView's component and property editors for the tree view items window.
    /// </summary>
    [TUnitName("IWDsnDesignerDestroyer")]
    public class TIWDesignerDestroyer : System.ComponentModel.Component
    {
        internal TForm FChildForm;

        public TIWDesignerDestroyer(System.ComponentModel.Component AOwner) : base()
        {
            TComponentHelper.Create(this, AOwner);
        }

        /// <summary>The editor window freed together with the owning component.</summary>
        public TForm ChildForm
        {
            get { return FChildForm; }
            set { FChildForm = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && FChildForm != null)
            {
                TForm LForm = FChildForm;
                FChildForm = null;
                LForm.Free();
            }
            base.Dispose(disposing);
        }
    }
}
