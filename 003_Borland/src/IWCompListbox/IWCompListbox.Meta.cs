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
		public new partial class qq : IWControl.TIWCustomControl.kv
		{
			public static qq azr;
			#region Constructors

			/// <summary>
			/// Shared class reference for the list and combo controls; aty is its parent.
			/// </summary>
			public qq()
			{
				FInstanceTypeHandle = typeof(TIWCustomListCombo).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.kv.aty;
			}
			#endregion

			/// <summary>
			/// azr must exist before the list box and combo box references are built, because both
			/// read it as their parent.
			/// </summary>
			static qq()
			{
				azr = new TIWCustomListCombo.qq();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomListCombo).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Builds the common base itself when asked through this exact reference.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWCustomListCombo(AOwner);
				return result;
			}
			#endregion
		}
	}


	internal partial class TIWStringList2 : Borland.Vcl.TStringList
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class qr : Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd
		{
			public static qr azs;
			#region Constructors

			/// <summary>
			/// TIWStringList2 is internal, but its class reference still links to the string list
			/// reference so that list type checks pass.
			/// </summary>
			public qr()
			{
				FInstanceTypeHandle = typeof(TIWStringList2).TypeHandle;
				FClassParent = Borland.Vcl.TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
			}
			#endregion

			static qr()
			{
				azs = new TIWStringList2.qr();
				RuntimeHelpers.RunClassConstructor(typeof(TIWStringList2).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// This factory is virtual, not an override; it takes the owning list or combo control
			/// instead of a component, so the base string list creation path does not reach it.
			/// </summary>
			public virtual Object __n44d8890f883820620ec58307([In] TIWCustomListCombo AOwner)
			{
				Object result = new TIWStringList2(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWCustomListbox : TIWCustomListCombo, IIWInputControl, IIWSubmitControl, IIWInputControl40
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class qs : TIWCustomListCombo.qq
		{
			public static qs azt;
			#region Constructors

			/// <summary>
			/// The list box sits under azr, beside the combo box, not under it.
			/// </summary>
			public qs()
			{
				FInstanceTypeHandle = typeof(TIWCustomListbox).TypeHandle;
				FClassParent = TIWCustomListCombo.qq.azr;
			}
			#endregion

			/// <summary>
			/// azt is the parent link that TIWListbox reads.
			/// </summary>
			static qs()
			{
				azt = new TIWCustomListbox.qs();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomListbox).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWCustomListbox(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWCustomComboBox : TIWCustomListCombo, IIWInputControl, IIWSubmitControl, IIWInputControl40
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class qt : TIWCustomListCombo.qq
		{
			public static qt azu;
			#region Constructors

			/// <summary>
			/// The combo box reference is parented on the shared list/combo reference azr.
			/// </summary>
			public qt()
			{
				FInstanceTypeHandle = typeof(TIWCustomComboBox).TypeHandle;
				FClassParent = TIWCustomListCombo.qq.azr;
			}
			#endregion

			/// <summary>
			/// azu must be set before TIWComboBox's reference is built, since it is that class's
			/// parent.
			/// </summary>
			static qt()
			{
				azu = new TIWCustomComboBox.qt();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomComboBox).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWCustomComboBox(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWComboBox : TIWCustomComboBox
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class qu : TIWCustomComboBox.qt
		{
			public static qu azv;
			#region Constructors

			/// <summary>
			/// Chain here: TIWComboBox, then TIWCustomComboBox, then TIWCustomListCombo, then the
			/// control base.
			/// </summary>
			public qu()
			{
				FInstanceTypeHandle = typeof(TIWComboBox).TypeHandle;
				FClassParent = TIWCustomComboBox.qt.azu;
			}
			#endregion

			static qu()
			{
				azv = new TIWComboBox.qu();
				RuntimeHelpers.RunClassConstructor(typeof(TIWComboBox).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWComboBox(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWListbox : TIWCustomListbox
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class qv : TIWCustomListbox.qs
		{
			public static qv azw;
			#region Constructors

			/// <summary>
			/// The chain mirrors the combo side: TIWListbox, then TIWCustomListbox, then
			/// TIWCustomListCombo.
			/// </summary>
			public qv()
			{
				FInstanceTypeHandle = typeof(TIWListbox).TypeHandle;
				FClassParent = TIWCustomListbox.qs.azt;
			}
			#endregion

			static qv()
			{
				azw = new TIWListbox.qv();
				RuntimeHelpers.RunClassConstructor(typeof(TIWListbox).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns a new list box owned by AOwner.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWListbox(AOwner);
				return result;
			}
			#endregion
		}
	}


	#endregion

}
