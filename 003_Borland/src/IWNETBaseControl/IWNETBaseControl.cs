/*
 * Holds the position, size, alignment, anchoring, text, hint and event state of a designable
 * control, and keeps its children laid out when that state changes. Setting Left, Top, Width or
 * Height records how far the value moved, and the lock counters hold back move and resize handling
 * until the outermost change ends. DoMove and DoResize then ask this control or its parent to
 * realign. ForceAlign rebuilds the free client area and places each child by its Align value and
 * anchors, using the parent's recorded size change. Painting runs through a TIWControlCanvas that
 * is given a Graphics for the length of one paint pass.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWBaseInterfaces;
using IWNetComponent;
using IWUtils;
namespace IWNETBaseControl
{
    [TUnitName("IWNETBaseControl")]
    [DefaultEvent("OnClick")]
    [Designer("Torrerix.Intraweb.Design.IWControlDesigner, Torrerix.Intraweb.Design", typeof(IDesigner))]
    public partial class TIWNETBaseControl : TPlatformComponent
    {
        /// <summary>
        /// Each flag turns true on the first assignment to its coordinate, whatever the value;
        /// until all four are true the parent is not asked to realign, and the first assignment
        /// records no size or position change.
        /// </summary>
        internal bool FIsInitialWidthSet;
        internal bool FIsInitialHeightSet;
        internal bool FIsInitialLeftSet;
        internal bool FIsInitialTopSet;
        /// <summary>
        /// Change from the last single assignment, stored as old minus new, so growing Width from
        /// 100 to 120 leaves FDWidth at -20; UpdateRects uses FDWidth and FDHeight to move or
        /// stretch anchored children, then sets all four to zero.
        /// </summary>
        internal int FDX;
        internal int FDY;
        internal int FDWidth;
        internal int FDHeight;
        /// <summary>
        /// Raised by every position or size lock and by ForceAlign itself; ForceAlign does nothing
        /// while it is non-zero, which stops layout from starting again while bounds are being set
        /// or children are being placed.
        /// </summary>
        internal int FAlignLock;
        /// <summary>
        /// Free area left for children during one alignment pass; each aligned child removes its
        /// strip from it.
        /// </summary>
        internal System.Drawing.Rectangle FControlsRect;
        /// <summary>
        /// Single handler raised by DoParentChange before the parent reference changes.
        /// </summary>
        internal TOnParentChange FEventHandler;
        internal bool FShowHint;
        internal bool FParentShowHint;
        internal string FHint;
        internal bool FVisible;
        internal bool FAutoSize;
        /// <summary>
        /// Stops Invalidate from raising OnInvalidate again while a handler is already running.
        /// </summary>
        internal bool FInvalidateLock;
        /// <summary>
        /// Becomes true once a caption is set through setCaption, after which a new Site no longer
        /// copies its name into the caption.
        /// </summary>
        internal bool FCaptionInitialized;
        /// <summary>
        /// True while PaintControl is running, so a paint requested from inside IWPaint is skipped.
        /// </summary>
        internal bool FPainting;
        internal string FText;
        internal TIWNETBaseControl FParent;
        internal TAnchors FAnchor;
        internal TAlign FAlign;
        internal bool FEnabled;
        /// <summary>
        /// Guards that stop OnMove and OnResize from being raised again by a handler that moves or
        /// resizes this control.
        /// </summary>
        internal bool FDoMove;
        internal bool FDoResize;
        internal EventHandler FOnInvalidate;
        internal EventHandler FOnMove;
        internal EventHandler FOnResize;
        internal EventHandler FOnRename;
        internal EventHandler FOnClick;
        /// <summary>
        /// Nesting depth of position and size locks; DoMove or DoResize runs only when the matching
        /// count falls back to zero.
        /// </summary>
        internal int FPosLock;
        internal int FSizeLock;
        /// <summary>
        /// Raw bounds read by the Top, Left, Width and Height properties; writes should go through
        /// those properties so changes and locks are tracked.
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
        /// True only when Width, Height, Left and Top have each been assigned at least once; a
        /// control that has not been fully placed does not disturb its parent's layout.
        /// </summary>
        internal bool AreInitialBoundsSet()
        {
            bool result = default(bool);
            bool r = default(bool);
            if(((((!FIsInitialWidthSet) || (!FIsInitialHeightSet)) || (!FIsInitialLeftSet)) || (!FIsInitialTopSet)))
            {
                r = false;
            }
            else
            {
                r = true;
            }
            
            result = r;
            return result;
        } // AreInitialBoundsSet
        
        /// <summary>
        /// Must be paired with UnLockPosition; it also raises FAlignLock so that no alignment runs
        /// while the position is changing.
        /// </summary>
        internal void LockPosition()
        {
            FPosLock = checked(FPosLock + 1);
            FAlignLock = checked(FAlignLock + 1);
        } // LockPosition
        
        internal void UnLockPosition()
        {
            // Checked arithmetic throws OverflowException rather than wrapping if the counters
            // pass the int range.
            FPosLock = checked(FPosLock - 1);
            FAlignLock = checked(FAlignLock - 1);
            // Only the outermost unlock raises the move, so Left and Top set together under one
            // lock produce a single DoMove.
            if(FPosLock == 0)
            {
                DoMove();
            }
        } // UnLockPosition
        
        /// <summary>
        /// Must be paired with UnLockSize; it also raises FAlignLock for the time the size is
        /// changing.
        /// </summary>
        internal void LockSize()
        {
            FSizeLock = checked(FSizeLock + 1);
            FAlignLock = checked(FAlignLock + 1);
        } // LockSize
        
        internal void UnLockSize()
        {
            FSizeLock = checked(FSizeLock - 1);
            FAlignLock = checked(FAlignLock - 1);
            // DoResize runs when the outermost size lock is released, even if no value changed in
            // between.
            if(FSizeLock == 0)
            {
                DoResize();
            }
        } // UnLockSize
        
        internal System.Drawing.Size getSize()
        {
            System.Drawing.Size result = default(System.Drawing.Size);
            result = new System.Drawing.Size(Width, Height);
            return result;
        } // getSize
        
        /// <summary>
        /// Same pattern as setWidth, setLeft and setTop: skip an unchanged value unless this is the
        /// first assignment, and otherwise record the change and store it under a size lock.
        /// </summary>
        internal void setHeight(int Value)
        {
            if(((FHeight != Value) || (!FIsInitialHeightSet)))
            {
                LockSize();
                try
                {
                    if(FIsInitialHeightSet)
                    {
                        // Height 80 set to 50 gives FDHeight 30; a later assignment overwrites it,
                        // so only the last step is kept until UpdateRects resets it.
                        FDHeight = checked(FHeight - Value);
                    }
                    else
                    {
                        // The first assignment only marks the coordinate as set, so loading the
                        // first bounds never counts as a resize for children.
                        FIsInitialHeightSet = true;
                    }
                    
                    FHeight = Value;
                }
                finally
                {
                    // The unlock sits in finally so the counters stay balanced if storing the
                    // value throws.
                    UnLockSize();
                }
            }
        } // setHeight
        
        internal void setWidth(int Value)
        {
            if(((FWidth != Value) || (!FIsInitialWidthSet)))
            {
                LockSize();
                try
                {
                    if(FIsInitialWidthSet)
                    {
                        // Width 200 set to 250 gives FDWidth -50, which a child anchored both left
                        // and right turns into 50 extra pixels of width.
                        FDWidth = checked(FWidth - Value);
                    }
                    else
                    {
                        FIsInitialWidthSet = true;
                    }
                    
                    FWidth = Value;
                }
                finally
                {
                    UnLockSize();
                }
            }
        } // setWidth
        
        internal void setLeft(int Value)
        {
            if(((FLeft != Value) || (!FIsInitialLeftSet)))
            {
                LockPosition();
                try
                {
                    if(FIsInitialLeftSet)
                    {
                        // Recorded the same way as the size changes, old minus new; the alignment
                        // code in this class reads only the width and height changes.
                        FDX = checked(FLeft - Value);
                    }
                    else
                    {
                        FIsInitialLeftSet = true;
                    }
                    
                    FLeft = Value;
                }
                finally
                {
                    // Triggers DoMove once the outermost position lock is released.
                    UnLockPosition();
                }
            }
        } // setLeft
        
        internal void setTop(int Value)
        {
            if(((FTop != Value) || (!FIsInitialTopSet)))
            {
                LockPosition();
                try
                {
                    if(FIsInitialTopSet)
                    {
                        // Left 10 moved to 4 gives FDY-style value 6 here for Top; the value is
                        // old minus new.
                        FDY = checked(FTop - Value);
                    }
                    else
                    {
                        FIsInitialTopSet = true;
                    }
                    
                    FTop = Value;
                }
                finally
                {
                    UnLockPosition();
                }
            }
        } // setTop
        
        internal System.Drawing.Point getLocation()
        {
            System.Drawing.Point result = default(System.Drawing.Point);
            result = new System.Drawing.Point(Left, Top);
            return result;
        } // getLocation
        
        /// <summary>
        /// Raises the single OnParentChange handler, if one is set, with the old and new parent.
        /// </summary>
        internal void DoParentChange(System.ComponentModel.Component AOldParent, System.ComponentModel.Component ANewParent)
        {
            if(FEventHandler != null)
            {
                FEventHandler(this, AOldParent, ANewParent);
            }
        } // DoParentChange
        
        /// <summary>
        /// Raises OnMove, then asks for a new layout and a repaint.
        /// </summary>
        internal void DoMove()
        {
            // FDoMove stops a handler that moves the control from raising OnMove again; the
            // realign and Invalidate below still run on that inner call.
            if(((FOnMove != null) && (!FDoMove)))
            {
                FDoMove = true;
                try
                {
                    FOnMove(this, System.EventArgs.Empty);
                }
                finally
                {
                    FDoMove = false;
                }
            }
            // A child only changes its parent's layout, and only once all its bounds were set; a
            // control with no parent, or whose parent is itself, realigns its own children
            // instead.
            if(((Parent != null) && (!object.Equals(Parent, this))))
            {
                if(AreInitialBoundsSet())
                {
                    Parent.RequestAlign();
                }
            }
            else
            {
                RequestAlign();
            }
            Invalidate();
        } // DoMove
        
        /// <summary>
        /// Raises OnResize, then realigns this control's own children for the new size and, once
        /// bounds are complete, asks the parent to realign as well.
        /// </summary>
        internal void DoResize()
        {
            // FDoResize blocks OnResize from being raised again by a handler that resizes this
            // control.
            if(((FOnResize != null) && (!FDoResize)))
            {
                FDoResize = true;
                try
                {
                    FOnResize(this, System.EventArgs.Empty);
                }
                finally
                {
                    FDoResize = false;
                }
            }
            // Runs before the parent's realign; while a size or position lock is still held,
            // FAlignLock makes this call do nothing.
            RequestAlign();
            if((((Parent != null) && (!object.Equals(Parent, this))) && AreInitialBoundsSet()))
            {
                Parent.RequestAlign();
            }
            Invalidate();
        } // DoResize
        
        /// <summary>
        /// Lays out all children inside ANewRect: the rectangle is copied into FControlsRect,
        /// narrowed by AdjustClientRect, then consumed by aligned children.
        /// </summary>
        internal void UpdateRects(System.Drawing.Rectangle ANewRect)
        {
            System.Drawing.Rectangle aRect = default(System.Drawing.Rectangle);
            aRect = ANewRect;
            FControlsRect = new System.Drawing.Rectangle(aRect.X, aRect.Y, aRect.Width, aRect.Height);
            // Descendants may shrink the area here, for borders or a caption strip; the base
            // version leaves it as given.
            AdjustClientRect(ref FControlsRect);
            // Only containers that report at least one child are laid out; other controls just
            // have their recorded changes cleared.
            if(((IWBaseInterfaces.Units.IWBaseInterfaces.SupportsInterface(this, typeof(IIWBaseContainer).TypeHandle)) && (IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this).IWComponentsCount > 0)))
            {
                // Order matters: top and bottom strips take the full width first, so left and
                // right strips only get the height that remains, and alClient fills what is left
                // after all four; alNone children come last and are moved only by their anchors.
                DoAlign(this, TAlign.alTop);
                DoAlign(this, TAlign.alBottom);
                DoAlign(this, TAlign.alLeft);
                DoAlign(this, TAlign.alRight);
                DoAlign(this, TAlign.alClient);
                DoAlign(this, TAlign.alNone);
            }
            // Cleared after every pass, so each change is applied to children once; the next pass
            // sees only new changes.
            FDX = 0;
            FDY = 0;
            FDWidth = 0;
            FDHeight = 0;
        } // UpdateRects
        
        /// <summary>
        /// Collects the children of AParent whose Align equals AAlign and places them one by one,
        /// each taking its share of AParent.FControlsRect.
        /// </summary>
        internal void DoAlign(TIWNETBaseControl AParent, TAlign AAlign)
        {
            TList xAlignList = default(TList);
            IIWBaseContainer xBaseContainer = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(AParent);
            xAlignList = new Borland.Vcl.TList();
            for(int xIndex = 0; xIndex < xBaseContainer.IWComponentsCount; xIndex++)
            {
                // Children that are not TIWNETBaseControl are skipped and keep their bounds.
                if(((xBaseContainer[xIndex] is TIWNETBaseControl) && ((xBaseContainer[xIndex] as TIWNETBaseControl).Align == AAlign)))
                {
                    xAlignList.Add(xBaseContainer[xIndex]);
                }
            }
            // The list is ordered with DoAlignSort before placement, so that comparison decides
            // the stacking order of siblings sharing one alignment.
            xAlignList.Sort(new TListSortCompare(IWNETBaseControl.Units.IWNETBaseControl.DoAlignSort));
            for(int xIndex = 0; xIndex < xAlignList.Count; xIndex++)
            {
                // The list holds references only; each control is cast back before its bounds are
                // computed.
                DoUpdateRects(AParent, AAlign, xAlignList.get_Items(xIndex) as TIWNETBaseControl);
            }
        } // DoAlign
        
        /// <summary>
        /// Computes new bounds for AControl from its anchors and the parent's recorded size change,
        /// then snaps it into the parent's free area for its alignment, shrinking that area.
        /// </summary>
        internal void DoUpdateRects(TIWNETBaseControl AParent, TAlign AAlign, TIWNETBaseControl AControl)
        {
            System.Drawing.Rectangle myRect = default(System.Drawing.Rectangle);
            int myHeight = AControl.Height;
            int myWidth = AControl.Width;
            int myTop = AControl.Top;
            int myLeft = AControl.Left;
            // Anchor adjustment applies to alNone children and, when CustomAnchors says so for
            // this pair, to aligned children whose anchors differ from their alignment.
            if((AAlign == TAlign.alNone) || IWNETBaseControl.Units.IWNETBaseControl.CustomAnchors(AControl.Anchors, AAlign))
            {
                // A child anchored only on the left keeps its place and width; every other
                // horizontal combination is adjusted below.
                if(((AControl.Anchors & TAnchors.akLeft) == 0) || ((AControl.Anchors & TAnchors.akRight) != 0))
                {
                    if(((AControl.Anchors & TAnchors.akLeft) != 0) && ((AControl.Anchors & TAnchors.akRight) != 0))
                    {
                        // Anchored on both sides: parent width 200 grown to 260 gives FDWidth -60,
                        // so a 100 wide child becomes 160.
                        myWidth = checked(myWidth - AParent.FDWidth);
                    }
                    else if(((AControl.Anchors & TAnchors.akLeft) == 0) && ((AControl.Anchors & TAnchors.akRight) != 0))
                    {
                        // Anchored only on the right: the same -60 moves the child 60 pixels right
                        // and keeps its width.
                        myLeft = checked(myLeft - AParent.FDWidth);
                    }
                    else if(((AControl.Anchors & TAnchors.akLeft) == 0) && ((AControl.Anchors & TAnchors.akRight) == 0))
                    {
                        // Anchored on neither side the child moves by half the change to stay
                        // centred; integer division truncates, so FDWidth -15 moves it 7 pixels.
                        myLeft = checked(AControl.Left - (AParent.FDWidth / 2));
                    }
                    
                }
                // Same rules as the horizontal case, using the top and bottom anchors and the
                // parent's FDHeight.
                if(((AControl.Anchors & TAnchors.akTop) == 0) || ((AControl.Anchors & TAnchors.akBottom) != 0))
                {
                    if(((AControl.Anchors & TAnchors.akTop) != 0) && ((AControl.Anchors & TAnchors.akBottom) != 0))
                    {
                        myHeight = checked(myHeight - AParent.FDHeight);
                    }
                    else if(((AControl.Anchors & TAnchors.akTop) == 0) && ((AControl.Anchors & TAnchors.akBottom) != 0))
                    {
                        myTop = checked(myTop - AParent.FDHeight);
                    }
                    else if(((AControl.Anchors & TAnchors.akTop) == 0) && ((AControl.Anchors & TAnchors.akBottom) == 0))
                    {
                        myTop = checked(AControl.Top - (AParent.FDHeight / 2));
                    }
                    
                }
            }
            
            // Holds the anchor result; the alignment cases below overwrite the edges that the
            // alignment fixes.
            myRect = new System.Drawing.Rectangle(myLeft, myTop, myWidth, myHeight);
            switch (AControl.Align)
            {
                // Trace with a free area of (0,0,200,100): a 30 high top child is placed at
                // (0,0,200,30) and the free area becomes (0,30,200,70).
                case TAlign.alTop:
                    myRect.X = AParent.FControlsRect.Left;
                    myRect.Y = AParent.FControlsRect.Top;
                    myRect.Width = AParent.FControlsRect.Width;
                    AParent.FControlsRect.Y = checked(AParent.FControlsRect.Top + myHeight);
                    AParent.FControlsRect.Height = checked(AParent.FControlsRect.Height - myHeight);
                    break;
                // Continuing, a 20 high bottom child gets Y 70+30-20 = 80, so (0,80,200,20), and
                // the free height drops to 50 while Y stays 30.
                case TAlign.alBottom:
                    myRect.X = AParent.FControlsRect.Left;
                    myRect.Y = checked((AParent.FControlsRect.Height + AParent.FControlsRect.Top) - myRect.Height);
                    myRect.Width = AParent.FControlsRect.Width;
                    AParent.FControlsRect.Height = checked(AParent.FControlsRect.Height - myHeight);
                    break;
                // Continuing, a 40 wide left child gets (0,30,40,50) and the free area becomes
                // (40,30,160,50).
                case TAlign.alLeft:
                    myRect.X = AParent.FControlsRect.Left;
                    myRect.Y = AParent.FControlsRect.Top;
                    myRect.Height = AParent.FControlsRect.Height;
                    AParent.FControlsRect.X = checked(AParent.FControlsRect.Left + myWidth);
                    AParent.FControlsRect.Width = checked(AParent.FControlsRect.Width - myWidth);
                    break;
                // Continuing, a 50 wide right child gets X 40+160-50 = 150, so (150,30,50,50), and
                // the free width drops to 110.
                case TAlign.alRight:
                    myRect.X = checked((AParent.FControlsRect.Left + AParent.FControlsRect.Width) - myRect.Width);
                    myRect.Y = AParent.FControlsRect.Top;
                    myRect.Height = AParent.FControlsRect.Height;
                    AParent.FControlsRect.Width = checked(AParent.FControlsRect.Width - myWidth);
                    break;
                // Continuing, a client child fills the rest, (40,30,110,50); the free area is not
                // reduced, so several client children would overlap.
                case TAlign.alClient:
                    myRect.Y = AParent.FControlsRect.Top;
                    myRect.X = AParent.FControlsRect.Left;
                    myRect.Width = AParent.FControlsRect.Width;
                    myRect.Height = AParent.FControlsRect.Height;
                    break;
                // alNone children keep the position and size from the anchor step.
                case TAlign.alNone:
                    break;
            } // switch
            
            // The parent's FAlignLock is held during this pass, so the child's move and resize
            // cannot restart the parent's layout; ForceAlign then lays out the child's own
            // children.
            AControl.SetBounds(myRect.Left, myRect.Top, myRect.Width, myRect.Height);
            AControl.ForceAlign();
        } // DoUpdateRects
        
        /// <summary>
        /// Sets both coordinates under one position lock so only one DoMove follows; nothing
        /// happens when the point is unchanged.
        /// </summary>
        protected internal virtual void setLocation(System.Drawing.Point Value)
        {
            if(((FTop != Value.Y) || (FLeft != Value.X)))
            {
                LockPosition();
                try
                {
                    // Top is assigned before Left; each setter records its own change and leaves
                    // the move to the outer unlock.
                    Top = Value.Y;
                    Left = Value.X;
                }
                finally
                {
                    UnLockPosition();
                }
            }
        } // setLocation
        
        /// <summary>
        /// No equality check here: even an unchanged size releases the lock and runs DoResize once.
        /// </summary>
        protected internal virtual void setSize(System.Drawing.Size Value)
        {
            LockSize();
            try
            {
                Width = Value.Width;
                Height = Value.Height;
            }
            finally
            {
                UnLockSize();
            }
        } // setSize
        
        /// <summary>
        /// Layout needs a width and a height first; before both were assigned, requests are
        /// dropped.
        /// </summary>
        protected internal virtual void RequestAlign()
        {
            if(((FIsInitialWidthSet) && (FIsInitialHeightSet)))
            {
                ForceAlign();
            }
        } // RequestAlign
        
        /// <summary>
        /// Hook for descendants to narrow the area given to children; the base version changes
        /// nothing.
        /// </summary>
        protected internal virtual void AdjustClientRect(ref System.Drawing.Rectangle Rect)
        {
        } // AdjustClientRect
        
        /// <summary>
        /// Returned in the coordinates of this control's children, so a control placed at (10,20)
        /// starts its free area at (0,0).
        /// </summary>
        protected internal virtual System.Drawing.Rectangle GetClientRect()
        {
            System.Drawing.Rectangle result = default(System.Drawing.Rectangle);
            result = new System.Drawing.Rectangle(0, 0, Width, Height);
            return result;
        } // GetClientRect
        
        /// <summary>
        /// The caption is the Text value in the base class.
        /// </summary>
        protected internal virtual string getCaption()
        {
            string result = default(string);
            result = Text;
            return result;
        } // getCaption
        
        /// <summary>
        /// Marks the caption as set, so a later Site assignment does not replace it with the site
        /// name.
        /// </summary>
        protected internal virtual void setCaption(string Value)
        {
            Text = Value;
            FCaptionInitialized = true;
        } // setCaption
        
        /// <summary>
        /// Only repaints when the flag actually changes; the base class does not resize anything
        /// itself.
        /// </summary>
        protected internal virtual void SetAutoSize(bool AValue)
        {
            if((FAutoSize != AValue))
            {
                FAutoSize = AValue;
                Invalidate();
            }
        } // SetAutoSize
        
        /// <summary>
        /// A colour change only asks for a repaint.
        /// </summary>
        protected internal virtual void ColorChanged()
        {
            Invalidate();
        } // ColorChanged
        
        /// <summary>
        /// Paint entry used by PaintControl; descendants can override either this or Paint.
        /// </summary>
        protected internal virtual void IWPaint()
        {
            Paint();
        } // IWPaint
        
        /// <summary>
        /// Draws a one pixel black frame around the control.
        /// </summary>
        protected internal virtual void Paint()
        {
            Borland.Vcl.TCanvas xCanvas = default(Borland.Vcl.TCanvas);
            TPoint[] xList = new TPoint[5];
            xCanvas = Canvas;
            xCanvas.Pen.Color = Borland.Vcl.Units.Graphics.clBlack;
            xList[0] = Borland.Vcl.Units.Types.Point(0, 0);
            // The far edges use Width-1 and Height-1 so the frame stays inside the control: 100 by
            // 50 gives corners (0,0), (99,0), (99,49), (0,49), and the fifth point closes the
            // outline.
            xList[1] = Borland.Vcl.Units.Types.Point(checked(Width - 1), 0);
            xList[2] = Borland.Vcl.Units.Types.Point(checked(Width - 1), checked(Height - 1));
            xList[3] = Borland.Vcl.Units.Types.Point(0, checked(Height - 1));
            xList[4] = Borland.Vcl.Units.Types.Point(0, 0);
            xCanvas.Polyline(xList);
        } // Paint
        
        /// <summary>
        /// Called by setText after Text really changed.
        /// </summary>
        protected internal virtual void TextChangedNotification()
        {
            Invalidate();
        } // TextChangedNotification
        
        /// <summary>
        /// Bound assignments made while the control is loaded should not be replayed later as
        /// anchor shifts, so the recorded changes are cleared here.
        /// </summary>
        protected internal override void Loaded()
        {
            base.Loaded();
            FDX = 0;
            FDY = 0;
            FDWidth = 0;
            FDHeight = 0;
        } // Loaded
        
        /// <summary>
        /// The base class accepts any new size and leaves both values as passed.
        /// </summary>
        protected internal virtual bool CanAutoSize(ref int NewWidth, ref int NewHeight)
        {
            bool result = default(bool);
            result = true;
            return result;
        } // CanAutoSize
        
        /// <summary>
        /// Resets all state to the defaults; positions stay unset for the purpose of
        /// AreInitialBoundsSet, since the fields are written directly and not through the setters.
        /// </summary>
        protected internal override void InitControl()
        {
            base.InitControl();
            FVisible = true;
            FCaptionInitialized = false;
            FInvalidateLock = false;
            FDoMove = false;
            FDoResize = false;
            FAlignLock = 0;
            FPainting = false;
            FSizeLock = 0;
            FPosLock = 0;
            FLeft = 0;
            FTop = 0;
            FWidth = 0;
            FHeight = 0;
            FAlign = TAlign.alNone;
            // Left plus top is the anchor set that ShouldSerializeAnchors treats as the default.
            FAnchor = TAnchors.akLeft | TAnchors.akTop;
            FText = "";
            // Goes through the setter, so it raises Invalidate if a handler is already attached.
            Enabled = true;
            ShowHint = false;
            ParentShowHint = true;
            Hint = "";
        } // InitControl
        
        /// <summary>
        /// Called from the Parent setter before the reference changes; the base version raises
        /// OnParentChange.
        /// </summary>
        protected internal virtual void ParentChanging(IWNetComponent.TPlatformComponent AOldParent, IWNetComponent.TPlatformComponent AParent)
        {
            DoParentChange(AOldParent, AParent);
        } // ParentChanging
        
        /// <summary>
        /// Called after the new parent is stored and realigned; the base version does nothing.
        /// </summary>
        protected internal virtual void AfterParentChanging(IWNetComponent.TPlatformComponent AOldParent, IWNetComponent.TPlatformComponent AParent)
        {
        } // AfterParentChanging
        
        /// <summary>
        /// The base getter returns null; Paint and PaintControl use it directly, so a descendant
        /// that paints must override it to return a TIWControlCanvas.
        /// </summary>
        protected internal virtual Borland.Vcl.TCanvas Canvas
        {
            get
            {
                Borland.Vcl.TCanvas result = default(Borland.Vcl.TCanvas);
                Borland.Vcl.TCanvas rItem = null;
                result = rItem;
                return result;
            }
        }
        
        /// <summary>
        /// True when an OnClick handler is attached.
        /// </summary>
        protected internal bool HasOnClick()
        {
            bool result = default(bool);
            result = FOnClick != null;
            return result;
        } // HasOnClick
        
        /// <summary>
        /// Rejects a null or empty name with a plain Exception before anything changes.
        /// </summary>
        protected internal override void SetName([In()] string Value)
        {
            if((Value == null) || (Value.Length == 0))
            {
                throw new System.Exception("Invalid control name");
            }
            // Compared before base.SetName changes Name: a control named IWButton1 whose Text is
            // iwbutton1 gets Text OK when renamed OK; the comparison ignores case, while a Text
            // that was edited keeps its value.
            if(Borland.Vcl.Units.SysUtils.AnsiSameText(Text, Name))
            {
                Text = Value;
            }
            base.SetName(Value);
            // OnRename is raised after the new name is stored.
            if(FOnRename != null)
            {
                FOnRename(this, System.EventArgs.Empty);
            }
        } // SetName
        
        /// <summary>
        /// Turning the flag on copies the parent's ShowHint at once; turning it off keeps the
        /// current value.
        /// </summary>
        protected internal void setParentShowHint(bool Value)
        {
            FParentShowHint = Value;
            if((FParentShowHint && (Parent != null)))
            {
                FShowHint = Parent.ShowHint;
            }
        } // setParentShowHint
        
        /// <summary>
        /// Assigning a value that differs from the current one ends inheritance from the parent;
        /// the value is stored in both cases.
        /// </summary>
        protected internal virtual void setShowHint(bool Value)
        {
            if(((FShowHint != Value) && FParentShowHint))
            {
                FParentShowHint = false;
            }
            FShowHint = Value;
        } // setShowHint
        
        protected internal bool AutoSize
        {
            get
            {
                bool result = default(bool);
                result = FAutoSize;
                return result;
            }
            set
            {
                SetAutoSize(value);
            }
        }
        
        protected internal bool getDesignMode()
        {
            bool result = default(bool);
            result = DesignMode;
            return result;
        } // getDesignMode
        
        /// <summary>
        /// Lays out the children within GetClientRect unless a lock or an alignment pass is already
        /// active.
        /// </summary>
        public void ForceAlign()
        {
            if(FAlignLock == 0)
            {
                // Raised for the whole pass so that child moves, which call back into this
                // control, do not start a nested layout.
                FAlignLock = checked(FAlignLock + 1);
                try
                {
                    UpdateRects(GetClientRect());
                }
                finally
                {
                    FAlignLock = checked(FAlignLock - 1);
                }
            }
        } // ForceAlign
        
        /// <summary>
        /// Changes all four bounds with nested locks, and does nothing if they are all unchanged.
        /// </summary>
        public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            if(((((ALeft != Left) || (ATop != Top)) || (AWidth != Width)) || (AHeight != Height)))
            {
                // Trace: the locks raise FPosLock to 1, FSizeLock to 1 and FAlignLock to 2;
                // releasing the size lock runs DoResize while FAlignLock is still 1, so its own
                // ForceAlign is skipped, then releasing the position lock runs DoMove with
                // FAlignLock at 0, so OnResize is always raised before OnMove.
                LockPosition();
                try
                {
                    LockSize();
                    try
                    {
                        Left = ALeft;
                        Top = ATop;
                        Width = AWidth;
                        Height = AHeight;
                    }
                    finally
                    {
                        UnLockSize();
                    }
                }
                finally
                {
                    UnLockPosition();
                }
            }
        } // SetBounds
        
        /// <summary>
        /// Only the setter is overridden; reads go to the base property.
        /// </summary>
        public override System.ComponentModel.ISite Site
        {
            set
            {
                base.Site = value;
                // Copies the site name into the caption once; setCaption sets FCaptionInitialized,
                // so later sites leave it alone.
                if((!FCaptionInitialized) && (Site != null))
                {
                    Caption = Site.Name;
                }
            }
        }
        
        /// <summary>
        /// Raises OnInvalidate unless a handler is already running; the base class paints nothing
        /// here.
        /// </summary>
        public virtual void Invalidate()
        {
            if((FOnInvalidate != null) && !FInvalidateLock)
            {
                FInvalidateLock = true;
                FOnInvalidate(this, System.EventArgs.Empty);
                FInvalidateLock = false;
            }
        }
        
        /// <summary>
        /// Storing anchors does not move the control; the parent's next layout pass uses them, and
        /// that pass is requested here once bounds are complete.
        /// </summary>
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Browsable(false)]
        public TAnchors Anchors
        {
            get
            {
                TAnchors result = default(TAnchors);
                result = FAnchor;
                return result;
            }
            set
            {
                FAnchor = value;
                if((Parent != null) && AreInitialBoundsSet())
                {
                    Parent.RequestAlign();
                }
            }
        }
        
        /// <summary>
        /// Changing the alignment also replaces the anchors with the matching set, so reading
        /// Anchors afterwards shows, for example, left, top and right for alTop.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TAlign Align
        {
            get
            {
                TAlign result = default(TAlign);
                result = FAlign;
                return result;
            }
            set
            {
                if(value != FAlign)
                {
                    FAlign = value;
                    // Goes through the Anchors setter, which can already ask the parent to
                    // realign; the request below may then repeat it.
                    switch (FAlign)
                    {
                        case TAlign.alTop:
                            Anchors = TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight;
                            break;
                        case TAlign.alBottom:
                            Anchors = TAnchors.akLeft | TAnchors.akRight | TAnchors.akBottom;
                            break;
                        case TAlign.alLeft:
                            Anchors = TAnchors.akLeft | TAnchors.akTop | TAnchors.akBottom;
                            break;
                        case TAlign.alRight:
                            Anchors = TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom;
                            break;
                        case TAlign.alClient:
                            Anchors = TAnchors.akLeft | TAnchors.akTop | TAnchors.akRight | TAnchors.akBottom;
                            break;
                        case TAlign.alNone:
                            Anchors = TAnchors.akLeft | TAnchors.akTop;
                            break;
                    } // switch
                }
                // Runs even if the alignment did not change.
                if((Parent != null) && AreInitialBoundsSet())
                {
                    Parent.RequestAlign();
                }
            }
        }
        
        /// <summary>
        /// Paints into AGraphic through the control's canvas: the canvas is locked, given the
        /// Graphics, used by IWPaint, then cleared and unlocked, with finally blocks so it is
        /// released after an exception.
        /// </summary>
        public void PaintControl(System.Drawing.Graphics AGraphic)
        {
            // FPainting makes a nested PaintControl call a no-op.
            if(!FPainting)
            {
                FPainting = true;
                try
                {
                    // The Graphics is handed to the canvas only for this call, so painting outside
                    // PaintControl finds no Graphics.
                    Canvas.Lock();
                    (Canvas as TIWControlCanvas).Graphics = AGraphic;
                    try
                    {
                        IWPaint();
                    }
                    finally
                    {
                        (Canvas as TIWControlCanvas).Graphics = null;
                        Canvas.Unlock();
                    }
                }
                finally
                {
                    FPainting = false;
                }
            }
        }

        /// <summary>
        /// Sets up design-time state the first time a parent is assigned, then moves the control
        /// between parents so both layouts are refreshed.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public TIWNETBaseControl Parent
        {
            get
            {
                TIWNETBaseControl result = default(TIWNETBaseControl);
                result = FParent;
                return result;
            }
            set
            {
                // FInitialized and InitDesignTime come from the base class; this runs on the first
                // assignment, even if the value equals the current parent.
                if(!FInitialized)
                {
                    InitDesignTime();
                    FInitialized = true;
                }
                if(!object.Equals(FParent, value))
                {
                    TIWNETBaseControl oldParent = default(TIWNETBaseControl);
                    oldParent = FParent;
                    // Re-applying the flag copies ShowHint from the old parent once more before
                    // the switch.
                    if(Parent != null)
                    {
                        ParentShowHint = ParentShowHint;
                    }
                    // OnParentChange is raised while Parent still returns the old parent.
                    ParentChanging(FParent, value);
                    // The old parent realigns while this control is still its child; the new
                    // parent realigns after the reference changes, each only when all bounds were
                    // set.
                    if((Parent != null) && AreInitialBoundsSet())
                    {
                        Parent.RequestAlign();
                    }
                    FParent = value;
                    if((Parent != null) && AreInitialBoundsSet())
                    {
                        Parent.RequestAlign();
                    }
                    AfterParentChanging(oldParent, FParent);
                }
            }
        }
        
        /// <summary>
        /// Width, Height, Top, Left and Align are never persisted under those names; the Location
        /// and Size properties are the browsable layout properties.
        /// </summary>
        public bool ShouldSerializeWidth()
        {
            bool result = default(bool);
            result = false;
            return result;
        } // ShouldSerializeWidth
        
        public bool ShouldSerializeHeight()
        {
            bool result = default(bool);
            result = false;
            return result;
        } // ShouldSerializeHeight
        
        public bool ShouldSerializeTop()
        {
            bool result = default(bool);
            result = false;
            return result;
        } // ShouldSerializeTop
        
        public bool ShouldSerializeLeft()
        {
            bool result = default(bool);
            result = false;
            return result;
        } // ShouldSerializeLeft
        
        public bool ShouldSerializeAlign()
        {
            bool result = default(bool);
            result = false;
            return result;
        } // ShouldSerializeAlign
        
        /// <summary>
        /// Anchors are persisted only when they differ from the left plus top default set by
        /// InitControl.
        /// </summary>
        public bool ShouldSerializeAnchors()
        {
            bool result = default(bool);
            result = !(Anchors == (TAnchors.akLeft | TAnchors.akTop));
            return result;
        } // ShouldSerializeAnchors
        
        public bool ShouldSerializeHint()
        {
            bool result = default(bool);
            // An empty or null hint is not persisted.
            result = (Hint != null) && (Hint.Length != 0);
            return result;
        } // ShouldSerializeHint
        
        public bool ShouldSerializeText()
        {
            bool result = default(bool);
            // Text is persisted when it differs from Name; this ordinal comparison is
            // case-sensitive, unlike the one in SetName.
            result = System.String.CompareOrdinal(Text, Name) != 0;
            return result;
        } // ShouldSerializeText
        
        /// <summary>
        /// The caption is always persisted.
        /// </summary>
        public bool ShouldSerializeCaption()
        {
            bool result = default(bool);
            result = true;
            return result;
        } // ShouldSerializeCaption
        
        /// <summary>
        /// Reading returns the flag; writing goes through setParentShowHint, which may copy the
        /// parent's value.
        /// </summary>
        [System.ComponentModel.Category("Hint")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ParentShowHint
        {
            get
            {
                bool result = default(bool);
                result = FParentShowHint;
                return result;
            }
            set
            {
                setParentShowHint(value);
            }
        }
        /// <summary>
        /// Writing goes through setShowHint, which ends inheritance from the parent when the value
        /// changes.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Hint")]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowHint
        {
            get
            {
                bool result = default(bool);
                result = FShowHint;
                return result;
            }
            set
            {
                setShowHint(value);
            }
        }
        
        protected internal virtual string getText()
        {
            string result = default(string);
            result = FText;
            return result;
        } // getText
        
        /// <summary>
        /// Ordinal comparison means a change of case counts as a new text and raises
        /// TextChangedNotification.
        /// </summary>
        protected internal virtual void setText(string Value)
        {
            if(System.String.CompareOrdinal(FText, Value) != 0)
            {
                FText = Value;
                TextChangedNotification();
            }
        } // setText
        
        /// <summary>
        /// Repaints only when the value actually changes.
        /// </summary>
        protected internal virtual void setEnabled(bool Value)
        {
            if(FEnabled != Value)
            {
                FEnabled = Value;
                Invalidate();
            }
        } // setEnabled
        
        /// <summary>
        /// The base class has no tab order: it always reports -1 cast to TTabOrder.
        /// </summary>
        protected internal virtual TTabOrder getTabOrder()
        {
            TTabOrder result = default(TTabOrder);
            result = unchecked((TTabOrder)(-1));
            return result;
        } // getTabOrder
        
        protected internal virtual void setTabOrder(TTabOrder Value)
        {
            // ignore
        } // setTabOrder
        
        /// <summary>
        /// Reads and writes go through the virtual pair, so the base class ignores assignments.
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        protected internal TTabOrder TabOrder
        {
            get
            {
                TTabOrder result = default(TTabOrder);
                result = getTabOrder();
                return result;
            }
            set
            {
                setTabOrder(value);
            }
        }
        /// <summary>
        /// Goes through getCaption and setCaption so descendants can keep the caption apart from
        /// Text.
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Bindable(true)]
        protected internal string Caption
        {
            get
            {
                string result = default(string);
                result = getCaption();
                return result;
            }
            set
            {
                setCaption(value);
            }
        }
        /// <summary>
        /// Goes through getText and setText so descendants can store text elsewhere.
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("Appearance")]
        protected internal string Text
        {
            get
            {
                string result = default(string);
                result = getText();
                return result;
            }
            set
            {
                setText(value);
            }
        }
        /// <summary>
        /// Stored without notification or repaint.
        /// </summary>
        [System.ComponentModel.Category("Hint")]
        protected internal string Hint
        {
            get
            {
                string result = default(string);
                result = FHint;
                return result;
            }
            set
            {
                FHint = value;
            }
        }
        /// <summary>
        /// Writing goes through setEnabled, which repaints only on a real change.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Behavior")]
        protected internal bool Enabled
        {
            get
            {
                bool result = default(bool);
                result = FEnabled;
                return result;
            }
            set
            {
                setEnabled(value);
            }
        }
        
        /// <summary>
        /// The synchronized attribute locks the instance, as it does on each accessor of this kind
        /// in the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal EventHandler get_OnClick()
        {
            EventHandler result = default(EventHandler);
            result = FOnClick;
            return result;
        } // get_OnClick
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected internal void set_OnClick(EventHandler Value)
        {
            FOnClick = Value;
        } // set_OnClick
        
        /// <summary>
        /// Holds a single handler: add replaces any earlier one instead of combining, and remove
        /// clears it only when given the same delegate.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        protected internal event EventHandler OnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnClick(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if(get_OnClick() == value)
                {
                    set_OnClick(null);
                }
            }
        }
        
        /// <summary>
        /// Writes go through setTop, so the change is recorded and DoMove runs unless a position
        /// lock is held.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public int Top
        {
            get
            {
                int result = default(int);
                result = FTop;
                return result;
            }
            set
            {
                setTop(value);
            }
        }
        /// <summary>
        /// Writes go through setLeft, with the same recording and lock rules as Top.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public int Left
        {
            get
            {
                int result = default(int);
                result = FLeft;
                return result;
            }
            set
            {
                setLeft(value);
            }
        }
        /// <summary>
        /// Writes go through setWidth, so FDWidth is updated and DoResize runs unless a size lock
        /// is held.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public int Width
        {
            get
            {
                int result = default(int);
                result = FWidth;
                return result;
            }
            set
            {
                setWidth(value);
            }
        }
        /// <summary>
        /// Writes go through setHeight, with the same rules as Width.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        new public int Height
        {
            get
            {
                int result = default(int);
                result = FHeight;
                return result;
            }
            set
            {
                setHeight(value);
            }
        }
        
        /// <summary>
        /// Accessors for the single OnParentChange handler kept in FEventHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnParentChange get_OnParentChange()
        {
            TOnParentChange result = default(TOnParentChange);
            result = FEventHandler;
            return result;
        } // get_OnParentChange
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnParentChange(TOnParentChange Value)
        {
            FEventHandler = Value;
        } // set_OnParentChange
        
        /// <summary>
        /// Single handler, as with OnClick: add replaces and remove clears only a matching
        /// delegate.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TOnParentChange OnParentChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnParentChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if(get_OnParentChange() == value)
                {
                    set_OnParentChange(null);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public EventHandler get_OnInvalidate()
        {
            EventHandler result = default(EventHandler);
            result = FOnInvalidate;
            return result;
        } // get_OnInvalidate
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnInvalidate(EventHandler Value)
        {
            FOnInvalidate = Value;
        } // set_OnInvalidate
        
        /// <summary>
        /// Single handler raised by Invalidate; add replaces any earlier one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event EventHandler OnInvalidate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnInvalidate(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if(get_OnInvalidate() == value)
                {
                    set_OnInvalidate(null);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public EventHandler get_OnResize()
        {
            EventHandler result = default(EventHandler);
            result = FOnResize;
            return result;
        } // get_OnResize
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnResize(EventHandler Value)
        {
            FOnResize = Value;
        } // set_OnResize
        
        /// <summary>
        /// Single handler raised by DoResize; add replaces any earlier one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event EventHandler OnResize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnResize(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if(get_OnResize() == value)
                {
                    set_OnResize(null);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public EventHandler get_OnMove()
        {
            EventHandler result = default(EventHandler);
            result = FOnMove;
            return result;
        } // get_OnMove
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnMove(EventHandler Value)
        {
            FOnMove = Value;
        } // set_OnMove
        
        /// <summary>
        /// Single handler raised by DoMove; add replaces any earlier one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event EventHandler OnMove
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnMove(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if(get_OnMove() == value)
                {
                    set_OnMove(null);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public EventHandler get_OnRename()
        {
            EventHandler result = default(EventHandler);
            result = FOnRename;
            return result;
        } // get_OnRename
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnRename(EventHandler Value)
        {
            FOnRename = Value;
        } // set_OnRename
        
        /// <summary>
        /// Single handler raised by SetName after the name is stored; add replaces any earlier one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event EventHandler OnRename
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnRename(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if(get_OnRename() == value)
                {
                    set_OnRename(null);
                }
            }
        }
        
        /// <summary>
        /// Stored without repaint or layout; it does not take part in alignment.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.DefaultValue(true)]
        virtual public bool Visible
        {
            get
            {
                bool result = default(bool);
                result = FVisible;
                return result;
            }
            set
            {
                FVisible = value;
            }
        }
        
        /// <summary>
        /// Reads build a point from Left and Top; writes go through setLocation under one position
        /// lock.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Layout")]
        public System.Drawing.Point Location
        {
            get
            {
                System.Drawing.Point result = default(System.Drawing.Point);
                result = getLocation();
                return result;
            }
            set
            {
                setLocation(value);
            }
        }
        
        /// <summary>
        /// Reads build a size from Width and Height; writes go through setSize, which always raises
        /// DoResize.
        /// </summary>
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Browsable(true)]
        public System.Drawing.Size Size
        {
            get
            {
                System.Drawing.Size result = default(System.Drawing.Size);
                result = getSize();
                return result;
            }
            set
            {
                setSize(value);
            }
        }

        /// <summary>
        /// Forces the static constructor of IWNETBaseControl.Units.IWNETBaseControl to run before
        /// this type is used.
        /// </summary>
        static TIWNETBaseControl()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWNETBaseControl.Units.IWNETBaseControl).TypeHandle);
        }

        public TIWNETBaseControl() : base()
        {
        }

        public TIWNETBaseControl(IWNetComponent.TPlatformComponent AOwner) : base(AOwner)
        {
        }
    }

    [TUnitName("IWNETBaseControl")]
    public partial class TIWControlCanvas : Borland.Vcl.TCanvas
    {
        /// <summary>
        /// FGraphics is the target of the current paint pass and FControl is the control that owns
        /// the canvas.
        /// </summary>
        internal System.Drawing.Graphics FGraphics;
        internal TIWNETBaseControl FControl;
        
        /// <summary>
        /// Stores the reference with no other side effect.
        /// </summary>
        internal void SetControl([In()] TIWNETBaseControl Value)
        {
            FControl = Value;
        } // SetControl
        
        /// <summary>
        /// Clearing the Graphics releases the device context held in the canvas Handle back to the
        /// current Graphics and sets Handle to zero, so a Graphics must be assigned at that point;
        /// assigning a Graphics only stores it.
        /// </summary>
        internal void SetGraphics([In()] System.Drawing.Graphics Value)
        {
            if(Value == null)
            {
                int xHandle;
                // The canvas handle is turned back into an IntPtr because ReleaseHdc takes one.
                xHandle = (int)(System.IntPtr)((Borland.Vcl.TCanvas)this).Handle;
                FGraphics.ReleaseHdc(new System.IntPtr(xHandle));
                ((Borland.Vcl.TCanvas)this).Handle = 0u;
            }
            FGraphics = Value;
        } // SetGraphics
        
        public TIWControlCanvas() : base()
        {
        }
        
        /// <summary>
        /// Disposed_ makes a second Destroy call a no-op.
        /// </summary>
        public override void Destroy()
        {
            if(!Disposed_)
            {
                if(FGraphics != null)
                {
                    // The device context is handed back before the Graphics is freed.
                    FGraphics.ReleaseHdc((System.IntPtr)(long)((Borland.Vcl.TCanvas)this).Handle);
                    System.Object xObject = FGraphics;
                    // FreeAndNil takes a ref object, so the Graphics goes through a local and the
                    // field is written back, leaving it null.
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref xObject);
                    FGraphics = xObject as System.Drawing.Graphics;
                }
                base.Destroy();
                Disposed_ = true;
            }
        } // Destroy
        
        /// <summary>
        /// Set by PaintControl for the length of one paint pass and cleared afterwards.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Drawing.Graphics Graphics
        {
            get
            {
                System.Drawing.Graphics result = default(System.Drawing.Graphics);
                result = FGraphics;
                return result;
            }
            set
            {
                SetGraphics(value);
            }
        }
        
        /// <summary>
        /// Writes go through SetControl.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TIWNETBaseControl Control
        {
            get
            {
                TIWNETBaseControl result = default(TIWNETBaseControl);
                result = FControl;
                return result;
            }
            set
            {
                SetControl(value);
            }
        }
        
        /// <summary>
        /// Forces the same static constructor as TIWNETBaseControl does before the canvas is used.
        /// </summary>
        static TIWControlCanvas()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IWNETBaseControl.Units.IWNETBaseControl).TypeHandle);
        }
    } // TIWControlCanvas
}
