/*
 * Hands a paint routine the control it draws and the canvas to draw on. The constructor stores the
 * control, and a subclass supplies Paint. ControlCanvas calls GetControlCanvas, which asks the
 * control's base-control interface for its canvas. The remaining public members pass the instance
 * or its metaclass to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWBaseControl
{
	[TUnitName("IWBaseControl")]
	public abstract partial class TIWPaintHandler
	{
		/// <summary>
		/// The control being painted, fixed by the constructor and read back through Control and
		/// GetControlCanvas.
		/// </summary>
		internal TControl fControl;
		public TIWPaintHandler(TControl AControl)
		{
			fControl = AControl;
		}
		/// <summary>
		/// Each concrete handler draws here, normally onto ControlCanvas.
		/// </summary>
		public abstract void Paint();
		/// <summary>
		/// Returns null when the control does not pass isBaseControl, so callers must check for
		/// null before drawing.
		/// </summary>
		internal TCanvas GetControlCanvas()
		{
			TCanvas result = null;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseControl(fControl))
			{
				result = IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(fControl).Canvas;
			}
			return result;
		}
		protected internal TControl Control
		{
			get
			{
				TControl result = null;
				result = fControl;
				return result;
			}
		}
		[Browsable(false)]
		public TCanvas ControlCanvas
		{
			get
			{
				TCanvas result = null;
				result = GetControlCanvas();
				return result;
			}
		}
		/// <summary>
		/// Free and the class-level members after it return whatever TObjectHelper reports for this
		/// instance or for Self.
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
		[TMethod(TMethodKind.mkClassFunction)]
		public static string ClassName(MetaTIWPaintHandler Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static bool ClassNameIs(MetaTIWPaintHandler Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		[return: TAliasType(typeof(TClassReference))]
		public static TClassReference ClassParent(MetaTIWPaintHandler Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static Type ClassInfo(MetaTIWPaintHandler Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static bool InheritsFrom(MetaTIWPaintHandler Self, TClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress(MetaTIWPaintHandler Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(TMethodKind.mkClassFunction)]
		public static string MethodName(MetaTIWPaintHandler Self, MemberInfo ACode)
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
	}
	[TClassRef(typeof(TIWPaintHandler))]
	public class TIWPaintHandlerClass : TAliasTypeBase
	{
		/// <summary>
		/// Maps this class reference to the TIWPaintHandler metaclass type.
		/// </summary>
		public Type GetOriginalType()
		{
			Type result = null;
			result = typeof(TIWPaintHandler.MetaTIWPaintHandler);
			return result;
		}
	}
}
