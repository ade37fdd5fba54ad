/*
 * Forces the IWDynGrid unit's class constructor to run before this border-color type is first
 * used.
 */
using System;

namespace IWDynGrid
{
	public partial class TIWDynGridBorderColors : IWGridCommon.TIWGridBorderColors
	{
		static TIWDynGridBorderColors()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDynGrid.Units.IWDynGrid).TypeHandle);
		}
	}
}
