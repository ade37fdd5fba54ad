/*
 * Modal dialog that edits script code for each event name. A list box shows 23 fixed event names.
 * Selecting one stores the memo text into a working TIWScriptEvents list under the previously
 * selected name, then loads the code of the new one, and names that already have an entry are
 * drawn bold. EditScriptEvents fills the working list from a control, shows the dialog, and on OK
 * assigns the list back to the control before freeing the form.
 */
using System;
using System.ComponentModel;
using Borland.Vcl.Design.DesignEditors;
using Borland.Delphi;
using Borland.Vcl;
namespace IWDsnScriptEvents
{
    [Borland.Delphi.TUnitNameAttribute("IWDsnScriptEvents")]
    public partial class TfrmEventsEditor : Borland.Vcl.TForm
    {
        /// <summary>
        /// Working set of events being edited; the memo is stored into it on every selection change
        /// and on OK, and FormDestroy frees it.
        /// </summary>
        protected internal IWScriptEvents.TIWScriptEvents FEventsList;
        protected internal Borland.Vcl.TButton FbtnOk;
        protected internal Borland.Vcl.TButton FbtnCancel;
        protected internal Borland.Vcl.TMemo FmemEventCode;
        protected internal Borland.Vcl.TLabel FLabel1;
        protected internal Borland.Vcl.TLabel FLabel2;
        protected internal Borland.Vcl.TListBox FcbEvents;
        protected internal Borland.Vcl.TStatusBar FStatusBar1;
        /// <summary>
        /// Index of the list item whose code is currently in the memo; -1 means nothing has been
        /// loaded yet, so there is nothing to save.
        /// </summary>
        internal int previousItemIndex;
        /// <summary>
        /// Runs on every list click and from FormShow and btnOkClick. It first saves the memo under
        /// the previous name, updating that name's item or adding a new one, then loads the memo
        /// for the current ItemIndex, or blanks it when that name has no item. Called without a
        /// change of selection, it saves and reloads the same name.
        /// </summary>
        public void cbEventsChange(object Sender)
        {
            int LIxEvent;
            Borland.Vcl.TStringList LEvList;
            Borland.Vcl.TStringList LEvents;
            IWScriptEvents.TIWScriptEventsItem LEventsItem;
            if (previousItemIndex != -1)
            {
                LEvents = FEventsList.EventNamesList;
                LIxEvent = System.Convert.ToInt32(LEvents.IndexOf(FcbEvents.Items.get_Strings(previousItemIndex)));
                if (LIxEvent > -1)
                {
                    IWScriptEvents.TIWScriptEventsItem _LEventsItem = (IWScriptEvents.TIWScriptEventsItem)(LEvents.get_Objects(LIxEvent));
                    _LEventsItem.EventCode = FmemEventCode.Lines;
                }
                else
                {
                    IWScriptEvents.TIWScriptEventsItem _LEventsItem;
                    _LEventsItem = FEventsList.Add(FcbEvents.Items.get_Strings(previousItemIndex));
                    _LEventsItem.EventCode = FmemEventCode.Lines;
                }
            }
            // The repaint lets cbEventsDrawItem bold a name that has just gained an item, and
            // ProcessMessages handles that repaint now rather than after this method returns.
            FcbEvents.Invalidate();
            Borland.Vcl.Units.Forms.Application.ProcessMessages();
            previousItemIndex = FcbEvents.ItemIndex;
            LEvList = FEventsList.EventNamesList;
            // ItemIndex is used as an index here, so an item must be selected when this runs.
            LIxEvent = System.Convert.ToInt32(LEvList.IndexOf(FcbEvents.Items.get_Strings(FcbEvents.ItemIndex)));
            if (LIxEvent > -1)
            {
                LEventsItem = (IWScriptEvents.TIWScriptEventsItem)(LEvList.get_Objects(LIxEvent));
                FmemEventCode.Text = LEventsItem.EventCode.Text;
            }
            else
            {
                FmemEventCode.Text = "";
            }
        }
        /// <summary>
        /// Selects the list entry of the first stored event, or the first list item when nothing is
        /// stored, then loads its code; previousItemIndex is still -1 on the first show, so nothing
        /// is saved.
        /// </summary>
        public void FormShow(object Sender)
        {
            if (FEventsList.EventNamesList.Count > 0)
            {
                FcbEvents.ItemIndex = FcbEvents.Items.IndexOf(FEventsList.EventNamesList.get_Strings(0));
            }
            else
            {
                FcbEvents.ItemIndex = 0;
            }
            cbEventsChange(null);
        }
        public void FormDestroy(object Sender)
        {
            FEventsList.Free();
        }
        /// <summary>
        /// Saves the memo for the current event before the dialog closes; the button's ModalResult
        /// is also set to mrOK.
        /// </summary>
        public void btnOkClick(object Sender)
        {
            cbEventsChange(null);
            ModalResult = Borland.Vcl.TModalResult.mrOK;
        }
        /// <summary>
        /// Owner-draw handler: clears the item, draws a focus rectangle when focused, bolds the
        /// name if it has a stored item, and centers the text vertically. With the 15-pixel
        /// ItemHeight and a text height of 13, the text starts 1 pixel below Rect.Top.
        /// </summary>
        public void cbEventsDrawItem(Borland.Vcl.TWinControl Control, int Index, Borland.Vcl.TRect Rect, Borland.Vcl.TOwnerDrawState State)
        {
            FcbEvents.Canvas.FillRect(Rect);
            if (((Borland.Vcl.TOwnerDrawState.odFocused & State) != 0))
            {
                FcbEvents.Canvas.DrawFocusRect(Rect);
            }
            if (FEventsList.EventNamesList.IndexOf(FcbEvents.Items.get_Strings(Index)) >= 0)
            {
                FcbEvents.Canvas.Font.Style = FcbEvents.Canvas.Font.Style | ((Borland.Vcl.TFontStyles)(Borland.Vcl.TFontStyle.fsBold));
            }
            Borland.Vcl.TCanvas LCanvas = FcbEvents.Canvas;
            LCanvas.TextOut(Rect.Left, checked(Rect.Top + (Rect.Bottom - Rect.Top - LCanvas.TextHeight(FcbEvents.Items.get_Strings(Index))) / 2), FcbEvents.Items.get_Strings(Index));
        }

        /// <summary>
        /// Builds the whole form in code through the base CreateNew-style constructor. The list box
        /// is owner-drawn and wired to cbEventsChange and cbEventsDrawItem. The memo stretches with
        /// the form, while the buttons stay anchored at the bottom right.
        /// </summary>
        public TfrmEventsEditor(System.ComponentModel.Component AOwner) : base(AOwner, 0, default(Borland.Vcl.CreateOptions))
        {
            previousItemIndex = -1;
            Width = 475;
            Height = 342;
            Caption = IWResourceStrings.Units.IWResourceStrings.RSScriptEditorCaption;
            Position = Borland.Vcl.TPosition.poMainFormCenter;
            OnDestroy = new Borland.Vcl.TNotifyEvent(FormDestroy);
            OnShow = new Borland.Vcl.TNotifyEvent(FormShow);
            FEventsList = new IWScriptEvents.TIWScriptEvents(this);
            FLabel1 = new Borland.Vcl.TLabel(this);
            Borland.Vcl.TLabel _FLabel1 = FLabel1;
            _FLabel1.Caption = IWResourceStrings.Units.IWResourceStrings.RSScriptEditorEvent;
            _FLabel1.Parent = this;
            _FLabel1.Top = 8;
            _FLabel1.Left = 8;
            FLabel2 = new Borland.Vcl.TLabel(this);
            Borland.Vcl.TLabel _FLabel2 = FLabel2;
            _FLabel2.Caption = IWResourceStrings.Units.IWResourceStrings.RSScriptEditorCode;
            _FLabel2.Parent = this;
            _FLabel2.Top = 8;
            _FLabel2.Left = 140;
            FcbEvents = new Borland.Vcl.TListBox(this);
            Borland.Vcl.TListBox _FcbEvents = FcbEvents;
            _FcbEvents.Parent = this;
            _FcbEvents.Left = 8;
            _FcbEvents.Top = 24;
            _FcbEvents.Width = 128;
            _FcbEvents.Height = 257;
            _FcbEvents.ItemHeight = 15;
            _FcbEvents.Style = Borland.Vcl.TListBoxStyle.lbOwnerDrawFixed;
            _FcbEvents.Anchors = (Borland.Vcl.TAnchors)((Borland.Vcl.TAnchorKind.akLeft | Borland.Vcl.TAnchorKind.akTop | Borland.Vcl.TAnchorKind.akBottom));
            _FcbEvents.TabOrder = (Borland.Vcl.TTabOrder)4;
            _FcbEvents.OnClick = new Borland.Vcl.TNotifyEvent(cbEventsChange);
            _FcbEvents.OnDrawItem = new Borland.Vcl.TDrawItemEvent(cbEventsDrawItem);
            _FcbEvents.Items.Clear();
            // Adds 23 entries, indices 0 through 22, from the unit's table, which must hold at
            // least that many names.
            for (int LIxName = 0; LIxName <= 22; LIxName++)
            {
                _FcbEvents.Items.Add(IWDsnScriptEvents.Units.IWDsnScriptEvents.ea28debd25436105[LIxName]);
            }
            FmemEventCode = new Borland.Vcl.TMemo(this);
            Borland.Vcl.TMemo _FmemEventCode = FmemEventCode;
            _FmemEventCode.Parent = this;
            _FmemEventCode.Left = 140;
            _FmemEventCode.Top = 24;
            _FmemEventCode.Lines.Clear();
            _FmemEventCode.Width = 321;
            _FmemEventCode.Height = 230;
            _FmemEventCode.Anchors = (Borland.Vcl.TAnchors)((Borland.Vcl.TAnchorKind.akLeft | Borland.Vcl.TAnchorKind.akTop | Borland.Vcl.TAnchorKind.akRight | Borland.Vcl.TAnchorKind.akBottom));
            _FmemEventCode.TabOrder = (Borland.Vcl.TTabOrder)3;
            FbtnOk = new Borland.Vcl.TButton(this);
            Borland.Vcl.TButton _FbtnOk = FbtnOk;
            _FbtnOk.Parent = this;
            _FbtnOk.Left = 300;
            _FbtnOk.Top = 262;
            _FbtnOk.Width = 75;
            _FbtnOk.Height = 25;
            _FbtnOk.Anchors = (Borland.Vcl.TAnchors)((Borland.Vcl.TAnchorKind.akRight | Borland.Vcl.TAnchorKind.akBottom));
            _FbtnOk.Caption = IWResourceStrings.Units.IWResourceStrings.RSOKButton;
            // Default and Cancel make Enter and Esc trigger the OK and Cancel buttons.
            _FbtnOk.Default = true;
            _FbtnOk.ModalResult = Borland.Vcl.TModalResult.mrOK;
            _FbtnOk.TabOrder = (Borland.Vcl.TTabOrder)0;
            _FbtnOk.OnClick = new Borland.Vcl.TNotifyEvent(btnOkClick);
            FbtnCancel = new Borland.Vcl.TButton(this);
            Borland.Vcl.TButton _FbtnCancel = FbtnCancel;
            _FbtnCancel.Parent = this;
            _FbtnCancel.Left = 386;
            _FbtnCancel.Top = 262;
            _FbtnCancel.Width = 75;
            _FbtnCancel.Height = 25;
            _FbtnCancel.Anchors = (Borland.Vcl.TAnchors)((Borland.Vcl.TAnchorKind.akRight | Borland.Vcl.TAnchorKind.akBottom));
            _FbtnCancel.Cancel = true;
            _FbtnCancel.Caption = IWResourceStrings.Units.IWResourceStrings.RSCancelButton;
            _FbtnCancel.ModalResult = Borland.Vcl.TModalResult.mrCancel;
            _FbtnCancel.TabOrder = (Borland.Vcl.TTabOrder)1;
            FStatusBar1 = new Borland.Vcl.TStatusBar(this);
            Borland.Vcl.TStatusBar _FStatusBar1 = FStatusBar1;
            _FStatusBar1.Parent = this;
            _FStatusBar1.SimplePanel = true;
        }
        
        /// <summary>
        /// Opens the editor on a control's ScriptEvents and returns true only when the dialog
        /// closes with mrOK. Assign fills the working list first. The assignment back to the
        /// control happens inside try, before Free runs FormDestroy and frees FEventsList.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool EditScriptEvents(TfrmEventsEditor.EventsOwner Self, IWControl.TIWCustomControl AControl)
        {
            TfrmEventsEditor LForm;
            bool LResult;
            // With a null owner, the form's lifetime rests on the finally block alone.
            LForm = new TfrmEventsEditor(null);
            try
            {
                LForm.FEventsList.Assign(((System.MarshalByRefObject)(AControl.ScriptEvents)));
                LResult = ((LForm.ShowModal()) == (Borland.Vcl.TModalResult.mrOK));
                if (LResult == true)
                {
                    AControl.ScriptEvents = LForm.FEventsList;
                }
            }
            finally
            {
                LForm.Free();
            }
            return LResult;
        }

        static TfrmEventsEditor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnScriptEvents.Units.IWDsnScriptEvents).TypeHandle);
        }
        /// <summary>
        /// Makes the same base call as the first constructor but builds no controls.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TfrmEventsEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.CreateOptions))] Borland.Vcl.CreateOptions CreateNew) : base(AOwner, Dummy, CreateNew)
        { }
    }
}
