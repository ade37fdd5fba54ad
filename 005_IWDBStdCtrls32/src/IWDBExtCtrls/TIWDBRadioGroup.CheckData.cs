// TIWDBRadioGroup.CheckData, which RenderHTML and RenderAsync (IWDBExtCtrls.cs) call and no file of the
// parts holds: it selects the option matching the bound field, the reverse of SetValue.
using Borland.Vcl.Units;

namespace IWDBExtCtrls
{
    public partial class TIWDBRadioGroup
    {
        /// <summary>
        /// Selects the option whose stored text equals the field's text (trimmed when TrimValues is
        /// set). As in SetValue, the stored text of option i is Values[i] when Values has an entry at
        /// i and the caption Items[i] otherwise; the first match wins and no match selects nothing.
        /// With AutoEditable, the group is editable exactly while the dataset is editing; without a
        /// usable binding nothing is selected and AutoEditable makes the group read-only.
        /// </summary>
        protected internal virtual void CheckData()
        {
            Borland.Vcl.TField LField = default;
            if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LField))
            {
                string LText = SWSystem.Units.SWSystem.iif(TrimValues,
                    SysUtils.Trim(IWDBCommon.Units.IWDBCommon.GetFieldText(LField)),
                    IWDBCommon.Units.IWDBCommon.GetFieldText(LField));
                FItemIndex = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    string LOption = (FValues.Count > i) ? FValues.get_Strings(i) : Items.get_Strings(i);
                    if (string.CompareOrdinal(LOption, LText) == 0)
                    {
                        FItemIndex = i;
                        break;
                    }
                }
                if (AutoEditable)
                {
                    Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
                }
            }
            else
            {
                FItemIndex = -1;
                if (AutoEditable)
                {
                    Editable = false;
                }
            }
        }
    }
}
