/*
 * Renders image controls as WAP img tags. TIWCustomImageWAP holds the shared state (alt text,
 * picture, size flag, spacing, alignment), and ImageWAP turns it into an img tag, adding localsrc,
 * vspace, hspace and align only for WML output. TIWDynamicImageWAP and TIWImageWAP own a picture;
 * at render time they save it as a JPEG cache file and point src at that file's URL.
 * TIWImageFileWAP instead points src at a referenced file, and in design mode loads a .bmp
 * reference into a picture for display. Each subclass creates its owned objects in InitControl and
 * frees them in Dispose before calling the base.
 */
namespace IWExtCtrlsWAP
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    #region TIWCustomImageWAP class

    [Borland.Delphi.TUnitNameAttribute("IWExtCtrlsWAP")]
    public partial class TIWCustomImageWAP : IWControlWAP.TIWCustomControlWAP
    {
        protected
        internal string FAltText;
        /// <summary>
        /// Only CreatePicture assigns this, and this class does not call it itself, so it can be
        /// null here; CanAutoSize checks for that.
        /// </summary>
        protected
        internal Borland.Vcl.TPicture FPicture;
        protected
        internal bool FUseSize;
        /// <summary>
        /// VSpace and HSpace are emitted only for WML output and only when UseSize is on.
        /// </summary>
        protected
        internal string FVSpace;
        protected
        internal string FHSpace;
        /// <summary>
        /// Emitted as localsrc only in WML output; in TIWDynamicImageWAP a non-blank value lets a
        /// tag render even without a picture.
        /// </summary>
        protected
        internal string FLocalsrc;
        protected
        internal TWAPImgAlign FAlign;

        // AutoSize
        protected
        internal override bool CanAutoSize(ref int VNewWidth, ref int VNewHeight)
        {
            // l holds true, so the test below reads AutoSize == true; the ref size arguments are
            // left unchanged.
            bool l = true;
            bool c = false;

            // Auto-sizing is allowed only at run time with a picture of positive width and height,
            // e.g. a 0x40 picture returns false.
            if (FPicture != null &&
                !IsDesignMode &&
                AutoSize == l &&
                FPicture.Width > 0 &&
                FPicture.Height > 0)
            {
                c = true;
            }
            return c;
        }

        protected
        internal void CreatePicture()
        {
            // The picture is owned here and freed in Dispose; its change event drives
            // PictureChanged, so the control's size follows newly loaded images.
            FPicture = new Borland.Vcl.TPicture();
            FPicture.OnChange = new Borland.Vcl.TNotifyEvent(PictureChanged);
        }

        protected
        internal IWWapTag.TIWWAPTag ImageWAP([In] string ASrc, IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
        {
            IWWapTag.TIWWAPTag c;

            // WML output gets the full attribute set; other output types get only src, alt and the
            // optional width and height.
            if (AContext.PageContext.OutputTagType == IWTypes.TIWWAPOutputTagType.wotWML)
            {
                c = new IWWapTag.TIWWAPTag("img", null,
                    IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
                try
                {
                    c.AddStringParam("src", ASrc);
                    c.AddStringParam("localsrc", Localsrc);
                    // An empty alt text is replaced in the property itself, so later renders and
                    // readers of AltText see "imagetext" too.
                    if (string.IsNullOrEmpty(AltText))
                    {
                        AltText = "imagetext";
                    }
                    c.AddStringParam("alt", AltText);
                    // Width and height come from the control's bounds, not from the picture.
                    if (UseSize)
                    {
                        c.AddIntegerParam("width", Width);
                        c.AddIntegerParam("height", Height);
                        c.AddStringParam("vspace", VSpace);
                        c.AddStringParam("hspace", HSpace);
                    }
                    // twiaBottom is the InitControl default; an Align value outside these three
                    // cases adds no align attribute.
                    switch (Align)
                    {
                        case TWAPImgAlign.twiaTop:
                            c.AddStringParam("align", "top");
                            break;
                        case TWAPImgAlign.twiaBottom:
                            c.AddStringParam("align", "bottom");
                            break;
                        case TWAPImgAlign.twiaMiddle:
                            c.AddStringParam("align", "middle");
                            break;
                    }
                }
                catch (Exception)
                {
                    // On failure the half-built tag is freed before rethrowing, so the caller
                    // never receives it; on success the caller takes ownership of the returned
                    // tag.
                    Object tempInObj = c;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempInObj);
                    c = tempInObj as IWWapTag.TIWWAPTag;

                    throw;
                }
            }
            else
            {
                c = new IWWapTag.TIWWAPTag("img", null,
                    IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
                try
                {
                    c.AddStringParam("src", ASrc);
                    if (string.IsNullOrEmpty(AltText))
                    {
                        AltText = "imagetext";
                    }
                    c.AddStringParam("alt", AltText);
                    if (UseSize)
                    {
                        c.AddIntegerParam("width", Width);
                        c.AddIntegerParam("height", Height);
                    }
                }
                catch (Exception)
                {
                    Object tempInObj = c;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempInObj);
                    c = tempInObj as IWWapTag.TIWWAPTag;
                    throw;
                }
            }
            return c;
        }

        protected
        internal void PictureChanged(Object ASender)
        {
            // With AutoSize on, a 120x80 image resizes the control to 120x80 at its current
            // position; zero-sized images leave the bounds alone. Invalidate runs either way.
            if (AutoSize && FPicture.Width > 0 && FPicture.Height > 0)
            {
                SetBounds(Left, Top, FPicture.Width, FPicture.Height);
            }
            Invalidate();
        }

        protected
        internal void SetPicture(Borland.Vcl.TPicture AValue)
        {
            // Assign copies into the owned picture, so the field keeps the same object and its
            // OnChange handler; FPicture must exist before this is called.
            FPicture.Assign(AValue);
        }

        protected
        internal override void InitControl()
        {
            base.InitControl();
            AutoSize = true;
            FUseSize = true;
            Width = 89;
            Height = 112;
            FAlign = TWAPImgAlign.twiaBottom;
            FAltText = "";
            FVSpace = "";
            FHSpace = "";
        }

        protected
        internal void SetVSpace(string AValue)
        {
            // These setters only store the value; unlike SetAlign they do not call Invalidate.
            if (FVSpace != AValue)
            {
                FVSpace = AValue;
            }
        }

        protected
        internal void SetHSpace(string AValue)
        {
            if (FHSpace != AValue)
            {
                FHSpace = AValue;
            }
        }
        protected
        internal void SetLocalSrc(string AValue)
        {
            if (FLocalsrc != AValue)
            {
                FLocalsrc = AValue;
            }
        }
        // Align
        protected
        internal void SetAlign([In] TWAPImgAlign Value)
        {
            if (FAlign != Value)
            {
                FAlign = Value;

                Invalidate();
            }
        }


        public
        TIWCustomImageWAP(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }


        protected override void Dispose(bool ADispose)
        {
            // FreeAndNil takes a ref object, so the field goes through an object temporary and the
            // result is cast back into it.
            Object tempInObj = FPicture;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempInObj);
            FPicture = tempInObj as Borland.Vcl.TPicture;

            base.Dispose(ADispose);
        }

        #region Properties

        [Browsable(false)]
        public Borland.Vcl.TPicture Picture { get { return FPicture; } set { SetPicture(value); } }
        [Browsable(false)]
        public string Localsrc { get { return FLocalsrc; } set { SetLocalSrc(value); } }
        [Browsable(true)]
        public string AltText { get { return FAltText; } set { FAltText = value; } }
        [Browsable(true)]
        public string VSpace { get { return FVSpace; } set { SetVSpace(value); } }
        [Browsable(true)]
        public string HSpace { get { return FHSpace; } set { SetHSpace(value); } }

        [Browsable(true)]
        public TWAPImgAlign Align { get { return FAlign; } set { SetAlign(value); } }

        [Browsable(true), DefaultValue((short)(-1))]
        public bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; } }
        [Browsable(true)]
        public override Borland.Vcl.TStringList ExtraTagParams { get { return base.ExtraTagParams; } set { base.ExtraTagParams = value; } }

        [Browsable(true)]
        public bool UseSize { get { return FUseSize; } set { FUseSize = value; } }
        #endregion
    }
    #endregion


    #region TIWDynamicImageWAP class

    [Borland.Delphi.TUnitNameAttribute("IWExtCtrlsWAP")]
    public partial class TIWDynamicImageWAP : TIWCustomImageWAP
    {
        /// <summary>
        /// Created in InitControl, freed in Dispose, and passed to the JPEG writer on each render.
        /// </summary>
        protected internal IWJpegOptions.TIWJpegOptions FJpegOptions;
        protected
        internal void SetJpegOptions([In] IWJpegOptions.TIWJpegOptions AValue)
        {
            FJpegOptions.Assign(AValue);
        }

        protected
        internal override void InitControl()
        {
            base.InitControl();
            // The picture is created right after base setup, so the Picture setter and RenderWAP
            // have an object to work on.
            CreatePicture();
            FJpegOptions = new IWJpegOptions.TIWJpegOptions();
        }

        protected override void Dispose(bool ADispose)
        {
            Object tempInObj = FJpegOptions;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempInObj);
            FJpegOptions = tempInObj as IWJpegOptions.TIWJpegOptions;

            base.Dispose(ADispose);
        }

        public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
        {
            bool c;
            IWWapTag.TIWWAPTag l = null;

            // A cache file name is obtained on every render, even when no image ends up being
            // written.
            string s = IWServerControllerBase.TIWServerControllerBase.NewCacheFile(
                IWServerControllerBase.TIWServerControllerBase.MetaTIWServerControllerBase.Instance, "jpg", true);
            
            if (FPicture.Graphic == null || (FPicture.Graphic.Empty))
            {
                c = false;
            }
            else
            {
                c = true;
            }

            // Three cases: a picture writes a JPEG and uses its cache URL; no picture but a
            // non-blank Localsrc gives a tag with empty src; neither returns null, so nothing
            // renders. E.g. Localsrc " " trims to empty and yields null.
            if ((c || (Borland.Vcl.Units.SysUtils.Trim(Localsrc) != "")))
            {
                if (c)
                {
                    IWJpegOptions.Units.IWJpegOptions.ToJPEGFile(FPicture.Graphic, s, FJpegOptions);
                    // src is UserCacheURL plus only the file name of the cache path, e.g. a path
                    // ending in x.jpg gives UserCacheURL + "x.jpg".
                    l = ImageWAP(IWGlobal.Units.IWGlobal.GServerController.UserCacheURL +
                        Borland.Vcl.Units.SysUtils.ExtractFileName(s), AContext);
                }
                else
                {
                    l = ImageWAP("", AContext);
                }
            }

            return l;
        }

        #region Properties

        [Browsable(true)]
        public IWJpegOptions.TIWJpegOptions JpegOptions { get { return FJpegOptions; } set { SetJpegOptions(value); } }

        #endregion


        public
        TIWDynamicImageWAP(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    #endregion


    #region TIWImageWAP class

    /// <summary>
    /// Only republishes Picture and Localsrc as browsable; storage and rendering come from
    /// TIWDynamicImageWAP.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("IWExtCtrlsWAP")]
    public class TIWImageWAP : TIWDynamicImageWAP
    {
        #region Properties

        [Browsable(true)]
        public new Borland.Vcl.TPicture Picture { get { return base.Picture; } set { base.Picture = value; } }
        [Browsable(true)]
        public new string Localsrc { get { return base.Localsrc; } set { base.Localsrc = value; } }
        #endregion


        public
        TIWImageWAP(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    #endregion


    #region TIWImageFileWAP class

    [Borland.Delphi.TUnitNameAttribute("IWExtCtrlsWAP")]
    public partial class TIWImageFileWAP : TIWCustomImageWAP
    {
        /// <summary>
        /// Created in InitControl with ReferenceChanged as its change handler and freed in Dispose.
        /// </summary>
        protected internal IWFileReference.TIWFileReference FImageFile;
        protected
        internal void ReferenceChanged(Object ASender)
        {
            // In design mode the referenced file is shown in the picture: a .bmp is loaded with
            // LoadFromFile, while a missing file or a failed load clears the graphic.
            if (IsDesignMode)
            {
                if (Borland.Vcl.Units.SysUtils.FileExists(FImageFile.Filename))
                {
                    if (Borland.Vcl.Units.SysUtils.LowerCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(FImageFile.Filename)) == ".wbmp")
                    {
                        try
                        {
                        }
                        catch (Exception)
                        {
                            FPicture.Graphic = null;
                        }
                    }
                    else
                    {
                        if (Borland.Vcl.Units.SysUtils.LowerCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(FImageFile.Filename)) == ".bmp")
                        {
                            try
                            {
                                FPicture.LoadFromFile(FImageFile.Filename);
                            }
                            catch (Exception)
                            {
                                FPicture.Graphic = null;
                            }
                        }
                    }
                }
                else
                {
                    FPicture.Graphic = null;
                }
                Invalidate();
            }
            else
            {
                // At run time only the size is synced from an existing graphic; the picture is
                // created only in design mode (see InitDesignTime), so the null check matters
                // here.
                if (AutoSize && FPicture != null
                    && FPicture.Graphic.Width > 0 && FPicture.Graphic.Height > 0)
                {
                    Width = FPicture.Graphic.Width;
                    Height = FPicture.Graphic.Height;
                }
            }
        }
        protected
        internal void SetImageFile([In] IWFileReference.TIWFileReference AValue)
        {
            FImageFile.Assign(AValue);
        }

        protected
        internal override void InitDesignTime()
        {
            base.InitDesignTime();
            // Outside design mode no picture is created, and the control renders from the file
            // reference alone.
            if (IsDesignMode)
            {
                CreatePicture();
            }
        }

        protected
        internal override void InitControl()
        {
            base.InitControl();
            FImageFile = new IWFileReference.TIWFileReference();
            FImageFile.set_OnChange(new Borland.Vcl.TNotifyEvent(ReferenceChanged));
        }

        protected override void Dispose(bool ADispose)
        {
            Object tempInObj = FImageFile;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempInObj);
            FImageFile = tempInObj as IWFileReference.TIWFileReference;

            base.Dispose(ADispose);
        }

        public override IWWapTag.TIWWAPTag RenderWAP(IWWAPRenderContext.TIWBaseWAPComponentContext AContext)
        {
            // src is the file reference resolved against the server's FilesURL; the reference is
            // not checked before the tag is built.
            IWWapTag.TIWWAPTag c = ImageWAP(ImageFile.Location(
                IWGlobal.Units.IWGlobal.GServerController.FilesURL), AContext);
            return c;
        }

        #region Properties

        [Browsable(true)]
        public IWFileReference.TIWFileReference ImageFile { get { return FImageFile; } set { SetImageFile(value); } }
        #endregion


        public
        TIWImageFileWAP(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
    #endregion
}
