/*
 * Holds a container control's border settings (style, width, border and background colour, and
 * scroll bar flags) and turns them into a frame tag that wraps the control's rendered content.
 * Each setter stores a new value and calls DoChange only when the value actually differs, so the
 * single OnChange handler hears only of real changes. GetPixelWidth turns style and width into
 * pixels, and CreateFrame doubles that figure when sizing the frame. CreateDefaultFrame builds a
 * short-lived instance with fixed settings, swaps the control's Clip flag around a CreateFrame
 * call, and then frees the instance. Persistence and class-reference members forward to
 * TPersistentHelper and TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

namespace IWContainerBorderOptions
{
	[TUnitNameAttribute("IWContainerBorderOptions")]
	public class TIWContainerBorderOptions : MarshalByRefObject, TPersistent
	{
		/// <summary>
		/// Set by the object-taking constructor through an "as" cast, so it stays null when the
		/// argument is not a TControl.
		/// </summary>
		private TControl FControl;
		private TIWContainerBorderStyle FStyle;
		private TIWContainerBorderWidth FBorderWidth;
		/// <summary>
		/// Read only when FBorderWidth is cbwNumeric, both by GetPixelWidth and by the width text
		/// that CreateFrame builds.
		/// </summary>
		private int FNumericWidth;
		/// <summary>
		/// Passed through IWColor.toTColor before use; a result of clNone means CreateFrame writes
		/// no border colour at all.
		/// </summary>
		private TColor FColor;
		private TColor FBGColor;
		private bool FHorizScrollBar;
		private bool FVertScrollBar;
		/// <summary>
		/// Holds one handler, not a list: adding a handler through OnChange replaces whatever was
		/// stored before.
		/// </summary>
		private TNotifyEvent FOnChange;

		/// <summary>
		/// Like every setter here, it compares before assigning, so setting the current value again
		/// raises no OnChange.
		/// </summary>
		internal void SetHorizScrollBar([In] bool Value)
		{
			if (Value != FHorizScrollBar)
			{
				FHorizScrollBar = Value;
				DoChange();
			}
		}

		internal void SetStyle([In] TIWContainerBorderStyle Value)
		{
			if (Value != FStyle)
			{
				FStyle = Value;
				DoChange();
			}
		}

		internal void SetVertScrollBar([In] bool Value)
		{
			if (FVertScrollBar != Value)
			{
				FVertScrollBar = Value;
				DoChange();
			}
		}

		/// <summary>
		/// Passes this instance as the sender; with no handler assigned the change is silently
		/// dropped.
		/// </summary>
		internal void DoChange()
		{
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}

		internal void SetNumericWidth([In] int Value)
		{
			if (FNumericWidth != Value)
			{
				FNumericWidth = Value;
				DoChange();
			}
		}

		internal void SetBGColor([In] TColor Value)
		{
			if (FBGColor != Value)
			{
				FBGColor = Value;
				DoChange();
			}
		}

		/// <summary>
		/// None and Hidden count as zero pixels whatever the width is. Otherwise, Thin gives 1,
		/// Medium gives 3, Thick gives 5 and Numeric gives NumericWidth, so Solid with Medium
		/// yields 3.
		/// </summary>
		internal int GetPixelWidth()
		{
			int result;
			if ((FStyle == TIWContainerBorderStyle.cbsNone) || (FStyle == TIWContainerBorderStyle.cbsHidden))
			{
				result = 0;
			}
			else
			{
				switch (BorderWidth)
				{
					case TIWContainerBorderWidth.cbwThin:
						result = 1;
						break;
					case TIWContainerBorderWidth.cbwMedium:
						result = 3;
						break;
					case TIWContainerBorderWidth.cbwThick:
						result = 5;
						break;
					case TIWContainerBorderWidth.cbwNumeric:
						result = NumericWidth;
						break;
					default:
						// Reached only for a width value outside the four named members.
						throw new Exception("Unkown border width.");
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the unit's class constructor first, so unit-level values such as USE_FRAME_WIDTH
		/// are ready before any instance uses them.
		/// </summary>
		static TIWContainerBorderOptions()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
		}

		[ComVisibleAttribute(false)]
		[CLSCompliantAttribute(false)]
		public class le : _TClass
		{
			/// <summary>
			/// Created once by the static constructor below and shared by every caller.
			/// </summary>
			internal static le Instance;

			public le()
			{
				// Ties this class-reference object to TIWContainerBorderOptions, so the instances
				// it creates and reports on are of that type.
				FInstanceTypeHandle = typeof(TIWContainerBorderOptions).TypeHandle;
			}

			static le()
			{
				Instance = new le();
				RuntimeHelpers.RunClassConstructor(typeof(TIWContainerBorderOptions).TypeHandle);
			}

			/// <summary>
			/// Each Create overload forwards to the matching constructor and returns the new
			/// instance typed as object.
			/// </summary>
			public virtual object Create(object AControl)
			{
				object result0 = new TIWContainerBorderOptions(AControl);
				return result0;
			}

			public virtual object Create(int ANumericWidth, TIWContainerBorderWidth ABorderWidth, TIWContainerBorderStyle AStyle, TColor AColor)
			{
				object result0 = new TIWContainerBorderOptions(ANumericWidth, ABorderWidth, AStyle, AColor);
				return result0;
			}

			public virtual object Create()
			{
				object result0 = new TIWContainerBorderOptions();
				return result0;
			}
		}

		protected internal void SetColor([In] TColor Value)
		{
			if (FColor != Value)
			{
				FColor = Value;
				DoChange();
			}
		}

		protected internal void SetWidth([In] TIWContainerBorderWidth Value)
		{
			if (FBorderWidth != Value)
			{
				FBorderWidth = Value;
				DoChange();
			}
		}

		/// <summary>
		/// Builds a frame with fixed settings: an inset style, a numeric width of USE_FRAME_WIDTH,
		/// no border or background colour, and both scroll bars on. The control's Clip flag is set
		/// to its UseFrame value only while CreateFrame runs.
		/// </summary>
		[TMethodAttribute((ushort)4)]
		public static IWHTMLTag.TIWHTMLTag CreateDefaultFrame(le Self, [In] IWHTMLTag.TIWHTMLTag AContent, IWRenderContext.TIWPageContext40 APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
		{
			IWHTMLTag.TIWHTMLTag result;
			TIWContainerBorderOptions tempObject = new TIWContainerBorderOptions();
			bool savedClip;
			try
			{
				// Fields are written directly rather than through the setters, so no OnChange
				// fires on this throwaway instance.
				tempObject.FStyle = TIWContainerBorderStyle.cbsInset;
				tempObject.FBorderWidth = TIWContainerBorderWidth.cbwNumeric;
				tempObject.FNumericWidth = IWContainerBorderOptions.Units.IWContainerBorderOptions.USE_FRAME_WIDTH;
				tempObject.FColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
				tempObject.FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
				tempObject.FVertScrollBar = true;
				tempObject.FHorizScrollBar = true;
				savedClip = false;
				// Only controls that support IIWHTML40Control have a Clip flag; others render with
				// CreateFrame's default of clipping on.
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
				{
					savedClip = ((IWHTML40Interfaces.IIWHTML40Control)AControl).Clip;
					((IWHTML40Interfaces.IIWHTML40Control)AControl).Clip = ((IWHTML40Interfaces.IIWHTML40Control)AControl).UseFrame;
				}
				result = tempObject.CreateFrame(AContent, APageContext, AControl);
				// Puts back the Clip value saved above, so the control's own setting outlives this
				// call.
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
				{
					((IWHTML40Interfaces.IIWHTML40Control)AControl).Clip = savedClip;
				}
			}
			finally
			{
				// Runs whether or not CreateFrame succeeds, so the temporary options object is
				// always released.
				tempObject.Free();
			}
			return result;
		}

		/// <summary>
		/// Wraps AContent in a new frame tag and gathers one property string from colour, style,
		/// width, scroll bar, background and size fragments, which becomes a single parameter on
		/// the tag. The caller owns the returned tag, and on any failure the half-built tag is
		/// freed before the exception is rethrown.
		/// </summary>
		public IWHTMLTag.TIWHTMLTag CreateFrame([In] IWHTMLTag.TIWHTMLTag AContent, IWRenderContext.TIWPageContext40 APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
		{
			bool IsClip;
			int FrameBorderSize;
			string FrameProperties;
			// The control's font style is copied onto the content only when there is content with
			// a non-empty tag name.
			if ((AContent != null) && !string.IsNullOrEmpty(AContent.Tag))
			{
				AContent.Params[string.Intern(IWVCLComponent.EncodedStrings.Decode("", 61036640))] = AControl.WebFont.FontToStringStyle(APageContext.WebApplication.Browser, (IWBaseInterfaces.IIWBaseForm)null);
			}
			FrameProperties = "";
			// Created before the try block so that the catch block can free it if a later step
			// fails.
			IWHTMLTag.TIWHTMLTag result = new TIWFrameHTMLTag(string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1376194048)), (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTag.TClosingTag));
			try
			{
				((TIWFrameHTMLTag)result).FContents = AContent;
				// The border colour fragment is skipped entirely when Color resolves to clNone.
				if (IWColor.Units.IWColor.toTColor(Color) != TColor.clNone)
				{
					FrameProperties = FrameProperties + string.Intern(IWVCLComponent.EncodedStrings.Decode("", 112924628)) + IWColor.Units.IWColor.ColorToRGBString(Color) + string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1976033381));
				}
				FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1683667513));
				// There is no default branch, so a style outside the listed ten adds nothing after
				// the preceding fragment.
				switch (Style)
				{
					case TIWContainerBorderStyle.cbsNone:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1833498515));
						break;
					case TIWContainerBorderStyle.cbsHidden:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 409607796));
						break;
					case TIWContainerBorderStyle.cbsDotted:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 866583803));
						break;
					case TIWContainerBorderStyle.cbsDashed:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1925314232));
						break;
					case TIWContainerBorderStyle.cbsSolid:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 473840212));
						break;
					case TIWContainerBorderStyle.cbsDouble:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 2120487375));
						break;
					case TIWContainerBorderStyle.cbsGroove:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1083859866));
						break;
					case TIWContainerBorderStyle.cbsRidge:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 279979645));
						break;
					case TIWContainerBorderStyle.cbsInset:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1296192509));
						break;
					case TIWContainerBorderStyle.cbsOutset:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 2071497254));
						break;
				}
				FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1919179801));
				// For cbwNumeric, the number itself is written followed by a fixed suffix; the
				// other widths each append their own fixed fragment.
				switch (FBorderWidth)
				{
					case TIWContainerBorderWidth.cbwThin:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 665193087));
						break;
					case TIWContainerBorderWidth.cbwMedium:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 134994398));
						break;
					case TIWContainerBorderWidth.cbwThick:
						FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1473682067));
						break;
					case TIWContainerBorderWidth.cbwNumeric:
						FrameProperties = FrameProperties + SysUtils.IntToStr(FNumericWidth) + string.Intern(IWVCLComponent.EncodedStrings.Decode("", 377672264));
						break;
				}
				// Both sides of the frame count, so the border is doubled: Solid with Thick gives
				// 5 * 2 = 10. The checked context throws on overflow rather than wrapping.
				FrameBorderSize = checked(PixelWidth * 2);
				// Clipping is assumed when the control does not expose IIWHTML40Control.
				IsClip = true;
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
				{
					IsClip = ((IWHTML40Interfaces.IIWHTML40Control)AControl).Clip;
				}
				if (IsClip)
				{
					IWTypes.TIWBrowser CurrentBrowser = APageContext.Browser;
					// Matches browsers whose enum ordinal is 3, 4 or 5, plus brNetscape6; all
					// other browsers get separate horizontal and vertical fragments.
					if (((byte)CurrentBrowser >= 3) && (((byte)CurrentBrowser < 6) || (CurrentBrowser == IWTypes.TIWBrowser.brNetscape6)))
					{
						// For these browsers a single fragment covers both axes, chosen when
						// either scroll bar is on.
						if ((FHorizScrollBar) || (FVertScrollBar))
						{
							FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 106851985));
						}
						else
						{
							FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1147554669));
						}
					}
					else
					{
						// Each axis gets its own on or off fragment, so all four combinations are
						// expressible.
						if (FHorizScrollBar)
						{
							FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 894543448));
						}
						else
						{
							FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 2025521611));
						}
						if (FVertScrollBar)
						{
							FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 2067260289));
						}
						else
						{
							FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 744115543));
						}
					}
				}
				// As with the border colour, the background fragment is written only when FBGColor
				// does not resolve to clNone.
				if (IWColor.Units.IWColor.toTColor(FBGColor) != TColor.clNone)
				{
					FrameProperties = FrameProperties + string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1657244960)) + IWColor.Units.IWColor.ColorToRGBString(FBGColor) + string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1208321935));
				}
				FrameProperties += string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1026747635));
				// For IE and Opera the border is not added to the frame size, so the frame uses
				// the control's bare dimensions.
				switch (APageContext.Browser)
				{
					case IWTypes.TIWBrowser.brIE:
					case IWTypes.TIWBrowser.brOpera:
						FrameBorderSize = 0;
						break;
					default:
						break;
				}
				// Size fragments are appended only for a clipping IIWHTML40Control. For a control
				// 200 wide with a Medium solid border, this gives 200 + 3 * 2 = 206, or 200 on IE.
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
				{
					if (((IWHTML40Interfaces.IIWHTML40Control)AControl).Clip)
					{
						FrameProperties = string.Concat(new string[] { FrameProperties, string.Intern(IWVCLComponent.EncodedStrings.Decode("", 1291321112)), SysUtils.IntToStr(checked(((IWHTML40Interfaces.IIWHTML40Control)AControl).HTMLWidth + FrameBorderSize)), string.Intern(IWVCLComponent.EncodedStrings.Decode("", 13179811)), SysUtils.IntToStr(checked(((IWHTML40Interfaces.IIWHTML40Control)AControl).HTMLHeight + FrameBorderSize)), string.Intern(IWVCLComponent.EncodedStrings.Decode("", 57941137)), string.Intern(IWVCLComponent.EncodedStrings.Decode("", 287533644)) });
					}
				}
				((TIWFrameHTMLTag)result).AddStringParam(string.Intern(IWVCLComponent.EncodedStrings.Decode("", 845848353)), FrameProperties);
				((TIWFrameHTMLTag)result).Contents.AddTagAsObject(AContent, false);
			}
			catch (Exception)
			{
				// FreeAndNil needs a ref to an object variable, hence the local copy; the
				// exception then propagates unchanged.
				object frameObject = result;
				SysUtils.FreeAndNil(ref frameObject);
				throw;
			}
			return result;
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TControl Control
		{
			get
			{
				return FControl;
			}
			set
			{
				FControl = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public bool HorizScrollBar
		{
			get
			{
				return FHorizScrollBar;
			}
			[param: In]
			set
			{
				SetHorizScrollBar(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public bool VertScrollBar
		{
			get
			{
				return FVertScrollBar;
			}
			[param: In]
			set
			{
				SetVertScrollBar(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TColor BGColor
		{
			get
			{
				return FBGColor;
			}
			[param: In]
			set
			{
				SetBGColor(value);
			}
		}

		/// <summary>
		/// Goes through the property setters, so this can raise up to three OnChange calls, one for
		/// each value that differs.
		/// </summary>
		public void InitalizeForRendering(TColor ABGColor, bool AHorizScrollBar, bool AVertScrollBar)
		{
			BGColor = ABGColor;
			HorizScrollBar = AHorizScrollBar;
			VertScrollBar = AVertScrollBar;
		}

		/// <summary>
		/// Synchronized, so reads and writes of the handler lock on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Replaces any handler already stored rather than adding to it.
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Clears the handler only if it is the one being removed; any other handler stays
				// in place.
				if (get_OnChange() == value)
				{
					set_OnChange((TNotifyEvent)null);
				}
			}
		}

		/// <summary>
		/// Recomputed from Style, BorderWidth and NumericWidth on every read; nothing is cached.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public int PixelWidth
		{
			get
			{
				return GetPixelWidth();
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public int NumericWidth
		{
			get
			{
				return FNumericWidth;
			}
			[param: In]
			set
			{
				SetNumericWidth(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TIWContainerBorderWidth BorderWidth
		{
			get
			{
				return FBorderWidth;
			}
			[param: In]
			set
			{
				SetWidth(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TIWContainerBorderStyle Style
		{
			get
			{
				return FStyle;
			}
			[param: In]
			set
			{
				SetStyle(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TColor Color
		{
			get
			{
				return FColor;
			}
			[param: In]
			set
			{
				SetColor(value);
			}
		}

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void TPersistent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}

		/// <summary>
		/// Copies every setting into another TIWContainerBorderOptions. Border width is written
		/// straight to the field, so it raises no OnChange on the target, while the other six
		/// values go through their setters. Any other destination is handed to TPersistentHelper.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWContainerBorderOptions)
			{
				((TIWContainerBorderOptions)ADest).Style = Style;
				((TIWContainerBorderOptions)ADest).Color = Color;
				((TIWContainerBorderOptions)ADest).FBorderWidth = BorderWidth;
				((TIWContainerBorderOptions)ADest).NumericWidth = NumericWidth;
				((TIWContainerBorderOptions)ADest).BGColor = BGColor;
				((TIWContainerBorderOptions)ADest).HorizScrollBar = HorizScrollBar;
				((TIWContainerBorderOptions)ADest).VertScrollBar = VertScrollBar;
			}
			else
			{
				TPersistentHelper.AssignTo(this, ADest);
			}
		}

		void TPersistent.AssignTo(MarshalByRefObject ADest)
		{
			AssignTo(ADest);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject TPersistent.GetOwner()
		{
			return GetOwner();
		}

		/// <summary>
		/// Leaves all settings at their field defaults, including both scroll bars off and a null
		/// FControl.
		/// </summary>
		public TIWContainerBorderOptions()
		{
			TPersistentHelper.Create(this);
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one starts with a black border, no background
		/// colour and both scroll bars on.
		/// </summary>
		public TIWContainerBorderOptions(object AControl)
		{
			TPersistentHelper.Create(this);
			FControl = (AControl as TControl);
			FColor = IWColor.Units.IWColor.fromTColor(TColor.clBlack);
			FBGColor = IWColor.Units.IWColor.fromTColor(TColor.clNone);
			FHorizScrollBar = true;
			FVertScrollBar = true;
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the background colour and scroll bar flags
		/// keep their field defaults. The four given values bypass the setters.
		/// </summary>
		public TIWContainerBorderOptions(int ANumericWidth, TIWContainerBorderWidth ABorderWidth, TIWContainerBorderStyle AStyle, TColor AColor)
			: this()
		{
			FNumericWidth = ANumericWidth;
			FBorderWidth = ABorderWidth;
			FStyle = AStyle;
			FColor = AColor;
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// Releases the instance through TObjectHelper; CreateDefaultFrame relies on this to
		/// dispose of its temporary object.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(_TClass))]
		public _TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These class-level queries are static and take the class-reference object as Self instead
		/// of using an instance.
		/// </summary>
		[TMethodAttribute((ushort)4)]
		public static string ClassName(le Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute((ushort)4)]
		public static bool ClassNameIs(le Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute((ushort)4)]
		[return: TAliasTypeAttribute(typeof(_TClass))]
		public static _TClass ClassParent(le Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute((ushort)4)]
		public static Type ClassInfo(le Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute((ushort)4)]
		public static bool InheritsFrom(le Self, _TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute((ushort)4)]
		public static MemberInfo MethodAddress(le Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute((ushort)4)]
		public static string MethodName(le Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
