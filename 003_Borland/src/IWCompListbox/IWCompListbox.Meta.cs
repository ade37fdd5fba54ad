/*
 * Builds class-reference objects for the list and combo controls and for an internal string list.
 * The controls form a tree: MetaTIWCustomListCombo.Instance hangs off
 * MetaTIWCustomControl.Instance, and the custom list box and custom combo box hang side by side
 * off it. TIWListbox and TIWComboBox hang off those two. MetaTIWStringList2 stands apart, parented
 * on MetaTStringList.Instance. Each static constructor stores Instance and then runs its
 * component's class constructor, and each instance constructor reads its parent's Instance, which
 * runs the parent's static constructor first when needed. Each Create builds a new component of
 * exactly the reference's type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseInterfaces;
using IWHTML40Interfaces;

using Borland.Delphi;

namespace IWCompListbox
{
	#region Class declarations

	public partial class TIWCustomListCombo : IWControl.TIWCustomControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWCustomListCombo : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			public static MetaTIWCustomListCombo Instance;
			#region Constructors

			/// <summary>
			/// Shared class reference for the list and combo controls; MetaTIWCustomControl.Instance is its parent.
			/// </summary>
			public MetaTIWCustomListCombo()
			{
				// These two assignments tie the reference to TIWCustomListCombo; a derived
				// reference runs this constructor first as its base constructor and then
				// overwrites both fields in its own constructor.
				FInstanceTypeHandle = typeof(TIWCustomListCombo).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomListCombo.Instance must exist before the list box and combo box references are built, because both
			/// read it as their parent.
			/// </summary>
			static MetaTIWCustomListCombo()
			{
				Instance = new TIWCustomListCombo.MetaTIWCustomListCombo();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomListCombo).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				// Builds a plain TIWCustomListCombo; each derived reference overrides Create, so a
				// call through a reference typed as this base still builds the type that reference
				// stands for.
				return new TIWCustomListCombo(AOwner);
			}
			#endregion
		}
	}


	internal partial class TIWStringList2 : Borland.Vcl.TStringList
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWStringList2 : Borland.Vcl.TStringList.MetaTStringList
		{
			public static MetaTIWStringList2 Instance;
			#region Constructors

			public MetaTIWStringList2()
			{
				// Parenting on MetaTStringList.Instance keeps this reference out of the control
				// tree, even though its factory takes a list/combo owner.
				FInstanceTypeHandle = typeof(TIWStringList2).TypeHandle;
				FClassParent = Borland.Vcl.TStringList.MetaTStringList.Instance;
			}
			#endregion

			static MetaTIWStringList2()
			{
				Instance = new TIWStringList2.MetaTIWStringList2();
				RuntimeHelpers.RunClassConstructor(typeof(TIWStringList2).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Declared virtual rather than override, so this Create with a TIWCustomListCombo
			/// owner starts a method slot of its own; the owner goes straight to the TIWStringList2
			/// constructor.
			/// </summary>
			public virtual Object Create([In] TIWCustomListCombo AOwner)
			{
				return new TIWStringList2(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWCustomListbox : TIWCustomListCombo, IIWInputControl, IIWSubmitControl, IIWInputControl40
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWCustomListbox : TIWCustomListCombo.MetaTIWCustomListCombo
		{
			public static MetaTIWCustomListbox Instance;
			#region Constructors

			/// <summary>
			/// The list box sits under MetaTIWCustomListCombo.Instance, beside the combo box, not under it.
			/// </summary>
			public MetaTIWCustomListbox()
			{
				FInstanceTypeHandle = typeof(TIWCustomListbox).TypeHandle;
				FClassParent = TIWCustomListCombo.MetaTIWCustomListCombo.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomListbox.Instance is the parent link that TIWListbox reads.
			/// </summary>
			static MetaTIWCustomListbox()
			{
				Instance = new TIWCustomListbox.MetaTIWCustomListbox();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomListbox).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWCustomListbox(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWCustomComboBox : TIWCustomListCombo, IIWInputControl, IIWSubmitControl, IIWInputControl40
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWCustomComboBox : TIWCustomListCombo.MetaTIWCustomListCombo
		{
			public static MetaTIWCustomComboBox Instance;
			#region Constructors

			/// <summary>
			/// The combo box reference is parented on the shared list/combo reference MetaTIWCustomListCombo.Instance.
			/// </summary>
			public MetaTIWCustomComboBox()
			{
				FInstanceTypeHandle = typeof(TIWCustomComboBox).TypeHandle;
				// Shares its parent with MetaTIWCustomListbox, so neither of the two references
				// lies on the other's parent chain.
				FClassParent = TIWCustomListCombo.MetaTIWCustomListCombo.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomComboBox.Instance must be set before TIWComboBox's reference is built, since it is that class's
			/// parent.
			/// </summary>
			static MetaTIWCustomComboBox()
			{
				Instance = new TIWCustomComboBox.MetaTIWCustomComboBox();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomComboBox).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWCustomComboBox(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWComboBox : TIWCustomComboBox
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWComboBox : TIWCustomComboBox.MetaTIWCustomComboBox
		{
			public static MetaTIWComboBox Instance;
			#region Constructors

			public MetaTIWComboBox()
			{
				FInstanceTypeHandle = typeof(TIWComboBox).TypeHandle;
				FClassParent = TIWCustomComboBox.MetaTIWCustomComboBox.Instance;
			}
			#endregion

			static MetaTIWComboBox()
			{
				// Building this Instance reads MetaTIWCustomComboBox.Instance in the constructor,
				// which runs that reference's static constructor first if it has not run yet.
				Instance = new TIWComboBox.MetaTIWComboBox();
				RuntimeHelpers.RunClassConstructor(typeof(TIWComboBox).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWComboBox(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWListbox : TIWCustomListbox
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWListbox : TIWCustomListbox.MetaTIWCustomListbox
		{
			public static MetaTIWListbox Instance;
			#region Constructors

			public MetaTIWListbox()
			{
				FInstanceTypeHandle = typeof(TIWListbox).TypeHandle;
				FClassParent = TIWCustomListbox.MetaTIWCustomListbox.Instance;
			}
			#endregion

			static MetaTIWListbox()
			{
				Instance = new TIWListbox.MetaTIWListbox();
				// The component's class constructor runs only after Instance is stored, so
				// TIWListbox's static setup finds a non-null reference if it reads one.
				RuntimeHelpers.RunClassConstructor(typeof(TIWListbox).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWListbox(AOwner);
			}
			#endregion
		}
	}


	#endregion

}
