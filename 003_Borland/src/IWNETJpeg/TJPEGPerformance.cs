/*
 * Defines a byte-backed JPEG trade-off: best quality (0, default) or best speed.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Drawing.Imaging;

namespace IWNETJpeg
{
  public enum TJPEGPerformance : byte { jpBestQuality, jpBestSpeed };
}
