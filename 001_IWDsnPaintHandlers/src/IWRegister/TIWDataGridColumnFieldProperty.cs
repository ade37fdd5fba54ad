/*
 * Data-grid column field editor whose field names come from the DataSource of the collection owner
 * of the column being edited.
 */
using System;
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

	internal class TIWDataGridColumnFieldProperty : TIWDataFieldProperty
	{
		public TIWDataGridColumnFieldProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
		
		public override String GetDataSourcePropName()
		{
			return "Owner.DataSource";
		}
	}
}
