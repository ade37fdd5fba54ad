/*
 * Renders an image served from a referenced file instead of from generated data. RenderHTML asks
 * the file reference for its location under either the cacheable or the non-cacheable files URL,
 * then passes it to the shared tag builder. InitControl creates the reference and hooks
 * ReferenceChanged, so each change to it reloads a preview in design mode or resizes the control
 * at run time. This class creates the picture itself only in design mode.
 */
namespace IWExtCtrls32 {
[global::Borland.Delphi.TUnitName("IWExtCtrls32")]
public partial class TIWImageFile32 : global::IWExtCtrls32.TIWCustomImage32
{
  /// <summary>
  /// Chooses between FilesURL and FilesNCURL when the image address is built; InitControl sets it
  /// to true.
  /// </summary>
  protected internal bool FCacheable;
  
  /// <summary>
  /// In design mode a missing file clears the preview instead of failing; Picture goes through the
  /// lazy getter, so a picture exists for the load.
  /// </summary>
  protected internal void ReferenceChanged(object ASender)
  {
    if (IsDesignMode)
    {
      if (global::Borland.Vcl.Units.SysUtils.FileExists(ImageFile.Filename))
      {
        Picture.LoadFromFile(ImageFile.Filename);
      }
      else
      {
        Picture.Graphic = null;
      };
      {
        ((global::IWBaseControl.TIWBaseControl)this).Invalidate();
      };
    }
    else
    {
      // At run time this only resizes, and only when both graphic dimensions are positive; a
      // 320x240 graphic sets Width to 320 and Height to 240.
      if (!!(AutoSize))
      {
        if (!!(FPicture != null))
        {
          if (FPicture.Graphic.Width > 0)
          {
            if (FPicture.Graphic.Height > 0)
            {
              base.Width = FPicture.Graphic.Width;
              base.Height = FPicture.Graphic.Height;
            };
          };
        };
      };
    };
  }
  /// <summary>
  /// Copies into the existing reference so that its change hook stays attached.
  /// </summary>
  protected internal void SetImageFile([global::System.Runtime.InteropServices.In] global::IWFileReference.TIWFileReference AValue)
  {
    FImageFile.Assign(AValue);
  }
  protected internal override void InitDesignTime()
  {
    base.InitDesignTime();
    if (IsDesignMode)
    {
      CreatePicture();
    };
  }
  protected internal override void InitControl()
  {
    base.InitControl();
    FCacheable = true;
    FImageFile = new global::IWFileReference.TIWFileReference();
    FImageFile.set_OnChange(ReferenceChanged);
  }
  protected override void Dispose(bool ADispose)
  {
    object t = FImageFile;
    global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref t);
    FImageFile = t as global::IWFileReference.TIWFileReference;
    base.Dispose(ADispose);
  }
  public override global::IWHTMLTag.TIWHTMLTag RenderHTML(global::IWRenderContext.TIWBaseHTMLComponentContext AContext)
  {
    global::IWHTMLTag.TIWHTMLTag Result = ImageHTML(ImageFile.Location(global::SWSystem.Units.SWSystem.iif(Cacheable, global::IWGlobal.Units.IWGlobal.GServerController.FilesURL, global::IWGlobal.Units.IWGlobal.GServerController.FilesNCURL)));
    return Result;
  }
  [global::System.ComponentModel.Browsable(true)]
  public bool Cacheable
  {
    get
    {
      bool Result = FCacheable;
      return Result;
    }
    set
    {
      FCacheable = value;
    }
  }
  [global::System.ComponentModel.Browsable(true)]
  public global::IWFileReference.TIWFileReference ImageFile
  {
    get
    {
      global::IWFileReference.TIWFileReference Result = FImageFile;
      return Result;
    }
    [param: global::System.Runtime.InteropServices.In]
    set
    {
      SetImageFile(value);
    }
  }
  static TIWImageFile32()
  {
    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
  }
  public TIWImageFile32(global::System.ComponentModel.Component AOwner)
    : base(AOwner)
  {
  }
}
}
