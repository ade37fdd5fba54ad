/*
 * Runs a colour-picking dialog with three ways to choose a colour: a grid of named web colours, a
 * grid of system colour names, and a custom page that has a hue/saturation field, a brightness
 * track bar and red/green/blue edits. Choosing in any grid sends an identifier through
 * SelectedIdentifier. That setter resolves the identifier to selectedColor and, for values that
 * are not named colours, loads the custom page. On the custom page, the HSV and RGB values are
 * kept consistent by SyncColor. The updating flag stops the edit and track-bar change handlers
 * from firing again while the code itself is writing values into those controls. A cross marker is
 * drawn in XOR-like pen mode over the hue/saturation field, so it can be erased by drawing it a
 * second time.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWDsnColorDialog
{
    [TUnitName("IWDsnColorDialog")]
    public class TIWColorForm : TForm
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
        /// Backing fields for the colour properties below. Their setters store the value and also
        /// write it into the matching edit or track bar.
        /// </summary>
        internal int blueValue;
        internal int redValue;
        internal int greenValue;
        /// <summary>
        /// True while code is writing into the edits or track bar. The change handlers check it so
        /// they ignore events that were not caused by the user.
        /// </summary>
        internal bool updating;
        internal TStringList sysColorNames;
        /// <summary>
        /// The same list object the caller passed in, so any colours added here are visible to the
        /// caller. Each entry is either empty or a string that StrToInt can parse.
        /// </summary>
        internal TStringList customColors;
        /// <summary>
        /// Set only through SetSelectedIdentifier, which also resolves selectedColor from it.
        /// </summary>
        internal string selectedIdent;
        internal int selectedColor;
        internal int hueValue;
        internal int saturationValue;
        internal int brightnessValue;
        internal int pickedColor;
        /// <summary>
        /// Centre of the cross that is currently on screen, or -1 when no cross is drawn.
        /// UpdateMarker reads these to erase the old cross before it draws a new one.
        /// </summary>
        internal int lastMarkX;
        internal int lastMarkY;
        /// <summary>
        /// Stays false until the hue/saturation field has been painted once. Until then,
        /// UpdateMarker draws nothing.
        /// </summary>
        internal bool markerReady;

        public TIWColorForm(System.ComponentModel.Component AOWner, TStringList CustomProperties) : base(AOWner)
        {
            // Can be null here. FormCreate replaces a null list with a new, empty one.
            customColors = CustomProperties;
            lastMarkX = -1;
            lastMarkY = -1;
            markerReady = false;
        }

        [Browsable(false)]
        public string SelectedIdentifier
        {
            get { return selectedIdent; }
            set { SetSelectedIdentifier(value); }
        }

        /// <summary>
        /// Reading returns the stored component. Writing goes through ShowRed, which also updates
        /// the edit text without triggering editRedChange.
        /// </summary>
        internal int Red
        {
            get { return redValue; }
            set { ShowRed(value); }
        }

        internal int Green
        {
            get { return greenValue; }
            set { ShowGreen(value); }
        }

        internal int Blue
        {
            get { return blueValue; }
            set { ShowBlue(value); }
        }

        internal int Brightness
        {
            get { return brightnessValue; }
            set { ShowBrightness(value); }
        }

        internal int Hue
        {
            get { return hueValue; }
            set { ShowHue(value); }
        }

        internal int Saturation
        {
            get { return saturationValue; }
            set { ShowSaturation(value); }
        }

        /// <summary>
        /// Writing stores the packed colour and repaints the preview box.
        /// </summary>
        internal int PickedColor
        {
            get { return pickedColor; }
            set { SetPickedColor(value); }
        }

        /// <summary>
        /// Cell index is counted row by row. With 10 columns, for example, column 3 of row 2 gives
        /// 23. Only indices 0 through 142 select an entry in the IWColors table.
        /// </summary>
        public void WebColorsGridSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
        {
            int index = ACol + ARow * WebColorsGrid.ColCount;
            if (index >= 0 && index <= 142)
            {
                SelectedIdentifier = IWColor.Units.IWColor.IWColors[index].Name;
            }
        }

        /// <summary>
        /// Cells inside the table are filled with their colour. Cells past the last entry are
        /// crossed out with two diagonal lines.
        /// </summary>
        public void WebColorsGridDrawCell(object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State)
        {
            int index = ACol + ARow * WebColorsGrid.ColCount;
            if (index >= 0 && index <= 142)
            {
                TColor color = (TColor)IWColor.Units.IWColor.IWColors[index].Value;
                WebColorsGrid.Canvas.Brush.Color = color;
                WebColorsGrid.Canvas.FillRect(Rect);
            }
            else
            {
                WebColorsGrid.Canvas.Pen.Color = Graphics.clBlack;
                WebColorsGrid.Canvas.MoveTo(Rect.Left, Rect.Top);
                WebColorsGrid.Canvas.LineTo(Rect.Right, Rect.Bottom);
                WebColorsGrid.Canvas.MoveTo(Rect.Right, Rect.Top);
                WebColorsGrid.Canvas.LineTo(Rect.Left, Rect.Bottom);
            }
        }

        /// <summary>
        /// IdentToColor fills in color from the system colour name. The cell is then painted with
        /// that colour. Cells beyond the list of names are crossed out.
        /// </summary>
        public void SysColorsGridDrawCell(object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State)
        {
            int index = ACol + ARow * SysColorsGrid.ColCount;
            int color = 0;
            if (index >= 0 && index < sysColorNames.Count)
            {
                string ident = sysColorNames[index];
                Graphics.IdentToColor(ident, ref color);
                SysColorsGrid.Canvas.Brush.Color = (TColor)color;
                SysColorsGrid.Canvas.FillRect(Rect);
            }
            else
            {
                SysColorsGrid.Canvas.Pen.Color = Graphics.clBlack;
                SysColorsGrid.Canvas.MoveTo(Rect.Left, Rect.Top);
                SysColorsGrid.Canvas.LineTo(Rect.Right, Rect.Bottom);
                SysColorsGrid.Canvas.MoveTo(Rect.Right, Rect.Top);
                SysColorsGrid.Canvas.LineTo(Rect.Left, Rect.Bottom);
            }
        }

        /// <summary>
        /// The paint box is two pixels larger than the hue and saturation ranges to leave room for
        /// a one-pixel border, which XToHue and YToSaturation take into account. The starting
        /// brightness is half the range plus a quarter of the range, each part rounded down by
        /// integer division. SyncColor(false) then derives the first picked colour and the RGB
        /// edits from these HSV values.
        /// </summary>
        public void FormCreate(object Sender)
        {
            PaintBoxColor.Width = Units.IWDsnColorDialog.HueRange + 2;
            PaintBoxColor.Height = Units.IWDsnColorDialog.SaturationRange + 2;
            TrackBright.Min = 0;
            TrackBright.Max = Units.IWDsnColorDialog.BrightnessRange - 1;
            TrackBright.Frequency = 10;
            Hue = 0;
            Saturation = 0;
            Brightness = Units.IWDsnColorDialog.BrightnessRange / 2 + Units.IWDsnColorDialog.BrightnessRange / 4;
            SyncColor(false);
            sysColorNames = new TStringList();
            if (customColors == null)
            {
                customColors = new TStringList();
            }
            // The custom list is padded with empty entries so that every grid cell has an entry.
            // The draw and select handlers index the list directly by cell position.
            int cellCount = GridCustomColors.ColCount * GridCustomColors.RowCount;
            if (customColors.Count < cellCount)
            {
                int missing = cellCount - customColors.Count;
                for (int i = 0; i <= missing; i++)
                {
                    customColors.Add("");
                }
            }
            // GetColorValues calls AddSysColorName once for each system colour name. It must run
            // after sysColorNames has been created above.
            Graphics.GetColorValues(new TGetStrProc(AddSysColorName));
        }

        public void FormDestroy(object Sender)
        {
            // FreeAndNil takes an object by reference, so the list goes through a local variable.
            // The field is then read back from it, which leaves the field null.
            object list = sysColorNames;
            SysUtils.FreeAndNil(ref list);
            sysColorNames = list as TStringList;
        }

        /// <summary>
        /// Shows the name of the web colour under the pointer in the status bar. Outside the table,
        /// the status bar is cleared.
        /// </summary>
        public void WebColorsGridMouseMove(object Sender, TShiftState Shift, int X, int Y)
        {
            int col = 0, row = 0;
            WebColorsGrid.MouseToCell(X, Y, ref col, ref row);
            int index = col + row * WebColorsGrid.ColCount;
            if (index >= 0 && index <= 142)
            {
                StatusBar1.SimpleText = IWColor.Units.IWColor.IWColors[index].Name;
            }
            else
            {
                StatusBar1.SimpleText = "";
            }
        }

        public void FormMouseMove(object Sender, TShiftState Shift, int X, int Y)
        {
            StatusBar1.SimpleText = "";
        }

        /// <summary>
        /// Works the same way as the web grid handler, but uses the system colour names.
        /// </summary>
        public void SysColorsGridMouseMove(object Sender, TShiftState Shift, int X, int Y)
        {
            int col = 0, row = 0;
            SysColorsGrid.MouseToCell(X, Y, ref col, ref row);
            int index = col + row * SysColorsGrid.ColCount;
            if (index >= 0 && index < sysColorNames.Count)
            {
                StatusBar1.SimpleText = sysColorNames[index];
            }
            else
            {
                StatusBar1.SimpleText = "";
            }
        }

        public void SysColorsGridSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
        {
            int index = ACol + ARow * SysColorsGrid.ColCount;
            if (index >= 0 && index < sysColorNames.Count)
            {
                SelectedIdentifier = sysColorNames[index];
            }
        }

        /// <summary>
        /// Nothing is painted until an identifier has been chosen.
        /// </summary>
        public void PaintBoxSelectionPaint(object Sender)
        {
            if (!string.IsNullOrEmpty(SelectedIdentifier))
            {
                PaintBoxSelection.Canvas.Brush.Color = (TColor)selectedColor;
                PaintBoxSelection.Canvas.FillRect(Types.Rect(0, 0, PaintBoxSelection.Width - 1, PaintBoxSelection.Height - 1));
            }
        }

        /// <summary>
        /// Draws a white border around the field. Inside it, each column is a hue step and each row
        /// is a saturation step, with full saturation at the top row. Row y is drawn at pixel row
        /// SaturationRange - y, which matches SaturationToY. All pixels use a fixed value of
        /// 150/200 = 0.75, not the current brightness.
        /// </summary>
        public void PaintBoxColorPaint(object Sender)
        {
            TCanvas canvas = PaintBoxColor.Canvas;
            canvas.Pen.Color = Graphics.clWhite;
            canvas.MoveTo(0, 0);
            canvas.LineTo(PaintBoxColor.Width - 1, 0);
            canvas.LineTo(PaintBoxColor.Width - 1, PaintBoxColor.Height - 1);
            canvas.LineTo(0, PaintBoxColor.Height - 1);
            canvas.LineTo(0, 0);
            int brightness = 150;
            for (int y = Units.IWDsnColorDialog.SaturationRange - 1; y >= 0; y--)
            {
                for (int x = 0; x < Units.IWDsnColorDialog.HueRange; x++)
                {
                    PaintBoxColor.Canvas.set_Pixels(x + 1, Units.IWDsnColorDialog.SaturationRange - 1 - y + 1,
                        (TColor)HsvToRgb((double)x / Units.IWDsnColorDialog.HueRange, (double)y / Units.IWDsnColorDialog.SaturationRange, brightness / 200d));
                }
            }
            // Painting has just overwritten the old cross, so the stored position is cleared.
            // Without this, UpdateMarker would invert the old spot again and leave a stray cross
            // behind.
            markerReady = true;
            lastMarkX = -1;
            lastMarkY = -1;
            UpdateMarker();
        }

        /// <summary>
        /// Acts only while the left button is held and the pointer is inside the one-pixel border.
        /// This keeps hue in 0..HueRange-1 and saturation in 0..SaturationRange-1.
        /// </summary>
        public void PaintBoxColorMouseMove(object Sender, TShiftState Shift, int X, int Y)
        {
            if ((Shift & TShiftState.ssLeft) != 0 && X >= 1 && Y >= 1 && X <= PaintBoxColor.Width - 2 && Y <= PaintBoxColor.Height - 2)
            {
                Hue = XToHue(X);
                Saturation = YToSaturation(Y);
                UpdateMarker();
                SyncColor(false);
            }
        }

        /// <summary>
        /// A click sets the colour the same way a drag does, so it reuses the move handler.
        /// </summary>
        public void PaintBoxColorMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            if (Button == TMouseButton.mbLeft)
            {
                PaintBoxColorMouseMove(Sender, Shift, X, Y);
            }
        }

        /// <summary>
        /// The updating guard skips the change event that ShowBrightness causes when it sets
        /// Position itself.
        /// </summary>
        public void TrackBrightChange(object Sender)
        {
            if (!updating)
            {
                Brightness = TrackBright.Position;
                SyncColor(false);
            }
        }

        public void PaintBoxPickedColorPaint(object Sender)
        {
            PaintBoxPickedColor.Canvas.Brush.Color = (TColor)PickedColor;
            PaintBoxPickedColor.Canvas.FillRect(Types.Rect(0, 0, PaintBoxPickedColor.Width - 1, PaintBoxPickedColor.Height - 1));
        }

        /// <summary>
        /// Entries are parsed with StrToInt. Empty entries and indices outside the list are drawn
        /// as white cells with a cross.
        /// </summary>
        public void GridCustomColorsDrawCell(object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State)
        {
            int color = 0;
            bool hasColor = false;
            int index = ACol + ARow * GridCustomColors.ColCount;
            if (index >= 0 && index < customColors.Count)
            {
                string value = customColors[index];
                if (!string.IsNullOrEmpty(value))
                {
                    color = SysUtils.StrToInt(value);
                    hasColor = true;
                }
            }
            if (hasColor)
            {
                GridCustomColors.Canvas.Brush.Color = (TColor)color;
                GridCustomColors.Canvas.FillRect(Rect);
            }
            else
            {
                GridCustomColors.Canvas.Brush.Color = Graphics.clWhite;
                GridCustomColors.Canvas.FillRect(Rect);
                GridCustomColors.Canvas.Pen.Color = Graphics.clBlack;
                GridCustomColors.Canvas.MoveTo(Rect.Left, Rect.Top);
                GridCustomColors.Canvas.LineTo(Rect.Right, Rect.Bottom);
                GridCustomColors.Canvas.MoveTo(Rect.Right, Rect.Top);
                GridCustomColors.Canvas.LineTo(Rect.Left, Rect.Bottom);
            }
        }

        /// <summary>
        /// Stores the picked colour in the currently selected custom cell, as a prefix from the
        /// lookup followed by eight hexadecimal digits. For example, a picked colour of 255 gives
        /// the digits 000000FF.
        /// </summary>
        public void ButtonAddClick(object Sender)
        {
            int index = GridCustomColors.Col + GridCustomColors.Row * GridCustomColors.ColCount;
            customColors[index] = IWDsnPaint.StringLookup.GetString("", 26373883) + SysUtils.IntToHex(PickedColor, 8);
            GridCustomColors.Repaint();
        }

        /// <summary>
        /// The stored string is passed on as the identifier. SetSelectedIdentifier then parses it
        /// back into a colour.
        /// </summary>
        public void GridCustomColorsSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
        {
            int index = ACol + ARow * GridCustomColors.ColCount;
            if (!string.IsNullOrEmpty(customColors[index]))
            {
                SelectedIdentifier = customColors[index];
            }
        }

        /// <summary>
        /// Input that cannot be parsed or is out of range leaves valid false. StrToInt exceptions
        /// are swallowed so that typing partial text does not raise an error.
        /// </summary>
        public void EditHueChange(object Sender)
        {
            if (!updating)
            {
                bool valid = false;
                int value = 0;
                try
                {
                    value = SysUtils.StrToInt(EditHue.Text);
                    if (value >= 0 && value < Units.IWDsnColorDialog.HueRange)
                    {
                        valid = true;
                    }
                }
                catch (System.Exception)
                {
                }
                // An empty edit is ignored so the user can clear the field and type a new value.
                // For any other invalid text, the current value is assigned to itself, which puts
                // the last valid number back into the edit.
                if (!string.IsNullOrEmpty(EditHue.Text))
                {
                    if (valid)
                    {
                        Hue = value;
                        SyncColor(false);
                        UpdateMarker();
                    }
                    else
                    {
                        Hue = Hue;
                    }
                }
            }
        }

        public void EditSatChange(object Sender)
        {
            if (!updating)
            {
                bool valid = false;
                int value = 0;
                try
                {
                    value = SysUtils.StrToInt(EditSat.Text);
                    if (value >= 0 && value < Units.IWDsnColorDialog.SaturationRange)
                    {
                        valid = true;
                    }
                }
                catch (System.Exception)
                {
                }
                if (!string.IsNullOrEmpty(EditSat.Text))
                {
                    if (valid)
                    {
                        Saturation = value;
                        SyncColor(false);
                        UpdateMarker();
                    }
                    else
                    {
                        Saturation = Saturation;
                    }
                }
            }
        }

        /// <summary>
        /// Brightness does not move the hue/saturation cross, so unlike the hue and saturation
        /// handlers this one does not call UpdateMarker.
        /// </summary>
        public void EditBrightChange(object Sender)
        {
            if (!updating)
            {
                bool valid = false;
                int value = 0;
                try
                {
                    value = SysUtils.StrToInt(EditBright.Text);
                    if (value >= 0 && value < Units.IWDsnColorDialog.BrightnessRange)
                    {
                        valid = true;
                    }
                }
                catch (System.Exception)
                {
                }
                if (!string.IsNullOrEmpty(EditBright.Text))
                {
                    if (valid)
                    {
                        Brightness = value;
                        SyncColor(false);
                    }
                    else
                    {
                        Brightness = Brightness;
                    }
                }
            }
        }

        /// <summary>
        /// A change to an RGB component recalculates HSV through SyncColor(true). UpdateMarker then
        /// moves the cross to the new hue and saturation.
        /// </summary>
        public void editRedChange(object Sender)
        {
            if (!updating)
            {
                bool valid = false;
                int value = 0;
                try
                {
                    value = SysUtils.StrToInt(editRed.Text);
                    if (value >= 0 && value < Units.IWDsnColorDialog.RedRange)
                    {
                        valid = true;
                    }
                }
                catch (System.Exception)
                {
                }
                if (!string.IsNullOrEmpty(editRed.Text))
                {
                    if (valid)
                    {
                        Red = value;
                        SyncColor(true);
                        UpdateMarker();
                    }
                    else
                    {
                        Red = Red;
                    }
                }
            }
        }

        public void editGreenChange(object Sender)
        {
            if (!updating)
            {
                bool valid = false;
                int value = 0;
                try
                {
                    value = SysUtils.StrToInt(editGreen.Text);
                    if (value >= 0 && value < Units.IWDsnColorDialog.GreenRange)
                    {
                        valid = true;
                    }
                }
                catch (System.Exception)
                {
                }
                if (!string.IsNullOrEmpty(editGreen.Text))
                {
                    if (valid)
                    {
                        Green = value;
                        SyncColor(true);
                        UpdateMarker();
                    }
                    else
                    {
                        Green = Green;
                    }
                }
            }
        }

        public void editBlueChange(object Sender)
        {
            if (!updating)
            {
                bool valid = false;
                int value = 0;
                try
                {
                    value = SysUtils.StrToInt(editBlue.Text);
                    if (value >= 0 && value < Units.IWDsnColorDialog.BlueRange)
                    {
                        valid = true;
                    }
                }
                catch (System.Exception)
                {
                }
                if (!string.IsNullOrEmpty(editBlue.Text))
                {
                    if (valid)
                    {
                        Blue = value;
                        SyncColor(true);
                        UpdateMarker();
                    }
                    else
                    {
                        Blue = Blue;
                    }
                }
            }
        }

        /// <summary>
        /// The pmNot pen inverts the pixels it draws over, so drawing the same 21-pixel cross twice
        /// restores the original pixels. The old cross is erased first, then the new one is drawn
        /// at the position for the current hue and saturation. The old pen mode is restored
        /// afterwards so other drawing is not affected.
        /// </summary>
        internal void UpdateMarker()
        {
            if (markerReady)
            {
                TPenMode oldMode = PaintBoxColor.Canvas.Pen.Mode;
                PaintBoxColor.Canvas.Pen.Mode = TPenMode.pmNot;
                PaintBoxColor.Canvas.Pen.Color = Graphics.clBlack;
                if (lastMarkX != -1)
                {
                    PaintBoxColor.Canvas.MoveTo(lastMarkX, lastMarkY - 10);
                    PaintBoxColor.Canvas.LineTo(lastMarkX, lastMarkY + 10);
                    PaintBoxColor.Canvas.MoveTo(lastMarkX - 10, lastMarkY);
                    PaintBoxColor.Canvas.LineTo(lastMarkX + 10, lastMarkY);
                }
                lastMarkX = HueToX(Hue);
                lastMarkY = SaturationToY(Saturation);
                PaintBoxColor.Canvas.MoveTo(lastMarkX, lastMarkY - 10);
                PaintBoxColor.Canvas.LineTo(lastMarkX, lastMarkY + 10);
                PaintBoxColor.Canvas.MoveTo(lastMarkX - 10, lastMarkY);
                PaintBoxColor.Canvas.LineTo(lastMarkX + 10, lastMarkY);
                PaintBoxColor.Canvas.Pen.Mode = oldMode;
            }
        }

        /// <summary>
        /// With fromRgb false, the picked colour is built from HSV, each component divided by its
        /// range to give a value from 0 to 1, and the RGB edits are updated from it. With fromRgb
        /// true, HSV is recalculated from the RGB edits, rounded back to integer steps, and the
        /// colour is packed as red in the low byte, then green, then blue.
        /// </summary>
        internal void SyncColor(bool fromRgb)
        {
            double hue = 0, saturation = 0, brightness = 0;
            if (!fromRgb)
            {
                PickedColor = HsvToRgb((double)Hue / Units.IWDsnColorDialog.HueRange,
                    (double)Saturation / Units.IWDsnColorDialog.SaturationRange,
                    (double)Brightness / Units.IWDsnColorDialog.BrightnessRange);
                // The packed colour keeps red in bits 0-7, green in bits 8-15 and blue in bits
                // 16-23.
                Red = PickedColor & 0xFF;
                Green = (PickedColor & 0xFF00) >> 8;
                Blue = (PickedColor & 0xFF0000) >> 16;
            }
            else
            {
                RgbToHsv(Red, Green, Blue, ref hue, ref saturation, ref brightness);
                Hue = checked((int)System.Math.Round(hue * Units.IWDsnColorDialog.HueRange));
                Saturation = checked((int)System.Math.Round(saturation * Units.IWDsnColorDialog.SaturationRange));
                Brightness = checked((int)System.Math.Round(brightness * Units.IWDsnColorDialog.BrightnessRange));
                PickedColor = Red | Green << 8 | Blue << 16;
            }
        }

        internal void AddSysColorName(string name)
        {
            sysColorNames.Add(name);
        }

        /// <summary>
        /// If IdentToIWColor does not recognise the identifier, it is parsed as a number. This is
        /// the case for custom entries. The dialog then switches to page index 2 and loads that
        /// colour into RGB and HSV.
        /// </summary>
        internal void SetSelectedIdentifier(string value)
        {
            selectedIdent = value;
            LabelIdent.Caption = IWDsnPaint.StringLookup.GetString("", 1825851612) + selectedIdent;
            if (!IWColor.Units.IWColor.IdentToIWColor(selectedIdent, ref selectedColor))
            {
                selectedColor = SysUtils.StrToInt(selectedIdent);
                if (PageControl1.ActivePageIndex != 2)
                {
                    PageControl1.ActivePageIndex = 2;
                }
                Red = selectedColor & 0xFF;
                Green = (selectedColor & 0xFF00) >> 8;
                Blue = (selectedColor & 0xFF0000) >> 16;
                SetPickedColor(selectedColor);
                SyncColor(true);
            }
            PaintBoxSelection.Repaint();
        }

        /// <summary>
        /// The previous value of updating is saved and restored rather than set to false. This
        /// keeps nested calls, such as those from SyncColor, suppressed until the outermost call
        /// finishes.
        /// </summary>
        internal void ShowBrightness(int value)
        {
            bool wasUpdating = updating;
            updating = true;
            try
            {
                brightnessValue = value;
                TrackBright.Position = value;
                EditBright.Text = SysUtils.IntToStr(value);
            }
            finally
            {
                updating = wasUpdating;
            }
        }

        internal void ShowHue(int value)
        {
            bool wasUpdating = updating;
            updating = true;
            try
            {
                hueValue = value;
                EditHue.Text = SysUtils.IntToStr(value);
            }
            finally
            {
                updating = wasUpdating;
            }
        }

        internal void ShowSaturation(int value)
        {
            bool wasUpdating = updating;
            updating = true;
            try
            {
                saturationValue = value;
                EditSat.Text = SysUtils.IntToStr(value);
            }
            finally
            {
                updating = wasUpdating;
            }
        }

        internal void ShowRed(int value)
        {
            bool wasUpdating = updating;
            updating = true;
            try
            {
                redValue = value;
                editRed.Text = SysUtils.IntToStr(Red);
            }
            finally
            {
                updating = wasUpdating;
            }
        }

        internal void ShowGreen(int value)
        {
            bool wasUpdating = updating;
            updating = true;
            try
            {
                greenValue = value;
                editGreen.Text = SysUtils.IntToStr(Green);
            }
            finally
            {
                updating = wasUpdating;
            }
        }

        internal void ShowBlue(int value)
        {
            bool wasUpdating = updating;
            updating = true;
            try
            {
                blueValue = value;
                editBlue.Text = SysUtils.IntToStr(Blue);
            }
            finally
            {
                updating = wasUpdating;
            }
        }

        internal void SetPickedColor(int value)
        {
            pickedColor = value;
            PaintBoxPickedColor.Repaint();
        }

        /// <summary>
        /// All three inputs are in the range 0 to 1. The integer part of hue*6 chooses one of six
        /// sectors. For example, with hue 0, saturation 1 and brightness 1: sector is 0, fraction
        /// is 0, p is 0 and t is 0. The result is red 255, green 0, blue 0, so the method returns
        /// 0x0000FF.
        /// </summary>
        internal int HsvToRgb(double hue, double saturation, double brightness)
        {
            int red = 0;
            int green = 0;
            int blue = 0;
            // With no saturation, the colour is a grey: all three components equal brightness
            // scaled to 0..255 and rounded.
            if (saturation == 0)
            {
                red = checked((int)(brightness * 255d + 0.5));
                green = red;
                blue = green;
            }
            else
            {
                // Subtracting Floor keeps only the fractional part of hue, so a hue of 1.0 wraps
                // back to sector 0.
                double sector = (hue - Borland.Vcl.Units.Math.Floor(hue)) * 6d;
                double fraction = sector - Borland.Vcl.Units.Math.Floor(sector);
                double p = brightness * (1d - saturation);
                double q = brightness * (1d - saturation * fraction);
                double t = brightness * (1d - saturation * (1d - fraction));
                switch ((int)sector)
                {
                    case 0:
                        red = checked((int)(brightness * 255d + 0.5));
                        green = checked((int)(t * 255d + 0.5));
                        blue = checked((int)(p * 255d + 0.5));
                        break;
                    case 1:
                        red = checked((int)(q * 255d + 0.5));
                        green = checked((int)(brightness * 255d + 0.5));
                        blue = checked((int)(p * 255d + 0.5));
                        break;
                    case 2:
                        red = checked((int)(p * 255d + 0.5));
                        green = checked((int)(brightness * 255d + 0.5));
                        blue = checked((int)(t * 255d + 0.5));
                        break;
                    case 3:
                        red = checked((int)(p * 255d + 0.5));
                        green = checked((int)(q * 255d + 0.5));
                        blue = checked((int)(brightness * 255d + 0.5));
                        break;
                    case 4:
                        red = checked((int)(t * 255d + 0.5));
                        green = checked((int)(p * 255d + 0.5));
                        blue = checked((int)(brightness * 255d + 0.5));
                        break;
                    case 5:
                        red = checked((int)(brightness * 255d + 0.5));
                        green = checked((int)(p * 255d + 0.5));
                        blue = checked((int)(q * 255d + 0.5));
                        break;
                }
            }
            // Shifts bind more tightly than & and |, so blue is shifted to bits 16-23 and masked,
            // and green and red are then ORed into the lower bytes.
            return 0xFFFFFF & blue << 16 | green << 8 | red;
        }

        /// <summary>
        /// Brightness is the largest component divided by 255. Saturation is (max - min)/max, and
        /// is 0 for black. Hue depends on which component is largest. For example, for (255, 128,
        /// 0): v is 1, s is 1, and h is (1 - 127/255)/6, about 0.084.
        /// </summary>
        internal void RgbToHsv(int red, int green, int blue, ref double hue, ref double saturation, ref double brightness)
        {
            int max = System.Math.Max(System.Math.Max(red, green), blue);
            int min = System.Math.Min(System.Math.Min(red, green), blue);
            double h;
            double s;
            double v = max / 255d;
            if (max != 0)
            {
                s = (double)(max - min) / max;
            }
            else
            {
                s = 0d;
            }
            // For greys, hue is set to 0. This also avoids dividing by max - min below, which
            // would be zero.
            if (s == 0)
            {
                h = 0d;
            }
            else
            {
                double redDistance = (double)(max - red) / (max - min);
                double greenDistance = (double)(max - green) / (max - min);
                double blueDistance = (double)(max - blue) / (max - min);
                if (red == max)
                {
                    h = blueDistance - greenDistance;
                }
                else if (green == max)
                {
                    h = 2d + redDistance - blueDistance;
                }
                else
                {
                    h = 4d + greenDistance - redDistance;
                }
                h = h / 6d;
                // When red is largest and blue is above green, h is negative. Adding 1 brings it
                // back into the 0..1 range.
                if (h < 0)
                {
                    h = h + 1d;
                }
            }
            hue = h;
            saturation = s;
            brightness = v;
        }

        /// <summary>
        /// Subtracts 1 for the border column drawn by PaintBoxColorPaint. It is the inverse of
        /// HueToX.
        /// </summary>
        internal int XToHue(int x)
        {
            return x - 1;
        }

        /// <summary>
        /// Flips the vertical axis so that the top inner row, y = 1, gives SaturationRange - 1.
        /// Overall the result is SaturationRange - y, the inverse of SaturationToY.
        /// </summary>
        internal int YToSaturation(int y)
        {
            int value = y - 1;
            value = Units.IWDsnColorDialog.SaturationRange - 1 - value;
            return value;
        }

        internal int HueToX(int hue)
        {
            return hue + 1;
        }

        internal int SaturationToY(int saturation)
        {
            return Units.IWDsnColorDialog.SaturationRange - saturation;
        }
    }
}
