/*
 * Builds, entirely in code, a modal dialog for editing a control's script events, with a fixed
 * list of 23 event names on the left and a memo for the selected event's code. EditScriptEvents
 * copies the control's events into FEventsList, shows the dialog, and writes that list back only
 * on OK. cbEventsChange stores the memo into the previously selected event, tracked by
 * FOldSellection, and then loads the newly selected one. FormShow and btnOkClick both call it for
 * that save-and-load step. Event names that have stored code are drawn in bold.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;

namespace IWDsnScriptEvents
{
	using IWControl;
	using IWScriptEvents;

	[TUnitNameAttribute("IWDsnScriptEvents")]
		public partial class TfrmEventsEditor : TForm
	{
		/// <summary>
		/// Working copy of the control's events, looked up by name through EventNamesList; freed in
		/// FormDestroy.
		/// </summary>
		protected internal IWScriptEvents.TIWScriptEvents FEventsList;
		protected internal TButton FbtnOk;
		protected internal TButton FbtnCancel;
		protected internal TMemo FmemEventCode;
		protected internal TLabel FLabel1;
		protected internal TLabel FLabel2;
		protected internal TListBox FcbEvents;
		protected internal TStatusBar FStatusBar1;
		/// <summary>
		/// Index of the list item whose code the memo currently holds; -1 means there is nothing
		/// yet to save.
		/// </summary>
		internal int FOldSellection;

		public TfrmEventsEditor(System.ComponentModel.Component AOwner) : base (AOwner, 0, (Borland.Vcl.TCustomForm.bg)0)
		{
			TListBox vTempCreateVar;
			TButton vTempCreateVar2;
			TButton vTempCreateVar3;
			FOldSellection = -1;
			Width = 475;
			Height = 342;
			Caption = IWResourceStrings.Units.IWResourceStrings.RSScriptEditorCaption;
			Position = TPosition.poScreenCenter;
			OnDestroy = FormDestroy;
			OnShow = FormShow;
			FEventsList = new IWScriptEvents.TIWScriptEvents(this);
			FLabel1 = new TLabel(this);
			
			checked
			{
				FLabel1.Caption = IWResourceStrings.Units.IWResourceStrings.RSScriptEditorEvent;
				FLabel1.Parent = this;
				FLabel1.Top = 8;
				FLabel1.Left = 8;
				
				FLabel2 = new TLabel(this);
				FLabel2.Caption = IWResourceStrings.Units.IWResourceStrings.RSScriptEditorCode;
				FLabel2.Parent = this;
				FLabel2.Top = 8;
				FLabel2.Left = 140;
				
				FcbEvents = new TListBox(this);
				vTempCreateVar = FcbEvents;
				vTempCreateVar.Parent = this;
				vTempCreateVar.Left = 8;
				vTempCreateVar.Top = 24;
				vTempCreateVar.Width = 128;
				vTempCreateVar.Height = 257;
				vTempCreateVar.ItemHeight = 15;
				// Owner-drawn so that cbEventsDrawItem can show in bold the events that already
				// have code.
				vTempCreateVar.Style = TListBoxStyle.lbOwnerDrawFixed;
				vTempCreateVar.Anchors = (TAnchors)((1 << (int)TAnchorKind.akLeft) | (1 << (int)TAnchorKind.akTop) | (1 << (int)TAnchorKind.akBottom));
				vTempCreateVar.TabOrder = 4;
				vTempCreateVar.OnClick = cbEventsChange;
				vTempCreateVar.OnDrawItem = cbEventsDrawItem;
				vTempCreateVar.Items.Clear();
				int vTempIndex = 0;

				// Adds entries 0 through 22 of the unit's EventsList, exactly 23 names.
				do
				{
					vTempCreateVar.Items.Add(IWDsnScriptEvents.Units.IWDsnScriptEvents.EventsList[vTempIndex]);
					vTempIndex++;
				}
				while (vTempIndex != 23);
				FmemEventCode = new TMemo(this);
				TMemo vTempMemo = FmemEventCode;
				vTempMemo.Parent = this;
				vTempMemo.Left = 140;
				vTempMemo.Top = 24;
				vTempMemo.Lines.Clear();
				vTempMemo.Width = 321;
				vTempMemo.Height = 230;
				vTempMemo.Anchors = (TAnchors)((1 << (int)TAnchorKind.akLeft) | (1 << (int)TAnchorKind.akTop) | (1 << (int)TAnchorKind.akRight) | (1 << (int)TAnchorKind.akBottom));
				vTempMemo.TabOrder = 3;
				FbtnOk = new TButton(this);
				vTempCreateVar2 = FbtnOk;
				vTempCreateVar2.Parent = this;
				vTempCreateVar2.Left = 300;
				vTempCreateVar2.Top = 262;
				vTempCreateVar2.Width = 75;
				vTempCreateVar2.Height = 25;
				vTempCreateVar2.Anchors = (TAnchors)((1 << (int)TAnchorKind.akRight) | (1 << (int)TAnchorKind.akBottom));
				vTempCreateVar2.Caption = IWResourceStrings.Units.IWResourceStrings.RSOKButton;
				// Default makes Enter trigger this button; its OnClick saves the memo before the
				// form closes with mrOk.
				vTempCreateVar2.Default = true;
				vTempCreateVar2.ModalResult = TModalResult.mrOk;
				vTempCreateVar2.TabOrder = 0;
				vTempCreateVar2.OnClick = btnOkClick;
				FbtnCancel = new TButton(this);
				vTempCreateVar3 = FbtnCancel;
				vTempCreateVar3.Parent = this;
				vTempCreateVar3.Left = 386;
				vTempCreateVar3.Top = 262;
				vTempCreateVar3.Width = 75;
				vTempCreateVar3.Height = 25;
				vTempCreateVar3.Anchors = (TAnchors)((1 << (int)TAnchorKind.akRight) | (1 << (int)TAnchorKind.akBottom));
				vTempCreateVar3.Cancel = true;
				vTempCreateVar3.Caption = IWResourceStrings.Units.IWResourceStrings.RSCancelButton;
				vTempCreateVar3.ModalResult = TModalResult.mrCancel;
				vTempCreateVar3.TabOrder = 1;
				FStatusBar1 = new TStatusBar(this);
				FStatusBar1.Parent = this;
				FStatusBar1.SimplePanel = true;
			}
		}

		public void cbEventsChange(object Sender)
		{
			int vTempIndex;
			Borland.Vcl.TStringList vTempEventsList;
			Borland.Vcl.TStringList tempEventsList;
			IWScriptEvents.TIWScriptEventsItem vTempEvent;
			checked
			{
				// Saves the memo into the event for the previous selection, adding a new item
				// under that name if none exists; an item is added even when the memo is empty.
				if (FOldSellection != -1)
				{
					tempEventsList = FEventsList.EventNamesList;
					vTempIndex = tempEventsList.IndexOf(FcbEvents.Items[FOldSellection]);

					if (vTempIndex > -1)
					{
						vTempEvent = (IWScriptEvents.TIWScriptEventsItem) tempEventsList.Objects[vTempIndex];
						vTempEvent.EventCode = FmemEventCode.Lines;
					}
					else
					{
						vTempEvent = FEventsList.Add(FcbEvents.Items[FOldSellection]);
						vTempEvent.EventCode = FmemEventCode.Lines;
					}
				}

				// Repaints the list at once so that a newly stored event shows in bold before the
				// memo is reloaded.
				FcbEvents.Invalidate();
				Borland.Vcl.Units.Forms.Application.ProcessMessages();
				FOldSellection = FcbEvents.ItemIndex;
				vTempEventsList = FEventsList.EventNamesList;
				// Loads the newly selected event's code, or clears the memo when that name has no
				// stored event.
				vTempIndex = vTempEventsList.IndexOf(FcbEvents.Items[FcbEvents.ItemIndex]);

				if (vTempIndex > -1)
				{
					vTempEvent = (IWScriptEvents.TIWScriptEventsItem) vTempEventsList.Objects[vTempIndex];
					FmemEventCode.Text = vTempEvent.EventCode.Text;
				}
				else
				{
					FmemEventCode.Text = "";
				}
			}
		}

		public void btnOkClick(object Sender)
		{
			// Flushes the current memo into FEventsList; FOldSellection equals ItemIndex here, so
			// the same text is saved and then reloaded.
			this.cbEventsChange(null);
			ModalResult = TModalResult.mrOk;
		}

		public void cbEventsDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
		{
			checked
			{
				FcbEvents.Canvas.FillRect(Rect);

				// When the lowest bit of State is set, a focus rectangle is drawn over the filled
				// background.
				if (((int)State & 1) != 0)
				{
					FcbEvents.Canvas.DrawFocusRect(Rect);
				}

				if (FEventsList.EventNamesList.IndexOf(FcbEvents.Items[Index]) >= 0)
				{
					FcbEvents.Canvas.Font.Style = FcbEvents.Canvas.Font.Style | (TFontStyles)(1 << (int)TFontStyle.fsBold);
				}

				// Centres the name vertically, so ItemHeight 15 and text height 13 put the text 1
				// pixel below Rect.Top.
				FcbEvents.Canvas.TextOut(Rect.Left, Rect.Top + (Rect.Bottom - Rect.Top - FcbEvents.Canvas.TextHeight(FcbEvents.Items[Index])) / 2, FcbEvents.Items[Index]);
			}
		}

		public void FormShow(object Sender)
		{
			checked
			{
				// Selects the first event that has code, or else the first list item, then loads
				// it; FOldSellection is still -1, so nothing is saved.
				if (FEventsList.EventNamesList.Count > 0)
				{
					FcbEvents.ItemIndex = FcbEvents.Items.IndexOf(FEventsList.EventNamesList[0]);
				}
				else
				{
					FcbEvents.ItemIndex = 0;
				}

				cbEventsChange(null);
			}
		}

		public void FormDestroy(object Sender)
		{
			FEventsList.Free();
		}

		[TMethodAttribute(4)]
			public static bool EditScriptEvents(TfrmEventsEditor.Meta Self, IWControl.TIWCustomControl AControl)
		{
			TfrmEventsEditor tempfrmEventsEditor;
			bool vTempBool;
			// The form has no owner, so its lifetime rests on the finally block, which frees it
			// even if ShowModal throws.
			tempfrmEventsEditor = new TfrmEventsEditor(null);

			try
			{
				// Assign copies the control's events into the working list, so Cancel leaves the
				// control unchanged.
				tempfrmEventsEditor.FEventsList.Assign(AControl.ScriptEvents);
				vTempBool = tempfrmEventsEditor.ShowModal() == (int)TModalResult.mrOk;

				if (vTempBool)
				{
					AControl.ScriptEvents = tempfrmEventsEditor.FEventsList;
				}
			}
			finally
			{
				tempfrmEventsEditor.Free();
			}

			return vTempBool;
		}

		static TfrmEventsEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDsnScriptEvents.Units.IWDsnScriptEvents).TypeHandle);
		}

		[TIdentifierAttribute("CreateNew")]
			public TfrmEventsEditor(System.ComponentModel.Component AOwner,[System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy,[System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.bg)0)] Borland.Vcl.TCustomForm.bg p2) : base (AOwner, Dummy, p2)
		{
		}
	}
}
