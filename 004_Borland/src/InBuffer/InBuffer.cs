/*
 * Declares a callback that carries the sender and a byte count as an int.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using InAuthentication;

namespace InBuffer {
    public delegate void TInBufferBytesRemoved(object ASender, int ABytes);
}
