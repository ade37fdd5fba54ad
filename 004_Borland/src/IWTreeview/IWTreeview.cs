/*
 * Declares a render struct with a single context field, and a designer interface pinned to a fixed
 * GUID for COM identity. Also declares delegates for item clicks and for a plus/minus action,
 * where a bool picks which one.
 */
using System;
using System.Runtime.InteropServices;

namespace IWTreeview {
    [StructLayout(LayoutKind.Auto)]
    internal struct TTreeViewRenderFrame {
        public IWRenderContext.TIWBaseHTMLComponentContext AContext;
    }
    [Guid("858EF915-9518-491D-833E-CA313E15A003")]
    public interface IIWTreeViewDesigner {
        void RefreshItems();
        void ItemsFreed();
    }
    public delegate void TIWTreeViewClickEvent(object Sender, TIWTreeViewItem ATreeViewItem);
    public delegate void TTreeViewPlusMinusProc(object aSender, bool aIsPlus);
}
