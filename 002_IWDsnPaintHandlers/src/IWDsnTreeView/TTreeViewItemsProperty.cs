/*
 * Property editor for a tree view's items that shows a fixed placeholder text and, on Edit, opens
 * a non-modal designer form kept in a single unit-level variable.
 */
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using System.Runtime.InteropServices;
using Borland.Delphi;
using IWDsnTreeView.Units;
using System.Runtime.CompilerServices;
using Borland.Studio.ToolsAPI;

namespace IWDsnTreeView
{
  [TUnitNameAttribute("IWDsnTreeView")]
  public class TTreeViewItemsProperty: TPropertyEditor {
    public override void Edit() {
      // One designer form is shared across Edit calls and created only when none exists; later
      // calls just show and raise it. A form open on another tree view is closed first.
      if (IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView != null && IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.FIWTreeView != GetComponent(0)) {
        IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.Close();
      }
      if (IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView == null) {
        // The as cast gives null rather than throwing when the first selected component is not a
        // TIWTreeView.
        var tv = (GetComponent(0) as IWTreeview.TIWTreeView);
        IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView = new TIWDsnTreeView((Component)Borland.Vcl.Units.Forms.Application, tv, Designer);
        // A TIWDesignerDestroyer is created for the tree view and given the new form as its
        // ChildForm.
        var des = new IWDsnDesignerDestroyer.TIWDesignerDestroyer((Component)tv);
        des.ChildForm = IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView;
      }
      IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.Show();
      IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView.BringToFront();
    }

    public override TPropertyAttributes GetAttributes() {
      TPropertyAttributes result = (TPropertyAttributes)((int)4 | (int)64);
      return result;
    }

    public override string GetValue() {
      // The shown text is the same constant whatever the items are, and string.Intern returns the
      // shared instance of that literal.
      string result = (string)(string.Intern("(TIWTreeView)"));
      return result;
    }

    public TTreeViewItemsProperty([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) {
    }
  }
}
