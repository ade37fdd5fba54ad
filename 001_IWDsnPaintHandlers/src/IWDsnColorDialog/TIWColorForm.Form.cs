// The colour dialog's form: the controls its code uses as fields and the events it handles, which its form file
// (not held by the part) would have created and hooked up. They are made here, in their plainest working form, just
// before the form's OnCreate (FormCreate) runs, where the code expects them. Captions that the code does not set
// are the controls' names, as the designer gives a new control; the buttons are the part's usual Ok/Cancel pair.
namespace IWDsnColorDialog
{
	using Borland.Vcl;

	public partial class TIWColorForm
	{
		protected override void DoCreate()
		{
			Name = "IWColorForm";
			Caption = Name;
			Width = 640;
			Height = 400;
			Position = TPosition.poScreenCenter;
			OnCreate = new TNotifyEvent(FormCreate);
			OnDestroy = new TNotifyEvent(FormDestroy);
			OnMouseMove = new TMouseMoveEvent(FormMouseMove);

			StatusBar1 = new TStatusBar(this);
			StatusBar1.Name = "StatusBar1";
			StatusBar1.Parent = this;
			StatusBar1.SimplePanel = true;

			PageControl1 = new TPageControl(this);
			PageControl1.Name = "PageControl1";
			PageControl1.Parent = this;
			PageControl1.SetBounds(8, 8, 480, 330);
			TabSheetWeb = Page("TabSheetWeb");
			TabSheetSys = Page("TabSheetSys");
			TabSheet1 = Page("TabSheet1");

			// The web colours (IWColors, 143 of them) fill a 13 x 11 grid, the system colours an 8 x 7 one.
			WebColorsGrid = Grid("WebColorsGrid", TabSheetWeb, 8, 8, 13, 11, 22);
			WebColorsGrid.OnDrawCell = new TDrawCellEvent(WebColorsGridDrawCell);
			WebColorsGrid.OnSelectCell = new TSelectCellEvent(WebColorsGridSelectCell);
			WebColorsGrid.OnMouseMove = new TMouseMoveEvent(WebColorsGridMouseMove);
			SysColorsGrid = Grid("SysColorsGrid", TabSheetSys, 8, 8, 8, 7, 30);
			SysColorsGrid.OnDrawCell = new TDrawCellEvent(SysColorsGridDrawCell);
			SysColorsGrid.OnSelectCell = new TSelectCellEvent(SysColorsGridSelectCell);
			SysColorsGrid.OnMouseMove = new TMouseMoveEvent(SysColorsGridMouseMove);

			// The hue/saturation field (FormCreate sizes it), its brightness bar, the HSB and RGB boxes, the picked
			// colour and the custom colours (2 rows of 8).
			PaintBoxColor = new TPaintBox(this);
			PaintBoxColor.Name = "PaintBoxColor";
			PaintBoxColor.Parent = TabSheet1;
			PaintBoxColor.SetBounds(8, 8, 202, 202);
			PaintBoxColor.OnPaint = new TNotifyEvent(PaintBoxColorPaint);
			PaintBoxColor.OnMouseMove = new TMouseMoveEvent(PaintBoxColorMouseMove);
			PaintBoxColor.OnMouseDown = new TMouseEvent(PaintBoxColorMouseDown);
			TrackBright = new TTrackBar(this);
			TrackBright.Name = "TrackBright";
			TrackBright.Parent = TabSheet1;
			TrackBright.Orientation = TTrackBarOrientation.trVertical;
			TrackBright.SetBounds(216, 8, 45, 202);
			TrackBright.OnChange = new TNotifyEvent(TrackBrightChange);
			Label1 = Label("Label1", TabSheet1, 270, 12);
			EditHue = Edit("EditHue", 330, 8, new TNotifyEvent(EditHueChange));
			Label2 = Label("Label2", TabSheet1, 270, 40);
			EditSat = Edit("EditSat", 330, 36, new TNotifyEvent(EditSatChange));
			Label3 = Label("Label3", TabSheet1, 270, 68);
			EditBright = Edit("EditBright", 330, 64, new TNotifyEvent(EditBrightChange));
			LabelR = Label("LabelR", TabSheet1, 270, 104);
			editRed = Edit("editRed", 330, 100, new TNotifyEvent(editRedChange));
			LabelG = Label("LabelG", TabSheet1, 270, 132);
			editGreen = Edit("editGreen", 330, 128, new TNotifyEvent(editGreenChange));
			LabelB = Label("LabelB", TabSheet1, 270, 160);
			editBlue = Edit("editBlue", 330, 156, new TNotifyEvent(editBlueChange));
			Label4 = Label("Label4", TabSheet1, 270, 192);
			PaintBoxPickedColor = new TPaintBox(this);
			PaintBoxPickedColor.Name = "PaintBoxPickedColor";
			PaintBoxPickedColor.Parent = TabSheet1;
			PaintBoxPickedColor.SetBounds(330, 188, 60, 24);
			PaintBoxPickedColor.OnPaint = new TNotifyEvent(PaintBoxPickedColorPaint);
			GridCustomColors = Grid("GridCustomColors", TabSheet1, 8, 220, 8, 2, 20);
			GridCustomColors.OnDrawCell = new TDrawCellEvent(GridCustomColorsDrawCell);
			GridCustomColors.OnSelectCell = new TSelectCellEvent(GridCustomColorsSelectCell);
			ButtonAdd = new TButton(this);
			ButtonAdd.Name = "ButtonAdd";
			ButtonAdd.Parent = TabSheet1;
			ButtonAdd.Caption = ButtonAdd.Name;
			ButtonAdd.SetBounds(180, 230, 75, 25);
			ButtonAdd.OnClick = new TNotifyEvent(ButtonAddClick);

			// The selection: its swatch and identifier, and the dialog's buttons.
			LabelSelection = Label("LabelSelection", this, 500, 30);
			PaintBoxSelection = new TPaintBox(this);
			PaintBoxSelection.Name = "PaintBoxSelection";
			PaintBoxSelection.Parent = this;
			PaintBoxSelection.SetBounds(500, 50, 120, 60);
			PaintBoxSelection.OnPaint = new TNotifyEvent(PaintBoxSelectionPaint);
			LabelIdent = Label("LabelIdent", this, 500, 120);
			Button1 = new TButton(this);
			Button1.Name = "Button1";
			Button1.Parent = this;
			Button1.Caption = "&Ok";
			Button1.Default = true;
			Button1.ModalResult = TModalResult.mrOk;
			Button1.SetBounds(500, 280, 75, 25);
			Button2 = new TButton(this);
			Button2.Name = "Button2";
			Button2.Parent = this;
			Button2.Caption = "&Cancel";
			Button2.Cancel = true;
			Button2.ModalResult = TModalResult.mrCancel;
			Button2.SetBounds(500, 312, 75, 25);

			base.DoCreate();
		}

		TTabSheet Page(string AName)
		{
			TTabSheet Result = new TTabSheet(this);
			Result.Name = AName;
			Result.Caption = AName;
			Result.PageControl = PageControl1;
			return Result;
		}

		TDrawGrid Grid(string AName, TWinControl AParent, int ALeft, int ATop, int ACols, int ARows, int ACellSize)
		{
			TDrawGrid Result = new TDrawGrid(this);
			Result.Name = AName;
			Result.Parent = AParent;
			Result.FixedCols = 0;
			Result.FixedRows = 0;
			Result.ColCount = ACols;
			Result.RowCount = ARows;
			Result.DefaultColWidth = ACellSize;
			Result.DefaultRowHeight = ACellSize;
			Result.SetBounds(ALeft, ATop, ACols * ACellSize + 4, ARows * ACellSize + 4);
			return Result;
		}

		TLabel Label(string AName, TWinControl AParent, int ALeft, int ATop)
		{
			TLabel Result = new TLabel(this);
			Result.Name = AName;
			Result.Parent = AParent;
			Result.Caption = AName;
			Result.SetBounds(ALeft, ATop, 120, 13);
			return Result;
		}

		TEdit Edit(string AName, int ALeft, int ATop, TNotifyEvent AOnChange)
		{
			TEdit Result = new TEdit(this);
			Result.Name = AName;
			Result.Parent = TabSheet1;
			Result.SetBounds(ALeft, ATop, 50, 21);
			Result.OnChange = AOnChange;
			return Result;
		}
	}
}
