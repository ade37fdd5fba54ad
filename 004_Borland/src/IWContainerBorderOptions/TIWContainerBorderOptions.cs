/*
 * Describes a container's border, background colour and scroll behaviour, and turns these settings
 * into a wrapping DIV tag for HTML output. Each property setter stores a new value and calls
 * DoChange only when the value differs, and DoChange raises the single OnChange handler.
 * CreateFrame reads the current settings, the page context's browser and, when the control
 * supports IIWHTML40Control, its clip flag and HTML size. From these it builds one CSS style
 * string on a TIWFrameHTMLTag that embeds the given content. CreateDefaultFrame runs CreateFrame
 * with a temporary inset-style instance and briefly sets the control's Clip flag to its UseFrame
 * value. The remaining members pass persistence and class-reference calls to the Borland helpers,
 * and MetaClass offers factory methods that match the constructors.
 */
using IWColor.Units;
using IWContainerBorderOptions.Units;
using IWHTML40Interfaces;
using IWHTMLTag;
using IWRenderContext;
using IWTypes;

namespace IWContainerBorderOptions
{
	[Borland.Delphi.TUnitName("IWContainerBorderOptions")]
	public partial class TIWContainerBorderOptions : System.MarshalByRefObject,
		Borland.Vcl.IVisualPersistentVirtuals
	{
		/// <summary>
		/// Owning control as passed to the one-argument constructor; it stays null when that
		/// argument is not a TControl.
		/// </summary>
		internal Borland.Vcl.TControl FControl;
		/// <summary>
		/// Pixel width that only takes effect when FBorderWidth is cbwNumeric, both in
		/// GetPixelWidth and in the BORDER-WIDTH text.
		/// </summary>
		internal int FNumericWidth;
		internal TIWContainerBorderWidth FBorderWidth;
		internal TIWContainerBorderStyle FStyle;
		internal Borland.Vcl.TColor FColor;
		internal Borland.Vcl.TColor FBGColor;
		internal bool FHorizScrollBar;
		internal bool FVertScrollBar;
		/// <summary>
		/// Holds at most one handler, because the event's add accessor replaces it rather than
		/// combining delegates.
		/// </summary>
		internal Borland.Vcl.TNotifyEvent FOnChange;
		
		/// <summary>
		/// Like every setter here, it compares before assigning, so assigning the current value
		/// again raises no OnChange.
		/// </summary>
		internal void SetHorizScrollBar([System.Runtime.InteropServices.In]  bool Value)
		{
			if (Value != FHorizScrollBar)
			{
				FHorizScrollBar = Value;
				DoChange();
			}
		}
		
		internal void SetStyle([System.Runtime.InteropServices.In]  TIWContainerBorderStyle Value)
		{
			if (Value != FStyle)
			{
				FStyle = Value;
				DoChange();
			}
		}
		
		internal void SetVertScrollBar([System.Runtime.InteropServices.In]  bool Value)
		{
			if (FVertScrollBar != Value)
			{
				FVertScrollBar = Value;
				DoChange();
			}
		}
		
		/// <summary>
		/// Central notification point; it does nothing while no handler is attached.
		/// </summary>
		internal void DoChange()
		{
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}
		
		internal void SetNumericWidth([System.Runtime.InteropServices.In]  int Value)
		{
			if (FNumericWidth != Value)
			{
				FNumericWidth = Value;
				DoChange();
			}
		}
		
		internal void SetBGColor([System.Runtime.InteropServices.In]  Borland.Vcl.TColor Value)
		{
			if (FBGColor != Value)
			{
				FBGColor = Value;
				DoChange();
			}
		}
		
		/// <summary>
		/// Gives the border's width in pixels, which CreateFrame uses to enlarge the clip
		/// rectangle. Any style ordered before cbsDotted in the enumeration draws nothing and
		/// counts as 0 whatever the width setting. For example, a solid style with cbwMedium gives
		/// 3, and cbwNumeric with NumericWidth 4 gives 4.
		/// </summary>
		internal int GetPixelWidth()
		{
			int RESULT;
			
			TIWContainerBorderStyle s = FStyle;
			
			if (s < TIWContainerBorderStyle.cbsDotted)
			{
				RESULT = 0;
			}
			else
			{
				switch (BorderWidth)
				{
					case TIWContainerBorderWidth.cbwThin:
						RESULT = 1;
						break;
					
					case TIWContainerBorderWidth.cbwMedium:
						RESULT = 3;
						break;
					
					case TIWContainerBorderWidth.cbwThick:
						RESULT = 5;
						break;
					
					case TIWContainerBorderWidth.cbwNumeric:
						RESULT = NumericWidth;
						break;
					
					default:
						// A width value outside the four named cases stops rendering with a
						// general exception.
						throw new System.Exception("Unkown border width.");
				}
				
			}
			
			return RESULT;
		}
		
		protected internal void SetColor([System.Runtime.InteropServices.In]  Borland.Vcl.TColor Value)
		{
			if (FColor != Value)
			{
				FColor = Value;
				DoChange();
			}
		}
		
		protected internal void SetWidth([System.Runtime.InteropServices.In]  TIWContainerBorderWidth Value)
		{
			if (FBorderWidth != Value)
			{
				FBorderWidth = Value;
				DoChange();
			}
		}
		/// <summary>
		/// Values other than the border width go through Dest's property setters, so each one that
		/// differs fires Dest's OnChange. The border width is written to Dest's field directly. A
		/// destination of any other type is handed to the standard persistent helper.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject ADest)
		{
			if (ADest is TIWContainerBorderOptions)
			{
				TIWContainerBorderOptions Dest = (TIWContainerBorderOptions) ADest;
				
				Dest.Style = Style;
				Dest.Color = Color;
				Dest.FBorderWidth = BorderWidth;
				Dest.NumericWidth = NumericWidth;
				Dest.BGColor = BGColor;
				Dest.HorizScrollBar = HorizScrollBar;
				Dest.VertScrollBar = VertScrollBar;
			}
			else
			{
				Borland.Vcl.TPersistentHelper.AssignTo(this, ADest);
			}
		}
		
		void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(System.MarshalByRefObject ADest)
		{
			this.AssignTo((System.MarshalByRefObject) ADest);
		}
		
		/// <summary>
		/// Starts with a black border, no background colour and both scroll bars on. Style, width
		/// and numeric width keep their default field values.
		/// </summary>
		public TIWContainerBorderOptions(object AControl)
		{
			Borland.Vcl.TPersistentHelper.Create(this);
			FControl = AControl as Borland.Vcl.TControl;
			FColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clBlack);
			FBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone);
			FHorizScrollBar = true;
			FVertScrollBar = true;
		}
		
		/// <summary>
		/// Chains to the parameterless constructor, so both scroll-bar flags and the background
		/// colour keep their default field values instead of the values the one-argument
		/// constructor sets.
		/// </summary>
		public TIWContainerBorderOptions(int ANumericWidth, TIWContainerBorderWidth ABorderWidth, TIWContainerBorderStyle AStyle, Borland.Vcl.TColor AColor) : this()
		{
			FNumericWidth = ANumericWidth;
			FBorderWidth = ABorderWidth;
			FStyle = AStyle;
			FColor = AColor;
		}
		
		/// <summary>
		/// Builds a frame with fixed defaults: an inset border, a numeric width taken from the unit
		/// constant, no border or background colour, and both scroll bars on. The fields are
		/// assigned directly, so no OnChange is raised on the temporary instance.
		/// </summary>
		[Borland.Delphi.TMethod(4u)]
		public static IWHTMLTag.TIWHTMLTag CreateDefaultFrame(MetaClass Self, [System.Runtime.InteropServices.In]  IWHTMLTag.TIWHTMLTag AContent, TIWPageContext40 APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
		{
			IWHTMLTag.TIWHTMLTag RESULT;
			
			TIWContainerBorderOptions LBorder = new TIWContainerBorderOptions();
			
			try
			{
				LBorder.FStyle = TIWContainerBorderStyle.cbsInset;
				LBorder.FBorderWidth = TIWContainerBorderWidth.cbwNumeric;
				LBorder.FNumericWidth = IWContainerBorderOptions.Units.IWContainerBorderOptions.USE_FRAME_WIDTH;
				LBorder.FColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone);
				LBorder.FBGColor = IWColor.Units.IWColor.fromTColor(Borland.Vcl.TColor.clNone);
				LBorder.FHorizScrollBar = true;
				LBorder.FVertScrollBar = true;
				
				bool LClip = false;
				
				// While the frame is built, the control's Clip flag is set to its UseFrame value,
				// so CreateFrame's overflow and clip rules follow whether the control is framed.
				// The original flag is saved so it can be put back afterwards.
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
				{
					IIWHTML40Control LControl = (IIWHTML40Control) AControl;
					LClip = LControl.Clip;
					LControl.Clip = LControl.UseFrame;
				}
				
				RESULT = LBorder.CreateFrame(AContent, APageContext, AControl);
				
				// Puts back the Clip value saved above once the frame tag exists.
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
				{
					IIWHTML40Control LControl = (IIWHTML40Control) AControl;
					LControl.Clip = LClip;
				}
			}
			finally
			{
				// The temporary options object is freed whether CreateFrame succeeds or throws.
				// The returned tag does not refer to it.
				LBorder.Free();
			}
			
			
			
			return RESULT;
		}
		
		/// <summary>
		/// Wraps AContent in a DIV whose style string is built in this order: border colour, style
		/// and width, then overflow, background colour, relative position and an optional clip
		/// rectangle. On any exception the partly built DIV is freed and the exception is thrown
		/// again.
		/// </summary>
		public IWHTMLTag.TIWHTMLTag CreateFrame([System.Runtime.InteropServices.In]  IWHTMLTag.TIWHTMLTag AContent, TIWPageContext40 APageContext, IWBaseHTMLInterfaces.IIWBaseHTMLControl AControl)
		{
			bool LClip = false;
			int LFixupCloseOffset = 0;
			string LStyle = "";
			
			// Content with a tag name gets the control's font as its style parameter, which
			// replaces any style it already had. A null or nameless content is left as it is.
			if (AContent != null && Borland.Delphi.Units.System.CompStr(AContent.Tag, "") != 0)
			{
				LStyle = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(AControl).WebFont.FontToStringStyle(APageContext.WebApplication.Browser, null);
				AContent.Params[string.Intern("style")] = LStyle;
			}
			
			// Clears the font text so the DIV's own style string starts empty.
			LStyle = "";
			
			IWHTMLTag.TIWHTMLTag RESULT2 = new TIWFrameHTMLTag(string.Intern("DIV"), null, 0);
			
			try
			{
				((TIWFrameHTMLTag) RESULT2).FEmbededTag = AContent;
				
				// A colour of clNone leaves out BORDER-COLOR, so the browser's default border
				// colour applies.
				if (IWColor.Units.IWColor.toTColor(this.Color) != Borland.Vcl.TColor.clNone)
				{
					LStyle += string.Intern("BORDER-COLOR: ") + IWColor.Units.IWColor.ColorToRGBString(this.Color) + string.Intern("; ");
				}
				
				LStyle += string.Intern("BORDER-STYLE: ");
				TIWContainerBorderStyle Stmp1 = this.Style;
				
				switch (Stmp1)
				{
					case TIWContainerBorderStyle.cbsNone:
						LStyle += string.Intern("none");
						break;
					
					case TIWContainerBorderStyle.cbsHidden:
						LStyle += string.Intern("hidden");
						break;
					
					case TIWContainerBorderStyle.cbsDotted:
						LStyle += string.Intern("dotted");
						break;
					
					case TIWContainerBorderStyle.cbsDashed:
						LStyle += string.Intern("dashed");
						break;
					
					case TIWContainerBorderStyle.cbsSolid:
						LStyle += string.Intern("solid");
						break;
					
					case TIWContainerBorderStyle.cbsDouble:
						LStyle += string.Intern("double");
						break;
					
					case TIWContainerBorderStyle.cbsGroove:
						LStyle += string.Intern("groove");
						break;
					
					case TIWContainerBorderStyle.cbsRidge:
						LStyle += string.Intern("ridge");
						break;
					
					case TIWContainerBorderStyle.cbsInset:
						LStyle += string.Intern("inset");
						break;
					
					case TIWContainerBorderStyle.cbsOutset:
						LStyle += string.Intern("outset");
						break;
				}
				
				LStyle += string.Intern("; BORDER-WIDTH: ");
				
				TIWContainerBorderWidth Stmp2 = this.FBorderWidth;
				
				switch (Stmp2)
				{
					case TIWContainerBorderWidth.cbwThin:
						LStyle += string.Intern("thin");
						break;
					
					case TIWContainerBorderWidth.cbwMedium:
						LStyle += string.Intern("medium");
						break;
					
					case TIWContainerBorderWidth.cbwThick:
						LStyle += string.Intern("thick");
						break;
					
					case TIWContainerBorderWidth.cbwNumeric:
						LStyle += Borland.Vcl.Units.SysUtils.IntToStr(this.FNumericWidth) + string.Intern("px");
						break;
				}
				
				LStyle += string.Intern("; ");
				
				// The clip rectangle is widened by the border on both sides. For example, a solid
				// border of cbwThick gives 5 * 2 = 10 extra pixels. The checked multiplication
				// throws OverflowException for an extreme numeric width.
				LFixupCloseOffset = checked(PixelWidth * 2);
				
				// A control that does not support IIWHTML40Control is always treated as clipped,
				// so it always gets overflow rules.
				LClip = true;
				
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
				{
					IIWHTML40Control LControl = (IIWHTML40Control) AControl;
					LClip = LControl.Clip;
				}
				
				if (LClip)
				{
					switch (APageContext.Browser)
					{
						// These browsers get a single overflow property. It scrolls when either
						// scroll bar is enabled and hides the content only when both are off.
						case TIWBrowser.brNetscape4:
						case TIWBrowser.brNetscape6:
						case TIWBrowser.brUnknown:
							if (HorizScrollBar || VertScrollBar)
							{
								LStyle += string.Intern("overflow: auto; ");
							}
							else
							{
								LStyle += string.Intern("overflow: hidden; ");
							}
							
							break;
						
						// All other browsers get separate overflow-x and overflow-y values, one
						// for each scroll-bar flag.
						default:
							if (HorizScrollBar)
							{
								LStyle += string.Intern("overflow-x: auto; ");
							}
							else
							{
								LStyle += string.Intern("overflow-x: hidden; ");
							}
							
							if (VertScrollBar)
							{
								LStyle += string.Intern("overflow-y: auto; ");
							}
							else
							{
								LStyle += string.Intern("overflow-y: hidden; ");
							}
							
							break;
					}
				}
				
				// The background colour is added only when it is not clNone. Otherwise the frame
				// stays transparent.
				if (IWColor.Units.IWColor.toTColor(BGColor) != Borland.Vcl.TColor.clNone)
				{
					LStyle += string.Intern("background-color: ") + IWColor.Units.IWColor.ColorToRGBString(this.FBGColor) + string.Intern("; ");
				}
				
				LStyle += string.Intern("position: relative");
				
				// Opera and IE get no border allowance in the clip rectangle, so the rectangle is
				// exactly the control's HTML size.
				if (APageContext.Browser == TIWBrowser.brOpera || APageContext.Browser == TIWBrowser.brIE)
				{
					LFixupCloseOffset = 0;
				}
				
				if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(AControl.InterfaceInstance(), typeof(IWHTML40Interfaces.IIWHTML40Control).TypeHandle))
				{
					IIWHTML40Control LControl = (IIWHTML40Control) AControl;
					
					if (LControl.Clip)
					{
						// Emits a CSS rect in top, right, bottom, left order. For example,
						// HTMLWidth 200, HTMLHeight 100 and an offset of 6 give "clip: rect(0px
						// 206px 106px 0px)".
						LStyle += string.Intern("; clip: rect(0px ") + Borland.Vcl.Units.SysUtils.IntToStr(checked(LControl.HTMLWidth + LFixupCloseOffset)) + string.Intern("px ") + Borland.Vcl.Units.SysUtils.IntToStr(checked(LControl.HTMLHeight + LFixupCloseOffset)) + string.Intern("px 0px)");
					}
				}
				
				((TIWFrameHTMLTag) RESULT2).AddStringParam(string.Intern("style"), LStyle);
				((TIWFrameHTMLTag) RESULT2).Contents.AddTagAsObject(AContent, false);
			}
			catch (System.Exception exception)
			{
				// Non-Exception objects thrown by other runtimes arrive wrapped. They are
				// unwrapped so ExceptObject holds the actual thrown object.
				object localException = exception is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) exception).WrappedException : exception;
				
				Borland.Delphi.Units.System.ExceptObject = localException;
				
				{
					// FreeAndNil takes an object by reference, so the tag passes through a
					// temporary object variable and the result is cast back.
					object tempObj = RESULT2;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempObj);
					RESULT2 = tempObj as IWHTMLTag.TIWHTMLTag;
				}
				
				throw;
			}
			
			
			
			return RESULT2;
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TControl Control
		{
			get
			{
				Borland.Vcl.TControl RESULT;
				
				RESULT = this.FControl;
				
				return RESULT;
			}
			set
			{
				this.FControl = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool HorizScrollBar
		{
			get
			{
				bool RESULT;
				
				RESULT = this.FHorizScrollBar;
				
				return RESULT;
			}
			// Setting goes through SetHorizScrollBar, so OnChange fires only on a real change.
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetHorizScrollBar(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool VertScrollBar
		{
			get
			{
				bool RESULT;
				
				RESULT = this.FVertScrollBar;
				
				return RESULT;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetVertScrollBar(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TColor BGColor
		{
			get
			{
				Borland.Vcl.TColor RESULT;
				
				RESULT = this.FBGColor;
				
				return RESULT;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetBGColor(value);
			}
		}
		
		/// <summary>
		/// Each assignment goes through its property setter, so a single call can raise OnChange up
		/// to three times, once for each value that differs.
		/// </summary>
		public void InitalizeForRendering(Borland.Vcl.TColor ABGColor, bool AHorizScrollBar, bool AVertScrollBar)
		{
			BGColor = ABGColor;
			HorizScrollBar = AHorizScrollBar;
			VertScrollBar = AVertScrollBar;
		}
		
		/// <summary>
		/// Synchronized accessors lock the instance while the single handler is read or replaced.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChange()
		{
			Borland.Vcl.TNotifyEvent RESULT;
			
			RESULT = FOnChange;
			
			return RESULT;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			FOnChange = Value;
		}
		
		[System.ComponentModel.Browsable(false)]
		public event Borland.Vcl.TNotifyEvent OnChange 
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Removal clears the handler only when the given delegate is the one currently
				// stored. Any other delegate is ignored.
				if ((object) get_OnChange() == (object) value)
				{
					set_OnChange(null);
				}
			}
		}
		
		/// <summary>
		/// Read-only and computed on every access from the current style and width settings. It is
		/// never stored.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int PixelWidth
		{
			get
			{
				int RESULT;
				
				RESULT = this.GetPixelWidth();
				
				
				return RESULT;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public int NumericWidth
		{
			get
			{
				int RESULT;
				
				RESULT = this.FNumericWidth;
				
				return RESULT;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetNumericWidth(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TIWContainerBorderWidth BorderWidth
		{
			get
			{
				TIWContainerBorderWidth RESULT;
				
				RESULT = this.FBorderWidth;
				
				return RESULT;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetWidth(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TIWContainerBorderStyle Style
		{
			get
			{
				TIWContainerBorderStyle RESULT;
				
				RESULT = this.FStyle;
				
				return RESULT;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetStyle(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TColor Color
		{
			get
			{
				Borland.Vcl.TColor RESULT;
				
				RESULT = this.FColor;
				
				return RESULT;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetColor(value);
			}
		}
		
		/// <summary>
		/// Adds no extra streamed properties and passes straight to the persistent helper.
		/// </summary>
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties((Borland.Vcl.TFiler) Filer);
		}

		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TPersistentHelper.GetOwner(this);
		}
		
		System.MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner()
		{
			return this.GetOwner();
		}

		/// <summary>
		/// Leaves every field at its type default, so both scroll-bar flags start false here,
		/// unlike in the one-argument constructor.
		/// </summary>
		public TIWContainerBorderOptions()
		{
			Borland.Vcl.TPersistentHelper.Create(this);
		}

		public virtual void Assign(System.MarshalByRefObject Source)
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}

		public virtual string GetNamePath()
		{
			return Borland.Vcl.TPersistentHelper.GetNamePath(this);
		}

		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}

		/// <summary>
		/// Releases the instance through the Delphi object helper, as CreateDefaultFrame does in
		/// its finally block.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasType(typeof (Borland.Delphi.TClassReference))]
		public Borland.Delphi.TClassReference ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.TClassReference) Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In]  string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference) Self, Name);
		}

		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof (Borland.Delphi.TClassReference))]
		public static Borland.Delphi.TClassReference ClassParent(MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.TClassReference) Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(MetaClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.TClassReference) Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(MetaClass Self, Borland.Delphi.TClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference) Self, AClass);
		}

		[Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In]  string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.TClassReference) Self, AName);
		}

		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.TClassReference) Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In]  string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// Makes sure the unit's class constructor, where constants such as the default frame width
		/// live, has run before this type is used.
		/// </summary>
		static TIWContainerBorderOptions()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (IWContainerBorderOptions.Units.IWContainerBorderOptions).TypeHandle);
		}
		
		/// <summary>
		/// Class reference for TIWContainerBorderOptions; the static methods above take it as their
		/// Self argument.
		/// </summary>
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class MetaClass : Borland.Delphi.TClassReference
		{
			public static MetaClass Instance;
			
			public MetaClass()
			{
				this.FInstanceTypeHandle = typeof (TIWContainerBorderOptions).TypeHandle;
			}
		
			/// <summary>
			/// Creates the shared Instance once and then forces the outer type's static constructor
			/// to run.
			/// </summary>
			static MetaClass()
			{
				IWContainerBorderOptions.TIWContainerBorderOptions.MetaClass.Instance = new IWContainerBorderOptions.TIWContainerBorderOptions.MetaClass();
				
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TIWContainerBorderOptions).TypeHandle);
			}
			
			/// <summary>
			/// Each Create overload calls the matching constructor and returns the new instance
			/// typed as object.
			/// </summary>
			public virtual object Create(object AControl)
			{
				object RESULT;
				
				RESULT = new TIWContainerBorderOptions(AControl);
				
				return RESULT;
			}
			
			public virtual object Create(int ANumericWidth, TIWContainerBorderWidth ABorderWidth, TIWContainerBorderStyle AStyle, Borland.Vcl.TColor AColor)
			{
				object RESULT;
				
				RESULT = new TIWContainerBorderOptions(ANumericWidth, ABorderWidth, AStyle, AColor);
				
				return RESULT;
			}
			
			public virtual object Create()
			{
				object RESULT;
				
				RESULT = new TIWContainerBorderOptions();
				
				return RESULT;
			}
		}
	}
}
