/*
 * Declares JPEG performance choices; jpBestQuality is 0, the default.
 */
namespace IWNETJpeg {
    public enum TJPEGPerformance : byte {
        jpBestQuality,
        jpBestSpeed,
    }
}
