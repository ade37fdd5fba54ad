/*
 * Abstract paint handler base whose constructor takes a control but keeps nothing.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace IWBaseControl
{
	[TUnitNameAttribute("IWBaseControl")]
	public abstract class TIWPaintHandler
	{
		public TIWPaintHandler(TControl AControl)
		{
		}
	}
}
