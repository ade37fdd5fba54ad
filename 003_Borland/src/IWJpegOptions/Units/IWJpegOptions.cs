using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWTypes;
using IWHTMLTag;
using IWColor;
using IWBaseRenderContext;
using IWRenderContext;
using IWSystem;

namespace IWJpegOptions.Units
{
    // Start of declarations section

    /// ! <summary>
    /// ! IWJpegOptions.pas - Functions and classes used for saving and rendering JPEG files
    /// ! </summary>
    public sealed class IWJpegOptions
    {
        /// <summary>
        /// The type initializer runs Initialize once, before first use of any static member of this
        /// class.
        /// </summary>
        static IWJpegOptions()
        {
            IWJpegOptions.Initialize();
        }

        /// <summary>
        /// A null options object leaves the image with its current settings.
        /// </summary>
        internal static void ApplyOptions(IWNETJpeg.TJpegImage AJpegImage, TIWJpegOptions AOptions)
        {
            if (AOptions != null)
                AOptions.AssignTo(AJpegImage);
        }

        /// ! <summary>
        /// ! This method saves the given graphic to a standard JPEG file optionally using
        /// ! the given options (see TIWJpegOptions class for the available options).
        /// ! </summary>
        /// ! <param name="AGraphic">
        /// ! The graphic object saved as a standard JPEG file; it can be any class derived from
        /// ! TGraphic (TBitmap or TJpegImage for example) or a class derived from the TIcon class
        /// ! that is handled in its own manner.
        /// ! </param>
        /// ! <param name="APathname">
        /// ! The name of the file hving JPEG format that will be created.
        /// ! </param>
        /// ! <param name="AOptions">
        /// ! An instance of TIWJpegOptions class (see its description for its purpose) that will
        /// ! be used as base JPEG settings of the file being within the method (optional).
        /// ! </param>
        public static void ToJPEGFile(TGraphic AGraphic, [In] string APathname, [DefaultParameterValue(null)] TIWJpegOptions AOptions)
        {
            TBitmap vIWBitmap = null;
            IWNETJpeg.TJpegImage i;
            // A JPEG passed in is saved in place with the options applied to it, so the caller's
            // object keeps those settings afterwards and is not freed here.
            if (AGraphic is IWNETJpeg.TJpegImage)
            {
                i = AGraphic as IWNETJpeg.TJpegImage;
                IWJpegOptions.ApplyOptions(i, AOptions);
                i.SaveToFile(APathname);
            }
            else
            {
                // Options are applied before Assign and Compress so they take effect when the
                // image data is encoded.
                i = new IWNETJpeg.TJpegImage();
                IWJpegOptions.ApplyOptions(i, AOptions);
                try
                {
                    vIWBitmap = null;
                    // Icons are first drawn onto a bitmap of the same size, and that bitmap is
                    // what gets assigned to the JPEG.
                    if (AGraphic is TIcon)
                    {
                        vIWBitmap = new TBitmap();
                        vIWBitmap.Width = AGraphic.Width;
                        vIWBitmap.Height = AGraphic.Height;
                        vIWBitmap.Canvas.Draw(0, 0, AGraphic);
                        // From here on AGraphic refers to the temporary bitmap, not the caller's
                        // icon.
                        AGraphic = vIWBitmap;
                    }
                    i.Assign(AGraphic);
                    i.Compress();
                    i.SaveToFile(APathname);
                }
                finally
                {
                    // FreeAndNil needs an object reference, so each local goes through an object
                    // variable; the bitmap is null unless the input was an icon.
                    object vBitmapObject = vIWBitmap;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref vBitmapObject);
                    vIWBitmap = vBitmapObject as TBitmap;
                    // The JPEG created here is always freed, even if saving throws.
                    object vJpegObject = i;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref vJpegObject);
                    i = vJpegObject as IWNETJpeg.TJpegImage;
                }
            }
        }

        public static void Initialize()
        {
        }
    }

    // End of class IWJpegOptions

    // End of declarations section
}
