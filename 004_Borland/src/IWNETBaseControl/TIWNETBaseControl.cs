/*
 * Tracks a control's left, top, width and height, and lays out its child controls by alignment and
 * anchors. The bounds setters wrap changes in nested move and resize brackets, so DoMove and
 * DoResize run once, when the outermost bracket closes. Those methods raise OnMove or OnResize,
 * ask the parent (or the control itself) to realign, and invalidate. ForceAlign, AlignControls,
 * AlignChildren and AlignChild form the layout pass: it carves FAlignRect edge by edge and shifts
 * anchored children by the parent's last size change. FAlignLock ties the two parts together by
 * blocking a new pass while a bracket is open or a pass is already running.
 */
namespace IWNETBaseControl
{
    using System;
    using System.ComponentModel.Design;
    using IWNetComponent;
    using Borland.Delphi;
    using System.ComponentModel;
    using System.Drawing;
    using Borland.Vcl.Units;
    using Borland.Vcl;
    using IWBaseInterfaces;

    /// <summary>
    /// A component with bounds, alignment, anchors, text, hint settings and single-handler events,
    /// which can position its child controls when it acts as a container.
    /// </summary>
    [Borland.Delphi.TUnitName("IWNETBaseControl")]
    [DefaultEvent("OnClick")]
    [Designer("Torrerix.Intraweb.Design.IWControlDesigner, Torrerix.Intraweb.Design", typeof(IDesigner))]
    public class TIWNETBaseControl : IWNetComponent.TPlatformComponent
    {
        /// <summary>
        /// Each flag becomes true on the first assignment through SetWidth, SetHeight, SetLeft or
        /// SetTop. AreBoundsSet needs all four; RequestAlign needs only width and height.
        /// </summary>
        internal bool FWidthSet;
        internal bool FHeightSet;
        internal bool FLeftSet;
        internal bool FTopSet;
        /// <summary>
        /// Each delta is the old value minus the new one, recorded only when the value was already
        /// set. For example, a width change from 200 to 150 stores 50. AlignChild reads the
        /// parent's deltas, and AlignControls and Loaded reset them to zero.
        /// </summary>
        internal int FLeftDelta;
        internal int FTopDelta;
        internal int FWidthDelta;
        internal int FHeightDelta;
        /// <summary>
        /// Counts open move brackets, open resize brackets and a running ForceAlign. ForceAlign
        /// does nothing while this count is above zero.
        /// </summary>
        internal int FAlignLock;
        /// <summary>
        /// Holds the area still free during a layout pass. It starts as the client rect, and each
        /// top, bottom, left or right child takes its strip out of it.
        /// </summary>
        internal Rectangle FAlignRect;
        internal TOnParentChange FOnParentChange;
        internal bool FShowHint;
        internal bool FParentShowHint;
        internal string FHint;
        internal bool FVisible;
        internal bool FAutoSize;
        /// <summary>
        /// Re-entry guard, so an OnInvalidate handler that calls Invalidate does not raise the
        /// event again.
        /// </summary>
        internal bool FInvalidating;
        /// <summary>
        /// Set by setCaption. While it is false, assigning Site copies the site name into Caption.
        /// </summary>
        internal bool FCaptionSet;
        /// <summary>
        /// Re-entry guard for PaintControl.
        /// </summary>
        internal bool FPainting;
        internal string FText;
        internal TIWNETBaseControl FParent;
        internal TAnchors FAnchors;
        internal TAlign FAlign;
        internal bool FEnabled;
        /// <summary>
        /// These stop OnMove or OnResize from firing again from inside their own handler, for
        /// example when the handler moves the control once more.
        /// </summary>
        internal bool FInMove;
        internal bool FInResize;
        internal EventHandler FOnInvalidate;
        internal EventHandler FOnMove;
        internal EventHandler FOnResize;
        internal EventHandler FOnRename;
        internal EventHandler FOnClick;
        /// <summary>
        /// Nesting depth of BeginMove/EndMove and BeginResize/EndResize pairs. The notification
        /// runs only when a depth drops back to zero.
        /// </summary>
        internal int FMoveLock;
        internal int FResizeLock;
        /// <summary>
        /// Writing these fields directly skips the set flags, the deltas and all notifications. Go
        /// through the properties or setters when layout must follow.
        /// </summary>
        protected internal int FHeight;
        protected internal int FWidth;
        protected internal int FTop;
        protected internal int FLeft;

        protected override void Dispose(bool ADispose)
        {
            base.Dispose(ADispose);
        }

        /// <summary>
        /// Returns true only after all four of left, top, width and height have been assigned
        /// through their setters. Callers use this to keep a partly placed control from triggering
        /// its parent's layout.
        /// </summary>
        internal bool AreBoundsSet()
        {
            int LAllSet;
            if ((!this.FWidthSet || !this.FHeightSet) || (!this.FLeftSet || !this.FTopSet))
            {
                LAllSet = 0;
            }
            else
            {
                LAllSet = 1;
            }
            bool Result = LAllSet != 0;
            return Result;
        }

        /// <summary>
        /// Must be paired with EndMove. It also raises FAlignLock, so alignment requests made while
        /// the bracket is open are dropped.
        /// </summary>
        internal void BeginMove()
        {
            this.FMoveLock = checked(this.FMoveLock + 1);
            this.FAlignLock = checked(this.FAlignLock + 1);
        }

        /// <summary>
        /// FAlignLock is lowered before DoMove runs. This lets the RequestAlign that DoMove issues
        /// reach ForceAlign with a zero lock once no other bracket is open.
        /// </summary>
        internal void EndMove()
        {
            this.FMoveLock = checked(this.FMoveLock - 1);
            this.FAlignLock = checked(this.FAlignLock - 1);
            if (this.FMoveLock == 0)
            {
                this.DoMove();
            }
        }

        /// <summary>
        /// Must be paired with EndResize. Like BeginMove, it also raises FAlignLock.
        /// </summary>
        internal void BeginResize()
        {
            this.FResizeLock = checked(this.FResizeLock + 1);
            this.FAlignLock = checked(this.FAlignLock + 1);
        }

        /// <summary>
        /// DoResize runs only when the last resize bracket closes. Nested setters, such as those
        /// inside setSize, therefore produce one notification.
        /// </summary>
        internal void EndResize()
        {
            this.FResizeLock = checked(this.FResizeLock - 1);
            this.FAlignLock = checked(this.FAlignLock - 1);
            if (this.FResizeLock == 0)
            {
                this.DoResize();
            }
        }

        internal Size GetSize()
        {
            Size Result = new Size(this.Width, this.Height);
            return Result;
        }

        /// <summary>
        /// The first assignment only marks the height as set and leaves the delta untouched, even
        /// if the value is 0. Later changes store old minus new: 100 to 80 gives a delta of 20.
        /// Assigning the current value once it is set returns with no notification. The finally
        /// block closes the bracket even if the checked subtraction overflows.
        /// </summary>
        internal void SetHeight(int Value)
        {
            if ((this.FHeight != Value) || !this.FHeightSet)
            {
                this.BeginResize();
                try
                {
                    if (this.FHeightSet)
                    {
                        this.FHeightDelta = checked(this.FHeight - Value);
                    }
                    else
                    {
                        this.FHeightSet = true;
                    }
                    this.FHeight = Value;
                }
                finally
                {
                    this.EndResize();
                }
            }
        }

        /// <summary>
        /// Same pattern as SetHeight, for the width and FWidthDelta.
        /// </summary>
        internal void SetWidth(int Value)
        {
            if ((this.FWidth != Value) || !this.FWidthSet)
            {
                this.BeginResize();
                try
                {
                    if (this.FWidthSet)
                    {
                        this.FWidthDelta = checked(this.FWidth - Value);
                    }
                    else
                    {
                        this.FWidthSet = true;
                    }
                    this.FWidth = Value;
                }
                finally
                {
                    this.EndResize();
                }
            }
        }

        /// <summary>
        /// Same pattern as SetHeight, but inside a move bracket, so DoMove follows instead of
        /// DoResize.
        /// </summary>
        internal void SetLeft(int Value)
        {
            if ((this.FLeft != Value) || !this.FLeftSet)
            {
                this.BeginMove();
                try
                {
                    if (this.FLeftSet)
                    {
                        this.FLeftDelta = checked(this.FLeft - Value);
                    }
                    else
                    {
                        this.FLeftSet = true;
                    }
                    this.FLeft = Value;
                }
                finally
                {
                    this.EndMove();
                }
            }
        }

        /// <summary>
        /// Same pattern as SetLeft, for the top edge and FTopDelta.
        /// </summary>
        internal void SetTop(int Value)
        {
            if ((this.FTop != Value) || !this.FTopSet)
            {
                this.BeginMove();
                try
                {
                    if (this.FTopSet)
                    {
                        this.FTopDelta = checked(this.FTop - Value);
                    }
                    else
                    {
                        this.FTopSet = true;
                    }
                    this.FTop = Value;
                }
                finally
                {
                    this.EndMove();
                }
            }
        }

        internal Point GetLocation()
        {
            Point Result = new Point(this.Left, this.Top);
            return Result;
        }

        /// <summary>
        /// Invokes the single stored handler with the control, the old parent and the new parent.
        /// </summary>
        internal void DoParentChange(Component AOldParent, Component AParent)
        {
            if (this.FOnParentChange != null)
            {
                this.FOnParentChange(this, AOldParent, AParent);
            }
        }

        /// <summary>
        /// The OnMove handler is skipped on re-entry, but the realign and invalidate steps below
        /// still run. With a distinct parent, the parent realigns only once this control's bounds
        /// are all set. With no parent, or with the control set as its own parent, the control
        /// realigns its own children instead.
        /// </summary>
        internal void DoMove()
        {
            if (this.FOnMove != null && !this.FInMove)
            {
                this.FInMove = true;
                try
                {
                    this.FOnMove(this, new System.EventArgs());
                }
                finally
                {
                    this.FInMove = false;
                }
            }
            if ((this.Parent != null) && (!System.Object.Equals(this.Parent, this)))
            {
                if (this.AreBoundsSet())
                {
                    this.Parent.RequestAlign();
                }
            }
            else
            {
                this.RequestAlign();
            }
            this.Invalidate();
        }

        /// <summary>
        /// Unlike DoMove, this always asks the control to realign its own children first, since its
        /// client area changed. It then asks the parent to realign, under the same conditions
        /// DoMove uses. The self request still does nothing while FAlignLock is held, as it is
        /// inside SetBounds.
        /// </summary>
        internal void DoResize()
        {
            if (this.FOnResize != null && !this.FInResize)
            {
                this.FInResize = true;
                try
                {
                    this.FOnResize(this, new System.EventArgs());
                }
                finally
                {
                    this.FInResize = false;
                }
            }
            this.RequestAlign();
            if (((this.Parent != null) && (!System.Object.Equals(this.Parent, this))) && this.AreBoundsSet())
            {
                this.Parent.RequestAlign();
            }
            this.Invalidate();
        }

        /// <summary>
        /// Copies the client rect into FAlignRect and lets AdjustClientRect shrink it. Children are
        /// then placed group by group. Top and bottom go first, so they span the full width, and
        /// left and right get only the height that is left. Client fills the rest, and alNone comes
        /// last. Example: rect 0,0,300,200 with a top child 30 high leaves 0,30,300,170; a left
        /// child 50 wide then leaves 50,30,250,170 for a client child. The deltas are cleared even
        /// when there are no children, so the next pass does not apply the same change again.
        /// </summary>
        internal void AlignControls(Rectangle ARect)
        {
            this.FAlignRect = new Rectangle(ARect.X, ARect.Y, ARect.Width, ARect.Height);
            this.AdjustClientRect(ref this.FAlignRect);
            TIWNETBaseControl LSelf = this;
            if (IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(LSelf, typeof(IWBaseInterfaces.IIWBaseContainer).TypeHandle) && IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this).IWComponentsCount > 0)
            {
                this.AlignChildren(this, TAlign.alTop);
                this.AlignChildren(this, TAlign.alBottom);
                this.AlignChildren(this, TAlign.alLeft);
                this.AlignChildren(this, TAlign.alRight);
                this.AlignChildren(this, TAlign.alClient);
                this.AlignChildren(this, TAlign.alNone);
            }
            this.FLeftDelta = 0;
            this.FTopDelta = 0;
            this.FWidthDelta = 0;
            this.FHeightDelta = 0;
        }

        /// <summary>
        /// Collects the container's items that are TIWNETBaseControl and have the requested Align,
        /// skipping all other items. It sorts them with CompareControls and places each one in that
        /// order, so sort order decides which child takes the outer strip. An empty container or
        /// group makes both loops no-ops.
        /// </summary>
        internal void AlignChildren(TIWNETBaseControl AControl, TAlign AAlign)
        {
            int i;
            int LLastIndex;
            TList LList = new TList();
            IWBaseInterfaces.IIWBaseContainer LContainer = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AControl);
            int LFirstIndex = 0;
            LLastIndex = checked(LContainer.IWComponentsCount - 1);
            for (i = LFirstIndex; i <= LLastIndex; i++)
            {
                if (LContainer[i] is TIWNETBaseControl && ((LContainer[i] as TIWNETBaseControl)).Align == AAlign)
                {
                    LList.Add(LContainer[i]);
                }
            }
            LList.Sort(new TListSortCompare(Units.IWNETBaseControl.CompareControls));
            int LStartIndex =0;
            int LEndIndex;
            LEndIndex = checked(LList.Count - 1);
            for (i = LStartIndex; i <= LEndIndex; i++)
            {
                this.AlignChild(AControl, AAlign, ((LList.get_Items(i) as TIWNETBaseControl)));
            }
        }

        /// <summary>
        /// Starts from the child's current bounds. When Align is alNone, or when AnchorsDiffer
        /// reports a mismatch, each axis is adjusted by the parent's delta. Both edges anchored:
        /// the size shrinks by the delta. Far edge only: the child shifts by it. Neither edge: the
        /// child shifts by half, rounded toward zero, so it stays centred. Near edge only: no
        /// change. Example: a parent narrowed from 400 to 300 moves a right-anchored child at 350
        /// to 250, and an unanchored one to 300.
        /// </summary>
        internal void AlignChild(TIWNETBaseControl AParent, TAlign AAlign, TIWNETBaseControl AControl)
        {
            int LWidth;
            int LHeight = AControl.Height;
            LWidth = AControl.Width;
            int LLeft;
            int LTop = AControl.Top;
            LLeft = AControl.Left;
            if (AAlign == TAlign.alNone || Units.IWNETBaseControl.AnchorsDiffer(AControl.Anchors, AAlign))
            {
                if (((AControl.Anchors & TAnchors.akLeft) == 0) || ((AControl.Anchors & TAnchors.akRight) != 0))
                {
                    if (((AControl.Anchors & TAnchors.akLeft) != 0) && ((AControl.Anchors & TAnchors.akRight) != 0))
                    {
                        LWidth = checked(LWidth - AParent.FWidthDelta);
                    }
                    else if (((AControl.Anchors & TAnchors.akLeft) == 0) && ((AControl.Anchors & TAnchors.akRight) != 0))
                    {
                        LLeft = checked(LLeft - AParent.FWidthDelta);
                    }
                    else if (((AControl.Anchors & TAnchors.akLeft) == 0) && ((AControl.Anchors & TAnchors.akRight) == 0))
                    {
                        LLeft = checked(AControl.Left - AParent.FWidthDelta / 2);
                    }
                }
                if (((AControl.Anchors & TAnchors.akTop) == 0) || ((AControl.Anchors & TAnchors.akBottom) != 0))
                {
                    if (((AControl.Anchors & TAnchors.akTop) != 0) && ((AControl.Anchors & TAnchors.akBottom) != 0))
                    {
                        LHeight = checked(LHeight - AParent.FHeightDelta);
                    }
                    else if (((AControl.Anchors & TAnchors.akTop) == 0) && ((AControl.Anchors & TAnchors.akBottom) != 0))
                    {
                        LTop = checked(LTop - AParent.FHeightDelta);
                    }
                    else if (((AControl.Anchors & TAnchors.akTop) == 0) && ((AControl.Anchors & TAnchors.akBottom) == 0))
                    {
                        LTop = checked(AControl.Top - AParent.FHeightDelta / 2);
                    }
                }
            }
            // Each aligned case overrides the position and the span across the edge, keeps the
            // anchor-adjusted size along it, and consumes that strip from FAlignRect. alClient
            // takes the whole remaining rect without shrinking it, so several client children
            // overlap. alNone keeps the anchor result.
            Rectangle LRect = new Rectangle(LLeft, LTop, LWidth, LHeight);
            switch (AControl.Align)
            {
                case TAlign.alTop:
                    LRect.X = AParent.FAlignRect.Left;
                    LRect.Y = AParent.FAlignRect.Top;
                    LRect.Width = AParent.FAlignRect.Width;
                    AParent.FAlignRect.Y = checked(AParent.FAlignRect.Top + LHeight);
                    AParent.FAlignRect.Height = checked(AParent.FAlignRect.Height - LHeight);
                    break;
                case TAlign.alBottom:
                    LRect.X = AParent.FAlignRect.Left;
                    LRect.Y = checked(AParent.FAlignRect.Height + AParent.FAlignRect.Top - LRect.Height);
                    LRect.Width = AParent.FAlignRect.Width;
                    AParent.FAlignRect.Height = checked(AParent.FAlignRect.Height - LHeight);
                    break;
                case TAlign.alLeft:
                    LRect.X = AParent.FAlignRect.Left;
                    LRect.Y = AParent.FAlignRect.Top;
                    LRect.Height = AParent.FAlignRect.Height;
                    AParent.FAlignRect.X = checked(AParent.FAlignRect.Left + LWidth);
                    AParent.FAlignRect.Width = checked(AParent.FAlignRect.Width - LWidth);
                    break;
                case TAlign.alRight:
                    LRect.X = checked((AParent.FAlignRect.Left + AParent.FAlignRect.Width) - LRect.Width);
                    LRect.Y = AParent.FAlignRect.Top;
                    LRect.Height = AParent.FAlignRect.Height;
                    AParent.FAlignRect.Width = checked(AParent.FAlignRect.Width - LWidth);
                    break;
                case TAlign.alClient:
                    LRect.Y = AParent.FAlignRect.Top;
                    LRect.X = AParent.FAlignRect.Left;
                    LRect.Width = AParent.FAlignRect.Width;
                    LRect.Height = AParent.FAlignRect.Height;
                    break;
                case TAlign.alNone:
                    break;
            }
            // SetBounds fires the child's move and resize notifications. A request the child makes
            // to realign this parent is dropped while this parent's ForceAlign holds FAlignLock.
            // The ForceAlign after it lays out the child's own children even when SetBounds
            // changed nothing.
            AControl.SetBounds(LRect.Left, LRect.Top, LRect.Width, LRect.Height);
            AControl.ForceAlign();
        }

        /// <summary>
        /// Does nothing when the point is unchanged. The single move bracket makes the separate Top
        /// and Left writes produce one DoMove instead of two.
        /// </summary>
        protected internal virtual void setLocation(Point Value)
        {
            if ((this.FTop != Value.Y) || (this.FLeft != Value.X))
            {
                this.BeginMove();
                try
                {
                    this.Top = Value.Y;
                    this.Left = Value.X;
                }
                finally
                {
                    this.EndMove();
                }
            }
        }

        /// <summary>
        /// There is no equality check here, so EndResize runs DoResize even when the size is
        /// unchanged. The nested Width and Height setters stay quiet inside the bracket.
        /// </summary>
        protected internal virtual void setSize(Size Value)
        {
            this.BeginResize();
            try
            {
                this.Width = Value.Width;
                this.Height = Value.Height;
            }
            finally
            {
                this.EndResize();
            }
        }

        /// <summary>
        /// Requires width and height to have been assigned, so a control with no size yet skips
        /// layout. Subclasses can override when alignment is triggered.
        /// </summary>
        protected internal virtual void RequestAlign()
        {
            if ((this.FWidthSet && this.FHeightSet))
            {
                this.ForceAlign();
            }
        }

        /// <summary>
        /// Hook for subclasses to shrink the layout area, such as for borders. The base leaves the
        /// rect as it is.
        /// </summary>
        protected internal virtual void AdjustClientRect(ref Rectangle Rect)
        {
        }

        /// <summary>
        /// Local coordinates with the origin at 0,0. Child Left and Top values are therefore
        /// relative to this control.
        /// </summary>
        protected internal virtual Rectangle GetClientRect()
        {
            Rectangle Result = new Rectangle(0, 0, this.Width, this.Height);
            return Result;
        }

        /// <summary>
        /// Caption is stored as Text. It differs only in that setting it marks FCaptionSet.
        /// </summary>
        protected internal virtual string getCaption()
        {
            string Result = this.Text;
            return Result;
        }

        /// <summary>
        /// Marks the caption as explicit even when the text is unchanged. Later Site assignments
        /// then leave it alone.
        /// </summary>
        protected internal virtual void setCaption(string Value)
        {
            this.Text = Value;
            this.FCaptionSet = true;
        }

        /// <summary>
        /// Only stores the flag and repaints; no resizing happens here.
        /// </summary>
        protected internal virtual void SetAutoSize(bool AValue)
        {
            if (this.FAutoSize != AValue)
            {
                this.FAutoSize = AValue;
                this.Invalidate();
            }
        }

        protected internal virtual void ColorChanged()
        {
            this.Invalidate();
        }

        /// <summary>
        /// PaintControl calls this with the canvas bound to a Graphics object. The base simply
        /// delegates to Paint.
        /// </summary>
        protected internal virtual void IWPaint()
        {
            this.Paint();
        }

        /// <summary>
        /// Draws a one-pixel black outline and closes it by repeating the first point. For a 100x50
        /// control the points are (0,0), (99,0), (99,49), (0,49), (0,0).
        /// </summary>
        protected internal virtual void Paint()
        {
            TCanvas LCanvas;
            TPoint[] LPoints = new TPoint[5];
            LCanvas = this.Canvas;
            LCanvas.Pen.Color = TColor.clBlack;
            LPoints[0] = Borland.Vcl.Units.Types.Point(0, 0);
            LPoints[1] = Borland.Vcl.Units.Types.Point(checked(this.Width - 1), 0);
            LPoints[2] = (Borland.Vcl.Units.Types.Point(checked(this.Width - 1), checked(this.Height - 1)));
            LPoints[3] = Borland.Vcl.Units.Types.Point(0, checked(this.Height - 1));
            LPoints[4] = Borland.Vcl.Units.Types.Point(0, 0);
            LCanvas.Polyline(LPoints);
        }

        protected internal virtual void TextChangedNotification()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Clears the deltas built up while properties were being set during loading. The first
        /// layout pass therefore does not shift anchored children by them.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            this.FLeftDelta = 0;
            this.FTopDelta = 0;
            this.FWidthDelta = 0;
            this.FHeightDelta = 0;
        }

        /// <summary>
        /// The base accepts any proposed size and leaves both values unchanged.
        /// </summary>
        protected internal virtual bool CanAutoSize(ref int NewWidth, ref int NewHeight)
        {
            bool Result = true;
            return Result;
        }

        /// <summary>
        /// Resets layout and paint state to the defaults that ShouldSerializeAnchors and the
        /// DefaultValue attributes assume. FLeft through FHeight are zeroed without setting their
        /// flags, so the bounds still count as unassigned. ShowHint is assigned before
        /// ParentShowHint, because setShowHint can clear FParentShowHint; setting ParentShowHint
        /// last leaves it true.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            this.FVisible = true;
            this.FCaptionSet = false;
            this.FInvalidating = false;
            this.FInMove = false;
            this.FInResize = false;
            this.FAlignLock = 0;
            this.FPainting = false;
            this.FResizeLock = 0;
            this.FMoveLock = 0;
            this.FLeft = 0;
            this.FTop = 0;
            this.FWidth = 0;
            this.FHeight = 0;
            this.FAlign = TAlign.alNone;
            this.FAnchors = TAnchors.akLeft | TAnchors.akTop;
            this.FText = "";
            this.Enabled = true;
            this.ShowHint = false;
            this.ParentShowHint = true;
            this.Hint = "";
        }

        /// <summary>
        /// Called from the Parent setter before FParent changes, so OnParentChange handlers still
        /// see the old parent in Parent.
        /// </summary>
        protected internal virtual void ParentChanging(TPlatformComponent AOldParent, TPlatformComponent AParent)
        {
            this.DoParentChange(AOldParent, AParent);
        }

        /// <summary>
        /// Hook called after FParent holds the new value. The base does nothing.
        /// </summary>
        protected internal virtual void AfterParentChanging(TPlatformComponent AOldParent, TPlatformComponent AParent)
        {
        }

        /// <summary>
        /// Subclasses that paint supply the canvas here. PaintControl casts this value to
        /// TIWControlCanvas.
        /// </summary>
        protected internal virtual TCanvas Canvas
        {
            get
            {
                TCanvas Result = null;
                return Result;
            }
        }

        protected internal bool HasOnClick()
        {
            bool Result = this.FOnClick != null;
            return Result;
        }

        /// <summary>
        /// An empty name throws before anything changes. If Text currently equals the old Name,
        /// ignoring case, it follows the rename. For example, Name "IWButton1" with Text
        /// "iwbutton1" renamed to "OK" sets Text to "OK". OnRename fires after the base has stored
        /// the new name.
        /// </summary>
        protected internal override void SetName([System.Runtime.InteropServices.In] string Value)
        {
            if (Borland.Delphi.Units.System.CompStr(Value, "") == 0)
            {
                throw new System.Exception("Invalid control name");
            }
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(this.Text, this.Name))
            {
                this.Text = Value;
            }
            base.SetName(Value);
            if (this.FOnRename != null)
            {
                this.FOnRename(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// When enabled with a parent, this copies the parent's ShowHint once. Without a parent
        /// only the flag changes.
        /// </summary>
        protected internal void setParentShowHint(bool Value)
        {
            this.FParentShowHint = Value;
            if ((this.FParentShowHint && (this.Parent != null)))
            {
                this.FShowHint = this.Parent.ShowHint;
            }
        }

        /// <summary>
        /// Explicitly setting a value that differs from the current one detaches the control from
        /// its parent's hint setting.
        /// </summary>
        protected internal virtual void setShowHint(bool Value)
        {
            if ((this.FShowHint != Value) && this.FParentShowHint)
            {
                this.FParentShowHint = false;
            }
            this.FShowHint = Value;
        }

        protected internal bool AutoSize
        {
            get
            {
                bool Result = this.FAutoSize;
                return Result;
            }
            set
            {
                this.SetAutoSize(value);
            }
        }

        protected internal bool getDesignMode()
        {
            bool Result = this.DesignMode;
            return Result;
        }

        /// <summary>
        /// Runs a layout pass only when no bracket or pass is active. The lock is held for the
        /// whole pass, so layout requests from children's SetBounds are dropped rather than nested.
        /// The finally block releases it even if alignment throws.
        /// </summary>
        public void ForceAlign()
        {
            if (this.FAlignLock == 0)
            {
                this.FAlignLock = checked(this.FAlignLock + 1);
                try
                {
                    this.AlignControls(this.GetClientRect());
                }
                finally
                {
                    this.FAlignLock = checked(this.FAlignLock - 1);
                }
            }
        }

        /// <summary>
        /// Does nothing when all four values match. Otherwise both brackets close, so DoResize and
        /// DoMove both run even if only one value changed. The resize bracket closes first, while
        /// the move bracket still holds FAlignLock at 1. Realignment of this control's own children
        /// is therefore left to DoMove, which does it only when there is no parent, or to a later
        /// ForceAlign.
        /// </summary>
        public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            if ((((ALeft != this.Left) || (ATop != this.Top)) || (AWidth != this.Width)) || (AHeight != this.Height))
            {
                this.BeginMove();
                try
                {
                    this.BeginResize();
                    try
                    {
                        this.Left = ALeft;
                        this.Top = ATop;
                        this.Width = AWidth;
                        this.Height = AHeight;
                    }
                    finally
                    {
                        this.EndResize();
                    }
                }
                finally
                {
                    this.EndMove();
                }
            }
        }

        /// <summary>
        /// Setter-only override. A newly sited control takes its site name as caption unless a
        /// caption was set explicitly.
        /// </summary>
        public override ISite Site
        {
            set
            {
                base.Site = value;
                if ((!this.FCaptionSet && (this.Site != null)))
                {
                    this.Caption = this.Site.Name;
                }
            }
        }

        /// <summary>
        /// Calls the single OnInvalidate handler. The guard flag turns calls made from within that
        /// handler into no-ops.
        /// </summary>
        public virtual void Invalidate()
        {
            if (this.FOnInvalidate != null && !this.FInvalidating)
            {
                this.FInvalidating = true;
                this.FOnInvalidate(this, new System.EventArgs());
                this.FInvalidating = false;
            }
        }

        /// <summary>
        /// Assigning requests a parent realign even when the value is unchanged, provided the
        /// bounds are all set.
        /// </summary>
        [Category("Layout")]
        [Browsable(false)]
        public TAnchors Anchors
        {
            get
            {
                TAnchors Result = this.FAnchors;
                return Result;
            }
            set
            {
                this.FAnchors = value;
                if (((this.Parent != null) && this.AreBoundsSet()))
                {
                    this.Parent.RequestAlign();
                }
            }
        }

        /// <summary>
        /// A new Align replaces Anchors with the edges that alignment holds; alRight, for example,
        /// gives top, right and bottom. Anchors is assigned through its property, so the parent may
        /// be asked to realign twice. That request also runs when the value is unchanged.
        /// </summary>
        [Browsable(false)]
        public TAlign Align
        {
            get
            {
                TAlign Result = this.FAlign;
                return Result;
            }
            set
            {
                if (value != this.FAlign)
                {
                    this.FAlign = value;
                    switch (this.FAlign)
                    {
                        case TAlign.alTop:
                            this.Anchors = TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight;
                            break;
                        case TAlign.alBottom:
                            this.Anchors = TAnchors.akLeft | TAnchors.akRight | TAnchors.akBottom;
                            break;
                        case TAlign.alLeft:
                            this.Anchors = TAnchors.akLeft | TAnchors.akTop | TAnchors.akBottom;
                            break;
                        case TAlign.alRight:
                            this.Anchors = TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom;
                            break;
                        case TAlign.alClient:
                            this.Anchors = TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom;
                            break;
                        case TAlign.alNone:
                            this.Anchors = TAnchors.akLeft | TAnchors.akTop;
                            break;
                        default:
                            break;
                    }
                }
                if ((this.Parent != null) && this.AreBoundsSet())
                {
                    this.Parent.RequestAlign();
                }
            }
        }

        /// <summary>
        /// Binds the given Graphics to the canvas only for the duration of IWPaint, and clears it
        /// in finally even if painting throws. FPainting makes nested PaintControl calls return at
        /// once.
        /// </summary>
        public void PaintControl(System.Drawing.Graphics AGraphic)
        {
            if (!this.FPainting)
            {
                this.FPainting = true;
                try
                {
                    this.Canvas.Lock();
                    (this.Canvas as TIWControlCanvas).Graphics = AGraphic;
                    try
                    {
                        this.IWPaint();
                    }
                    finally
                    {
                        (this.Canvas as TIWControlCanvas).Graphics = null;
                        this.Canvas.Unlock();
                    }
                }
                finally
                {
                    this.FPainting = false;
                }
            }
        }

        /// <summary>
        /// The first assignment runs InitDesignTime once. For a new value, ParentShowHint is
        /// reassigned to itself to re-copy ShowHint from the current parent. OnParentChange is
        /// raised and the old parent realigns while FParent still points to it. The field then
        /// switches, and the new parent realigns. In both cases realigning needs parent and bounds
        /// set.
        /// </summary>
        [Browsable(false)]
        public TIWNETBaseControl Parent
        {
            get
            {
                TIWNETBaseControl Result = this.FParent;
                return Result;
            }
            set
            {
                if (!this.FInitialized)
                {
                    this.InitDesignTime();
                    this.FInitialized = true;
                }
                if (!System.Object.Equals(this.FParent, value))
                {
                    TIWNETBaseControl LOldParent = this.FParent;
                    if ((this.Parent != null))
                    {
                        this.ParentShowHint = this.ParentShowHint;
                    }
                    this.ParentChanging(this.FParent, value);
                    if (((this.Parent != null) && this.AreBoundsSet()))
                    {
                        this.Parent.RequestAlign();
                    }
                    this.FParent = value;
                    if (((this.Parent != null) && this.AreBoundsSet()))
                    {
                        this.Parent.RequestAlign();
                    }
                    this.AfterParentChanging(LOldParent, this.FParent);
                }
            }
        }

        /// <summary>
        /// Under the ShouldSerialize naming convention, Width, Height, Top, Left and Align are
        /// never written by the designer. Location and Size have no such method in this class and
        /// cover the same fields.
        /// </summary>
        public bool ShouldSerializeWidth()
        {
            bool Result = false;
            return Result;
        }

        public bool ShouldSerializeHeight()
        {
            bool Result = false;
            return Result;
        }

        public bool ShouldSerializeTop()
        {
            bool Result = false;
            return Result;
        }

        public bool ShouldSerializeLeft()
        {
            bool Result = false;
            return Result;
        }

        public bool ShouldSerializeAlign()
        {
            bool Result = false;
            return Result;
        }

        /// <summary>
        /// Written only when the anchors differ from the left-and-top default set in InitControl.
        /// </summary>
        public bool ShouldSerializeAnchors()
        {
            bool Result = this.Anchors != (TAnchors.akLeft | TAnchors.akTop);
            return Result;
        }

        /// <summary>
        /// Written only for a non-empty hint.
        /// </summary>
        public bool ShouldSerializeHint()
        {
            bool Result = Borland.Delphi.Units.System.CompStr(this.Hint, "") != 0;
            return Result;
        }

        /// <summary>
        /// Written only when Text differs from Name, matching SetName, which keeps Text equal to
        /// Name until it is changed.
        /// </summary>
        public bool ShouldSerializeText()
        {
            bool Result = Borland.Delphi.Units.System.CompStr(this.Text, this.Name) != 0;
            return Result;
        }

        public bool ShouldSerializeCaption()
        {
            bool Result = true;
            return Result;
        }

        [Category("Hint")]
        [Browsable(false)]
        [DefaultValue(true)]
        public bool ParentShowHint
        {
            get
            {
                bool Result = this.FParentShowHint;
                return Result;
            }
            set
            {
                this.setParentShowHint(value);
            }
        }

        [Category("Hint")]
        [Browsable(false)]
        [DefaultValue(false)]
        public bool ShowHint
        {
            get
            {
                bool Result = this.FShowHint;
                return Result;
            }
            set
            {
                this.setShowHint(value);
            }
        }

        /// <summary>
        /// Text is stored only in FText; the getter and setter are virtual so subclasses can
        /// redirect it.
        /// </summary>
        protected internal virtual string getText()
        {
            string Result = this.FText;
            return Result;
        }

        /// <summary>
        /// Unchanged text, compared with CompStr, causes no notification. A real change calls
        /// TextChangedNotification, which by default invalidates.
        /// </summary>
        protected internal virtual void setText(string Value)
        {
            if (Borland.Delphi.Units.System.CompStr(this.FText, Value) != 0)
            {
                this.FText = Value;
                this.TextChangedNotification();
            }
        }

        /// <summary>
        /// Repaints only on an actual change.
        /// </summary>
        protected internal virtual void setEnabled(bool Value)
        {
            if (this.FEnabled != Value)
            {
                this.FEnabled = Value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The base returns -1 and setTabOrder discards its value, so TabOrder reads -1 unless a
        /// subclass overrides both.
        /// </summary>
        protected internal virtual Borland.Vcl.TTabOrder getTabOrder()
        {
            Borland.Vcl.TTabOrder Result = (Borland.Vcl.TTabOrder)(-1);
            return Result;
        }

        protected internal virtual void setTabOrder(Borland.Vcl.TTabOrder Value)
        {
        }

        [Category("Behavior")]
        protected internal Borland.Vcl.TTabOrder TabOrder
        {
            get
            {
                Borland.Vcl.TTabOrder Result = this.getTabOrder();
                return Result;
            }
            set
            {
                this.setTabOrder(value);
            }
        }

        [Category("Appearance")]
        [Bindable(true)]
        protected internal string Caption
        {
            get
            {
                string Result = this.getCaption();
                return Result;
            }
            set
            {
                this.setCaption(value);
            }
        }

        [Category("Appearance")]
        [Bindable(true)]
        [DefaultValue("")]
        protected internal string Text
        {
            get
            {
                string Result = this.getText();
                return Result;
            }
            set
            {
                this.setText(value);
            }
        }

        [Category("Hint")]
        protected internal string Hint
        {
            get
            {
                string Result = this.FHint;
                return Result;
            }
            set
            {
                this.FHint = value;
            }
        }

        [Category("Behavior")]
        [DefaultValue(true)]
        protected internal bool Enabled
        {
            get
            {
                bool Result = this.FEnabled;
                return Result;
            }
            set
            {
                this.setEnabled(value);
            }
        }

        /// <summary>
        /// Holds one handler. Adding replaces any previous handler instead of combining them.
        /// Removing clears it only when the identical delegate instance is passed, by reference
        /// equality. Synchronized accessors lock on the control instance.
        /// </summary>
        [Browsable(false)]
        protected internal event EventHandler OnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnClick(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (System.Object.ReferenceEquals(this.get_OnClick(), value))
                {
                    this.set_OnClick(null);
                }
            }
        }

        /// <summary>
        /// Synchronized, like the event accessors, so reads and writes of FOnClick take the same
        /// instance lock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal EventHandler get_OnClick()
        {
            EventHandler Result = this.FOnClick;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnClick(EventHandler Value)
        {
            this.FOnClick = Value;
        }

        /// <summary>
        /// Goes through SetTop, so the set flag, the delta and DoMove are all updated.
        /// </summary>
        [Browsable(false)]
        public int Top
        {
            get
            {
                int Result = this.FTop;
                return Result;
            }
            set
            {
                this.SetTop(value);
            }
        }

        [Browsable(false)]
        public int Left
        {
            get
            {
                int Result = this.FLeft;
                return Result;
            }
            set
            {
                this.SetLeft(value);
            }
        }

        [Browsable(false)]
        public int Width
        {
            get
            {
                int Result = this.FWidth;
                return Result;
            }
            set
            {
                this.SetWidth(value);
            }
        }

        [Browsable(false)]
        public int Height
        {
            get
            {
                int Result = this.FHeight;
                return Result;
            }
            set
            {
                this.SetHeight(value);
            }
        }

        /// <summary>
        /// Same single-handler pattern as OnClick. DoParentChange is the only invoker shown.
        /// </summary>
        [Browsable(false)]
        public event TOnParentChange OnParentChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnParentChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (System.Object.ReferenceEquals(this.get_OnParentChange(), value))
                {
                    this.set_OnParentChange(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnParentChange get_OnParentChange()
        {
            TOnParentChange Result = this.FOnParentChange;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnParentChange(TOnParentChange Value)
        {
            this.FOnParentChange = Value;
        }

        /// <summary>
        /// Same single-handler pattern. Invalidate raises it, and handlers are expected to do the
        /// actual repaint.
        /// </summary>
        [Browsable(false)]
        public event EventHandler OnInvalidate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnInvalidate(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (System.Object.ReferenceEquals(this.get_OnInvalidate(), value))
                {
                    this.set_OnInvalidate(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public EventHandler get_OnInvalidate()
        {
            EventHandler Result = this.FOnInvalidate;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnInvalidate(EventHandler Value)
        {
            this.FOnInvalidate = Value;
        }

        /// <summary>
        /// Raised by DoResize when the last resize bracket closes.
        /// </summary>
        [Browsable(false)]
        public event EventHandler OnResize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnResize(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (System.Object.ReferenceEquals(this.get_OnResize(), value))
                {
                    this.set_OnResize(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public EventHandler get_OnResize()
        {
            EventHandler Result = this.FOnResize;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnResize(EventHandler Value)
        {
            this.FOnResize = Value;
        }

        /// <summary>
        /// Raised by DoMove when the last move bracket closes.
        /// </summary>
        [Browsable(false)]
        public event EventHandler OnMove
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnMove(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (System.Object.ReferenceEquals(this.get_OnMove(), value))
                {
                    this.set_OnMove(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public EventHandler get_OnMove()
        {
            EventHandler Result = this.FOnMove;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMove(EventHandler Value)
        {
            this.FOnMove = Value;
        }

        /// <summary>
        /// Raised by SetName after the base has stored the new name.
        /// </summary>
        [Browsable(false)]
        public event EventHandler OnRename
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnRename(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (System.Object.ReferenceEquals(this.get_OnRename(), value))
                {
                    this.set_OnRename(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public EventHandler get_OnRename()
        {
            EventHandler Result = this.FOnRename;
            return Result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnRename(EventHandler Value)
        {
            this.FOnRename = Value;
        }

        /// <summary>
        /// The setter only stores the flag; it neither invalidates nor realigns.
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        public virtual bool Visible
        {
            get
            {
                bool Result = this.FVisible;
                return Result;
            }
            set
            {
                this.FVisible = value;
            }
        }

        /// <summary>
        /// Setting this moves both coordinates inside a single move bracket.
        /// </summary>
        [Category("Layout")]
        [Browsable(true)]
        public Point Location
        {
            get
            {
                Point Result = this.GetLocation();
                return Result;
            }
            set
            {
                this.setLocation(value);
            }
        }

        /// <summary>
        /// Setting this changes both dimensions inside a single resize bracket.
        /// </summary>
        [Category("Layout")]
        [Browsable(true)]
        public Size Size
        {
            get
            {
                Size Result = this.GetSize();
                return Result;
            }
            set
            {
                this.setSize(value);
            }
        }

        /// <summary>
        /// Forces the class constructor of Units.IWNETBaseControl to run before this type is used.
        /// That unit provides CompareControls and AnchorsDiffer, which layout calls.
        /// </summary>
        static TIWNETBaseControl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWNETBaseControl).TypeHandle);
        }

        public TIWNETBaseControl()
        {
        }

        public TIWNETBaseControl(TPlatformComponent AOwner) : base(AOwner)
        {
        }
    }
}
