// Stand-in for the VCL Graphics unit: colours, fonts, pens, brushes, canvases and images, handing on to System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using SD = System.Drawing;

namespace Borland.Vcl
{
    /// <summary>A colour: $00BBGGRR for an RGB value, $FF0000nn for system colour nn, or one of the special values.</summary>
    public enum TColor : int
    {
        clBlack = 0x000000, clMaroon = 0x000080, clGreen = 0x008000, clOlive = 0x008080,
        clNavy = 0x800000, clPurple = 0x800080, clTeal = 0x808000, clGray = 0x808080,
        clSilver = 0xC0C0C0, clRed = 0x0000FF, clLime = 0x00FF00, clYellow = 0x00FFFF,
        clBlue = 0xFF0000, clFuchsia = 0xFF00FF, clAqua = 0xFFFF00, clLtGray = 0xC0C0C0,
        clDkGray = 0x808080, clWhite = 0xFFFFFF, clMoneyGreen = 0xC0DCC0, clSkyBlue = 0xF0CAA6,
        clCream = 0xF0FBFF, clMedGray = 0xA4A0A0,
        clNone = 0x1FFFFFFF, clDefault = 0x20000000,
        clScrollBar = unchecked((int)0xFF000000), clBackground = unchecked((int)0xFF000001),
        clActiveCaption = unchecked((int)0xFF000002), clInactiveCaption = unchecked((int)0xFF000003),
        clMenu = unchecked((int)0xFF000004), clWindow = unchecked((int)0xFF000005),
        clWindowFrame = unchecked((int)0xFF000006), clMenuText = unchecked((int)0xFF000007),
        clWindowText = unchecked((int)0xFF000008), clCaptionText = unchecked((int)0xFF000009),
        clActiveBorder = unchecked((int)0xFF00000A), clInactiveBorder = unchecked((int)0xFF00000B),
        clAppWorkSpace = unchecked((int)0xFF00000C), clHighlight = unchecked((int)0xFF00000D),
        clHighlightText = unchecked((int)0xFF00000E), clBtnFace = unchecked((int)0xFF00000F),
        clBtnShadow = unchecked((int)0xFF000010), clGrayText = unchecked((int)0xFF000011),
        clBtnText = unchecked((int)0xFF000012), clInactiveCaptionText = unchecked((int)0xFF000013),
        clBtnHighlight = unchecked((int)0xFF000014), cl3DDkShadow = unchecked((int)0xFF000015),
        cl3DLight = unchecked((int)0xFF000016), clInfoText = unchecked((int)0xFF000017),
        clInfoBk = unchecked((int)0xFF000018), clHotLight = unchecked((int)0xFF00001A),
        clGradientActiveCaption = unchecked((int)0xFF00001B), clGradientInactiveCaption = unchecked((int)0xFF00001C),
        clMenuHighlight = unchecked((int)0xFF00001D), clMenuBar = unchecked((int)0xFF00001E),
    }

    public enum TFontStyle { fsBold, fsItalic, fsUnderline, fsStrikeOut }

    /// <summary>Set of TFontStyle: bit (1 shl Ord(style)).</summary>
    [Flags]
    public enum TFontStyles { fsBold = 1, fsItalic = 2, fsUnderline = 4, fsStrikeOut = 8 }

    public enum TFontPitch { fpDefault, fpVariable, fpFixed }

    public enum TFontCharset : byte
    {
        ANSI_CHARSET = 0, DEFAULT_CHARSET = 1, SYMBOL_CHARSET = 2, MAC_CHARSET = 77, SHIFTJIS_CHARSET = 128,
        HANGEUL_CHARSET = 129, GB2312_CHARSET = 134, CHINESEBIG5_CHARSET = 136, GREEK_CHARSET = 161,
        TURKISH_CHARSET = 162, HEBREW_CHARSET = 177, ARABIC_CHARSET = 178, BALTIC_CHARSET = 186,
        RUSSIAN_CHARSET = 204, THAI_CHARSET = 222, EASTEUROPE_CHARSET = 238, OEM_CHARSET = 255,
    }

    public enum TPenStyle { psSolid, psDash, psDot, psDashDot, psDashDotDot, psClear, psInsideFrame }

    public enum TPenMode { pmBlack, pmWhite, pmNop, pmNot, pmCopy, pmNotCopy, pmMergePenNot, pmMaskPenNot, pmMergeNotPen, pmMaskNotPen, pmMerge, pmNotMerge, pmMask, pmNotMask, pmXor, pmNotXor }

    public enum TBrushStyle { bsSolid, bsClear, bsHorizontal, bsVertical, bsFDiagonal, bsBDiagonal, bsCross, bsDiagCross }

    [Flags]
    public enum TCanvasState { csHandleValid = 1, csFontValid = 2, csPenValid = 4, csBrushValid = 8 }

    public enum TTextLayout { tlTop, tlCenter, tlBottom }

    public enum TTransparentMode { tmAuto, tmFixed }

    /// <summary>Base of the font, pen and brush: a persistent object that tells its owner when it changes.</summary>
    public class TGraphicsObject : TVisualPersistent
    {
        public TNotifyEvent OnChange;

        protected virtual void Changed()
        {
            if (OnChange != null) OnChange(this);
        }

        
    }

    public class TFont : TGraphicsObject
    {
        string FName = "Tahoma";
        int FHeight = -11;
        int FPixelsPerInch = 96;
        TColor FColor = TColor.clWindowText;
        TFontStyles FStyle;
        TFontCharset FCharset = TFontCharset.DEFAULT_CHARSET;
        TFontPitch FPitch;

        public TFont() { }

        public string Name { get { return FName; } set { if (FName != value) { FName = value; Changed(); } } }
        public TColor Color { get { return FColor; } set { if (FColor != value) { FColor = value; Changed(); } } }
        public TFontStyles Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }
        public TFontCharset Charset { get { return FCharset; } set { if (FCharset != value) { FCharset = value; Changed(); } } }
        /// <summary>Height in pixels; negative means the character height without internal leading.</summary>
        public int Height { get { return FHeight; } set { if (FHeight != value) { FHeight = value; Changed(); } } }
        /// <summary>Size in points, derived from Height and PixelsPerInch.</summary>
        public int Size
        {
            get { return -(int)Math.Round(FHeight * 72.0 / FPixelsPerInch); }
            set { Height = -(int)Math.Round(value * FPixelsPerInch / 72.0); }
        }

        public override void Assign(MarshalByRefObject Source)
        {
            TFont f = Source as TFont;
            if (f != null)
            {
                FName = f.FName; FHeight = f.FHeight; FColor = f.FColor; FStyle = f.FStyle;
                FCharset = f.FCharset; FPitch = f.FPitch; FPixelsPerInch = f.FPixelsPerInch;
                Changed();
                return;
            }
            base.Assign(Source);
        }

        /// <summary>The System.Drawing font these settings describe.</summary>
        public SD.Font ToFont()
        {
            FontStyle fs = FontStyle.Regular;
            if ((FStyle & TFontStyles.fsBold) != 0) fs |= FontStyle.Bold;
            if ((FStyle & TFontStyles.fsItalic) != 0) fs |= FontStyle.Italic;
            if ((FStyle & TFontStyles.fsUnderline) != 0) fs |= FontStyle.Underline;
            if ((FStyle & TFontStyles.fsStrikeOut) != 0) fs |= FontStyle.Strikeout;
            // Both signs of Height are used here as the em size in pixels, so -11 and 11 both give
            // an 11-pixel font. In VCL and GDI, a positive Height is the cell height including
            // internal leading, so such a font draws larger in this stub than it would in VCL.
            float px = Math.Max(1, Math.Abs(FHeight));
            try { return new SD.Font(FName, px, fs, GraphicsUnit.Pixel); }
            catch (ArgumentException) { return new SD.Font(FontFamily.GenericSansSerif, px, fs, GraphicsUnit.Pixel); }
        }

        public static implicit operator SD.Font(TFont AFont) { return AFont == null ? null : AFont.ToFont(); }
    }

    public class TPen : TGraphicsObject
    {
        TColor FColor = TColor.clBlack;
        int FWidth = 1;
        TPenStyle FStyle = TPenStyle.psSolid;
        TPenMode FMode = TPenMode.pmCopy;

        public TColor Color { get { return FColor; } set { if (FColor != value) { FColor = value; Changed(); } } }
        public int Width { get { return FWidth; } set { if (FWidth != value) { FWidth = value; Changed(); } } }
        public TPenStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }
        public TPenMode Mode { get { return FMode; } set { if (FMode != value) { FMode = value; Changed(); } } }

        public override void Assign(MarshalByRefObject Source)
        {
            TPen p = Source as TPen;
            if (p != null) { FColor = p.FColor; FWidth = p.FWidth; FStyle = p.FStyle; FMode = p.FMode; Changed(); return; }
            base.Assign(Source);
        }

        /// <summary>
        /// Mode is never applied when drawing in this stub, so pmXor, pmNot and the other raster
        /// modes draw as pmCopy; VCL sets the canvas raster operation from it. psInsideFrame also
        /// draws as a plain solid line, without VCL's inset for wide pens.
        /// </summary>
        public SD.Pen ToPen()
        {
            SD.Pen p = new SD.Pen(Units.Graphics.ToSystemColor(FColor), Math.Max(1, FWidth));
            switch (FStyle)
            {
                case TPenStyle.psDash: p.DashStyle = DashStyle.Dash; break;
                case TPenStyle.psDot: p.DashStyle = DashStyle.Dot; break;
                case TPenStyle.psDashDot: p.DashStyle = DashStyle.DashDot; break;
                case TPenStyle.psDashDotDot: p.DashStyle = DashStyle.DashDotDot; break;
                case TPenStyle.psClear: p.Color = SD.Color.Transparent; break;
            }
            return p;
        }
    }

    public class TBrush : TGraphicsObject
    {
        TColor FColor = TColor.clWhite;
        TBrushStyle FStyle = TBrushStyle.bsSolid;
        TBitmap FBitmap;

        public TColor Color
        {
            get { return FColor; }
            set
            {
                if (FColor != value) { FColor = value; if (FStyle == TBrushStyle.bsClear) FStyle = TBrushStyle.bsSolid; Changed(); }
            }
        }
        public TBrushStyle Style { get { return FStyle; } set { if (FStyle != value) { FStyle = value; Changed(); } } }

        public override void Assign(MarshalByRefObject Source)
        {
            TBrush b = Source as TBrush;
            if (b != null) { FColor = b.FColor; FStyle = b.FStyle; FBitmap = b.FBitmap; Changed(); return; }
            base.Assign(Source);
        }

        /// <summary>The System.Drawing brush, or null for a clear brush.</summary>
        public SD.Brush ToBrush()
        {
            // FBitmap is copied by Assign but never read here, so a brush bitmap gives no pattern
            // fill in this stub. In VCL, a brush with a Bitmap paints with that pattern.
            if (FStyle == TBrushStyle.bsClear) return null;
            SD.Color c = Units.Graphics.ToSystemColor(FColor);
            switch (FStyle)
            {
                case TBrushStyle.bsHorizontal: return new HatchBrush(HatchStyle.Horizontal, c, SD.Color.Transparent);
                case TBrushStyle.bsVertical: return new HatchBrush(HatchStyle.Vertical, c, SD.Color.Transparent);
                case TBrushStyle.bsFDiagonal: return new HatchBrush(HatchStyle.ForwardDiagonal, c, SD.Color.Transparent);
                case TBrushStyle.bsBDiagonal: return new HatchBrush(HatchStyle.BackwardDiagonal, c, SD.Color.Transparent);
                case TBrushStyle.bsCross: return new HatchBrush(HatchStyle.Cross, c, SD.Color.Transparent);
                case TBrushStyle.bsDiagCross: return new HatchBrush(HatchStyle.DiagonalCross, c, SD.Color.Transparent);
            }
            return new SolidBrush(c);
        }
    }

    /// <summary>A drawing surface: pen, brush and font over a System.Drawing.Graphics (of a bitmap, a control or a device context).</summary>
    public class TCanvas : TVisualPersistent
    {
        public class TCanvasClassType : Borland.Delphi.TClassReference
        {
            public static TCanvasClassType ClassInstance = new TCanvasClassType();
            public TCanvasClassType() { FInstanceTypeHandle = typeof(TCanvas).TypeHandle; }
        }

        readonly TFont FFont = new TFont();
        readonly TPen FPen = new TPen();
        readonly TBrush FBrush = new TBrush();
        TPoint FPenPos;
        uint FHandle;
        SD.Graphics FGraphics;
        bool FOwnsGraphics;
        int FLockCount;
        public int TextFlags;
        public TNotifyEvent OnChange;
        public TNotifyEvent OnChanging;

        public TCanvas()
        {
            FFont.OnChange = ObjectChanged;
            FPen.OnChange = ObjectChanged;
            FBrush.OnChange = ObjectChanged;
        }

        /// <summary>
        /// Empty in this stub. VCL drops the font, pen or brush it had selected into the device
        /// context when one of them changes; here every drawing call builds new System.Drawing
        /// objects from the current settings.
        /// </summary>
        void ObjectChanged(object Sender) { }

        public TFont Font { get { return FFont; } set { FFont.Assign(value); } }
        public TPen Pen { get { return FPen; } set { FPen.Assign(value); } }
        public TBrush Brush { get { return FBrush; } set { FBrush.Assign(value); } }

        /// <summary>The device context drawn on; setting it wraps it in a System.Drawing.Graphics (0 releases it).</summary>
        public uint Handle
        {
            get { RequiredState(TCanvasState.csHandleValid); return FHandle; }
            set
            {
                if (FHandle == value) return;
                ReleaseGraphics();
                FHandle = value;
                if (value != 0)
                {
                    try { FGraphics = SD.Graphics.FromHdc((IntPtr)(long)value); FOwnsGraphics = true; }
                    catch (Exception) { FGraphics = null; }
                }
            }
        }

        /// <summary>The System.Drawing surface in use (null when none has been given).</summary>
        public SD.Graphics GraphicsSurface { get { RequiredState(TCanvasState.csHandleValid); return FGraphics; } }

        /// <summary>Draws on the given System.Drawing surface (owned by the caller).</summary>
        public void SetGraphicsSurface(SD.Graphics AGraphics)
        {
            ReleaseGraphics();
            FGraphics = AGraphics;
            FOwnsGraphics = false;
        }

        void ReleaseGraphics()
        {
            if (FGraphics != null && FOwnsGraphics)
            {
                try { FGraphics.Dispose(); } catch (Exception) { }
            }
            FGraphics = null;
            FOwnsGraphics = false;
        }

        protected virtual void CreateHandle() { }

        protected void RequiredState(TCanvasState ReqState)
        {
            if ((ReqState & TCanvasState.csHandleValid) != 0 && FGraphics == null) CreateHandle();
        }

        public TRect ClipRect
        {
            get
            {
                RequiredState(TCanvasState.csHandleValid);
                if (FGraphics == null) return Units.Types.Rect(0, 0, 0, 0);
                RectangleF r = FGraphics.VisibleClipBounds;
                return Units.Types.Rect((int)r.Left, (int)r.Top, (int)r.Right, (int)r.Bottom);
            }
        }

        public void Lock() { System.Threading.Monitor.Enter(this); FLockCount++; }
        public void Unlock() { FLockCount--; System.Threading.Monitor.Exit(this); }

        protected virtual void Changing() { if (OnChanging != null) OnChanging(this); }
        protected virtual void Changed() { if (OnChange != null) OnChange(this); }

        SD.Graphics G { get { RequiredState(TCanvasState.csHandleValid); return FGraphics; } }

        public void MoveTo(int X, int Y) { FPenPos = Units.Types.Point(X, Y); }

        public void LineTo(int X, int Y)
        {
            SD.Graphics g = G;
            if (g != null && FPen.Style != TPenStyle.psClear)
            {
                Changing();
                using (SD.Pen p = FPen.ToPen()) g.DrawLine(p, FPenPos.X, FPenPos.Y, X, Y);
                Changed();
            }
            FPenPos = Units.Types.Point(X, Y);
        }

        public void Rectangle(int X1, int Y1, int X2, int Y2)
        {
            SD.Graphics g = G;
            if (g == null) return;
            Changing();
            SD.Brush b = FBrush.ToBrush();
            if (b != null) { using (b) g.FillRectangle(b, X1, Y1, X2 - X1, Y2 - Y1); }
            if (FPen.Style != TPenStyle.psClear)
                using (SD.Pen p = FPen.ToPen()) g.DrawRectangle(p, X1, Y1, X2 - X1 - 1, Y2 - Y1 - 1);
            Changed();
        }

        public void Rectangle(TRect Rect) { Rectangle(Rect.Left, Rect.Top, Rect.Right, Rect.Bottom); }

        public void FillRect(TRect Rect)
        {
            SD.Graphics g = G;
            if (g == null) return;
            SD.Brush b = FBrush.ToBrush();
            if (b == null) return;
            Changing();
            using (b) g.FillRectangle(b, Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
            Changed();
        }

        public void DrawFocusRect(TRect Rect)
        {
            SD.Graphics g = G;
            if (g == null) return;
            // Drawn as an ordinary black dotted outline, not by XOR as with the Windows
            // DrawFocusRect that VCL calls. Drawing the same rectangle twice therefore does not
            // erase it.
            using (SD.Pen p = new SD.Pen(SD.Color.Black) { DashStyle = DashStyle.Dot })
                g.DrawRectangle(p, Rect.Left, Rect.Top, Rect.Right - Rect.Left - 1, Rect.Bottom - Rect.Top - 1);
        }

        static SD.Point[] ToPoints(TPoint[] Points)
        {
            SD.Point[] pts = new SD.Point[Points == null ? 0 : Points.Length];
            for (int i = 0; i < pts.Length; i++) pts[i] = new SD.Point(Points[i].X, Points[i].Y);
            return pts;
        }

        public void Polygon(TPoint[] Points)
        {
            SD.Graphics g = G;
            if (g == null || Points == null || Points.Length < 2) return;
            SD.Point[] pts = ToPoints(Points);
            Changing();
            SD.Brush b = FBrush.ToBrush();
            if (b != null) { using (b) g.FillPolygon(b, pts); }
            if (FPen.Style != TPenStyle.psClear) using (SD.Pen p = FPen.ToPen()) g.DrawPolygon(p, pts);
            Changed();
        }

        public void Polyline(TPoint[] Points)
        {
            SD.Graphics g = G;
            if (Points == null || Points.Length == 0) return;
            if (g != null && Points.Length > 1 && FPen.Style != TPenStyle.psClear)
                using (SD.Pen p = FPen.ToPen()) g.DrawLines(p, ToPoints(Points));
            // PenPos moves to the last point here, whereas VCL's Polyline, built on GDI Polyline,
            // leaves the current position where it was. This stub also skips the OnChanging and
            // OnChange events that VCL raises around the drawing.
            FPenPos = Points[Points.Length - 1];
        }

        public void TextOut(int X, int Y, string Text)
        {
            SD.Graphics g = G;
            if (g == null || string.IsNullOrEmpty(Text)) { FPenPos = Units.Types.Point(X + TextWidth(Text), Y); return; }
            Changing();
            using (SD.Font f = FFont.ToFont())
            {
                SD.Brush b = Units.Windows.GetBkMode(FHandle) == Units.Windows.TRANSPARENT ? null : FBrush.ToBrush();
                if (b != null)
                {
                    SizeF sz = g.MeasureString(Text, f, PointF.Empty, StringFormat.GenericTypographic);
                    using (b) g.FillRectangle(b, X, Y, sz.Width, sz.Height);
                }
                using (SD.Brush tb = new SolidBrush(Units.Graphics.ToSystemColor(FFont.Color)))
                    g.DrawString(Text, f, tb, X, Y, StringFormat.GenericTypographic);
                FPenPos = Units.Types.Point(X + TextWidth(Text), Y);
            }
            Changed();
        }

        public void TextRect(TRect Rect, int X, int Y, string Text)
        {
            SD.Graphics g = G;
            if (g == null) return;
            Changing();
            SD.Region old = g.Clip;
            try
            {
                // TextFlags is not applied here; VCL adds it to the ExtTextOut options that
                // TextRect uses.
                g.SetClip(new SD.Rectangle(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top));
                SD.Brush b = FBrush.ToBrush();
                if (b != null) { using (b) g.FillRectangle(b, Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top); }
                if (!string.IsNullOrEmpty(Text))
                    using (SD.Font f = FFont.ToFont())
                    using (SD.Brush tb = new SolidBrush(Units.Graphics.ToSystemColor(FFont.Color)))
                        g.DrawString(Text, f, tb, X, Y, StringFormat.GenericTypographic);
            }
            finally { g.Clip = old; }
            Changed();
        }

        public SD.Size TextExtent(string Text)
        {
            SD.Size s = new SD.Size();
            if (string.IsNullOrEmpty(Text))
            {
                s.Width = 0;
                s.Height = TextHeightOf("Wg");
                return s;
            }
            SD.Graphics g = G;
            using (SD.Font f = FFont.ToFont())
            {
                SizeF sz;
                if (g != null) sz = g.MeasureString(Text, f, PointF.Empty, StringFormat.GenericTypographic);
                else using (Bitmap bm = new Bitmap(1, 1)) using (SD.Graphics mg = SD.Graphics.FromImage(bm)) sz = mg.MeasureString(Text, f, PointF.Empty, StringFormat.GenericTypographic);
                s.Width = (int)Math.Ceiling(sz.Width);
                s.Height = (int)Math.Ceiling(Math.Max(sz.Height, f.GetHeight()));
            }
            return s;
        }

        int TextHeightOf(string Text)
        {
            using (SD.Font f = FFont.ToFont()) return (int)Math.Ceiling(f.GetHeight());
        }

        public int TextWidth(string Text) { return TextExtent(Text).Width; }
        public int TextHeight(string Text) { return TextExtent(Text).Height; }

        public void Draw(int X, int Y, TGraphic Graphic)
        {
            if (Graphic == null || Graphic.Empty) return;
            Changing();
            Graphic.DrawOn(this, Units.Types.Rect(X, Y, X + Graphic.Width, Y + Graphic.Height));
            Changed();
        }

        internal TBitmap FBitmapOwner;

        public TColor get_Pixels(int X, int Y)
        {
            // Only the canvas of a TBitmap can read pixels in this stub. Any other canvas, and any
            // point outside the image, gives clNone, whereas VCL reads the device context of any
            // canvas.
            if (FBitmapOwner != null && FBitmapOwner.Image != null && X >= 0 && Y >= 0 && X < FBitmapOwner.Image.Width && Y < FBitmapOwner.Image.Height)
                return Units.Graphics.FromSystemColor(FBitmapOwner.Image.GetPixel(X, Y));
            return TColor.clNone;
        }

        public void set_Pixels(int X, int Y, TColor Value)
        {
            // Writes are likewise dropped on canvases that no bitmap owns; VCL still paints those
            // through the device context.
            if (FBitmapOwner != null && FBitmapOwner.Image != null && X >= 0 && Y >= 0 && X < FBitmapOwner.Image.Width && Y < FBitmapOwner.Image.Height)
                FBitmapOwner.Image.SetPixel(X, Y, Units.Graphics.ToSystemColor(Value));
        }

        public override void Destroy()
        {
            if (Disposed_) return;
            ReleaseGraphics();
            FHandle = 0;
            Disposed_ = true;
        }
    }

    /// <summary>Base of the images (bitmap, icon, JPEG...).</summary>
    public abstract class TGraphic : TVisualPersistent
    {
        bool FTransparent;
        bool FModified;
        public TNotifyEvent OnChange;

        protected TGraphic() { }

        protected virtual void Changed(object Sender) { FModified = true; if (OnChange != null) OnChange(this); }

        /// <summary>Draws the image stretched into Rect on ACanvas.</summary>
        protected abstract void Draw(TCanvas ACanvas, [In] TRect Rect);

        internal void DrawOn(TCanvas ACanvas, TRect Rect) { Draw(ACanvas, Rect); }

        public virtual bool Empty { get { return Width == 0 || Height == 0; } }
        public abstract int Width { get; set; }
        public abstract int Height { get; set; }
        public virtual bool Transparent { get { return FTransparent; } set { if (FTransparent != value) { FTransparent = value; Changed(this); } } }

        public virtual void LoadFromStream(TStream Stream) { LoadFromClr(VisualStreams.ToClr(Stream)); }
        public virtual void SaveToStream(TStream Stream) { SaveToClr(VisualStreams.ToClr(Stream)); }
        /// <summary>Reads the image from a .NET stream.</summary>
        public abstract void LoadFromClr(Stream Stream);
        /// <summary>Writes the image to a .NET stream.</summary>
        public abstract void SaveToClr(Stream Stream);

        /// <summary>Reads the image from the file; a file that is not a valid image raises EInvalidGraphic.</summary>
        public virtual void LoadFromFile(string Filename)
        {
            using (FileStream fs = File.OpenRead(Filename))
            {
                try { LoadFromClr(fs); }
                catch (ArgumentException E) { throw new EInvalidGraphic(Filename + ": " + E.Message); }
                catch (System.Runtime.InteropServices.ExternalException E) { throw new EInvalidGraphic(Filename + ": " + E.Message); }
            }
        }

        public virtual void SaveToFile(string Filename)
        {
            using (FileStream fs = File.Create(Filename)) SaveToStream(new TFileStream(fs));
        }

        /// <summary>
        /// Loads the image named ResName from the .resources file ResourceFile embedded in AAssembly
        /// (any loaded assembly when AAssembly is nil), in Culture (the current UI culture when nil).
        /// </summary>
        public void LoadFromResourceName(string ResName, string ResourceFile, System.Reflection.Assembly AAssembly, System.Globalization.CultureInfo Culture)
        {
            System.Reflection.Assembly[] list = AAssembly != null ? new System.Reflection.Assembly[] { AAssembly } : AppDomain.CurrentDomain.GetAssemblies();
            foreach (System.Reflection.Assembly asm in list)
            {
                if (asm.IsDynamic) continue;
                string[] names;
                try { names = asm.GetManifestResourceNames(); } catch (Exception) { continue; }
                foreach (string rn in names)
                {
                    if (!rn.EndsWith(".resources", StringComparison.OrdinalIgnoreCase)) continue;
                    string baseName = rn.Substring(0, rn.Length - ".resources".Length);
                    if (!string.Equals(baseName, ResourceFile, StringComparison.OrdinalIgnoreCase)
                        && !baseName.EndsWith("." + ResourceFile, StringComparison.OrdinalIgnoreCase)) continue;
                    object value = new System.Resources.ResourceManager(baseName, asm).GetObject(ResName, Culture);
                    if (value == null) continue;
                    using (MemoryStream ms = ResourceToStream(value))
                    {
                        if (ms == null) continue;
                        LoadFromClr(ms);
                        return;
                    }
                }
            }
            throw new EResNotFound("Resource " + ResName + " not found");
        }

        /// <summary>The bytes of a resource value (image, icon, bytes or stream) as the graphic's LoadFromClr reads them.</summary>
        protected virtual MemoryStream ResourceToStream(object Value)
        {
            MemoryStream ms = new MemoryStream();
            if (Value is byte[]) { byte[] b = (byte[])Value; ms.Write(b, 0, b.Length); }
            else if (Value is Stream) ((Stream)Value).CopyTo(ms);
            else if (Value is Icon) ((Icon)Value).Save(ms);
            else if (Value is SD.Image) ((SD.Image)Value).Save(ms, ImageFormat.Png);
            else { ms.Dispose(); return null; }
            ms.Position = 0;
            return ms;
        }
    }

    /// <summary>A bitmap image over a System.Drawing.Bitmap, with a canvas to draw on it.</summary>
    public class TBitmap : TGraphic
    {
        Bitmap FImage;
        TCanvas FCanvas;
        TColor FTransparentColor = TColor.clDefault;
        TTransparentMode FTransparentMode = TTransparentMode.tmAuto;

        public TBitmap() { }

        public TBitmap(int AWidth, int AHeight) { SetSize(AWidth, AHeight); }

        /// <summary>The System.Drawing bitmap (null while empty).</summary>
        public Bitmap Image { get { return FImage; } }

        public TCanvas Canvas
        {
            get
            {
                if (FCanvas == null)
                {
                    FCanvas = new TCanvas();
                    FCanvas.FBitmapOwner = this;
                    AttachCanvas();
                }
                return FCanvas;
            }
        }

        void AttachCanvas()
        {
            if (FCanvas == null) return;
            FCanvas.SetGraphicsSurface(FImage == null ? null : SD.Graphics.FromImage(FImage));
        }

        void SetImage(Bitmap AImage)
        {
            Bitmap old = FImage;
            FImage = AImage;
            AttachCanvas();
            if (old != null && !ReferenceEquals(old, AImage)) old.Dispose();
            Changed(this);
        }

        public virtual void SetSize(int AWidth, int AHeight)
        {
            if (AWidth <= 0 || AHeight <= 0) { SetImage(null); return; }
            Bitmap nb = new Bitmap(AWidth, AHeight, PixelFormat.Format32bppArgb);
            using (SD.Graphics g = SD.Graphics.FromImage(nb))
            {
                g.Clear(SD.Color.White);
                if (FImage != null) g.DrawImageUnscaled(FImage, 0, 0);
            }
            SetImage(nb);
        }

        public override int Width { get { return FImage == null ? 0 : FImage.Width; } set { SetSize(value, Height == 0 ? 1 : Height); } }
        public override int Height { get { return FImage == null ? 0 : FImage.Height; } set { SetSize(Width == 0 ? 1 : Width, value); } }
        public override bool Empty { get { return FImage == null; } }

        public TColor TransparentColor
        {
            get
            {
                if (FTransparentColor == TColor.clDefault)
                    return FImage == null ? TColor.clDefault : Units.Graphics.FromSystemColor(FImage.GetPixel(0, FImage.Height - 1));
                return FTransparentColor;
            }
            set { FTransparentColor = value; FTransparentMode = TTransparentMode.tmFixed; Changed(this); }
        }

        /// <summary>The bitmap's GDI handle (0 while empty).</summary>
        public IntPtr Handle
        {
            // GetHbitmap makes a new GDI bitmap on each read, and the caller must free it with
            // DeleteObject; drawing through it does not change FImage. In VCL the handle belongs
            // to the bitmap, and reading it twice gives the same handle.
            get { return FImage == null ? IntPtr.Zero : FImage.GetHbitmap(); }
            set { SetImage(value == IntPtr.Zero ? null : SD.Image.FromHbitmap(value)); }
        }

        protected override void Draw(TCanvas ACanvas, [In] TRect Rect)
        {
            SD.Graphics g = ACanvas == null ? null : ACanvas.GraphicsSurface;
            if (g == null || FImage == null) return;
            SD.Rectangle dest = new SD.Rectangle(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top);
            if (Transparent)
            {
                using (ImageAttributes ia = new ImageAttributes())
                {
                    SD.Color tc = Units.Graphics.ToSystemColor(TransparentColor);
                    ia.SetColorKey(tc, tc);
                    g.DrawImage(FImage, dest, 0, 0, FImage.Width, FImage.Height, GraphicsUnit.Pixel, ia);
                }
            }
            else g.DrawImage(FImage, dest);
        }

        public override void Assign(MarshalByRefObject Source)
        {
            if (Source == null) { SetImage(null); return; }
            TBitmap b = Source as TBitmap;
            if (b != null)
            {
                SetImage(b.FImage == null ? null : new Bitmap(b.FImage));
                FTransparentColor = b.FTransparentColor; FTransparentMode = b.FTransparentMode; Transparent = b.Transparent;
                return;
            }
            TGraphic gr = Source as TGraphic;
            if (gr != null)
            {
                SetSize(gr.Width, gr.Height);
                if (!gr.Empty) Canvas.Draw(0, 0, gr);
                return;
            }
            base.Assign(Source);
        }

        /// <summary>Reads any image System.Drawing can decode (BMP, PNG, GIF, JPEG...).</summary>
        public override void LoadFromClr(Stream Stream)
        {
            // Any format GDI+ can decode is accepted here. VCL's TBitmap reads only BMP data and
            // raises EInvalidGraphic on other formats.
            MemoryStream ms = new MemoryStream();
            Stream.CopyTo(ms);
            ms.Position = 0;
            using (SD.Image img = SD.Image.FromStream(ms)) SetImage(new Bitmap(img));
        }

        /// <summary>Writes the image as a BMP file.</summary>
        public override void SaveToClr(Stream Stream)
        {
            if (FImage == null) return;
            using (MemoryStream ms = new MemoryStream())
            {
                FImage.Save(ms, ImageFormat.Bmp);
                byte[] data = ms.ToArray();
                Stream.Write(data, 0, data.Length);
            }
        }

        public void LoadFromResourceName(IntPtr Instance, string ResName) { LoadFromResourceName(ResName); }

        public void LoadFromResourceName(string ResName)
        {
            foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic) continue;
                string[] names;
                try { names = asm.GetManifestResourceNames(); } catch (Exception) { continue; }
                foreach (string rn in names)
                {
                    string bare = rn;
                    if (string.Equals(bare, ResName, StringComparison.OrdinalIgnoreCase)
                        || bare.EndsWith("." + ResName, StringComparison.OrdinalIgnoreCase)
                        || bare.EndsWith("." + ResName + ".bmp", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(bare, ResName + ".bmp", StringComparison.OrdinalIgnoreCase))
                    {
                        using (Stream s = asm.GetManifestResourceStream(rn))
                        using (SD.Image img = SD.Image.FromStream(s)) SetImage(new Bitmap(img));
                        return;
                    }
                }
            }
            throw new EResNotFound("Resource " + ResName + " not found");
        }

        public override void Destroy()
        {
            if (Disposed_) return;
            if (FCanvas != null) FCanvas.Destroy();
            if (FImage != null) FImage.Dispose();
            FImage = null;
            base.Destroy();
        }
    }

    /// <summary>An icon over a System.Drawing.Icon.</summary>
    public class TIcon : TGraphic
    {
        Icon FIcon;
        public TIcon() { }
        protected override MemoryStream ResourceToStream(object Value)
        {
            Bitmap B = Value as Bitmap;
            if (B == null) return base.ResourceToStream(Value);
            using (Icon I = Icon.FromHandle(B.GetHicon())) return base.ResourceToStream(I);
        }
        public Icon Image { get { return FIcon; } }
        public IntPtr Handle
        {
            get { return FIcon == null ? IntPtr.Zero : FIcon.Handle; }
            set { FIcon = value == IntPtr.Zero ? null : Icon.FromHandle(value); Changed(this); }
        }
        /// <summary>
        /// Setting Width or Height does nothing in this stub, whereas VCL refuses to resize an icon
        /// that is already loaded.
        /// </summary>
        public override int Width { get { return FIcon == null ? 0 : FIcon.Width; } set { } }
        public override int Height { get { return FIcon == null ? 0 : FIcon.Height; } set { } }
        protected override void Draw(TCanvas ACanvas, [In] TRect Rect)
        {
            SD.Graphics g = ACanvas == null ? null : ACanvas.GraphicsSurface;
            if (g != null && FIcon != null) g.DrawIcon(FIcon, new SD.Rectangle(Rect.Left, Rect.Top, Rect.Right - Rect.Left, Rect.Bottom - Rect.Top));
        }
        public override void Assign(MarshalByRefObject Source)
        {
            TIcon i = Source as TIcon;
            if (i != null) { FIcon = i.FIcon == null ? null : (Icon)i.FIcon.Clone(); Changed(this); return; }
            base.Assign(Source);
        }
        public override void LoadFromClr(Stream Stream)
        {
            MemoryStream ms = new MemoryStream();
            Stream.CopyTo(ms);
            ms.Position = 0;
            FIcon = new Icon(ms);
            Changed(this);
        }
        public override void SaveToClr(Stream Stream)
        {
            if (FIcon == null) return;
            using (MemoryStream ms = new MemoryStream())
            {
                FIcon.Save(ms);
                byte[] data = ms.ToArray();
                Stream.Write(data, 0, data.Length);
            }
        }
    }

    /// <summary>Holds one graphic of any kind (bitmap, icon...), loading it by file extension.</summary>
    public class TPicture : TVisualPersistent
    {
        TGraphic FGraphic;
        public TNotifyEvent OnChange;

        public TPicture() { }

        protected virtual void Changed(object Sender) { if (OnChange != null) OnChange(this); }

        void GraphicChanged(object Sender) { Changed(this); }

        public TGraphic Graphic
        {
            get { return FGraphic; }
            set
            {
                if (ReferenceEquals(value, FGraphic)) return;
                TGraphic ng = null;
                if (value != null)
                {
                    ng = (TGraphic)Activator.CreateInstance(value.GetType());
                    ng.Assign(value);
                }
                SetGraphic(ng);
            }
        }

        void SetGraphic(TGraphic AGraphic)
        {
            if (FGraphic != null) FGraphic.Destroy();
            FGraphic = AGraphic;
            if (FGraphic != null) FGraphic.OnChange = GraphicChanged;
            Changed(this);
        }

        public TBitmap Bitmap
        {
            get
            {
                if (!(FGraphic is TBitmap)) SetGraphic(new TBitmap());
                return (TBitmap)FGraphic;
            }
            set { Graphic = value; }
        }

        public int Width { get { return FGraphic == null ? 0 : FGraphic.Width; } }
        public int Height { get { return FGraphic == null ? 0 : FGraphic.Height; } }

        /// <summary>Loads the graphic of the kind the file extension names (an icon or an image); an unknown extension raises EInvalidGraphic.</summary>
        public void LoadFromFile(string Filename)
        {
            string ext = Path.GetExtension(Filename ?? "").ToLowerInvariant();
            if (Array.IndexOf(new string[] { ".ico", ".bmp", ".dib", ".jpg", ".jpeg", ".gif", ".png", ".tif", ".tiff", ".emf", ".wmf" }, ext) < 0)
                throw new EInvalidGraphic("Unknown picture file extension (" + ext + ")");
            // JPEG, GIF, PNG, TIFF and metafiles all become a TBitmap here, and the extension list
            // is fixed. VCL picks the graphic class registered for the extension, such as
            // TMetafile for .emf and .wmf.
            TGraphic g = ext == ".ico" ? (TGraphic)new TIcon() : new TBitmap();
            g.LoadFromFile(Filename);
            SetGraphic(g);
        }

        public override void Assign(MarshalByRefObject Source)
        {
            if (Source == null) { SetGraphic(null); return; }
            TPicture p = Source as TPicture;
            if (p != null) { Graphic = p.Graphic; return; }
            TGraphic g = Source as TGraphic;
            if (g != null) { Graphic = g; return; }
            base.Assign(Source);
        }

        public override void Destroy()
        {
            if (Disposed_) return;
            if (FGraphic != null) FGraphic.Destroy();
            FGraphic = null;
            Disposed_ = true;
        }
    }

    /// <summary>Raised when a named resource can't be found.</summary>
    /// <summary>Raised when a file or stream does not hold a valid image of a known kind.</summary>
    public class EInvalidGraphic : Exception
    {
        public EInvalidGraphic(string Msg) : base(Msg) { }
    }

    public class EResNotFound : Exception
    {
        public EResNotFound(string Msg) : base(Msg) { }
    }
}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    /// <summary>Routines and constants of the Graphics unit.</summary>
    public static class Graphics
    {
        public const TColor clBlack = TColor.clBlack, clGray = TColor.clGray,
            clSilver = TColor.clSilver, clRed = TColor.clRed,
            clBlue = TColor.clBlue, clFuchsia = TColor.clFuchsia, clLtGray = TColor.clLtGray,
            clDkGray = TColor.clDkGray, clNone = TColor.clNone;

        static readonly string[] ColorNames;
        static readonly TColor[] ColorValues;

        static Graphics()
        {
            List<string> names = new List<string>();
            List<TColor> values = new List<TColor>();
            foreach (string n in Enum.GetNames(typeof(TColor)))
            {
                if (n == "clLtGray" || n == "clDkGray") continue;
                names.Add(n);
                values.Add((TColor)Enum.Parse(typeof(TColor), n));
            }
            ColorNames = names.ToArray();
            ColorValues = values.ToArray();
        }

        static readonly KnownColor[] SystemColorMap =
        {
            KnownColor.ScrollBar, KnownColor.Desktop, KnownColor.ActiveCaption, KnownColor.InactiveCaption, KnownColor.Menu,
            KnownColor.Window, KnownColor.WindowFrame, KnownColor.MenuText, KnownColor.WindowText, KnownColor.ActiveCaptionText,
            KnownColor.ActiveBorder, KnownColor.InactiveBorder, KnownColor.AppWorkspace, KnownColor.Highlight, KnownColor.HighlightText,
            KnownColor.Control, KnownColor.ControlDark, KnownColor.GrayText, KnownColor.ControlText, KnownColor.InactiveCaptionText,
            KnownColor.ControlLightLight, KnownColor.ControlDarkDark, KnownColor.ControlLight, KnownColor.InfoText, KnownColor.Info,
            KnownColor.Control, KnownColor.HotTrack, KnownColor.GradientActiveCaption, KnownColor.GradientInactiveCaption,
            KnownColor.MenuHighlight, KnownColor.MenuBar,
        };

        /// <summary>The plain $00BBGGRR value of a colour: system colours are looked up; clNone/clDefault keep their low bits.</summary>
        public static int ColorToRGB(TColor Color)
        {
            int c = (int)Color;
            if (c < 0)
            {
                int idx = c & 0xFF;
                SD.Color sc = idx < SystemColorMap.Length ? SD.Color.FromKnownColor(SystemColorMap[idx]) : SD.Color.Black;
                return sc.R | (sc.G << 8) | (sc.B << 16);
            }
            return c;
        }

        public static SD.Color ToSystemColor(TColor Color)
        {
            if (Color == TColor.clNone) return SD.Color.Transparent;
            int rgb = ColorToRGB(Color) & 0xFFFFFF;
            return SD.Color.FromArgb(255, rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
        }

        public static TColor FromSystemColor(SD.Color Color)
        {
            if (Color.A == 0) return TColor.clNone;
            return (TColor)(Color.R | (Color.G << 8) | (Color.B << 16));
        }

        public static bool ColorToIdent(int Color, ref string Ident)
        {
            for (int i = 0; i < ColorValues.Length; i++)
                if ((int)ColorValues[i] == Color) { Ident = ColorNames[i]; return true; }
            return false;
        }

        public static bool IdentToColor(string Ident, ref int Color)
        {
            for (int i = 0; i < ColorNames.Length; i++)
                if (string.Equals(ColorNames[i], Ident, StringComparison.OrdinalIgnoreCase)) { Color = (int)ColorValues[i]; return true; }
            if (string.Equals(Ident, "clLtGray", StringComparison.OrdinalIgnoreCase)) { Color = (int)TColor.clLtGray; return true; }
            if (string.Equals(Ident, "clDkGray", StringComparison.OrdinalIgnoreCase)) { Color = (int)TColor.clDkGray; return true; }
            return false;
        }

        /// <summary>The colour's name (clRed...) or its value as $00BBGGRR hex.</summary>
        public static string ColorToString(TColor Color)
        {
            string s = null;
            if (ColorToIdent((int)Color, ref s)) return s;
            return "$" + ((int)Color).ToString("X8");
        }

        /// <summary>Reads a colour name or a number ($hex or decimal).</summary>
        public static TColor StringToColor(string S)
        {
            int c = 0;
            if (IdentToColor(S, ref c)) return (TColor)c;
            string t = (S ?? "").Trim();
            if (t.StartsWith("$")) return (TColor)Convert.ToInt32(t.Substring(1), 16);
            if (t.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return (TColor)Convert.ToInt32(t.Substring(2), 16);
            return (TColor)int.Parse(t, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Calls Proc with the name of every named colour.</summary>
        public static void GetColorValues(TGetStrProc Proc)
        {
            foreach (string n in ColorNames) Proc(n);
        }
    }
}
