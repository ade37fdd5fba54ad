/*
 * Single-member enum; xtkDefault is 0, so it is also the type's default value.
 */
namespace IWXMLTag {
    public enum TXmlTagKind : byte {
        xtkDefault = 0,
    }
}
