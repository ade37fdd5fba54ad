/*
 * Renders a text label as an HTML tag that holds its caption. Normally the caption is HTML-encoded
 * and wrapped in the font's tag; with RawText set, it is added as plain text with neither step
 * applied. TIWLabel32 republishes Caption and RawText to the designer. Changes to AutoSize
 * invalidate the control so it is redrawn.
 */
namespace IWCompLabel32
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    using Borland.Vcl;

    using IWAccessibility;
    using IWBaseControl;
    using IWBaseHTMLControl;
    using IWBaseInterfaces;
    using IWBaseRenderContext;
    using IWColor;
    using IWControl32;
    using IWFont;
    using IWGlobal;
    using IWGlobalDefaults;
    using IWHTML40Tags;
    using IWHTMLContainer;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWRenderContext;
    using IWScriptEvents;
    using IWTagInfo;
    using IWTypes;

    using Microsoft.Win32;

    using SWSystem;

    using Borland.Vcl.Units;




    [TUnitName("IWCompLabel32")]
    public class TIWCustomLabel32 : TIWCustomControl32
    {
        /// <summary>
        /// When true, RenderHTML skips both TextToHTML and the font tag for the caption.
        /// </summary>
        protected internal bool FRawText;
        /// <summary>
        /// Invalidates after the base change so the new sizing is redrawn.
        /// </summary>
        protected internal override void SetAutoSize(bool Value)
        {
            base.SetAutoSize(Value);
            Invalidate();
        }
        protected internal override void InitControl()
        {
            base.InitControl();
            Height = 21;
            Width = 121;
            // Labels size to their content by default and start in encoded mode.
            AutoSize = true;
            FRawText = false;
        }
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag Result = default;
            // No tag name is given; only the contents carry the caption.
            Result = new TIWHTMLTag(null);
            try
            {
                if (!RawText)
                {
                    // The caption is HTML-encoded first, then wrapped in the font's tag.
                    Result.Contents.AddTagAsObject(WebFont.FontToStringTag32(IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(this, Caption, true, false)), false);
                }
                else
                {
                    // Raw mode adds the caption as given, without TextToHTML or the font tag.
                    Result.Contents.AddText(Caption, false);
                }
            }
            catch
            {
                // Frees the partly built tag on failure and rethrows.
                object Temp = Result;
                SysUtils.FreeAndNil(ref Temp);
                throw;
            }
            return Result;
        }
        [Browsable(false)]
        public bool RawText { get { var result = FRawText; return result; } set { FRawText = value; } }
        [Browsable(true)]
        public new IWFont.TIWFont WebFont { get { var result = ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont; return result; } set { ((IWBaseHTMLControl.TIWBaseHTMLControl)this).WebFont = value; } }
        static TIWCustomLabel32() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompLabel32).TypeHandle); }
        public TIWCustomLabel32(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    [TUnitName("IWCompLabel32")]
    public class TIWLabel32 : TIWCustomLabel32
    {
        [return: TCaption]
        public string get_Caption()
        {
            string __result = default(string);
            __result = base.Caption;
            return __result;
        }
        public void set_Caption([In] [TCaption] string Value)
        {
            base.Caption = Value;
        }
        public bool stored_Caption()
        {
            bool __result = default(bool);
            __result = base.stored_Caption();
            return __result;
        }
        /// <summary>
        /// The designer default is false.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool RawText
        {
            get
            {
                bool __result = default(bool);
                __result = base.RawText;
                return __result;
            }
            set
            {
                base.RawText = value;
            }
        }
        static TIWLabel32() { RuntimeHelpers.RunClassConstructor(typeof(Units.IWCompLabel32).TypeHandle); }
        public TIWLabel32(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

}
