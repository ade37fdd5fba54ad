/*
 * Holds the settings of a web font (color, enabled flag, face name, CSS family and variant, point
 * size and style set) and turns them into markup. The setters for color, name, size and style
 * store the value and then call the single OnChange handler through DoChange; the Enabled,
 * FontFamily and FontVariant setters store their value without raising OnChange. FontToStringStyle
 * builds an inline CSS string, with a separate path for the IE browser and an optional base font
 * so that only the differing parts are written. FontToStringTag and FontToStringTag32 build FONT
 * tag trees instead. The remaining members forward persistence and class-reference calls to the
 * Delphi runtime helpers.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using IWColor.Units;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWTypes;
using SWSystem.Units;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace IWFont
{
    [Borland.Delphi.TUnitNameAttribute("IWFont")]
    public partial class TIWFont : System.MarshalByRefObject, Borland.Vcl.IVisualPersistentVirtuals
    {
        /// <summary>
        /// Runs the class constructor of the IWFont unit type first, since the size conversions
        /// below read its gcPixelsPerInch and gcPointsPerInch members.
        /// </summary>
        static TIWFont()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class MetaTIWFont : Borland.Delphi.TClassReference
        {
            /// <summary>
            /// Shared class reference for TIWFont, set once by the static constructor below.
            /// </summary>
            public static MetaTIWFont Instance;
            public MetaTIWFont()
            {
                this.FInstanceTypeHandle = typeof(TIWFont).TypeHandle;
            }
            
            /// <summary>
            /// Creates Instance and then forces TIWFont's own static constructor, so the unit
            /// initialization has run before any Create call.
            /// </summary>
            static MetaTIWFont()
            {
                Instance = new MetaTIWFont();
                RuntimeHelpers.RunClassConstructor(typeof(TIWFont).TypeHandle);
            }
            
            public virtual object Create()
            {
                return new TIWFont();
            }
            
            /// <summary>
            /// Passes all seven values to the matching constructor, which writes the fields
            /// directly, so no OnChange fires while the font is built.
            /// </summary>
            public virtual object Create(Borland.Vcl.TColor AColor, bool AEnabled, string AFontName, string AFontFamily, string AFontVariant, int ASize, Borland.Vcl.TFontStyles AStyle)
            {
                return new TIWFont(AColor, AEnabled, AFontName, AFontFamily, AFontVariant, ASize, AStyle);
            }
        }

        /// <summary>
        /// The constructors write these fields directly, so building a font never raises OnChange.
        /// </summary>
        protected Borland.Vcl.TColor FColor;
        protected bool FEnabled;
        protected string FFontName;
        protected string FFontFamily;
        protected string FFontVariant;
        protected int FSize;
        protected Borland.Vcl.TFontStyles FStyle;
        /// <summary>
        /// Holds at most one handler, because the OnChange add accessor replaces whatever handler
        /// was stored before.
        /// </summary>
        protected Borland.Vcl.TNotifyEvent FOnChange;

        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TColor Color
        {
            get
            {
                TColor Result = new TColor();
                Result = this.FColor;
                return Result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                // Goes through SeTIWColor so the OnChange handler learns of the new color.
                this.SeTIWColor(value);
            }
            
        }
        [System.ComponentModel.DefaultValueAttribute((short)(-1))]
        [System.ComponentModel.BrowsableAttribute(true)]
        public bool Enabled
        {
            get
            {
                System.Boolean Result = new System.Boolean();
                Result = this.FEnabled;
                return Result;
            }
            // Writes the field without calling DoChange, so changing Enabled raises no OnChange;
            // the FontFamily and FontVariant setters below behave the same way.
            set
            {
                this.FEnabled = value;
            }
            
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public string FontName
        {
            get
            {
                string Result = new string('\0', 0);
                Result = this.FFontName;
                return Result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                this.SetFontName(value);
            }
            
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public string FontFamily
        {
            get
            {
                string Result = new string('\0', 0);
                Result = this.FFontFamily;
                return Result;
            }
            set
            {
                this.FFontFamily = value;
            }
            
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public string FontVariant
        {
            get
            {
                string Result = new string('\0', 0);
                Result = this.FFontVariant;
                return Result;
            }
            set
            {
                this.FFontVariant = value;
            }
            
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public int Size
        {
            get
            {
                System.Int32 Result = new System.Int32();
                Result = this.FSize;
                return Result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                this.SetSize(value);
            }
            
        }
        [System.ComponentModel.BrowsableAttribute(true)]
        public Borland.Vcl.TFontStyles Style
        {
            get
            {
                TFontStyles Result = new TFontStyles();
                Result = this.FStyle;
                return Result;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                this.SetStyle(value);
            }
            
        }
        /// <summary>
        /// Calls the one stored handler with this font as sender; with no handler set, it does
        /// nothing.
        /// </summary>
        protected internal void DoChange()
        {
            if (this.FOnChange != null)
            {
                this.FOnChange(this);
            }
        }
        
        
        /// <summary>
        /// Each of these four setters stores the value before calling DoChange, so the handler sees
        /// the new value. None of them checks whether the value changed, so assigning the same
        /// value still fires OnChange.
        /// </summary>
        protected internal void SeTIWColor([System.Runtime.InteropServices.In] Borland.Vcl.TColor AValue)
        {
            this.FColor = AValue;
            this.DoChange();
        }
        
        protected internal void SetFontName([System.Runtime.InteropServices.In] string AValue)
        {
            this.FFontName = AValue;
            this.DoChange();
        }
        
        protected internal void SetSize([System.Runtime.InteropServices.In] int AValue)
        {
            this.FSize = AValue;
            this.DoChange();
        }
        
        protected internal void SetStyle([System.Runtime.InteropServices.In] Borland.Vcl.TFontStyles AValue)
        {
            this.FStyle = AValue;
            this.DoChange();
        }
        
        /// <summary>
        /// Copies this font into ADest. A TIWFont target receives all seven settings through its
        /// properties, so its OnChange fires for color, name, size and style. A VCL TFont target
        /// receives only color (converted by toTColor), name, size and style; the enabled flag, CSS
        /// family and variant are not carried over. Any other target goes to TPersistentHelper's
        /// default.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject ADest)
        {
            if (ADest is TIWFont)
            {
                TIWFont LFont = (ADest as TIWFont);
                LFont.Color = this.Color;
                LFont.Enabled = this.Enabled;
                LFont.FontName = this.FontName;
                LFont.FontFamily = this.FontFamily;
                LFont.FontVariant = this.FontVariant;
                LFont.Size = this.Size;
                LFont.Style = this.Style;
            }
            else if (ADest is Borland.Vcl.TFont)
            {
                Borland.Vcl.TFont LFont = (ADest as Borland.Vcl.TFont);
                LFont.Color = IWColor.Units.IWColor.toTColor(this.Color);
                LFont.Name = this.FontName;
                LFont.Size = this.Size;
                LFont.Style = this.Style;
            }
            else
            {
                TPersistentHelper.AssignTo(this, ADest);
            }
        }
        
        /// <summary>
        /// Interface entry points like this one forward to the virtual members, so overrides in
        /// subclasses are reached when the runtime calls through IVisualPersistentVirtuals.
        /// </summary>
        void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(System.MarshalByRefObject ADest)
        {
            this.AssignTo(ADest);
        }
        
        /// <summary>
        /// The defaults are no color (clNone), enabled, size 10 and empty strings, and FStyle keeps
        /// its default empty set. FontToStringTag32 compares against size 10 and clNone to decide
        /// whether a FONT element is needed.
        /// </summary>
        public TIWFont()
        {
            TPersistentHelper.Create(this);
            this.FColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
            this.FEnabled = true;
            this.FSize = 10;
            this.FFontName = "";
            this.FFontFamily = "";
            this.FFontVariant = "";
        }
        
        public TIWFont(Borland.Vcl.TColor AColor, bool AEnabled, string AFontName, string AFontFamily, string AFontVariant, int ASize, Borland.Vcl.TFontStyles AStyle)
        {
            TPersistentHelper.Create(this);
            this.FColor = AColor;
            this.FEnabled = AEnabled;
            this.FFontName = AFontName;
            this.FFontFamily = AFontFamily;
            this.FFontVariant = AFontVariant;
            this.FSize = ASize;
            this.FStyle = AStyle;
        }
        
        /// <summary>
        /// Returns inline CSS for this font, or an empty string when it is disabled. For browsers
        /// other than IE, every property is written when there is no ABaseFont; with a base font,
        /// only the parts that differ from it are written, so an element can inherit the rest.
        /// Color is appended last when there is no base font or the colors differ.
        /// </summary>
        public string FontToStringStyle(IWTypes.TIWBrowser ABrowser, [System.Runtime.InteropServices.DefaultParameterValue(null)] TIWFont ABaseFont)
        {
            string Result = new string('\0', 0);
            if (!this.FEnabled)
            {
                Result = "";
            }
            else
            {
                // Only IE takes the FontStyleIE path; every other browser value takes the
                // per-property CSS branch.
                if (ABrowser != TIWBrowser.brIE)
                {
                    if (ABaseFont == null)
                    {
                        // The style set is a bitmask indexed by enum ordinal, hence the 1 <<
                        // fsItalic tests. The size is converted from points to pixels as FSize *
                        // gcPixelsPerInch / gcPointsPerInch, rounded. The checked multiply throws
                        // OverflowException for very large sizes instead of wrapping.
                        Result = SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsItalic)) != 0, "font-style:italic;", "font-style:normal;") + SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsBold)) != 0, "font-weight:bold;", "font-weight:normal;") + "font-size:" + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Round((System.Double) checked(this.FSize * IWFont.Units.IWFont.gcPixelsPerInch) / (System.Double) IWFont.Units.IWFont.gcPointsPerInch)) + "px;" + SWSystem.Units.SWSystem.iif(this.FFontName, "font-family:'" + this.FFontName + "';", "") + TextDecorationStyle(this) + SWSystem.Units.SWSystem.iif(this.FFontFamily, "font-family:" + this.FFontFamily + ";", "") + SWSystem.Units.SWSystem.iif(this.FFontVariant, "font-variant:" + this.FFontVariant + ";", "");
                    }
                    else
                    {
                        // Style, size and text decoration are each written only when they differ
                        // from ABaseFont. The face name is compared case-insensitively with
                        // AnsiSameText and is skipped when empty. Family and variant are not
                        // compared with the base and are written whenever set.
                        Result = SWSystem.Units.SWSystem.iif(this.FStyle != ABaseFont.Style, SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsItalic)) != 0, "font-style:italic;", "font-style:normal;") + SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsBold)) != 0, "font-weight:bold;", "font-weight:normal;"), "") + SWSystem.Units.SWSystem.iif(this.FSize != ABaseFont.Size, "font-size:" + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Round((System.Double) checked(this.FSize * IWFont.Units.IWFont.gcPixelsPerInch) / (System.Double) IWFont.Units.IWFont.gcPointsPerInch)) + "px;", "") + SWSystem.Units.SWSystem.iif(!Borland.Vcl.Units.SysUtils.AnsiSameText(this.FFontName, ABaseFont.FontName) && !string.IsNullOrEmpty(this.FFontName), "font-family:'" + this.FFontName + "';", "") + SWSystem.Units.SWSystem.iif(this.FStyle != ABaseFont.Style, TextDecorationStyle(this), "") + SWSystem.Units.SWSystem.iif(this.FFontFamily, "font-family:" + this.FFontFamily + ";", "") + SWSystem.Units.SWSystem.iif(this.FFontVariant, "font-variant:" + this.FFontVariant + ";", "");
                    }
                }
                else if (ABaseFont == null)
                {
                    // The IE path writes the full FontStyleIE block whenever there is no base
                    // font.
                    Result = FontStyleIE(this, this);
                }
                else if ((!Borland.Vcl.Units.SysUtils.AnsiSameText(this.FFontName, ABaseFont.FontName) || (this.FSize != ABaseFont.Size)) || (this.FStyle != ABaseFont.Style))
                {
                    // With a base font, IE gets the full block when name, size or style differ,
                    // and nothing otherwise, so unlike the other path it is all or nothing.
                    Result = FontStyleIE(this, this);
                }
                if (ABaseFont == null)
                {
                    // ColorStyle adds nothing for clNone or clWindowText, so an uncolored font
                    // adds no color rule.
                    Result = Result + ColorStyle(this);
                }
                else if (this.FColor != ABaseFont.Color)
                {
                    Result = Result + ColorStyle(this);
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Wraps AText in a FONT tag, or returns null when the font is disabled. FACE is added when
        /// a name is set, COLOR only for a real color, and the size always goes into a STYLE
        /// font-size in pixels. Bold, italic, underline and strike-out become inline tags around
        /// the text.
        /// </summary>
        public IWHTMLTag.TIWHTMLTag FontToStringTag([System.Runtime.InteropServices.In] string AText)
        {
            IWHTMLTag.TIWHTMLTag Result;
            if (!this.FEnabled)
            {
                Result = null;
            }
            else
            {
                string LEE = "";
                string LSE = "";
                // The tag is created before the try so the catch below can free it if any later
                // step throws.
                Result = new TIWHTMLTag("FONT", (TIWMarkupLanguageElement) null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
                object @object;
                try
                {
                    TIWHTMLTag VarX = Result;
                    VarX.Add(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(this.FFontName), "FACE=" + this.FFontName, ""));
                    TIWHTMLTag VarX2 = Result;
                    // COLOR is skipped for clNone and clWindowText, matching ColorStyle, so a
                    // default text color writes no attribute.
                    VarX2.Add(SWSystem.Units.SWSystem.iif((IWColor.Units.IWColor.toTColor(this.FColor) != TColor.clNone) && (IWColor.Units.IWColor.toTColor(this.FColor) != TColor.clWindowText), "COLOR=" + IWColor.Units.IWColor.ColorToRGBString(this.FColor), ""));
                    Result.AddStringParam("STYLE", "font-size:" + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Round((System.Double) checked(this.FSize * IWFont.Units.IWFont.gcPixelsPerInch) / (System.Double) IWFont.Units.IWFont.gcPointsPerInch)) + "px;");
                    // Opening tags are emitted in the order B, I, U, STRIKE and closing tags in
                    // reverse order on the next line, so they nest properly. For bold plus
                    // underline, the text becomes <B><U>text</U></B>.
                    LEE = SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsBold)) != (0), "<B>", "") + SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsItalic)) != (0), "<I>", "") + SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsUnderline)) != (0), "<U>", "") + SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsStrikeOut)) != (0), "<STRIKE>", "");
                    LSE = SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsStrikeOut)) != (0), "</STRIKE>", "") + SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsUnderline)) != (0), "</U>", "") + SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsItalic)) != (0), "</I>", "") + SWSystem.Units.SWSystem.iif(((System.Int32) this.FStyle & (1 << (System.Int32) TFontStyle.fsBold)) != (0), "</B>", "");
                    Result.Contents.AddText(LEE + AText + LSE, false);
                }
                catch (System.Exception __exception)
                {
                    // Unwraps a non-Exception throw so ExceptObject holds the thrown object. It
                    // then frees the half-built tag and rethrows, so the caller never receives a
                    // partial tag.
                    object LException = (__exception is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) __exception).WrappedException : __exception);
                    Borland.Delphi.Units.System.ExceptObject = LException;
                    @object = Result;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref @object);
                    Result = @object as TIWHTMLTag;
                    throw;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Builds a tag tree rather than a text string. A FONT element is created only when the
        /// font is enabled and the size or color differ from the defaults of 10 and clNone;
        /// otherwise the root is a tag with an empty name. Style tags are nested in the order u, b,
        /// i, strike, the text goes into the innermost one, and the root is returned.
        /// </summary>
        public IWHTMLTag.TIWHTMLTag FontToStringTag32([System.Runtime.InteropServices.In] string AText)
        {
            IWHTMLTag.TIWHTMLTag Result;
            TIWHTMLTag LHTMLFontTag = default(TIWHTMLTag);
            if (this.FEnabled && ((this.Size != 10) || (this.Color != IWColor.Units.IWColor.fromTColor(TColor.clNone)))) 
            {
                LHTMLFontTag = new TIWHTMLTag("FONT", (TIWMarkupLanguageElement) null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
            }
            else 
            {
                LHTMLFontTag = new TIWHTMLTag("", (TIWMarkupLanguageElement) null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
            }
            try 
            {
                // Result tracks the innermost tag, so each AddTag nests inside the previous one,
                // while LHTMLFontTag stays the root that is returned.
                Result = LHTMLFontTag;
                if (this.FEnabled) 
                {
                    if (this.Size != 10) 
                    {
                        // Example: Size 12 maps to HTML size 3 and Size 30 to size 6; size 10
                        // never reaches this line and so emits no SIZE.
                        LHTMLFontTag.AddIntegerParam("SIZE", PointSizeToHtmlSize(this.Size));
                    }
                    if (this.Color != IWColor.Units.IWColor.fromTColor(TColor.clNone)) 
                    {
                        LHTMLFontTag.AddStringParam("COLOR", IWColor.Units.IWColor.ColorToRGBString(this.Color));
                    }
                    if (((System.Int32) this.Style & (1 << (System.Int32) TFontStyle.fsUnderline)) != 0) 
                    {
                        // For bold underlined text, the tree becomes root, then u, then b, then
                        // the text.
                        Result = Result.Contents.AddTag("u", false);
                    }
                    if (((System.Int32) this.Style & (1 << (System.Int32) TFontStyle.fsBold)) != 0) 
                    {
                        Result = Result.Contents.AddTag("b", false);
                    }
                    if (((System.Int32) this.Style & (1 << (System.Int32) TFontStyle.fsItalic)) != 0) 
                    {
                        Result = Result.Contents.AddTag("i", false);
                    }
                    if (((System.Int32) this.Style & (1 << (System.Int32) TFontStyle.fsStrikeOut)) != 0) 
                    {
                        Result = Result.Contents.AddTag("strike", false);
                    }
                }
                // When the font is disabled, the text goes straight into the unnamed root with no
                // attributes.
                Result.Contents.AddText(AText, false);
            }
            catch (System.Exception __exception) 
            {
                // As in FontToStringTag, the root tag is freed before the exception is rethrown.
                object LException = (__exception is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) __exception).WrappedException : __exception);
                Borland.Delphi.Units.System.ExceptObject = LException;
                object @object = LHTMLFontTag;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref @object);
                LHTMLFontTag = @object as TIWHTMLTag;
                throw;
            }
            return LHTMLFontTag;
        }

        /// <summary>
        /// These accessors lock on this instance (MethodImplOptions.Synchronized), so the handler
        /// field is read and written under the object's monitor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            return this.FOnChange;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            this.FOnChange = Value;
        }

        /// <summary>
        /// Not a multicast event: add replaces any earlier handler with the new one. Remove clears
        /// the field only if the given delegate is the one stored; removing any other delegate has
        /// no effect.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public event Borland.Vcl.TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if ((object) this.get_OnChange() == (object) value)
                {
                    this.set_OnChange(null);
                }
            }
        }

        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }
        
        void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }
        
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            System.MarshalByRefObject Result = null;
            Result = TPersistentHelper.GetOwner(this);
            return Result;
        }
        
        System.MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner()
        {
            System.MarshalByRefObject Result = null;
            Result = this.GetOwner();
            return Result;
        }
        
        /// <summary>
        /// Copying from another object is handed to TPersistentHelper; copying out of this font is
        /// done by AssignTo above.
        /// </summary>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }
        
        public virtual string GetNamePath()
        {
            string Result = new string('\0', 0);
            Result = TPersistentHelper.GetNamePath(this);
            return Result;
        }
        
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            Borland.Vcl.IDesignerNotify Result = null;
            Result = TPersistentHelper.GetRootDesigner(this);
            return Result;
        }
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public TClassReference ClassType()
        {
            TClassReference Result = null;
            Result = TObjectHelper.ClassType(this);
            return Result;
        }
        
        /// <summary>
        /// These static class methods take the MetaTIWFont class reference as Self and pass it on
        /// to TObjectHelper.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.String ClassName(MetaTIWFont Self)
        {
            System.String Result = new string('\0', 0);
            Result = TObjectHelper.ClassName(Self);
            return Result;
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Boolean ClassNameIs(MetaTIWFont Self, [System.Runtime.InteropServices.In] System.String Name)
        {
            System.Boolean Result = new System.Boolean();
            Result = TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static TClassReference ClassParent(MetaTIWFont Self)
        {
            TClassReference Result = null;
            Result = TObjectHelper.ClassParent(Self);
            return Result;
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(MetaTIWFont Self)
        {
            System.Type Result = null;
            Result = TObjectHelper.ClassInfo(Self);
            return Result;
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Boolean InheritsFrom(MetaTIWFont Self, TClassReference AClass)
        {
            System.Boolean Result = new System.Boolean();
            Result = TObjectHelper.InheritsFrom(Self, AClass);
            return Result;
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaTIWFont Self, [System.Runtime.InteropServices.In] System.String AName)
        {
            System.Reflection.MemberInfo Result = null;
            Result = TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.String MethodName(MetaTIWFont Self, System.Reflection.MemberInfo ACode)
        {
            System.String Result = new string('\0', 0);
            Result = TObjectHelper.MethodName(Self, ACode);
            return Result;
        }
        
        public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
        {
            System.Object Result = null;
            Result = TObjectHelper.FieldAddress(this, AName);
            return Result;
        }
        
        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Builds the text-decoration part: none when neither underline nor strike-out is set,
        /// otherwise one declaration for each that is set, underline first. It always ends with
        /// text-align:left, so every style string that includes this part also left-aligns the
        /// text.
        /// </summary>
        private static string TextDecorationStyle(TIWFont AFont)
        {
            string Result = new string('\0', 0);
            Result = "";
            if ((((System.Int32) AFont.Style & (1 << (System.Int32) TFontStyle.fsUnderline)) == 0) && (((System.Int32) AFont.Style & (1 << (System.Int32) TFontStyle.fsStrikeOut)) == 0))
            {
                Result = Result + "text-decoration:none;";
            }
            else
            {
                if (((System.Int32) AFont.Style & (1 << (System.Int32) TFontStyle.fsUnderline)) != 0)
                {
                    Result = Result + "text-decoration:underline;";
                }
                if (((System.Int32) AFont.Style & (1 << (System.Int32) TFontStyle.fsStrikeOut)) != 0)
                {
                    Result = Result + "text-decoration:line-through;";
                }
            }
            Result = Result + "text-align:left;";
            return Result;
        }
        
        /// <summary>
        /// A color counts only when it is neither clNone nor clWindowText. The rule is then written
        /// twice: a plain color value, followed by an IE expression that reads currentStyle.color.
        /// </summary>
        private static string ColorStyle(TIWFont AFont)
        {
            System.Boolean LHasColor = (IWColor.Units.IWColor.toTColor(AFont.Color) != TColor.clNone) && (IWColor.Units.IWColor.toTColor(AFont.Color) != TColor.clWindowText);
            System.String Result = SWSystem.Units.SWSystem.iif(LHasColor, "color:" + IWColor.Units.IWColor.ColorToRGBString(AFont.Color) + ";color:expression(currentStyle.color);", "");
            return Result;
        }
        
        /// <summary>
        /// Builds the full IE style block. Name, weight, style, decoration and pixel size come from
        /// AFont, while family and variant come from AFamilyFont; both callers pass this for both.
        /// Unlike the non-IE path, the face name is not quoted and line-height:normal is always
        /// added.
        /// </summary>
        private static string FontStyleIE([In] TIWFont AFamilyFont, TIWFont AFont)
        {
            return SWSystem.Units.SWSystem.iif(AFont.FontName, "font-family:" + AFont.FontName + ";", "") + SWSystem.Units.SWSystem.iif(((System.Int32) AFont.Style & (1 << (System.Int32) TFontStyle.fsBold)) != 0, "font-weight:bold;", "font-weight:normal;") + SWSystem.Units.SWSystem.iif(((System.Int32) AFont.Style & (1 << (System.Int32) TFontStyle.fsItalic)) != 0, "font-style:italic;", "font-style:normal;") + TextDecorationStyle(AFont) + "font-size:" + Borland.Vcl.Units.SysUtils.IntToStr(Borland.Delphi.Units.System.Round((System.Double) checked(AFont.Size * IWFont.Units.IWFont.gcPixelsPerInch) / (System.Double) IWFont.Units.IWFont.gcPointsPerInch)) + "px;" + "line-height:normal;" + SWSystem.Units.SWSystem.iif(AFamilyFont.FFontFamily, "font-family:" + AFamilyFont.FFontFamily + ";", "") + SWSystem.Units.SWSystem.iif(AFamilyFont.FFontVariant, "font-variant:" + AFamilyFont.FFontVariant + ";", "");
        }
        
        /// <summary>
        /// Maps a point size to an HTML FONT size from 1 to 7 by ranges: below 10 gives 1, 10-11
        /// gives 2, 12-13 gives 3, 14-17 gives 4, 18-23 gives 5, 24-35 gives 6 and 36-99 gives 7.
        /// Sizes of 100 and above fall back to 1.
        /// </summary>
        private static int PointSizeToHtmlSize([System.Runtime.InteropServices.In] System.Int32 ASize)
        {
            System.Int32 Result = new System.Int32();
            if (ASize < 24)
            {
                // The cast to UInt32 turns each test into a range check. Example: ASize 15 gives
                // (uint)(15-14) = 1, which is below 4, so the result is 4.
                if (((System.UInt32) (ASize)) < 10)
                {
                    Result = 1;
                }
                else if (((System.UInt32) (ASize - 10)) < 2)
                {
                    Result = 2;
                }
                else if (((System.UInt32) (ASize - 12)) < 2)
                {
                    Result = 3;
                }
                else if (((System.UInt32) (ASize - 14)) < 4)
                {
                    Result = 4;
                }
                else if (((System.UInt32) (ASize - 18)) < 6)
                {
                    Result = 5;
                }
                else
                {
                    // Only negative sizes reach this line: they wrap to huge unsigned values, fail
                    // every range test and end at 1.
                    Result = 1;
                }
            }
            else if (((System.UInt32) (ASize - 24)) < 12)
            {
                Result = 6;
            }
            else if (((System.UInt32) (ASize - 36)) < 64)
            {
                Result = 7;
            }
            else
            {
                Result = 1;
            }
            return Result;
        }
    }
}
