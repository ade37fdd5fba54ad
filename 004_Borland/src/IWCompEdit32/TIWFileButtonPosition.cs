/*
 * Declares upload button placement as a type separate from the IWCompEdit enum, even though the
 * members match.
 */
namespace IWCompEdit32 {
    public enum TIWFileButtonPosition : byte {
        ubpBelowEdit,
        ubpNextToBrowse,
    }
}
