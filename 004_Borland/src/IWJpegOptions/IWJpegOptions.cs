/*
 * Saves any VCL graphic as a JPEG file, applying optional settings held in a TIWJpegOptions
 * object. ToJPEGFile either writes an existing JPEG image as it is or builds a temporary one,
 * converting icons through a bitmap first. It then compresses the temporary image, saves it and
 * frees the temporaries in a finally block. SetOptions is the shared step that copies the options
 * onto the target image when options are given.
 */
using Borland.Delphi;

using Borland.Vcl.Units;

namespace IWJpegOptions
{

namespace Units
{

using IWNETJpeg;

	#region IWJpegOptions
	/// <summary>
	/// In this unit, we define a class, TIWJpegOptions, that can be used<br/>
	/// to customize how we convert bitmaps into jpeg images.<br/>
	/// </summary>
	public sealed class IWJpegOptions
	{
    static IWJpegOptions()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWNETJpeg.Units.IWNETJpeg).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
      Initialization();
    }
    /// <summary>
		/// Parameters: <br/>
    /// AJpegImage: TJpegImage; <br/>
    /// AOptions: TIWJPegOptions
		/// </summary>
    internal static void SetOptions(TJpegImage AJpegImage, TIWJpegOptions AOptions)
    {
      // A null AOptions leaves the image's own settings untouched. Otherwise the options object
      // copies itself onto the image through AssignTo.
      if (AOptions != null)
        AOptions.AssignTo(AJpegImage);
    }
    /// <summary>
		/// Parameters: <br/>
    /// AGraphic: TGraphic; <br/>
    /// APathname: System.String; <br/>
    /// [AOptions: TIWJPegOptions = null]
		/// </summary>
    public static void ToJPEGFile(Borland.Vcl.TGraphic AGraphic, [System.Runtime.InteropServices.In] System.String APathname, [System.Runtime.InteropServices.DefaultParameterValue(null)] TIWJpegOptions AOptions)
    {
      TJpegImage LJpegImage;
      Borland.Vcl.TBitmap LBitmap = null;
      System.Object LObject;

      // A graphic that is already a TJpegImage is written as it is. The options are applied to the
      // caller's object, which is modified and stays owned by the caller, and Compress is not
      // called.
      if (AGraphic is TJpegImage)
      {
        LJpegImage = (TJpegImage)AGraphic;
        IWJpegOptions.SetOptions(LJpegImage, AOptions);
        LJpegImage.SaveToFile(APathname);
      }
      else
      {
        // Any other graphic gets a new image that this method owns and frees in the finally block
        // below.
        LJpegImage = new TJpegImage();
        IWJpegOptions.SetOptions(LJpegImage, AOptions);
        try
        {
          LBitmap = null;
          // Icons are first drawn at the origin onto a bitmap of the same width and height, and
          // that bitmap takes the graphic's place. Reassigning AGraphic is local, so the caller's
          // icon is unchanged.
          if (AGraphic is Borland.Vcl.TIcon)
          {
            LBitmap = new Borland.Vcl.TBitmap();
            LBitmap.Width = AGraphic.Width;
            LBitmap.Height = AGraphic.Height;
            LBitmap.Canvas.Draw(0, 0, AGraphic);
            AGraphic = LBitmap;
          }
          LJpegImage.Assign(AGraphic);
          // Compress runs after the content has been assigned and before the file is written.
          LJpegImage.Compress();
          LJpegImage.SaveToFile(APathname);
        }
        finally
        {
          // LBitmap is still null unless an icon was converted. FreeAndNil takes an object by ref,
          // which is why each reference is copied into LObject first.
          LObject = LBitmap;
          SysUtils.FreeAndNil(ref LObject); // Nil required by .net
          LObject = LJpegImage;
          SysUtils.FreeAndNil(ref LObject); // Nil required by .net
        }
      }
    }

    public static void Initialization()
    {
    }
	}
	#endregion
}
}
