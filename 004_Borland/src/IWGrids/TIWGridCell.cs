/*
 * Represents one grid cell as a collection item that holds text, layout and style settings plus an
 * optional embedded control. Each setter that changes what is drawn calls Invalidate. Invalidate
 * marks the cell for refresh and passes the notice to the owning grid, or to the cell collection
 * when no grid is set. RenderSelf turns the cell into a td or th tag. It first lets the grid
 * adjust the cell, then renders any embedded control into the grid's container and puts the cell's
 * text ahead of the control's tag.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi.System;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IWGrids.Units;
using SWSystem;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWRenderContext;
using IWBaseRenderContext;
using IWBaseHTML40Control;
using IWHTML40Interfaces;
using IWFont;
using IWControl;
using IWGridCommon;
using IWColor;
using IWResourceStrings;
using IWBaseInterfaces;

namespace IWGrids
{
	[TUnitNameAttribute("IWGrids")]
	public partial class TIWGridCell : TCollectionItem
	{
		/// <summary>
		/// Owning grid. Invalidate forwards to it, and SetControl reparents controls to or from it.
		/// </summary>
		internal TIWCustomGrid FGrid;
		protected internal bool FDoRefreshControl;
		protected internal TAlignment FAlignment;
		protected internal TColor FBGColor;
		protected internal bool FClickable;
		protected internal TIWCustomControl FControl;
		protected internal bool FDesignMode;
		protected internal bool FDoSubmitValidation;
		protected internal bool FHeader;
		protected internal string FHeight;
		protected internal bool FShowHint;
		protected internal object FTag;
		protected internal string FText;
		protected internal string FUnlinkedText;
		protected internal TIWGridVAlign FVAlign;
		protected internal bool FVisible;
		protected internal string FWidth;
		protected internal bool FWrap;
		protected internal string FHint;
		protected internal bool FRawText;
		protected internal string FCss;
		/// <summary>
		/// Replaces the embedded control. A different existing control is told it is leaving the
		/// grid (new parent null). Outside design mode, a new control is hidden and reparented to
		/// the grid. RenderSelf makes it visible again when the cell is drawn. A grid that is this
		/// cell's own grid, or that reports this cell as one of its cells, is rejected. Either
		/// would place the cell inside itself.
		/// </summary>
		protected internal void SetControl([In]TIWCustomControl AValue)
		{
			if (!Object.Equals(AValue, FControl) && FControl != null)
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(FControl).ParentChanging(this.FGrid, null);
			}
			if (AValue != null)
			{
				if (!(AValue.IsDesignMode))
				{
					AValue.Visible = false;
					IWBaseInterfaces.Units.IWBaseInterfaces.BaseControlInterface(AValue).ParentChanging(AValue.Parent, this.FGrid);
				}
				if (AValue is TIWCustomGrid)
				{
					if (Object.Equals(this.FGrid, AValue))
					{
						throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
					}
					TIWCustomGrid lclGrid = AValue as TIWCustomGrid;
					if (lclGrid.IsValidCell(this))
					{
						throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
					}
				}
			}
			FControl = AValue;
			this.Invalidate();
		}

		protected internal void SetGrid([In]TIWCustomGrid AValue)
		{
			FGrid = AValue;
		}

		protected internal void SetFont([In]TIWFont AValue)
		{
			FFont.Assign(AValue);
			this.Invalidate();
		}

		/// <summary>
		/// Accepts "N%" with N &gt; 0, or a plain non-negative integer, and stores the untrimmed
		/// input. For example, "50%" is kept. "0%" fails the first test, and StrToIntDef("0%", -1)
		/// gives -1, so it throws. "-3" and blank input also throw.
		/// </summary>
		protected internal void SetHeight([In]string AValue)
		{
			var LStrValue = Borland.Vcl.Units.SysUtils.Trim(AValue);
			if (string.IsNullOrEmpty(LStrValue))
			{
				InvalidHeight(LStrValue);
			}
			else
			{
				if (LStrValue[LStrValue.Length - 1] == '%'
					&& Borland.Vcl.Units.SysUtils.StrToIntDef(LStrValue.Substring(0, LStrValue.Length - 1), 0) > 0)
				{
					FHeight = AValue;
				}
				else if (Borland.Vcl.Units.SysUtils.StrToIntDef(LStrValue, -1) >= 0)
				{
					FHeight = AValue;
				}
				else
				{
					InvalidHeight(LStrValue);
				}
			}
			this.Invalidate();
		}

		private static void InvalidHeight([In]String LStrValue)
		{
			throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidHeight, new object[] { LStrValue }));
		}

		protected internal void SetShowHint([In]bool Value)
		{
			FShowHint = Value;
		}

		/// <summary>
		/// Uses the same rules as SetHeight, and also accepts any value ending in '*', such as "2*"
		/// or "*", without checking what precedes it.
		/// </summary>
		protected internal void SetWidth([In]string AValue)
		{
			var LStrValue = Borland.Vcl.Units.SysUtils.Trim(AValue);
			if (string.IsNullOrEmpty(LStrValue))
			{
				InvalidWidth(LStrValue);
			}
			else
			{
				if (LStrValue[LStrValue.Length - 1] == '%'
					&& Borland.Vcl.Units.SysUtils.StrToIntDef(LStrValue.Substring(0, LStrValue.Length - 1), 0) > 0)
				{
					FWidth = AValue;
				}
				else if (LStrValue[LStrValue.Length - 1] == '*')
				{
					FWidth = AValue;
				}
				else if (Borland.Vcl.Units.SysUtils.StrToIntDef(LStrValue, -1) >= 0)
				{
					FWidth = AValue;
				}
				else
				{
					InvalidWidth(LStrValue);
				}
			}
			this.Invalidate();
		}

		private static void InvalidWidth([In]String LStrValue)
		{
			throw new Exception(Borland.Vcl.Units.SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidWidth, new object[] { LStrValue }));
		}

		protected internal void SetCss([In]string Value)
		{
			FCss = Value;
		}

		/// <summary>
		/// Copies the layout, text, font and control onto another cell. Hint, Css, Tag, RawText,
		/// ShowHint, UnlinkedText and Clickable are not copied. Height and Width go through the
		/// validating setters. Control goes through SetControl, so the control is reparented to the
		/// destination's grid.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWGridCell)
			{
				var LGridCell = ADest as TIWGridCell;
				LGridCell.Alignment = Alignment;
				LGridCell.BGColor = BGColor;
				LGridCell.Font.Assign(Font);
				LGridCell.Header = Header;
				LGridCell.Height = Height;
				LGridCell.Text = Text;
				LGridCell.VAlign = VAlign;
				LGridCell.Width = Width;
				LGridCell.Wrap = Wrap;
				LGridCell.Visible = Visible;
				LGridCell.Control = Control;
			}
			else
			{
				base.AssignTo(ADest);
			}
		}

		/// <summary>
		/// Defaults give a visible, unwrapped data cell. Its text is emitted as-is (RawText), hints
		/// are shown, submit validation is on, and Width and Height are empty so no size is
		/// written.
		/// </summary>
		public TIWGridCell(TCollection ACollection) : base (ACollection)
		{
			FBGColor = IWColor.Units.IWColor.fromTColor((TColor)0x1FFFFFFF);
			FDoSubmitValidation = true;
			FFont = new TIWFont();
			FFont.Assign(Font);
			FHeight = string.Intern("");
			FVisible = true;
			FWidth = string.Intern("");
			FControl = null;
			FRawText = true;
			FShowHint = true;
		}
		/// <summary>
		/// Disposed_ makes repeat calls do nothing. Setting Control to null runs SetControl, which
		/// detaches the embedded control from the grid before the base teardown.
		/// </summary>
		public override void Destroy()
		{
			if (!(Disposed_))
			{
				object obj_ = FFont;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj_);
				this.FFont = obj_ as TIWFont;
				this.Control = null;
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Builds the cell's HTML tag. AText, when non-empty, replaces Text for this render only.
		/// An invisible cell yields a bare td that is empty if the grid hides empty cells,
		/// otherwise "&amp;nbsp;". The caller owns the returned tag. On failure the partly built
		/// tag is freed and the exception rethrown.
		/// </summary>
		public virtual TIWHTMLTag RenderSelf(TIWCustomGrid AGrid, [In]int ARow, [In]int AColumn, TIWComponent40Context AContext, [DefaultParameterValue("")]string AText)
		{
			TIWHTMLTag result;
			if (!(Visible))
			{
				result = new TIWHTMLTag(string.Intern("td"), null, TIWClosingTag.cbAuto);
				try
				{
					if ((Grid is TIWGrid && !((Grid as TIWGrid).ShowEmptyCells)))
					{
						result.Contents.AddText("", false);
					}
					else
					{
						result.Contents.AddText(string.Intern("&nbsp;"), false);
					}
				}
				catch (Exception)
				{
					object obj_ = result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj_);
					result = obj_ as TIWHTMLTag;
					throw;
				}
			}
			else
			{
				bool lclFreeHTMLTag = true;
				TIWContainerContext lclContainer = IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ContainerInterface(AGrid).ContainerContext;
				// Called before any cell field is read, so changes the grid makes here to text,
				// control or style show up in this render.
				AGrid.DoRenderCell(this, ARow, AColumn);
				TIWHTMLTag lclHTMLTag = null;
				TIWComponent40Context lclControlContext = null;
				if (Control != null)
				{
					Control.Visible = true;
					// The control renders in its own context inside the grid's container, sharing
					// the page context.
					lclControlContext = new TIWComponent40Context(Control, lclContainer, AContext.PageContext);
					lclHTMLTag = ((IWBaseHTMLInterfaces.IIWBaseHTMLComponent)Control).RenderHTML(lclControlContext);
					lclControlContext.HTMLTag = lclHTMLTag;
					if (lclHTMLTag != null)
					{
						if (!string.IsNullOrEmpty(Control.Css))
						{
							lclHTMLTag.AddStringParam(string.Intern("class"), Control.Css);
						}
						lclHTMLTag.AddParmsList(Control.ExtraTagParams);
						IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ControlInterface(Control).DoHTMLTag(lclHTMLTag);
						string lStrStyle = Control.RenderStyle(lclControlContext);
						if (!string.IsNullOrEmpty(lclHTMLTag.Params[string.Intern("style")]))
						{
							// Merges the control's computed style with any style it already set on
							// its tag. For example, "left:0" and "color:red" become "left:0;
							// color:red;", which then overwrites the style parameter.
							lStrStyle = lStrStyle + string.Intern("; ") + lclHTMLTag.Params[string.Intern("style")] + string.Intern(";");
						}
						if (string.IsNullOrEmpty(lclHTMLTag.Params[string.Intern("id")]))
						{
							lclHTMLTag.AddStringParam(string.Intern("id"), Control.HTMLName);
						}
						if (string.IsNullOrEmpty(lclHTMLTag.Params[string.Intern("name")]))
						{
							lclHTMLTag.AddStringParam(string.Intern("name"), Control.HTMLName);
						}
						lclHTMLTag.AddStringParam(string.Intern("style"), lStrStyle);
						if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(Control, typeof(IIWHTML40Component).TypeHandle))
						{
							IWHTML40Interfaces.Units.IWHTML40Interfaces.HTML40ComponentInterface(Control).RenderScripts(lclControlContext);
						}
					}
					// AddComponent's result says whether the container kept the context. If not,
					// the context is freed after the control tag has been placed in the cell.
					lclFreeHTMLTag = !(lclContainer.AddComponent(lclControlContext, null, false));
					// The cell stays marked for refresh when either it or its control was marked,
					// and it then invalidates the grid again.
					if (DoRefreshControl || Control.DoRefreshControl)
					{
						DoRefreshControl = true;
					}
					else
					{
						DoRefreshControl = false;
					}
					if (DoRefreshControl)
					{
						this.Invalidate();
					}
				}
				string lStrAlignment = "";
				// Any other VAlign value leaves the alignment empty.
				switch (FVAlign)
				{
					case TIWGridVAlign.vaMiddle:
						lStrAlignment = string.Intern("middle");
						break;
					case TIWGridVAlign.vaTop:
						lStrAlignment = string.Intern("top");
						break;
					case TIWGridVAlign.vaBottom:
						lStrAlignment = string.Intern("bottom");
						break;
					case TIWGridVAlign.vaBaseline:
						lStrAlignment = string.Intern("baseline");
						break;
				}
				if (string.IsNullOrEmpty(AText))
				{
					AText = Text;
				}
				if (!(RawText))
				{
					AText = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(IWBaseHTMLControl.TIWBaseHTMLControl.Instance, AText, true, false);
				}
				// A cell is blank only when its text is empty or whitespace and no control tag
				// exists. Blank text is emitted as "&nbsp;".
				bool lBlnContentIsBlank = string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AText)) && (lclHTMLTag == null);
				AText = SWSystem.Units.SWSystem.iif(lBlnContentIsBlank, string.Intern("&nbsp;"), AText);
				result = new TIWHTMLTag(SWSystem.Units.SWSystem.iif(Header, string.Intern("th"), string.Intern("td")), null, TIWClosingTag.cbAuto);
				// A blank cell in a grid that hides empty cells returns the bare th or td, with no
				// attributes and no content.
				if (!((Grid is TIWGrid) && !((Grid as TIWGrid).ShowEmptyCells) && lBlnContentIsBlank))
				{
					try
					{
						result.Add(lStrAlignment);
						// Alignment's ordinal indexes the grid alignment table.
						result.AddStringParam(string.Intern("align"), IWGridCommon.Units.IWGridCommon.IWGridAlignments[(int)Alignment]);
						// A title is written only when the grid and the cell both allow hints and
						// the hint is not blank.
						if (((TIWCustomControl)AGrid).ShowHint && ShowHint && !string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FHint)))
						{
							result.AddStringParam(string.Intern("title"), FHint);
						}
						result.Add(SWSystem.Units.SWSystem.iif(!(Wrap), string.Intern("nowrap"), ""));
						result.Add(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(Width) && Width != string.Intern("auto"), string.Intern("width: ") + Width, ""));
						result.Add(SWSystem.Units.SWSystem.iif(!string.IsNullOrEmpty(Height) && Height != string.Intern("auto"), string.Intern("height: ") + Height, ""));
						result.Add(IWColor.Units.IWColor.HTMLColor(BGColor, string.Intern("background-color:")));
						if (!string.IsNullOrEmpty(Css))
						{
							result.Add(string.Intern("class: ") + Css);
						}
						else if (!string.IsNullOrEmpty(Grid.Css))
						{
							result.Add(string.Intern("class: ") + Grid.Css);
						}
						result.AddStringParam(string.Intern("style"), "position:static;");
						if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(AText)))
						{
							// Text is wrapped in a font tag only when neither the cell nor the
							// grid has a CSS class. If the font produces no tag, plain text is
							// added instead.
							if (string.IsNullOrEmpty(Grid.Css) && string.IsNullOrEmpty(Css))
							{
								if (result.Contents.AddTagAsObject(Font.FontToStringTag(AText), false) == null)
								{
									result.Contents.AddText(AText, false);
								}
							}
							else
							{
								result.Contents.AddText(AText, false);
							}
						}
						if (lclHTMLTag != null)
						{
							// The control's tag is placed after the text. The context's reference
							// is then cleared, so the tag now belongs to the cell tag.
							result.Contents.AddTagAsObject(lclHTMLTag, false);
							lclControlContext.HTMLTag = null;
						}
						if (lclFreeHTMLTag)
						{
							lclControlContext.Free();
						}
					}
					catch (Exception)
					{
						object obj_ = result;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj_);
						result = obj_ as TIWHTMLTag;
						throw;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sets DoRefreshControl and notifies the owning grid, or otherwise the owning TIWGridCells
		/// collection. A cell with neither owner just keeps the flag.
		/// </summary>
		public void Invalidate()
		{
			this.DoRefreshControl = true;
			if (FGrid != null)
			{
				((TIWCustomControl)FGrid).Invalidate();
			}
			else if (Collection != null && Collection is TIWGridCells)
			{
				(Collection as TIWGridCells).Invalidate();
			}
		}

		[BrowsableAttribute(false)]
		public TIWCustomGrid Grid { get { TIWCustomGrid result = FGrid; return result; } set { SetGrid(value); } }
		[BrowsableAttribute(false)]
		public bool DoRefreshControl { get { bool result = FDoRefreshControl; return result; } set { FDoRefreshControl = value; } }
		[BrowsableAttribute(false)]
		public bool Clickable { get { bool result = FClickable; return result; } set { FClickable = value; } }
		[BrowsableAttribute(false)]
		public TIWFont Font { get { TIWFont result = FFont; return result; } set { SetFont(value); } }
		[BrowsableAttribute(true)]
		public TAlignment Alignment { get { TAlignment result = FAlignment; return result; } set { FAlignment = value; } }
		[BrowsableAttribute(true)]
		public TColor BGColor { get { TColor result = FBGColor; return result; } set { FBGColor = value; } }
		[BrowsableAttribute(true)]
		public TIWCustomControl Control { get { TIWCustomControl result = FControl; return result; } set { SetControl(value); } }
		[BrowsableAttribute(true)]
		public bool DoSubmitValidation { get { bool result = FDoSubmitValidation; return result; } set { FDoSubmitValidation = value; } }

		[BrowsableAttribute(true)]
		public TIWFont WebFont { get { TIWFont result = FFont; return result; } set { SetFont(value); } }
		[BrowsableAttribute(true)]
		public bool Header { get { bool result = FHeader; return result; } set { FHeader = value; } }
		[BrowsableAttribute(true)]
		public string Height { get { string result = FHeight; return result; } set { SetHeight(value); } }
		[BrowsableAttribute(true)]
		public string Hint { get { string result = FHint; return result; } set { FHint = value; } }
		[BrowsableAttribute(true)]
		public bool ShowHint { get { bool result = FShowHint; return result; } set { SetShowHint(value); } }
		[BrowsableAttribute(true)]
		public object Tag { get { object result = FTag; return result; } set { FTag = value; } }
		[BrowsableAttribute(true)]
		public string Text { get { string result = FText; return result; } set { FText = value; } }

		[BrowsableAttribute(true)]
		public string UnlinkedText { get { string result = FUnlinkedText; return result; } set { FUnlinkedText = value; } }
		[BrowsableAttribute(true)]
		public TIWGridVAlign VAlign { get { TIWGridVAlign result = FVAlign; return result; } set { FVAlign = value; } }
		[BrowsableAttribute(true)]
		public bool Visible { get { bool result = FVisible; return result; } set { FVisible = value; } }
		[BrowsableAttribute(true)]
		public string Width { get { string result = FWidth; return result; } set { SetWidth(value); } }
		[BrowsableAttribute(true)]
		public bool Wrap { get { bool result = FWrap; return result; } set { FWrap = value; } }

		[BrowsableAttribute(true)]
		public bool RawText { get { bool result = FRawText; return result; } set { FRawText = value; } }
		[BrowsableAttribute(true)]
		public string Css { get { string result = FCss; return result; } set { SetCss(value); } }
		protected internal bool DesignMode { get { bool result = FDesignMode; return result; } }
	}

}
