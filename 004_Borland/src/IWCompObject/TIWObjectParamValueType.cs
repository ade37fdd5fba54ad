/*
 * Declares three object parameter value kinds: vtRef 0, vtData 1 and vtObject 2.
 */
namespace IWCompObject {
    public enum TIWObjectParamValueType : byte {
        vtRef,
        vtData,
        vtObject,
    }
}
