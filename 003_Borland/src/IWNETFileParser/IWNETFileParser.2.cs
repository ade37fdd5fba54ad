using Borland.Delphi;
using Borland.Vcl;
using IWAXInterfaces;
using IWBaseInterfaces;
using IWBaseRTTIExpert;
using IWHTMLTag;
using IWServerController;
using IWStringList;

namespace IWNETFileParser
{
  /// <summary>
  /// ABuffer is by ref so the callee can replace the array. ASize is the byte count to handle.
  /// </summary>
  internal delegate void TFlushProc(ref byte[] ABuffer, int ASize);
}
