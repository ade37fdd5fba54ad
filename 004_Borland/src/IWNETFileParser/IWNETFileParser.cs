/*
 * Declares an internal buffer callback; ref byte[] lets the callee replace the caller's array
 * itself.
 */
namespace IWNETFileParser {
    internal delegate void TBufferReadProc(ref byte[] ABuffer, int ASize);
}
