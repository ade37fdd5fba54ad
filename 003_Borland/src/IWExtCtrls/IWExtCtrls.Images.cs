/*
 * Three server-rendered image controls for a web page built on VCL components. TIWImage shows a
 * picture held in the control itself. TIWImageFile and TIWImageButton instead point at a file
 * through a TIWFileReference. On every render, both file-based classes recompute Cacheable from
 * whether the file's URL or name contains "FILESNC", and they build the src address from either
 * FilesURL or FilesNCURL. TIWImageButton extends TIWImageFile into an HTML image input that
 * submits when clicked. It can also swap to a second "hot" image on mouse-over through hooked
 * script events. The async event accessors in these classes lock on the instance and pass straight
 * through to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using SWSystem;
using IWMarkupLanguageTag;
using IWScriptEvents;
using IWJpegOptions;
using IWGlobal;
using IWControl;
using IWFileReference;
using IWHTMLTag;
using IWXMLTag;
using IWRenderContext;

namespace IWExtCtrls
{
    [Borland.Delphi.TUnitName("IWExtCtrls")]
    public partial class TIWImage : TIWDynamicImage
    {
        /// <summary>
        /// Synchronized makes the runtime lock on this instance for the whole call, so getting and
        /// setting the handler are serialized with the other accessors marked the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncClick()
        {
            return base.get_OnAsyncClick();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncClick(Value);
        }
        /// <summary>
        /// The public event only forwards add and remove to the base class event; the handler list
        /// is kept in the base class and not here.
        /// </summary>
        public event IWControl.TIWAsyncEvent OnAsyncClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncClick += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncClick -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseDown()
        {
            return base.get_OnAsyncMouseDown();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseDown(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseDown += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseDown -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseMove()
        {
            return base.get_OnAsyncMouseMove();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseMove(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseMove += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseMove -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseOver()
        {
            return base.get_OnAsyncMouseOver();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOver(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseOver += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseOver -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseOut()
        {
            return base.get_OnAsyncMouseOut();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOut(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseOut
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseOut += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseOut -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseUp()
        {
            return base.get_OnAsyncMouseUp();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseUp(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseUp += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseUp -= value; }
        }
        /// <summary>
        /// Browsable(true) shows the inherited value in the designer's property list; reads and
        /// writes go straight to the base property.
        /// </summary>
        [Browsable(true)]
        public TPicture Picture
        {
            get
            {
                return base.Picture;
            }
            set { base.Picture = value; }
        }
        [Browsable(true)]
        public string FriendlyName
        {
            get
            {
                return base.FriendlyName;
            }
            set { base.FriendlyName = value; }
        }
        [Browsable(true)]
        public TColor TransparentColor
        {
            get
            {
                return base.TransparentColor;
            }
            set { base.TransparentColor = value; }
        }
        [Browsable(true)]
        public TIWJpegOptions JpegOptions
        {
            get
            {
                return base.JpegOptions;
            }
            // [param: In] marks the setter's value argument as an input-only parameter; the
            // assignment itself is still done by the base property.
            [param: In]
            set { base.JpegOptions = value; }
        }
        [Browsable(true)]
        public TIWImageOutput OutputType
        {
            get
            {
                return base.OutputType;
            }
            set { base.OutputType = value; }
        }
        /// <summary>
        /// Forces the class constructor of the Units.IWExtCtrls unit type to run before this class
        /// is used.
        /// </summary>
        static TIWImage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWExtCtrls).TypeHandle);
        }

        public TIWImage(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}

namespace IWExtCtrls
{
    [Borland.Delphi.TUnitName("IWExtCtrls")]
    public partial class TIWImageFile : TIWCustomImage
    {
        /// <summary>
        /// Starts as true in InitControl, but RenderAsync and RenderHTML overwrite it from the file
        /// reference each time they run.
        /// </summary>
        protected internal bool FCacheable;
        /// <summary>
        /// Created in InitControl, with its OnChange wired to ReferenceChanged, and freed in both
        /// Dispose and Destroy.
        /// </summary>
        protected internal IWFileReference.TIWFileReference FImageFile;
        /// <summary>
        /// FreeAndNil takes its argument by ref as an object, so the field is copied into an object
        /// local and the result (null after the free) is cast back into the field. The later free
        /// in Destroy then sees null.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            object LObject = FImageFile;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
            FImageFile = (IWFileReference.TIWFileReference)LObject;
            base.Dispose(ADispose);
        }
        /// <summary>
        /// The base setup runs first, and only then are this class's defaults and the file
        /// reference created. Hooking OnChange here means any later change to ImageFile calls
        /// ReferenceChanged.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FCacheable = true;
            FImageFile = new IWFileReference.TIWFileReference();
            FImageFile.set_OnChange(new TNotifyEvent(ReferenceChanged));
        }
        /// <summary>
        /// After loading in the designer, AutoSize snaps the control to the picture. For example, a
        /// 120x80 picture gives SetBounds(Left, Top, 120, 80). If the width or height is 0, the
        /// bounds are left as they are, but the control is still repainted.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            if (IsDesignMode)
            {
                if (AutoSize && Picture.Width > 0 && Picture.Height > 0)
                {
                    SetBounds(Left, Top, Picture.Width, Picture.Height);
                }
                Invalidate();
            }
        }
        /// <summary>
        /// Called through OnChange whenever the file reference changes. At design time it reloads
        /// the preview picture from disk. At run time it does no file I/O: it resizes to the
        /// current graphic and flags the control for refresh.
        /// </summary>
        protected internal void ReferenceChanged(object ASender)
        {
            if (IsDesignMode)
            {
                // If the file is missing, the else branch clears the graphic, so the designer
                // shows nothing instead of a stale image.
                if (Borland.Vcl.Units.SysUtils.FileExists(ImageFile.Filename))
                {
                    try
                    {
                        Picture.LoadFromFile(ImageFile.Filename);
                    }
                    catch (EInvalidGraphic)
                    {
                        TBitmap LBitmap = new TBitmap();
                        try
                        {
                            LBitmap.Width = Width;
                            LBitmap.Height = Height;
                            LBitmap.Canvas.Font.Color = TColor.clRed;
                            LBitmap.Canvas.TextOut(5, 5, @"Please see the FAQ about");
                            LBitmap.Canvas.TextOut(5, 20, @"enabling GIF support");
                            LBitmap.Canvas.TextOut(5, 35, @"at design time");
                            Picture.Bitmap = LBitmap;
                        }
                        finally
                        {
                            object LObject = LBitmap;
                            Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                            LBitmap = (TBitmap)LObject;
                        }
                    }
                }
                else
                {
                    Picture.Graphic = null;
                }
                Invalidate();
            }
            else
            {
                // At run time AutoSize resizes to the loaded graphic only when its width and
                // height are both positive. An empty picture keeps the current size.
                if (AutoSize && FPicture != null && FPicture.Graphic != null && FPicture.Graphic.Width > 0 && FPicture.Graphic.Height > 0)
                {
                    Width = FPicture.Graphic.Width;
                    Height = FPicture.Graphic.Height;
                }
                // Marks the control so that the framework refreshes it on the next update.
                DoRefreshControl = true;
            }
        }
        /// <summary>
        /// Hands the new value to Assign on the existing FImageFile instead of replacing the field,
        /// so the same object, with its OnChange hook to ReferenceChanged, stays in place.
        /// </summary>
        protected internal void SetImageFile([In] IWFileReference.TIWFileReference AValue)
        {
            FImageFile.Assign(AValue);
        }
        /// <summary>
        /// Builds the XML fragment that describes this control for an asynchronous update: a
        /// "control" element with id and type, a "src" child holding the image address, and then
        /// the common properties chosen by the flag set below.
        /// </summary>
        protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWXMLTag.TIWXMLTag LTag = new IWXMLTag.TIWXMLTag("control", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)(((byte)0)));
            try
            {
                LTag.AddStringParam("id", HTMLName);
                LTag.AddStringParam("type", "IWIMAGEFILE");
                // Pos returns a position starting at 1, or 0 when the text is not found. For
                // example, a URL of "/filesnc/logo.gif" becomes "/FILESNC/LOGO.GIF", Pos finds
                // "FILESNC", and Cacheable becomes false. A URL and filename without that text
                // give true.
                Cacheable = !((Borland.Delphi.Units.System.Pos("FILESNC", Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.URL)) != 0) || (Borland.Delphi.Units.System.Pos("FILESNC", Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.Filename)) != 0));
                IWMarkupLanguageTag.TIWMarkupLanguageTag LSrcTag = LTag.Contents.AddTag("src", false);
                // The base URL passed to Location depends on Cacheable: FilesURL when cacheable,
                // FilesNCURL otherwise. Location builds the final address from that base.
                string Src_ = ImageFile.Location(SWSystem.Units.SWSystem.iif(Cacheable, IWGlobal.Units.IWGlobal.GServerController.FilesURL, IWGlobal.Units.IWGlobal.GServerController.FilesNCURL));
                LSrcTag.Contents.AddText(Src_, false);
                // The flags choose which shared properties RenderAsyncCommonProperties adds to the
                // tag: enabled state, CSS, visibility, position, size, z-index, hint, font and
                // alignment.
                RenderAsyncCommonProperties(AContext, LTag, (IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment));
            }
            catch (Exception)
            {
                object LObject = LTag;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                LTag = (IWXMLTag.TIWXMLTag)LObject;
            }
            return LTag;
        }
        /// <summary>
        /// The Disposed_ flag makes the teardown run only once: a second call finds it set and does
        /// nothing. The file reference is freed before the base teardown, and the flag is set only
        /// after base.Destroy returns.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object LObject = FImageFile;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                FImageFile = (IWFileReference.TIWFileReference)LObject;
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Uses the same Cacheable rule as RenderAsync and passes the resulting address to
        /// ImageHTML, which builds the HTML tag that is returned.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            Cacheable = !((Borland.Delphi.Units.System.Pos("FILESNC", Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.URL)) != 0) || (Borland.Delphi.Units.System.Pos("FILESNC", Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.Filename)) != 0));
            IWHTMLTag.TIWHTMLTag Result = this.ImageHTML(AContext, ImageFile.Location(SWSystem.Units.SWSystem.iif(Cacheable, IWGlobal.Units.IWGlobal.GServerController.FilesURL, IWGlobal.Units.IWGlobal.GServerController.FilesNCURL)));
            return Result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncClick()
        {
            return base.get_OnAsyncClick();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncClick(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncClick += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncClick -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseDown()
        {
            return base.get_OnAsyncMouseDown();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseDown(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseDown += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseDown -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseMove()
        {
            return base.get_OnAsyncMouseMove();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseMove(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseMove += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseMove -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseOver()
        {
            return base.get_OnAsyncMouseOver();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOver(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseOver += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseOver -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseOut()
        {
            return base.get_OnAsyncMouseOut();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseOut(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseOut
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseOut += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseOut -= value; }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public IWControl.TIWAsyncEvent get_OnAsyncMouseUp()
        {
            return base.get_OnAsyncMouseUp();
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value)
        {
            base.set_OnAsyncMouseUp(Value);
        }
        public event IWControl.TIWAsyncEvent OnAsyncMouseUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { base.OnAsyncMouseUp += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { base.OnAsyncMouseUp -= value; }
        }
        /// <summary>
        /// This setter stores the value, but a render that runs afterwards replaces it with the
        /// value derived from the "FILESNC" check.
        /// </summary>
        [Browsable(true)]
        public bool Cacheable
        {
            get
            {
                return FCacheable;
            }
            set { FCacheable = value; }
        }
        [Browsable(true)]
        public string FriendlyName
        {
            get
            {
                return base.FriendlyName;
            }
            set { base.FriendlyName = value; }
        }
        /// <summary>
        /// Reading returns the live reference that the control owns. Writing goes through
        /// SetImageFile, so the field itself is never swapped.
        /// </summary>
        [Browsable(true)]
        public IWFileReference.TIWFileReference ImageFile
        {
            get
            {
                return FImageFile;
            }
            [param: In]
            set { SetImageFile(value); }
        }
        /// <summary>
        /// Forces the class constructor of the Units.IWExtCtrls unit type to run before this class
        /// is used.
        /// </summary>
        static TIWImageFile()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWExtCtrls).TypeHandle);
        }

        public TIWImageFile(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}

namespace IWExtCtrls
{
    [Borland.Delphi.TUnitName("IWExtCtrls")]
    public partial class TIWImageButton : TIWImageFile
    {
        /// <summary>
        /// Becomes the ACCESSKEY attribute of the input; an empty string leaves the attribute out.
        /// </summary>
        protected internal string FHotKey;
        /// <summary>
        /// Optional second image for mouse-over. Unlike ImageFile, it has no OnChange hook, and its
        /// property setter replaces the field directly.
        /// </summary>
        protected internal IWFileReference.TIWFileReference FHotImageFile;
        /// <summary>
        /// The inherited setup runs first, so ImageFile and Cacheable are ready before the hot
        /// image reference is created.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FHotImageFile = new IWFileReference.TIWFileReference();
        }
        /// <summary>
        /// After the inherited hooks are added, OnClick gets the submit script from SubmitHandler
        /// when HasOnClick() is true, and an empty string otherwise, so a click posts back only
        /// when there is a click handler.
        /// </summary>
        protected internal override void HookEvents(IWRenderContext.TIWPageContext40 AContext, IWScriptEvents.TIWScriptEvents AScriptEvents)
        {
            base.HookEvents(AContext, AScriptEvents);
            AScriptEvents.HookEvent("OnClick", SWSystem.Units.SWSystem.iif(HasOnClick(), SubmitHandler("", "", false), ""));
        }
        /// <summary>
        /// The same run-once guard as the base Destroy. The hot image reference is freed here, and
        /// then base.Destroy frees the main file reference and sets Disposed_. The flag is set
        /// again after base.Destroy returns.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                object LObject = FHotImageFile;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                FHotImageFile = (IWFileReference.TIWFileReference)LObject;
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Renders the control as an input of type image, whose src comes from the same "FILESNC"
        /// Cacheable rule. Adding the hover scripts needs Source_ to still hold the normal image
        /// address at first.
        /// </summary>
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            Cacheable = !((Borland.Delphi.Units.System.Pos("FILESNC", Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.URL)) != 0) || (Borland.Delphi.Units.System.Pos("FILESNC", Borland.Vcl.Units.SysUtils.UpperCase(FImageFile.Filename)) != 0));
            IWHTMLTag.TIWHTMLTag LTag;
            string Source_ = ImageFile.Location(SWSystem.Units.SWSystem.iif(Cacheable, IWGlobal.Units.IWGlobal.GServerController.FilesURL, IWGlobal.Units.IWGlobal.GServerController.FilesNCURL));
            LTag = new IWHTMLTag.TIWHTMLTag("input", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, (IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)(((byte)0)));
            try
            {
                LTag.AddStringParam("type", "image");
                LTag.AddStringParam("src", Source_);
                LTag.AddStringParam("name", HTMLName);
                // The comparison is with the empty string only, so a null FHotKey would pass this
                // test and be added as the ACCESSKEY value.
                if (FHotKey != "")
                {
                    LTag.AddStringParam("ACCESSKEY", FHotKey);
                }
                if (!Enabled)
                {
                    // Adds the attribute name by itself with no value, which is how HTML marks a
                    // boolean attribute.
                    LTag.Add("disabled");
                }
                // The hover swap is set up only when the hot image has a URL or a filename. Both
                // scripts assign the src of the element named HTMLName with "IWCL" appended.
                if (FHotImageFile.URL != "" || FHotImageFile.Filename != "")
                {
                    // onMouseOut must be hooked before Source_ is reassigned on the next line, so
                    // that moving the mouse away restores the normal image address.
                    ScriptEvents.HookEvent("onMouseOut", (HTMLName + (("IWCL.src=\"" + Source_) + "\";")));
                    // The hot image address reuses the Cacheable value taken from the main image,
                    // not from the hot image's own URL or filename.
                    Source_ = HotImageFile.Location(SWSystem.Units.SWSystem.iif(Cacheable, IWGlobal.Units.IWGlobal.GServerController.FilesURL, IWGlobal.Units.IWGlobal.GServerController.FilesNCURL));
                    ScriptEvents.HookEvent("onMouseOver", (HTMLName + (("IWCL.src=\"" + Source_) + "\";")));
                }
            }
            catch (Exception)
            {
                object LObject = LTag;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LObject);
                LTag = (IWHTMLTag.TIWHTMLTag)LObject;
                throw;
            }
            return LTag;
        }
        [Browsable(true)]
        public string HotKey
        {
            get
            {
                return FHotKey;
            }
            set { FHotKey = value; }
        }
        [Browsable(true)]
        public IWFileReference.TIWFileReference HotImageFile
        {
            get
            {
                return FHotImageFile;
            }
            // Unlike ImageFile, this setter stores the given object directly, and Destroy later
            // frees whichever object is in the field.
            set { FHotImageFile = value; }
        }
        /// <summary>
        /// Forces the class constructor of the Units.IWExtCtrls unit type to run before this class
        /// is used.
        /// </summary>
        static TIWImageButton()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.IWExtCtrls).TypeHandle);
        }

        public TIWImageButton(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
