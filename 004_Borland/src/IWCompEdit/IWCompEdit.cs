/*
 * Declares upload button placement and a file-received event that carries the sender and a file
 * name.
 */
namespace IWCompEdit {
    public enum TIWFileButtonPosition : byte {
        ubpBelowEdit,
        ubpNextToBrowse,
    }
    public delegate void TReceivedFileEvent(object ASender, string AFilename);
}
