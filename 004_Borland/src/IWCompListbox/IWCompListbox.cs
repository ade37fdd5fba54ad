/*
 * Re-exposes inherited combo box and listbox properties as pass-through properties marked
 * browsable, so they appear at design time while the base classes keep their behavior. The listbox
 * also ties MultiSelect to RequireSelection: turning selection requirement on forces multi-select
 * off.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi.System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWCompListbox.Units;
using IWHTMLTag;
using IWControl;
using IWRenderContext;

namespace IWCompListbox
{
	[TUnitNameAttribute("IWCompListbox")]
	public class TIWComboBox : TIWCustomComboBox
	{
		[BrowsableAttribute(true)]
		public int ItemIndex { get { int result = base.ItemIndex; return result; } set { base.ItemIndex = value; } }
		[BrowsableAttribute(true)]
		public TStringList Items { get { TStringList result = base.Items; return result; } set { base.Items = value; } }
		[BrowsableAttribute(true)]
		public bool Sorted { get { bool result = base.Sorted; return result; } set { base.Sorted = value; } }
		[BrowsableAttribute(true)]
		public string FriendlyName { get { string result = base.FriendlyName; return result; } set { base.FriendlyName = value; } }

		public TIWComboBox(Component AOwner) : base (AOwner)
		{

		}
	}

	[TUnitNameAttribute("IWCompListbox")]
	public class TIWListbox : TIWCustomListbox
	{
		/// <summary>
		/// Clears FMultiSelect before the base call, so a listbox that requires a selection always
		/// ends up single-select; setting false leaves MultiSelect as it was.
		/// </summary>
		protected internal override void SetRequireSelection([In]bool AValue)
		{
			if (AValue)
			{
				FMultiSelect = false;
			}
			base.SetRequireSelection(AValue);
		}

		[BrowsableAttribute(true)]
		public string FriendlyName { get { string result = base.FriendlyName; return result; } set { base.FriendlyName = value; } }
		[BrowsableAttribute(true)]
		public int ItemIndex { get { int result = base.ItemIndex; return result; } set { base.ItemIndex = value; } }
		[BrowsableAttribute(true)]
		public TStringList Items { get { TStringList result = base.Items; return result; } set { base.Items = value; } }
		/// <summary>
		/// Reads the field directly but writes through SetMultiSelect, so the base class's handling
		/// of the change still runs.
		/// </summary>
		[BrowsableAttribute(true)]
		public bool MultiSelect { get { bool result = FMultiSelect; return result; } set { SetMultiSelect(value); } }
		[BrowsableAttribute(true)]
		public bool Sorted { get { bool result = base.Sorted; return result; } set { base.Sorted = value; } }

		public TIWListbox(Component AOwner) : base (AOwner)
		{

		}
	}

}
