/*
 * TIWFont holds a font description (color, enabled flag, name, family, variant, point size and
 * style set) and turns it into web markup: CSS declarations through FontToStringStyle, or FONT tag
 * trees through FontToStringTag and FontToStringTag32. The Color, FontName, Size and Style setters
 * go through Set methods that call DoChange, which raises the single OnChange handler; Enabled,
 * FontFamily and FontVariant are written straight to their fields and raise nothing. AssignTo
 * copies the settings into another TIWFont or a VCL TFont, and otherwise hands off to
 * TPersistentHelper. Most of the persistence and class-reference members just forward to
 * TPersistentHelper or TObjectHelper. The point-to-pixel size conversion reads gcPixelsPerInch and
 * gcPointsPerInch from IWFont.Units.IWFont, whose class constructor the static constructor forces
 * to run.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace IWFont
{
	[TUnitNameAttribute("IWFont")]
	public partial class TIWFont : MarshalByRefObject, TPersistent
	{
		/// <summary>
		/// Class-reference type for TIWFont: the constructor records TIWFont's type handle, and the
		/// two CreateInstance overloads build either a default font or one with every setting
		/// given.
		/// </summary>
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class TIWFontClass : TClass
		{
			public TIWFontClass()
			{
				FInstanceTypeHandle = typeof(TIWFont).TypeHandle;
			}
			
			/// <summary>
			/// Stores a new class reference in bng and forces TIWFont's static constructor to run,
			/// which in turn initialises IWFont.Units.IWFont.
			/// </summary>
			static TIWFontClass()
			{
				bng=new TIWFont.TIWFontClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWFont).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object result = default(object);
				result=new TIWFont();
				return result;
			}
			
			public virtual object CreateInstance(TColor AColor, bool AEnabled, string AFontName, string AFontFamily, string AFontVariant, int ASize, TFontStyles AStyle)
			{
				object result = default(object);
				result=new TIWFont(AColor, AEnabled, AFontName, AFontFamily, AFontVariant, ASize, AStyle);
				return result;
			}
		}
			
		/// <summary>
		/// Invokes the one stored handler, if any. Only the Color, FontName, Size and Style setters
		/// route here.
		/// </summary>
		protected internal void DoChange()
		{
			if (FOnChange != null)
			{
				FOnChange( this );
				
			}
		}
			
		/// <summary>
		/// Notifies on every assignment, even when the new value equals the old one.
		/// </summary>
		protected internal void SeTIWColor(TColor AValue)
		{
			FColor = AValue;
			DoChange();
		}
			
		protected internal void SetFontName(string AValue)
		{
			FFontName = AValue;
			DoChange();
		}
			
		protected internal void SetSize(int AValue)
		{
			FSize = AValue;
			DoChange();
		}
			
		protected internal void SetStyle(TFontStyles AValue)
		{
			FStyle = AValue;
			DoChange();
		}
			
		/// <summary>
		/// A TIWFont target is written through its public properties, so its own OnChange fires
		/// once each for Color, FontName, Size and Style. A TFont target gets only color, name,
		/// size and style, with the color passed through toTColor; Enabled, FontFamily and
		/// FontVariant are dropped.
		/// </summary>
		protected internal virtual void AssignTo(
		                                         MarshalByRefObject ADest)
		{
			if (ADest is TIWFont)
			{
				TIWFont vdToFont;
				vdToFont = ADest as TIWFont;
				vdToFont.Color = Color;
				vdToFont.Enabled = Enabled;
				vdToFont.FontName = FontName;
				vdToFont.FontFamily = FontFamily;
				vdToFont.FontVariant = FontVariant;
				vdToFont.Size = Size;
				vdToFont.Style = Style;
			}
			else
			{
				if (ADest is TFont)
				{
					TFont vdToFont;
					vdToFont = ADest as TFont;
					vdToFont.Color = IWColor.Units.IWColor.toTColor(Color);
					vdToFont.Name = FontName;
					vdToFont.Size = Size;
					vdToFont.Style = Style;
				}
				else
				{
					TPersistentHelper.AssignTo( this, ADest );
				}
			}
		}
			
		/// <summary>
		/// The explicit interface member forwards to the virtual method so that overrides in
		/// subclasses take effect.
		/// </summary>
		void TPersistent.AssignTo(System.MarshalByRefObject ADest)
		{
			AssignTo(ADest);
		}
	
		/// <summary>
		/// The defaults are chosen so that FontToStringTag32 sees no change: size 10 and color
		/// fromTColor(clNone) produce a tag with no attributes. Style keeps its default value.
		/// </summary>
		public TIWFont():
				base()
		{
			TPersistentHelper.Create( this );
			FColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			FEnabled = true;
			FSize = 10;
			FFontName = "";
			FFontFamily = "";
			FFontVariant = "";
		}
	
		/// <summary>
		/// Stores every argument straight into its field, so no OnChange fires during construction.
		/// </summary>
		public TIWFont(TColor AColor, bool AEnabled, string AFontName, string AFontFamily, string AFontVariant, int ASize, TFontStyles AStyle):
				base()
		{
			TPersistentHelper.Create( this );
			FColor = AColor;
			FEnabled = AEnabled;
			FFontName = AFontName;
			FFontFamily = AFontFamily;
			FFontVariant = AFontVariant;
			FSize = ASize;
			FStyle = AStyle;
		}
	
		/// <summary>
		/// A disabled font yields an empty string. When ABaseFont is given, the method emits only
		/// the declarations that differ from that base, so the output can be layered over the base
		/// font's CSS.
		/// </summary>
		public string FontToStringStyle(IWTypes.TIWBrowser ABrowser, TIWFont ABaseFont = null)
		{
			string result = null;
			
			if (!FEnabled)
			{
				result = "";
				return result;
			}
			
			// On IE with a base font whose name, size and style all match, result stays null. If
			// the color also matches, the method returns null rather than an empty string.
			if (ABrowser != IWTypes.TIWBrowser.brIE)
			{
				if (ABaseFont == null)
				{
					// FontName is emitted quoted and FontFamily unquoted, so both can appear as
					// separate font-family declarations. The pixel size is Round(Size *
					// gcPixelsPerInch / gcPointsPerInch).
					result = (HasStyle(Style, TFontStyle.fsItalic)?"font-style:italic;":"font-style:normal;")+(HasStyle(Style, TFontStyle.fsBold)?"font-weight:bold;":"font-weight:normal;")+"font-size:"+SysUtils.IntToStr(Borland.Delphi.Units.System.Round((double)(Size* IWFont.Units.IWFont.gcPixelsPerInch)/ (double)IWFont.Units.IWFont.gcPointsPerInch))+"px;"+SWSystem.Units.SWSystem.iif(FontName, "font-family:'"+FontName+"';", "")+fontPSStyle(this)+SWSystem.Units.SWSystem.iif(FontFamily, "font-family:"+FontFamily+";", "")+SWSystem.Units.SWSystem.iif(FontVariant, "font-variant:"+FontVariant+";", "");
					
				}
				else
				{
					// Style is compared as a whole set. When it equals the base style, font-style,
					// font-weight and text-decoration are all skipped. The name is compared
					// case-insensitively and is never emitted when empty. FontFamily and
					// FontVariant are appended whatever the base font holds.
					result = ((Style == ABaseFont.Style)?"":(HasStyle(Style, TFontStyle.fsItalic)?"font-style:italic;":"font-style:normal;")+(HasStyle(Style, TFontStyle.fsBold)?"font-weight:bold;":"font-weight:normal;"))+((Size == ABaseFont.Size)?"":"font-size:"+SysUtils.IntToStr(Borland.Delphi.Units.System.Round((double)(Size* IWFont.Units.IWFont.gcPixelsPerInch)/ (double)IWFont.Units.IWFont.gcPointsPerInch))+"px;")+(((!SysUtils.AnsiSameText(FontName, ABaseFont.FontName)) && !string.IsNullOrEmpty(FontName))?"font-family:'"+FontName+"';":"")+((Style == ABaseFont.Style)?"":fontPSStyle(this))+SWSystem.Units.SWSystem.iif(FontFamily, "font-family:"+FontFamily+";", "")+SWSystem.Units.SWSystem.iif(FontVariant, "font-variant:"+FontVariant+";", "");
				}
				
			}
			else
			{
				if (ABaseFont == null)
				{
					result = fontIEStyle(this, this);
					
				}
				else
				{
					// For IE, any difference in name, size or style regenerates the full
					// declaration block. Family and variant are not compared.
					if ((!SysUtils.AnsiSameText(FontName, ABaseFont.FontName)) || Size != ABaseFont.Size || Style != ABaseFont.Style)
					{
						result = fontIEStyle(this, this);
					}
				}
			}
			
			// The color is added when there is no base font, or when it differs from the base.
			// fontColorStyle still suppresses clNone and clWindowText.
			if (ABaseFont == null)
			{
				result = result+fontColorStyle(this);
			}
			else
			{
				if (FColor != ABaseFont.Color)
				{
					result = result+fontColorStyle(this);
				}
			}
			
			return result;
		}
	
		/// <summary>
		/// Returns null for a disabled font, so callers must check for null. Otherwise it builds a
		/// closed FONT tag with face, color and a pixel font-size STYLE. The text is wrapped in
		/// B/I/U/S tags that open in that order and close in reverse, so bold plus underline gives
		/// "&lt;B&gt;&lt;U&gt;text&lt;/U&gt;&lt;/B&gt;".
		/// </summary>
		public IWHTMLTag.TIWHTMLTag FontToStringTag(string AText)
		{
			IWHTMLTag.TIWHTMLTag result;
			string S;
			string FTagStyle;
			
			if (!FEnabled)
			{
				result = null;
				return result;
			}
			
			FTagStyle = "";S = "";
			result = new IWHTMLTag.TIWHTMLTag("FONT", null, IWMarkupLanguageTag.TIWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.xmClosed);
			
			try
			{
				result.Add((!string.IsNullOrEmpty(FFontName))?"face="+FFontName+"":"");result.Add(((IWColor.Units.IWColor.toTColor(FColor) != TColor.clNone) && (IWColor.Units.IWColor.toTColor(FColor) != TColor.clWindowText))?"color="+IWColor.Units.IWColor.ColorToRGBString(FColor)+"":"");result.AddStringParam("STYLE","font-size:"+SysUtils.IntToStr(Borland.Delphi.Units.System.Round((double)(Size* IWFont.Units.IWFont.gcPixelsPerInch)/ (double)IWFont.Units.IWFont.gcPointsPerInch))+"px;");FTagStyle = (HasStyle(Style, TFontStyle.fsBold)?"<B>":"")+(HasStyle(Style, TFontStyle.fsItalic)?"<I>":"")+(HasStyle(Style, TFontStyle.fsUnderline)?"<U>":"")+(HasStyle(Style, TFontStyle.fsStrikeOut)?"<S>":"");S = (HasStyle(Style, TFontStyle.fsStrikeOut)?"</S>":"")+(HasStyle(Style, TFontStyle.fsUnderline)?"</U>":"")+(HasStyle(Style, TFontStyle.fsItalic)?"</I>":"")+(HasStyle(Style, TFontStyle.fsBold)?"</B>":"");
				result.Contents.AddText(FTagStyle+AText+S, false);
			}
			
			catch (Exception)
			{
				// Frees the partly built tag before rethrowing, so the caller never receives a
				// half-built tag.
				object tempObj = result;
				SysUtils.FreeAndNil(ref tempObj);
				result = tempObj as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			
			return result;
		}
	
		/// <summary>
		/// Unlike FontToStringTag, this never returns null. It returns a FONT element only when the
		/// font is enabled and the size or color differs from the constructor defaults; otherwise
		/// it returns an element with an empty tag name that just carries the text.
		/// </summary>
		public IWHTMLTag.TIWHTMLTag FontToStringTag32(string AText)
		{
			IWHTMLTag.TIWHTMLTag inner;
			IWHTMLTag.TIWHTMLTag e;
			
			if ((FEnabled) && (Size != 10 || Color != IWColor.Units.IWColor.fromTColor(TColor.clNone)))
			{
				e = new IWHTMLTag.TIWHTMLTag("FONT", null, IWMarkupLanguageTag.TIWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.xmClosed);
			}
			else
			{
				e = new IWHTMLTag.TIWHTMLTag("", null, IWMarkupLanguageTag.TIWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.xmClosed);
			}
			
			try
			{
				// Each style tag is nested inside the previous one, in the order u, b, i, s, and
				// the text goes into the innermost. For example, Size 14 with bold and italic
				// gives FONT size 4 containing b, containing i, containing the text.
				inner = e;
				if (FEnabled)
				{
					if (Size != 10)
					{
						// Emits the HTML size bucket (1 to 7) from GetPSSize rather than points.
						e.AddIntegerParam("size", GetPSSize(Size));
					}
					
					if (Color != IWColor.Units.IWColor.fromTColor(TColor.clNone))
					{
						e.AddStringParam("color", IWColor.Units.IWColor.ColorToRGBString(Color));
					}
					
					if (HasStyle(Style, TFontStyle.fsUnderline))
					{
						inner = inner.Contents.AddTag("u", false);
					}
					
					if (HasStyle(Style, TFontStyle.fsBold))
					{
						inner = inner.Contents.AddTag("b", false);
					}
					
					if (HasStyle(Style, TFontStyle.fsItalic))
					{
						inner = inner.Contents.AddTag("i", false);
					}
					
					if (HasStyle(Style, TFontStyle.fsStrikeOut))
					{
						inner = inner.Contents.AddTag("s", false);
					}
				}
				
				inner.Contents.AddText(AText, false);
			}
			
			catch (Exception)
			{
				// Frees the partial element tree before rethrowing, as in FontToStringTag.
				object tempObj = e;
				SysUtils.FreeAndNil(ref tempObj);
				e = tempObj as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			
			return e;
		}
	
		/// <summary>
		/// Synchronized instance methods lock on this font for the duration of the read or write.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent result;
			result = FOnChange;
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		/// <summary>
		/// Holds a single handler. Adding replaces any existing handler instead of combining with
		/// it, and removing clears the handler only when the given one is the current one.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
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
		[System.ComponentModel.BrowsableAttribute(true)]
		public TColor Color
		{
			get
			{
				TColor result;
				result = FColor;
				return result;
			}
			set
			{
				SeTIWColor(value);
			}
		}
		[System.ComponentModel.DefaultValueAttribute(unchecked((short)(-1)))]
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool Enabled
		{
			get
			{
				bool result;
				result = FEnabled;
				return result;
			}
			set
			{
				// Writes the field directly, so toggling Enabled raises no OnChange.
				FEnabled = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public string FontName
		{
			get
			{
				string result;
				result = FFontName;
				return result;
			}
			set
			{
				SetFontName(value);
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public string FontFamily
		{
			get
			{
				string result;
				result = FFontFamily;
				return result;
			}
			set
			{
				// No change notification for the family.
				FFontFamily = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public string FontVariant
		{
			get
			{
				string result;
				result = FFontVariant;
				return result;
			}
			set
			{
				// No change notification for the variant.
				FFontVariant = value;
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public int Size
		{
			get
			{
				int result;
				result = FSize;
				return result;
			}
			set
			{
				SetSize(value);
			}
		}
		[System.ComponentModel.BrowsableAttribute(true)]
		public TFontStyles Style
		{
			get
			{
				TFontStyles result;
				result = FStyle;
				return result;
			}
			set
			{
				SetStyle(value);
			}
		}
		/// <summary>
		/// DefineProperties, GetOwner, Assign, GetNamePath and GetRootDesigner all delegate to
		/// TPersistentHelper; the explicit interface members route to the virtual methods.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void TPersistent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}
	
		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject result;
			result = TPersistentHelper.GetOwner( this ) as MarshalByRefObject;
			return result;
		}
		MarshalByRefObject TPersistent.GetOwner()
		{
			MarshalByRefObject result;
			result = GetOwner();
			return result;
		}
	
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign( this, Source );
		}
	
		public virtual string GetNamePath()
		{
			string result;
			result = TPersistentHelper.GetNamePath( this );
			return result;
		}
	
		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify result;
			result = TPersistentHelper.GetRootDesigner( this ) as IDesignerNotify;
			return result;
		}
	
		public void Free()
		{
			TObjectHelper.Free( this );
		}
	
		[return:TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType()
		{
			TClass result;
			result = TObjectHelper.ClassType( this ) as TClass;
			return result;
		}
	
		/// <summary>
		/// These static class methods take the class reference as Self and forward to
		/// TObjectHelper.
		/// </summary>
		[TMethodAttribute(4u)]
		public  static string ClassName(TIWFont.TIWFontClass Self)
		{
			string result;
			result = TObjectHelper.ClassName( Self );
			return result;
		}
		
		[TMethodAttribute(4u)]
		public  static bool ClassNameIs(TIWFont.TIWFontClass Self, string @Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs( Self, @Name );
			return result;
		}
		
		[TMethodAttribute(4u)]
		[return:TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TIWFont.TIWFontClass Self)
		{
			TClass result;
			result = TObjectHelper.ClassParent( Self ) as TClass;
			return result;
		}
		
		[TMethodAttribute(4u)]
		public  static System.Type ClassInfo(TIWFont.TIWFontClass Self)
		{
			System.Type result;
			result = TObjectHelper.ClassInfo( Self );
			return result;
		}
		
		[TMethodAttribute(4u)]
		public  static bool InheritsFrom(TIWFont.TIWFontClass Self, TClass AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom( Self, AClass );
			return result;
		}
		
		[TMethodAttribute(4u)]
		public  static System.Reflection.MemberInfo MethodAddress(TIWFont.TIWFontClass Self, string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress( Self, AName );
			return result;
		}
		
		[TMethodAttribute(4u)]
		public  static string MethodName(TIWFont.TIWFontClass Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName( Self, ACode );
			return result;
		}
		
		public object FieldAddress(string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress( this, AName );
			return result;
		}
		
		public void Dispatch(
		                     ref object Message)
		{
			TObjectHelper.Dispatch( this, ref Message );
		}
		
		/// <summary>
		/// Forces IWFont.Units.IWFont to initialise before TIWFont is used, since every size
		/// conversion reads its gcPixelsPerInch and gcPointsPerInch.
		/// </summary>
		static TIWFont()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
		}

		/// <summary>
		/// Tests the bit at the style's ordinal position. For example, a style with ordinal 2 is
		/// tested with mask 4, so a set value of 5 contains it and a value of 3 does not.
		/// </summary>
		private static bool HasStyle(TFontStyles AStyles, TFontStyle AStyle)
		{
			bool result;
			result = ((int)AStyles & (1 << (int)AStyle)) != 0;
			return result;
		}
		
		/// <summary>
		/// Gives " none" only when neither underline nor strike-out is set. With both set it gives
		/// "text-decoration: underline line-through;", each value keeping its leading space.
		/// </summary>
		private static string fontPSStyle(TIWFont c)
		{
			string result;
			result = "text-decoration:";
			if (!HasStyle(c.Style, TFontStyle.fsUnderline) && !HasStyle(c.Style, TFontStyle.fsStrikeOut))
			{
				result += " none";
			}
			else
			{
				if (HasStyle(c.Style, TFontStyle.fsUnderline))
				{
					result += " underline";
				}
				if (HasStyle(c.Style, TFontStyle.fsStrikeOut))
				{
					result += " line-through";
				}
			}
			result += ";";
			return result;
		}
		
		/// <summary>
		/// Empty for clNone and clWindowText, so the default text color is left to the surrounding
		/// page.
		/// </summary>
		private static string fontColorStyle(TIWFont c)
		{
			string result;
			result = ((IWColor.Units.IWColor.toTColor(c.Color) != TColor.clNone) && (IWColor.Units.IWColor.toTColor(c.Color) != TColor.clWindowText))?"color:"+IWColor.Units.IWColor.ColorToRGBString(c.Color)+";":"";
			return result;
		}
		
		/// <summary>
		/// The name, weight, style and size come from c, while family and variant come from
		/// AFamilyFont; both calls in this class pass the same font for the two arguments. Here the
		/// font name is not quoted, unlike the non-IE path.
		/// </summary>
		private static string fontIEStyle(
		                                  TIWFont AFamilyFont, TIWFont c)
		{
			string result;
			result = SWSystem.Units.SWSystem.iif(c.FontName, "font-family:"+c.FontName+";", "")+(HasStyle(c.Style, TFontStyle.fsBold)?"font-weight:bold;":"font-weight:normal;")+(HasStyle(c.Style, TFontStyle.fsItalic)?"font-style:italic;":"font-style:normal;")+fontPSStyle(c)+"font-size:"+SysUtils.IntToStr(Borland.Delphi.Units.System.Round((double)(c.Size* IWFont.Units.IWFont.gcPixelsPerInch)/ (double)IWFont.Units.IWFont.gcPointsPerInch))+"px;"+SWSystem.Units.SWSystem.iif(AFamilyFont.FontFamily, "font-family:"+AFamilyFont.FontFamily+";", "")+SWSystem.Units.SWSystem.iif(AFamilyFont.FontVariant, "font-variant:"+AFamilyFont.FontVariant+";", "");
			return result;
		}
		
		/// <summary>
		/// Maps points to HTML size buckets: 0–9 gives 1, 10–11 gives 2, 12–13 gives 3, 14–17 gives
		/// 4, 18–23 gives 5, 24–35 gives 6 and 36–99 gives 7, so 16 gives 4. Negative sizes and
		/// sizes of 100 or more fall to 1. FontToStringTag32 never calls this for size 10.
		/// </summary>
		private static int GetPSSize(int ASize)
		{
			int i;
			if (ASize >= 0 && ASize < 10)
			{
				i = 1;
			}
			else if (ASize >= 10 && ASize < 12)
			{
				i = 2;
			}
			else if (ASize >= 12 && ASize < 14)
			{
				i = 3;
			}
			else if (ASize >= 14 && ASize < 18)
			{
				i = 4;
			}
			else if (ASize >= 18 && ASize < 24)
			{
				i = 5;
			}
			else if (ASize >= 24 && ASize < 36)
			{
				i = 6;
			}
			else if (ASize >= 36 && ASize < 100)
			{
				i = 7;
			}
			else
			{
				i = 1;
			}
			return i;
		}
	}
}
