/*
 * Renders a sortable list as an HTML table: a SELECT filled from name=value items, plus "move up"
 * and "move down" buttons that call the client script /js/IWOrderedListbox.js. The script writes
 * the new order into a hidden input named HTMLName + "_VALUE". On postback that field is routed to
 * SetValue, which rebuilds the item list in the posted order and restores the selection. Selection
 * state lives in FSelectedList when MultiSelect is on, and in FItemIndex otherwise. GetSelected
 * and RenderHTML both read whichever of the two the current mode uses.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using IWBaseInterfaces;
using IWControl;
using IWFont;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWNETFileParser;
using IWRenderContext;
using IWTypes;
using SWStrings;

namespace IWCompOrderedListbox
{
	[TUnitNameAttribute("IWCompOrderedListbox")]
	public partial class TIWOrderedListbox : TIWCustomControl, IIWSubmitControl, IIWInputControl
	{
		/// <summary>
		/// The three fonts are created in InitControl and freed in Dispose. Each is used only when
		/// the control has no Css class, to build inline styles for the list, the caption and the
		/// buttons.
		/// </summary>
		protected internal TIWFont FItemsFont;
		protected internal TIWFont FCaptionFont;
		protected internal TIWFont FButtonsFont;
		/// <summary>
		/// Holds the raw value passed to Submit, returned unchanged by GetSubmitParam.
		/// </summary>
		internal string FSubmitParam;
		/// <summary>
		/// Zero means automatic sizing: each button gets Width / 3 and the list gets 2 * Width / 3
		/// - 16.
		/// </summary>
		internal int FButtonWidth;
		/// <summary>
		/// Entries are name=value pairs. The name is the visible option text, and the value is both
		/// the option VALUE and the token matched in SetValue.
		/// </summary>
		internal TStringList FItems;
		internal string FMoveUpCaption;
		internal string FMoveDownCaption;
		/// <summary>
		/// The element IDs are derived from HTMLName on every RenderHTML call and passed to the
		/// client script calls.
		/// </summary>
		internal string FUpID;
		internal string FDownID;
		internal string FListID;
		/// <summary>
		/// Selected index in single-select mode, with -1 meaning nothing is selected.
		/// </summary>
		protected internal int FItemIndex;
		protected internal bool FMultiSelect;
		/// <summary>
		/// Holds the full name=value strings of the selected items in multi-select mode, so items
		/// are matched by string rather than by position.
		/// </summary>
		protected internal TStringList FSelectedList;
		internal TStringList GetItems()
		{
			TStringList c;
			c = FItems;
			return c;
		}
		
		/// <summary>
		/// Assign keeps the existing FItems instance instead of replacing the reference.
		/// </summary>
		internal void SetItems([In] TStringList Value)
		{
			((TStrings)FItems).Assign((MarshalByRefObject)Value);
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FItems = new TStringList();
			FSelectedList = new TStringList();
			Caption = "Use the Move up and Move down buttons to sort items.";
			// Starts with automatic button width; see FButtonWidth.
			FButtonWidth = 0;
			FMoveDownCaption = "Move down";
			FMoveUpCaption = "Move up";
			FItemsFont = new TIWFont();
			FCaptionFont = new TIWFont();
			FButtonsFont = new TIWFont();
		}
		
		protected internal override void InitDesignTime()
		{
			base.InitDesignTime();
		}
		
		/// <summary>
		/// Only records the value; reordering happens in SetValue.
		/// </summary>
		protected internal override void Submit([In] string AValue)
		{
			FSubmitParam = AValue;
		}
		
		/// <summary>
		/// This name must match the hidden INPUT emitted at the end of RenderHTML and the check in
		/// IsForThisControl, or the posted order never reaches SetValue.
		/// </summary>
		protected internal override void GetInputControlNames(TStringList ANames)
		{
			ANames.Add(HTMLName + "_VALUE");
		}
		
		protected internal override bool IsForThisControl(string AName)
		{
			bool c;
			c = string.CompareOrdinal(HTMLName + "_VALUE", AName) == 0;
			return c;
		}
		
		/// <summary>
		/// Parses a posted string such as "3;*1;2", where each token is an item value and a leading
		/// '*' marks it selected. Items are rebuilt in token order. Given items A=1, B=2, C=3 in
		/// single-select mode, the result is C=3, A=1, B=2 with FItemIndex 1. Tokens matching no
		/// item are dropped. Items named by no token are removed from the list.
		/// </summary>
		protected internal virtual void SetValue([In] string AValue)
		{
			// The parent is notified before parsing, including when the value is empty.
			if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(Parent).NotifyUpdate(this, AValue);
			}
			// An empty value leaves the items and the selection untouched.
			if (!string.IsNullOrEmpty(AValue))
			{
				int c, l;
				bool s;
				string @as;
				TStringList by;
				string ch = AValue;
				by = new TStringList();
				// The old selection is cleared first, so only '*' tokens in this value select
				// anything.
				ResetSelection();
				try
				{
					// Parsing stops at the first empty token returned by Fetch.
					@as = SWStrings.Units.SWStrings.Fetch(ref ch, ";", true, true);
					while (!string.IsNullOrEmpty(@as))
					{
						s = false;
						// The '*' flag is stripped before matching, so it is never compared
						// against item values.
						if (@as[0] == '*')
						{
							@as = @as.Substring(1);
							s = true;
						}
						int @in = 0;
						l = ((TStrings)FItems).Count - 1;
						c = @in;
						if (l >= c)
						{
							l++;
							do
							{
								// Only the first item with an equal value, compared ordinally, is
								// taken. A repeated token appends that item again.
								if (string.CompareOrdinal(((TStrings)FItems).get_ValueFromIndex(c), @as) == 0)
								{
									by.Add(((TStrings)FItems).get_Strings(c));
									if (s)
									{
										if (FMultiSelect)
										{
											FSelectedList.Add(((TStrings)FItems).get_Strings(c));
										}
										else
										{
											// The index is the item's position in the new order
											// being built, not in the old FItems.
											FItemIndex = ((TStrings)by).Count - 1;
										}
									}
									break;
								}
								c++;
							}
							while (c != l);
						}
						// After the loop, the collected items replace FItems via Assign. The
						// temporary list is freed in finally even if parsing throws.
						@as = SWStrings.Units.SWStrings.Fetch(ref ch, ";", true, true);
					}
					((TStrings)FItems).Assign((MarshalByRefObject)by);
				}
				finally
				{
					object @do = by;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref @do);
					by = @do as TStringList;
				}
			}
		}
		void IIWInputControl. SetValue(string AValue)
		{
			SetValue(AValue);
		}
		
		/// <summary>
		/// Frees both string lists and all three fonts before calling the base class.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object c = FItems;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref c);
			FItems = c as TStringList;
			object l = FSelectedList;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref l);
			FSelectedList = l as TStringList;
			object s = FItemsFont;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref s);
			FItemsFont = s as IWFont.TIWFont;
			object @as = FCaptionFont;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref @as);
			FCaptionFont = @as as IWFont.TIWFont;
			object by = FButtonsFont;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref by);
			FButtonsFont = by as IWFont.TIWFont;
			base.Dispose(ADispose);
		}
		
		/// <summary>
		/// While loading, the index is stored unchecked. Otherwise it is applied only when it is
		/// below Count and actually changes, and the control is then marked for refresh and
		/// invalidated.
		/// </summary>
		protected virtual void SetItemIndex(int AIndex)
		{
			if (isLoading)
			{
				FItemIndex = AIndex;
			}
			else
			{
				if (AIndex < ((TStrings)Items).Count && FItemIndex != AIndex)
				{
					FItemIndex = AIndex;
					DoRefreshControl = true;
					Invalidate();
				}
			}
		}
		protected void SetMultiSelect([In] bool AValue)
		{
			FMultiSelect = AValue;
		}
		
		/// <summary>
		/// Multi-select checks membership of the item's full string in FSelectedList. Single-select
		/// compares AIndex with ItemIndex.
		/// </summary>
		protected bool GetSelected(int AIndex)
		{
			bool c;
			if (FMultiSelect)
			{
				c = FSelectedList.IndexOf(((TStrings)FItems).get_Strings(AIndex)) > -1;
			}
			else
			{
				c = AIndex == ItemIndex;
			}
			return c;
		}
		
		/// <summary>
		/// Adds or removes the item's string in FSelectedList. Adding skips a string already
		/// present, and removing deletes only the first match. The control is invalidated in every
		/// case.
		/// </summary>
		protected void SetSelected(int AIndex, [In] bool AValue)
		{
			if (AValue)
			{
				if (!GetSelected(AIndex))
				{
					FSelectedList.Add(((TStrings)FItems).get_Strings(AIndex));
				}
			}
			else
			{
				int i = FSelectedList.IndexOf(((TStrings)FItems).get_Strings(AIndex));
				if (i > -1)
				{
					FSelectedList.Delete(i);
				}
			}
			((TIWCustomControl)this).Invalidate();
		}
		
		/// <summary>
		/// Called by SetValue before it applies posted selections.
		/// </summary>
		protected void ResetSelection()
		{
			FSelectedList.Clear();
			FItemIndex = -1;
		}
		
		public string GetSubmitParam()
		{
			string c;
			c = FSubmitParam;
			return c;
		}
		
		/// <summary>
		/// Builds a table with an optional caption row. The first row holds the list, spanning two
		/// rows, and the up button. The second row holds the down button. A hidden INPUT carrying
		/// the posted order follows. The returned tag belongs to the caller; on an exception it is
		/// freed and the exception rethrown.
		/// </summary>
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			FUpID = HTMLName + "up";
			FDownID = HTMLName + "down";
			FListID = HTMLName + "list";
			((TIWComponent40Context)(object)AContext).AddScriptFile("/js/IWOrderedListbox.js");
			
            int c = 0;
            TIWHTMLTag l = null;
            int s = 0;
			TIWHTMLTag @as = null;
			// With a Css class set, the caption, list and buttons use that class; otherwise they
			// get inline font styles.
			TIWHTMLTag by = new TIWHTMLTag("TABLE", null);
			try
			{
				by.AddStringParam("ID", HTMLName);
				by.Contents.AddText(SWSystem.Units.SWSystem.iif(Caption, "<TR><TD COLSPAN=2><CAPTION " + (!string.IsNullOrEmpty(get_Css()) ? "CLASS = \"" + get_Css() + "\"" : "STYLE = \"" + FCaptionFont.FontToStringStyle(AContext.Browser, null) + "\"") + ">" + Caption + "</CAPTION></TD></TR>", ""), false);
				TIWHTMLTagCollection ch = by.Contents;
				TIWHTMLTagCollection @do = ch.AddTag("TR", false).Contents;
				TIWHTMLTag dx = @do.AddTag("TD", false);
				dx.AddStringParam("ROWSPAN", "2");
				dx.AddStringParam("VALIGN", "MIDDLE");
				dx.AddStringParam("ALIGN", "CENTER");
				// SIZE is Height / 16 visible rows, so a Height of 160 shows 10.
				@as = dx.Contents.AddTag("SELECT", false);
				@as.Add(SWSystem.Units.SWSystem.iif(FMultiSelect, "MULTIPLE", ""));
				@as.AddIntegerParam("SIZE", Height / 16);
				if (!string.IsNullOrEmpty(get_Css()))
				{
					// With Width 300, the list width is 300 - 100 - 16 = 184 when ButtonWidth is
					// 100. With ButtonWidth 0 it is 2 * 300 / 3 - 16 = 184 as well.
					@as.AddStringParam("STYLE", "width:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonWidth != 0, @Width - FButtonWidth - 16, 2 * @Width / 3 - 16)) + ";");
					@as.AddStringParam("CLASS", get_Css());
				}
				else
				{
					@as.AddStringParam("STYLE", FItemsFont.FontToStringStyle(AContext.Browser, null) + ("width:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonWidth != 0, @Width - FButtonWidth - 16, 2 * @Width / 3 - 16)) + ";"));
				}
				@as.AddStringParam("ID", FListID);
				// Selecting an option lets the script enable or disable the buttons and refresh
				// the hidden field.
				@as.AddStringParam("OnChange", "DoOrderedListClick(this, '" + FUpID + "', '" + FDownID + "', '" + HTMLName + "_VALUE')");
				TIWHTMLTagCollection dy = @as.Contents;
				int @and = 0;
				s = ((TStrings)FItems).Count - 1;
				c = @and;
				if (s >= c)
				{
					s++;
					do
					{
						l = dy.AddTag("OPTION", false);
						l.AddStringParam("VALUE", ((TStrings)FItems).get_ValueFromIndex(c));
						// Checks selection through the Selected indexer in multi-select mode, and
						// through FItemIndex otherwise.
						if (FMultiSelect && this[c] || !FMultiSelect && FItemIndex == c)
						{
							l.Add("SELECTED");
						}
						l.Contents.AddText(((TStrings)FItems).get_Names(c), false);
						c++;
					}
					while (c != s);
				}
				// The up button cell is bottom-aligned and the down button cell below it is
				// top-aligned, so the two buttons sit together beside the middle of the list.
				TIWHTMLTag @if = @do.AddTag("TD", false);
				@if.AddStringParam("VALIGN", "BOTTOM");
				@if.AddStringParam("ALIGN", "CENTER");
				TIWHTMLTag @in = @if.Contents.AddTag("INPUT", false);
				@in.AddStringParam("ID", FUpID);
				@in.AddStringParam("TYPE", "BUTTON");
				@in.AddStringParam("VALUE", FMoveUpCaption);
				// The up button starts disabled; the down button does not.
				@in.AddStringParam("DISABLED", "true");
				if (!string.IsNullOrEmpty(get_Css()))
				{
					@in.AddStringParam("STYLE", "width:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonWidth != 0, FButtonWidth, @Width / 3)));
					@in.AddStringParam("CLASS", get_Css());
				}
				else
				{
					@in.AddStringParam("STYLE", FButtonsFont.FontToStringStyle(AContext.Browser, null) + ("width:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonWidth != 0, FButtonWidth, @Width / 3))));
				}
				// Direction 1 moves the selected item up; -1, used by the down button, moves it
				// down.
				@in.AddStringParam("onclick", "MoveOrderedListItem(1, '" + FListID + "', '" + FUpID + "', '" + FDownID + "', '" + HTMLName + "_VALUE')");
				TIWHTMLTagCollection @is = ch.AddTag("TR", false).Contents;
				TIWHTMLTag on = @is.AddTag("TD", false);
				on.AddStringParam("VALIGN", "TOP");
				on.AddStringParam("ALIGN", "CENTER");
				TIWHTMLTag @or = on.Contents.AddTag("INPUT", false);
				@or.AddStringParam("ID", FDownID);
				@or.AddStringParam("TYPE", "BUTTON");
				@or.AddStringParam("VALUE", FMoveDownCaption);
				if (!string.IsNullOrEmpty(get_Css()))
				{
					@or.AddStringParam("STYLE", "width:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonWidth != 0, FButtonWidth, @Width / 3)));
					@or.AddStringParam("CLASS", get_Css());
				}
				else
				{
					@or.AddStringParam("STYLE", FButtonsFont.FontToStringStyle(AContext.Browser, null) + ("width:" + Borland.Vcl.Units.SysUtils.IntToStr(SWSystem.Units.SWSystem.iif(FButtonWidth != 0, FButtonWidth, @Width / 3))));
				}
				@or.AddStringParam("onclick", "MoveOrderedListItem(-1, '" + FListID + "', '" + FUpID + "', '" + FDownID + "', '" + HTMLName + "_VALUE')");
				// The hidden field is written with no initial VALUE, so the posted order comes
				// only from the client script.
				TIWHTMLTag wr = ch.AddTag("INPUT", false);
				wr.AddStringParam("TYPE", "HIDDEN");
				wr.AddStringParam("NAME", HTMLName + "_VALUE");
			}
			catch
			{
				object @add = by;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref @add);
				by = @add as TIWHTMLTag;
				throw;
			}
			return by;
		}
		
		/// <summary>
		/// Exposed as the indexed property Selected, and read by RenderHTML to mark options.
		/// </summary>
		[IndexerName("Selected")]
		[Browsable(false)]
		public bool this[int AIndex]
		{
			get
			{
				bool c;
				c = GetSelected(AIndex);
				return c;
			}
			[param: In]
			set
			{
				SetSelected(AIndex, value);
			}
		}
		
		[Browsable(true)]
		public int ButtonWidth
		{
			get
			{
				int c;
				c = FButtonWidth;
				return c;
			}
			set
			{
				FButtonWidth = value;
			}
		}
		

		[SpecialName]
		[return: TCaption]
		public string get_Caption()
		{
			string c;
			c = base.Caption;
			return c;
		}
		
		[SpecialName]
		public void set_Caption([In] [TCaption] string Value)
		{
			base.Caption = Value;
		}
		
		public bool stored_Caption()
		{
			bool c;
			c = base.stored_Caption();
			return c;
		}
		
		/// <summary>
		/// Assigning a list copies its contents into the control's own list through SetItems.
		/// </summary>
		[Browsable(true)]
		public TStringList Items
		{
			get
			{
				TStringList c;
				c = GetItems();
				return c;
			}
			[param: In]
			set
			{
				SetItems(value);
			}
		}

		[Browsable(true)]
		public int ItemIndex
		{
			get
			{
				int c;
				c = FItemIndex;
				return c;
			}
			set
			{
				SetItemIndex(value);
			}
		}
		
		[Browsable(true)]
		public bool MultiSelect
		{
			get
			{
				bool c;
				c = FMultiSelect;
				return c;
			}
			[param: In]
			set
			{
				SetMultiSelect(value);
			}
		}
		
		[Browsable(true)]
		public string MoveDownCaption
		{
			get
			{
				string c;
				c = FMoveDownCaption;
				return c;
			}
			set
			{
				FMoveDownCaption = value;
			}
		}
		
		[Browsable(true)]
		public string MoveUpCaption
		{
			get
			{
				string c;
				c = FMoveUpCaption;
				return c;
			}
			set
			{
				FMoveUpCaption = value;
			}
		}
		
		/// <summary>
		/// The font setters replace the stored reference directly.
		/// </summary>
		[Browsable(true)]
		public TIWFont ItemsFont
		{
			get
			{
				TIWFont c;
				c = FItemsFont;
				return c;
			}
			set
			{
				FItemsFont = value;
			}
		}
		
		[Browsable(true)]
		public TIWFont CaptionFont
		{
			get
			{
				TIWFont c;
				c = FCaptionFont;
				return c;
			}
			set
			{
				FCaptionFont = value;
			}
		}
		
		[Browsable(true)]
		public TIWFont ButtonsFont
		{
			get
			{
				TIWFont c;
				c = FButtonsFont;
				return c;
			}
			set
			{
				FButtonsFont = value;
			}
		}
		/// <summary>
		/// Runs the static constructor of the unit type before this class is used.
		/// </summary>
		static TIWOrderedListbox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWCompOrderedListbox.Units.IWCompOrderedListbox).TypeHandle);
		}
		public TIWOrderedListbox(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		public TIWControlEncode get_ControlEncode()
		{
			TIWControlEncode c;
			c = base.ControlEncode;
			return c;
		}
		
		public void set_ControlEncode(TIWControlEncode AValue)
		{
			base.ControlEncode = AValue;
		}
		
		protected internal override void SetFileValue(THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		
		protected internal bool get_Editable()
		{
			bool c;
			c = base.Editable;
			return c;
		}
		
		protected internal override void set_Editable(bool aValue)
		{
			base.set_Editable(aValue);
		}
		
		protected internal bool get_NonEditableAsLabel()
		{
			bool c;
			c = base.NonEditableAsLabel;
			return c;
		}
		
		protected internal void set_NonEditableAsLabel(bool AValue)
		{
			base.NonEditableAsLabel = AValue;
		}
		
		protected internal TSubmitProc getSubmitProc()
		{
			TSubmitProc c;
			c = base.getSubmitProc();
			return c;
		}
		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return getSubmitProc();
		}
		/// <summary>
		/// The explicit interface members forward to the protected implementations above.
		/// </summary>
		void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
		bool IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(THTTPFile AFile) { this.SetFileValue(AFile); }
		TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
	}
}
