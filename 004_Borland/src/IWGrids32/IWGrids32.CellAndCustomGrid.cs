/*
 * Two types here turn grid data into HTML. TIWGridCell32 holds one cell's text, layout, colour,
 * font and an optional embedded control, and RenderSelf turns it into a td or th tag.
 * TIWCustomGrid32 renders the surrounding table tag and its caption, then passes that tag to
 * RenderCells to be filled. While a cell renders, its FGrid points at the grid doing the
 * rendering. RenderSelf calls back into that grid through DoRenderCell, so an OnRenderCell handler
 * can change the cell before its properties are read. The abstract IsValidCell lets SetControl
 * refuse to embed a grid inside one of its own cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWBaseHTMLControl;
using IWControl32;
using IWFont;
using IWGridCommon;
using IWGridMemData;
using IWGrids;
using IWGrids32;
using IWHTML32Interfaces;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWResourceStrings.Units;
using SWSystem.Units;

namespace IWGrids32
{
	#region TIWGridCell32
		
	[TUnitName("IWGrids32")]
	public partial class TIWGridCell32 : TCollectionItem
	{
		/// <summary>
		/// RenderSelf sets this to the rendering grid and clears it to null in its finally block,
		/// and SetControl compares against it to refuse self-embedding.
		/// </summary>
		internal TIWCustomGrid32 FGrid;
		protected internal TAlignment FAlignment;
		protected internal TColor FBGColor;
		protected internal TIWCustomControl32 FControl;
		protected internal bool FHeader;
		protected internal String FHeight;
		protected internal String FText;
		protected internal Object FTag;
		protected internal TIWGridVAlign FVAlign;
		protected internal bool FVisible;
		protected internal String FWidth;
		protected internal bool FWrap;
		protected internal bool FRawText;
		
		/// <summary>
		/// Font is copied into the destination's own TIWFont through Assign rather than shared,
		/// while Control is shared by reference and goes through the destination's SetControl
		/// checks.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWGridCell32)
			{
				TIWGridCell32 lvGridCell = ADest as TIWGridCell32;
				lvGridCell.Alignment = this.Alignment;
				lvGridCell.Font.Assign(this.Font);
				lvGridCell.Header = this.Header;
				lvGridCell.Height = this.Height;
				lvGridCell.Text = this.Text;
				lvGridCell.VAlign = this.VAlign;
				lvGridCell.Width = this.Width;
				lvGridCell.Wrap = this.Wrap;
				lvGridCell.Visible = this.Visible;
				lvGridCell.Control = this.Control;
			}
			else
				base.AssignTo(ADest);
		}
		
		protected internal void SetGrid([In] TIWCustomGrid32 AValue)
		{
			FGrid = AValue;
			return;
		}
		
		protected internal void SetBGColor([In] TColor Value)
		{
			FBGColor = Value;
			return;
		}
		
		protected internal void SetControl([In] TIWCustomControl32 AValue)
		{
			if ((System.Object) AValue != null)
			{
				// When flag 16 of the control's component state is clear, the control is hidden
				// and detached from any parent, so it shows only inside the cell's markup.
				if (((int) TComponentHelper.get_ComponentState(AValue) & 16) == 0)
				{
					AValue.Visible = false;
					AValue.Parent = (TWinControl) null;
				}
				// A grid cannot be placed in a cell if it is the grid now in FGrid or if its
				// IsValidCell accepts this cell; both cases throw the same message.
				if (AValue is TIWCustomGrid32)
				{
					if (System.Object.Equals(FGrid, AValue))
						throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
					TIWCustomGrid32 lvGrid = AValue as TIWCustomGrid32;
					if (lvGrid.IsValidCell(this))
						throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
				}
			}
			FControl = AValue;
			return;
		}
		
		protected internal void SetFont([In] TIWFont AValue)
		{
			FFont.Assign(AValue);
			return;
		}
		
		/// <summary>
		/// The trimmed value must be a percentage with a positive integer before the % sign, or a
		/// non-negative integer. "50%" and "0" pass, while "0%", "-5", "abc" and blank fail. The
		/// untrimmed AValue is what gets stored.
		/// </summary>
		protected internal void SetHeight([In] String AValue)
		{
			String lvWork = SysUtils.Trim(AValue);
			if (String.IsNullOrEmpty(lvWork))
				throw new Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidHeight, new object[]{ lvWork}));
			else
			{
				// StrToIntDef falls back to 0 here, so a non-numeric prefix fails the > 0 test
				// just as "0%" does.
				if (((lvWork[lvWork.Length - 1] == '%') && (SysUtils.StrToIntDef(lvWork.Substring(0, lvWork.Length - 1), 0) > 0)))
					FHeight = AValue;
				else
				{
					// The fallback of -1 makes any non-numeric text fail the >= 0 test.
					if (SysUtils.StrToIntDef(lvWork, -1) >= 0)
						FHeight = AValue;
					else
						throw new Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidHeight, new object[]{ lvWork}));
				}
			}
			return;
		}
		
		/// <summary>
		/// Width follows the same rules as SetHeight: "25%" and "120" pass, while "0%", "-1" and
		/// blank throw RSInvalidWidth.
		/// </summary>
		protected internal void SetWidth([In] String AValue)
		{
			String lvWork = SysUtils.Trim(AValue);
			if (String.IsNullOrEmpty(lvWork))
				throw new Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidWidth, new object[]{ lvWork}));
			else
			{
				if (((lvWork[lvWork.Length - 1] == '%') && (SysUtils.StrToIntDef(lvWork.Substring(0, lvWork.Length - 1), 0) > 0)))
					FWidth = AValue;
				else
				{
					if (SysUtils.StrToIntDef(lvWork, -1) >= 0)
						FWidth = AValue;
					else
						throw new Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidWidth, new object[]{ lvWork}));
				}
			}
			return;
		}
		
		public TIWGridCell32(TCollection ACollection) : base(ACollection)
		{
			FFont = new TIWFont();
			FFont.Assign(Font);
			// These assignments bypass SetHeight and SetWidth, which would reject an empty string.
			// Empty means RenderSelf writes no width or height attribute.
			FHeight = "";
			FVisible = true;
			FWidth = "";
			FControl = null;
			FRawText = true;
			// This is the same starting colour the grid gets in InitControl; both reach the markup
			// through AddColor.
			FBGColor = (TColor) 0x1FFFFFFF;
		}
		
		/// <summary>
		/// Disposed_ makes any later call a no-op, so the font is freed only once.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				Object tempObject = FFont;
				SysUtils.FreeAndNil(ref tempObject);
				FFont = tempObject as TIWFont;
				base.Destroy();
				Disposed_ = true;
			}
			return;
		}
		
		/// <summary>
		/// AText, when non-empty, replaces Text for this render only. Grid, row and column are
		/// handed to the OnRenderCell handler.
		/// </summary>
		public virtual TIWHTMLTag RenderSelf(TIWCustomGrid32 AGrid, [In] int ARow, [In] int AColumn, TIWComponent32Context AContext, [DefaultParameterValue("")] String AText)
		{
			TIWHTMLTag Result = default(TIWHTMLTag);
			// An invisible cell still emits a td holding a non-breaking space, which keeps later
			// columns in place. No event fires and no control renders in this case.
			if (!Visible)
			{
				Result = new TIWHTMLTag("td",(TIWMarkupLanguageElement) null, default(TIWMarkupLanguageTagCreateMarker));
				try
				{
					// If adding content fails, the new tag is freed before the exception is
					// rethrown, so the caller never receives a half-built tag.
					Result.Contents.AddText("&nbsp;", false);
				}
				catch (Exception)
				{
					Object tempObject = Result;
					SysUtils.FreeAndNil(ref tempObject);
					Result = tempObject as TIWHTMLTag;
					throw;
				}
				return Result;
			}
			FGrid = AGrid;
			try
			{
				// The handler runs before any cell property is read, so its changes to Text,
				// Control, alignment or size apply to this render. Visible has already been
				// checked at this point.
				AGrid.DoRenderCell(this, ARow, AColumn);
				TIWHTMLTag Tag = null;
				if (Control != null)
				{
					// The control gets its own context, which is added to the container context
					// after rendering whether or not a tag was produced.
					TIWComponent32Context lvContext = new TIWComponent32Context(Control, AContext.ContainerContext, AContext.PageContext);
					Tag = Control.RenderHTML(lvContext);
					if (Tag != null)
					{
						Tag.AddParmsList(Control.ExtraTagParams);
						IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ControlInterface(Control).DoHTMLTag(Tag);
						// When DoHTMLTag leaves no class on the tag, the control's HTMLName is
						// used as the class.
						if (String.IsNullOrEmpty(Tag.Params["class"]))
							Tag.AddStringParam("class", Control.HTMLName);
					}
					AContext.ContainerContext.AddComponent(lvContext, null, true);
				}
				String lvVAlign = "";
				// Any VAlign value without a case leaves lvVAlign empty, so Result.Add receives an
				// empty string.
				switch (FVAlign)
				{
					case TIWGridVAlign.vaMiddle:
						lvVAlign = "middle";
						break;
					case TIWGridVAlign.vaTop:
						lvVAlign = "top";
						break;
					case TIWGridVAlign.vaBottom:
						lvVAlign = "bottom";
						break;
					case TIWGridVAlign.vaBaseline:
						lvVAlign = "baseline";
						break;
				}
				if (String.IsNullOrEmpty(AText))
					AText = Text;
				
				// RawText is true by default, so text goes out as markup unchanged unless RawText
				// is cleared and TextToHTML converts it.
				if (! RawText)
				{
					AText = TIWBaseHTMLControl.TextToHTML(TIWBaseHTMLControl.ConvertSpaces.csDefault, AText, true, false);
				}
				
				if ((String.IsNullOrEmpty(SysUtils.Trim(AText)) && Tag == null))
					AText = "&nbsp;";
				// Header picks th over td. The attributes below are added as bare fragments such
				// as "nowrap" or "width=50%", and an empty string is passed when a fragment does
				// not apply.
				Result = new TIWHTMLTag(SWSystem.Units.SWSystem.iif(Header, "th", "td"),(TIWMarkupLanguageElement) null, default(TIWMarkupLanguageTagCreateMarker));
				try
				{
					Result.Add(lvVAlign);
					// Alignment's integer value indexes IWGridAlignments to get the align
					// attribute text.
					Result.AddStringParam("align", IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int) Alignment]);
					Result.Add(SWSystem.Units.SWSystem.iif(!Wrap, "nowrap", ""));
					// An empty width or exactly "100%" adds no attribute. A width of "50%" yields
					// "width=50%".
					Result.Add(SWSystem.Units.SWSystem.iif(((!String.IsNullOrEmpty(Width)) && ((Width != "100%"))), "width=" + Width, ""));
					Result.Add(SWSystem.Units.SWSystem.iif(((!String.IsNullOrEmpty(Height)) && ((Height != "100%"))), "height=" + Height, ""));
					Result.AddColor("bgcolor", BGColor);
					if (!String.IsNullOrEmpty(SysUtils.Trim(AText)))
						Result.Contents.AddTagAsObject(Font.FontToStringTag32(AText), false);
					if (Tag != null)
						Result.Contents.AddTagAsObject(Tag, false);
				}
				catch (Exception)
				{
					Object tempObject1 = Result;
					SysUtils.FreeAndNil(ref tempObject1);
					Result = tempObject1 as TIWHTMLTag;
					throw;
				}
			}
			finally
			{
				// FGrid is cleared even when rendering throws, so the cell never keeps a link to
				// the grid past this call.
				FGrid = null;
			}
			return Result;
		}
		
		[BrowsableAttribute(false)]
		public TIWCustomGrid32 Grid
		{
			get
			{
				TIWCustomGrid32 Result;
				Result = FGrid;
				return Result;
			}
			[param: In]
            set
			{
				SetGrid(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public TAlignment Alignment
		{
			get
			{
				TAlignment Result;
				Result = FAlignment;
				return Result;
			}
			set
			{
				FAlignment = value;
			}
		}
		
		[BrowsableAttribute(true)]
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
		
		[BrowsableAttribute(true)]
		public TIWCustomControl32 Control
		{
			get
			{
				TIWCustomControl32 Result;
				Result = FControl;
				return Result;
			}
			[param: In]
            set
			{
				SetControl(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public TIWFont Font
		{
			get
			{
				TIWFont Result;
				Result = FFont;
				return Result;
			}
			[param: In]
            set
			{
				SetFont(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public bool Header
		{
			get
			{
				bool Result;
				Result = FHeader;
				return Result;
			}
			set
			{
				FHeader = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public String Height
		{
			get
			{
				String Result;
				Result = FHeight;
				return Result;
			}
			[param: In]
            set
			{
				SetHeight(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public Object Tag
		{
			get
			{
				Object Result;
				Result = FTag;
				return Result;
			}
			set
			{
				FTag = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public String Text
		{
			get
			{
				String Result;
				Result = FText;
				return Result;
			}
			set
			{
				FText = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public TIWGridVAlign VAlign
		{
			get
			{
				TIWGridVAlign Result;
				Result = FVAlign;
				return Result;
			}
			set
			{
				FVAlign = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public bool Visible
		{
			get
			{
				bool Result;
				Result = FVisible;
				return Result;
			}
			set
			{
				FVisible = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public String Width
		{
			get
			{
				String Result;
				Result = FWidth;
				return Result;
			}
			[param: In]
            set
			{
				SetWidth(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public bool Wrap
		{
			get
			{
				bool Result;
				Result = FWrap;
				return Result;
			}
			set
			{
				FWrap = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public bool RawText
		{
			get
			{
				bool Result;
				Result = FRawText;
				return Result;
			}
			set
			{
				FRawText = value;
			}
		}
		/// <summary>
		/// This forces the IWGrids32 unit's class constructor to run before this type is first
		/// used.
		/// </summary>
		static TIWGridCell32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::IWGrids32.Units.IWGrids32).TypeHandle);
		}
	}
	#endregion
	
	#region TIWCustomGrid32
		
	[TUnitName("IWGrids32")]
	public abstract partial class TIWCustomGrid32 : TIWCustomControl32
	{
		internal TColor FBGColor;
		protected internal int FBorderSize;
		protected internal String FCaption;
		protected internal TIWGridCell32[][] FCells;
		protected internal int FCellPadding;
		protected internal int FCellSpacing;
		protected internal int FFrameBuffer;
		protected internal TIWGridLines FLines;
		protected internal TIWOnRenderCell32 FOnRenderCell;
		protected internal bool FUseSize;
		
		/// <summary>
		/// SetControl treats true as meaning the cell belongs to this grid and refuses to embed the
		/// grid in it.
		/// </summary>
		protected internal abstract bool IsValidCell(TIWGridCell32 ACell);
		
		/// <summary>
		/// The single stored handler is invoked when one is set. With none, the cell renders from
		/// its own properties.
		/// </summary>
		protected internal void DoRenderCell(TIWGridCell32 ACell, [In] int ARow, [In] int AColumn)
		{
			if (get_OnRenderCell() != null)
				get_OnRenderCell()(ACell, ARow, AColumn);
			return;
		}
		
		/// <summary>
		/// Defaults are a border of 1, a 300 by 150 size, a frame buffer of 40 and a required form
		/// tag.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FBorderSize = 1;
			FFrameBuffer = 40;
			FNeedsFormTag = true;
			FUseSize = true;
			FBGColor = (TColor) 0x1FFFFFFF;
			FCaption = "";
			base.Width = 300;
			base.Height = 150;
			return;
		}
		
		/// <summary>
		/// A negative BorderSize leaves out the border attribute, and the width attribute comes
		/// from the control's Width only when UseSize is true.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			TIWHTMLTag Result = new TIWHTMLTag("table",(TIWMarkupLanguageElement) null, default(TIWMarkupLanguageTagCreateMarker));
			try
			{
				if (BorderSize >= 0)
					Result.AddIntegerParam("border", BorderSize);
				Result.AddColor("bgcolor", BGColor);
				Result.AddIntegerParam("cellpadding", CellPadding);
				Result.AddIntegerParam("cellspacing", CellSpacing);
				if (UseSize)
					Result.AddIntegerParam("width", Width);
				// The caption is written as literal caption tags around text rendered with the
				// grid's WebFont.
				if (!String.IsNullOrEmpty(Caption))
				{
					Result.Contents.AddText("<caption>", false);
					Result.Contents.AddTagAsObject(WebFont.FontToStringTag32(Caption), false);
					Result.Contents.AddText("</caption>", false);
				}
				// The cast uses as, so a context of any other type reaches RenderCells as null.
				RenderCells(AContext as TIWComponent32Context, Result);
			}
			catch (Exception)
			{
				Object tempVar = Result;
				SysUtils.FreeAndNil(ref tempVar);
				Result = tempVar as TIWHTMLTag;
				throw;
			}
			return Result;
		}
		
		[BrowsableAttribute(true)]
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
		
		[BrowsableAttribute(true)]
		public int BorderSize
		{
			get
			{
				int Result;
				Result = FBorderSize;
				return Result;
			}
			set
			{
				FBorderSize = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public String Caption
		{
			get
			{
				String Result;
				Result = FCaption;
				return Result;
			}
			set
			{
				FCaption = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public int CellPadding
		{
			get
			{
				int Result;
				Result = FCellPadding;
				return Result;
			}
			set
			{
				FCellPadding = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public int CellSpacing
		{
			get
			{
				int Result;
				Result = FCellSpacing;
				return Result;
			}
			set
			{
				FCellSpacing = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public new TIWFont WebFont
		{
			get
			{
				TIWFont Result;
				Result = base.WebFont;
				return Result;
			}
			set
			{
				base.WebFont = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public int FrameBuffer
		{
			get
			{
				int Result;
				Result = FFrameBuffer;
				return Result;
			}
			set
			{
				FFrameBuffer = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public TIWGridLines Lines
		{
			get
			{
				TIWGridLines Result;
				Result = FLines;
				return Result;
			}
			set
			{
				FLines = value;
			}
		}
		
		/// <summary>
		/// Synchronized locks on the grid instance, so reads and writes of the handler do not
		/// interleave.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
        public TIWOnRenderCell32 get_OnRenderCell()
		{
			TIWOnRenderCell32 Result;
			Result = FOnRenderCell;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRenderCell(TIWOnRenderCell32 Value)
		{
			FOnRenderCell = Value;
		}
		
		/// <summary>
		/// Adding a handler replaces the current one rather than combining them, so only one
		/// handler is active at a time. Removing clears it only when the given handler is the one
		/// stored.
		/// </summary>
		public event TIWOnRenderCell32 OnRenderCell
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add 
			{
				set_OnRenderCell(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove 
			{
				if (get_OnRenderCell() == value)
					set_OnRenderCell(null);
			}
		}
		
		[BrowsableAttribute(true)]
		public bool UseSize
		{
			get
			{
				bool Result;
				Result = FUseSize;
				return Result;
			}
			set
			{
				FUseSize = value;
			}
		}
		/// <summary>
		/// This only stores the value; RenderHTML emits it as the table's bgcolor.
		/// </summary>
		internal void SetBGColor([In] TColor Value)
		{
			FBGColor = Value;
		}
		static TIWCustomGrid32()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::IWGrids32.Units.IWGrids32).TypeHandle);
		}
		public TIWCustomGrid32(Component AOwner) : base(AOwner)
		{
		}
	}
	#endregion
	
}
