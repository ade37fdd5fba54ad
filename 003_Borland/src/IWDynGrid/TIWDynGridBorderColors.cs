using System;

namespace IWDynGrid
{
	[Borland.Delphi.TUnitName("IWDynGrid")]
	public class TIWDynGridBorderColors : IWGridCommon.TIWGridBorderColors
	{
		/// <summary>
		/// Copies all three colours only from another TIWDynGridBorderColors; any other source is
		/// left to the base class Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject ASource)
		{
			if (ASource is IWDynGrid.TIWDynGridBorderColors)
			{
				Color = (ASource as IWDynGrid.TIWDynGridBorderColors).Color;
				Light = (ASource as IWDynGrid.TIWDynGridBorderColors).Light;
				Dark = (ASource as IWDynGrid.TIWDynGridBorderColors).Dark;
			}
			else
				base.Assign(ASource);
		}
		
		static TIWDynGridBorderColors()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDynGrid.Units.IWDynGrid).TypeHandle);
		}
		
		public TIWDynGridBorderColors()
		{
		}
		
		public TIWDynGridBorderColors(Borland.Vcl.TColor AColor, Borland.Vcl.TColor ALight, Borland.Vcl.TColor ADark) : base(AColor, ALight, ADark)
		{
		}
	}
}
