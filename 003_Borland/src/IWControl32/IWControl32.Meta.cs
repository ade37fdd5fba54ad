/*
 * Builds class-reference objects for three types: the HTML 3.2 control implementation, the custom
 * 3.2 control and the input-capable 3.2 control. The implementation reference hangs off the base
 * HTML control implementation reference. The two control references form their own chain under
 * MetaTIWBaseHTMLControl.Instance, so neither chain contains the other's references. Each static
 * constructor stores Instance before running its component's class constructor, and each instance
 * constructor reads its parent's Instance, which sets the parent up first. Create is the factory
 * each reference offers.
 */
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
		public new partial class MetaTIWHTML32ControlImplementation : IWBaseHTMLControl.TIWBaseHTMLControlImplementation.MetaTIWBaseHTMLControlImplementation
		{
			public static MetaTIWHTML32ControlImplementation Instance;
			#region Constructors

			public MetaTIWHTML32ControlImplementation()
			{
				FInstanceTypeHandle = typeof(TIWHTML32ControlImplementation).TypeHandle;
				// The parent is the implementation base, not a control reference, so this
				// reference is not a descendant of MetaTIWCustomControl32.Instance.
				FClassParent = IWBaseHTMLControl.TIWBaseHTMLControlImplementation.MetaTIWBaseHTMLControlImplementation.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWHTML32ControlImplementation.Instance is created once and shared.
			/// </summary>
			static MetaTIWHTML32ControlImplementation()
			{
				Instance = new TIWHTML32ControlImplementation.MetaTIWHTML32ControlImplementation();
				RuntimeHelpers.RunClassConstructor(typeof(TIWHTML32ControlImplementation).TypeHandle);
			}

			#region Method dummy stubs

			/// <summary>
			/// Builds an implementation object for the given component; the argument goes straight
			/// to the TIWHTML32ControlImplementation constructor.
			/// </summary>
			public override Object Create(System.ComponentModel.Component AComponent)
			{
				return new TIWHTML32ControlImplementation(AComponent);
			}
			#endregion
		}
	}


	public partial class TIWCustomControl32 : IWBaseHTMLControl.TIWBaseHTMLControl, IIWHTML32Control, IIWHTML32Component, IIWTabOrder, IIWBaseHTMLComponent, IIWBaseComponent, IIWBaseHTMLControl
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public new partial class MetaTIWCustomControl32 : IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl
		{
			public static MetaTIWCustomControl32 Instance;
			#region Constructors

			/// <summary>
			/// Class reference for the base HTML 3.2 control; text and button references use MetaTIWCustomControl32.Instance as
			/// their parent.
			/// </summary>
			public MetaTIWCustomControl32()
			{
				FInstanceTypeHandle = typeof(TIWCustomControl32).TypeHandle;
				FClassParent = IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWCustomControl32.Instance must be assigned before any derived 3.2 control reference is built.
			/// </summary>
			static MetaTIWCustomControl32()
			{
				Instance = new TIWCustomControl32.MetaTIWCustomControl32();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomControl32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				// Builds a TIWCustomControl32 itself; the TIWControl32 reference overrides this,
				// so a call through a reference typed as MetaTIWCustomControl32 still creates the
				// type that reference stands for.
				return new TIWCustomControl32(AOwner);
			}
			#endregion
		}
	}


	public partial class TIWControl32 : TIWCustomControl32, IIWInputControl
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public new partial class MetaTIWControl32 : TIWCustomControl32.MetaTIWCustomControl32
		{
			public static MetaTIWControl32 Instance;
			#region Constructors

			/// <summary>
			/// TIWControl32 adds input handling on top of the custom 3.2 control; its parent link
			/// is MetaTIWCustomControl32.Instance.
			/// </summary>
			public MetaTIWControl32()
			{
				FInstanceTypeHandle = typeof(TIWControl32).TypeHandle;
				FClassParent = TIWCustomControl32.MetaTIWCustomControl32.Instance;
			}
			#endregion

			/// <summary>
			/// MetaTIWControl32.Instance is set and then the TIWControl32 static constructor runs.
			/// </summary>
			static MetaTIWControl32()
			{
				// Constructing this Instance first runs the MetaTIWCustomControl32 constructor as
				// its base constructor, then overwrites that type handle and parent with
				// TIWControl32's.
				Instance = new TIWControl32.MetaTIWControl32();
				RuntimeHelpers.RunClassConstructor(typeof(TIWControl32).TypeHandle);
			}

			#region Method dummy stubs

			public override Object Create(System.ComponentModel.Component AOwner)
			{
				return new TIWControl32(AOwner);
			}
			#endregion
		}
	}


	#endregion

}
