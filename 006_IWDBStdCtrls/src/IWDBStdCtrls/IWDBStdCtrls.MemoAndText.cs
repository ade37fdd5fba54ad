/*
 * Two web controls show one field of the current record of a TDataSource. Each control re-reads
 * the field in CheckData right before every full or asynchronous render, so the output follows the
 * record current at render time. TIWDBMemo also writes back: SetValue puts the dataset into edit
 * mode and assigns the field, but only when the text differs. Optionally it ties its Editable flag
 * to the dataset's edit state. Each control owns a TIWDataLink that InitControl creates and
 * Destroy frees. Notification drops the data source reference when that component is removed.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using IWBaseComponent;
using IWBaseHTMLComponent;
using IWBaseControl;
using IWControl;
using IWCompMemo;
using IWCompText;
using IWMarkupLanguageTag;
using IWHTMLTag;
using IWXMLTag;
using IWRenderContext;

namespace IWDBStdCtrls
{
	[TUnitName("IWDBStdCtrls")]
	public class TIWDBMemo : TIWCustomMemo
	{
		/// <summary>
		/// Created in InitControl and freed in Destroy; SetDataSource passes the current source to
		/// it.
		/// </summary>
		internal TIWDataLink FDataLink;
		/// <summary>
		/// When true, CheckData overwrites Editable on every render.
		/// </summary>
		protected internal bool FAutoEditable;
		protected internal string FDataField;
		protected internal TDataSource FDataSource;

		/// <summary>
		/// Sets both the field and the link, so FDataLink must already exist, which holds once
		/// InitControl has run.
		/// </summary>
		internal void SetDataSource([In] TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}

		/// <summary>
		/// Always reports that the control accepts input, unlike the read-only TIWDBText.
		/// </summary>
		protected internal override bool SupportsInput()
		{
			bool Result = true;
			return Result;
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if ((AOperation == TOperation.opRemove) && ReferenceEquals(FDataSource, AComponent))
				FDataSource = null;
		}

		/// <summary>
		/// The base stores the value first, so Text already holds the new value when it is compared
		/// ordinally with the field. For example, with a field of "abc", posting "abc" does
		/// nothing, while posting "abd" calls Edit and sets AsString to "abd". An unchanged post
		/// therefore never puts the dataset into edit mode. When CheckDataSource returns false,
		/// nothing is written.
		/// </summary>
		protected internal override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			TField Field = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref Field) && (System.String.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(Field), Text) != 0))
			{
				FDataSource.Edit();
				Field.AsString = Text;
			}
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// The link is created after base initialization and tied to this control;
			// SetDataSource depends on it being present.
			FDataLink = new TIWDataLink(this);
			FDataField = "";
		}

		/// <summary>
		/// Loads the field text into FLines when the source and field resolve; otherwise it empties
		/// the memo.
		/// </summary>
		protected internal virtual void CheckData()
		{
			TField Field = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref Field))
			{
				FLines.Text = IWDBCommon.Units.IWDBCommon.GetFieldText(Field);
				// FEndsWithCRLF is true only when reading FLines.Text back gives exactly the field
				// text that was just assigned.
				FEndsWithCRLF = System.String.CompareOrdinal(FLines.Text, IWDBCommon.Units.IWDBCommon.GetFieldText(Field)) == 0;
				if (AutoEditable)
					Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
			}
			else
			{
				FLines.Clear();
				if (AutoEditable)
					Editable = false;
			}
		}

		public override void Destroy()
		{
			// Disposed_ makes a second call a no-op, so the link is freed only once.
			if (!Disposed_)
			{
				object o = FDataLink;
				// FreeAndNil works on the object local, and the cast back leaves FDataLink null
				// afterwards.
				SysUtils.FreeAndNil(ref o);
				FDataLink = o as TIWDataLink;
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			// The field is refreshed before the base builds the response, so an async update
			// carries the current record's value.
			CheckData();
			TIWXMLTag Result = base.RenderAsync(AContext);
			return Result;
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			// Full-page rendering refreshes from the field in the same way as RenderAsync.
			CheckData();
			TIWHTMLTag Result = base.RenderHTML(AContext);
			return Result;
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public bool AutoEditable
		{
			get
			{
				bool Result = FAutoEditable;
				return Result;
			}
			set
			{
				FAutoEditable = value;
			}
		}

		/// <summary>
		/// The setter only stores the name and does not trigger a refresh; the new field appears on
		/// the next render.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				string Result = FDataField;
				return Result;
			}
			set
			{
				FDataField = value;
			}
		}

		/// <summary>
		/// The setter routes through SetDataSource so the data link follows the same source.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource Result = FDataSource;
				return Result;
			}
			[param: In]
			set
			{
				SetDataSource(value);
			}
		}

		/// <summary>
		/// Republishes the inherited property as browsable without changing it.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}

		/// <summary>
		/// Each get_/set_ pair below only forwards to the inherited async event. Synchronized makes
		/// every accessor take a lock on this instance while it runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncClick()
		{
			TIWAsyncEvent Result = base.OnAsyncClick;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncClick(TIWAsyncEvent Value)
		{
			base.OnAsyncClick = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncDoubleClick()
		{
			TIWAsyncEvent Result = base.OnAsyncDoubleClick;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncDoubleClick(TIWAsyncEvent Value)
		{
			base.OnAsyncDoubleClick = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncChange()
		{
			TIWAsyncEvent Result = base.OnAsyncChange;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncChange(TIWAsyncEvent Value)
		{
			base.OnAsyncChange = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncEnter()
		{
			TIWAsyncEvent Result = base.OnAsyncEnter;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncEnter(TIWAsyncEvent Value)
		{
			base.OnAsyncEnter = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncExit()
		{
			TIWAsyncEvent Result = base.OnAsyncExit;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncExit(TIWAsyncEvent Value)
		{
			base.OnAsyncExit = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncKeyDown()
		{
			TIWAsyncEvent Result = base.OnAsyncKeyDown;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncKeyDown(TIWAsyncEvent Value)
		{
			base.OnAsyncKeyDown = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncKeyUp()
		{
			TIWAsyncEvent Result = base.OnAsyncKeyUp;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncKeyUp(TIWAsyncEvent Value)
		{
			base.OnAsyncKeyUp = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncKeyPress()
		{
			TIWAsyncEvent Result = base.OnAsyncKeyPress;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncKeyPress(TIWAsyncEvent Value)
		{
			base.OnAsyncKeyPress = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncMouseDown()
		{
			TIWAsyncEvent Result = base.OnAsyncMouseDown;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncMouseDown(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseDown = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncMouseMove()
		{
			TIWAsyncEvent Result = base.OnAsyncMouseMove;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncMouseMove(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseMove = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncMouseOver()
		{
			TIWAsyncEvent Result = base.OnAsyncMouseOver;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncMouseOver(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseOver = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncMouseOut()
		{
			TIWAsyncEvent Result = base.OnAsyncMouseOut;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncMouseOut(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseOut = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncMouseUp()
		{
			TIWAsyncEvent Result = base.OnAsyncMouseUp;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncMouseUp(TIWAsyncEvent Value)
		{
			base.OnAsyncMouseUp = Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TIWAsyncEvent get_OnAsyncSelect()
		{
			TIWAsyncEvent Result = base.OnAsyncSelect;
			return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAsyncSelect(TIWAsyncEvent Value)
		{
			base.OnAsyncSelect = Value;
		}

		public TIWDBMemo(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}

	/// <summary>
	/// A read-only display of a field; unlike TIWDBMemo it has no SetValue override and no edit
	/// handling.
	/// </summary>
	[TUnitName("IWDBStdCtrls")]
	public class TIWDBText : TIWCustomText
	{
		/// <summary>
		/// Owned in the same way as TIWDBMemo's link: created in InitControl and freed in Destroy.
		/// </summary>
		internal TIWDataLink FDataLink;
		protected internal string FDataField;
		protected internal TDataSource FDataSource;

		internal void SetDataSource([In] TDataSource Value)
		{
			FDataSource = Value;
			// Requires InitControl to have created FDataLink.
			FDataLink.DataSource = FDataSource;
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			// Clears the reference when the data source is removed, so CheckData does not read
			// from it.
			if ((AOperation == TOperation.opRemove) && ReferenceEquals(FDataSource, AComponent))
				FDataSource = null;
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			FDataLink = new TIWDataLink(this);
			FDataField = "";
		}

		/// <summary>
		/// Date, time and date-time fields use the field's DisplayText, so they follow its display
		/// formatting. All other types go through GetFieldText. For example, an ftDateTime field
		/// shows its DisplayText, while a string field shows GetFieldText's result. When the source
		/// or field does not resolve, the text is cleared.
		/// </summary>
		protected internal virtual void CheckData()
		{
			TField Field = default(TField);
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref Field))
			{
				TFieldType FieldType = Field.DataType;
				if ((FieldType == TFieldType.ftDate) || (FieldType == TFieldType.ftTime) || (FieldType == TFieldType.ftDateTime))
					FLines.Text = Field.DisplayText;
				else
					FLines.Text = IWDBCommon.Units.IWDBCommon.GetFieldText(Field);
			}
			else
				FLines.Clear();
		}

		public override void Destroy()
		{
			// The Disposed_ guard and freeing the link before base.Destroy match
			// TIWDBMemo.Destroy.
			if (!Disposed_)
			{
				object o = FDataLink;
				SysUtils.FreeAndNil(ref o);
				FDataLink = o as TIWDataLink;
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override TIWXMLTag RenderAsync(TIWBaseHTMLComponentContext AContext)
		{
			// CheckData runs first so the async output reflects the current record.
			CheckData();
			TIWXMLTag Result = base.RenderAsync(AContext);
			return Result;
		}

		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			// The full render refreshes from the field in the same way.
			CheckData();
			TIWHTMLTag Result = base.RenderHTML(AContext);
			return Result;
		}

		/// <summary>
		/// This and the other new properties below (FriendlyName, WebFont, RawText, UseFrame,
		/// WantReturns) only republish the inherited members as browsable.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool ConvertSpaces
		{
			get
			{
				bool Result = base.ConvertSpaces;
				return Result;
			}
			set
			{
				base.ConvertSpaces = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public string DataField
		{
			get
			{
				string Result = FDataField;
				return Result;
			}
			set
			{
				// The setter only stores the name; the text changes at the next render's
				// CheckData.
				FDataField = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource Result = FDataSource;
				return Result;
			}
			[param: In]
			set
			{
				// The setter routes through SetDataSource so the link follows the same source.
				SetDataSource(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new IWFont.TIWFont WebFont
		{
			get
			{
				IWFont.TIWFont Result = base.WebFont;
				return Result;
			}
			set
			{
				base.WebFont = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool RawText
		{
			get
			{
				bool Result = base.RawText;
				return Result;
			}
			set
			{
				base.RawText = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool UseFrame
		{
			get
			{
				bool Result = base.UseFrame;
				return Result;
			}
			set
			{
				base.UseFrame = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool WantReturns
		{
			get
			{
				bool Result = base.WantReturns;
				return Result;
			}
			set
			{
				base.WantReturns = value;
			}
		}

		public TIWDBText(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
