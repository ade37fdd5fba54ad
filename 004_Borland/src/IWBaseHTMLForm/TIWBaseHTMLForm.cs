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
			WebColor = (TColor)SWSystem.Units.SWSystem.iif((int)IWColor.Units.IWColor.toTColor(AValue) == 536870911, (int)IWColor.Units.IWColor.fromTColor((TColor)16777215), (int)AValue);
			this.Invalidate();
		}
		protected internal override void InitControl()
		{
			base.InitControl();
			BGColor = IWColor.Units.IWColor.fromTColor((TColor)536870911);
			fLinkColor = IWColor.Units.IWColor.fromTColor((TColor)536870911);
			fTextColor = IWColor.Units.IWColor.fromTColor((TColor)536870911);
			fVLinkColor = IWColor.Units.IWColor.fromTColor((TColor)536870911);
		}
		[DefaultValue(536870911), Browsable(true)]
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
		[Browsable(true), DefaultValue(536870911)]
		public TColor LinkColor
		{
			get
			{
				TColor result = new TColor();
				result = fLinkColor;
				return result;
			}
			set
			{
				fLinkColor = value;
			}
		}
		[Browsable(true), DefaultValue(536870911)]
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
		[Browsable(true), DefaultValue(536870911)]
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
