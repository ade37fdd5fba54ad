/*
 * Generates the picture at request time. Each render writes the graphic to a fresh JPEG cache file
 * using JpegOptions, then emits the image tag pointing at that file under the user cache URL.
 * InitControl creates the picture eagerly, so RenderHTML can read FPicture without going through
 * the lazy getter. It also creates the JPEG options that Dispose later frees.
 */
namespace IWExtCtrls32 {
[global::Borland.Delphi.TUnitName("IWExtCtrls32")]
public partial class TIWDynamicImage32 : global::IWExtCtrls32.TIWCustomImage32
{
  
  /// <summary>
  /// Copies the settings into the existing options object rather than replacing it.
  /// </summary>
  protected internal void SetJpegOptions([global::System.Runtime.InteropServices.In] global::IWJpegOptions.TIWJpegOptions AValue)
  {
    FJpegOptions.Assign(AValue);
  }
  protected internal override void InitControl()
  {
    base.InitControl();
    CreatePicture();
    FJpegOptions = new global::IWJpegOptions.TIWJpegOptions();
  }
  protected override void Dispose(bool ADispose)
  {
    object t = FJpegOptions;
    global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref t);
    FJpegOptions = t as global::IWJpegOptions.TIWJpegOptions;
    base.Dispose(ADispose);
  }
  public override global::IWHTMLTag.TIWHTMLTag RenderHTML(global::IWRenderContext.TIWBaseHTMLComponentContext AContext)
  {
    global::IWHTMLTag.TIWHTMLTag Result = null;
    string LFilename = global::IWServerControllerBase.TIWServerControllerBase.NewCacheFile(global::IWServerControllerBase.TIWServerControllerBase.gr.bjw, string.Intern("jpg"), true);
    // With no graphic, or an empty one, no tag is built and null is returned; the cache file name
    // is allocated before this check either way.
    if (!!(FPicture.Graphic != null))
    {
      if (!FPicture.Graphic.Empty)
      {
        global::IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(FPicture.Graphic, LFilename, FJpegOptions);
        Result = ImageHTML(string.Concat(global::IWGlobal.Units.IWGlobal.GServerController.UserCacheURL, global::Borland.Vcl.Units.SysUtils.ExtractFileName(LFilename)));
      };
    };
    return Result;
  }
  [global::System.ComponentModel.Browsable(true)]
  public global::IWJpegOptions.TIWJpegOptions JpegOptions
  {
    get
    {
      global::IWJpegOptions.TIWJpegOptions Result = FJpegOptions;
      return Result;
    }
    [param: global::System.Runtime.InteropServices.In]
    set
    {
      SetJpegOptions(value);
    }
  }
  static TIWDynamicImage32()
  {
    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
  }
  public TIWDynamicImage32(global::System.ComponentModel.Component AOwner)
    : base(AOwner)
  {
  }
}
}
