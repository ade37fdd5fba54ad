/*
 * Builds an embedded-object control for a movie file by filling the inherited parameter collection
 * from its own settings, then letting the base object control produce the HTML tag. TIWCustomFlash
 * keeps each setting in a field and gives the fields their defaults in InitControl. On every
 * RenderHTML call it clears FParams and adds ten parameters in a fixed order: file location,
 * autoplay, loop, quality, menu, background color, alignment, scale alignment, scale and live
 * connect. It creates FFlashFile in InitControl and frees it in Dispose. TIWFlash only republishes
 * the same properties as Browsable(true).
 */
using Borland.Delphi;
using Borland.Vcl;
namespace IWCompFlash
{
    [Borland.Delphi.TUnitName("IWCompFlash")]
    public partial class TIWCustomFlash : IWCompObject.TIWCustomObject
    {
        /// <summary>
        /// InitControl never sets FAlign, FSAlign, FScale or FSWLiveConnect, so these keep their
        /// type's default: live connect starts false and the three enums start at their zero
        /// member.
        /// </summary>
        protected internal IWCompFlash.TIWFlashAlign FAlign = default(IWCompFlash.TIWFlashAlign);
        protected internal bool FAutoPlay = default(bool);
        /// <summary>
        /// Holds the color exactly as set. RenderHTML converts it with ColorToRGBString on each
        /// call, so a change takes effect on the next render.
        /// </summary>
        protected internal Borland.Vcl.TColor FBGColor = default(Borland.Vcl.TColor);
        protected internal bool FEnableMenu = default(bool);
        protected internal bool FLoop = default(bool);
        protected internal IWCompFlash.TIWFlashQuality FQuality = default(IWCompFlash.TIWFlashQuality);
        protected internal IWCompFlash.TIWFlashSAlign FSAlign = default(IWCompFlash.TIWFlashSAlign);
        protected internal IWCompFlash.TIWFlashScale FScale = default(IWCompFlash.TIWFlashScale);
        protected internal bool FSWLiveConnect = default(bool);

        /// <summary>
        /// Does not replace FFlashFile. The incoming reference is passed to Assign on the object
        /// the control already holds, and this method keeps no reference to AValue itself.
        /// FFlashFile must therefore exist, which InitControl ensures.
        /// </summary>
        protected internal void SetFlashFile(IWFileReference.TIWFileReference AValue)
        {
            FFlashFile.Assign(AValue);
        }

        protected internal override void InitControl()
        {
            // The base initialization runs first, so the values assigned below are the ones in
            // place when InitControl returns.
            base.InitControl();
            FAutoPlay = true;
            FBGColor = IWColor.Units.IWColor.fromTColor((Borland.Vcl.TColor)536870911);
            FEnableMenu = true;
            // FFlashFile is created here and released in Dispose. SetFlashFile and RenderHTML both
            // call into it, so InitControl must run before either.
            FFlashFile = new IWFileReference.TIWFileReference();
            FLoop = true;
            FQuality = IWCompFlash.TIWFlashQuality.fqHigh;
            // Default size is 468 by 60. TIWFlash republishes Width and Height so the designer can
            // change them.
            this.Width = 468;
            this.Height = 60;
            FClassID = string.Intern("");
            FCodeBase = string.Intern("");
            FPluginsPage = string.Intern("");
        }

        /// <summary>
        /// FreeAndNil takes a ref System.Object, so the typed field is copied to an object local
        /// and freed and cleared through it. The cleared value is then cast back with as, which
        /// leaves FFlashFile null.
        /// </summary>
        protected override void Dispose(bool ADispose)
        {
            System.Object flashFile = default(System.Object);
            flashFile = FFlashFile;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref flashFile);
            FFlashFile = flashFile as IWFileReference.TIWFileReference;
            // base.Dispose runs last, so the base is torn down only after this control has
            // released its file reference.
            base.Dispose(ADispose);
        }

        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag Result = default(IWHTMLTag.TIWHTMLTag);
            // RenderEMBED is true for every browser except IE. It is set before the base render so
            // that value applies to this request.
            this.RenderEMBED = AContext.Browser != IWTypes.TIWBrowser.brIE;
            (FParams as Borland.Vcl.TCollection).Clear();
            IWCompObject.TIWObjectParam fileParam = default(IWCompObject.TIWObjectParam);
            fileParam = FParams.Add();
            fileParam.Name = string.Intern("");
            // The file location is resolved against the server controller's FilesURL on every
            // render, and FFileReference keeps that same string.
            fileParam.Value = FlashFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
            FFileReference = fileParam.Value;
            IWCompObject.TIWObjectParam autoPlayParam = default(IWCompObject.TIWObjectParam);
            autoPlayParam = FParams.Add();
            autoPlayParam.Name = string.Intern("");
            // Boolean settings go through iif, which picks one of two interned constants by the
            // property value. Loop, EnableMenu and SWLiveConnect use the same pattern.
            autoPlayParam.Value = SWSystem.Units.SWSystem.iif(this.AutoPlay, string.Intern(""), string.Intern(""));
            IWCompObject.TIWObjectParam loopParam = default(IWCompObject.TIWObjectParam);
            loopParam = FParams.Add();
            loopParam.Name = string.Intern("");
            loopParam.Value = SWSystem.Units.SWSystem.iif(this.Loop, string.Intern(""), string.Intern(""));
            IWCompObject.TIWObjectParam qualityParam = default(IWCompObject.TIWObjectParam);
            qualityParam = FParams.Add();
            qualityParam.Name = string.Intern("");
            // Enum settings become strings through the unit-level QualityToStr, AlignToStr,
            // SAlignToStr and ScaleToStr helpers. The order of the Add calls fixes the order of
            // the entries in FParams.
            qualityParam.Value = IWCompFlash.Units.IWCompFlash.QualityToStr(this.Quality);
            IWCompObject.TIWObjectParam menuParam = default(IWCompObject.TIWObjectParam);
            menuParam = FParams.Add();
            menuParam.Name = string.Intern("");
            menuParam.Value = SWSystem.Units.SWSystem.iif(this.EnableMenu, string.Intern(""), string.Intern(""));
            IWCompObject.TIWObjectParam bgColorParam = default(IWCompObject.TIWObjectParam);
            bgColorParam = FParams.Add();
            bgColorParam.Name = string.Intern("");
            bgColorParam.Value = IWColor.Units.IWColor.ColorToRGBString(this.BGColor);
            IWCompObject.TIWObjectParam alignParam = default(IWCompObject.TIWObjectParam);
            alignParam = FParams.Add();
            alignParam.Name = string.Intern("");
            alignParam.Value = IWCompFlash.Units.IWCompFlash.AlignToStr(this.Align);
            IWCompObject.TIWObjectParam sAlignParam = default(IWCompObject.TIWObjectParam);
            sAlignParam = FParams.Add();
            sAlignParam.Name = string.Intern("");
            sAlignParam.Value = IWCompFlash.Units.IWCompFlash.SAlignToStr(this.SAlign);
            IWCompObject.TIWObjectParam scaleParam = default(IWCompObject.TIWObjectParam);
            scaleParam = FParams.Add();
            scaleParam.Name = string.Intern("");
            scaleParam.Value = IWCompFlash.Units.IWCompFlash.ScaleToStr(this.Scale);
            IWCompObject.TIWObjectParam liveConnectParam = default(IWCompObject.TIWObjectParam);
            liveConnectParam = FParams.Add();
            liveConnectParam.Name = string.Intern("");
            liveConnectParam.Value = SWSystem.Units.SWSystem.iif(this.SWLiveConnect, string.Intern(""), string.Intern(""));
            // The base render is called only after FParams and RenderEMBED are complete, so
            // anything it reads from them reflects the current settings.
            Result = base.RenderHTML(AContext);
            return Result;
        }

        /// <summary>
        /// These properties are Browsable(false) and store values directly, with no checks or side
        /// effects. TIWFlash republishes them as Browsable(true).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IWCompFlash.TIWFlashAlign Align { get { IWCompFlash.TIWFlashAlign r = default(IWCompFlash.TIWFlashAlign); r = FAlign; return r; } set { FAlign = value; } }
        [System.ComponentModel.Browsable(false)]
        public bool AutoPlay { get { bool r = default(bool); r = FAutoPlay; return r; } set { FAutoPlay = value; } }
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TColor BGColor { get { Borland.Vcl.TColor r = default(Borland.Vcl.TColor); r = FBGColor; return r; } set { FBGColor = value; } }
        [System.ComponentModel.Browsable(false)]
        public bool EnableMenu { get { bool r = default(bool); r = FEnableMenu; return r; } set { FEnableMenu = value; } }
        /// <summary>
        /// Unlike the others, this setter goes through SetFlashFile, so assigning FlashFile never
        /// swaps the instance the control holds.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IWFileReference.TIWFileReference FlashFile { get { IWFileReference.TIWFileReference r = default(IWFileReference.TIWFileReference); r = FFlashFile; return r; } set { SetFlashFile(value); } }
        [System.ComponentModel.Browsable(false)]
        public bool Loop { get { bool r = default(bool); r = FLoop; return r; } set { FLoop = value; } }
        [System.ComponentModel.Browsable(false)]
        public IWCompFlash.TIWFlashQuality Quality { get { IWCompFlash.TIWFlashQuality r = default(IWCompFlash.TIWFlashQuality); r = FQuality; return r; } set { FQuality = value; } }
        [System.ComponentModel.Browsable(false)]
        public IWCompFlash.TIWFlashSAlign SAlign { get { IWCompFlash.TIWFlashSAlign r = default(IWCompFlash.TIWFlashSAlign); r = FSAlign; return r; } set { FSAlign = value; } }
        [System.ComponentModel.Browsable(false)]
        public IWCompFlash.TIWFlashScale Scale { get { IWCompFlash.TIWFlashScale r = default(IWCompFlash.TIWFlashScale); r = FScale; return r; } set { FScale = value; } }
        [System.ComponentModel.Browsable(false)]
        public bool SWLiveConnect { get { bool r = default(bool); r = FSWLiveConnect; return r; } set { FSWLiveConnect = value; } }

        /// <summary>
        /// Makes the IWCompFlash unit class's static initializer run before this type is used.
        /// RunClassConstructor does nothing if it has already run.
        /// </summary>
        static TIWCustomFlash()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompFlash.Units.IWCompFlash).TypeHandle);
        }

        /// <summary>
        /// Nothing is set up here; the field defaults come from InitControl.
        /// </summary>
        public TIWCustomFlash(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
namespace IWCompFlash
{
    /// <summary>
    /// TIWFlash adds no fields or logic. Each new property forwards to TIWCustomFlash and differs
    /// only in being Browsable(true), which also makes the inherited FriendlyName, Width and Height
    /// visible.
    /// </summary>
    [Borland.Delphi.TUnitName("IWCompFlash")]
    public class TIWFlash : IWCompFlash.TIWCustomFlash
    {
        [System.ComponentModel.Browsable(true)]
        public new IWCompFlash.TIWFlashAlign Align { get { IWCompFlash.TIWFlashAlign r = default(IWCompFlash.TIWFlashAlign); r = base.Align; return r; } set { base.Align = value; } }
        [System.ComponentModel.Browsable(true)]
        public new bool AutoPlay { get { bool r = default(bool); r = base.AutoPlay; return r; } set { base.AutoPlay = value; } }
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TColor BGColor { get { Borland.Vcl.TColor r = default(Borland.Vcl.TColor); r = base.BGColor; return r; } set { base.BGColor = value; } }
        [System.ComponentModel.Browsable(true)]
        public new bool EnableMenu { get { bool r = default(bool); r = base.EnableMenu; return r; } set { base.EnableMenu = value; } }
        [System.ComponentModel.Browsable(true)]
        public new IWFileReference.TIWFileReference FlashFile { get { IWFileReference.TIWFileReference r = default(IWFileReference.TIWFileReference); r = base.FlashFile; return r; } set { base.FlashFile = value; } }
        [System.ComponentModel.Browsable(true)]
        public new string FriendlyName { get { string r = default(string); r = base.FriendlyName; return r; } set { base.FriendlyName = value; } }
        [System.ComponentModel.Browsable(true)]
        public new int Height { get { int r = default(int); r = base.Height; return r; } set { base.Height = value; } }
        [System.ComponentModel.Browsable(true)]
        public new bool Loop { get { bool r = default(bool); r = base.Loop; return r; } set { base.Loop = value; } }
        [System.ComponentModel.Browsable(true)]
        public new IWCompFlash.TIWFlashQuality Quality { get { IWCompFlash.TIWFlashQuality r = default(IWCompFlash.TIWFlashQuality); r = base.Quality; return r; } set { base.Quality = value; } }
        [System.ComponentModel.Browsable(true)]
        public new IWCompFlash.TIWFlashSAlign SAlign { get { IWCompFlash.TIWFlashSAlign r = default(IWCompFlash.TIWFlashSAlign); r = base.SAlign; return r; } set { base.SAlign = value; } }
        [System.ComponentModel.Browsable(true)]
        public new IWCompFlash.TIWFlashScale Scale { get { IWCompFlash.TIWFlashScale r = default(IWCompFlash.TIWFlashScale); r = base.Scale; return r; } set { base.Scale = value; } }
        [System.ComponentModel.Browsable(true)]
        public new bool SWLiveConnect { get { bool r = default(bool); r = base.SWLiveConnect; return r; } set { base.SWLiveConnect = value; } }
        [System.ComponentModel.Browsable(true)]
        public new int Width { get { int r = default(int); r = base.Width; return r; } set { base.Width = value; } }
        /// <summary>
        /// Triggers the same unit initializer as TIWCustomFlash's static constructor, so whichever
        /// runs second finds it already done.
        /// </summary>
        static TIWFlash()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompFlash.Units.IWCompFlash).TypeHandle);
        }

        /// <summary>
        /// Passes the owner through unchanged; all defaults come from TIWCustomFlash.
        /// </summary>
        public TIWFlash(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
