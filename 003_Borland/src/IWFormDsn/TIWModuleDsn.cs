/*
 * An abstract container control that paints its own background: it fills the client area with its
 * color and draws a black dot every 8 pixels. It creates its canvas on first use and frees it on
 * disposal. It repaints after horizontal or vertical scrolling. When it is the streaming root, it
 * reports its owned components that have no parent as children.
 */
using Borland.Delphi;
using System;
#pragma warning disable 109
namespace IWFormDsn
{
	[TUnitName("IWFormDsn")]
	public abstract partial class TIWModuleDsn : IWContainer.TIWContainer
	{
		internal Borland.Vcl.TControlCanvas FCanvas;

		/// <summary>
		/// The canvas is created on first access and bound to this control, so every later call
		/// shares one instance until Dispose frees it.
		/// </summary>
		protected internal override Borland.Vcl.TCanvas Canvas
		{
		get
		{
			if (FCanvas == null)
			{
				FCanvas = new Borland.Vcl.TControlCanvas();
				FCanvas.Control = this;
			}
			Borland.Vcl.TCanvas result = FCanvas;
			return result;
		}
		}

		protected internal override void Paint()
		{
			this.Canvas.Lock();
			Borland.Vcl.TColor color = base.Color;
			int gridStep = 8;
			int row;
			int lastRow;
			int column;
			int lastColumn;
			Borland.Vcl.TRect rect = base.ClientRect;
			// When no color is set (clNone), the background is painted white.
			if (IWColor.Units.IWColor.toTColor(color) != Borland.Vcl.TColor.clNone)
			{
				Borland.Vcl.TColor brushColor = IWColor.Units.IWColor.toTColor(color);
				this.Canvas.Brush.Color = brushColor;
			}
			else
			{
				this.Canvas.Brush.Color = Borland.Vcl.TColor.clWhite;
			}
			this.Canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsSolid;
			this.Canvas.Pen.Color = Borland.Vcl.TColor.clBlack;
			this.Canvas.FillRect(rect);
			column = 1;
			// The grid size comes from the parent's client area, not this control's. For example,
			// a parent width of 100 gives lastColumn 12, so dots fall at x = 8 through 96.
			lastColumn = base.Parent.ClientWidth / gridStep;
			if (lastColumn >= column)
			{
				// The limit is raised by one so the do-while loop includes the last computed
				// column.
				lastColumn = checked(lastColumn + 1);
				do
				{
					row = 1;
					// The row limit is recomputed for each column from the parent's client height.
					lastRow = base.Parent.ClientHeight / gridStep;
					if (lastRow >= row)
					{
						lastRow = checked(lastRow + 1);
						do
						{
							checked
							{
								this.Canvas.set_Pixels(column * gridStep, row * gridStep, Borland.Vcl.TColor.clBlack);
							}
							row = checked(row + 1);
						}
						while (row != lastRow);
					}
					column = checked(column + 1);
				}
				while (column != lastColumn);
			}
			this.Canvas.Unlock();
		}

		[MessageMethod(276)]
		public virtual void WMHScroll(ref Borland.Vcl.TWMScroll Message)
		{
			// The base class handles the scroll first. The control is then invalidated so the grid
			// repaints at its new position.
			base.WMHScroll(ref Message);
			this.Invalidate();
		}

		[MessageMethod(277)]
		public virtual void WMVScroll(ref Borland.Vcl.TWMScroll Message)
		{
			base.WMVScroll(ref Message);
			this.Invalidate();
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			base.ControlStyle = Borland.Vcl.TControlStyle.csAcceptsControls
				| Borland.Vcl.TControlStyle.csCaptureMouse
				| Borland.Vcl.TControlStyle.csClickEvents
				| Borland.Vcl.TControlStyle.csSetCaption
				| Borland.Vcl.TControlStyle.csDoubleClicks;
			// Default size in pixels for a newly initialised control.
			base.Width = 185;
			base.Height = 41;
		}

		public override void GetChildren(Borland.Vcl.TGetChildProc AProc, System.ComponentModel.Component ARoot)
		{
			int index;
			int lastIndex;
			System.ComponentModel.Component component;
			base.GetChildren(AProc, ARoot);
			// Children are only listed when this control is the root. Owned components that have a
			// parent are skipped here.
			if (object.Equals(ARoot, this))
			{
				index = 0;
				lastIndex = checked(Borland.Vcl.TComponentHelper.get_ComponentCount(this) - 1);
				if (lastIndex >= index)
				{
					lastIndex = checked(lastIndex + 1);
					do
					{
						component = Borland.Vcl.TComponentHelper.get_Components(this, index);
						if (!Borland.Vcl.TComponentHelper.HasParent(component))
						{
							AProc.Invoke(component);
						}
						index = checked(index + 1);
					}
					while (index != lastIndex);
				}
			}
		}

		protected override void Dispose(bool ADispose)
		{
			// FreeAndNil takes an object by reference, so the field is copied out and back, which
			// leaves FCanvas null.
			object canvas = FCanvas;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref canvas);
			FCanvas = canvas as Borland.Vcl.TControlCanvas;
			base.Dispose(ADispose);
		}

		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		static TIWModuleDsn()
		{
			// Runs the unit class's static constructor before this type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFormDsn.Units.IWFormDsn).TypeHandle);
		}

		public TIWModuleDsn(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
