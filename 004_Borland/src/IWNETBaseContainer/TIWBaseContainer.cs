/*
 * Keeps a shared, static loading counter in step with control initialization and calls Loaded once
 * that counter reaches zero, doing none of this in design mode. The constructor and
 * BeginInit/EndInit adjust the counter. Color and WebColor share one backing field, and setting
 * either raises ColorChanged.
 */
using Borland.Delphi;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWNETBaseControl;
using IWNetComponent;
using Borland.Vcl;

namespace IWNETBaseContainer
{
	[TUnitName("IWNETBaseContainer")]
	public partial class TIWBaseContainer : IWNETBaseControl.TIWNETBaseControl, ILoading
	{
		internal TColor fColor;
		internal TColor GetColor()
		{
			return fColor;
		}

		internal void SetColor([In]TColor value)
		{
			// Stored before notifying, so ColorChanged reads the new value.
			fColor = value;
			ColorChanged();
		}

		protected override void Dispose(bool ADispose)
		{
			base.Dispose(ADispose);
		}

		protected internal override Rectangle GetClientRect()
		{
			// The client area starts at the origin and spans the full Width and Height, with no
			// border subtracted.
			return new Rectangle(0, 0, this.Width, this.Height);
		}

		protected internal override void RequestAlign()
		{
			// Alignment requests made while IsCreating is set are dropped.
			if ( ! IsCreating )
			{
				base.RequestAlign();
			}
		}

		protected internal virtual void IWResizingContainer()
		{
		}

		public TIWBaseContainer()
		{
			if ( ! IsDesignMode )
			{
				// This assigns rather than increments, so any count already held by other
				// components becomes 1.
				IWNetComponent.Units.IWNetComponent.GIsLoading = 1;
			}
		}

		public void BeginInit()
		{
			if ( ! IsDesignMode )
			{
				IWNetComponent.Units.IWNetComponent.GIsLoading = checked(IWNetComponent.Units.IWNetComponent.GIsLoading + 1);
			}
		}

		public void EndInit()
		{
			if ( ! IsDesignMode )
			{
				IWNetComponent.Units.IWNetComponent.GIsLoading = checked(IWNetComponent.Units.IWNetComponent.GIsLoading - 1);
			}
			if ( ! IsDesignMode )
			{
				IWNetComponent.Units.IWNetComponent.GIsLoading = checked(IWNetComponent.Units.IWNetComponent.GIsLoading - 1);
				// Loaded runs only when the counter lands exactly on zero.
				if ( IWNetComponent.Units.IWNetComponent.GIsLoading == 0 )
				{
					this.Loaded();
				}
			}
		}

		[Browsable(false)]
		public TColor Color
		{
			get
			{
				return GetColor();
			}
			[param: In]
			set
			{
				SetColor(value);
			}
		}

		[Browsable(false)]
		public TColor WebColor
		{
			get
			{
				return GetColor();
			}
			[param: In]
			set
			{
				SetColor(value);
			}
		}

		static TIWBaseContainer()
		{
			// Forces the Units.IWNETBaseContainer static constructor to run before this type is
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Units.IWNETBaseContainer).TypeHandle);
		}

		public TIWBaseContainer(TPlatformComponent AOwner) : base(AOwner)
		{
		}

		protected internal void StartLoading()
		{
			base.StartLoading();
		}

		void ILoading.StartLoading()
		{
			StartLoading();
		}

		protected internal override void Loaded()
		{
			base.Loaded();
		}

	}


}
