// Stand-in for the VCL Controls and ImgList units: TControl, TWinControl and their kin, alignment and anchors,
// tab order, image lists; a control keeps its state itself and hands on to a System.Windows.Forms control when shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
    /// <summary>Raised by a control operation that is not allowed in the control's state.</summary>
    public class EInvalidOperation : Exception
    {
        /// <summary>Class reference of EInvalidOperation: builds the exception of the class it stands for.</summary>
        [CLSCompliant(false)]
        public class MetaEInvalidOperation : Borland.Delphi.TClassReference
        {
            public static MetaEInvalidOperation Instance = new MetaEInvalidOperation();
            public MetaEInvalidOperation() { FInstanceTypeHandle = typeof(EInvalidOperation).TypeHandle; }
            public virtual Exception Create(string Msg) { return (Exception)Activator.CreateInstance(InstanceType, new object[] { Msg }); }
        }

        public EInvalidOperation(string Msg) : base(Msg) { }
        /// <summary>CreateFmt through a class reference: the message is formatted with SysUtils.Format.</summary>
        public static Exception CreateFmt(MetaEInvalidOperation Self, string Msg, object[] Args)
        {
            string S = Borland.Vcl.Units.SysUtils.Format(Msg, Args);
            return Self == null ? new EInvalidOperation(S) : Self.Create(S);
        }
    }

    public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient, alCustom }

    /// <summary>set of TAlign.</summary>
    public struct TAlignSet
    {
        readonly int FBits;
        public TAlignSet(params TAlign[] Items) { FBits = 0; if (Items != null) foreach (TAlign A in Items) FBits |= 1 << (int)A; }
        public bool Contains(TAlign A) { return (FBits & (1 << (int)A)) != 0; }
    }

    public enum TAnchorKind { akLeft, akTop, akRight, akBottom }

    /// <summary>Set of TAnchorKind: bit (1 shl Ord(kind)).</summary>
    [Flags]
    public enum TAnchors { akLeft = 1, akTop = 2, akRight = 4, akBottom = 8 }

    [Flags]
    public enum TControlStyle
    {
        csAcceptsControls = 1, csCaptureMouse = 2, csDesignInteractive = 4, csClickEvents = 8, csFramed = 16,
        csSetCaption = 32, csOpaque = 64, csDoubleClicks = 128, csFixedWidth = 256, csFixedHeight = 512,
        csNoDesignVisible = 1024, csReplicatable = 2048, csNoStdEvents = 4096, csDisplayDragImage = 8192,
        csReflector = 16384, csActionClient = 32768, csMenuEvents = 65536, csNeedsBorderPaint = 131072,
        csParentBackground = 262144,
    }

    [Flags]
    public enum TControlState
    {
        csLButtonDown = 1, csClicked = 2, csPalette = 4, csReadingState = 8, csAlignmentNeeded = 16, csFocusing = 32,
        csCreating = 64, csPaintCopy = 128, csCustomPaint = 256, csDestroyingHandle = 512, csDocking = 1024,
        csDesignerHide = 2048, csPanning = 4096, csRecreating = 8192, csAligning = 16384,
    }

    public enum TMouseButton { mbLeft, mbRight, mbMiddle }

    public enum TModalResult
    {
        mrNone = 0, mrOk = 1, mrOK = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7,
        mrAll = 8, mrNoToAll = 9, mrYesToAll = 10,
    }

    public enum TBevelCut { bvNone, bvLowered, bvRaised, bvSpace }

    public enum TImageType { itImage, itMask }

    public enum TDrawingStyle { dsFocus, dsSelected, dsNormal, dsTransparent }

    public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
    public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);
    public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
    public delegate void TKeyPressEvent(object Sender, ref char Key);

    /// <summary>A tab position: -1 (none) up to 32767; converts to and from int.</summary>
    [Serializable]
    public struct TTabOrder : IComparable, IFormattable
    {
        private readonly short FValue;
        public TTabOrder(int AValue) { FValue = (short)AValue; }
        public static implicit operator int(TTabOrder A) { return A.FValue; }
        public static implicit operator TTabOrder(int A) { return new TTabOrder(A); }
        public int CompareTo(object obj) { return obj is TTabOrder ? FValue.CompareTo(((TTabOrder)obj).FValue) : 1; }
        public override string ToString() { return FValue.ToString(); }
        public string ToString(string format, IFormatProvider provider) { return FValue.ToString(format, provider); }
        public override bool Equals(object obj) { return obj is TTabOrder && ((TTabOrder)obj).FValue == FValue; }
        public override int GetHashCode() { return FValue; }
    }

    /// <summary>
    /// The base of all controls: a component with a parent, bounds, caption, colour and font. It keeps its state itself;
    /// when a form is shown it builds a System.Windows.Forms control (CreateNativeControl) carrying that state.
    /// </summary>
    public class TControl : Component, IVisualComponentVirtuals, IVisualPersistentVirtuals
    {
        /// <summary>"class of TControl" (one of the names callers use; ControlClass and MetaTControl derive from it).</summary>
        public class MetaClass : TClassReference
        {
            public MetaClass() { FInstanceTypeHandle = typeof(TControl).TypeHandle; }

            /// <summary>The virtual constructor Create(AOwner): builds an instance of the referenced class.</summary>
            public virtual object Create(Component AOwner)
            {
                return Activator.CreateInstance(InstanceType, new object[] { AOwner });
            }
        }

        public class ControlClass : MetaClass { }

        public class MetaTControl : ControlClass
        {
            public static MetaTControl Instance = new MetaTControl();
        }

        public static string ClassName(TClass AClass) { return TObjectHelper.ClassName(AClass); }

        TWinControl FParent;
        int FLeft, FTop, FWidth, FHeight;
        bool FVisible = true;
        bool FEnabled = true;
        string FText = string.Empty;
        string FHint = string.Empty;
        bool FShowHint;
        bool FParentShowHint = true;
        bool FParentFont = true;
        bool FParentColor = true;
        bool FAutoSize;
        TColor FColor = TColor.clBtnFace;
        TFont FFont;
        TAlign FAlign;
        TAnchors FAnchors = TAnchors.akLeft | TAnchors.akTop;
        TAlignment FAlignment = TAlignment.taLeftJustify;
        TPopupMenu FPopupMenu;
        TBasicAction FAction;
        protected bool Disposed_;
        protected WF.Control FNative;

        public TControlStyle ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
        public TControlState ControlState;
        public int HelpContext;
        public TModalResult ModalResult;
        public TNotifyEvent OnClick;
        public TNotifyEvent OnDblClick;
        public TNotifyEvent OnResize;
        public TMouseEvent OnMouseDown;
        public TMouseEvent OnMouseUp;
        public TMouseMoveEvent OnMouseMove;

        public TControl(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            FFont = new TFont();
            FFont.OnChange = FontChanged;
            FWidth = 100;
            FHeight = 25;
        }

        // ---- component ----

        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }
        public Component Owner { get { return TComponentHelper.get_Owner(this); } }
        public int ComponentIndex { get { return TComponentHelper.get_ComponentIndex(this); } set { TComponentHelper.set_ComponentIndex(this, value); } }
        public Component FindComponent(string AName) { return TComponentHelper.FindComponent(this, AName); }
        public void FreeNotification(Component AComponent) { TComponentHelper.FreeNotification(this, AComponent); }

        protected internal virtual void SetName([In] string NewName) { TComponentHelper.ChangeName(this, NewName); }
        protected internal virtual void Loaded() { TComponentHelper.Loaded(this); }
        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
            if (Operation == TOperation.opRemove)
            {
                if (ReferenceEquals(AComponent, FPopupMenu)) FPopupMenu = null;
                if (ReferenceEquals(AComponent, FAction)) FAction = null;
            }
        }
        public virtual void GetChildren(TGetChildProc Proc, Component Root) { }
        protected internal virtual Component GetChildOwner() { return null; }
        protected internal virtual Component GetChildParent() { return this; }
        protected internal virtual void PaletteCreated() { }
        protected internal virtual void ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
        protected internal virtual void SetChildOrder(Component Child, int Order) { }
        protected internal virtual void Updating() { TComponentHelper.Updating(this); }
        protected internal virtual void Updated() { TComponentHelper.Updated(this); }
        protected internal virtual void ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
        protected internal virtual void ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
        protected internal virtual void ValidateInsert(Component AComponent) { }
        protected internal virtual void WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
        protected internal virtual void DefineProperties(TFiler Filer) { }
        protected internal virtual MarshalByRefObject GetOwner() { return Owner; }

        void IVisualComponentVirtuals.SetName(string NewName) { SetName(NewName); }
        void IVisualComponentVirtuals.GetChildren(TGetChildProc Proc, Component Root) { GetChildren(Proc, Root); }
        Component IVisualComponentVirtuals.GetChildOwner() { return GetChildOwner(); }
        Component IVisualComponentVirtuals.GetChildParent() { return GetChildParent(); }
        void IVisualComponentVirtuals.Loaded() { Loaded(); }
        void IVisualComponentVirtuals.Notification(Component AComponent, TOperation Operation) { Notification(AComponent, Operation); }
        void IVisualComponentVirtuals.PaletteCreated() { PaletteCreated(); }
        void IVisualComponentVirtuals.ReadState(TReader Reader) { ReadState(Reader); }
        void IVisualComponentVirtuals.SetChildOrder(Component Child, int Order) { SetChildOrder(Child, Order); }
        void IVisualComponentVirtuals.Updating() { Updating(); }
        void IVisualComponentVirtuals.Updated() { Updated(); }
        void IVisualComponentVirtuals.ValidateRename(Component AComponent, string CurName, string NewName) { ValidateRename(AComponent, CurName, NewName); }
        void IVisualComponentVirtuals.ValidateContainer(Component AComponent) { ValidateContainer(AComponent); }
        void IVisualComponentVirtuals.ValidateInsert(Component AComponent) { ValidateInsert(AComponent); }
        void IVisualComponentVirtuals.WriteState(TWriter Writer) { WriteState(Writer); }
        void IVisualPersistentVirtuals.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        void IVisualPersistentVirtuals.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        MarshalByRefObject IVisualPersistentVirtuals.GetOwner() { return GetOwner(); }

        /// <summary>The destructor: frees the native control and the owned components.</summary>
        public virtual void Destroy()
        {
            if (Disposed_) return;
            Disposed_ = true;
            if (FParent != null) FParent.RemoveControl(this);
            DestroyNative();
            base.Dispose(true);
        }

        protected override void Dispose(bool ADispose)
        {
            if (ADispose && !Disposed_) { Destroy(); return; }
            base.Dispose(ADispose);
        }

        public void Free() { Destroy(); }

        // ---- position and parent ----

        public TWinControl Parent { get { return FParent; } set { if (!ReferenceEquals(FParent, value)) SetParent(value); } }

        protected internal virtual void SetParent(TWinControl AParent)
        {
            if (ReferenceEquals(AParent, this)) throw new EInvalidOperation("A control cannot have itself as its parent");
            if (FParent != null) FParent.RemoveControl(this);
            if (AParent != null) AParent.InsertControl(this);
        }

        internal void SetParentField(TWinControl AParent) { FParent = AParent; }

        public int Left { get { return FLeft; } set { SetBounds(value, FTop, FWidth, FHeight); } }
        public int Top { get { return FTop; } set { SetBounds(FLeft, value, FWidth, FHeight); } }
        public int Width { get { return FWidth; } set { SetBounds(FLeft, FTop, value, FHeight); } }
        public int Height { get { return FHeight; } set { SetBounds(FLeft, FTop, FWidth, value); } }

        public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            // The VCL's SetBounds also checks the new size against CanResize and the Constraints
            // property before storing it. This stub skips both, so only CanAutoSize can change the
            // size here, and only while AutoSize is on.
            if (FAutoSize) DoCanAutoSize(ref AWidth, ref AHeight);
            bool resized = AWidth != FWidth || AHeight != FHeight;
            if (ALeft == FLeft && ATop == FTop && !resized) return;
            FLeft = ALeft; FTop = ATop; FWidth = AWidth; FHeight = AHeight;
            if (FNative != null) FNative.SetBounds(ALeft, ATop, AWidth, AHeight);
            if (resized) Resize();
            RequestAlign();
            Invalidate();
        }

        void DoCanAutoSize(ref int W, ref int H)
        {
            int nw = W, nh = H;
            if (CanAutoSize(ref nw, ref nh)) { W = nw; H = nh; }
        }

        protected internal virtual bool CanAutoSize(ref int NewWidth, ref int NewHeight) { return true; }

        protected internal virtual void Resize() { if (OnResize != null) OnResize(this); }

        protected internal virtual TRect GetClientRect() { return Units.Types.Rect(0, 0, FWidth, FHeight); }
        public TRect ClientRect { get { return GetClientRect(); } }
        public int ClientWidth { get { TRect r = GetClientRect(); return r.Right - r.Left; } set { Width = value + (FWidth - ClientWidth); } }
        public int ClientHeight { get { TRect r = GetClientRect(); return r.Bottom - r.Top; } set { Height = value + (FHeight - ClientHeight); } }

        /// <summary>
        /// The VCL's SetAlign also sets Anchors to the ones the new alignment gives (the
        /// AnchorAlign table below). When a control moves between a top/bottom and a left/right
        /// alignment, it also swaps Width and Height. This stub only stores the value and asks the
        /// parent to re-align, so Anchors keep their old value and stored_Anchors may then report
        /// them as stored.
        /// </summary>
        public TAlign Align { get { return FAlign; } set { if (FAlign != value) { FAlign = value; RequestAlign(); } } }
        public TAnchors Anchors { get { return FAnchors; } set { FAnchors = value; } }
        public TAlignment Alignment { get { return FAlignment; } set { FAlignment = value; Invalidate(); } }

        /// <summary>Asks the parent to lay its aligned controls out again.</summary>
        protected internal virtual void RequestAlign() { if (FParent != null) FParent.AlignControls(); }

        public bool AutoSize { get { return FAutoSize; } set { if (FAutoSize != value) SetAutoSize(value); } }
        protected internal virtual void SetAutoSize(bool Value) { FAutoSize = Value; if (Value) AdjustSize(); }
        public virtual void AdjustSize() { SetBounds(FLeft, FTop, FWidth, FHeight); }

        // ---- appearance ----

        public bool Visible { get { return FVisible; } set { if (FVisible != value) SetVisible(value); } }
        protected virtual void SetVisible(bool Value)
        {
            FVisible = Value;
            if (FNative != null) FNative.Visible = Value;
            RequestAlign();
        }
        public void Show() { Visible = true; }

        public bool Enabled { get { return FEnabled; } set { if (FEnabled != value) { FEnabled = value; if (FNative != null) FNative.Enabled = value; EnabledChanged(); } } }
        protected virtual void EnabledChanged() { Invalidate(); }

        public string Text { [return: TCaption] get { return GetText(); } [param: TCaption] set { SetText(value); } }
        public string Caption { [return: TCaption] get { return GetText(); } [param: TCaption] set { SetText(value); } }

        public virtual string GetText() { return FText; }

        public virtual void SetText([In][TCaption] string Value)
        {
            if (Value == null) Value = string.Empty;
            if (FText == Value) return;
            FText = Value;
            if (FNative != null) FNative.Text = Value;
            TextChanged();
        }

        protected virtual void TextChanged() { Invalidate(); }

        public string Hint { get { return FHint; } set { FHint = value ?? string.Empty; } }
        public bool ShowHint { get { return FShowHint; } set { FShowHint = value; FParentShowHint = false; } }
        public bool ParentShowHint { get { return FParentShowHint; } set { FParentShowHint = value; if (value && FParent != null) FShowHint = FParent.ShowHint; } }

        public TColor Color { get { return FColor; } set { if (FColor != value) { FColor = value; FParentColor = false; if (FNative != null) ApplyColor(FNative); Invalidate(); } } }
        public bool ParentColor { get { return FParentColor; } set { FParentColor = value; if (value && FParent != null) FColor = FParent.Color; } }

        public TFont Font { get { return FFont; } set { FFont.Assign(value); } }
        public bool ParentFont { get { return FParentFont; } set { FParentFont = value; if (value && FParent != null) FFont.Assign(FParent.Font); } }

        void FontChanged(object Sender)
        {
            FParentFont = false;
            if (FNative != null) FNative.Font = FFont.ToFont();
            Invalidate();
        }

        public TPopupMenu PopupMenu { get { return FPopupMenu; } set { FPopupMenu = value; if (value != null) TComponentHelper.FreeNotification(value, this); } }

        /// <summary>
        /// Default handling of a message no handler took: a TMessage goes to the window's default
        /// window procedure (when the control has a window); its result comes back in Result.
        /// </summary>
        public virtual void DefaultHandler(ref object Message)
        {
            TMessage M = Message as TMessage;
            if (M == null) return;
            M.Result = 0;
            WF.Control N = NativeControl;
            if (N == null || !N.IsHandleCreated) return;
            WF.Message W = WF.Message.Create(N.Handle, M.Msg, new IntPtr(M.WParam), new IntPtr(M.LParam));
            System.Reflection.MethodInfo D = typeof(WF.Control).GetMethod("DefWndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (D == null) return;
            object[] Args = new object[] { W };
            try { D.Invoke(N, Args); } catch (System.Reflection.TargetInvocationException) { return; }
            M.Result = (int)(long)((WF.Message)Args[0]).Result;
        }

        public TBasicAction Action
        {
            get { return FAction; }
            set
            {
                FAction = value;
                // The VCL's SetAction calls ActionChange with CheckDefaults true only while the
                // action is loading, and hooks an action link so later changes to the action reach
                // the control. This stub always passes true, so a non-empty Caption or Hint, or a
                // control that is already disabled or hidden, keeps its own value. Later changes
                // to the action are not followed.
                if (value != null) { TComponentHelper.FreeNotification(value, this); ActionChange(value, true); }
            }
        }

        // ---- "stored" specifiers: whether the property's value is written when the control is streamed ----

        static TAnchors AnchorAlign(TAlign A)
        {
            switch (A)
            {
                case TAlign.alTop: return TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight;
                case TAlign.alBottom: return TAnchors.akLeft | TAnchors.akRight | TAnchors.akBottom;
                case TAlign.alLeft: return TAnchors.akLeft | TAnchors.akTop | TAnchors.akBottom;
                case TAlign.alRight: return TAnchors.akRight | TAnchors.akTop | TAnchors.akBottom;
                case TAlign.alClient: return TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom;
                default: return TAnchors.akLeft | TAnchors.akTop;
            }
        }

        /// <summary>Anchors are stored unless they are the ones the alignment gives.</summary>
        public bool stored_Anchors() { return FAnchors != AnchorAlign(FAlign); }
        /// <summary>Caption is stored unless it comes from the action.</summary>
        public bool stored_Caption() { TAction a = FAction as TAction; return a == null || Caption != a.Caption; }
        public bool stored_Enabled() { TAction a = FAction as TAction; return a == null || FEnabled != a.Enabled; }
        public bool stored_Hint() { TAction a = FAction as TAction; return a == null || FHint != a.Hint; }
        public bool stored_ShowHint() { return !FParentShowHint; }
        public bool stored_Font() { return !FParentFont; }
        public bool stored_OnClick() { return FAction == null || !Equals(OnClick, FAction.OnExecute); }

        protected virtual void ActionChange(object Sender, bool CheckDefaults)
        {
            TAction a = Sender as TAction;
            if (a == null) return;
            // The VCL also replaces a caption that equals the control's Name. It copies more of
            // the action's properties as well, among them its OnExecute handler into an unassigned
            // OnClick. This stub copies only these four, and only from a TAction.
            if (!CheckDefaults || string.IsNullOrEmpty(Caption)) Caption = a.Caption;
            if (!CheckDefaults || Enabled) Enabled = a.Enabled;
            if (!CheckDefaults || string.IsNullOrEmpty(Hint)) Hint = a.Hint;
            if (!CheckDefaults || Visible) Visible = a.Visible;
        }

        public virtual void Invalidate() { if (FNative != null) FNative.Invalidate(); }
        public virtual void Repaint() { Invalidate(); Update(); }
        public virtual void Update() { if (FNative != null) FNative.Update(); }

        public void BringToFront() { if (FParent != null) FParent.MoveControl(this, FParent.ControlCount - 1); if (FNative != null) FNative.BringToFront(); }

        public virtual void Click()
        {
            // The VCL runs a linked action of any TBasicAction kind through its action link. It
            // does so even when OnClick is assigned, as long as OnClick is the action's own
            // OnExecute. Here an assigned OnClick is always called directly, and an action runs
            // only when OnClick is null and the action is a TAction.
            if (OnClick != null) OnClick(this);
            else if (FAction is TAction) ((TAction)FAction).Execute();
        }

        protected virtual void DblClick() { if (OnDblClick != null) OnDblClick(this); }

        // ---- native (System.Windows.Forms) side ----

        /// <summary>The System.Windows.Forms control standing for this one (null until the form is shown).</summary>
        public WF.Control NativeControl { get { return FNative; } }

        /// <summary>Builds the System.Windows.Forms control for this control (a plain panel by default).</summary>
        protected virtual WF.Control CreateNativeControl() { return new WF.Panel(); }

        /// <summary>Copies the control's state into its native control.</summary>
        protected virtual void UpdateNative(WF.Control N)
        {
            N.SetBounds(FLeft, FTop, FWidth, FHeight);
            N.Visible = FVisible;
            N.Enabled = FEnabled;
            if (!(N is WF.Form)) N.Text = GetText();
            ApplyColor(N);
            N.Font = FFont.ToFont();
            N.Dock = FAlign == TAlign.alTop ? WF.DockStyle.Top : FAlign == TAlign.alBottom ? WF.DockStyle.Bottom :
                FAlign == TAlign.alLeft ? WF.DockStyle.Left : FAlign == TAlign.alRight ? WF.DockStyle.Right :
                FAlign == TAlign.alClient ? WF.DockStyle.Fill : WF.DockStyle.None;
            WF.AnchorStyles a = WF.AnchorStyles.None;
            if ((FAnchors & TAnchors.akLeft) != 0) a |= WF.AnchorStyles.Left;
            if ((FAnchors & TAnchors.akTop) != 0) a |= WF.AnchorStyles.Top;
            if ((FAnchors & TAnchors.akRight) != 0) a |= WF.AnchorStyles.Right;
            if ((FAnchors & TAnchors.akBottom) != 0) a |= WF.AnchorStyles.Bottom;
            if (N.Dock == WF.DockStyle.None) N.Anchor = a;
        }

        void ApplyColor(WF.Control N)
        {
            if (FColor != TColor.clNone && FColor != TColor.clDefault) N.BackColor = Units.Graphics.ToSystemColor(FColor);
        }

        /// <summary>Copies what the user changed in the native control back into the control.</summary>
        protected virtual void ReadBackNative(WF.Control N)
        {
            FLeft = N.Left; FTop = N.Top; FWidth = N.Width; FHeight = N.Height;
        }

        internal WF.Control BuildNative()
        {
            if (FNative == null)
            {
                FNative = CreateNativeControl();
                FNative.Click += (s, e) => { if (!(this is TButtonControl)) Click(); };
                FNative.DoubleClick += (s, e) => DblClick();
            }
            UpdateNative(FNative);
            return FNative;
        }

        internal void ReadBack() { if (FNative != null) ReadBackNative(FNative); }

        internal virtual void DestroyNative()
        {
            if (FNative != null)
            {
                WF.Control n = FNative;
                FNative = null;
                try { n.Dispose(); } catch (Exception) { }
            }
        }
    }

    /// <summary>A control that can hold other controls.</summary>
    public class TWinControl : TControl
    {
        readonly List<TControl> FControls = new List<TControl>();
        TBrush FBrush;
        TTabOrder FTabOrder = -1;
        bool FTabStop;
        int FAlignLevel;
        public TBevelCut BevelInner = TBevelCut.bvNone;
        public TBevelCut BevelOuter = TBevelCut.bvRaised;
        public int BorderWidth;
        public TKeyEvent OnKeyDown;
        public TKeyEvent OnKeyUp;
        public TKeyPressEvent OnKeyPress;

        public TWinControl(Component AOwner) : base(AOwner)
        {
            FBrush = new TBrush();
            FBrush.Color = Color;
        }

        public TBrush Brush { get { return FBrush; } }

        public int ControlCount { get { return FControls.Count; } }
        public TControl get_Controls(int Index) { return FControls[Index]; }
        public TControl[] Controls { get { return FControls.ToArray(); } }

        public void InsertControl(TControl AControl)
        {
            if (FControls.Contains(AControl)) return;
            FControls.Add(AControl);
            AControl.SetParentField(this);
            // Only the font is taken from the new parent. The VCL's InsertControl also passes the
            // parent's colour, ShowHint and bidi mode to a child whose matching Parent property is
            // set. This stub does not, so a child can report ParentColor true while keeping a
            // Color of its own.
            if (AControl.ParentFont) AControl.Font.Assign(Font);
            ControlChange(true, AControl);
            if (NativeControl != null) NativeControl.Controls.Add(AControl.BuildNative());
            if (AControl.Align != TAlign.alNone) AlignControls();
        }

        public void RemoveControl(TControl AControl)
        {
            if (!FControls.Remove(AControl)) return;
            ControlChange(false, AControl);
            AControl.SetParentField(null);
            if (NativeControl != null && AControl.NativeControl != null) NativeControl.Controls.Remove(AControl.NativeControl);
            AlignControls();
        }

        internal void MoveControl(TControl AControl, int Index)
        {
            if (FControls.Remove(AControl)) FControls.Insert(Math.Max(0, Math.Min(Index, FControls.Count)), AControl);
        }

        protected internal virtual void ControlChange(bool Inserting, TControl Child) { }

        public TTabOrder TabOrder { get { return GetTabOrder(); } set { SetTabOrder(value); } }
        /// <summary>
        /// The VCL computes the tab order as the control's index in its parent's tab list, so
        /// siblings always hold the distinct values 0, 1, 2 and so on. This stub returns whatever
        /// was stored, or -1 without a parent. Two siblings can therefore report the same value,
        /// and a value stored before parenting shows up once a parent is set.
        /// </summary>
        protected virtual TTabOrder GetTabOrder() { return Parent == null ? (TTabOrder)(-1) : FTabOrder; }
        /// <summary>
        /// The VCL's SetTabOrder moves the control within the parent's tab list and renumbers the
        /// siblings after it, clamping the value to the list's count. This stub stores the value as
        /// given and renumbers nothing. On the native side, -1 becomes TabIndex 0.
        /// </summary>
        protected virtual void SetTabOrder(TTabOrder Value) { FTabOrder = Value; if (NativeControl != null) NativeControl.TabIndex = Math.Max(0, (int)Value); }
        /// <summary>
        /// The VCL's SetTabStop also updates the tab-stop style of an existing window. Here the
        /// flag is only stored and never reaches the native control's TabStop.
        /// </summary>
        public bool TabStop { get { return FTabStop; } set { FTabStop = value; } }

        public IntPtr Handle { get { if (NativeControl == null) BuildNative(); return NativeControl.Handle; } }

        /// <summary>
        /// The VCL's SetFocus raises EInvalidOperation when the control cannot take the focus
        /// (disabled, invisible or without a parent form). This stub does nothing when no native
        /// control exists and otherwise leaves it to WinForms, whose Focus simply returns false.
        /// </summary>
        public virtual void SetFocus() { if (NativeControl != null) NativeControl.Focus(); }

        protected internal virtual void AdjustClientRect(ref TRect Rect) { }

        /// <summary>Lays out the aligned children: top and bottom first, then left and right, then client.</summary>
        public void AlignControls() { AlignControls(null); }

        public virtual void AlignControls(TControl AControl)
        {
            if (FAlignLevel > 0) return;
            TRect r = GetClientRect();
            AdjustClientRect(ref r);
            AlignControls(AControl, ref r);
        }

        /// <summary>Lays out the aligned children inside Rect, which shrinks by what each edge-aligned control takes.</summary>
        public virtual void AlignControls(TControl AControl, ref TRect Rect)
        {
            if (FAlignLevel > 0) return;
            FAlignLevel++;
            try
            {
                TRect r = Rect;
                TAlign[] order = { TAlign.alTop, TAlign.alBottom, TAlign.alLeft, TAlign.alRight, TAlign.alClient };
                foreach (TAlign al in order)
                {
                    // Within one alignment the VCL orders controls by their current position, for
                    // example alTop controls by Top, and it places alCustom controls through
                    // CustomAlignPosition. This stub takes controls in list (insertion) order and
                    // leaves alCustom controls where they are.
                    foreach (TControl c in FControls.ToArray())
                    {
                        if (c.Align != al || !c.Visible) continue;
                        int w = c.Width, h = c.Height;
                        switch (al)
                        {
                            case TAlign.alTop: c.SetBounds(r.Left, r.Top, r.Right - r.Left, h); r.Top += c.Height; break;
                            case TAlign.alBottom: c.SetBounds(r.Left, r.Bottom - h, r.Right - r.Left, h); r.Bottom -= c.Height; break;
                            case TAlign.alLeft: c.SetBounds(r.Left, r.Top, w, r.Bottom - r.Top); r.Left += c.Width; break;
                            case TAlign.alRight: c.SetBounds(r.Right - w, r.Top, w, r.Bottom - r.Top); r.Right -= c.Width; break;
                            case TAlign.alClient: c.SetBounds(r.Left, r.Top, Math.Max(0, r.Right - r.Left), Math.Max(0, r.Bottom - r.Top)); break;
                        }
                    }
                }
                Rect = r;
            }
            finally { FAlignLevel--; }
        }

        protected internal virtual void PaintWindow(uint DC) { }

        /// <summary>WM_PAINT: paints the control on the message's device context and marks the message handled.</summary>
        public virtual void WMPaint(ref TWMPaint Message)
        {
            // The VCL's WMPaint replaces a zero DC with one from BeginPaint and buffers the
            // painting when DoubleBuffered is set. It also paints the windowless child controls.
            // This stub passes Message.DC through as it is, even zero, and paints no children.
            PaintWindow(Message.DC);
            Message.Result = 0;
        }

        protected override WF.Control CreateNativeControl() { return new WF.Panel(); }

        bool FDoubleBuffered;

        /// <summary>Paints through an off-screen buffer (the window's DoubleBuffered style).</summary>
        public bool DoubleBuffered
        {
            get { return FDoubleBuffered; }
            set { FDoubleBuffered = value; if (NativeControl != null) ApplyDoubleBuffered(NativeControl); }
        }

        void ApplyDoubleBuffered(WF.Control N)
        {
            System.Reflection.PropertyInfo P = typeof(WF.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (P != null) P.SetValue(N, FDoubleBuffered, null);
        }

        protected override void UpdateNative(WF.Control N)
        {
            base.UpdateNative(N);
            ApplyDoubleBuffered(N);
            // WinForms docks the front-most child last: a client-aligned child goes in front of the
            // edge-aligned ones, so it fills what they leave, as the VCL lays them out; the others in front
            // of them, a later sibling over an earlier one, as the VCL paints them.
            foreach (TControl c in System.Linq.Enumerable.OrderBy(FControls, k => k.Align == TAlign.alNone ? 2 : k.Align == TAlign.alClient ? 1 : 0))
            {
                WF.Control cn = c.BuildNative();
                if (!N.Controls.Contains(cn)) N.Controls.Add(cn);
                if (!(N is WF.TabControl)) cn.BringToFront(); // a page control's pages keep their tab order
            }
        }

        protected override void ReadBackNative(WF.Control N)
        {
            base.ReadBackNative(N);
            foreach (TControl c in FControls) c.ReadBack();
        }

        internal override void DestroyNative()
        {
            foreach (TControl c in FControls) c.DestroyNative();
            base.DestroyNative();
        }

        public override void Destroy()
        {
            if (Disposed_) return;
            foreach (TControl c in FControls.ToArray()) RemoveControl(c);
            base.Destroy();
        }
    }

    /// <summary>A windowed control that paints itself on a canvas.</summary>
    public class TCustomControl : TWinControl
    {
        TCanvas FCanvas;
        public TCustomControl(Component AOwner) : base(AOwner) { }
        public TCanvas Canvas { get { if (FCanvas == null) FCanvas = new TControlCanvas(this); return FCanvas; } }
        protected virtual void Paint() { }
        protected internal override void PaintWindow(uint DC)
        {
            Canvas.Lock();
            try { Canvas.Handle = DC; try { Paint(); } finally { Canvas.Handle = 0; } }
            finally { Canvas.Unlock(); }
        }
    }

    /// <summary>A control without a window of its own that paints on its parent.</summary>
    public class TGraphicControl : TControl
    {
        TCanvas FCanvas;
        /// <summary>
        /// A VCL graphic control has no window and paints on its parent's canvas when the parent
        /// paints. This class overrides neither CreateNativeControl nor PaintWindow, so BuildNative
        /// gives it a WF.Panel of its own, like any other control. Its Paint is not reached through
        /// WMPaint either.
        /// </summary>
        public TGraphicControl(Component AOwner) : base(AOwner) { }
        public TCanvas Canvas { get { if (FCanvas == null) FCanvas = new TControlCanvas(this); return FCanvas; } }
        protected virtual void Paint() { }
    }

    /// <summary>Base of push buttons, check boxes and radio buttons.</summary>
    public class TButtonControl : TWinControl
    {
        public TButtonControl(Component AOwner) : base(AOwner) { TabStop = true; }
    }

    /// <summary>A canvas that draws on a control (through the device context the control is given).</summary>
    public class TControlCanvas : TCanvas
    {
        TControl FControl;
        public TControlCanvas() { }
        public TControlCanvas(TControl AControl) { FControl = AControl; }
        public TControl Control { get { return FControl; } set { FControl = value; } }
        protected override void CreateHandle()
        {
            WF.Control n = FControl == null ? null : FControl.NativeControl;
            // The VCL gets a device context from the control's window, creating the window if
            // needed. For a windowless control it uses the parent's window, clipped to the
            // control. This stub draws only through a native control whose handle already exists;
            // in every other case no surface is set.
            if (n != null && n.IsHandleCreated) SetGraphicsSurface(n.CreateGraphics());
        }
    }

    /// <summary>A list of same-sized images (handing on to System.Windows.Forms.ImageList).</summary>
    public class TCustomImageList : Component, IVisualComponentVirtuals, IVisualPersistentVirtuals
    {
        /// <summary>The colour depth of the images.</summary>
        public enum TColorDepth { cdDefault, cdDeviceDependent, cd4Bit, cd8Bit, cd16Bit, cd24Bit, cd32Bit }

        readonly List<SD.Bitmap> FImages = new List<SD.Bitmap>();
        int FWidth = 16, FHeight = 16;
        protected bool Disposed_;
        public int AllocBy = 4;
        public TColor BlendColor = TColor.clNone;
        public TColor BkColor = TColor.clNone;
        public TDrawingStyle DrawingStyle = TDrawingStyle.dsNormal;
        public TImageType ImageType = TImageType.itImage;
        public bool ShareImages;
        public bool Masked = true;
        public TColorDepth ColorDepth;
        public TNotifyEvent OnChange;

        public TCustomImageList(Component AOwner) { TComponentHelper.Create(this, AOwner); }

        public TCustomImageList(int AWidth, int AHeight, [In] TColorDepth AColors = default(TColorDepth))
        {
            FWidth = AWidth; FHeight = AHeight; ColorDepth = AColors;
        }

        public int Width { get { return FWidth; } set { if (FWidth != value) { FWidth = value; Clear(); } } }
        public int Height { get { return FHeight; } set { if (FHeight != value) { FHeight = value; Clear(); } } }
        public int Count { get { return FImages.Count; } }
        public string Name { get { return TComponentHelper.get_Name(this); } set { TComponentHelper.set_Name(this, value); } }
        public Component Owner { get { return TComponentHelper.get_Owner(this); } }

        protected virtual void Change() { if (OnChange != null) OnChange(this); }

        SD.Bitmap Fit(TBitmap Image)
        {
            // In the VCL, a bitmap several times the list's width adds one image per Width-wide
            // slice, and AddMasked returns the first index. Here the whole bitmap is scaled into a
            // single image: a 48x16 bitmap in a 16x16 list becomes one squeezed image, not three.
            // A null bitmap gives one blank image.
            SD.Bitmap b = new SD.Bitmap(FWidth, FHeight);
            using (SD.Graphics g = SD.Graphics.FromImage(b))
                if (Image != null && Image.Image != null) g.DrawImage(Image.Image, 0, 0, FWidth, FHeight);
            return b;
        }

        public int AddMasked(TBitmap Image, TColor MaskColor)
        {
            SD.Bitmap b = Fit(Image);
            if (MaskColor != TColor.clNone && MaskColor != TColor.clDefault) b.MakeTransparent(Units.Graphics.ToSystemColor(MaskColor));
            FImages.Add(b); Change(); return FImages.Count - 1;
        }
        public void Clear() { foreach (SD.Bitmap b in FImages) b.Dispose(); FImages.Clear(); Change(); }

        public void GetBitmap(int Index, TBitmap Image)
        {
            Image.SetSize(FWidth, FHeight);
            Image.Canvas.GraphicsSurface.DrawImageUnscaled(FImages[Index], 0, 0);
        }

        public WF.ImageList ToImageList()
        {
            WF.ImageList l = new WF.ImageList();
            l.ImageSize = new SD.Size(FWidth, FHeight);
            foreach (SD.Bitmap b in FImages) l.Images.Add(b);
            return l;
        }

        protected internal virtual void SetName([In] string NewName) { TComponentHelper.ChangeName(this, NewName); }
        protected internal virtual void Loaded() { TComponentHelper.Loaded(this); }
        protected internal virtual void Notification(Component AComponent, TOperation Operation) { TComponentHelper.Notification(this, AComponent, Operation); }
        protected internal virtual void DefineProperties(TFiler Filer) { }
        protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }

        void IVisualComponentVirtuals.SetName(string NewName) { SetName(NewName); }
        void IVisualComponentVirtuals.GetChildren(TGetChildProc Proc, Component Root) { }
        Component IVisualComponentVirtuals.GetChildOwner() { return null; }
        Component IVisualComponentVirtuals.GetChildParent() { return this; }
        void IVisualComponentVirtuals.Loaded() { Loaded(); }
        void IVisualComponentVirtuals.Notification(Component AComponent, TOperation Operation) { Notification(AComponent, Operation); }
        void IVisualComponentVirtuals.PaletteCreated() { }
        void IVisualComponentVirtuals.ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
        void IVisualComponentVirtuals.SetChildOrder(Component Child, int Order) { }
        void IVisualComponentVirtuals.Updating() { TComponentHelper.Updating(this); }
        void IVisualComponentVirtuals.Updated() { TComponentHelper.Updated(this); }
        void IVisualComponentVirtuals.ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
        void IVisualComponentVirtuals.ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
        void IVisualComponentVirtuals.ValidateInsert(Component AComponent) { }
        void IVisualComponentVirtuals.WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
        void IVisualPersistentVirtuals.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
        void IVisualPersistentVirtuals.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
        MarshalByRefObject IVisualPersistentVirtuals.GetOwner() { return Owner; }

        public virtual void Destroy() { if (Disposed_) return; Disposed_ = true; foreach (SD.Bitmap b in FImages) b.Dispose(); FImages.Clear(); base.Dispose(true); }
        protected override void Dispose(bool ADispose) { if (ADispose && !Disposed_) { Destroy(); return; } base.Dispose(ADispose); }
    }

    public class TImageList : TCustomImageList
    {
        public TImageList(Component AOwner) : base(AOwner) { }
        public TImageList(int AWidth, int AHeight, [In] TColorDepth AColors = default(TColorDepth)) : base(AWidth, AHeight, AColors) { }
    }
}

namespace Borland.Vcl.Units
{
    using Borland.Vcl;

    /// <summary>Routines and constants of the Controls unit.</summary>
    public static class Controls
    {
        public const int mrNone = 0, mrOk = 1, mrCancel = 2, mrAbort = 3, mrRetry = 4, mrIgnore = 5, mrYes = 6, mrNo = 7;

        [ThreadStatic] static TControl FCaptureControl;

        public static TControl GetCaptureControl() { return FCaptureControl; }
        /// <summary>
        /// The VCL's SetCaptureControl also releases the mouse capture and captures it for the
        /// control's window. This stub only stores the control, once per thread, and no mouse
        /// capture takes place.
        /// </summary>
        public static void SetCaptureControl(TControl Control) { FCaptureControl = Control; }
    }
}
