/*
 * Declares an assembly-internal callback whose ref buffer lets the callee replace the array the
 * caller holds.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWHTMLTag;
using IWServerController;

namespace IWNETFileParser
{
  internal delegate void TFlushProc(ref byte[] ABuffer, int ASize);
}
