/*
 * Turns a grid control and its cells into a WAP TABLE tag for either WML or XHTML MP output.
 * TIWCustomGridWAP.RenderWAP creates the TABLE tag, adds attributes that depend on the client's
 * output tag type, and hands the tag to the abstract RenderCells, which subclasses implement along
 * with IsValidCell. TIWGridCellWAP.RenderSelf builds one TD or TH tag: it runs the grid's
 * OnRenderCell hook, renders any embedded control, and then adds alignment, size and text. While
 * RenderSelf runs, the cell keeps a reference to its grid so SetControl can reject self-nesting.
 * On an exception, the tag built so far is freed and the exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using IWBaseWAPControl;
using IWBaseWAPInterfaces;
using IWGridCommon;
using IWTypes;
using IWWAPRenderContext;
using IWWapTag;
using Borland.Delphi;
using Borland.Vcl.Units;
using IWControlWAP;

namespace IWGridsWAP
{
	[TUnitName("IWGridsWAP")]
	public partial class TIWGridCellWAP : TCollectionItem
	{
		/// <summary>
		/// Makes Destroy call base.Destroy only once, even when it is called repeatedly.
		/// </summary>
		protected internal bool Disposed_;
		protected internal TIWCustomControlWAP FControl;

		protected internal bool FHeader;

		protected internal string FHeight;

		protected internal string FText;

		protected internal TIWGridVAlign FVAlign;

		protected internal bool FVisible;

		protected internal string FWidth;

		protected internal bool FWrap;

		/// <summary>
		/// Set only while RenderSelf renders a visible cell and cleared in its finally block;
		/// SetControl compares against it.
		/// </summary>
		protected internal TIWCustomGridWAP FGrid;

		/// <summary>
		/// Copies every published property; Control, Height and Width go through their setters, so
		/// their validation runs again on the destination. Any other destination type falls back to
		/// the base behaviour.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject ADest) {
			if (ADest is TIWGridCellWAP) {
				TIWGridCellWAP C = ADest as TIWGridCellWAP;
				C.Header = Header;
				C.Height = Height;
				C.Text = Text;
				C.VAlign = VAlign;
				C.Width = Width;
				C.Wrap = Wrap;
				C.Visible = Visible;
				C.Control = Control;
			} else {
				base.AssignTo(ADest);
			}
		}

		/// <summary>
		/// At run time (not design time) the control is hidden and detached from its parent, so it
		/// is output only through this cell. A grid is rejected if it is the grid currently
		/// rendering this cell or if it reports this cell as its own, which would nest a grid in
		/// itself. Null is accepted and clears the control.
		/// </summary>
		protected internal void SetControl([In] TIWCustomControlWAP AValue) {
			if (AValue != null) {
				if ((TComponentHelper.get_ComponentState(AValue) & TComponentState.csDesigning) == 0) {
					AValue.Visible = false;
					AValue.Parent = null;
				}
				if (AValue is TIWCustomGridWAP) {
					if (object.Equals(FGrid, AValue)) {
						throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
					}
					TIWCustomGridWAP C = AValue as TIWCustomGridWAP;
					if (C.IsValidCell(this)) {
						throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSCanSetControlToSelf);
					}
				}
			}
			FControl = AValue;
		}

		/// <summary>
		/// Accepts a positive percentage or a non-negative integer: "50%" gives 50 &gt; 0 and
		/// passes, "0%" fails, "120" and "0" pass, and "", "abc" and "-5" throw. The untrimmed
		/// value is stored.
		/// </summary>
		protected internal void SetHeight([In] string AValue) {
			string S = SysUtils.Trim(AValue);
			if (((S?.Length ?? 0) == 0)) {
				InvalidHeight(ref S);
			} else if ((S[S.Length - 1] == '%') && (SysUtils.StrToIntDef(Borland.Delphi.Units.System.Copy(S, 1, S.Length - 1), 0) > 0)) {
				FHeight = AValue;
			} else if ((SysUtils.StrToIntDef(S, -1) >= 0)) {
				FHeight = AValue;
			} else {
				InvalidHeight(ref S);
			}
		}

		/// <summary>
		/// Same rules as SetHeight: "25%" and "80" are stored, while "0%", "" and "-1" throw via
		/// InvalidWidth.
		/// </summary>
		protected internal void SetWidth([In] string AValue) {
			string S = SysUtils.Trim(AValue);
			if (((S?.Length ?? 0) == 0)) {
				InvalidWidth(ref S);
			} else if ((S[S.Length - 1] == '%') && (SysUtils.StrToIntDef(Borland.Delphi.Units.System.Copy(S, 1, S.Length - 1), 0) > 0)) {
				FWidth = AValue;
			} else if ((SysUtils.StrToIntDef(S, -1) >= 0)) {
				FWidth = AValue;
			} else {
				InvalidWidth(ref S);
			}
		}

		public TIWGridCellWAP(TCollection ACollection)
			: base(ACollection) {
			// A default of "0" makes RenderSelf omit the Height and Width attributes.
			FHeight = "0";
			FVisible = true;
			FWidth = "0";
			FControl = null;
		}

		public override void Destroy() {
			if (!Disposed_) {
				base.Destroy();
				Disposed_ = true;
			}
		}

		public TIWWAPTag RenderSelf(TIWCustomGridWAP AGrid, [In] int ARow, [In] int AColumn, TIWBaseWAPComponentContext AContext, [DefaultParameterValue("")] string AText) {
			TIWWAPTag Result;
			// An invisible cell becomes a bare TD holding a non-breaking space; OnRenderCell and
			// the control are skipped.
			if (!Visible) {
				// Create TD tag and force a nbsp even if the contents are text
				Result = new TIWWAPTag("TD", null, 0);
				try {
					Result.Contents.AddText("&nbsp;", false);
				} catch {
					object TagObj = Result;
					SysUtils.FreeAndNil(ref TagObj); Result = TagObj as TIWWAPTag;
					throw;
				}
			} else {
				FGrid = AGrid;
				try {
					// The handler runs before any property is read, so it can change Text, Control
					// or sizes for this render.
					AGrid.DoRenderCell(this, ARow, AColumn);
					TIWWAPTag Tag = null;
					if (Control != null) {
						// The control is rendered in its own context that shares the cell's
						// container and page, and is then registered with the container.
						TIWBaseWAPComponentContext C = new TIWBaseWAPComponentContext(Control, AContext.ContainerContext, AContext.PageContext);
						Tag = Control.RenderWAP(C);
						if (Tag != null) {
							Tag.AddParmsList(Control.ExtraTagParams);
							IIWBaseWAPComponent I = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(Control);
							I.DoWAPTag(Tag);
						}
						AContext.ContainerContext.AddComponent(C, null, true);
					}
					string Align = "";
					// Any other alignment value leaves Align empty; the attribute is only added
					// for XHTML MP output.
					switch (FVAlign) {
						case TIWGridVAlign.vaMiddle:
							Align = "VAlign=middle";
							break;
						case TIWGridVAlign.vaTop:
							Align = "VAlign=top";
							break;
						case TIWGridVAlign.vaBottom:
							Align = "VAlign=bottom";
							break;
						case TIWGridVAlign.vaBaseline:
							Align = "VAlign=baseline";
							break;
					}
					// An empty AText falls back to Text; blank or whitespace-only text then
					// becomes "&nbsp;" so the cell is never empty.
					if (((AText?.Length ?? 0) == 0)) {
						AText = Text;
					}
					AText = SWSystem.Units.SWSystem.iif((Borland.Delphi.Units.System.CompStr(SysUtils.Trim(AText), "") == 0), "&nbsp;", AText);
					Result = new TIWWAPTag(SWSystem.Units.SWSystem.iif(Header, "TH", "TD"), null, 0);
					try {
						if (AContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP) {
							Result.Add(Align);
						}
						// A Width of "" or "0" adds an empty entry instead of an attribute; "50%"
						// yields "Width=50%".
						Result.Add(SWSystem.Units.SWSystem.iif(((Borland.Delphi.Units.System.CompStr(Width, "") != 0) && (Borland.Delphi.Units.System.CompStr(Width, "0") != 0)), "Width=" + Width, ""));
						Result.Add(SWSystem.Units.SWSystem.iif(((Borland.Delphi.Units.System.CompStr(Height, "") != 0) && (Borland.Delphi.Units.System.CompStr(Height, "0") != 0)), "Height=" + Height, ""));
						if ((Borland.Delphi.Units.System.CompStr(SysUtils.Trim(AText), "") != 0)) {
							// Text is written only when there is no control, so a control replaces
							// the text. For WML, the text is first converted with TextToWML.
							if (ReferenceEquals(Control, null)) {
								if (AContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML) {
									AText = TIWBaseWAPControl.TextToWML(TIWBaseWAPControl.MetaTIWBaseWAPControl.Instance, AText, true, false);
								}
								Result.Contents.AddText(AText, false);
							}
						}
						if ((Tag != null)) {
							Result.Contents.AddTagAsObject(Tag, false);
						}
					} catch {
						object TagObj = Result;
						SysUtils.FreeAndNil(ref TagObj); Result = TagObj as TIWWAPTag;
						throw;
					}
				} finally {
					// Clearing FGrid even on failure stops later SetControl calls from checking
					// against a stale grid.
					FGrid = null;
				}
			}
			return Result;
		}

		[Browsable(true)]
		public TIWCustomControlWAP Control {
			get {
				return FControl;
			}
			[param: In]
			set {
				SetControl(value);
			}
		}

		[Browsable(true)]
		public bool Header {
			get {
				return FHeader;
			}
			set {
				FHeader = value;
			}
		}

		[Browsable(true)]
		public string Height {
			get {
				return FHeight;
			}
			[param: In]
			set {
				SetHeight(value);
			}
		}

		[Browsable(true)]
		public string Text {
			get {
				return FText;
			}
			set {
				FText = value;
			}
		}

		[Browsable(true)]
		public TIWGridVAlign VAlign {
			get {
				return FVAlign;
			}
			set {
				FVAlign = value;
			}
		}

		[Browsable(true)]
		public bool Visible {
			get {
				return FVisible;
			}
			set {
				FVisible = value;
			}
		}

		[Browsable(true)]
		public string Width {
			get {
				return FWidth;
			}
			[param: In]
			set {
				SetWidth(value);
			}
		}

		[Browsable(true)]
		public bool Wrap {
			get {
				return FWrap;
			}
			set {
				FWrap = value;
			}
		}

		static TIWGridCellWAP() {
			RuntimeHelpers.RunClassConstructor(typeof(IWGridsWAP.Units.IWGridsWAP).TypeHandle);
		}

		private static void InvalidHeight([In] ref string s) {
			throw new Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidHeight, new object[] { s }));
		}

		private static void InvalidWidth([In] ref string s) {
			throw new Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSInvalidWidth, new object[] { s }));
		}
	}

	[TUnitName("IWGridsWAP")]
	public abstract partial class TIWCustomGridWAP : TIWCustomControlWAP
	{
		/// <summary>
		/// Subclasses append the row and cell tags to AGridTag; RenderWAP calls this after the
		/// table attributes are set.
		/// </summary>
		protected internal abstract void RenderCells(TIWBaseWAPComponentContext AContext, TIWWAPTag AGridTag);
		protected internal int FColumnCount;

		protected internal int FRowCount;

		/// <summary>
		/// SetControl uses this to refuse a grid that already owns the cell.
		/// </summary>
		protected internal abstract bool IsValidCell(TIWGridCellWAP ACell);

		protected internal void DoRenderCell(TIWGridCellWAP ACell, [In] int ARow, [In] int AColumn) {
			if ((get_OnRenderCell() != null)) {
				get_OnRenderCell().Invoke(ACell, ARow, AColumn);
			}
		}

		/// <summary>
		/// Defaults: FrameBuffer 40, an empty caption, and a size of 300 by 150.
		/// </summary>
		protected internal override void InitControl() {
			base.InitControl();
			FFrameBuffer = 40;
			FCaption = "";
			base.Width = 300;
			base.Height = 150;
		}

		public override TIWWAPTag RenderWAP(TIWBaseWAPComponentContext AContext) {
			TIWWAPTag Result = new TIWWAPTag("TABLE", null, 0);
			// The columns attribute is written only for WML; padding and spacing are written only
			// for XHTML MP.
			if (AContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML) {
				// When using XHTMLMP, this is not valid
				Result.AddIntegerParam("columns", FColumnCount);
			}
			try {
				if (AContext.WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP) {
					Result.AddIntegerParam("CELLPADDING", CellPadding);
					Result.AddIntegerParam("CELLSPACING", CellSpacing);
				}
				// With UseSize on, the table width comes from the control's Width, for example 300
				// by default.
				if (UseSize) {
					Result.AddIntegerParam("WIDTH", base.Width);
				}
				RenderCells(AContext, Result);
			} catch {
				object TagObj = Result;
				SysUtils.FreeAndNil(ref TagObj); Result = TagObj as TIWWAPTag;
				throw;
			}
			return Result;
		}

		protected internal string FCaption;

		protected internal TIWGridCellWAP[][] FCells;

		protected internal int FCellPadding;

		protected internal int FCellSpacing;

		protected internal int FFrameBuffer;

		protected internal TIWGridLines FLines;

		protected internal TIWOnRenderCellWAP FOnRenderCell;

		protected internal bool FUseSize;

		[Browsable(true)]
		public string Caption {
			get {
				return FCaption;
			}
			set {
				FCaption = value;
			}
		}

		[Browsable(true)]
		public int CellPadding {
			get {
				return FCellPadding;
			}
			set {
				FCellPadding = value;
			}
		}

		[Browsable(true)]
		public int CellSpacing {
			get {
				return FCellSpacing;
			}
			set {
				FCellSpacing = value;
			}
		}

		[Browsable(true)]
		public int FrameBuffer {
			get {
				return FFrameBuffer;
			}
			set {
				FFrameBuffer = value;
			}
		}

		[Browsable(true)]
		public TIWGridLines Lines {
			get {
				return FLines;
			}
			set {
				FLines = value;
			}
		}

		/// <summary>
		/// The accessors are synchronized, so reads and writes of the single handler are
		/// serialized.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TIWOnRenderCellWAP get_OnRenderCell() {
			return FOnRenderCell;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnRenderCell(TIWOnRenderCellWAP Value) {
			FOnRenderCell = Value;
		}

		/// <summary>
		/// Only one handler is held: add replaces the previous one, and remove clears it whichever
		/// handler is passed.
		/// </summary>
		public event TIWOnRenderCellWAP OnRenderCell {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnRenderCell(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				set_OnRenderCell(null);
			}
		}

		[Browsable(true)]
		public bool UseSize {
			get {
				return FUseSize;
			}
			set {
				FUseSize = value;
			}
		}

		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TIWCustomGridWAP() {
			RuntimeHelpers.RunClassConstructor(typeof(IWGridsWAP.Units.IWGridsWAP).TypeHandle);
		}

		public TIWCustomGridWAP(Component AOwner)
			: base(AOwner) {
		}
	}
}
