/*
 * Declares a designer callback interface and two tree view event signatures: one passes the
 * clicked item, the other a plus-or-minus toggle flag.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.System.Reflection;
using Borland.Vcl;
using Borland.Vcl.Design;
using IWBaseInterfaces;
using IWCompBmpListBox;

namespace IWTreeview
{
	/// <summary>
	/// The fixed Guid gives the interface a stable COM identity.
	/// </summary>
	[Guid("858EF915-9518-491D-833E-CA313E15A003")]
	[TUnitName("IWTreeview")]
	public interface IIWTreeViewDesigner
	{
		void RefreshItems();
		void ItemsFreed();
	}

    [TUnitName("IWTreeview")]
    public delegate void TIWTreeViewClickEvent(System.Object Sender, TIWTreeViewItem ATreeViewItem);
    [TUnitName("IWTreeview")]
    public delegate void TTreeViewPlusMinusProc(System.Object aSender, bool aIsPlus);
}
