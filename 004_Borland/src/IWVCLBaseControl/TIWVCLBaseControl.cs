/*
 * Design-surface base for IW controls, built on TControl. Its constructor calls InitControl,
 * records design mode from the component state and then calls InitDesignTime, so subclasses hook
 * those two steps. At design time, paint messages go through Canvas to IWPaint and Paint, which
 * draws a black outline by default. At run time, alignment requests go to an enclosing
 * TIWBaseContainer instead. SetParent wraps a parent change with the ParentChanging and
 * AfterParentChanging hooks.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseInterfaces.Units;
using IWResourceStrings.Units;
using IWUtils.Units;
using IWVCLBaseControl.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWVCLBaseControl
{
	[TUnitName("IWVCLBaseControl")]
	public abstract class TIWVCLBaseControl : TControl
	{
		[Browsable(true), DefaultValue((short)(-1))]
		public new virtual bool Visible
		{
			get
			{
				bool c = base.Visible;
				return c;
			}
			set
			{
				base.Visible = value;
			}
		}

		/// <summary>
		/// Mirrors the value last passed to SetAutoSize.
		/// </summary>
		internal bool FAutoSize;

		/// <summary>
		/// Set once in the constructor from bit 16 of ComponentState and not changed afterwards.
		/// </summary>
		internal bool FIsDesignMode;

		protected internal abstract TTabOrder getTabOrder();

		protected internal abstract void setTabOrder(TTabOrder AValue);

		[return: TCaption]
		protected internal virtual string getText()
		{
			string c = base.Text;
			return c;
		}

		protected internal abstract void TextChangedNotification();

		protected internal abstract TCanvas Canvas { get; }

		internal bool GetIsLoading()
		{
			// Tests bit 1 of ComponentState.
			bool c = ((int)TComponentHelper.get_ComponentState(this) & 1) != 0;
			return c;
		}
		protected internal virtual void ColorChanged()
		{
		}
		/// <summary>
		/// Forwards this message to the parameterless ColorChanged hook, which does nothing unless
		/// overridden.
		/// </summary>
		[MessageMethod(45069)]
		public virtual void ColorChanged(ref TMessage AMessage)
		{
			ColorChanged();
		}


		protected internal bool GetAutoSize()
		{
			bool c = FAutoSize;
			return c;
		}
		protected internal override void SetAutoSize(bool AValue)
		{
			base.SetAutoSize(AValue);
			FAutoSize = AValue;
			if (AValue)
			{
				AdjustSize();
			}
		}
		/// <summary>
		/// Forwards text-change messages to TextChangedNotification, which each subclass must
		/// implement.
		/// </summary>
		[MessageMethod(45074)]
		public virtual void TextChanged(ref TMessage AMessage)
		{
			TextChangedNotification();
		}
		[MessageMethod(15)]
		public virtual void WMPaint(ref TWMPaint AMessage)
		{
			// Acts only at design time and with a nonzero DC. The canvas is locked and given the
			// message's DC for the duration of IWPaint, and its handle is reset to 0 before the
			// lock is released, even when painting throws.
			if (IsDesignMode && AMessage.DC != 0u)
			{
				Canvas.Lock();
				try
				{
					Canvas.Handle = AMessage.DC;
					try
					{
						IWPaint();
					}
					finally
					{
						Canvas.Handle = 0u;
					}
				}
				finally
				{
					Canvas.Unlock();
				}
			}
		}
		protected internal virtual void IWPaint()
		{
			Paint();
		}
		protected internal virtual void Paint()
		{
			TCanvas c;
			// Five points bring the outline back to the origin; for a 100 by 50 control they are
			// (0,0), (99,0), (99,49), (0,49), (0,0).
			TPoint[] s = new TPoint[5];
			if (IsDesignMode)
			{
				c = Canvas;
				c.Pen.Color = TColor.clBlack;
				ref TPoint t0 = ref s[0];
				t0 = Types.Point(0, 0);
				ref TPoint t1 = ref s[1];
				t1 = Types.Point(checked(base.Width - 1), 0);
				ref TPoint t2 = ref s[2];
				t2 = checked(Types.Point(base.Width - 1, base.Height - 1));
				ref TPoint t3 = ref s[3];
				t3 = Types.Point(0, checked(base.Height - 1));
				ref TPoint t4 = ref s[4];
				t4 = Types.Point(0, 0);
				c.Polyline(s);
			}
		}
		protected internal virtual void InitDesignTime()
		{
		}
		protected internal virtual void InitControl()
		{
		}
		protected internal override void RequestAlign()
		{
			// At run time a parent that is a TIWBaseContainer is told to ForceAlign, and any other
			// parent gets no alignment call; at design time the inherited behaviour applies.
			if (!IsDesignMode)
			{
				if (base.Parent != null && base.Parent is IWVCLBaseContainer.TIWBaseContainer)
				{
					(base.Parent as IWVCLBaseContainer.TIWBaseContainer).ForceAlign();
				}
			}
			else
			{
				base.RequestAlign();
			}
		}
		protected internal void SetTransparent()
		{
			Windows.SetBkMode(Canvas.Handle, 1);
		}

		protected internal bool HasOnClick()
		{
			bool c = base.OnClick != null;
			return c;
		}
		protected internal override void SetParent(TWinControl AParent)
        {
            // At design time, a parent that is neither a base container nor a frame only triggers
            // a warning; the parent is still set.
            if (IsDesignMode && AParent != null && !IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AParent) && !(AParent is TFrame))
            {
				IWUtils.Units.IWUtils.GWarningProc(IWResourceStrings.Units.IWResourceStrings.RSCanUseIWControlOnVCLForm);
			}
			// ParentChanging sees the old and new parents before the change, and the captured old
			// parent lets AfterParentChanging run only when base.SetParent actually changed it.
			TWinControl c = Parent;
			if (!Equals(AParent, Parent))
			{
				ParentChanging(base.Parent, AParent);
			}
			base.SetParent(AParent);
			if (!Equals(c, Parent))
			{
				AfterParentChanging(c, Parent);
			}
		}
		protected internal virtual void ParentChanging(Component AOldParent, Component AParent)
		{
		}
		protected internal virtual void AfterParentChanging(Component AOldParent, Component AParent)
		{
		}
		protected internal bool AutoSize
		{
			get
			{
				bool c = GetAutoSize();
				return c;
			}
			set
			{
				SetAutoSize(value);
			}
		}
		protected internal bool isLoading
		{
			get
			{
				bool c = GetIsLoading();
				return c;
			}
		}

		protected override void Dispose(bool ADispose)
		{
			base.Dispose(ADispose);
		}

	    public override void SetText([In][TCaption] string AValue)
		{
			base.SetText(AValue);
		}

	    static TIWVCLBaseControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
		}
		/// <summary>
		/// InitControl runs while IsDesignMode still reads false; InitDesignTime runs after the
		/// flag is set and can rely on it.
		/// </summary>
		public TIWVCLBaseControl(Component AOwner)
			: base(AOwner)
		{
			InitControl();
			FIsDesignMode = ((int)TComponentHelper.get_ComponentState(this) & 16) != 0;
			InitDesignTime();
		}
		/// <summary>
		/// Disposed_ keeps a second call from running the inherited Destroy again.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}

        [Browsable(false)]
        public bool IsDesignMode
        {
            get
            {
                bool c = FIsDesignMode;
                return c;
            }
        }

		[Browsable(false)]
		public TTabOrder TabOrder
		{
			get
			{
                TTabOrder c = getTabOrder();
				return c;
			}
			set
			{
				setTabOrder(value);
			}
		}
	}
}
