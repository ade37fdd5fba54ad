/*
 * Gives four IntraWeb control classes, two labels and two navigators, one class-reference object
 * (Meta) each, so code holding only a class reference can create the right control type. Each Meta
 * points through FClassParent to its parent's Meta, forming a chain that follows inheritance:
 * TIWCSLabel's points to TIWCustomCSLabel's, which points to the TIWCustomLabel one named
 * __nafc68ce755af90b7c83a36fb. A static constructor builds each Meta's single Instance and then
 * runs the outer control type's static constructor. Create(AOwner) is the virtual constructor
 * called through that reference.
 */
namespace IWCSStdCtrls
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Resources;
	using Borland.Delphi;
	using Borland.Vcl;
	using intraweb;
	using IWBaseControl;
	using IWControl;
	using IWBaseHTML40Interfaces;
	using IWVCLComponent;
	using IWBaseInterfaces;
	using IWBaseHTMLControl;
	using IWBaseHTML40Control;
	using IWHTMLTag;
	using IWHTML40Tag;
	using IWHTMLControls;
	using IWHTML40Controls;
	using IWTypes;
	using IWCompLabel;
	using IWRenderContext;
	using IWInit;
	using IWHTMLContainer;
	using IWCompEdit;
	using IWGlobal;
	using IWMimeTypes;
	using IWURL;
	using IWAccess;
	using IWServerController;
	using IWResourceStrings.Units;
	[TUnitName("IWCSStdCtrls")]
	public partial class TIWCustomCSLabel : IWCompLabel.TIWCustomLabel
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWCompLabel.TIWCustomLabel.__nafc68ce755af90b7c83a36fb
		{
			/// <summary>
			/// Records which .NET type this class reference stands for. The parent is the base
			/// Meta's shared Instance, not a new object, so every TIWCustomLabel class reference in
			/// the chain points at one parent.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWCustomCSLabel).TypeHandle;
				FClassParent = IWCompLabel.TIWCustomLabel.__nafc68ce755af90b7c83a36fb.Instance;
			}
			
			/// <summary>
			/// Runs once, before first use: fills Instance first, then makes sure
			/// TIWCustomCSLabel's own static initialization has run, so reaching the class
			/// reference also brings up the control type's static state.
			/// </summary>
			static Meta()
			{
				Instance = new TIWCustomCSLabel.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCustomCSLabel).TypeHandle);
			}
			
			/// <summary>
			/// Virtual constructor: a caller holding this Instance, or a subclass Instance through
			/// a base-typed reference, gets a new control of the matching type owned by AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWCustomCSLabel(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWCSStdCtrls")]
	public partial class TIWCSLabel : TIWCustomCSLabel
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : TIWCustomCSLabel.Meta
		{
			/// <summary>
			/// The parent is TIWCustomCSLabel.Meta.Instance, one level up, so walking FClassParent
			/// goes from TIWCSLabel to TIWCustomCSLabel and then to TIWCustomLabel.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWCSLabel).TypeHandle;
				FClassParent = TIWCustomCSLabel.Meta.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWCSLabel.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCSLabel).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				// Overrides the inherited Create, so this Instance builds a TIWCSLabel rather than
				// a TIWCustomCSLabel.
				object result = new TIWCSLabel(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWCSStdCtrls")]
	public partial class TIWCSCustomNavigator : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : IWControl.TIWCustomControl.__n15416377395bd7a723a26bad
		{
			/// <summary>
			/// Same pattern as the labels, but the parent is the TIWCustomControl class reference
			/// named __n15416377395bd7a723a26bad.
			/// </summary>
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWCSCustomNavigator).TypeHandle;
				FClassParent = IWControl.TIWCustomControl.__n15416377395bd7a723a26bad.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWCSCustomNavigator.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCSCustomNavigator).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWCSCustomNavigator(AOwner);
				return result;
			}
		}
	}

	[TUnitName("IWCSStdCtrls")]
	public partial class TIWCSNavigator : TIWCSCustomNavigator
	{
		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class Meta : TIWCSCustomNavigator.Meta
		{
			public Meta()
			{
				FInstanceTypeHandle = typeof(TIWCSNavigator).TypeHandle;
				FClassParent = TIWCSCustomNavigator.Meta.Instance;
			}
			
			static Meta()
			{
				Instance = new TIWCSNavigator.Meta();
				RuntimeHelpers.RunClassConstructor(typeof(TIWCSNavigator).TypeHandle);
			}
			
			/// <summary>
			/// Without this override, TIWCSNavigator.Meta.Instance would build a
			/// TIWCSCustomNavigator.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				object result = new TIWCSNavigator(AOwner);
				return result;
			}
		}
	}
}
