/*
 * Declares an image mouse-down callback that carries integer X and Y values, and a byte-backed
 * output format: ioJPEG (0, default) or ioGIF.
 */
using System.Drawing.Imaging;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseHTMLInterfaces;
using IWBaseInterfaces;
using IWBaseRenderContext;
using IWCompLabel;
using IWControl;
using IWForm;
using IWGIF;
using IWHTMLTag;
using IWInit;
using IWNETJpeg;
using IWRenderContext;
using IWServerController;
using IWTypes;

namespace IWExtCtrls
{
  public delegate void TIWImageOnMouseDown(object ASender, int AX, int AY);

  public enum TIWImageOutput : byte { ioJPEG, ioGIF };
}
