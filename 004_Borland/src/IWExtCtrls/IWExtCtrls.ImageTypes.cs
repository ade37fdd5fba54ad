/*
 * Declares a mouse-down event with X and Y coordinates and the JPEG or GIF image output choice.
 */
namespace IWExtCtrls {
    public delegate void TIWImageOnMouseDown(object ASender, int AX, int AY);
    public enum TIWImageOutput : byte {
        ioJPEG,
        ioGIF,
    }
}
