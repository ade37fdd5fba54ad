/*
 * Extends the HTML component implementation with the state a visual HTML control keeps: its own
 * font, visibility, color and tab order, plus width and height read straight from the control.
 * Font and color changes invalidate the control so it repaints; visibility and tab order are
 * stored without a repaint. getHTMLName adds a container prefix or a frame name to the control
 * name.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl.Units;
using IWBaseHTMLComponent;
using IWBaseInterfaces.Units;
using IWFont;
using IWHTMLTag;
using IWStreams;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWBaseHTMLControl
{
	[TUnitName("IWBaseHTMLControl")]
	public partial class TIWBaseHTMLControlImplementation : TIWBaseHTMLComponentImplementation
    {
        /// <summary>
        /// Created and hooked to FontChanged in the constructor and freed in Dispose. SetFont
        /// passes new values into it through Assign instead of replacing it, so the same object,
        /// with its OnChange hook, stays in place.
        /// </summary>
        internal TIWFont FFont;
        internal Borland.Vcl.TControl FControl;
        internal bool FVisible;
        internal Borland.Vcl.TColor FIWColor;
        internal Borland.Vcl.TTabOrder FTabOrder;
        internal void FontChanged(object c)
		{
			Control.Invalidate();
		}
		internal int GetHTMLWidth()
		{
			int c = Control.Width;
			return c;
		}
		internal int GetHTMLHeight()
		{
			int c = Control.Height;
			return c;
		}
		internal void SetFont([In] TIWFont c)
		{
			FFont.Assign(c);
			Control.Invalidate();
		}
		internal TIWFont GetFont()
		{
			TIWFont c = FFont;
			return c;
		}
		public bool GetVisible()
		{
			bool c = FVisible;
			return c;
		}
		public void SetVisible([In] bool Value)
		{
			FVisible = Value;
		}
		public void setIWColor([In] TColor Value)
		{
			FIWColor = Value;
			Control.Invalidate();
		}
		public TColor getIWColor()
		{
			TColor c = FIWColor;
			return c;
		}
		public TTabOrder getTabOrder()
		{
			TTabOrder c = FTabOrder;
			return c;
		}
		public void setTabOrder([In] TTabOrder AValue)
		{
			FTabOrder = AValue;
		}
		/// <summary>
		/// Inside a base container the name is the control name followed by the container's prefix,
		/// so Edit1 with prefix Box gives EDIT1BOX. For a control owned by a frame, the frame name
		/// comes first, giving FRAME1EDIT1. In every other case the result is the plain name in
		/// upper case.
		/// </summary>
		public override string getHTMLName()
		{
			string c;
			if (IWBaseInterfaces.Units.IWBaseInterfaces.isBaseContainer(Control.Parent))
			{
				c = SysUtils.UpperCase(string.Concat(Control.Name, IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(Control.Parent).ContainerPrefix()));
			}
			else if (TComponentHelper.get_Owner(Control) is TFrame)
			{
				c = SysUtils.UpperCase(string.Concat(TComponentHelper.get_Name(TComponentHelper.get_Owner(Control)), Control.Name));
			}
			else
			{
				c = SysUtils.UpperCase(Control.Name);
			}
			return c;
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
		public TIWBaseHTMLControlImplementation(Component AComponent)
            : base(AComponent)
		{
			// FVisible starts true, while FIWColor and FTabOrder keep their default values until
			// set.
			FControl = AComponent as TControl;
			FFont = new TIWFont();
			FVisible = true;
			FFont.set_OnChange(FontChanged);
		}
		/// <summary>
		/// Frees the font before the base cleanup; Disposed_ turns later calls into no-ops.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				object c = FFont;
				SysUtils.FreeAndNil(ref c);
				FFont = c as TIWFont;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Reports the control's current pixel width, and HTMLHeight below its height, read on each
		/// access.
		/// </summary>
		[Browsable(false)]
		public int HTMLWidth
		{
			get
			{
				int c = GetHTMLWidth();
				return c;
			}
		}

		[Browsable(false)]
		public int HTMLHeight
		{
			get
			{
				int c = GetHTMLHeight();
				return c;
			}
		}

		[Browsable(false)]
		public TIWFont Font
		{
			get
			{
				TIWFont c = GetFont();
				return c;
			}
			[param: In]
			set
			{
				SetFont(value);
			}
		}
		static TIWBaseHTMLControlImplementation()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
		}
	}
}
