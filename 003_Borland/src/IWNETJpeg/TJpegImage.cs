/*
 * Saves a bitmap as JPEG through System.Drawing. The constructor picks the first installed encoder
 * whose MIME type is image/jpeg and sets quality to -1. CompressionQuality, through
 * SetCompression, keeps either a value from 0 to 100 or -1. SaveToStream writes the bitmap into
 * memory through the base class, reloads it as an Image and encodes it to the target stream with
 * that encoder and quality. Draw and Compress do nothing.
 */
namespace IWNETJpeg
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TUnitName("IWNETJpeg")]
    public class TJpegImage : TBitmap
    {


        protected internal TStream FStream;
        protected internal int FCompression;
        protected internal ImageCodecInfo FJpegCodec;
        /// <summary>
        /// Out-of-range values fall back to -1 rather than being clamped: 150 and -5 both give -1,
        /// while 0 and 75 are kept.
        /// </summary>
        protected internal void SetCompression(int AValue)
        {
            if (((AValue < -1)) || ((AValue > 100)))
            {
                FCompression = -1;
            }
            else
            {
                FCompression = AValue;
            }
        }
        protected override void Draw(TCanvas ACanvas, [In] TRect Rect)
        {
        }

        public TJpegImage()
        {
            FCompression = -1;
            FStream = new TMemoryStream();
            ImageCodecInfo[] lEncoders = ImageCodecInfo.GetImageEncoders();
            int i;
            // A null encoder array gives an upper bound of -1, so the loop is skipped and
            // FJpegCodec stays null.
            var lLast = (lEncoders != null ? lEncoders.Length : 0) - 1;
            for (i = 0; i <= lLast; ++i)
            {
                if (String.Compare(lEncoders[i].MimeType, "image/jpeg") == 0)
                {
                    FJpegCodec = lEncoders[i];
                    break;
                }
            }
        }

        public override void Destroy()
        {
            // Disposed_ turns a second Destroy call into a no-op.
            if (!Disposed_)
            {
                object lStream = FStream;
                // FreeAndNil takes a ref object, so the stream goes through a local and the nulled
                // value is copied back into FStream.
                SysUtils.FreeAndNil(ref lStream);
                FStream = lStream as TStream;
                base.Destroy();
                Disposed_ = true;
            }
        }


        public override void SaveToStream(TStream Stream)
        {
            TMemoryStream ms = new TMemoryStream();
            try
            {
                base.SaveToStream(ms);
                // Rewinds so that Image.FromStream reads the bitmap from its first byte.
                ms.Position = 0;
                EncoderParameters enps = null;
                // The quality value is passed as a 64-bit value. With the default of -1 no
                // parameters are passed, so the encoder uses its own default.
                if (FCompression >= 0)
                {
                    enps = new EncoderParameters(1);
                    EncoderParameter[] reps = enps.Param;
                    reps[0] = new EncoderParameter(Encoder.Quality,(long)FCompression);
                }
                Image img = System.Drawing.Image.FromStream(TStreamToCLRStream.GetStream(ms));
                img.Save(TStreamToCLRStream.GetStream(Stream),FJpegCodec,enps);
            }
            finally
            {
                ms.Free();
            }
        }

        public void Compress()
        {
        }

        [System.ComponentModel.Browsable(false)]
        public int CompressionQuality
        {
            get
            {
                int result = default(int);
                result = FCompression;
                return result;
            }
            set
            {
                SetCompression(value);
            }
        }
        static TJpegImage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
        }
    }
}
