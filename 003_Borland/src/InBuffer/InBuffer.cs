/*
 * Declares a callback reporting how many bytes a sender removed.
 */
using Borland.Delphi;

namespace InBuffer
{
	[TUnitName("InBuffer")]
	public delegate void TInBufferBytesRemoved(object ASender, int ABytes);
}
