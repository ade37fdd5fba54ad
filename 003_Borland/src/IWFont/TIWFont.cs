/*
 * Holds the font settings of a web control (color, enabled flag, face name, CSS family and
 * variant, point size and style set) and turns them into markup, either a CSS declaration string
 * through FontToStringStyle or HTML tag trees through FontToStringTag and FontToStringTag32.
 * Setting Color, FontName, Size or Style goes through a setter that stores the field and then
 * calls DoChange, which raises the single OnChange handler. Enabled, FontFamily and FontVariant
 * store their values directly. When Enabled is false, FontToStringStyle returns an empty string
 * and FontToStringTag returns null, while FontToStringTag32 still wraps the text in an unnamed
 * tag. AssignTo copies the settings to another TIWFont or to a VCL TFont, and the kf class
 * reference builds instances for the Delphi runtime.
 */
namespace IWFont
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IWHTMLTag;
    using IWMarkupLanguageTag;
    using IWSystem;
    using IWTypes;
    using SWSystem;

    [Borland.Delphi.TUnitNameAttribute("IWFont")]
    public partial class TIWFont : System.MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
    {
        /// <summary>
        /// Calls the single OnChange handler, if one is set, with this font as sender. The four
        /// notifying setters call it after storing the new value, so the handler already sees the
        /// updated property.
        /// </summary>
        protected internal void DoChange()
        {
            if ((FOnChange != null))
            {
                FOnChange(this);
            }
        }

        /// <summary>
        /// Stores the color as given, with no conversion, and then notifies.
        /// </summary>
        protected internal void SeTIWColor([System.Runtime.InteropServices.In] Borland.Vcl.TColor AValue)
        {
            FColor = AValue;
            DoChange();
        }

        protected internal void SetFontName([System.Runtime.InteropServices.In] System.String AValue)
        {
            FFontName = AValue;
            DoChange();
        }

        protected internal void SetSize([System.Runtime.InteropServices.In] System.Int32 AValue)
        {
            FSize = AValue;
            DoChange();
        }

        protected internal void SetStyle([System.Runtime.InteropServices.In] Borland.Vcl.TFontStyles AValue)
        {
            FStyle = AValue;
            DoChange();
        }

        /// <summary>
        /// A TIWFont target is filled through its public properties, so it raises its own OnChange
        /// once for each of Color, FontName, Size and Style. A VCL TFont receives the color
        /// converted with toTColor, plus the name, size and style, but not the enabled flag, family
        /// or variant. Any other target is handed to TPersistentHelper.AssignTo.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject ADest)
        {
            if (ADest is IWFont.TIWFont)
            {
                IWFont.TIWFont __object;
                __object = (ADest as IWFont.TIWFont);
                __object.Color = Color;
                __object.Enabled = Enabled;
                __object.FontName = FontName;
                __object.FontFamily = FontFamily;
                __object.FontVariant = FontVariant;
                __object.Size = Size;
                __object.Style = Style;
            }
            else if (ADest is Borland.Vcl.TFont)
            {
                TFont __object;
                __object = (ADest as TFont);
                __object.Color = IWColor.Units.IWColor.toTColor(Color);
                __object.Name = FontName;
                __object.Size = Size;
                __object.Style = Style;
            }
            else
            {
                TPersistentHelper.AssignTo(this, ADest);
            }
        }

        /// <summary>
        /// Routes the persistence interface call to the virtual AssignTo, so an override in a
        /// subclass is the one used.
        /// </summary>
        void Borland.Vcl.IPersistentVirtuals.AssignTo(System.MarshalByRefObject ADest)
        {
            this.AssignTo(ADest);
        }

        /// <summary>
        /// Default font: enabled, size 10, empty name, family and variant, no style bits set, and
        /// the color produced by fromTColor from clNone. FontToStringTag32 treats exactly this size
        /// and color as defaults and leaves them out.
        /// </summary>
        public TIWFont()
        {
            TPersistentHelper.Create(this);
            FColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone);
            FEnabled = true;
            FSize = 10;
            FFontName = "";
            FFontFamily = "";
            FFontVariant = "";
        }

        /// <summary>
        /// Sets every field from the arguments without calling the setters, so no OnChange is
        /// raised. AColor is stored as given, without the fromTColor step that the parameterless
        /// constructor applies to clNone.
        /// </summary>
        public TIWFont(Borland.Vcl.TColor AColor, System.Boolean AEnabled, System.String AFontName, System.String AFontFamily, System.String AFontVariant, System.Int32 ASize, Borland.Vcl.TFontStyles AStyle)
        {
            TPersistentHelper.Create(this);
            FColor = AColor;
            FEnabled = AEnabled;
            FFontName = AFontName;
            FFontFamily = AFontFamily;
            FFontVariant = AFontVariant;
            FSize = ASize;
            FStyle = AStyle;
        }

        /// <summary>
        /// Builds CSS declarations for this font. For browsers other than IE, each property is
        /// written in a fixed order. With ABaseFont given, style, size, face name and text
        /// decoration are written only where they differ from the base, while family and variant
        /// are still passed to iif. For IE, FontToIEStyle writes the full set when there is no
        /// base, or when the name (ignoring case), size or style differ. Color is appended for
        /// every browser when there is no base or the colors differ.
        /// </summary>
        public System.String FontToStringStyle(IWTypes.TIWBrowser ABrowser, IWFont.TIWFont ABaseFont = null)
        {
            System.String __result;
            if ((!FEnabled))
            {
                __result = "";
            }
            else
            {
                if ((ABrowser != IWTypes.TIWBrowser.brIE))
                {
                    if ((ABaseFont == null))
                    {
                        // Size goes from points to pixels as Size times gcPixelsPerInch, divided
                        // by gcPointsPerInch and rounded. The multiplication is checked, so an
                        // overflowing product throws OverflowException instead of wrapping.
                        __result = (SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsItalic), "font-style:italic;", "font-style:normal;") + SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsBold), "font-weight:bold;", "font-weight:normal;") + "font-size:" + SysUtils.IntToStr((System.Int64)System.Math.Round(((System.Double)checked(FSize * IWFont.Units.IWFont.gcPixelsPerInch)) / IWFont.Units.IWFont.gcPointsPerInch)) + "px;" + SWSystem.Units.SWSystem.iif(FFontName, ("font-family:'" + FFontName + "';"), "") + IWFont.TIWFont.TextDecorationToStyle(this) + SWSystem.Units.SWSystem.iif(FFontFamily, ("font-family:" + FFontFamily + ";"), "") + SWSystem.Units.SWSystem.iif(FFontVariant, ("font-variant:" + FFontVariant + ";"), ""));
                    }
                    else
                    {
                        // The face name is written only when it is non-empty and differs from the
                        // base ignoring case. Text decoration is tied to the style comparison, so
                        // a change in underline or strike-out alone still emits both the style and
                        // weight lines along with the decoration.
                        __result = (SWSystem.Units.SWSystem.iif((FStyle != ABaseFont.Style), (SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsItalic), "font-style:italic;", "font-style:normal;") + SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsBold), "font-weight:bold;", "font-weight:normal;")), "") + SWSystem.Units.SWSystem.iif((FSize != ABaseFont.Size), ("font-size:" + SysUtils.IntToStr((System.Int64)System.Math.Round(((System.Double)checked(FSize * IWFont.Units.IWFont.gcPixelsPerInch)) / IWFont.Units.IWFont.gcPointsPerInch)) + "px;"), "") + SWSystem.Units.SWSystem.iif((!SysUtils.AnsiSameText(FFontName, ABaseFont.FontName) && (FFontName != null) && (FFontName.Length > 0)), ("font-family:'" + FFontName + "';"), "") + SWSystem.Units.SWSystem.iif((FStyle != ABaseFont.Style), IWFont.TIWFont.TextDecorationToStyle(this), "") + SWSystem.Units.SWSystem.iif(FFontFamily, ("font-family:" + FFontFamily + ";"), "") + SWSystem.Units.SWSystem.iif(FFontVariant, ("font-variant:" + FFontVariant + ";"), ""));
                    }
                }
                else if ((ABaseFont == null))
                {
                    // FontToIEStyle is passed this font twice, so family and variant come from the
                    // same object as name, style and size.
                    __result = IWFont.TIWFont.FontToIEStyle(this, this);
                }
                else if ((!SysUtils.AnsiSameText(FFontName, ABaseFont.FontName) || (FSize != ABaseFont.Size) || (FStyle != ABaseFont.Style)))
                {
                    __result = IWFont.TIWFont.FontToIEStyle(this, this);
                }
                else
                {
                    // This is null, not an empty string. If the color also matches the base, the
                    // method returns null; otherwise the concatenation below turns null into the
                    // color text alone.
                    __result = null;
                }
                if ((ABaseFont == null))
                {
                    __result = (__result + IWFont.TIWFont.ColorToStyle(this));
                }
                else if ((FColor != ABaseFont.Color))
                {
                    __result = (__result + IWFont.TIWFont.ColorToStyle(this));
                }
            }
            return __result;
        }

        /// <summary>
        /// Returns a FONT tag wrapping AText, or null when disabled. FACE and color are added as
        /// raw attribute text through Add, and color is skipped for clNone and clWindowText. Size
        /// goes into a STYLE attribute in pixels. Bold, italic, underline and strike-out become
        /// inline B, I, U and STRIKE markup around the text, closed in reverse order so they nest,
        /// e.g. bold plus underline gives "&lt;B&gt;&lt;U&gt;" + text + "&lt;/U&gt;&lt;/B&gt;".
        /// </summary>
        public IWHTMLTag.TIWHTMLTag FontToStringTag([System.Runtime.InteropServices.In] System.String AText)
        {
            IWHTMLTag.TIWHTMLTag __result;
            if ((!FEnabled))
            {
                __result = null;
            }
            else
            {
                System.String __object;
                System.String __object2;
                __object = "";
                __object2 = "";
                __result = new IWHTMLTag.TIWHTMLTag("FONT", null, TIWMarkupLanguageTag.xq.None);
                System.Object __object3;
                try
                {
                    IWHTMLTag.TIWHTMLTag __object4;
                    __object4 = __result;
                    __object4.Add((SWSystem.Units.SWSystem.iif(((FFontName != null) && (FFontName.Length > 0)), (" FACE=" + FFontName), "")));
                    IWHTMLTag.TIWHTMLTag __object5;
                    __object5 = __result;
                    __object5.Add((SWSystem.Units.SWSystem.iif(((IWColor.Units.IWColor.toTColor(FColor) != Borland.Vcl.Units.Graphics.clNone) && (IWColor.Units.IWColor.toTColor(FColor) != Borland.Vcl.Units.Graphics.clWindowText)), (" color=" + IWColor.Units.IWColor.ColorToRGBString(FColor)), "")));
                    __result.AddStringParam("STYLE", "font-size:" + SysUtils.IntToStr((System.Int64)System.Math.Round(((System.Double)checked(FSize * IWFont.Units.IWFont.gcPixelsPerInch)) / IWFont.Units.IWFont.gcPointsPerInch)) + "px;");
                    __object = (SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsBold), "<B>", "") + SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsItalic), "<I>", "") + SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsUnderline), "<U>", "") + SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsStrikeOut), "<STRIKE>", ""));
                    __object2 = (SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsStrikeOut), "</STRIKE>", "") + SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsUnderline), "</U>", "") + SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsItalic), "</I>", "") + SWSystem.Units.SWSystem.iif(HasFontStyle(FStyle, Borland.Vcl.TFontStyle.fsBold), "</B>", ""));
                    __result.Contents.AddText(__object + AText + __object2, false);
                }
                catch (System.Exception __exception)
                {
                    System.Object e;
                    // Exceptions that are not CLS-compliant arrive wrapped, and the inner object
                    // is recorded as the Delphi ExceptObject. The partly built tag is then freed
                    // and the exception rethrown, so a caller never receives a half-filled tag.
                    e = __exception is System.Runtime.CompilerServices.RuntimeWrappedException ? (__exception as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : __exception;
                    Borland.Delphi.Units.System.ExceptObject = e;
                    __object3 = __result;
                    SysUtils.FreeAndNil(ref __object3);
                    __result = (__object3 as IWHTMLTag.TIWHTMLTag);
                    throw;
                }
            }
            return __result;
        }

        /// <summary>
        /// Builds an older-HTML tag tree for AText. The outer tag is FONT only when the font is
        /// enabled and its size or color differ from the constructor defaults; otherwise the outer
        /// tag has an empty name. Each set style bit adds a child under the current innermost tag,
        /// in the order U, B, EM, STRIKE, and the text goes into the deepest one. The root is
        /// returned. Example: size 14 with bold and italic gives FONT SIZE=4, then B, then EM, then
        /// the text.
        /// </summary>
        public IWHTMLTag.TIWHTMLTag FontToStringTag32([System.Runtime.InteropServices.In] System.String AText)
        {
            IWHTMLTag.TIWHTMLTag __result, __object;
            if ((FEnabled && ((Size != 10) || (Color != IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone)))))
            {
                __object = new IWHTMLTag.TIWHTMLTag("FONT", null, TIWMarkupLanguageTag.xq.None);
            }
            else
            {
                __object = new IWHTMLTag.TIWHTMLTag("", null, TIWMarkupLanguageTag.xq.None);
            }
            System.Object __object2;
            try
            {
                // __result follows the innermost tag as styles are nested, while __object keeps
                // the root for the return value and for cleanup.
                __result = __object;
                if (FEnabled)
                {
                    if ((Size != 10))
                    {
                        __object.AddIntegerParam("SIZE", IWFont.TIWFont.PointsToHtmlSize(Size));
                    }
                    if ((Color != IWColor.Units.IWColor.fromTColor(Borland.Vcl.Units.Graphics.clNone)))
                    {
                        __object.AddStringParam("COLOR", IWColor.Units.IWColor.ColorToRGBString(Color));
                    }
                    if (HasFontStyle(Style, Borland.Vcl.TFontStyle.fsUnderline))
                    {
                        __result = __result.Contents.AddTag("U", false);
                    }
                    if (HasFontStyle(Style, Borland.Vcl.TFontStyle.fsBold))
                    {
                        __result = __result.Contents.AddTag("B", false);
                    }
                    if (HasFontStyle(Style, Borland.Vcl.TFontStyle.fsItalic))
                    {
                        __result = __result.Contents.AddTag("EM", false);
                    }
                    if (HasFontStyle(Style, Borland.Vcl.TFontStyle.fsStrikeOut))
                    {
                        __result = __result.Contents.AddTag("STRIKE", false);
                    }
                }
                __result.Contents.AddText(AText, false);
            }
            catch (System.Exception __exception)
            {
                System.Object e;
                e = __exception is System.Runtime.CompilerServices.RuntimeWrappedException ? (__exception as System.Runtime.CompilerServices.RuntimeWrappedException).WrappedException : __exception;
                Borland.Delphi.Units.System.ExceptObject = e;
                // Freeing the root drops every nested tag added so far, and the exception is then
                // rethrown.
                __object2 = __object;
                SysUtils.FreeAndNil(ref __object2);
                __object = (__object2 as IWHTMLTag.TIWHTMLTag);
                throw;
            }
            return __object;
        }

        /// <summary>
        /// Synchronized makes each accessor lock the instance, so reads and writes of the handler
        /// field cannot interleave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            Borland.Vcl.TNotifyEvent __result;
            __result = FOnChange;
            return __result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            FOnChange = Value;
        }

        /// <summary>
        /// Holds only one handler. Adding replaces the current handler instead of combining with
        /// it, and removing clears the field only when the given delegate equals the current one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnChange() == value)
                {
                    set_OnChange(null);
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TColor Color
        {
            get
            {
                Borland.Vcl.TColor __result;
                __result = FColor;
                return __result;
            }
            [param: System.Runtime.InteropServices.In] set
            {
                SeTIWColor(value);
            }
        }

        /// <summary>
        /// The setter raises no OnChange. The flag is read by the three rendering methods to
        /// suppress their output.
        /// </summary>
        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
        public System.Boolean Enabled
        {
            get
            {
                System.Boolean __result;
                __result = FEnabled;
                return __result;
            }
            set
            {
                FEnabled = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public System.String FontName
        {
            get
            {
                System.String __result;
                __result = FFontName;
                return __result;
            }
            [param: System.Runtime.InteropServices.In] set
            {
                SetFontName(value);
            }
        }

        /// <summary>
        /// Family and variant setters store directly and raise no OnChange. Their text goes into
        /// CSS unquoted, unlike FontName, which the non-IE path wraps in single quotes.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public System.String FontFamily
        {
            get
            {
                System.String __result;
                __result = FFontFamily;
                return __result;
            }
            set
            {
                FFontFamily = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public System.String FontVariant
        {
            get
            {
                System.String __result;
                __result = FFontVariant;
                return __result;
            }
            set
            {
                FFontVariant = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public System.Int32 Size
        {
            get
            {
                System.Int32 __result;
                __result = FSize;
                return __result;
            }
            [param: System.Runtime.InteropServices.In] set
            {
                SetSize(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TFontStyles Style
        {
            get
            {
                Borland.Vcl.TFontStyles __result;
                __result = FStyle;
                return __result;
            }
            [param: System.Runtime.InteropServices.In] set
            {
                SetStyle(value);
            }
        }

        void Borland.Vcl.IPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        /// <summary>
        /// Adds no filer properties of its own beyond TPersistentHelper's default.
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        System.MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual System.String GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// The members from here to the static constructor forward Delphi TObject operations to
        /// TObjectHelper. The class-level ones take a kf class reference where Delphi would pass
        /// the class implicitly.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public Borland.Delphi.TClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String ClassName(kf Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean ClassNameIs(kf Self, [System.Runtime.InteropServices.In] System.String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
        public static Borland.Delphi.TClassReference ClassParent(kf Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(kf Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Boolean InheritsFrom(kf Self, Borland.Delphi.TClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(kf Self, [System.Runtime.InteropServices.In] System.String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static System.String MethodName(kf Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the class constructor of IWFont.Units.IWFont first, so that type's statics,
        /// including gcPixelsPerInch and gcPointsPerInch used by the size conversions, are
        /// initialized before any TIWFont member reads them.
        /// </summary>
        static TIWFont()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
        }

        /// <summary>
        /// Reads the set as a bit mask and tests the bit at the style's ordinal, e.g. a style with
        /// ordinal 2 checks bit value 4.
        /// </summary>
        private static System.Boolean HasFontStyle(Borland.Vcl.TFontStyles AStyles, Borland.Vcl.TFontStyle AStyle)
        {
            return (((int)AStyles & (1 << (int)AStyle)) != 0);
        }

        /// <summary>
        /// Builds one text-decoration declaration. When neither underline nor strike-out is set it
        /// gives "text-decoration: none;"; otherwise " underline" and/or " line-through" are
        /// appended, so both together give "text-decoration: underline line-through;".
        /// </summary>
        private static System.String TextDecorationToStyle(IWFont.TIWFont AFont)
        {
            System.String __result;
            __result = "text-decoration:";
            if (!HasFontStyle(AFont.Style, Borland.Vcl.TFontStyle.fsUnderline) && !HasFontStyle(AFont.Style, Borland.Vcl.TFontStyle.fsStrikeOut))
            {
                __result += " none";
            }
            else
            {
                if (HasFontStyle(AFont.Style, Borland.Vcl.TFontStyle.fsUnderline))
                {
                    __result += " underline";
                }
                if (HasFontStyle(AFont.Style, Borland.Vcl.TFontStyle.fsStrikeOut))
                {
                    __result += " line-through";
                }
            }
            __result += ";";
            return __result;
        }

        /// <summary>
        /// Returns "color:" plus the RGB string, or an empty string when the color converts to
        /// clNone or clWindowText.
        /// </summary>
        private static System.String ColorToStyle(IWFont.TIWFont AFont)
        {
            System.String __result;
            __result = SWSystem.Units.SWSystem.iif(((IWColor.Units.IWColor.toTColor(AFont.Color) != Borland.Vcl.Units.Graphics.clNone) && (IWColor.Units.IWColor.toTColor(AFont.Color) != Borland.Vcl.Units.Graphics.clWindowText)), "color:" + IWColor.Units.IWColor.ColorToRGBString(AFont.Color) + ";", "");
            return __result;
        }

        /// <summary>
        /// Writes the full IE declaration set from AFont: unquoted face name, weight, style,
        /// decoration and pixel size, followed by Self's family and variant. Weight comes before
        /// style here, the reverse of the non-IE path, and a space follows "px;".
        /// </summary>
        private static System.String FontToIEStyle([System.Runtime.InteropServices.In] IWFont.TIWFont Self, IWFont.TIWFont AFont)
        {
            System.String __result;
            __result = SWSystem.Units.SWSystem.iif(AFont.FontName, "font-family:" + AFont.FontName + ";", "") + SWSystem.Units.SWSystem.iif(HasFontStyle(AFont.Style, Borland.Vcl.TFontStyle.fsBold), "font-weight:bold;", "font-weight:normal;") + SWSystem.Units.SWSystem.iif(HasFontStyle(AFont.Style, Borland.Vcl.TFontStyle.fsItalic), "font-style:italic;", "font-style:normal;") + IWFont.TIWFont.TextDecorationToStyle(AFont) + "font-size:" + SysUtils.IntToStr((System.Int64)System.Math.Round(((System.Double)checked(AFont.Size * IWFont.Units.IWFont.gcPixelsPerInch)) / IWFont.Units.IWFont.gcPointsPerInch)) + "px; " + SWSystem.Units.SWSystem.iif(Self.FFontFamily, "font-family:" + Self.FFontFamily + ";", "") + SWSystem.Units.SWSystem.iif(Self.FFontVariant, "font-variant:" + Self.FFontVariant + ";", "");
            return __result;
        }

        /// <summary>
        /// Maps a point size to the HTML FONT SIZE scale: 0–9 gives 1, 10–11 gives 2, 12–13 gives 3,
        /// and 36–99 gives 7. Negative sizes and sizes of 100 or more fall to 1.
        /// </summary>
        private static System.Int32 PointsToHtmlSize([System.Runtime.InteropServices.In] System.Int32 iPoints)
        {
            System.Int32 __result;
            if ((iPoints >= 0) && (iPoints <= 9))
            {
                __result = 1;
            }
            else if ((iPoints >= 10) && (iPoints <= 11))
            {
                __result = 2;
            }
            else if ((iPoints >= 12) && (iPoints <= 13))
            {
                __result = 3;
            }
            else if ((iPoints >= 14) && (iPoints <= 17))
            {
                __result = 4;
            }
            else if ((iPoints >= 18) && (iPoints <= 23))
            {
                __result = 5;
            }
            else if ((iPoints >= 24) && (iPoints <= 35))
            {
                __result = 6;
            }
            else if ((iPoints >= 36) && (iPoints <= 99))
            {
                __result = 7;
            }
            else
            {
                __result = 1;
            }
            return __result;
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class kf : Borland.Delphi.TClassReference
        {
            /// <summary>
            /// Class reference whose instance type is TIWFont. Its Create overloads let code that
            /// holds only the reference construct fonts through either constructor.
            /// </summary>
            public kf()
            {
                FInstanceTypeHandle = typeof(TIWFont).TypeHandle;
            }

            /// <summary>
            /// Stores the shared reference in ati, then forces TIWFont's own class constructor to
            /// run.
            /// </summary>
            static kf()
            {
                ati = new kf();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWFont).TypeHandle);
            }

            public virtual System.Object Create() /* Parameterless Constructor */
            {
                System.Object __result;
                __result = new TIWFont();
                return __result;
            }

            public virtual System.Object Create(Borland.Vcl.TColor AColor, System.Boolean AEnabled, System.String AFontName, System.String AFontFamily, System.String AFontVariant, System.Int32 ASize, Borland.Vcl.TFontStyles AStyle)
            {
                System.Object __result;
                __result = new IWFont.TIWFont(AColor, AEnabled, AFontName, AFontFamily, AFontVariant, ASize, AStyle);
                return __result;
            }
        }
    }
}
