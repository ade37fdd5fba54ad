/*
 * Base visual control that keeps its canvas and parent tracking in a TIWBaseControlImplementation
 * and, at design time, hands painting to a paint handler chosen by class name. The base
 * constructor calls InitControl, which builds FImplementation, and then InitDesignTime.
 * InitDesignTime creates the paint handler in design mode, or gives an unnamed run-time control a
 * free default name. When the parent changes, this control is removed from the old base
 * container's component list and added to the new one, and the implementation records the new
 * parent. Dispose unregisters from the container and then frees the design-time paint handler and
 * the implementation.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl.Units;
using IWBaseInterfaces;
using IWBaseInterfaces.Units;
using IWResourceStrings.Units;
using IWVCLBaseControl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWBaseControl
{
	[TUnitName("IWBaseControl")]
	public abstract partial class TIWBaseControl : TIWVCLBaseControl, IIWBaseControl
	{
		/// <summary>
		/// Created in InitControl and freed at the end of Dispose, so it is null before the first
		/// and after the second; Canvas, PaintTo and ParentContainer all go through it.
		/// </summary>
		internal TIWBaseControlImplementation FImplementation;
        /// <summary>
        /// Assigned only in design mode, by InitDesignTime; it stays null when no handler can be
        /// built, and Paint then falls back to the inherited outline.
        /// </summary>
        internal TIWPaintHandler FPaintHandler;
		/// <summary>
		/// The paint handler exists only in design mode, so it is freed only then. The control
		/// leaves its parent container before base.Dispose, and the implementation is released only
		/// after base.Dispose, so it is still reachable while the base class tears down.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			if (IsDesignMode)
			{
				object c = FPaintHandler;
				SysUtils.FreeAndNil(ref c);
				FPaintHandler = c as TIWPaintHandler;
			}
			if (ADispose && FImplementation.ParentContainer() != null)
			{
				FImplementation.ParentContainer().IWRemoveComponent(this);
			}
			base.Dispose(ADispose);
			if (ADispose)
			{
				object s = FImplementation;
				SysUtils.FreeAndNil(ref s);
				FImplementation = s as TIWBaseControlImplementation;
			}
		}

		protected internal virtual TIWPaintHandler InitPainthandler()
		{
			// Passes the runtime class name, so each subclass gets the handler registered under
			// its own name rather than this base class's.
			TIWPaintHandler c = CreatePaintHandler(Borland.Delphi.Units.System.GetMetaFromObject(this) as MetaTIWBaseControl, TControl.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(this)), this);
			return c;
		}

		protected internal IIWBaseContainer ParentContainer()
		{
			IIWBaseContainer c = FImplementation.ParentContainer();
			return c;
		}

		IIWBaseContainer IIWBaseControl.ParentContainer()
		{
			return ParentContainer();
		}


		protected internal void PaintTo(TCanvas ACanvas)
		{
			FImplementation.PaintTo(ACanvas);
		}
		void IIWBaseControl.PaintTo(TCanvas ACanvas)
		{
			PaintTo(ACanvas);
		}

		protected internal override TCanvas Canvas
		{
			get
			{
				TCanvas c = FImplementation.GetCanvas();
				return c;
			}
		}
		protected internal virtual void DoClick()
		{
			if (base.OnClick != null)
			{
				base.OnClick(this);
			}
		}
		protected internal override void TextChangedNotification()
		{
			Invalidate();
		}

		/// <summary>
		/// Rejects any name that contains the one-byte string built from byte 95. Pos is 1-based,
		/// so any result above zero means a match, and the exception carries RSInvalidComponentName
		/// formatted with the name. Accepted names go on to the inherited setter.
		/// </summary>
		protected internal override void SetName([In][TComponentName] string AValue)
		{
			AnsiString c;
			c.Data = new byte[1] { 95 };
			AnsiString by = c;
			AnsiString s;
			s.Data = Borland.Delphi.Units.System.StringToAnsiString(AValue);
			if (Borland.Delphi.Units.System.Pos(by, s) > 0)
			{
				string ch = IWResourceStrings.Units.IWResourceStrings.RSInvalidComponentName;
				object[] @as = new object[1]{AValue};
				throw new Exception(SysUtils.Format(ch, @as));
			}
			base.SetName(AValue);
		}
		/// <summary>
		/// The old container drops this control and the new one adds it before the implementation
		/// records the new parent. Either side is skipped when it is null or not a base container.
		/// </summary>
		protected internal override void ParentChanging(Component AOldParent, Component AParent)
		{
			if (AOldParent != null && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AOldParent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AOldParent).IWRemoveComponent(this);
			}
			if (AParent != null && IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(AParent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AParent).IWAddComponent(this);
			}
			// FImplementation is null before InitControl has run and after Dispose, hence the
			// check.
			if (FImplementation != null)
			{
				FImplementation.ParentChanging(AOldParent, AParent);
			}
			base.ParentChanging(AOldParent, AParent);
		}
		/// <summary>
		/// Draws only in design mode, so at run time this override paints nothing. With no paint
		/// handler it falls back to the inherited black outline.
		/// </summary>
		protected internal override void Paint()
		{
			if (IsDesignMode)
			{
				if (FPaintHandler != null)
				{
					FPaintHandler.Paint();
				}
				else
				{
					base.Paint();
				}
			}
		}
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
			if (IsDesignMode)
			{
				FPaintHandler = InitPainthandler();
			}
			// At run time an unnamed control with an owner gets the first free class name plus
			// number, counting from 1: if the class is X and the owner already holds X1, the name
			// becomes X2.
			if (!IsDesignMode && Borland.Delphi.Units.System.CompStr(base.Name, "") == 0 && TComponentHelper.get_Owner(this) != null)
			{
				int c = 1;
				do
				{
					string s = string.Concat(TControl.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(this) as TIWBaseControl.MetaTIWBaseControl), SysUtils.IntToStr(c));
					if (TComponentHelper.FindComponent(TComponentHelper.get_Owner(this), s) == null)
					{
						base.Name = s;
						break;
					}
					c++;
				}
				while (c != int.MinValue);
			}
		}
		/// <summary>
		/// Runs from the base constructor before FIsDesignMode is set, so IsDesignMode still reads
		/// false here; this is where FImplementation comes into being.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			AutoSize = true;
			base.ShowHint = true;
			FImplementation = new TIWBaseControlImplementation(this);
		}

		/// <summary>
		/// Looks the class name up in GIWRegisteredPaints and builds the handler from the metaclass
		/// stored as that entry's object; names not in the list get GDefaultPaintHandler if that is
		/// set. When the registry itself is null, no handler is made, not even the default, so the
		/// result can be null.
		/// </summary>
		[TMethod(4u)]
		public static TIWPaintHandler CreatePaintHandler(MetaTIWBaseControl Self, [In] string AClassName, [In] TControl AControl)
		{
			TIWPaintHandler c = null;
			if (IWBaseControl.Units.IWBaseControl.GIWRegisteredPaints != null)
			{
				int s = IWBaseControl.Units.IWBaseControl.GIWRegisteredPaints.IndexOf(AClassName);
				if (s > -1)
				{
					c = (((TStrings)IWBaseControl.Units.IWBaseControl.GIWRegisteredPaints).get_Objects(s) as TIWPaintHandler.MetaTIWPaintHandler).Create(AControl) as TIWPaintHandler;
				}
				else if (IWBaseControl.Units.IWBaseControl.GDefaultPaintHandler != null)
				{
					c = IWBaseControl.Units.IWBaseControl.GDefaultPaintHandler.Create(AControl) as TIWPaintHandler;
				}
			}
			return c;
		}
		public void Hide()
		{
			Visible = false;
		}
		public void Show()
		{
			Visible = true;
		}
		[return: TCaption]
		[System.Runtime.CompilerServices.SpecialName]
		public string get_Caption()
		{
			string c = base.Caption;
			return c;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Caption([In][TCaption] string Value)
		{
			base.Caption = Value;
		}
		public bool stored_Caption()
		{
			bool c = base.stored_Caption();
			return c;
		}
		[Browsable(false)]
		public new string Text
		{
			[return: TCaption]
			get
			{
				string c = base.Text;
				return c;
			}
			[param: In]
			[param: TCaption]
			set
			{
				base.Text = value;
			}
		}
		/// <summary>
		/// Forces the IWBaseControl unit's class initializer to run first, so that unit's static
		/// state is initialized before this type uses it.
		/// </summary>
		static TIWBaseControl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseControl.Units.IWBaseControl).TypeHandle);
		}
		public TIWBaseControl(Component AOwner)
			: base(AOwner)
		{
		}
		public override void Invalidate()
		{
			base.Invalidate();
		}
		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
		}
		public override bool Visible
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
		/// Explicit IIWBaseControl members route interface calls to the protected internal
		/// overrides above.
		/// </summary>
		TCanvas IWBaseInterfaces.IIWBaseControl.Canvas { get { return this.Canvas; } }
		void IWBaseInterfaces.IIWBaseControl.Paint() { this.Paint(); }
		void IWBaseInterfaces.IIWBaseControl.ParentChanging(Component AOldParent, Component AParent) { this.ParentChanging(AOldParent, AParent); }
	}
}
