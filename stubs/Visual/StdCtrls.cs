// Stand-in for the VCL StdCtrls, ExtCtrls, ComCtrls, Menus, ActnList, Dialogs and Grids units: the standard
// controls, menus, actions and dialogs, each handing on to its System.Windows.Forms counterpart when shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
    public enum TScrollStyle { ssNone, ssHorizontal, ssVertical, ssBoth }
    public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList, csOwnerDrawFixed, csOwnerDrawVariable }
    public enum TListBoxStyle { lbStandard, lbOwnerDrawFixed, lbOwnerDrawVariable, lbVirtual, lbVirtualOwnerDraw }
    public enum TCheckBoxState { cbUnchecked, cbChecked, cbGrayed }
    public enum TEditCharCase { ecNormal, ecUpperCase, ecLowerCase }
    public enum TToolButtonStyle { tbsButton, tbsCheck, tbsDropDown, tbsSeparator, tbsDivider }
    public enum TStatusPanelStyle { psText, psOwnerDraw }
    public enum TTrackBarOrientation { trHorizontal, trVertical }
    public enum TMsgDlgType { mtWarning, mtError, mtInformation, mtConfirmation, mtCustom }
    /// <summary>Set of TMsgDlgBtn: bit (1 shl Ord(button)).</summary>
    [Flags]
    public enum TMsgDlgButtons { mbYes = 1, mbNo = 2, mbOK = 4, mbCancel = 8, mbAbort = 16, mbRetry = 32, mbIgnore = 64, mbAll = 128, mbNoToAll = 256, mbYesToAll = 512, mbHelp = 1024 }
    [Flags]
    public enum TOpenOptions
    {
        ofReadOnly = 1, ofOverwritePrompt = 2, ofHideReadOnly = 4, ofNoChangeDir = 8, ofShowHelp = 16, ofNoValidate = 32,
        ofAllowMultiSelect = 64, ofExtensionDifferent = 128, ofPathMustExist = 256, ofFileMustExist = 512, ofCreatePrompt = 1024,
        ofShareAware = 2048, ofNoReadOnlyReturn = 4096, ofNoTestFileCreate = 8192, ofEnableSizing = 16384,
    }
    [Flags]
    public enum TOwnerDrawState { odSelected = 1, odGrayed = 2, odDisabled = 4, odChecked = 8, odFocused = 16, odDefault = 32, odComboBoxEdit = 64 }
    [Flags]
    public enum TGridDrawState { gdSelected = 1, gdFocused = 2, gdFixed = 4 }
    [Flags]
    public enum TGridOptions { goFixedVertLine = 1, goFixedHorzLine = 2, goVertLine = 4, goHorzLine = 8, goRangeSelect = 16, goDrawFocusSelected = 32, goRowSizing = 64, goColSizing = 128, goRowMoving = 256, goColMoving = 512, goEditing = 1024, goTabs = 2048, goRowSelect = 4096, goAlwaysShowEditor = 8192, goThumbTracking = 16384 }

    public delegate void TDrawItemEvent(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State);
    public delegate void TDrawCellEvent(object Sender, int ACol, int ARow, TRect Rect, TGridDrawState State);
    public delegate void TSelectCellEvent(object Sender, int ACol, int ARow, ref bool CanSelect);
    public delegate void TTVChangedEvent(object Sender, TTreeNode Node);
    public delegate void TTVExpandedEvent(object Sender, TTreeNode Node);
    public delegate void TTVEditedEvent(object Sender, TTreeNode Node, ref string S);

    // ---------------------------------------------------------------- StdCtrls

    public class TCustomLabel : TGraphicControl
    {
        public TWinControl FocusControl;
        public bool ShowAccelChar = true;
        public bool Transparent;
        public bool WordWrap;
        public TTextLayout Layout;
        public TCustomLabel(Component AOwner) : base(AOwner) { AutoSize = true; Height = 13; }
        protected override WF.Control CreateNativeControl() { return new WF.Label { UseMnemonic = ShowAccelChar, AutoSize = AutoSize }; }
        protected internal override bool CanAutoSize(ref int NewWidth, ref int NewHeight)
        {
            SD.Size s = Canvas.TextExtent(Caption);
            if (!WordWrap) NewWidth = s.Width;
            NewHeight = Math.Max(s.Height, 1);
            return true;
        }
    }

    public class TLabel : TCustomLabel { public TLabel(Component AOwner) : base(AOwner) { } }

    public class TCustomEdit : TWinControl
    {
        public int MaxLength;
        public bool ReadOnly;
        public char PasswordChar;
        public TEditCharCase CharCase;
        public TNotifyEvent OnChange;
        public TCustomEdit(Component AOwner) : base(AOwner) { TabStop = true; Width = 121; Height = 21; Color = TColor.clWindow; }
        protected override void TextChanged() { base.TextChanged(); if (OnChange != null) OnChange(this); }
        protected override WF.Control CreateNativeControl()
        {
            WF.TextBox t = new WF.TextBox();
            t.TextChanged += (s, e) => { if (t.Text != base.GetText()) base.SetText(t.Text); };
            return t;
        }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            WF.TextBox t = N as WF.TextBox;
            if (t == null) return;
            // A MaxLength of 0 or less becomes 32767 here, which is the TextBox default, so a zero
            // still caps the text at 32767 characters. In the VCL a zero MaxLength sets no limit
            // beyond the system's own.
            t.ReadOnly = ReadOnly; t.MaxLength = MaxLength > 0 ? MaxLength : 32767;
            if (PasswordChar != '\0') t.PasswordChar = PasswordChar;
            t.CharacterCasing = CharCase == TEditCharCase.ecUpperCase ? WF.CharacterCasing.Upper : CharCase == TEditCharCase.ecLowerCase ? WF.CharacterCasing.Lower : WF.CharacterCasing.Normal;
        }
        protected override void ReadBackNative(WF.Control N) { base.ReadBackNative(N); SetText(N.Text); }
        public void Clear() { Text = string.Empty; }
        public int SelStart { get { WF.TextBox t = NativeControl as WF.TextBox; return t == null ? 0 : t.SelectionStart; } set { WF.TextBox t = NativeControl as WF.TextBox; if (t != null) t.SelectionStart = value; } }
        public int SelLength { get { WF.TextBox t = NativeControl as WF.TextBox; return t == null ? 0 : t.SelectionLength; } set { WF.TextBox t = NativeControl as WF.TextBox; if (t != null) t.SelectionLength = value; } }
        public string SelText { get { WF.TextBox t = NativeControl as WF.TextBox; return t == null ? string.Empty : t.SelectedText; } set { WF.TextBox t = NativeControl as WF.TextBox; if (t != null) t.SelectedText = value; else Text += value; } }
    }

    public class TEdit : TCustomEdit { public TEdit(Component AOwner) : base(AOwner) { } }

    public class TCustomMemo : TCustomEdit
    {
        readonly TStringList FLines = new TStringList();
        public TScrollStyle ScrollBars;
        public bool WordWrap = true;
        public bool WantReturns = true;
        public bool WantTabs;
        public TCustomMemo(Component AOwner) : base(AOwner) { Width = 185; Height = 89; FLines.OnChange = LinesChanged; }
        public TStrings Lines { get { return FLines; } set { FLines.Assign(value); } }
        /// <summary>Shows the changed lines in the native control (on its own thread when another thread changed them).</summary>
        void LinesChanged(object Sender)
        {
            WF.Control N = NativeControl;
            if (N == null) return;
            string S = FLines.Text;
            if (N.InvokeRequired) N.BeginInvoke((Action)(() => N.Text = S)); else N.Text = S;
        }
        public override string GetText() { return FLines.Text; }
        public override void SetText([In][TCaption] string Value) { FLines.Text = Value ?? string.Empty; TextChanged(); }
        protected override WF.Control CreateNativeControl() { return new WF.TextBox { Multiline = true }; }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            WF.TextBox t = (WF.TextBox)N;
            t.Multiline = true; t.WordWrap = WordWrap; t.AcceptsReturn = WantReturns; t.AcceptsTab = WantTabs;
            t.ScrollBars = ScrollBars == TScrollStyle.ssBoth ? WF.ScrollBars.Both : ScrollBars == TScrollStyle.ssVertical ? WF.ScrollBars.Vertical : ScrollBars == TScrollStyle.ssHorizontal ? WF.ScrollBars.Horizontal : WF.ScrollBars.None;
            t.Text = FLines.Text;
        }
    }

    public class TMemo : TCustomMemo { public TMemo(Component AOwner) : base(AOwner) { } }

    /// <summary>Base of the list box and combo box: a list of strings with a selected index.</summary>
    public class TCustomListControl : TWinControl
    {
        readonly TStringList FItems = new TStringList();
        int FItemIndex = -1;
        public int ItemHeight = 13;
        public TNotifyEvent OnChange;
        public TDrawItemEvent OnDrawItem;
        public TCustomListControl(Component AOwner) : base(AOwner) { TabStop = true; Color = TColor.clWindow; }
        public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
        public int ItemIndex
        {
            get { return FItemIndex < FItems.Count ? FItemIndex : -1; }
            set { FItemIndex = value < -1 || value >= FItems.Count ? -1 : value; SyncIndex(); }
        }
        protected virtual void SyncIndex() { }
        protected void SetIndexField(int Value) { FItemIndex = Value; }
        protected void FillNative(System.Collections.IList L) { L.Clear(); for (int i = 0; i < FItems.Count; i++) L.Add(FItems.get_Strings(i)); }
    }

    public class TCustomListBox : TCustomListControl
    {
        public TListBoxStyle Style;
        public int Columns;
        TControlCanvas FCanvas;
        public TCustomListBox(Component AOwner) : base(AOwner) { Width = 121; Height = 97; }
        /// <summary>The canvas an owner-drawn list box's OnDrawItem paints an item on.</summary>
        public TCanvas Canvas { get { if (FCanvas == null) FCanvas = new TControlCanvas(this); return FCanvas; } }
        protected override WF.Control CreateNativeControl()
        {
            WF.ListBox l = new WF.ListBox();
            l.SelectedIndexChanged += (s, e) => { SetIndexField(l.SelectedIndex); if (OnChange != null) OnChange(this); };
            l.DrawItem += (s, e) =>
            {
                if (e.Index < 0) return;
                TRect r = new TRect(e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                TOwnerDrawState st = 0;
                if ((e.State & WF.DrawItemState.Selected) != 0) st |= TOwnerDrawState.odSelected;
                if ((e.State & WF.DrawItemState.Focus) != 0) st |= TOwnerDrawState.odFocused;
                if ((e.State & WF.DrawItemState.Disabled) != 0) st |= TOwnerDrawState.odDisabled;
                ((TControlCanvas)Canvas).SetGraphicsSurface(e.Graphics);
                try
                {
                    if (OnDrawItem != null) OnDrawItem(this, e.Index, r, st);
                    else { e.DrawBackground(); Canvas.TextOut(r.Left + 2, r.Top, Items.get_Strings(e.Index)); }
                }
                finally { Canvas.SetGraphicsSurface(null); }
            };
            return l;
        }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            WF.ListBox l = (WF.ListBox)N;
            l.DrawMode = Style == TListBoxStyle.lbOwnerDrawFixed ? WF.DrawMode.OwnerDrawFixed : Style == TListBoxStyle.lbOwnerDrawVariable ? WF.DrawMode.OwnerDrawVariable : WF.DrawMode.Normal;
            if (l.DrawMode != WF.DrawMode.Normal) l.ItemHeight = ItemHeight;
            FillNative(l.Items);
            l.SelectedIndex = ItemIndex;
        }
        protected override void SyncIndex() { WF.ListBox l = NativeControl as WF.ListBox; if (l != null && l.Items.Count == Items.Count) l.SelectedIndex = ItemIndex; }
        protected override void ReadBackNative(WF.Control N) { base.ReadBackNative(N); SetIndexField(((WF.ListBox)N).SelectedIndex); }
    }

    public class TListBox : TCustomListBox { public TListBox(Component AOwner) : base(AOwner) { } }

    public class TCustomComboBox : TCustomListControl
    {
        public TComboBoxStyle Style;
        public int DropDownCount = 8;
        public int MaxLength;
        public TNotifyEvent OnSelect;
        public TCustomComboBox(Component AOwner) : base(AOwner) { Width = 145; Height = 21; }
        public override string GetText() { return Style == TComboBoxStyle.csDropDownList && ItemIndex >= 0 ? Items.get_Strings(ItemIndex) : base.GetText(); }
        protected override void SyncIndex()
        {
            if (ItemIndex >= 0) base.SetText(Items.get_Strings(ItemIndex));
            WF.ComboBox c = NativeControl as WF.ComboBox;
            if (c != null && c.Items.Count == Items.Count) c.SelectedIndex = ItemIndex;
        }
        protected override WF.Control CreateNativeControl()
        {
            WF.ComboBox c = new WF.ComboBox();
            c.SelectedIndexChanged += (s, e) => { SetIndexField(c.SelectedIndex); if (OnChange != null) OnChange(this); if (OnSelect != null) OnSelect(this); };
            return c;
        }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            WF.ComboBox c = (WF.ComboBox)N;
            c.DropDownStyle = Style == TComboBoxStyle.csSimple ? WF.ComboBoxStyle.Simple : Style == TComboBoxStyle.csDropDown ? WF.ComboBoxStyle.DropDown : WF.ComboBoxStyle.DropDownList;
            FillNative(c.Items);
            c.MaxDropDownItems = Math.Max(1, DropDownCount);
            c.SelectedIndex = ItemIndex;
            if (Style != TComboBoxStyle.csDropDownList && ItemIndex < 0) c.Text = base.GetText();
        }
        protected override void ReadBackNative(WF.Control N) { base.ReadBackNative(N); WF.ComboBox c = (WF.ComboBox)N; SetIndexField(c.SelectedIndex); base.SetText(c.Text); }
    }

    public class TComboBox : TCustomComboBox { public TComboBox(Component AOwner) : base(AOwner) { } }

    public class TButton : TButtonControl
    {
        public bool Default;
        public bool Cancel;
        public TButton(Component AOwner) : base(AOwner) { Width = 75; Height = 25; }
        protected override WF.Control CreateNativeControl()
        {
            WF.Button b = new WF.Button();
            b.Click += (s, e) =>
            {
                Click();
                TCustomForm f = Units.Forms.GetParentForm(this);
                if (f != null && ModalResult != TModalResult.mrNone) f.ModalResult = ModalResult;
            };
            return b;
        }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            TCustomForm f = Units.Forms.GetParentForm(this);
            WF.Form nf = f == null ? null : f.NativeControl as WF.Form;
            if (nf != null) { if (Default) nf.AcceptButton = (WF.Button)N; if (Cancel) nf.CancelButton = (WF.Button)N; }
        }
    }

    public class TCustomCheckBox : TButtonControl
    {
        TCheckBoxState FState;
        public bool AllowGrayed;
        public TCustomCheckBox(Component AOwner) : base(AOwner) { Width = 97; Height = 17; }
        public TCheckBoxState State { get { return FState; } set { if (FState != value) { FState = value; Click(); } } }
        public bool Checked { get { return FState == TCheckBoxState.cbChecked; } set { State = value ? TCheckBoxState.cbChecked : TCheckBoxState.cbUnchecked; } }
        protected override WF.Control CreateNativeControl() { WF.CheckBox c = new WF.CheckBox(); c.CheckStateChanged += (s, e) => { State = (TCheckBoxState)(int)c.CheckState; }; return c; }
        protected override void UpdateNative(WF.Control N) { base.UpdateNative(N); ((WF.CheckBox)N).ThreeState = AllowGrayed; ((WF.CheckBox)N).CheckState = (WF.CheckState)(int)FState; }
        protected override void ReadBackNative(WF.Control N) { base.ReadBackNative(N); FState = (TCheckBoxState)(int)((WF.CheckBox)N).CheckState; }
    }

    public class TCheckBox : TCustomCheckBox { public TCheckBox(Component AOwner) : base(AOwner) { } }

    public class TCustomGroupBox : TCustomControl
    {
        public TCustomGroupBox(Component AOwner) : base(AOwner) { Width = 185; Height = 105; ControlStyle |= TControlStyle.csAcceptsControls; }
        protected override WF.Control CreateNativeControl() { return new WF.GroupBox(); }
    }

    public class TGroupBox : TCustomGroupBox { public TGroupBox(Component AOwner) : base(AOwner) { } }

    /// <summary>A group box holding a radio button per item of Items.</summary>
    public class TCustomRadioGroup : TCustomGroupBox
    {
        readonly TStringList FItems = new TStringList();
        int FItemIndex = -1;
        public int Columns = 1;
        public TCustomRadioGroup(Component AOwner) : base(AOwner) { }
        public TStrings Items { get { return FItems; } set { FItems.Assign(value); } }
        public int ItemIndex { get { return FItemIndex; } set { int v = value < -1 || value >= FItems.Count ? -1 : value; if (v != FItemIndex) { FItemIndex = v; Click(); } } }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            N.Controls.Clear();
            int cols = Math.Max(1, Columns), rows = Math.Max(1, (FItems.Count + cols - 1) / cols);
            int cw = Math.Max(1, (Width - 16) / cols), rh = Math.Max(16, (Height - 24) / rows);
            for (int i = 0; i < FItems.Count; i++)
            {
                int idx = i;
                WF.RadioButton r = new WF.RadioButton { Text = FItems.get_Strings(i), Checked = i == FItemIndex };
                r.SetBounds(8 + (i / rows) * cw, 16 + (i % rows) * rh, cw, rh);
                r.CheckedChanged += (s, e) => { if (r.Checked) ItemIndex = idx; };
                N.Controls.Add(r);
            }
        }
    }

    public class TRadioGroup : TCustomRadioGroup { public TRadioGroup(Component AOwner) : base(AOwner) { } }

    // ---------------------------------------------------------------- ExtCtrls

    public class TCustomPanel : TCustomControl
    {
        public TCustomPanel(Component AOwner) : base(AOwner) { Width = 185; Height = 41; ControlStyle |= TControlStyle.csAcceptsControls; }
        protected override WF.Control CreateNativeControl() { return new WF.Panel { BorderStyle = BevelOuter == TBevelCut.bvNone ? WF.BorderStyle.None : WF.BorderStyle.FixedSingle }; }
    }

    public class TPanel : TCustomPanel { public TPanel(Component AOwner) : base(AOwner) { } }

    public class TImage : TGraphicControl
    {
        readonly TPicture FPicture = new TPicture();
        public bool Center;
        public bool Stretch;
        public bool Proportional;
        public bool Transparent;
        public TImage(Component AOwner) : base(AOwner) { Width = 105; Height = 105; FPicture.OnChange = s => Invalidate(); }
        public TPicture Picture { get { return FPicture; } set { FPicture.Assign(value); } }
        protected override WF.Control CreateNativeControl() { return new WF.PictureBox(); }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            WF.PictureBox p = (WF.PictureBox)N;
            TBitmap b = FPicture.Graphic as TBitmap;
            TIcon ic = FPicture.Graphic as TIcon;
            p.Image = b != null && b.Image != null ? (SD.Image)b.Image.Clone() : ic != null && ic.Image != null ? ic.Image.ToBitmap() : null;
            p.SizeMode = Stretch ? (Proportional ? WF.PictureBoxSizeMode.Zoom : WF.PictureBoxSizeMode.StretchImage) : Center ? WF.PictureBoxSizeMode.CenterImage : WF.PictureBoxSizeMode.Normal;
        }
    }

    public class TPaintBox : TGraphicControl
    {
        public TNotifyEvent OnPaint;
        public TPaintBox(Component AOwner) : base(AOwner) { Width = 105; Height = 105; }
        protected override void Paint() { if (OnPaint != null) OnPaint(this); }
        protected override WF.Control CreateNativeControl()
        {
            WF.Panel p = new WF.Panel();
            p.Paint += (s, e) => { ((TControlCanvas)Canvas).SetGraphicsSurface(e.Graphics); try { Paint(); } finally { Canvas.SetGraphicsSurface(null); } };
            return p;
        }
    }

    // ---------------------------------------------------------------- ComCtrls

    public class TTabSheet : TWinControl
    {
        TPageControl FPageControl;
        public int ImageIndex = -1;
        public TTabSheet(Component AOwner) : base(AOwner) { Visible = false; ControlStyle |= TControlStyle.csAcceptsControls; }
        public TPageControl PageControl
        {
            get { return FPageControl; }
            set
            {
                if (FPageControl == value) return;
                if (FPageControl != null) FPageControl.RemovePage(this);
                FPageControl = value;
                Parent = value;
                if (value != null) value.InsertPage(this);
            }
        }
        public int PageIndex { get { return FPageControl == null ? -1 : FPageControl.IndexOfPage(this); } }
        public int TabIndex { get { return PageIndex; } }
        protected override WF.Control CreateNativeControl() { return new WF.TabPage(); }
    }

    public class TPageControl : TWinControl
    {
        readonly List<TTabSheet> FPages = new List<TTabSheet>();
        TTabSheet FActivePage;
        public bool MultiLine;
        public bool HotTrack;
        public TNotifyEvent OnChange;
        public TPageControl(Component AOwner) : base(AOwner) { TabStop = true; Width = 289; Height = 193; }
        internal void InsertPage(TTabSheet Page) { if (!FPages.Contains(Page)) FPages.Add(Page); if (FActivePage == null) ActivePage = Page; }
        internal void RemovePage(TTabSheet Page) { FPages.Remove(Page); if (FActivePage == Page) FActivePage = FPages.Count > 0 ? FPages[0] : null; }
        internal int IndexOfPage(TTabSheet Page) { return FPages.IndexOf(Page); }
        public TTabSheet ActivePage
        {
            get { return FActivePage; }
            set
            {
                if (value != null && !FPages.Contains(value)) return;
                FActivePage = value;
                foreach (TTabSheet p in FPages) p.Visible = p == value;
                WF.TabControl t = NativeControl as WF.TabControl;
                if (t != null && value != null && value.NativeControl is WF.TabPage) t.SelectedTab = (WF.TabPage)value.NativeControl;
                if (OnChange != null) OnChange(this);
            }
        }
        public int ActivePageIndex { get { return FActivePage == null ? -1 : FPages.IndexOf(FActivePage); } set { ActivePage = value >= 0 && value < FPages.Count ? FPages[value] : null; } }
        public int TabIndex { get { return ActivePageIndex; } set { ActivePageIndex = value; } }
        protected override WF.Control CreateNativeControl()
        {
            WF.TabControl t = new WF.TabControl();
            t.SelectedIndexChanged += (s, e) => { if (t.SelectedIndex >= 0 && t.SelectedIndex < FPages.Count) { FActivePage = FPages[t.SelectedIndex]; if (OnChange != null) OnChange(this); } };
            return t;
        }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            WF.TabControl t = (WF.TabControl)N;
            t.Multiline = MultiLine; t.HotTrack = HotTrack;
            foreach (TTabSheet p in FPages) { p.Visible = true; WF.Control pn = p.BuildNative(); pn.Text = p.Caption; if (!t.TabPages.Contains((WF.TabPage)pn)) t.TabPages.Add((WF.TabPage)pn); }
            if (FActivePage != null && FActivePage.NativeControl is WF.TabPage) t.SelectedTab = (WF.TabPage)FActivePage.NativeControl;
        }
    }

    public class TStatusPanel
    {
        public string Text = string.Empty;
        public int Width = 50;
        public TStatusPanelStyle Style;
    }

    public class TStatusBar : TWinControl
    {
        readonly List<TStatusPanel> FPanels = new List<TStatusPanel>();
        string FSimpleText = string.Empty;
        public bool SimplePanel;
        public TStatusBar(Component AOwner) : base(AOwner) { Align = TAlign.alBottom; Height = 19; }
        public string SimpleText { get { return FSimpleText; } set { FSimpleText = value ?? string.Empty; WF.StatusStrip s = NativeControl as WF.StatusStrip; if (s != null && s.Items.Count > 0 && SimplePanel) s.Items[0].Text = FSimpleText; } }
        protected override WF.Control CreateNativeControl() { return new WF.StatusStrip(); }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            WF.StatusStrip s = (WF.StatusStrip)N;
            s.Items.Clear();
            if (SimplePanel || FPanels.Count == 0) s.Items.Add(new WF.ToolStripStatusLabel(FSimpleText));
            else foreach (TStatusPanel p in FPanels) s.Items.Add(new WF.ToolStripStatusLabel(p.Text) { Width = p.Width, AutoSize = false });
        }
    }

    public class TToolBar : TWinControl
    {
        readonly List<TToolButton> FButtons = new List<TToolButton>();
        public TCustomImageList Images;
        public int ButtonWidth = 23, ButtonHeight = 22;
        public bool Flat;
        public bool ShowCaptions;
        public bool List;
        public bool Transparent;
        public TToolBar(Component AOwner) : base(AOwner) { Align = TAlign.alTop; Height = 29; ControlStyle |= TControlStyle.csAcceptsControls; }
        public int ButtonCount { get { return FButtons.Count; } }
        public TToolButton get_Buttons(int Index) { return FButtons[Index]; }
        protected internal override void ControlChange(bool Inserting, TControl Child)
        {
            TToolButton b = Child as TToolButton;
            if (b == null) return;
            // As in the VCL, a button placed at run time goes where its Left puts it: before the first button
            // at or right of it (so buttons left at 0 stand in the reverse order of their placing).
            if (Inserting) { if (!FButtons.Contains(b)) { int i = FButtons.FindIndex(x => x.Left >= b.Left); FButtons.Insert(i < 0 ? FButtons.Count : i, b); } }
            else FButtons.Remove(b);
        }
        protected override WF.Control CreateNativeControl() { return new WF.ToolStrip(); }
        protected override void UpdateNative(WF.Control N)
        {
            N.SetBounds(Left, Top, Width, Height);
            N.Dock = WF.DockStyle.Top;
            WF.ToolStrip t = (WF.ToolStrip)N;
            t.Items.Clear();
            if (Images != null) t.ImageList = Images.ToImageList();
            foreach (TToolButton b in FButtons)
            {
                if (b.Style == TToolButtonStyle.tbsSeparator || b.Style == TToolButtonStyle.tbsDivider) { t.Items.Add(new WF.ToolStripSeparator()); continue; }
                TToolButton bb = b;
                WF.ToolStripButton nb = new WF.ToolStripButton(ShowCaptions ? b.Caption : null) { ToolTipText = b.Hint, Enabled = b.Enabled, Visible = b.Visible, Checked = b.Down, CheckOnClick = b.Style == TToolButtonStyle.tbsCheck };
                if (b.ImageIndex >= 0 && t.ImageList != null && b.ImageIndex < t.ImageList.Images.Count) nb.ImageIndex = b.ImageIndex;
                nb.Click += (s, e) => bb.Click();
                t.Items.Add(nb);
            }
        }
    }

    public class TToolButton : TGraphicControl
    {
        public int ImageIndex = -1;
        public TToolButtonStyle Style;
        public bool Down;
        public bool Wrap;
        public TToolButton(Component AOwner) : base(AOwner) { Width = 23; Height = 22; }
        protected override void ActionChange(object Sender, bool CheckDefaults)
        {
            base.ActionChange(Sender, CheckDefaults);
            TAction a = Sender as TAction;
            if (a != null) { if (!CheckDefaults || ImageIndex == -1) ImageIndex = a.ImageIndex; if (!CheckDefaults || !Down) Down = a.Checked; }
        }
        public int Index { get { TToolBar t = Parent as TToolBar; if (t == null) return -1; for (int i = 0; i < t.ButtonCount; i++) if (t.get_Buttons(i) == this) return i; return -1; } }
    }

    public class TTrackBar : TWinControl
    {
        int FPosition;
        public int Min, Max = 10, Frequency = 1;
        public TTrackBarOrientation Orientation;
        public TNotifyEvent OnChange;
        public TTrackBar(Component AOwner) : base(AOwner) { Width = 150; Height = 45; }
        public int Position { get { return FPosition; } set { int v = Math.Max(Min, Math.Min(Max, value)); if (v != FPosition) { FPosition = v; if (OnChange != null) OnChange(this); } } }
        protected override WF.Control CreateNativeControl() { WF.TrackBar t = new WF.TrackBar(); t.ValueChanged += (s, e) => Position = t.Value; return t; }
        protected override void UpdateNative(WF.Control N) { base.UpdateNative(N); WF.TrackBar t = (WF.TrackBar)N; t.Minimum = Min; t.Maximum = Max; t.Value = FPosition; t.TickFrequency = Frequency; t.Orientation = Orientation == TTrackBarOrientation.trVertical ? WF.Orientation.Vertical : WF.Orientation.Horizontal; }
    }

    /// <summary>A node of a tree view.</summary>
    public class TTreeNode : MarshalByRefObject
    {
        readonly TTreeNodes FOwner;
        readonly List<TTreeNode> FChildren = new List<TTreeNode>();
        TTreeNode FParent;
        bool FExpanded;
        public string Text = string.Empty;
        public object Data;
        public int ImageIndex = -1;
        public int SelectedIndex = -1;
        public bool Selected;
        public TTreeNode(TTreeNodes AOwner) { FOwner = AOwner; }
        public TTreeNode Parent { get { return FParent; } }
        public int Index { get { return FParent == null ? FOwner.RootIndex(this) : FParent.FChildren.IndexOf(this); } }
        public bool Expanded { get { return FExpanded; } set { if (value) Expand(false); else Collapse(false); } }
        public void Expand(bool Recurse) { FExpanded = true; if (FOwner.TreeView != null) FOwner.TreeView.DoExpanded(this); if (Recurse) foreach (TTreeNode c in FChildren) c.Expand(true); }
        public void Collapse(bool Recurse) { FExpanded = false; if (FOwner.TreeView != null) FOwner.TreeView.DoCollapsed(this); if (Recurse) foreach (TTreeNode c in FChildren) c.Collapse(true); }
        /// <summary>Starts editing the node's text in place (in the tree view's window, when it has one).</summary>
        public bool EditText()
        {
            TTreeView tv = FOwner.TreeView;
            if (tv == null || tv.ReadOnly) return false;
            WF.TreeView t = tv.NativeControl as WF.TreeView;
            if (t == null) return false;
            WF.TreeNode n = FindNative(t.Nodes);
            if (n == null) return false;
            t.LabelEdit = true;
            n.BeginEdit();
            return true;
        }
        WF.TreeNode FindNative(WF.TreeNodeCollection Nodes)
        {
            foreach (WF.TreeNode n in Nodes)
            {
                if (n.Tag == this) return n;
                WF.TreeNode f = FindNative(n.Nodes);
                if (f != null) return f;
            }
            return null;
        }
        internal List<TTreeNode> Children { get { return FChildren; } }
        internal void SetParent(TTreeNode P) { FParent = P; }
    }

    /// <summary>The nodes of a tree view.</summary>
    public class TTreeNodes : MarshalByRefObject
    {
        readonly List<TTreeNode> FRoots = new List<TTreeNode>();
        readonly TTreeView FOwner;
        int FUpdate;
        public TTreeNodes(TTreeView AOwner) { FOwner = AOwner; }
        public TTreeView TreeView { get { return FOwner; } }
        internal List<TTreeNode> Roots { get { return FRoots; } }
        internal int RootIndex(TTreeNode N) { return FRoots.IndexOf(N); }
        List<TTreeNode> All() { List<TTreeNode> l = new List<TTreeNode>(); foreach (TTreeNode r in FRoots) Walk(r, l); return l; }
        static void Walk(TTreeNode N, List<TTreeNode> L) { L.Add(N); foreach (TTreeNode c in N.Children) Walk(c, L); }
        public int Count { get { return All().Count; } }
        [System.Runtime.CompilerServices.IndexerName("Nodes")]
        public TTreeNode this[int Index] { get { return All()[Index]; } }
        TTreeNode Make(string S, object Ptr) { TTreeNode n = new TTreeNode(this); n.Text = S ?? string.Empty; n.Data = Ptr; return n; }
        void Changed() { if (FUpdate == 0 && FOwner != null) FOwner.NodesChanged(); }
        public TTreeNode AddObject(TTreeNode Sibling, string S, object Ptr)
        {
            TTreeNode n = Make(S, Ptr);
            if (Sibling == null || Sibling.Parent == null) FRoots.Add(n); else { n.SetParent(Sibling.Parent); Sibling.Parent.Children.Add(n); }
            Changed(); return n;
        }
        public TTreeNode AddChildObject(TTreeNode Parent, string S, object Ptr)
        {
            if (Parent == null) return AddObject(null, S, Ptr);
            TTreeNode n = Make(S, Ptr); n.SetParent(Parent); Parent.Children.Add(n); Changed(); return n;
        }
        public TTreeNode AddChild(TTreeNode Parent, string S) { return AddChildObject(Parent, S, null); }
        public void Delete(TTreeNode Node)
        {
            if (Node == null) return;
            if (Node.Parent == null) FRoots.Remove(Node); else Node.Parent.Children.Remove(Node);
            if (FOwner != null && FOwner.Selected == Node) FOwner.Selected = null;
            Changed();
        }
        public void Clear() { FRoots.Clear(); if (FOwner != null) FOwner.Selected = null; Changed(); }
        public void BeginUpdate() { FUpdate++; }
        public void EndUpdate() { if (--FUpdate == 0) Changed(); }
    }

    public class TTreeView : TWinControl
    {
        readonly TTreeNodes FItems;
        TTreeNode FSelected;
        public bool ReadOnly;
        public bool HideSelection = true;
        public bool RightClickSelect;
        public bool ShowButtons = true, ShowLines = true, ShowRoot = true;
        public TCustomImageList Images;
        public TTVChangedEvent OnChange;
        public TTVExpandedEvent OnExpanded, OnCollapsed;
        public TTVEditedEvent OnEdited;
        public TTreeView(Component AOwner) : base(AOwner) { FItems = new TTreeNodes(this); TabStop = true; Width = 121; Height = 97; Color = TColor.clWindow; }
        public TTreeNodes Items { get { return FItems; } }
        public TTreeNode Selected { get { return FSelected; } set { if (FSelected != value) { FSelected = value; if (OnChange != null) OnChange(this, value); } } }
        internal void DoExpanded(TTreeNode N) { if (OnExpanded != null) OnExpanded(this, N); }
        internal void DoCollapsed(TTreeNode N) { if (OnCollapsed != null) OnCollapsed(this, N); }
        internal void NodesChanged() { if (NativeControl != null) UpdateNative(NativeControl); }
        protected override WF.Control CreateNativeControl()
        {
            WF.TreeView t = new WF.TreeView();
            t.AfterSelect += (s, e) => Selected = e.Node == null ? null : e.Node.Tag as TTreeNode;
            t.AfterLabelEdit += (s, e) => { TTreeNode n = e.Node.Tag as TTreeNode; if (n == null || e.Label == null) return; string v = e.Label; if (OnEdited != null) OnEdited(this, n, ref v); n.Text = v; };
            return t;
        }
        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            WF.TreeView t = (WF.TreeView)N;
            t.LabelEdit = !ReadOnly; t.HideSelection = HideSelection; t.ShowLines = ShowLines; t.ShowPlusMinus = ShowButtons; t.ShowRootLines = ShowRoot;
            if (Images != null) t.ImageList = Images.ToImageList();
            t.BeginUpdate();
            t.Nodes.Clear();
            foreach (TTreeNode r in FItems.Roots) t.Nodes.Add(Build(r));
            t.EndUpdate();
        }
        static WF.TreeNode Build(TTreeNode N)
        {
            WF.TreeNode w = new WF.TreeNode(N.Text) { Tag = N };
            if (N.ImageIndex >= 0) w.ImageIndex = N.ImageIndex;
            if (N.SelectedIndex >= 0) w.SelectedImageIndex = N.SelectedIndex;
            foreach (TTreeNode c in N.Children) w.Nodes.Add(Build(c));
            if (N.Expanded) w.Expand();
            return w;
        }
    }

    // ---------------------------------------------------------------- Grids

    public class TCustomGrid : TCustomControl
    {
        public int ColCount = 5, RowCount = 5, FixedCols = 1, FixedRows = 1, DefaultColWidth = 64, DefaultRowHeight = 24, Col, Row;
        public TGridOptions Options = TGridOptions.goFixedVertLine | TGridOptions.goFixedHorzLine | TGridOptions.goVertLine | TGridOptions.goHorzLine | TGridOptions.goRangeSelect;
        public TCustomGrid(Component AOwner) : base(AOwner) { TabStop = true; Width = 320; Height = 120; Color = TColor.clWindow; }
        /// <summary>
        /// Every cell is DefaultColWidth by DefaultRowHeight, counted from cell 0,0 with no grid
        /// lines and no scrolling. With the defaults 64 and 24, cell (2,1) gives (128,24,192,48).
        /// The VCL instead uses each column's and row's own size, adds the grid line width, and
        /// gives an empty rectangle for a cell that is not in view.
        /// </summary>
        public TRect CellRect(int ACol, int ARow) { return Units.Types.Rect(ACol * DefaultColWidth, ARow * DefaultRowHeight, (ACol + 1) * DefaultColWidth, (ARow + 1) * DefaultRowHeight); }
        /// <summary>
        /// This is plain division by the default sizes, with no scroll offset and no per-column
        /// widths. A point past the last cell still gives a column or row at or beyond ColCount or
        /// RowCount. The VCL works from the drawn cells and gives -1 for a point outside them.
        /// </summary>
        public void MouseToCell(int X, int Y, ref int ACol, ref int ARow) { ACol = X / Math.Max(1, DefaultColWidth); ARow = Y / Math.Max(1, DefaultRowHeight); }
    }

    public class TDrawGrid : TCustomGrid
    {
        public TDrawCellEvent OnDrawCell;
        /// <summary>
        /// Nothing in this stub raises OnSelectCell, and Col and Row are plain fields. In the VCL,
        /// OnSelectCell is raised, and can refuse the move, before the current cell changes.
        /// </summary>
        public TSelectCellEvent OnSelectCell;
        public TDrawGrid(Component AOwner) : base(AOwner) { }
        protected override void Paint()
        {
            // Every cell of the grid is offered to OnDrawCell, not only those in view. With no
            // OnDrawCell nothing is drawn at all, unlike the VCL TDrawGrid, which paints cell
            // backgrounds, fixed-cell bevels and grid lines itself.
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColCount; c++)
                {
                    TGridDrawState st = 0;
                    if (c < FixedCols || r < FixedRows) st |= TGridDrawState.gdFixed;
                    if (c == Col && r == Row) st |= TGridDrawState.gdSelected | TGridDrawState.gdFocused;
                    if (OnDrawCell != null) OnDrawCell(this, c, r, CellRect(c, r), st);
                }
        }
    }

    // ---------------------------------------------------------------- Menus

    public class TMenuItem : Component
    {
        readonly List<TMenuItem> FItems = new List<TMenuItem>();
        TMenuItem FParent;
        string FCaption = string.Empty;
        public bool Checked, Default, AutoCheck;
        public bool Enabled = true;
        public bool Visible = true;
        public int ImageIndex = -1;
        public int ShortCut;
        public string Hint = string.Empty;
        public TNotifyEvent OnClick;
        TBasicAction FAction;
        public TMenuItem(Component AOwner) { TComponentHelper.Create(this, AOwner); }
        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }
        public string Caption { [return: TCaption] get { return FCaption; } [param: TCaption] set { FCaption = value ?? string.Empty; } }
        public bool IsLine() { return FCaption == "-"; }
        public int Count { get { return FItems.Count; } }
        public TMenuItem get_Items(int Index) { return FItems[Index]; }
        public void Add(TMenuItem Item) { Insert(FItems.Count, Item); }
        public void Add(TMenuItem[] AItems) { foreach (TMenuItem i in AItems) Add(i); }
        public void Insert(int Index, TMenuItem Item)
        {
            if (Item.FParent != null) Item.FParent.Remove(Item);
            FItems.Insert(Math.Max(0, Math.Min(Index, FItems.Count)), Item);
            Item.FParent = this;
        }
        public void Remove(TMenuItem Item) { if (FItems.Remove(Item)) Item.FParent = null; }
        public TBasicAction Action
        {
            get { return FAction; }
            set
            {
                FAction = value;
                TAction a = value as TAction;
                if (a != null) { Caption = a.Caption; Enabled = a.Enabled; Checked = a.Checked; Visible = a.Visible; ImageIndex = a.ImageIndex; Hint = a.Hint; ShortCut = a.ShortCut; }
            }
        }
        public virtual void Click()
        {
            if (!Enabled) return;
            if (AutoCheck) Checked = !Checked;
            if (OnClick != null) OnClick(this);
            else if (FAction is TAction) ((TAction)FAction).Execute();
        }
        internal WF.ToolStripItem BuildNative()
        {
            if (IsLine()) return new WF.ToolStripSeparator();
            WF.ToolStripMenuItem m = new WF.ToolStripMenuItem(FCaption) { Checked = Checked, Enabled = Enabled, Visible = Visible, ToolTipText = Hint };
            foreach (TMenuItem c in FItems) m.DropDownItems.Add(c.BuildNative());
            if (FItems.Count == 0) m.Click += (s, e) => Click();
            // As the VCL when a menu drops down: each item takes its action's state, the native menu the item's.
            m.DropDownOpening += (s, e) => { for (int i = 0; i < FItems.Count; i++) FItems[i].Follow(m.DropDownItems[i]); };
            return m;
        }
        void Follow(WF.ToolStripItem N)
        {
            TAction a = FAction as TAction;
            if (a != null) { Checked = a.Checked; Enabled = a.Enabled; }
            N.Enabled = Enabled;
            if (N is WF.ToolStripMenuItem m) m.Checked = Checked;
        }
    }

    public class TMenu : Component
    {
        readonly TMenuItem FItems;
        public TCustomImageList Images;
        public TMenu(Component AOwner) { TComponentHelper.Create(this, AOwner); FItems = new TMenuItem(null); }
        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }
        public TMenuItem Items { get { return FItems; } }
    }

    public class TMainMenu : TMenu
    {
        public TMainMenu(Component AOwner) : base(AOwner) { }
        internal WF.MenuStrip BuildNative(WF.Form Form)
        {
            WF.MenuStrip s = new WF.MenuStrip();
            for (int i = 0; i < Items.Count; i++) s.Items.Add(Items.get_Items(i).BuildNative());
            Form.Controls.Add(s);
            return s;
        }
    }

    public class TPopupMenu : TMenu
    {
        public TNotifyEvent OnPopup;
        public TPopupMenu(Component AOwner) : base(AOwner) { }
        public virtual void Popup(int X, int Y)
        {
            if (OnPopup != null) OnPopup(this);
            WF.ContextMenuStrip m = new WF.ContextMenuStrip();
            for (int i = 0; i < Items.Count; i++) m.Items.Add(Items.get_Items(i).BuildNative());
            m.Show(new SD.Point(X, Y));
        }
    }

    // ---------------------------------------------------------------- ActnList

    /// <summary>A named command with caption, image and enabled state, run by controls and menu items that use it.</summary>
    public class TAction : TBasicAction
    {
        public string Caption = string.Empty;
        public string Category = string.Empty;
        public string Hint = string.Empty;
        public bool Checked;
        public bool Enabled = true;
        public bool Visible = true;
        public int ImageIndex = -1;
        public int ShortCut;
        public int HelpContext;
        TActionList FActionList;
        public TAction(Component AOwner) : base(AOwner) { }
        public TActionList ActionList
        {
            get { return FActionList; }
            set { if (FActionList != null) FActionList.RemoveAction(this); FActionList = value; if (value != null) value.AddAction(this); }
        }
        public int Index { get { return FActionList == null ? -1 : FActionList.IndexOfAction(this); } }
    }

    /// <summary>OnExecute/OnUpdate of an action list: Handled set true stops the action's own handler.</summary>
    public delegate void TActionEvent(TBasicAction Action, ref bool Handled);

    public class TActionList : Component
    {
        readonly List<TAction> FActions = new List<TAction>();
        public TCustomImageList Images;
        public TNotifyEvent OnChange;
        public TActionEvent OnUpdate;
        public TActionList(Component AOwner) { TComponentHelper.Create(this, AOwner); }
        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }
        internal void AddAction(TAction A) { if (!FActions.Contains(A)) FActions.Add(A); }
        internal void RemoveAction(TAction A) { FActions.Remove(A); }
        internal int IndexOfAction(TAction A) { return FActions.IndexOf(A); }
        internal void UpdateActions() { foreach (TAction a in FActions) { bool h = false; if (OnUpdate != null) OnUpdate(a, ref h); } }
    }

    // ---------------------------------------------------------------- Dialogs

    public class TCommonDialog : Component
    {
        public TNotifyEvent OnShow, OnClose;
        public int HelpContext;
        public TCommonDialog(Component AOwner) { TComponentHelper.Create(this, AOwner); }
        public void Free() { Dispose(); }
        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }
        public virtual bool Execute() { return false; }
    }

    public class TOpenDialog : TCommonDialog
    {
        readonly TStringList FFiles = new TStringList();
        public string FileName = string.Empty;
        public string Filter = string.Empty;
        public int FilterIndex = 1;
        public string InitialDir = string.Empty;
        public string DefaultExt = string.Empty;
        public string Title = string.Empty;
        public TOpenOptions Options = TOpenOptions.ofHideReadOnly | TOpenOptions.ofEnableSizing;
        public TOpenDialog(Component AOwner) : base(AOwner) { }
        public TStrings Files { get { return FFiles; } }
        /// <summary>
        /// The only option flags passed on are ofAllowMultiSelect and ofFileMustExist here,
        /// ofPathMustExist in Execute, and ofOverwritePrompt for the save dialog. Flags such as
        /// ofHideReadOnly, ofNoChangeDir or ofReadOnly have no effect, unlike the VCL, which hands
        /// them all to the Windows file dialog.
        /// </summary>
        protected virtual WF.FileDialog CreateNativeDialog() { return new WF.OpenFileDialog { Multiselect = (Options & TOpenOptions.ofAllowMultiSelect) != 0, CheckFileExists = (Options & TOpenOptions.ofFileMustExist) != 0 }; }
        public override bool Execute()
        {
            using (WF.FileDialog d = CreateNativeDialog())
            {
                d.FileName = FileName; d.Filter = Filter; d.FilterIndex = FilterIndex; d.InitialDirectory = InitialDir; d.DefaultExt = DefaultExt; d.Title = Title;
                d.CheckPathExists = (Options & TOpenOptions.ofPathMustExist) != 0;
                if (OnShow != null) OnShow(this);
                bool ok = d.ShowDialog() == WF.DialogResult.OK;
                if (OnClose != null) OnClose(this);
                if (!ok) return false;
                FileName = d.FileName; FilterIndex = d.FilterIndex;
                FFiles.Clear(); foreach (string f in d.FileNames) FFiles.Add(f);
                return true;
            }
        }
    }

    public class TSaveDialog : TOpenDialog
    {
        public TSaveDialog(Component AOwner) : base(AOwner) { }
        protected override WF.FileDialog CreateNativeDialog() { return new WF.SaveFileDialog { OverwritePrompt = (Options & TOpenOptions.ofOverwritePrompt) != 0 }; }
    }

    public class TColorDialog : TCommonDialog
    {
        readonly TStringList FCustomColors = new TStringList();
        public TColor Color = TColor.clBlack;
        public TColorDialog(Component AOwner) : base(AOwner) { }
        public TStrings CustomColors { get { return FCustomColors; } set { FCustomColors.Assign(value); } }
        public override bool Execute()
        {
            // CustomColors is never passed to or read back from the dialog, and the dialog always
            // opens fully. The VCL fills the dialog's custom colour boxes from CustomColors, reads
            // them back afterwards, and opens fully only when its options ask for it.
            using (WF.ColorDialog d = new WF.ColorDialog { Color = Units.Graphics.ToSystemColor(Color), FullOpen = true })
            {
                if (d.ShowDialog() != WF.DialogResult.OK) return false;
                Color = Units.Graphics.FromSystemColor(d.Color);
                return true;
            }
        }
    }
}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    /// <summary>Routines of the Dialogs unit.</summary>
    public static class Dialogs
    {
        /// <summary>Shows a message box with the given kind and buttons; returns the mr* value of the button pressed.</summary>
        public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx)
        {
            WF.MessageBoxIcon icon = DlgType == TMsgDlgType.mtError ? WF.MessageBoxIcon.Error : DlgType == TMsgDlgType.mtWarning ? WF.MessageBoxIcon.Warning
                : DlgType == TMsgDlgType.mtInformation ? WF.MessageBoxIcon.Information : DlgType == TMsgDlgType.mtConfirmation ? WF.MessageBoxIcon.Question : WF.MessageBoxIcon.None;
            // HelpCtx is ignored here. Only six of the button flags are read, and the set is
            // mapped onto the nearest fixed MessageBox layout. For example, mbYes with mbCancel
            // matches no pair tested below and gives a box with only OK. mbAll, mbNoToAll,
            // mbYesToAll and mbHelp never appear. The VCL builds a dialog holding exactly the
            // buttons asked for.
            bool yes = (Buttons & TMsgDlgButtons.mbYes) != 0, no = (Buttons & TMsgDlgButtons.mbNo) != 0, cancel = (Buttons & TMsgDlgButtons.mbCancel) != 0;
            bool ok = (Buttons & TMsgDlgButtons.mbOK) != 0, abort = (Buttons & TMsgDlgButtons.mbAbort) != 0, retry = (Buttons & TMsgDlgButtons.mbRetry) != 0;
            WF.MessageBoxButtons b = yes && no && cancel ? WF.MessageBoxButtons.YesNoCancel : yes && no ? WF.MessageBoxButtons.YesNo
                : abort && retry ? WF.MessageBoxButtons.AbortRetryIgnore : retry && cancel ? WF.MessageBoxButtons.RetryCancel
                : ok && cancel ? WF.MessageBoxButtons.OKCancel : WF.MessageBoxButtons.OK;
            // The caption is the type's name without its two-letter prefix, so mtConfirmation
            // gives "Confirmation". The VCL takes its captions from resource strings, which give
            // "Confirm" for mtConfirmation.
            string caption = DlgType == TMsgDlgType.mtCustom ? Forms.Application.Title : DlgType.ToString().Substring(2);
            switch (WF.MessageBox.Show(Msg, caption, b, icon))
            {
                case WF.DialogResult.OK: return Controls.mrOk;
                case WF.DialogResult.Cancel: return Controls.mrCancel;
                case WF.DialogResult.Yes: return Controls.mrYes;
                case WF.DialogResult.No: return Controls.mrNo;
                case WF.DialogResult.Abort: return Controls.mrAbort;
                case WF.DialogResult.Retry: return Controls.mrRetry;
                case WF.DialogResult.Ignore: return Controls.mrIgnore;
            }
            return Controls.mrNone;
        }
    }

    /// <summary>Routines of the Buttons unit.</summary>
    public static class Buttons
    {
        /// <summary>Draws a button face into Client and returns the rectangle left for the content.</summary>
        public static TRect DrawButtonFace(TCanvas Canvas, TRect Client, int BevelWidth, TButtonStyle Style, bool IsRounded, bool IsDown, bool IsFocused)
        {
            // Style and IsRounded are ignored, and every face is drawn as a standard pushed or
            // raised button. The VCL draws a different face for bsWin31 than for bsNew.
            SD.Graphics g = Canvas == null ? null : Canvas.GraphicsSurface;
            if (g != null)
            {
                SD.Rectangle r = new SD.Rectangle(Client.Left, Client.Top, Client.Right - Client.Left, Client.Bottom - Client.Top);
                WF.ControlPaint.DrawButton(g, r, IsDown ? WF.ButtonState.Pushed : WF.ButtonState.Normal);
                if (IsFocused) WF.ControlPaint.DrawFocusRectangle(g, SD.Rectangle.Inflate(r, -BevelWidth - 1, -BevelWidth - 1));
            }
            // The face's content lies inside its one-pixel edge, whatever the bevel width (as the VCL's does).
            TRect res = Client;
            res.Left += 1; res.Top += 1; res.Right -= 2; res.Bottom -= 2;
            if (IsDown) { res.Left++; res.Top++; res.Right++; res.Bottom++; }
            return res;
        }
    }
}

namespace Borland.Vcl
{
    public enum TButtonStyle { bsAutoDetect, bsWin31, bsNew }
}
