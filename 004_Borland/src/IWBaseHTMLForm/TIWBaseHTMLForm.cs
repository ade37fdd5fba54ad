/*
 * Holds four page colours for an HTML form: background, link, text and visited link. InitControl
 * starts all four at the value made from clNone. Only the background setter does more than store
 * its value: it also sets the form's WebColor, falling back to white when the colour is clNone,
 * and invalidates the form.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace IWBaseHTMLForm
{
	[TUnitName("IWBaseHTMLForm")]
	public partial class TIWBaseHTMLForm : IWBaseForm.TIWBaseForm
	{
		internal TColor fBGColor;
		internal TColor fLinkColor;
		internal TColor fTextColor;
		internal TColor fVLinkColor;
		public TIWBaseHTMLForm(Component AOwner) : base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TIWBaseHTMLForm(Component AOwner, [In, DefaultParameterValue(0)] int ADummy, [In, DefaultParameterValue(default(IWBaseForm.TIWBaseFormCreateMarker))] IWBaseForm.TIWBaseFormCreateMarker c) : base(AOwner, ADummy, c)
		{
		}
		protected override void Dispose(bool ADispose)
		{
			base.Dispose(ADispose);
		}
		protected internal void SetBGColor([In] TColor AValue)
		{
			fBGColor = AValue;
			// WebColor is the stored value unless it converts to clNone, in which case it becomes
			// white; for example, BGColor = clNone gives WebColor = fromTColor(clWhite), while
			// BGColor = clRed gives WebColor = clRed.
			WebColor = (TColor)SWSystem.Units.SWSystem.iif(IWColor.Units.IWColor.toTColor(AValue) == TColor.clNone, (int)IWColor.Units.IWColor.fromTColor(TColor.clWhite), (int)AValue);
			// Repaints so the new WebColor takes effect.
			this.Invalidate();
		}
		protected internal override void InitControl()
		{
			base.InitControl();
			// Assigning through the property runs SetBGColor, so WebColor becomes white and the
			// form is invalidated; the other three colours are written to their fields and have no
			// side effect.
			BGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			fLinkColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			fTextColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			fVLinkColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
		}
		[DefaultValue((int)TColor.clNone), Browsable(true)]
		public TColor BGColor
		{
			get
			{
				TColor result = new TColor();
				result = fBGColor;
				return result;
			}
			[param: In]
			set { SetBGColor(value); }
		}
		[Browsable(true), DefaultValue((int)TColor.clNone)]
		public TColor LinkColor
		{
			get
			{
				TColor result = new TColor();
				result = fLinkColor;
				return result;
			}
			// Only stores the value; unlike BGColor it neither changes WebColor nor invalidates.
			set
			{
				fLinkColor = value;
			}
		}
		[Browsable(true), DefaultValue((int)TColor.clNone)]
		public TColor TextColor
		{
			get
			{
				TColor result = new TColor();
				result = fTextColor;
				return result;
			}
			set
			{
				fTextColor = value;
			}
		}
		[Browsable(true), DefaultValue((int)TColor.clNone)]
		public TColor VLinkColor
		{
			get
			{
				TColor result = new TColor();
				result = fVLinkColor;
				return result;
			}
			set
			{
				fVLinkColor = value;
			}
		}
	}
}
