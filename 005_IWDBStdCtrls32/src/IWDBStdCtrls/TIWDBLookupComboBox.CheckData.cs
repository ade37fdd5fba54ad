// TIWDBLookupComboBox.CheckData, which RenderHTML and RenderAsync (TIWDBLookupComboBox.cs) call and no
// file of the parts holds; it works as TIWDBLookupListBox.CheckData does, and also applies a KeyValue
// set while the control had no usable binding.
namespace IWDBStdCtrls
{
    public partial class TIWDBLookupComboBox
    {
        /// <summary>
        /// Fills the list from ListSource (ListField shown, KeyField kept in FKeyItems at the same
        /// index) and selects the item whose key matches the data field's text; a null field selects
        /// nothing. Without a usable binding the cached KeyValue, if any, picks the item instead.
        /// </summary>
        protected internal virtual void CheckData()
        {
            Borland.Vcl.TField LListFld = default(Borland.Vcl.TField);
            Borland.Vcl.TField LKeyFld = default(Borland.Vcl.TField);
            Borland.Vcl.TField LDataFld = default(Borland.Vcl.TField);
            base.Items.Clear();
            FKeyItems.Clear();
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, ListField, ref LListFld) && IWDBCommon.Units.IWDBCommon.CheckDataSource(FListSource, KeyField, ref LKeyFld))
            {
                FListSource.DataSet.First();
                while (!(FListSource.DataSet.Eof))
                {
                    base.Items.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(LListFld));
                    FKeyItems.Add(IWDBCommon.Units.IWDBCommon.GetFieldText(LKeyFld));
                    FListSource.DataSet.Next();
                }
            }
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LDataFld))
            {
                if (LDataFld.IsNull)
                {
                    FItemIndex = -1;
                }
                else
                {
                    FItemIndex = FKeyItems.IndexOf(IWDBCommon.Units.IWDBCommon.GetFieldText(LDataFld));
                }
                if (AutoEditable)
                {
                    base.Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
                }
            }
            else
            {
                if (FKeyValue != null)
                {
                    SetKeyValue(FKeyValue);
                }
                if (AutoEditable)
                {
                    base.Editable = false;
                }
            }
        }
    }
}
