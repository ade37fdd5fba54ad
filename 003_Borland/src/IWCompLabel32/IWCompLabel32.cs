/*
 * Renders a text label from its Caption. By default the caption is HTML-encoded and wrapped in the
 * WebFont's font tag; when RawText is set it is inserted verbatim. Labels start auto-sized at 121
 * by 21 and redraw whenever AutoSize changes. TIWLabel32 republishes Caption and RawText for the
 * designer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseControl;
using IWBaseHTMLControl;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWFont;
using IWHTMLTag;
using IWControl32;
using System.Runtime.CompilerServices;

namespace IWCompLabel32
{
    [TUnitName("IWCompLabel32")]
    public partial class TIWCustomLabel32 : TIWCustomControl32
    {
        /// <summary>
        /// False after InitControl. When true, the caption is written as-is, so any markup in it
        /// reaches the page unencoded and without the font tag.
        /// </summary>
        protected internal bool FRawText;
        /// <summary>
        /// Invalidates after the base change so the new sizing mode is redrawn.
        /// </summary>
        protected internal override void SetAutoSize(bool Value)
        {
            base.SetAutoSize(Value);
            this.Invalidate();
        }
        
        protected internal override void InitControl()
        {
            base.InitControl();
            this.Height = 21;
            this.Width = 121;
            AutoSize = true;
            FRawText = false;
        }
        
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            // The tag is created with a null element, and the caption goes into its contents.
            TIWHTMLTag Result = new TIWHTMLTag((TIWMarkupLanguageElement)null);
            try
            {
                // On the encoded path the caption passes through TextToHTML and then WebFont wraps
                // it in a font tag; the raw path skips both steps.
                if (!RawText)
                    Result.Contents.AddTagAsObject(WebFont.FontToStringTag32(TIWBaseHTMLControl.TextToHTML(TObjectHelper.ClassType(this) as TIWBaseHTMLControl.MetaTIWBaseHTMLControl, Caption, true, false)), false);
                else
                    Result.Contents.AddText(Caption, false);
                return Result;
            }
            catch (Exception)
            {
                // On failure the partial tag is freed and the exception rethrown.
                object Obj = Result;
                SysUtils.FreeAndNil(ref Obj);
                throw;
            }
        }
        [Browsable(false)]
        public bool RawText
        {
            get
            {
                return FRawText;
            }
            
            set
            {
                FRawText = value;
            }
        }
        [Browsable(true)]
        public TIWFont WebFont
        {
            get
            {
                return ((TIWBaseHTMLControl)this).WebFont;
            }
            
            set
            {
                ((TIWBaseHTMLControl)this).WebFont = value;
            }
        }
        
        /// <summary>
        /// Forces the unit class's static constructor to run before this type is first used.
        /// </summary>
        static TIWCustomLabel32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompLabel32.Units.IWCompLabel32).TypeHandle);
        }
        
        public TIWCustomLabel32(Component AOwner)
            : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Concrete label that exposes Caption through accessor methods and makes RawText browsable.
    /// </summary>
    [TUnitName("IWCompLabel32")]
    public class TIWLabel32 : TIWCustomLabel32
    {
        [return: TCaption]
        public string get_Caption()
        {
            return this.Caption;
        }
        
        public void set_Caption([In] [TCaption] string Value)
        {
            this.Caption = Value;
        }

        public bool stored_Caption()
        {
            return base.stored_Caption();
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool RawText
        {
            get
            {
                return base.RawText;
            }
            
            set
            {
                base.RawText = value;
            }
        }
        
        static TIWLabel32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWCompLabel32.Units.IWCompLabel32).TypeHandle);
        }
        
        public TIWLabel32(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
