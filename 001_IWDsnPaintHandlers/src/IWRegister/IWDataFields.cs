/*
 * Design-time string property editors that offer a sorted drop-down of field names. GetValues
 * fills a temporary list through GetValueList and hands each entry to the designer's callback.
 * GetValueList reads a data source from the property named by the subclass, taken either from the
 * component being edited or, with an "Owner." prefix, from the owner of that component's
 * collection.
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

	internal abstract class TIWDataFieldProperty : TStringProperty
	{
		public TIWDataFieldProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}
		
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes result;
			// A sorted value list that stays available when several components are selected.
			result = TPropertyAttributes.paValueList | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSortList;
			return result;
		}
		
		public abstract String GetDataSourcePropName();
		
		public virtual void GetValueList(TStringList AList)
		{
			String Temp;
			TDataSource DataSource;
			MarshalByRefObject DataSourceOwner;
			
			Temp = GetDataSourcePropName();
			// The prefix is matched case-insensitively, and the Min keeps Substring in range for
			// names shorter than six characters.
			if (SysUtils.SameText(Temp.Substring(0, System.Math.Min(Temp.Length, 6)), "Owner."))
			{
				// Only valid when the edited component is a collection item; e.g.
				// "Owner.DataSource" reads DataSource from the collection's owner.
				DataSourceOwner = ((TCollectionItem) GetComponent(0)).Collection.Owner();
				Temp = Temp.Remove(0, 6);
			}
			else
				DataSourceOwner = GetComponent(0);
			DataSource = ((TDataSource) IWRegister.GetPropertyValue(DataSourceOwner, Temp));
			// With no data source assigned, the list stays empty and the drop-down shows nothing.
			if (DataSource == null)
				return;
			
			if (DataSource.DataSet != null)
				DataSource.DataSet.GetFieldNames(AList);
		}
		
		public override void GetValues(TGetStrProc AProc)
		{
			int i;
			int count;
			
			TStringList AList = new TStringList();
			try
			{
				GetValueList(AList);
				// Iterates indexes 0 to Count-1, so an empty list makes no callback calls.
				count = AList.Count - 1;
				i = 0;
				if (count >= i)
				{
					count++;
					do
					{
						AProc(AList[i]);
						i++;
					}
					while (i != count);
				}
			}
			finally
			{
				// The list is freed in finally so that an exception from GetValueList or the
				// callback does not leak it.
				object ListObject = AList;
				SysUtils.FreeAndNil(ref ListObject);
			}
		}
	}

	internal class TIWDataListFieldProperty : TIWDataFieldProperty
	{
		public TIWDataListFieldProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		public override String GetDataSourcePropName()
		{
			return "ListSource";
		}
	}

	internal class TIWKeyFieldProperty : TIWDataFieldProperty
	{
		public TIWKeyFieldProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		public override String GetDataSourcePropName()
		{
			return "ListSource";
		}
	}
}
