/*
 * Declares three select control kinds, from sctListbox at 0 to sctCheckBox at 2.
 */
namespace IWCompListBoxWAP {
    public enum TSelectControlType : byte {
        sctListbox,
        sctCombobox,
        sctCheckBox,
    }
}
