using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseInterfaces;

using Borland.Delphi;

namespace IWCompOrderedListbox
{
	#region Class declarations

	public partial class TIWOrderedListbox : IWControl.TIWCustomControl, IIWSubmitControl, IIWInputControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWOrderedListbox : IWControl.TIWCustomControl.MetaTIWCustomControl
		{
			public static MetaTIWOrderedListbox Instance;
			#region Constructors

			/// <summary>
			/// Class reference for the ordered list box, parented directly on the control base MetaTIWCustomControl.Instance,
			/// not on the list/combo chain.
			/// </summary>
			public MetaTIWOrderedListbox()
			{
				FInstanceTypeHandle = typeof(TIWOrderedListbox).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.MetaTIWCustomControl.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWOrderedListbox.Instance is created once and then the control's static constructor is run.
			/// </summary>
			static MetaTIWOrderedListbox()
			{
				Instance = new TIWOrderedListbox.MetaTIWOrderedListbox();
				RuntimeHelpers.RunClassConstructor(typeof(TIWOrderedListbox).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Returns a new ordered list box owned by AOwner.
			/// </summary>
			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWOrderedListbox(AOwner);
			}
			#endregion
		}
	}


	#endregion

}
