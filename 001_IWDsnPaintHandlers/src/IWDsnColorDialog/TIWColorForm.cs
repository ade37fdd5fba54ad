/*
 * Implements a colour picker form with four ways to choose a colour: a grid of web colours, a grid
 * of system colour names, a custom-colour grid, and a hue/saturation plane with brightness, HSB
 * and RGB entry boxes. Every path ends in SelectedIdentifier or in the
 * Hue/Sat/Bright/Red/Green/Blue properties. Their setters write the matching edit box while
 * FIsInternalUICommand is raised, so the edit-change handlers ignore updates made by code.
 * CalcPickedColor converts in one direction, HSB to RGB or RGB to HSB, and stores PickedColor.
 * DrawMarker keeps a cross on the hue/saturation plane in step with Hue and Sat. The constructor
 * stores the caller's custom-colour list before DoCreate, so FormCreate can pad that same list
 * rather than replace it.
 */
namespace IWDsnColorDialog
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	[TUnitNameAttribute("IWDsnColorDialog")]
	public partial class TIWColorForm : TForm
	{
        public TStatusBar StatusBar1;
        public TLabel LabelSelection;
        public TPaintBox PaintBoxSelection;
        public TLabel LabelIdent;
        public TPageControl PageControl1;
        public TTabSheet TabSheetWeb;
        public TTabSheet TabSheetSys;
        public TDrawGrid WebColorsGrid;
        public TDrawGrid SysColorsGrid;
        public TButton Button1;
        public TButton Button2;
        public TTabSheet TabSheet1;
        public TPaintBox PaintBoxColor;
        public TLabel Label1;
        public TLabel Label2;
        public TLabel Label3;
        public TEdit EditHue;
        public TEdit EditSat;
        public TEdit EditBright;
        public TTrackBar TrackBright;
        public TDrawGrid GridCustomColors;
        public TButton ButtonAdd;
        public TPaintBox PaintBoxPickedColor;
        public TLabel Label4;
        public TLabel LabelR;
        public TLabel LabelG;
        public TLabel LabelB;
        public TEdit editRed;
        public TEdit editGreen;
        public TEdit editBlue;
	  
		/// <summary>
		/// Colour components as single bytes; they are changed only through the Red/Green/Blue
		/// setters so that the RGB edit boxes stay in step.
		/// </summary>
		internal int FBlue;
		internal int FRed;
		internal int FGreen;
		/// <summary>
		/// Raised by every component setter while it writes an edit box or the track bar, so the
		/// change handlers return early instead of parsing the text back and recomputing.
		/// </summary>
		internal bool FIsInternalUICommand;
		/// <summary>
		/// System colour names, in the order GetColorValues reports them; a grid cell's row-major
		/// index selects an entry.
		/// </summary>
		internal TStringList FSysColors;
		/// <summary>
		/// Custom colours as "$" hex strings, or "" for an empty slot; the list is supplied by the
		/// caller and shared with it.
		/// </summary>
		internal TStringList FCustomColors;
		/// <summary>
		/// Numeric colour of the current SelectedIdentifier, used to fill PaintBoxSelection.
		/// </summary>
		internal int FSelectedColor;
		/// <summary>
		/// Position of the cross currently drawn on PaintBoxColor; FX of -1 means no cross is on
		/// screen to erase.
		/// </summary>
		internal int FX;
		internal int FY;
		/// <summary>
		/// False until PaintBoxColor has painted once, so DrawMarker draws nothing on a canvas that
		/// has not been filled yet.
		/// </summary>
		internal bool FIsMarkerEnabled;
		
		[Browsable(false)]
		public string SelectedIdentifier
		{
			[param: In]
			set{SetSelectedIdentifier(value);}
			get {return FSelectedIdentifier;}
		}
		
		/// <summary>
		/// Cells are numbered row-major: with 10 columns, column 3 of row 2 gives index 23. Only
		/// indices 0 to 142 map to IWColors entries; other cells select nothing.
		/// </summary>
		public void WebColorsGridSelectCell(Object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			int i = ACol + ARow * WebColorsGrid.ColCount;
			if ((i >= 0) && (i <= 142))
			{
				this.SelectedIdentifier = IWColor.Units.IWColor.IWColors[i].Name;
			}
		}

		/// <summary>
		/// Indices 0 to 142 are filled with the web colour's value; any cell past that gets a black
		/// X.
		/// </summary>
		public void WebColorsGridDrawCell(Object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State)
		{
      TColor c;
      int i;

			i = ACol + ARow * WebColorsGrid.ColCount;
			if ((i >= 0) && (i <= 142))
			{
				c = (TColor) (IWColor.Units.IWColor.IWColors[i].Value);
				WebColorsGrid.Canvas.Brush.Color = c;
				WebColorsGrid.Canvas.FillRect(Rect);
			}
			else
			{
        WebColorsGrid.Canvas.Pen.Color = TColor.clBlack;
        WebColorsGrid.Canvas.MoveTo(Rect.Left, Rect.Top);
        WebColorsGrid.Canvas.LineTo(Rect.Right, Rect.Bottom);
        WebColorsGrid.Canvas.MoveTo(Rect.Right, Rect.Top);
        WebColorsGrid.Canvas.LineTo(Rect.Left, Rect.Bottom);
			}
		}

		/// <summary>
		/// Each system colour is held as a name, so IdentToColor resolves it to its current value
		/// before the cell is filled.
		/// </summary>
		public void SysColorsGridDrawCell(Object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State)
		{
			int i;
			int color = 0;

			i = ACol + ARow * SysColorsGrid.ColCount;
			if ((i >= 0) && (i < FSysColors.Count))
			{
				string s = FSysColors[i];
				Graphics.IdentToColor(s, ref color);
				SysColorsGrid.Canvas.Brush.Color = (TColor) (color);
				SysColorsGrid.Canvas.FillRect(Rect);
			}
			else
			{
				SysColorsGrid.Canvas.Pen.Color = TColor.clBlack;
        SysColorsGrid.Canvas.MoveTo(Rect.Left, Rect.Top);
        SysColorsGrid.Canvas.LineTo(Rect.Right, Rect.Bottom);
        SysColorsGrid.Canvas.MoveTo(Rect.Right, Rect.Top);
        SysColorsGrid.Canvas.LineTo(Rect.Left, Rect.Bottom);
			}
		}

		/// <summary>
		/// Runs from DoCreate in the constructor, after FCustomColors has been set.
		/// </summary>
		public void FormCreate(Object Sender)
		{
			// Two extra pixels leave room for the one-pixel white border drawn by
			// PaintBoxColorPaint, so the colour plane occupies 1..HuePoints by 1..SatPoints.
			PaintBoxColor.Width = IWDsnColorDialog.Units.IWDsnColorDialog.HuePoints + 2;
			PaintBoxColor.Height = IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints + 2;

			TrackBright.Min = 0;
			TrackBright.Max = IWDsnColorDialog.Units.IWDsnColorDialog.BrightPoints - 1;
			TrackBright.Frequency = 10;

			this.Hue = 0;
			this.Sat = 0;
			// Integer division sets the start brightness near three quarters of the range; with
			// BrightPoints of 100 this is 50 + 25 = 75.
			this.Bright = IWDsnColorDialog.Units.IWDsnColorDialog.BrightPoints / 2 + IWDsnColorDialog.Units.IWDsnColorDialog.BrightPoints / 4;
			CalcPickedColor(false);

			FSysColors = new TStringList();
			// A list passed to the constructor is kept, so colours the caller stored survive
			// between dialogs.
			if (FCustomColors == null)
			  FCustomColors = new TStringList();

			// init custom color grid's cell count	
			int colors = GridCustomColors.ColCount * GridCustomColors.RowCount;

			// Pads the list with empty slots, so each custom-grid cell index reads a valid entry.
			if (FCustomColors.Count < colors)
			{
				int new_colors = colors - FCustomColors.Count;

				for (int i=0; i<=new_colors; i++)
				  FCustomColors.Add("");
		
			}
			// Calls SystemColorsCallback once per system colour name, filling FSysColors before
			// the grid draws.
			Graphics.GetColorValues(SystemColorsCallback);

		}

		
		/// <summary>
		/// Only FSysColors is freed here; FCustomColors belongs to the caller.
		/// </summary>
		public void FormDestroy(Object Sender)
		{
			// FreeAndNil takes its argument by reference as an object, so the list goes through a
			// local and the result, nil, is copied back.
			object list = FSysColors;
			SysUtils.FreeAndNil(ref list);
			FSysColors = list as TStringList;
		}

		/// <summary>
		/// Shows the name of the web colour under the pointer, using the same index and 0 to 142
		/// range as the draw handler.
		/// </summary>
		public void WebColorsGridMouseMove(Object Sender, TShiftState Shift, int X, int Y)
		{
			int col = 0, row = 0;
			WebColorsGrid.MouseToCell(X, Y, ref col, ref row);
					
			int i = col + row * WebColorsGrid.ColCount;

			if ((i >= 0) && (i <= 142))
				StatusBar1.SimpleText = IWColor.Units.IWColor.IWColors[i].Name;
			else
				StatusBar1.SimpleText = "";
		}

		public void FormMouseMove(Object Sender, TShiftState Shift, int X, int Y)
		{
			// clean up status bar
			StatusBar1.SimpleText = "";
		}

		public void SysColorsGridMouseMove(Object Sender, TShiftState Shift, int X, int Y)
		{
			int col = 0, row = 0;
			SysColorsGrid.MouseToCell(X, Y, ref col, ref row);
					
			int i = col + row * SysColorsGrid.ColCount;

			if ((i >= 0) && (i < FSysColors.Count))
				StatusBar1.SimpleText = FSysColors[i];
			else
				StatusBar1.SimpleText = "";
		}

		public void SysColorsGridSelectCell(Object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			int i = ACol + ARow * SysColorsGrid.ColCount;
			if ((i >= 0) && (i < FSysColors.Count))
			{
				SelectedIdentifier = FSysColors[i];
			}	
		}

		/// <summary>
		/// Nothing is drawn while no identifier is selected, so the box keeps its background.
		/// </summary>
		public void PaintBoxSelectionPaint(Object Sender)
		{
			if (SelectedIdentifier != "")
			{
				PaintBoxSelection.Canvas.Brush.Color = (TColor) (FSelectedColor);
				PaintBoxSelection.Canvas.FillRect(Types.Rect(0, 0, PaintBoxSelection.Width - 1, PaintBoxSelection.Height - 1));
			}
		}

		/// <summary>
		/// Draws a white border, then every hue/saturation pixel at a fixed brightness, then the
		/// marker.
		/// </summary>
		public void PaintBoxColorPaint(Object Sender)
		{
			int i, j, x;

			TCanvas P = PaintBoxColor.Canvas;

			P.Pen.Color = TColor.clWhite;

			P.MoveTo(0, 0);
			P.LineTo(PaintBoxColor.Width - 1, 0);
			P.LineTo(PaintBoxColor.Width - 1, PaintBoxColor.Height - 1);
			P.LineTo(0, PaintBoxColor.Height - 1);
			P.LineTo(0, 0);

			// x / 200 gives a fixed brightness of 0.75 for the whole plane, independent of the
			// Bright setting.
			x = 150;

			// Saturation j is drawn at y = SatPoints - j, so the top row is the highest
			// saturation; this is the same mapping SatToY uses.
			for (j = IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints - 1; j >= 0; j--)
			{
				for (i = 0; i <= IWDsnColorDialog.Units.IWDsnColorDialog.HuePoints - 1; i++)
					PaintBoxColor.Canvas.set_Pixels(i + 1, IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints - 1 - j + 1, (TColor) (HSBtoRGB((double) i/IWDsnColorDialog.Units.IWDsnColorDialog.HuePoints, (double) j/IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints, (double) x/200)));
			}

			// Repainting overwrote the old cross, so FX is reset to -1; otherwise DrawMarker would
			// invert that spot again and leave a stray cross.
			FIsMarkerEnabled = true;
			FX = -1;
			FY = -1;
			DrawMarker();
		}

		/// <summary>
		/// Reacts only while the left button is held and the point lies inside the border, so
		/// XToHue and YToSat return values in 0..HuePoints-1 and 0..SatPoints-1.
		/// </summary>
		public void PaintBoxColorMouseMove(Object Sender, TShiftState Shift, int X, int Y)
		{
			if (((Shift & TShiftState.ssLeft) != 0) && 
				(X >= 1) && (Y >= 1) && (X <= PaintBoxColor.Width - 2) && (Y <= PaintBoxColor.Height - 2))
			{
				Hue = XToHue(X);
				Sat = YToSat(Y);
				DrawMarker();
				CalcPickedColor(false);
			}
		}

		/// <summary>
		/// A click picks the colour under the pointer by reusing the drag logic.
		/// </summary>
		public void PaintBoxColorMouseDown(Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (Button == TMouseButton.mbLeft)
				this.PaintBoxColorMouseMove(Sender, Shift, X, Y);
		}

		/// <summary>
		/// The guard skips the event that SetBright raises when it moves the track bar itself.
		/// </summary>
		public void TrackBrightChange(Object Sender)
		{
			if (!FIsInternalUICommand){
				this.Bright = TrackBright.Position;
				CalcPickedColor(false);
			}
		}

		public void PaintBoxPickedColorPaint(Object Sender)
		{
			PaintBoxPickedColor.Canvas.Brush.Color = (TColor) (PickedColor);
			PaintBoxPickedColor.Canvas.FillRect(Types.Rect(0, 0, PaintBoxPickedColor.Width - 1, PaintBoxPickedColor.Height - 1));
		}

		/// <summary>
		/// Slots holding "" and indices beyond the list are drawn as a white cell with a black X.
		/// </summary>
		public void GridCustomColorsDrawCell(Object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State)
		{
      int index, c;
      string s;
      bool b;

			c = 0;
			b = false;
			index = ACol + ARow * GridCustomColors.ColCount;
			if ((index >= 0) && (index < FCustomColors.Count))
			{
				s = FCustomColors[index].ToString();
				if (s != "")
				{
					// StrToInt accepts the "$" hex prefix written by ButtonAddClick.
					c = SysUtils.StrToInt(s);
					b = true;
				}
			}

			if (b)
			{
				GridCustomColors.Canvas.Brush.Color = (TColor) (c);
				GridCustomColors.Canvas.FillRect(Rect);
			}
			else
			{
        GridCustomColors.Canvas.Brush.Color = TColor.clWhite;
        GridCustomColors.Canvas.FillRect(Rect);
        GridCustomColors.Canvas.Pen.Color = TColor.clBlack;
        GridCustomColors.Canvas.MoveTo(Rect.Left, Rect.Top);
        GridCustomColors.Canvas.LineTo(Rect.Right, Rect.Bottom);
        GridCustomColors.Canvas.MoveTo(Rect.Right, Rect.Top);
        GridCustomColors.Canvas.LineTo(Rect.Left, Rect.Bottom);
			}
		}

		/// <summary>
		/// Stores PickedColor in the currently selected custom cell as eight hex digits; for
		/// example, 255 becomes "$000000FF".
		/// </summary>
		public void ButtonAddClick(Object Sender)
		{
      int index;

			index = GridCustomColors.Col + GridCustomColors.Row * GridCustomColors.ColCount;

			FCustomColors[index] = "$" + SysUtils.IntToHex(PickedColor, 8);
			GridCustomColors.Repaint();

		}

		/// <summary>
		/// An empty slot leaves the selection unchanged; a filled one is passed on as a numeric
		/// identifier, which SetSelectedIdentifier loads into the RGB boxes.
		/// </summary>
		public void GridCustomColorsSelectCell(Object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			
			int index;

			// select the color to be used as reference color
			index = ACol + ARow * GridCustomColors.ColCount;
			if (FCustomColors[index].ToString() != "")
			{
				SelectedIdentifier = FCustomColors[index].ToString();
			}

		}

		/// <summary>
		/// Text that is not a number makes StrToInt throw; the exception is swallowed and the value
		/// stays invalid.
		/// </summary>
		public void EditHueChange(Object Sender)
		{
			if (FIsInternalUICommand) return;

      int i;
      bool valid;

			valid = false;
			i = 0;
			try
			{
				i = SysUtils.StrToInt(EditHue.Text);
				if ((i >= 0) && (i < IWDsnColorDialog.Units.IWDsnColorDialog.HuePoints))
					valid = true;
			}
			catch(Exception E){}

			// An empty box is left alone, so the user can clear it and type a new number.
			if (EditHue.Text != "")
			{
				if (valid)
				{
					Hue = i;
					CalcPickedColor(false);
					DrawMarker();
				}
				else
				{
					// Assigning the current value through the setter writes it back to the box, so
					// out-of-range or non-numeric text is replaced with the last valid hue.
					Hue = Hue;
				}
			}
		}

		/// <summary>
		/// Same parse, range check and revert as EditHueChange, applied to saturation.
		/// </summary>
		public void EditSatChange(Object Sender)
		{
			if (FIsInternalUICommand) return;

      int i;
      bool valid;

			valid = false;
			i = 0;
			try
			{
				i = SysUtils.StrToInt(EditSat.Text);
				if ((i >= 0) && (i < IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints))
					valid = true;
			}
			catch(Exception E){}

			if (EditSat.Text != "")
			{
				
				if (valid)
				{
					Sat = i;
					CalcPickedColor(false);
					DrawMarker();
				}
				else
				{
					Sat = Sat;
				}
			}
		}

		/// <summary>
		/// Brightness does not move the cross, because the plane is drawn at a fixed brightness, so
		/// DrawMarker is not called here.
		/// </summary>
		public void EditBrightChange(Object Sender)
		{
			if (FIsInternalUICommand) return;

			 int i;
			 bool valid;

			valid = false;
			i = 0;
			try
			{
				i = SysUtils.StrToInt(EditBright.Text);
				if ((i >= 0) && (i < IWDsnColorDialog.Units.IWDsnColorDialog.BrightPoints))
					valid = true;
			}
			catch(Exception E){}

			if (EditBright.Text != "")
			{
				if (valid)
				{
					Bright = i;
					CalcPickedColor(false);
				}
				else
				{
					Bright = Bright;
				}
			}
		}

		/// <summary>
		/// RGB edits pass true, so hue, saturation and brightness are derived from the components
		/// rather than the reverse.
		/// </summary>
		public void editRedChange(Object Sender)
		{
			if (FIsInternalUICommand) return;
	
      int i;
			bool valid;

			valid = false;
			i = 0;
			try
			{
				i = SysUtils.StrToInt(editRed.Text);
				if ((i >= 0) && (i < IWDsnColorDialog.Units.IWDsnColorDialog.RedPoints))
					valid = true;
			}
			catch(Exception E){}

			if (editRed.Text != "")
			{
				if (valid)
				{
					Red = i;
					CalcPickedColor(true);
					DrawMarker();
				}
				else
				{
					Red = Red;
				}
			}
		}

		public void editGreenChange(Object Sender)
		{
			if (FIsInternalUICommand) return;

      int i;
			bool valid;
 
			valid = false;
			i = 0;
			try
			{
				i = SysUtils.StrToInt(editGreen.Text);
				if ((i >= 0) && (i < IWDsnColorDialog.Units.IWDsnColorDialog.GreenPoints))
					valid = true;
			}
			catch(Exception E){}

			if (editGreen.Text != "")
			{
				if (valid)
				{
					Green = i;
					CalcPickedColor(true);
					DrawMarker();
				}
				else
				{
					Green = Green;
				}
			}
		}

		public void editBlueChange(Object Sender)
		{
			if (FIsInternalUICommand) return;

			int i;
			bool valid;

			valid = false;
			i = 0;
			try
			{
				i = SysUtils.StrToInt(editBlue.Text);
				if ((i >= 0) && (i < IWDsnColorDialog.Units.IWDsnColorDialog.BluePoints))
					valid = true;
			}
			catch(Exception E){}

			if (editBlue.Text != "")
			{
				if (valid)
				{
					Blue = i;
					CalcPickedColor(true);
					DrawMarker();
				}
				else
				{
					Blue = Blue;
				}
			}
		}

	  /// <summary>
	  /// pmNot inverts the pixels under the pen, so drawing the same cross a second time restores
	  /// the image; this lets the old cross be erased without repainting the plane.
	  /// </summary>
	  internal void DrawMarker()
		{
      TPenMode OldMode;

			if (FIsMarkerEnabled)
			{
				OldMode = PaintBoxColor.Canvas.Pen.Mode;
        PaintBoxColor.Canvas.Pen.Mode = TPenMode.pmNot;
        PaintBoxColor.Canvas.Pen.Color = TColor.clBlack;

				// Draws over the previous cross, which inverts it away.
				if (FX != -1)
				{
					PaintBoxColor.Canvas.MoveTo(FX, FY - 10);
					PaintBoxColor.Canvas.LineTo(FX, FY + 10);
					PaintBoxColor.Canvas.MoveTo(FX - 10, FY);
					PaintBoxColor.Canvas.LineTo(FX + 10, FY);
				}


				// The cross is 21 pixels wide and centred on the point for the current Hue and
				// Sat.
				FX = HueToX(this.Hue);
				FY = SatToY(this.Sat);
				PaintBoxColor.Canvas.MoveTo(FX, FY - 10);
				PaintBoxColor.Canvas.LineTo(FX, FY + 10);
				PaintBoxColor.Canvas.MoveTo(FX - 10, FY);
				PaintBoxColor.Canvas.LineTo(FX + 10, FY);

				PaintBoxColor.Canvas.Pen.Mode = OldMode;
			}
		}

	  /// <summary>
	  /// Converts in one direction only: from Hue/Sat/Bright when AFromRGB is false, or from
	  /// Red/Green/Blue when it is true.
	  /// </summary>
	  internal void CalcPickedColor(bool AFromRGB)
		{
			double H, S, A;

			if (!AFromRGB)
			{
				PickedColor = HSBtoRGB((double) Hue/IWDsnColorDialog.Units.IWDsnColorDialog.HuePoints,
															(double) Sat/IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints,
															(double) Bright/IWDsnColorDialog.Units.IWDsnColorDialog.BrightPoints);

				// The low byte is red, the next is green, the third is blue; for example
				// 0x00FF8000 gives Red 0, Green 128, Blue 255.
				Red = PickedColor & 255;
				Green = (PickedColor & 65280) >> 8;
				Blue = (PickedColor & 0xFF0000) >> 16;
			}
			else
			{
				// RGBToHSB returns fractions in 0..1, which are scaled back to each grid's point
				// count.
				RGBToHSB(Red, Green, Blue, out H, out S, out A);
				unchecked {Hue = (int) System.Math.Round(H * IWDsnColorDialog.Units.IWDsnColorDialog.HuePoints);
				Sat = (int) System.Math.Round(S * IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints);
				Bright = (int) System.Math.Round(A * IWDsnColorDialog.Units.IWDsnColorDialog.BrightPoints);}
				// Rebuilds the colour directly from the components rather than from the rounded
				// HSB values.
				PickedColor = Red | (Green << 8) | (Blue << 16);
			}
		}

	  /// <summary>
	  /// Called once for each name reported by GetColorValues.
	  /// </summary>
	  internal void SystemColorsCallback([In] string S)
		{
			FSysColors.Add(S);
		}
								 
		
		internal string FSelectedIdentifier;
		
	  internal void SetSelectedIdentifier([In] string Value)
		{
				FSelectedIdentifier = Value;
				LabelIdent.Caption = "Identifier: " + FSelectedIdentifier;
        
        // When the identifier is not a web or system color name, it is parsed as a number, such as
        // a "$" hex custom color. A numeric value
        // switches to the third page and loads the RGB entry boxes, then re-derives hue,
        // saturation and brightness from them.
        if (!IWColor.Units.IWColor.IdentToIWColor(FSelectedIdentifier, ref FSelectedColor))
        {
					FSelectedColor = SysUtils.StrToInt(FSelectedIdentifier);

        	if (PageControl1.ActivePageIndex != 2)
        		PageControl1.ActivePageIndex = 2;

        	Red = FSelectedColor & 255;
					Green = (FSelectedColor & 65280) >> 8;
					Blue = (FSelectedColor & 0xFF0000) >> 16;
          SetPickedColor(FSelectedColor);
          CalcPickedColor(true);
        }

        // The swatch is repainted whatever kind of identifier was given.
        PaintBoxSelection.Repaint();
        

		}
		
		internal int FHue;
		
	  /// <summary>
	  /// Writing goes through SetHue, which also updates EditHue; Sat, Bright and the RGB
	  /// properties follow the same pattern.
	  /// </summary>
	  internal int Hue
		{
			get { return FHue;}
			set {SetHue(value);}
		}

		internal int FSat;
		
	  internal int Sat
		{
			get { return FSat;}
			set {SetSat(value);}
		}

		internal int FBright;
		
	  internal int Bright
		{
			get { return FBright;}
			set {SetBright(value);}
		}

		internal int FPickedColor;
		
	  internal int PickedColor
		{
			get { return FPickedColor;}
			set {SetPickedColor(value);}
		}

	  internal int Red
		{
			get { return FRed;}
			set {SetRed(value);}
		}

	  internal int Green
		{
			get { return FGreen;}
			set {SetGreen(value);}
		}

	  internal int Blue
		{
			get { return FBlue;}
			set {SetBlue(value);}
		}

	  /// <summary>
	  /// The previous flag value is saved and restored, rather than cleared, so setters called
	  /// while the flag is already raised leave it raised; finally restores it even if an
	  /// assignment throws.
	  /// </summary>
	  internal void SetBright(int Bright)
		{
			bool bOld = FIsInternalUICommand;
			FIsInternalUICommand = true;
			try
			{
				FBright = Bright;
				TrackBright.Position = Bright;
				EditBright.Text = SysUtils.IntToStr(Bright);
			}
			finally
			{
				FIsInternalUICommand = bOld;
			}
		}

	  internal void SetHue(int Hue)
		{
			bool bOld = FIsInternalUICommand;
			FIsInternalUICommand = true;
			try
			{
				FHue = Hue;
				EditHue.Text = SysUtils.IntToStr(Hue);
			}
			finally
			{
				FIsInternalUICommand = bOld;
			}
		}

	  internal void SetSat(int Sat)
		{
			bool bOld = FIsInternalUICommand;
			FIsInternalUICommand = true;
			try
			{
				FSat = Sat;
				EditSat.Text = SysUtils.IntToStr(Sat);
			}
			finally
			{
				FIsInternalUICommand = bOld;
			}
		}

	  internal void SetRed(int AValue)
		{
			bool bOld = FIsInternalUICommand;
			FIsInternalUICommand = true;
			try
			{
				FRed = AValue;
				editRed.Text = SysUtils.IntToStr(Red);
			}
			finally
			{
				FIsInternalUICommand = bOld;
			}
		}

	  internal void SetGreen(int AValue)
		{
			bool bOld = FIsInternalUICommand;
			FIsInternalUICommand = true;
			try
			{
				FGreen = AValue;
				editGreen.Text = SysUtils.IntToStr(Green);
			}
			finally
			{
				FIsInternalUICommand = bOld;
			}
		}

	  internal void SetBlue(int AValue)
		{
			bool bOld = FIsInternalUICommand;
			FIsInternalUICommand = true;
			try
			{
				FBlue = AValue;
				editBlue.Text = SysUtils.IntToStr(Blue);
			}
			finally
			{
				FIsInternalUICommand = bOld;
			}
		}

	  /// <summary>
	  /// Assigning the field alone would not refresh the swatch, so this setter repaints it too.
	  /// </summary>
	  internal void SetPickedColor(int Color)
		{
			FPickedColor = Color;
			PaintBoxPickedColor.Repaint();
		}
		
	  /// <summary>
	  /// Takes hue, saturation and brightness as fractions in 0..1 and returns a 24-bit colour with
	  /// the component held in b in the low byte. Example: Hue 1/3, Sat 1, Bright 1 gives sector 2,
	  /// P = T = 0, and g = 255, which is 0x00FF00.
	  /// </summary>
	  internal int HSBtoRGB(double Hue, double Sat, double Bright)
		{
			int Result;
			double Factor;  // Factor is 'fractional part of Hue'

			int r = 0;
			int g = 0;
			int b = 0;

			// With zero saturation the colour is a grey: all three bytes equal Bright scaled to
			// 0..255 and rounded.
			if (Sat == 0)
			{
        unchecked {
				b = (int) (System.Math.Truncate(Bright * 255 + 0.5));
				g = (int) (System.Math.Truncate(Bright * 255 + 0.5));
				r = (int) (System.Math.Truncate(Bright * 255 + 0.5));
        }
			}
			else
			{
	  		// Floor keeps only the fractional part of Hue, so a hue of 1.0 maps to sector 0, the
	  		// same as 0.
	  		Factor = (Hue - Borland.Vcl.Units.Math.Floor(Hue)) * 6;
			int Sector = (int) System.Math.Truncate(Factor);
  			
				Factor = (double)(Factor - Borland.Vcl.Units.Math.Floor(Factor));
        // P, Q and T are the three intermediate levels that the six sectors combine with Bright.
        double P = Bright * (1 - Sat);
        double Q = Bright * (1 - Sat * Factor);
        double T = Bright * (1 - Sat * (1 - Factor));

  			unchecked 
        {
  			// Each sector of the hue circle assigns Bright, P, Q or T to the three components;
  			// adding 0.5 before truncating rounds to the nearest integer.
  			switch (Sector)
  			{
  				case 0:
  				{
  					b = (int) (System.Math.Truncate(Bright * 255 + 0.5));
  					g = (int) (System.Math.Truncate(T * 255 + 0.5));
  					r = (int) (System.Math.Truncate(P * 255 + 0.5));
  					break;
  				}
  				case 1:
  				{
  					b = (int) (System.Math.Truncate(Q * 255 + 0.5));
  					g = (int) (System.Math.Truncate(Bright * 255 + 0.5));
  					r = (int) (System.Math.Truncate(P * 255 + 0.5));
  					break;
  				}
  				case 2:
  				{
  					b = (int) (System.Math.Truncate(P * 255 + 0.5));
  					g = (int) (System.Math.Truncate(Bright * 255 + 0.5));
  					r = (int) (System.Math.Truncate(T * 255 + 0.5));
  					break;
  				}
  				case 3:
  				{
  					b = (int) (System.Math.Truncate(P * 255 + 0.5));
  					g = (int) (System.Math.Truncate(Q * 255 + 0.5));
  					r = (int) (System.Math.Truncate(Bright * 255 + 0.5));
  					break;
  				}
  				case 4:
  				{
  					b = (int) (System.Math.Truncate(T * 255 + 0.5));
  					g = (int) (System.Math.Truncate(P * 255 + 0.5));
  					r = (int) (System.Math.Truncate(Bright * 255 + 0.5));
  					break;
  				}
  				case 5:
  				{
  					b = (int) (System.Math.Truncate(Bright * 255 + 0.5));
  					g = (int) (System.Math.Truncate(P * 255 + 0.5));
  					r = (int) (System.Math.Truncate(Q * 255 + 0.5));
  					break;
  				}
  			}
        }

			}

      // r is masked to 24 bits, so the result never has bits above the third byte set.
      Result = (int) ((16777215 & (r << 16)) | (g << 8) | b);

      return Result;
		}

	  /// <summary>
	  /// Returns fractions in 0..1. For R 255, G 0, B 0: Max 255, Min 0, saturation 1, BC and GC
	  /// are both 1, hue is (BC - GC) / 6 = 0.
	  /// </summary>
	  internal void RGBToHSB(int R, int G, int B, out double AHue,out double ASat, out double ABright)
		{
			double AHueR, ASatR, ABrightR;
			int Max, Min;
	
			Max = Borland.Vcl.Units.Math.Max(Borland.Vcl.Units.Math.Max(R, G), B);
			ABrightR = Max / 255.0;

			Min = Borland.Vcl.Units.Math.Min(Borland.Vcl.Units.Math.Min(R, G), B);
			// Black (Max 0) would divide by zero, so its saturation is set to 0.
			if (Max != 0)
				ASatR = (double) (Max - Min) / Max;
			else
				ASatR = 0;

			if (ASatR == 0)
			{
				AHueR = 0;
			}
			else
			{
        unchecked
        {
          // Each value is how far that component sits below the maximum, relative to the spread;
          // the component at the maximum scores 0.
          double RC = (double) (Max - R) / (double) (Max - Min);
          double GC = (double) (Max - G) / (double) (Max - Min);
          double BC = (double) (Max - B) / (double) (Max - Min);
          if (R == Max)
            AHueR = BC - GC;
          else if (G == Max)
            AHueR = 2 + RC - BC;
          else AHueR = 4 + GC - RC;
  	  		
          // Wrapping a negative result by adding 1 keeps the hue in 0..1; for example a raw -1/6
          // becomes 5/6.
          AHueR = AHueR / 6;
          if (AHueR < 0)
            AHueR = AHueR + 1;
        }

			}

			unchecked
			{
			AHue = AHueR;
			ASat = ASatR;
			ABright = ABrightR;
			}
		}

	  /// <summary>
	  /// Inverse of HueToX: the one-pixel border shifts every column by one.
	  /// </summary>
	  internal int XToHue(int X)
		{
			int Result;

			unchecked {Result = X - 1;}
			return Result;
		}

		/// <summary>
		/// Inverse of SatToY: y = 1 gives SatPoints - 1, the highest saturation, and y = SatPoints
		/// gives 0.
		/// </summary>
		internal int YToSat(int Y)
		{
			int Result;

			unchecked 
      {
        Result = Y - 1;
        Result = IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints - 1 - Result;
      }
			
			return Result;
		}

	  internal int HueToX(int Hue)
		{
			int Result;

			unchecked {Result = Hue + 1;}
			
			return Result;
		}

	  /// <summary>
	  /// Matches the row used for saturation j in PaintBoxColorPaint: y = SatPoints - j.
	  /// </summary>
	  internal int SatToY(int Sat)
		{
			int Result;

      unchecked {Result = IWDsnColorDialog.Units.IWDsnColorDialog.SatPoints - Sat;}
			
			return Result;
		}

		/// <summary>
		/// Fields must be set before DoCreate, because it runs FormCreate, which reads
		/// FCustomColors and creates it only when it is null.
		/// </summary>
		public TIWColorForm(Component AOWner, TStringList CustomProperties)
      : base(AOWner, 0)
		{
			FCustomColors = CustomProperties;
			FX = -1;
			FY = -1;
			FIsMarkerEnabled = false;
			DoCreate();
		}

	}

}
