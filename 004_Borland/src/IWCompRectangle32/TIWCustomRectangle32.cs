/*
 * Renders a fixed-size rectangle as a one-cell HTML table whose cell holds optional text.
 * Alignment, vertical alignment and border width are kept in fields, and each of their setters
 * stores the value and invalidates the control. RenderHTML reads these fields together with Width,
 * Height, Text and WebFont to build the table. The alignment properties are hidden from the
 * designer here and republished by the derived TIWRectangle32.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWControl32;
using IWHTMLTag;
using IWRenderContext;
using IWGridCommon;
using IWMarkupLanguageTag;


namespace IWCompRectangle32
{
    [TUnitName("IWCompRectangle32")]
    public class TIWCustomRectangle32 : TIWCustomControl32
    {
        protected internal TAlignment FAlignment;
        protected internal TIWGridVAlign FVAlign;
        protected internal int FBorderWidth;


        /// <summary>
        /// None of these setters compare against the old value, so assigning the same value still
        /// invalidates the control.
        /// </summary>
        protected internal void SetAlignment([In] TAlignment Value)
        {
            FAlignment = Value;
            Invalidate();
        }


        protected internal void SetVAlign([In] TIWGridVAlign Value)
        {
            FVAlign = Value;
            Invalidate();
        }


        protected internal void SetBorderWidth([In] int Value)
        {
            FBorderWidth = Value;
            Invalidate();
        }


        /// <summary>
        /// Defaults of 200 by 100 with a one-pixel border, set after the base initialization.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            Width = 200;
            Height = 100;
            FBorderWidth = 1;
        }


        /// <summary>
        /// Produces &lt;table border height width cellpadding=0
        /// cellspacing=0&gt;&lt;td&gt;&lt;font&gt;. With empty or null Text, the font tag gets only
        /// empty text and no align or valign attributes. Otherwise align comes from
        /// IWGridAlignments indexed by the ordinal of Alignment, and valign comes from the switch
        /// below. Any failure frees the table and rethrows.
        /// </summary>
        public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
        {
            TIWHTMLTag
                fontTag = default(TIWHTMLTag);
            TIWHTMLTag
                tag = default(TIWHTMLTag),
                cell = default(TIWHTMLTag);
            tag = new TIWHTMLTag(String.Intern("table"), null, default(TIWMarkupLanguageTagCreateMarker));
            try
            {
                tag.AddIntegerParam(String.Intern("border"), FBorderWidth);
                tag.AddIntegerParam(String.Intern("height"), Height);
                tag.AddIntegerParam(String.Intern("width"), Width);
                tag.AddIntegerParam(String.Intern("cellpadding"), 0);
                tag.AddIntegerParam(String.Intern("cellspacing"), 0);
                cell = tag.Contents.AddTag(String.Intern("td"), false);
                fontTag = cell.Contents.AddTag(String.Intern("font"), false);
                if (string.IsNullOrEmpty(Text))
                {
                    fontTag.Contents.AddText("", false);
                }
                else
                {
                    fontTag.AddStringParam(String.Intern("align"), IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int) (Alignment)]);
                    // vaMiddle maps to "center"; any value outside the four listed cases adds no
                    // valign attribute.
                    switch (FVAlign)
                    {
                        case TIWGridVAlign.vaMiddle:
                            fontTag.AddStringParam(String.Intern("valign"), String.Intern("center"));
                            break;
                        case TIWGridVAlign.vaTop:
                            fontTag.AddStringParam(String.Intern("valign"), String.Intern("top"));
                            break;
                        case TIWGridVAlign.vaBottom:
                            fontTag.AddStringParam(String.Intern("valign"), String.Intern("bottom"));
                            break;
                        case TIWGridVAlign.vaBaseline:
                            fontTag.AddStringParam(String.Intern("valign"), String.Intern("baseline"));
                            break;
                    }
                    // The text is wrapped in a font string tag built from WebFont, which applies
                    // the font styling.
                    fontTag.Contents.AddTagAsObject(WebFont.FontToStringTag32(Text), false);
                }
            }
            catch (Exception)
            {
                object tagObject = tag;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tagObject);
                tag = tagObject as TIWHTMLTag;
                // Rethrows after freeing, so the caller sees the original exception rather than a
                // partial tag.
                throw;
            }
            return tag;
        }


        [System.ComponentModel.Browsable(false)]
        public TAlignment Alignment
        {
            get
            {
                TAlignment
                    result = default(TAlignment);
                result = FAlignment;
                return result;
            }
            [param: In]
            set
            {
                SetAlignment(value);
            }
        }


        [System.ComponentModel.Browsable(false)]
        public int BorderWidth
        {
            get
            {
                int
                    result = 0;
                result = FBorderWidth;
                return result;
            }
            [param: In]
            set
            {
                SetBorderWidth(value);
            }
        }


        [System.ComponentModel.Browsable(false)]
        public TIWGridVAlign VAlign
        {
            get
            {
                TIWGridVAlign
                    result = default(TIWGridVAlign);
                result = FVAlign;
                return result;
            }
            [param: In]
            set
            {
                SetVAlign(value);
            }
        }


        /// <summary>
        /// Republishes the inherited Text as designer-visible; RenderHTML tests this value for
        /// emptiness.
        /// </summary>
        [Borland.Vcl.TCaption]
        [System.ComponentModel.Browsable(true)]
        public string Text
        {
            [return: Borland.Vcl.TCaption]
            get
            {
                string
                    result = null;
                result = base.Text;
                return result;
            }
            [param: In]
            [param: Borland.Vcl.TCaption]
            set
            {
                base.Text = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        public IWFont.TIWFont WebFont
        {
            get
            {
                IWFont.TIWFont
                    result = default(IWFont.TIWFont);
                result = base.WebFont;
                return result;
            }
            set
            {
                base.WebFont = value;
            }
        }


        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TIWCustomRectangle32()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompRectangle32.Units.IWCompRectangle32).TypeHandle);
        }


        public TIWCustomRectangle32(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
