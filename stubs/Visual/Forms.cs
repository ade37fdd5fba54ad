// Stand-in for the VCL Forms unit: scrolling controls, forms, frames, data modules and the Application object,
// handing on to System.Windows.Forms (a form is shown as a System.Windows.Forms.Form built from its controls).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
    /// <summary>
    /// Forms, frames, scrolling controls and the application object keep their state in fields and
    /// build a System.Windows.Forms control only when shown: ShowModal, setting Visible and
    /// Application.Run each go through BuildNative to a native Form whose events raise the
    /// VCL-style handlers.
    /// </summary>
    public enum TWindowState { wsNormal, wsMinimized, wsMaximized }
    public enum TCloseAction { caNone, caHide, caFree, caMinimize }
    public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter, poDesktopCenter, poMainFormCenter, poOwnerFormCenter }
    public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
    public enum TFormStyle { fsNormal, fsMDIChild, fsMDIForm, fsStayOnTop }
    [Flags]
    public enum TBorderIcons { biSystemMenu = 1, biMinimize = 2, biMaximize = 4, biHelp = 8 }

    public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
    public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);


    public enum TScrollBarKind { sbHorizontal, sbVertical }

    /// <summary>One scroll bar of a scrolling control: whether it shows, its range and position (the offset of the contents).</summary>
    public class TControlScrollBar : MarshalByRefObject
    {
        readonly TScrollingWinControl FControl;
        readonly TScrollBarKind FKind;
        bool FVisible = true;
        int FPosition;
        int FRange;
        public int Increment = 8;
        public bool Tracking;

        public TControlScrollBar(TScrollingWinControl AControl, TScrollBarKind AKind) { FControl = AControl; FKind = AKind; }

        public bool Visible { get { return FVisible; } set { FVisible = value; FControl.UpdateScrollBars(); } }

        /// <summary>The extent of the visible area along this bar.</summary>
        public int ControlSize { get { return FKind == TScrollBarKind.sbHorizontal ? FControl.ClientWidth : FControl.ClientHeight; } }

        public int Position
        {
            get { return FPosition; }
            set
            {
                int v = Math.Max(0, value);
                if (FRange > 0) v = Math.Min(v, Math.Max(0, FRange - ControlSize));
                if (v == FPosition) return;
                int delta = FPosition - v;
                FPosition = v;
                FControl.ScrollBy(FKind == TScrollBarKind.sbHorizontal ? delta : 0, FKind == TScrollBarKind.sbVertical ? delta : 0);
            }
        }

        /// <summary>Moves the position as a WM_HSCROLL/WM_VSCROLL scroll code says (line, page, thumb, ends).</summary>
        public void ScrollMessage(TWMScroll Msg)
        {
            int page = Math.Max(1, ControlSize * 9 / 10);
            switch (Msg.ScrollCode)
            {
                case 0: Position = FPosition - Increment; break;                 // SB_LINEUP
                case 1: Position = FPosition + Increment; break;                 // SB_LINEDOWN
                case 2: Position = FPosition - page; break;                      // SB_PAGEUP
                case 3: Position = FPosition + page; break;                      // SB_PAGEDOWN
                case 4: Position = Msg.Pos; break;                               // SB_THUMBPOSITION
                case 5: if (Tracking) Position = Msg.Pos; break;                 // SB_THUMBTRACK
                case 6: Position = 0; break;                                     // SB_TOP
                case 7: Position = FRange; break;                                // SB_BOTTOM
            }
        }
    }

    /// <summary>A windowed control with scroll bars.</summary>
    public class TScrollingWinControl : TWinControl
    {
        public class MetaTScrollingWinControl : TControl.MetaTControl
        {
            public static new MetaTScrollingWinControl Instance = new MetaTScrollingWinControl();
            public MetaTScrollingWinControl() { FInstanceTypeHandle = typeof(TScrollingWinControl).TypeHandle; }
        }

        public bool AutoScroll;
        readonly TControlScrollBar FHorzScrollBar;
        readonly TControlScrollBar FVertScrollBar;

        public TScrollingWinControl(Component AOwner) : base(AOwner)
        {
            FHorzScrollBar = new TControlScrollBar(this, TScrollBarKind.sbHorizontal);
            FVertScrollBar = new TControlScrollBar(this, TScrollBarKind.sbVertical);
        }

        public TControlScrollBar HorzScrollBar { get { return FHorzScrollBar; } }
        public TControlScrollBar VertScrollBar { get { return FVertScrollBar; } }

        protected internal virtual void Resizing(TWindowState State) { }

        /// <summary>Moves every child by the given offsets (the contents scroll under the window).</summary>
        public void ScrollBy(int DeltaX, int DeltaY)
        {
            for (int i = 0; i < ControlCount; i++)
            {
                TControl c = get_Controls(i);
                c.SetBounds(c.Left + DeltaX, c.Top + DeltaY, c.Width, c.Height);
            }
        }

        internal void UpdateScrollBars()
        {
            WF.ScrollableControl s = NativeControl as WF.ScrollableControl;
            if (s == null) return;
            s.AutoScroll = AutoScroll && (FHorzScrollBar.Visible || FVertScrollBar.Visible);
            s.HorizontalScroll.Visible = FHorzScrollBar.Visible;
            s.VerticalScroll.Visible = FVertScrollBar.Visible;
        }

        public virtual void WMHScroll(ref TWMScroll Message)
        {
            if (Message.ScrollBar == 0) FHorzScrollBar.ScrollMessage(Message);
            Message.Result = 0;
        }

        public virtual void WMVScroll(ref TWMScroll Message)
        {
            if (Message.ScrollBar == 0) FVertScrollBar.ScrollMessage(Message);
            Message.Result = 0;
        }

        protected override WF.Control CreateNativeControl() { return new WF.Panel { AutoScroll = AutoScroll }; }
    }

    /// <summary>A top-level window (shown as a System.Windows.Forms.Form).</summary>
    public class TCustomForm : TScrollingWinControl
    {
        /// <summary>The CreateNew marker (its value is not used).</summary>
        public enum TCreateNewMarker { cfNew }
        /// <summary>Another name of the CreateNew marker.</summary>
        public enum bg { cfNew }

        TWindowState FWindowState;
        TWinControl FActiveControl;
        TModalResult FModalResult;
        bool FModal;
        public TFormBorderStyle BorderStyle = TFormBorderStyle.bsSizeable;
        public TBorderIcons BorderIcons = TBorderIcons.biSystemMenu | TBorderIcons.biMinimize | TBorderIcons.biMaximize;
        public TPosition Position = TPosition.poDesigned;
        public TFormStyle FormStyle;
        public bool KeyPreview;
        public TMainMenu Menu;
        public TIcon Icon = new TIcon();
        public TNotifyEvent OnCreate, OnDestroy, OnShow, OnActivate, OnDeactivate;
        public TCloseEvent OnClose;
        public TCloseQueryEvent OnCloseQuery;

        /// <summary>
        /// This constructor reads no designed form resource before raising OnCreate, unlike the
        /// VCL's Create, which streams the form's designed properties and components in first.
        /// </summary>
        public TCustomForm(Component AOwner) : this(AOwner, 0) { DoCreate(); }

        /// <summary>CreateNew: a form without its designed resources.</summary>
        public TCustomForm(Component AOwner, int Dummy) : base(AOwner)
        {
            Visible = false;
            Width = 320; Height = 240;
        }

        public TCustomForm(Component AOwner, int Dummy, [In] TCreateNewMarker Marker) : this(AOwner, Dummy) { }
        public TCustomForm(Component AOwner, int Dummy, [In] bg Marker) : this(AOwner, Dummy) { }

        protected virtual void DoCreate() { if (OnCreate != null) OnCreate(this); }

        public TWindowState WindowState
        {
            get { return FWindowState; }
            set
            {
                FWindowState = value;
                WF.Form f = NativeControl as WF.Form;
                if (f != null) f.WindowState = value == TWindowState.wsMinimized ? WF.FormWindowState.Minimized : value == TWindowState.wsMaximized ? WF.FormWindowState.Maximized : WF.FormWindowState.Normal;
                Resizing(value);
            }
        }

        public TWinControl ActiveControl { get { return FActiveControl; } set { SetActiveControl(value); } }
        /// <summary>
        /// This stub stores the control and focuses it without checks, unlike the VCL, which raises
        /// EInvalidOperation when a shown form is given a control that is disabled or invisible.
        /// </summary>
        public virtual void SetActiveControl(TWinControl Control) { FActiveControl = Control; if (Control != null && NativeControl != null) Control.SetFocus(); }

        public TModalResult ModalResult
        {
            get { return FModalResult; }
            set
            {
                FModalResult = value;
                WF.Form f = NativeControl as WF.Form;
                if (f != null && FModal && value != TModalResult.mrNone) f.DialogResult = ToDialogResult(value);
            }
        }

        static WF.DialogResult ToDialogResult(TModalResult R)
        {
            switch (R)
            {
                case TModalResult.mrOk: return WF.DialogResult.OK;
                case TModalResult.mrCancel: return WF.DialogResult.Cancel;
                case TModalResult.mrAbort: return WF.DialogResult.Abort;
                case TModalResult.mrRetry: return WF.DialogResult.Retry;
                case TModalResult.mrIgnore: return WF.DialogResult.Ignore;
                case TModalResult.mrYes: return WF.DialogResult.Yes;
                case TModalResult.mrNo: return WF.DialogResult.No;
                case TModalResult.mrNone: return WF.DialogResult.None;
            }
            return WF.DialogResult.OK;
        }

        protected override WF.Control CreateNativeControl()
        {
            WF.Form f = new WF.Form();
            f.FormClosing += (s, e) =>
            {
                bool can = CloseQuery();
                if (!can) { e.Cancel = true; return; }
                TCloseAction a = FModal ? TCloseAction.caHide : TCloseAction.caHide;
                if (OnClose != null) OnClose(this, ref a);
                if (a == TCloseAction.caNone) e.Cancel = true;
            };
            // A form that is shown becomes the active one, as in the VCL; the X11 driver without a window manager
            // (Xvfb) reports no activation, so OnActivate is raised on showing unless the native Activated came first.
            bool activated = false;
            f.Shown += (s, e) => { if (OnShow != null) OnShow(this); if (!activated && OnActivate != null) OnActivate(this); };
            f.Activated += (s, e) => { activated = true; if (OnActivate != null) OnActivate(this); };
            f.Deactivate += (s, e) => { if (OnDeactivate != null) OnDeactivate(this); };
            return f;
        }

        protected override void UpdateNative(WF.Control N)
        {
            bool vis = Visible;
            base.UpdateNative(N);
            WF.Form f = (WF.Form)N;
            f.Visible = false;
            f.Text = Caption;
            f.ClientSize = new SD.Size(ClientWidth, ClientHeight);
            f.KeyPreview = KeyPreview;
            f.TopMost = FormStyle == TFormStyle.fsStayOnTop;
            f.MinimizeBox = (BorderIcons & TBorderIcons.biMinimize) != 0;
            f.MaximizeBox = (BorderIcons & TBorderIcons.biMaximize) != 0;
            f.ControlBox = (BorderIcons & TBorderIcons.biSystemMenu) != 0;
            switch (BorderStyle)
            {
                case TFormBorderStyle.bsNone: f.FormBorderStyle = WF.FormBorderStyle.None; break;
                case TFormBorderStyle.bsSingle: f.FormBorderStyle = WF.FormBorderStyle.FixedSingle; break;
                case TFormBorderStyle.bsDialog: f.FormBorderStyle = WF.FormBorderStyle.FixedDialog; break;
                case TFormBorderStyle.bsToolWindow: f.FormBorderStyle = WF.FormBorderStyle.FixedToolWindow; break;
                case TFormBorderStyle.bsSizeToolWin: f.FormBorderStyle = WF.FormBorderStyle.SizableToolWindow; break;
                default: f.FormBorderStyle = WF.FormBorderStyle.Sizable; break;
            }
            f.StartPosition = Position == TPosition.poScreenCenter || Position == TPosition.poDesktopCenter ? WF.FormStartPosition.CenterScreen
                : Position == TPosition.poMainFormCenter || Position == TPosition.poOwnerFormCenter ? WF.FormStartPosition.CenterParent
                : Position == TPosition.poDesigned ? WF.FormStartPosition.Manual : WF.FormStartPosition.WindowsDefaultLocation;
            if (Icon != null && Icon.Image != null) f.Icon = Icon.Image;
            if (f.MainMenuStrip != null) f.MainMenuStrip.Dispose();
            if (Menu != null) f.MainMenuStrip = Menu.BuildNative(f);
        }

        public virtual bool CloseQuery()
        {
            bool can = true;
            if (OnCloseQuery != null) OnCloseQuery(this, ref can);
            return can;
        }

        /// <summary>Shows the form modally and returns its ModalResult.</summary>
        public virtual int ShowModal()
        {
            FModalResult = TModalResult.mrNone;
            FModal = true;
            try
            {
                WF.Form f = (WF.Form)BuildNative();
                WF.DialogResult r = f.ShowDialog();
                ReadBack();
                if (FModalResult == TModalResult.mrNone)
                {
                    switch (r)
                    {
                        case WF.DialogResult.OK: FModalResult = TModalResult.mrOk; break;
                        case WF.DialogResult.Yes: FModalResult = TModalResult.mrYes; break;
                        case WF.DialogResult.No: FModalResult = TModalResult.mrNo; break;
                        case WF.DialogResult.Abort: FModalResult = TModalResult.mrAbort; break;
                        case WF.DialogResult.Retry: FModalResult = TModalResult.mrRetry; break;
                        case WF.DialogResult.Ignore: FModalResult = TModalResult.mrIgnore; break;
                        default: FModalResult = TModalResult.mrCancel; break;
                    }
                }
            }
            finally { FModal = false; }
            return (int)FModalResult;
        }

        protected override void SetVisible(bool Value)
        {
            base.SetVisible(Value);
            if (Value && !FModal)
            {
                WF.Form f = (WF.Form)BuildNative();
                f.Show();
            }
            else if (!Value && NativeControl != null && !FModal) NativeControl.Hide();
        }

        public void Close()
        {
            if (FModal)
            {
                if (FModalResult == TModalResult.mrNone) ModalResult = TModalResult.mrCancel;
                WF.Form mf = NativeControl as WF.Form;
                if (mf != null) mf.Close();
                return;
            }
            if (!CloseQuery()) return;
            TCloseAction a = TCloseAction.caHide;
            if (OnClose != null) OnClose(this, ref a);
            if (a == TCloseAction.caNone) return;
            // Closing the main form ends the application, as in the VCL.
            if (ReferenceEquals(Units.Forms.Application.MainForm, this)) { Units.Forms.Application.Terminate(); return; }
            if (a == TCloseAction.caMinimize) { WindowState = TWindowState.wsMinimized; return; }
            Visible = false;
            if (a == TCloseAction.caFree) Release();
        }

        /// <summary>
        /// This stub frees the form at once, unlike the VCL's Release, which posts a message and
        /// frees the form only after the events already queued have been handled, so that a form
        /// may release itself from its own handler.
        /// </summary>
        public void Release() { Destroy(); }

        public override void Destroy()
        {
            if (Disposed_) return;
            if (OnDestroy != null) OnDestroy(this);
            base.Destroy();
        }
    }

    public class TForm : TCustomForm
    {
        /// <summary>"class of TForm": its virtual constructor CreateNew(AOwner, Dummy).</summary>
        public class MetaTForm : TScrollingWinControl.MetaTScrollingWinControl
        {
            public static new MetaTForm Instance = new MetaTForm();
            public MetaTForm() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }

            public virtual object CreateNew(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCustomForm.TCreateNewMarker)0)] TCustomForm.TCreateNewMarker b)
            {
                return Activator.CreateInstance(InstanceType, new object[] { AOwner, Dummy, b });
            }
        }

        public TForm(Component AOwner) : base(AOwner) { }
        public TForm(Component AOwner, int Dummy) : base(AOwner, Dummy) { }
        public TForm(Component AOwner, int Dummy, [In] TCreateNewMarker Marker) : base(AOwner, Dummy, Marker) { }
        public TForm(Component AOwner, int Dummy, [In] bg Marker) : base(AOwner, Dummy, Marker) { }
    }

    /// <summary>A reusable group of controls placed on a form.</summary>
    public class TCustomFrame : TScrollingWinControl
    {
        public TCustomFrame(Component AOwner) : base(AOwner) { }
    }

    public class TFrame : TCustomFrame
    {
        public TFrame(Component AOwner) : base(AOwner) { }
    }

    public delegate bool TWindowHook(ref TMessage Message);

    /// <summary>The desktop application: title, icon, main form and the System.Windows.Forms message loop.</summary>
    public class TApplication : Component
    {
        readonly List<TWindowHook> FHooks = new List<TWindowHook>();
        string FTitle;
        TCustomForm FMainForm;
        bool FTerminated;
        public TIcon Icon = new TIcon();
        public bool ShowMainForm = true;
        public TNotifyEvent OnMinimize;

        public TApplication(Component AOwner) { TComponentHelper.Create(this, AOwner); }

        public string Title
        {
            get { return FTitle ?? System.IO.Path.GetFileNameWithoutExtension(ExeName); }
            set { FTitle = value; }
        }

        public string ExeName
        {
            get
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.GetEntryAssembly();
                return a != null ? a.Location : System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            }
        }

        /// <summary>The main window's handle (the main form's, 0 while there is none).</summary>
        public IntPtr Handle
        {
            get
            {
                WF.Control n = FMainForm == null ? null : FMainForm.NativeControl;
                return n != null && n.IsHandleCreated ? n.Handle : IntPtr.Zero;
            }
        }

        public TCustomForm MainForm { get { return FMainForm; } }

        /// <summary>
        /// This stub does nothing here, unlike the VCL's Initialize, which calls InitProc when one
        /// is set.
        /// </summary>
        public void Initialize() { }

        /// <summary>Creates a form (or other component) of the given class owned by the application; the first form becomes the main form.</summary>
        public void CreateForm(TClass InstanceClass, ref object Reference)
        {
            Type t = InstanceClass.InstanceType;
            object o = Activator.CreateInstance(t, new object[] { this });
            Reference = o;
            TCustomForm f = o as TCustomForm;
            if (FMainForm == null && f != null) FMainForm = f;
        }

        /// <summary>Runs the message loop until the main form closes (or Terminate).</summary>
        public void Run()
        {
            if (FMainForm != null && !FTerminated)
            {
                // As the VCL's HandleException: an exception raised in a handler shows its message (EAbort
                // silently) and the loop goes on.
                WF.Application.ThreadException += (s, e) =>
                {
                    if (e.Exception is EAbort) return;
                    string Msg = e.Exception.Message;
                    if (Msg.Length > 0 && Msg[Msg.Length - 1] > '.') Msg += ".";
                    WF.MessageBox.Show(Msg, Title, WF.MessageBoxButtons.OK, WF.MessageBoxIcon.Error);
                };
                WF.Form f = (WF.Form)FMainForm.BuildNative();
                // As the VCL's application when idle: the main form's action lists run their OnUpdate.
                WF.Application.Idle += (s, e) =>
                {
                    for (int i = 0; i < TComponentHelper.get_ComponentCount(FMainForm); i++)
                        if (TComponentHelper.get_Components(FMainForm, i) is TActionList l) l.UpdateActions();
                };
                f.Resize += (s, e) =>
                {
                    if (f.WindowState == WF.FormWindowState.Minimized) { if (OnMinimize != null) OnMinimize(this); }
                };
                if (ShowMainForm) WF.Application.Run(f);
                else WF.Application.Run();
            }
            FTerminated = true;
            // As the VCL when the application ends: its forms are freed, and theirs in turn.
            TComponentHelper.DestroyComponents(this);
        }

        public void Terminate() { FTerminated = true; WF.Application.Exit(); }
        public void ProcessMessages() { WF.Application.DoEvents(); }

        public void Minimize()
        {
            if (FMainForm != null) FMainForm.WindowState = TWindowState.wsMinimized;
            if (OnMinimize != null) OnMinimize(this);
        }

        public void HookMainWindow(TWindowHook Hook) { if (Hook != null) FHooks.Add(Hook); }
        public void UnhookMainWindow(TWindowHook Hook)
        {
            for (int i = FHooks.Count - 1; i >= 0; i--)
                if (FHooks[i] == Hook || (FHooks[i].Target == Hook.Target && FHooks[i].Method == Hook.Method)) { FHooks.RemoveAt(i); break; }
        }

        /// <summary>Gives a window message to the hooks; true when one handled it.</summary>
        public bool DispatchHooks(ref TMessage Message)
        {
            foreach (TWindowHook h in FHooks.ToArray()) if (h(ref Message)) return true;
            return false;
        }
    }

}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    /// <summary>The Forms unit's globals.</summary>
    public static class Forms
    {
        static TApplication FApplication;

        /// <summary>The form a control sits on (nil when it is on none).</summary>
        public static TCustomForm GetParentForm(TControl Control)
        {
            TControl c = Control;
            while (c != null && !(c is TCustomForm)) c = c.Parent;
            return c as TCustomForm;
        }

        /// <summary>The application object (made on first use).</summary>
        public static TApplication Application
        {
            get { if (FApplication == null) FApplication = new TApplication(null); return FApplication; }
            set { FApplication = value; }
        }
    }
}
