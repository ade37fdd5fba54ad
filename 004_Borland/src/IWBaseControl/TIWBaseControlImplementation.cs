/*
 * Holds the per-control state that TIWBaseControl delegates to: the control reference, a lazily
 * created canvas and the last container parent it was told about. ParentContainer resolves the
 * owning container by checking, in order, the recorded parent, the control's Parent, and the
 * parent of an enclosing frame. PaintTo swaps in a caller's canvas for the length of one Paint
 * call. The remaining class-level helpers forward to TObjectHelper.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl.Units;
using IWBaseInterfaces;
using IWBaseInterfaces.Units;
using IWException.Units;
using IWFont;
using IWHTMLTag;
using IWResourceStrings.Units;
using IWStreams;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IWBaseControl
{
	[TUnitName("IWBaseControl")]
	public partial class TIWBaseControlImplementation : IDisposable
	{
        /// <summary>
        /// AComponent cast to TControl, so it is null when the component is not a control; Control,
        /// GetCanvas and PaintTo rely on it.
        /// </summary>
        internal TControl FControl;
		internal TCanvas FCanvas;
		internal Component FComponent;
        /// <summary>
        /// Written only by ParentChanging, and only with null or a base container.
        /// </summary>
        internal Component FParent;
        protected internal bool Disposed_;
		public IIWBaseContainer ParentContainer()
		{
			IIWBaseContainer c = null;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(FParent))
			{
				c = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(FParent);
			}
			else if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Control.Parent))
			{
				c = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Control.Parent);
			}
			else if (Control.Parent is TFrame && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(((TControl)Control.Parent).Parent))
			{
				// A control placed on a frame is served by the container that holds the frame;
				// when no case matches, the result is null.
				c = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(((TControl)Control.Parent).Parent);
			}
			return c;
		}
		/// <summary>
		/// A new parent that is neither null nor a base container leaves FParent unchanged.
		/// </summary>
		public void ParentChanging(Component AOldParent, Component AParent)
		{
			if (AParent == null || IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AParent))
			{
				FParent = AParent;
			}
		}
		/// <summary>
		/// The previous canvas is restored in finally even if Paint throws; ACanvas stays with the
		/// caller and is not freed here.
		/// </summary>
		public void PaintTo(TCanvas ACanvas)
		{
			TCanvas c = FCanvas;
			try
			{
				FCanvas = ACanvas;
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(Control).Paint();
			}
			finally
			{
				FCanvas = c;
			}
		}
		/// <summary>
		/// Created on first use and bound to Control, then reused until Dispose frees it.
		/// </summary>
		public TCanvas GetCanvas()
		{
			if (FCanvas == null)
			{
				FCanvas = new TControlCanvas();
                ((TControlCanvas)FCanvas).Control = Control;
			}
			TCanvas c = FCanvas;
			return c;
		}
		public TIWBaseControlImplementation(Component AComponent)
		{
			FComponent = AComponent;
			FControl = AComponent as TControl;
		}
		/// <summary>
		/// Disposed_ makes every call after the first do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				object c = FCanvas;
				SysUtils.FreeAndNil(ref c);
				FCanvas = c as TCanvas;
				Disposed_ = true;
			}
		}

		[Browsable(false)]
		public TControl Control
		{
			get
			{
				TControl c = FControl;
				return c;
			}
		}

		[Browsable(false)]
		public TCanvas Canvas
		{
			get
			{
				TCanvas c = GetCanvas();
				return c;
			}
		}
		/// <summary>
		/// Free and the static class helpers below only forward to TObjectHelper with this instance
		/// or the given metaclass.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TClassReference))]
		public TClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethod(4u)]
		public static string ClassName(MetaTIWBaseControlImplementation Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(MetaTIWBaseControlImplementation Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(TClassReference))]
		public static TClassReference ClassParent(MetaTIWBaseControlImplementation Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static Type ClassInfo(MetaTIWBaseControlImplementation Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(MetaTIWBaseControlImplementation Self, TClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaTIWBaseControlImplementation Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(MetaTIWBaseControlImplementation Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the IWBaseControl unit's class initializer before this type is used.
		/// </summary>
		static TIWBaseControlImplementation()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
		}
	}
}
