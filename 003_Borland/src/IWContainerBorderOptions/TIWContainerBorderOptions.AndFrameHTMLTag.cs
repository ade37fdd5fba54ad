/*
 * Holds the border, background and scrollbar settings for a container control and turns them into
 * a wrapping DIV tag whose inline CSS draws the border. Each property setter stores its value and
 * raises the single OnChange handler, but only when the value actually changes. CreateFrame reads
 * the current settings, the page context's browser and, when the control supports the HTML 4.0
 * interface, its Clip flag and HTML size. It returns a TIWFrameHTMLTag that both embeds and
 * contains the content tag. CreateDefaultFrame builds a temporary inset-style options object,
 * renders through CreateFrame and frees the object afterwards. The remaining members forward
 * persistence and class-reference calls to the Borland helper classes.
 */
namespace IWContainerBorderOptions
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using IWContainerBorderOptions.Units;
	using IWContainerBorderOptions;
	using IWColor.Units;
	using IWColor;
	using IWHTMLTag;
	using IWMarkupLanguageTag;
	using IWRenderContext;
	using IWBaseHTMLInterfaces;
	using IWHTML40Interfaces;
	using IWBaseInterfaces.Units;
	using IWTypes;

	[Borland.Delphi.TUnitNameAttribute("IWContainerBorderOptions")]
	public partial class TIWContainerBorderOptions : MarshalByRefObject, Borland.Vcl.IPersistentVirtuals
	{
		/// <summary>
		/// The setters all follow one pattern: compare with the stored field, store the new value
		/// and call DoChange. Assigning the current value again raises no notification.
		/// </summary>
		internal void SetHorizScrollBar([In] bool Value)
		{
			if (Value != FHorizScrollBar)
			{
				FHorizScrollBar = Value;
				DoChange();
			};
		}
		internal void SetStyle([In] TIWContainerBorderStyle Value)
		{
			if (Value != FStyle)
			{
				FStyle = Value;
				DoChange();
			};
		}
		internal void SetVertScrollBar([In] bool Value)
		{
			if (FVertScrollBar != Value)
			{
				FVertScrollBar = Value;
				DoChange();
			};
		}
		/// <summary>
		/// Passes this object as the sender to the one stored handler. When no handler is set,
		/// nothing happens.
		/// </summary>
		internal void DoChange()
		{
			if (FOnChange != null)
			{
				FOnChange(((TIWContainerBorderOptions)(this)));
			};
		}
		internal void SetNumericWidth([In] int Value)
		{
			if (FNumericWidth != Value)
			{
				FNumericWidth = Value;
				DoChange();
			};
		}
		internal void SetBGColor([In] TColor Value)
		{
			if (FBGColor != Value)
			{
				FBGColor = Value;
				DoChange();
			};
		}
		/// <summary>
		/// Converts the style and width settings to a pixel count. None and Hidden give 0 whatever
		/// the width is. Otherwise Thin gives 1, Medium 3 and Thick 5, and Numeric returns
		/// NumericWidth unchanged. For example, Solid with cbwMedium gives 3. Any other width value
		/// throws.
		/// </summary>
		internal int GetPixelWidth()
		{
			int Result;
			switch (Style)
			{
				case TIWContainerBorderStyle.cbsNone:
				case TIWContainerBorderStyle.cbsHidden:
					{
						Result = 0;
						break;
					};
				default:
					{
						switch (BorderWidth)
						{
							case TIWContainerBorderWidth.cbwThin:
								{
									Result = 1;
									break;
								};
							case TIWContainerBorderWidth.cbwMedium:
								{
									Result = 3;
									break;
								};
							case TIWContainerBorderWidth.cbwThick:
								{
									Result = 5;
									break;
								};
							case TIWContainerBorderWidth.cbwNumeric:
								{
									Result = NumericWidth;
									break;
								};
							default:
								{
									throw new System.Exception("Unkown border width.");
								};
						};
						break;
					};
			};
			return Result;
		}
		protected internal void SetColor([In] TColor Value)
		{
			if (FColor != Value)
			{
				FColor = Value;
				DoChange();
			};
		}
		protected internal void SetWidth([In] TIWContainerBorderWidth Value)
		{
			if (FBorderWidth != Value)
			{
				FBorderWidth = Value;
				DoChange();
			};
		}
		/// <summary>
		/// Copies every rendering setting onto another options object. Control and the OnChange
		/// handler are not copied. Any other destination type goes to the persistence helper.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWContainerBorderOptions)
			{
				TIWContainerBorderOptions IWADest;
				IWADest = (TIWContainerBorderOptions)(ADest);
				IWADest.Style = Style;
				IWADest.Color = Color;
				// The width is written straight to the destination's field, so the destination's
				// setter is skipped and no change is raised for the width alone.
				IWADest.FBorderWidth = BorderWidth;
				IWADest.NumericWidth = NumericWidth;
				IWADest.BGColor = BGColor;
				IWADest.HorizScrollBar = HorizScrollBar;
				IWADest.VertScrollBar = VertScrollBar;
			}
			else
			{
				TPersistentHelper.AssignTo(this, ADest);
			};
		}
		/// <summary>
		/// Explicit interface member that forwards to the virtual AssignTo, so overrides also take
		/// effect through the interface.
		/// </summary>
		void Borland.Vcl.IPersistentVirtuals.AssignTo(MarshalByRefObject ADest)
		{
			this.AssignTo(ADest);
		}
		/// <summary>
		/// Class reference for the options type. Its Create overloads map one-to-one to the three
		/// constructors and return the new instance as object.
		/// </summary>
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class TIWContainerBorderOptionsClass : Borland.Delphi.TClassReference
		{
			public TIWContainerBorderOptionsClass()
			{
				FInstanceTypeHandle = typeof(TIWContainerBorderOptions).TypeHandle;
			}
			/// <summary>
			/// Shared instance of the class reference. It is passed as Self to the static
			/// class-level methods below.
			/// </summary>
			public static TIWContainerBorderOptionsClass Instance = new TIWContainerBorderOptions.TIWContainerBorderOptionsClass();
			public virtual object Create(object AControl)
			{
				object Result;
				Result = new TIWContainerBorderOptions(AControl);
				return Result;
			}
			public virtual object Create(int ANumericWidth, TIWContainerBorderWidth ABorderWidth, TIWContainerBorderStyle AStyle, TColor AColor)
			{
				object Result;
				Result = new TIWContainerBorderOptions(ANumericWidth, ABorderWidth, AStyle, AColor);
				return Result;
			}
			public virtual object Create()
			{
				object Result;
				Result = new TIWContainerBorderOptions();
				return Result;
			}
		};
		/// <summary>
		/// Sets defaults of a black border, no background colour and both scrollbars enabled. The
		/// control is cast with 'as', so an argument that is not a TControl leaves Control null.
		/// </summary>
		public TIWContainerBorderOptions(object AControl)
		{
			TPersistentHelper.Create(this);
			FControl = AControl as TControl;
			FColor = IWColor.fromTColor(Graphics.clBlack);
			FBGColor = IWColor.fromTColor(Graphics.clNone);
			FHorizScrollBar = true;
			FVertScrollBar = true;
		}
		/// <summary>
		/// Chains to the parameterless constructor, not the control one. The background colour and
		/// both scrollbar flags therefore keep their field defaults, which leaves both scrollbars
		/// off.
		/// </summary>
		public TIWContainerBorderOptions(int ANumericWidth, TIWContainerBorderWidth ABorderWidth, TIWContainerBorderStyle AStyle, TColor AColor)
			: this()
		{
			FNumericWidth = ANumericWidth;
			FBorderWidth = ABorderWidth;
			FStyle = AStyle;
			FColor = AColor;
		}
		/// <summary>
		/// Renders AContent inside a frame with fixed defaults: an inset border, the numeric
		/// frame-width constant, no border or background colour and both scrollbars on.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static TIWHTMLTag CreateDefaultFrame(TIWContainerBorderOptionsClass Self, [In] TIWHTMLTag AContent, TIWPageContext40 APageContext, IIWBaseHTMLControl AControl)
		{
			TIWHTMLTag Result;
			TIWContainerBorderOptions BO;
			BO = new TIWContainerBorderOptions();
			try
			{
				BO.FStyle = TIWContainerBorderStyle.cbsInset;
				BO.FBorderWidth = TIWContainerBorderWidth.cbwNumeric;
				// The fields are set directly instead of through the properties, so the temporary
				// object raises no change events.
				BO.FNumericWidth = IWContainerBorderOptions.USE_FRAME_WIDTH;
				BO.FColor = IWColor.fromTColor(Graphics.clNone);
				BO.FBGColor = IWColor.fromTColor(Graphics.clNone);
				BO.FHorizScrollBar = true;
				BO.FVertScrollBar = true;
				bool DoFrameClip;
				DoFrameClip = false;
				// For HTML 4.0 controls, the control's Clip flag is saved and temporarily replaced
				// by its UseFrame flag. CreateFrame reads Clip twice, once for overflow and once
				// for the clip rectangle.
				if (IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IIWHTML40Control).TypeHandle))
				{
					IIWHTML40Control AHTML40Control;
					AHTML40Control = (IIWHTML40Control)(AControl);
					DoFrameClip = AHTML40Control.Clip;
					AHTML40Control.Clip = AHTML40Control.UseFrame;
				};
				Result = BO.CreateFrame(AContent, APageContext, AControl);
				if (IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IIWHTML40Control).TypeHandle))
				{
					IIWHTML40Control AHTML40Control;
					AHTML40Control = (IIWHTML40Control)(AControl);
					// Puts back the Clip value that was saved before rendering.
					AHTML40Control.Clip = DoFrameClip;
				};
			}
			finally
			{
				// The temporary options object is freed even if rendering throws. The returned
				// frame does not reference it.
				BO.Free();
			};
			return Result;
		}
		/// <summary>
		/// Builds the wrapping DIV. The local string named Style hides the Style property, which is
		/// why the border-style switch below reads this.Style.
		/// </summary>
		public TIWHTMLTag CreateFrame([In] TIWHTMLTag AContent, TIWPageContext40 APageContext, IIWBaseHTMLControl AControl)
		{
			TIWHTMLTag Result;
			// A content tag with an empty tag name is left untouched. Otherwise its style
			// parameter is set to the control's web font as a style string for the current
			// browser.
			if (AContent != null && !string.IsNullOrEmpty(AContent.Tag))
			{
				string AFont;
				AFont = AControl.WebFont.FontToStringStyle(APageContext.WebApplication.Browser, null);
				AContent.Params["style"] = AFont;
			};
			string Style;
			Style = "";
			TIWFrameHTMLTag Frame;
			// The frame keeps a reference to the content through FEmbededTag and also receives it
			// as a child through Contents.
			Frame = new TIWFrameHTMLTag("DIV", null, default(TIWMarkupLanguageTag.xq));
			try
			{
				((TIWFrameHTMLTag)(Frame)).FEmbededTag = AContent;
				// A border colour of clNone writes no border-color rule, so the browser's default
				// colour is used.
				if (IWColor.toTColor(Color) != Graphics.clNone)
				{
					Style = Style + "border-color:" + IWColor.ColorToRGBString(Color) + ";";
				};
				Style = Style + "border-style:";
				switch (this.Style)
				{
					case TIWContainerBorderStyle.cbsNone:
						{
							Style = Style + "none;";
							break;
						};
					case TIWContainerBorderStyle.cbsHidden:
						{
							Style = Style + "hidden;";
							break;
						};
					case TIWContainerBorderStyle.cbsDotted:
						{
							Style = Style + "dotted;";
							break;
						};
					case TIWContainerBorderStyle.cbsDashed:
						{
							Style = Style + "dashed;";
							break;
						};
					case TIWContainerBorderStyle.cbsSolid:
						{
							Style = Style + "solid;";
							break;
						};
					case TIWContainerBorderStyle.cbsDouble:
						{
							Style = Style + "double;";
							break;
						};
					case TIWContainerBorderStyle.cbsGroove:
						{
							Style = Style + "groove;";
							break;
						};
					case TIWContainerBorderStyle.cbsRidge:
						{
							Style = Style + "ridge;";
							break;
						};
					case TIWContainerBorderStyle.cbsInset:
						{
							Style = Style + "inset;";
							break;
						};
					case TIWContainerBorderStyle.cbsOutset:
						{
							Style = Style + "outset;";
							break;
						};
				};
				Style = Style + "border-width:";
				// The CSS width comes from the stored width kind. Numeric emits the NumericWidth
				// integer.
				switch (FBorderWidth)
				{
					case TIWContainerBorderWidth.cbwThin:
						{
							Style = Style + "thin;";
							break;
						};
					case TIWContainerBorderWidth.cbwMedium:
						{
							Style = Style + "medium;";
							break;
						};
					case TIWContainerBorderWidth.cbwThick:
						{
							Style = Style + "thick;";
							break;
						};
					case TIWContainerBorderWidth.cbwNumeric:
						{
							Style = Style + SysUtils.IntToStr(FNumericWidth) + ";";
							break;
						};
				};
				int AHTMLWidth;
				// The factor 2 covers the border on both sides. For example, Thick gives 5 * 2 =
				// 10. The checked context throws on overflow for a very large NumericWidth.
				AHTMLWidth = checked(PixelWidth * 2);
				bool AClip;
				// Controls that do not support the HTML 4.0 interface are always treated as
				// clipped, so they always get overflow rules.
				AClip = true;
				if (IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IIWHTML40Control).TypeHandle))
				{
					IIWHTML40Control AHTML40Control;
					AHTML40Control = (IIWHTML40Control)(AControl);
					AClip = AHTML40Control.Clip;
				};
				if (AClip)
				{
					// These browsers get a single overflow rule: auto if either scrollbar is
					// wanted, otherwise hidden. The flags cannot be set per axis for them.
					switch (APageContext.Browser)
					{
						case TIWBrowser.brIE:
						case TIWBrowser.brOpera:
						case TIWBrowser.brNetscape6:
						case TIWBrowser.brNetscape7:
							{
								if (FHorizScrollBar || FVertScrollBar)
								{
									Style = Style + "overflow:auto;";
								}
								else
								{
									Style = Style + "overflow:hidden;";
								};
								break;
							};
						// Every other browser gets separate overflow-x and overflow-y rules, one
						// for each scrollbar flag.
						default:
							{
								if (FHorizScrollBar)
								{
									Style = Style + "overflow-x:auto;";
								}
								else
								{
									Style = Style + "overflow-x:hidden;";
								};
								if (FVertScrollBar)
								{
									Style = Style + "overflow-y:auto;";
								}
								else
								{
									Style = Style + "overflow-y:hidden;";
								};
								break;
							};
					};
				};
				if (IWColor.toTColor(FBGColor) != Graphics.clNone)
				{
					Style = Style + "background-color:" + IWColor.ColorToRGBString(FBGColor) + ";";
				};
				Style = Style + "padding:0;";
				// For IE and Opera the border allowance is dropped, so the clip rectangle uses
				// only the control's own HTML size.
				switch (APageContext.Browser)
				{
					case TIWBrowser.brIE:
					case TIWBrowser.brOpera:
						{
							AHTMLWidth = 0;
							break;
						};
				};
				if (IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IIWHTML40Control).TypeHandle))
				{
					IIWHTML40Control AHTML40Control;
					AHTML40Control = (IIWHTML40Control)(AControl);
					if (AHTML40Control.Clip)
					{
						// Example: on a browser other than IE or Opera, a Thick border with
						// HTMLWidth 200 and HTMLHeight 100 gives clip:rect(0px,210px,110px,0px);.
						Style = Style + "clip:rect(0px," + SysUtils.IntToStr(AHTML40Control.HTMLWidth + AHTMLWidth) + "px," + SysUtils.IntToStr(AHTML40Control.HTMLHeight + AHTMLWidth) + "px," + "0px);";
					};
				};
				Frame.AddStringParam("style", Style);
				Frame.Contents.AddTagAsObject(AContent, false);
			}
			catch
			{
				// If building the frame fails, the partly built frame is freed and the exception
				// is rethrown. The content tag passed in is not freed here.
				object FrameObject;
				FrameObject = Frame;
				SysUtils.FreeAndNil(ref FrameObject);
				Frame = FrameObject as TIWFrameHTMLTag;
				throw;
			};
			Result = Frame;
			return Result;
		}
		/// <summary>
		/// Stored with a plain assignment, so it raises no change notification.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TControl Control
		{
			get
			{
				Borland.Vcl.TControl Result;
				Result = FControl;
				return Result;
			}
			set
			{
				FControl = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool HorizScrollBar
		{
			get
			{
				bool Result;
				Result = FHorizScrollBar;
				return Result;
			}
			[param: In]
			set
			{
				SetHorizScrollBar(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool VertScrollBar
		{
			get
			{
				bool Result;
				Result = FVertScrollBar;
				return Result;
			}
			[param: In]
			set
			{
				SetVertScrollBar(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TColor BGColor
		{
			get
			{
				TColor Result;
				Result = FBGColor;
				return Result;
			}
			[param: In]
			set
			{
				SetBGColor(value);
			}
		}
		/// <summary>
		/// Each assignment goes through its property setter, so this can raise OnChange up to three
		/// times, once for each value that differs.
		/// </summary>
		public void InitalizeForRendering(TColor ABGColor, bool AHorizScrollBar, bool AVertScrollBar)
		{
			BGColor = ABGColor;
			HorizScrollBar = AHorizScrollBar;
			VertScrollBar = AVertScrollBar;
		}
		/// <summary>
		/// Holds a single handler, not a multicast list. Adding replaces any existing handler, and
		/// removing clears it only when the given handler is the stored one.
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
				if (FOnChange == value)
				{
					set_OnChange(null);
				};
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			TNotifyEvent Result;
			Result = FOnChange;
			return Result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		/// <summary>
		/// Read-only and computed on each read from Style, BorderWidth and NumericWidth by
		/// GetPixelWidth.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int PixelWidth
		{
			get
			{
				int Result;
				Result = GetPixelWidth();
				return Result;
			}
		}
		[System.ComponentModel.Browsable(true)]
		public int NumericWidth
		{
			get
			{
				int Result;
				Result = FNumericWidth;
				return Result;
			}
			[param: In]
			set
			{
				SetNumericWidth(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TIWContainerBorderWidth BorderWidth
		{
			get
			{
				TIWContainerBorderWidth Result;
				Result = FBorderWidth;
				return Result;
			}
			[param: In]
			set
			{
				SetWidth(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TIWContainerBorderStyle Style
		{
			get
			{
				TIWContainerBorderStyle Result;
				Result = FStyle;
				return Result;
			}
			[param: In]
			set
			{
				SetStyle(value);
			}
		}
		[System.ComponentModel.Browsable(true)]
		public TColor Color
		{
			get
			{
				TColor Result;
				Result = FColor;
				return Result;
			}
			[param: In]
			set
			{
				SetColor(value);
			}
		}
		/// <summary>
		/// DefineProperties, GetOwner, Assign, GetNamePath and GetRootDesigner delegate to
		/// TPersistentHelper, which supplies persistence behaviour for this MarshalByRefObject
		/// descendant.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		void Borland.Vcl.IPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject Result;
			Result = TPersistentHelper.GetOwner(this);
			return Result;
		}
		MarshalByRefObject Borland.Vcl.IPersistentVirtuals.GetOwner()
		{
			MarshalByRefObject Result;
			Result = this.GetOwner();
			return Result;
		}
		/// <summary>
		/// Only registers the object with the persistence helper. All settings keep their field
		/// defaults.
		/// </summary>
		public TIWContainerBorderOptions()
			: base()
		{
			TPersistentHelper.Create(this);
		}
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		public virtual string GetNamePath()
		{
			string Result;
			Result = TPersistentHelper.GetNamePath(this);
			return Result;
		}
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			Borland.Vcl.IDesignerNotify Result;
			Result = TPersistentHelper.GetRootDesigner(this);
			return Result;
		}
		/// <summary>
		/// Releases the object through TObjectHelper. CreateDefaultFrame relies on this to discard
		/// its temporary options.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: Borland.Delphi.TAliasTypeAttribute(new System.Type[] { typeof(Borland.Delphi.TClassReference)})]
		public Borland.Delphi.TClassReference ClassType()
		{
			Borland.Delphi.TClassReference Result;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		/// <summary>
		/// These static class methods take the class reference as Self, cast it to TClassReference
		/// and forward to TObjectHelper.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TIWContainerBorderOptionsClass Self)
		{
			string Result;
			Result = TObjectHelper.ClassName((Borland.Delphi.TClassReference)(Self));
			return Result;
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TIWContainerBorderOptionsClass Self, [In] string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference)(Self), Name);
			return Result;
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(new System.Type[] { typeof(Borland.Delphi.TClassReference)})]
		public static Borland.Delphi.TClassReference ClassParent(TIWContainerBorderOptionsClass Self)
		{
			Borland.Delphi.TClassReference Result;
			Result = TObjectHelper.ClassParent((Borland.Delphi.TClassReference)(Self));
			return Result;
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TIWContainerBorderOptionsClass Self)
		{
			System.Type Result;
			Result = TObjectHelper.ClassInfo((Borland.Delphi.TClassReference)(Self));
			return Result;
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TIWContainerBorderOptionsClass Self, Borland.Delphi.TClassReference AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference)(Self), AClass);
			return Result;
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TIWContainerBorderOptionsClass Self, [In] string AName)
		{
			MemberInfo Result;
			Result = TObjectHelper.MethodAddress((Borland.Delphi.TClassReference)(Self), AName);
			return Result;
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TIWContainerBorderOptionsClass Self, MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName((Borland.Delphi.TClassReference)(Self), ACode);
			return Result;
		}
		public object FieldAddress([In] string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TIWContainerBorderOptions()
		{
		}
	}
	[Borland.Delphi.TUnitNameAttribute("IWContainerBorderOptions")]
	public partial class TIWFrameHTMLTag : TIWHTMLTag
	{
		/// <summary>
		/// Class reference for the frame tag. Its factory methods map to the three frame-tag
		/// constructors and return the new tag as object.
		/// </summary>
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class TIWFrameHTMLTagClass : TIWHTMLTag.jz
		{
			public TIWFrameHTMLTagClass()
			{
				FInstanceTypeHandle = typeof(TIWFrameHTMLTag).TypeHandle;
				FClassParent = TIWHTMLTag.jz.atc;
			}
			public static TIWFrameHTMLTagClass Instance = new TIWFrameHTMLTag.TIWFrameHTMLTagClass();
			public virtual object CreateHTMLTag([In] string ATag, [In][System.Runtime.InteropServices.DefaultParameterValue(TIWCloseTag.cbTrue)] TIWCloseTag AClosingTag, [In][System.Runtime.InteropServices.DefaultParameterValue(null)] TIWMarkupLanguageElement AParentElement, [In][System.Runtime.InteropServices.DefaultParameterValue(default(TIWHTMLTag.xr))] TIWHTMLTag.xr AParams)
			{
				object Result;
				Result = new TIWFrameHTMLTag(ATag, AClosingTag, AParentElement, AParams);
				return Result;
			}
			public override object __n1d7dfa90ecd375227e888a14([In] string ATag, [In][System.Runtime.InteropServices.DefaultParameterValue(null)] TIWMarkupLanguageElement AParentElement, [In][System.Runtime.InteropServices.DefaultParameterValue(default(TIWMarkupLanguageTag.xq))] TIWMarkupLanguageTag.xq AParams)
			{
				object Result;
				Result = new TIWFrameHTMLTag(ATag, AParentElement, AParams);
				return Result;
			}
			public override object Create(TIWMarkupLanguageElement AParentElement)
			{
				object Result;
				Result = new TIWFrameHTMLTag(AParentElement);
				return Result;
			}
		};
		/// <summary>
		/// Read-only view of the content tag that CreateFrame stored when it built this frame.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TIWHTMLTag EmbededTag
		{
			get
			{
				TIWHTMLTag Result;
				Result = FEmbededTag;
				return Result;
			}
		}
		/// <summary>
		/// The three constructors only pass their arguments on to the matching TIWHTMLTag
		/// constructors.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHTMLTag")]
		public TIWFrameHTMLTag([In] string ATag, [In][System.Runtime.InteropServices.DefaultParameterValue(TIWCloseTag.cbTrue)] TIWCloseTag AClosingTag, [In][System.Runtime.InteropServices.DefaultParameterValue(null)] TIWMarkupLanguageElement AParentElement, [In][System.Runtime.InteropServices.DefaultParameterValue(default(TIWHTMLTag.xr))] TIWHTMLTag.xr AParams)
			: base(ATag, AClosingTag, AParentElement, AParams)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateTag")]
		public TIWFrameHTMLTag([In] string ATag, [In][System.Runtime.InteropServices.DefaultParameterValue(null)] TIWMarkupLanguageElement AParentElement, [In][System.Runtime.InteropServices.DefaultParameterValue(default(TIWMarkupLanguageTag.xq))] TIWMarkupLanguageTag.xq AParams)
			: base(ATag, AParentElement, AParams)
		{
		}
		public TIWFrameHTMLTag(TIWMarkupLanguageElement AParentElement)
			: base(AParentElement)
		{
		}
		static TIWFrameHTMLTag()
		{
		}
	}
}
