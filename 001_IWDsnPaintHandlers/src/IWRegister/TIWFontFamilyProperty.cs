using System.Drawing.Design;

using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;

using Borland.Delphi;
using Borland.Delphi.Units;

using IWControl;
using IWDsnScriptEvents;

namespace IWRegister
{
	using IWRegister = IWRegister.Units.IWRegister;

	internal class TIWFontFamilyProperty : TStringProperty
	{
		public TIWFontFamilyProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Offers five fixed CSS font-family stacks. The value list gives suggestions, and the
		/// property keeps a string value.
		/// </summary>
		public override void GetValues(TGetStrProc AProc)
		{
			AProc("Helvetica, Sans-Serif, Verdana");
			AProc("Helvetica, Arial, Verdana");
			AProc("Arial, Sans-Serif, Verdana");
			AProc("Sans-Serif, Helvetica, Arial");
			AProc("Verdana, Helvetica, Sans-Serif");
		}

		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result;
			// Matches the field-name editors: sorted, and usable when several components are
			// selected.
			result = TPropertyAttributes.paValueList | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSortList;
			return result;
		}
	}
}
