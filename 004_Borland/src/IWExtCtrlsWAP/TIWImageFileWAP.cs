/*
 * An image control for WAP pages that takes its picture from a file reference. InitControl creates
 * the reference and makes ReferenceChanged its change handler. In design mode that handler reloads
 * or clears the picture and repaints; at run time with AutoSize it sizes the control to the
 * graphic. RenderWAP asks the reference for its location relative to the server controller's
 * FilesURL and hands that to ImageWAP. Dispose frees the reference before the base cleanup runs.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseForm;
using IWBaseHTML40;
using IWBaseHTMLComponent;
using IWBaseInterfaces;
using IWBaseLayoutComponent;
using IWBaseLayoutManager;
using IWBaseServerController;
using IWColor;
using IWCompCheckBox;
using IWCompCheckBoxEntry;
using IWCompEdit;
using IWCompEditBox;
using IWCompExtCtrls;
using IWCompFormLink;
using IWCompGrids;
using IWCompLabel;
using IWCompRadioButton;
using IWCompRadioButtonEntry;
using IWCompText;
using IWCompThemedLabel;
using IWControl;
using IWEnhancedForm;
using IWFileReference;
using IWForm;
using IWGlobal;
using IWHTMLControls;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWTMetaData;
using IWTypes;
using IWController;
using IWCompBaseTypes;
using IWContainer;
using IWExtCtrls;
using IWImage;
using IWProxy;
using IWServerControllerBase;
using IWServerGlobal;
using IWSyncObj;
using IWTypesOldRanges;
using IWViewWindow;
using IWViewWindowGeneric;
using IWWAPControls;
using IWWAPForm;
using IWWAPHTMLTag;
using IWWAPRenderContext;
using IWWAPServerController;
using IWWapTag;
using IWWebImage;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IWExtCtrlsWAP
{
  public class TIWImageFileWAP : TIWCustomImageWAP
  {
    /// <summary>
    /// Runs whenever the file reference changes, because InitControl assigns it as the reference's
    /// OnChange handler.
    /// </summary>
    protected internal void ReferenceChanged(object ASender)
    {
      if (IsDesignMode)
      {
        // A missing file clears the graphic. A load is tried only when the lowercased extension
        // text equals "pcx"; for any other existing file the picture is left as it was.
        if (SysUtils.FileExists(ImageFile.Filename))
        {
          if (SysUtils.LowerCase(SysUtils.ExtractFileExt(ImageFile.Filename)) == "pcx")
          {
            try
            {
              FPicture.LoadFromFile(ImageFile.Filename);
            }
            catch
            {
              // A load failure is swallowed and leaves an empty graphic instead of raising into
              // the designer.
              FPicture.Graphic = null;
            }
          }
        }
        else
          FPicture.Graphic = null;
        Invalidate();
      }
      else if (AutoSize && FPicture != null && FPicture.Graphic.Width > 0 && FPicture.Graphic.Height > 0)
      {
        // Run time only: with AutoSize and a graphic of positive width and height, a 120 by 40
        // image makes the control 120 wide and 40 high.
        Width = FPicture.Graphic.Width;
        Height = FPicture.Graphic.Height;
      }
    }
    protected internal void SetImageFile([In] IWFileReference.TIWFileReference AValue)
    {
      // The field itself is never replaced here, so the OnChange hook set in InitControl stays
      // attached to the owned reference.
      FImageFile.Assign(AValue);
    }
    protected internal override void InitDesignTime()
    {
      base.InitDesignTime();
      // The picture object is created only in design mode.
      if (IsDesignMode)
        CreatePicture();
    }
    protected internal override void InitControl()
    {
      base.InitControl();
      FImageFile = new IWFileReference.TIWFileReference();
      FImageFile.OnChange = new TNotifyEvent(ReferenceChanged);
    }
    protected override void Dispose(bool ADispose)
    {
      object LImageFileObject = FImageFile;
      // FreeAndNil needs a ref of type object, so the field goes through a local and is written
      // back as null afterwards.
      SysUtils.FreeAndNil(ref LImageFileObject);
      FImageFile = LImageFileObject as IWFileReference.TIWFileReference;
      base.Dispose(ADispose);
    }
    public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
    {
      IWWapTag.TIWWAPTag Result = ImageWAP(ImageFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), AContext);
      return Result;
    }

    [BrowsableAttribute(true)]
    public IWFileReference.TIWFileReference ImageFile
    {
      get
      {
        IWFileReference.TIWFileReference Result = FImageFile;
        return Result;
      }
      [param: In]
      set
      {
        SetImageFile(value);
      }
    }

    public TIWImageFileWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
  }
}
