using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseHTMLControl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWHTML32Interfaces;

using Borland.Delphi;

namespace IWControl32
{
	#region Class declarations

	public partial class TIWHTML32ControlImplementation : IWBaseHTMLControl.TIWBaseHTMLControlImplementation
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class rd : IWBaseHTMLControl.TIWBaseHTMLControlImplementation.kk
		{
			public static rd bae;
			#region Constructors

			/// <summary>
			/// Reference for the HTML 3.2 control implementation object, which is created from a
			/// component rather than an owner.
			/// </summary>
			public rd()
			{
				FInstanceTypeHandle = typeof(TIWHTML32ControlImplementation).TypeHandle;
				FClassParent = IWBaseHTMLControl.TIWBaseHTMLControlImplementation.kk.atn;
			}
			#endregion

			/// <summary>
			/// bae is created once and shared.
			/// </summary>
			static rd()
			{
				bae = new TIWHTML32ControlImplementation.rd();
				RuntimeHelpers.RunClassConstructor(typeof(TIWHTML32ControlImplementation).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// The argument is the component being implemented, not an owner.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AComponent)
			{
				Object result = new TIWHTML32ControlImplementation(AComponent);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWCustomControl32 : IWBaseHTMLControl.TIWBaseHTMLControl, IIWHTML32Control, IIWHTML32Component, IIWTabOrder, IIWBaseHTMLComponent, IIWBaseComponent, IIWBaseHTMLControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class re : IWBaseHTMLControl.TIWBaseHTMLControl.dz
		{
			public static re baf;
			#region Constructors

			/// <summary>
			/// Class reference for the base HTML 3.2 control; text and button references use baf as
			/// their parent.
			/// </summary>
			public re()
			{
				FInstanceTypeHandle = typeof(TIWCustomControl32).TypeHandle;
				FClassParent = IWBaseHTMLControl.TIWBaseHTMLControl.dz.bhe;
			}
			#endregion

			/// <summary>
			/// baf must be assigned before any derived 3.2 control reference is built.
			/// </summary>
			static re()
			{
				baf = new TIWCustomControl32.re();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomControl32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWCustomControl32(AOwner);
				return result;
			}
			#endregion
		}
	}


	public partial class TIWControl32 : TIWCustomControl32, IIWInputControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class rf : TIWCustomControl32.re
		{
			public static rf bag;
			#region Constructors

			/// <summary>
			/// TIWControl32 adds input handling on top of the custom 3.2 control; its parent link
			/// is baf.
			/// </summary>
			public rf()
			{
				FInstanceTypeHandle = typeof(TIWControl32).TypeHandle;
				FClassParent = TIWCustomControl32.re.baf;
			}
			#endregion

			/// <summary>
			/// bag is set and then the TIWControl32 static constructor runs.
			/// </summary>
			static rf()
			{
				bag = new TIWControl32.rf();
				RuntimeHelpers.RunClassConstructor(typeof(TIWControl32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				Object result = new TIWControl32(AOwner);
				return result;
			}
			#endregion
		}
	}


	#endregion

}
