/*
 * Lists the column names of a client-side dataset, rather than dataset field names, for a property
 * of the edited component.
 */
using System;
using System.Drawing.Design;

using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;

using Borland.Delphi;
using Borland.Delphi.Units;
using IWControl;

namespace IWRegister
{
	using IWClientSideDataSetBase = IWClientSideDatasetBase.TIWClientSideDatasetBase;
	using IWRegister = IWRegister.Units.IWRegister;


	internal class TIWCSFieldNameProperty : TIWDataFieldProperty
	{
		public TIWCSFieldNameProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		public override String GetDataSourcePropName()
		{
			return "ClientSideDataSet";
		}

		/// <summary>
		/// Reads ClientSideDataSet directly from the edited component, without the "Owner."
		/// handling in the base class; when it is unassigned, the list is empty.
		/// </summary>
		public override void GetValueList(TStringList AList)
		{
			IWClientSideDataSetBase CSDataSet;
			MarshalByRefObject propOwner;

			propOwner = GetComponent(0);
			CSDataSet = ((IWClientSideDataSetBase) IWRegister.GetPropertyValue(propOwner, GetDataSourcePropName()));
			if (CSDataSet != null)
				CSDataSet.GetColumnNames(AList);
		}
	}
}
