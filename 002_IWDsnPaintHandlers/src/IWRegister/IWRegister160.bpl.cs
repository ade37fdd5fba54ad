/*
 * Offers a sorted drop-down of dataset field names for a string property in the designer, taking
 * the data source from a property of the edited component. GetValues collects names through
 * GetValueList and hands each to the designer's callback. The subclass names the data-source
 * property; a name starting with "Source" makes the lookup use the owner of the edited collection
 * item.
 */
using System;

namespace IWRegister
{
	class StringPropertyEditor : StringPropertyEditorBase
	{
		public override string GetDataSourcePropName()
		{
			string ret = "";
			return ret;
		}
		static StringPropertyEditor()
		{
			// Runs the IWRegister unit's static initialization before this editor is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRegister.Units.IWRegister).TypeHandle);
		}
		public StringPropertyEditor([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount)
			: base(ADesigner,  APropCount )
		{
		}
	}
}
namespace IWRegister
{
	abstract class StringPropertyEditorBase : Borland.Vcl.Design.TStringProperty
	{
		public abstract string GetDataSourcePropName();
		
		public override Borland.Vcl.Design.TPropertyAttributes GetAttributes()
		{
			// paValueList makes the designer call GetValues for the drop-down, paMultiSelect keeps
			// the editor active for several selected components, and paSortList sorts the entries.
			Borland.Vcl.Design.TPropertyAttributes ret = (Borland.Vcl.Design.TPropertyAttributes)( 	(int)Borland.Vcl.Design.TPropertyAttributes.paValueList | 	(int)Borland.Vcl.Design.TPropertyAttributes.paMultiSelect | 	(int)Borland.Vcl.Design.TPropertyAttributes.paSortList	 );
			return ret;
		}

		public virtual void GetValueList(Borland.Vcl.TStringList AList)
		{
			Borland.Vcl.TDataSource DataSource;
			MarshalByRefObject CompInstance;
			Borland.Vcl.TCollection Collection;
			
			string DataSourceProp;
			
			
			DataSourceProp = GetDataSourcePropName();
			// Copy is 1-based, so this tests the first six characters, case-insensitively; for
			// example "SourceDataSource" matches, and Delete leaves "DataSource", read from the
			// collection's owner.
			if ( Borland.Vcl.Units.SysUtils.SameText(Borland.Delphi.Units.System.Copy(DataSourceProp,  1,  6 ), "Source"))
			{
				// Only the first selected component is consulted.
				Collection = ( GetComponent( 0 ) as Borland.Vcl.TCollectionItem).Collection;
				CompInstance = Collection.Owner();
				Borland.Delphi.Units.System.Delete(ref DataSourceProp,  1,  6 );
			}
			else
			{
				CompInstance = GetComponent( 0 );
			}
			
			DataSource = (Borland.Vcl.TDataSource)IWRegister.Units.IWRegister.GetPropertyValue(CompInstance , DataSourceProp);
			
			// A missing data source or dataset leaves the list empty.
			if ((DataSource !=  null ))
			if ((DataSource.DataSet !=  null ))
				DataSource.DataSet.GetFieldNames((Borland.Vcl.TStrings)AList);
				
		
			return ;
		} 

		public override void GetValues(Borland.Vcl.TGetStrProc AProc)
		{
			
			Borland.Vcl.TStringList TempList;
			int i;
		
			
			TempList = new Borland.Vcl.TStringList();
			try
			{

				GetValueList(TempList);
				for (i = 0; (i != TempList.Count);++ i)
				{
					AProc.Invoke(TempList[i]);
				}
				
			}
			finally
			{
				// The finally block frees the temporary list even when GetValueList or the
				// callback throws.
				System.Object temp = TempList;Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp); TempList = temp as Borland.Vcl.TStringList;
			}
			return ;
		} 
	static StringPropertyEditorBase()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRegister.Units.IWRegister).TypeHandle);
		}
		public StringPropertyEditorBase([System.Runtime.InteropServices.In] Borland.Vcl.Design.IDesigner ADesigner, int APropCount) : base(ADesigner,  APropCount )
		{
		}
	}
}
