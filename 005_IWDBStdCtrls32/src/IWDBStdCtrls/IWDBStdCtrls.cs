/*
 * Provides two IntraWeb controls, a memo and a read-only text, that show one field of a
 * TDataSource picked by DataField. Every full or async render first calls CheckData, which copies
 * the current field text into FLines. If the source or field cannot be resolved, CheckData clears
 * FLines instead. The memo also writes back: SetValue puts the source into edit and assigns the
 * field when the submitted text differs from it. Each control owns a TIWDataLink, created in
 * InitControl and freed in Destroy. The DataSource setter passes the source on to that link, and
 * Notification drops the reference when the source is removed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using IWClientSideDatasetBase;
using IWCompCheckbox;
using IWCompLabel;
using IWCompListbox;
using IWControl;
using IWHTMLTag;
using IWFont;
using IWRenderContext;
using IWXMLTag;
using IWTypes;
using System;
using IWBaseLayoutComponent;
using IWColor;
using IWCompMemo;
using IWCompText;
using IWBaseComponent;
using IWBaseControl;
using IWBaseInterfaces;
using IWBaseHTMLInterfaces;
using IWBaseHTMLComponent;
using IWRegion;
using IWApplication;
using IWBaseForm;
using IWForm;
using IWMarkupLanguageTag;
using IWHTMLControls;
using IWScriptEvents;
using IWLayoutMgrForm;
using IWUtils;
using Borland.Vcl;

namespace IWDBStdCtrls
{
	[Borland.Delphi.TUnitName("IWDBStdCtrls")]
	public partial class TIWDBMemo : IWCompMemo.TIWCustomMemo
	{
		/// <summary>
		/// Owned by the memo: created in InitControl and freed in Destroy. SetDataSource keeps its
		/// DataSource equal to FDataSource.
		/// </summary>
		internal TIWDataLink FDataLink = default(TIWDataLink);
		/// <summary>
		/// When true, CheckData sets Editable from the dataset's edit state on every render.
		/// </summary>
		protected internal bool FAutoEditable = false;
		protected internal string FDataField = "";
		protected internal Borland.Vcl.TDataSource FDataSource = default(Borland.Vcl.TDataSource);
		/// <summary>
		/// Relies on FDataLink already existing, so it can only be used after InitControl has run.
		/// </summary>
		internal void SetDataSource([System.Runtime.InteropServices.In()] Borland.Vcl.TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}
		
		/// <summary>
		/// Returning true marks the memo as a control that accepts submitted input.
		/// </summary>
		protected internal override bool SupportsInput()
		{
			return true;
		}
		
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			// Only removal of the bound data source matters; it then reads as unbound, and
			// CheckData clears the lines.
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}
		
		/// <summary>
		/// After the base stores the submitted value, Text is written back only if CheckDataSource
		/// resolves the field and the texts differ, with null compared as "". For a field holding
		/// "abc", a submitted "abc" leaves the dataset alone, while "abd" puts it into edit and
		/// assigns "abd".
		/// </summary>
		protected internal override void SetValue([System.Runtime.InteropServices.In()] string AValue)
		{
			base.SetValue(AValue);
			{
				Borland.Vcl.TField field = null;
				if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref field) && string.CompareOrdinal(IWDBCommon.Units.IWDBCommon.GetFieldText(field) ?? "", Text ?? "") != 0)
				{
					// The source is switched to edit before the field is assigned.
					FDataSource.Edit();
					field.AsString = Text;
				}
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			// The link must exist before the DataSource setter is used, since SetDataSource writes
			// to it.
			FDataLink = new TIWDataLink(this);
			FDataField = "";
		}
		
		/// <summary>
		/// Pulls the current record's field text into the memo and, with AutoEditable, updates
		/// Editable. It is called at the start of both render paths, so the output always shows the
		/// record current at render time.
		/// </summary>
		protected internal virtual void CheckData()
		{
			Borland.Vcl.TField tfield = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref tfield))
			{
				((Borland.Vcl.TStrings)FLines).Text = IWDBCommon.Units.IWDBCommon.GetFieldText(tfield);
				// FEndsWithCRLF is true only when reading Lines.Text back gives exactly the field
				// text. TStrings.Text ends each line with a line break, so a field "a\r\n" gives
				// true and a field "a\r\nb" (read back as "a\r\nb\r\n") gives false.
				FEndsWithCRLF = string.CompareOrdinal(((Borland.Vcl.TStrings)FLines).Text ?? "", IWDBCommon.Units.IWDBCommon.GetFieldText(tfield) ?? "") == 0;
				if (AutoEditable)
				{
					// The memo is editable only while the dataset is in an edit mode as judged by
					// InEditMode.
					Editable = IWDBCommon.Units.IWDBCommon.InEditMode(FDataSource.DataSet);
				}
			}
			else
			{
				// Without a resolvable source and field the memo shows nothing, and with
				// AutoEditable it also becomes read-only.
				FLines.Clear();
				if (AutoEditable)
				{
					Editable = false;
				}
			}
		}
		
		public override void Destroy()
		{
			// The Disposed_ guard makes repeated Destroy calls do nothing; the data link is freed
			// before the base teardown.
			if (!Disposed_)
			{
				object temp = FDataLink;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp);
				FDataLink = temp as TIWDataLink;
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// Data is refreshed before the base builds the async update, so the change reflects
			// the current field value.
			CheckData();
			IWXMLTag.TIWXMLTag result = base.RenderAsync(AContext);
			return result;
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// The same refresh as the async path, before the full HTML tag is built.
			CheckData();
			IWHTMLTag.TIWHTMLTag result = base.RenderHTML(AContext);
			return result;
		}
		[Browsable(true)]
		public bool AutoEditable
		{
			get
			{
				return FAutoEditable;
			}
			set
			{
				FAutoEditable = value;
			}
		}
		
		[Browsable(true)]
		public string DataField
		{
			get
			{
				return FDataField;
			}
			// The setter only stores the name; it takes effect at the next render through
			// CheckData.
			set
			{
				FDataField = value;
			}
		}
		
		[Browsable(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				return FDataSource;
			}
			// Goes through SetDataSource so the data link follows the new source.
			[param: System.Runtime.InteropServices.In()] set
			{
				SetDataSource(value);
			}
		}
		[Browsable(true)]
		public string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		/// <summary>
		/// These accessor pairs expose the base async event handlers on this class; Synchronized
		/// takes a lock on the instance for each call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncClick()
		{
			return base.get_OnAsyncClick();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncClick(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncClick(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncDoubleClick()
		{
			return base.get_OnAsyncDoubleClick();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncDoubleClick(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncDoubleClick(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncChange()
		{
			return base.get_OnAsyncChange();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncChange(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncChange(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncEnter()
		{
			return base.get_OnAsyncEnter();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncEnter(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncEnter(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncExit()
		{
			return base.get_OnAsyncExit();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncExit(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncExit(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyDown()
		{
			return base.get_OnAsyncKeyDown();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyDown(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyDown(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyUp()
		{
			return base.get_OnAsyncKeyUp();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyUp(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyUp(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncKeyPress()
		{
			return base.get_OnAsyncKeyPress();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncKeyPress(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncKeyPress(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseDown()
		{
			return base.get_OnAsyncMouseDown();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseDown(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseDown(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseMove()
		{
			return base.get_OnAsyncMouseMove();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseMove(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseMove(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseOver()
		{
			return base.get_OnAsyncMouseOver();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseOver(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseOver(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseOut()
		{
			return base.get_OnAsyncMouseOut();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseOut(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseOut(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncMouseUp()
		{
			return base.get_OnAsyncMouseUp();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncMouseUp(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncMouseUp(Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public IWControl.TIWAsyncEvent get_OnAsyncSelect()
		{
			return base.get_OnAsyncSelect();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnAsyncSelect(IWControl.TIWAsyncEvent Value)
		{
			base.set_OnAsyncSelect(Value);
		}

		/// <summary>
		/// Forces the unit class's static constructor to run before this type is used.
		/// </summary>
		static TIWDBMemo()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
		}
		
		public TIWDBMemo(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
	
	[Borland.Delphi.TUnitName("IWDBStdCtrls")]
	public partial class TIWDBText : IWCompText.TIWCustomText
	{
		/// <summary>
		/// Owned by this control: created in InitControl and freed in Destroy, and kept in step
		/// with FDataSource by SetDataSource.
		/// </summary>
		internal TIWDataLink FDataLink = default(TIWDataLink);
		protected internal string FDataField = "";
		protected internal Borland.Vcl.TDataSource FDataSource = default(Borland.Vcl.TDataSource);
		internal void SetDataSource([System.Runtime.InteropServices.In()] Borland.Vcl.TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}
		
		/// <summary>
		/// A removed data source is forgotten, so CheckData then clears the text.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataLink = new TIWDataLink(this);
			FDataField = "";
		}
		
		/// <summary>
		/// Fills the text from the bound field on each render, or clears it when CheckDataSource
		/// cannot resolve the source and field.
		/// </summary>
		protected internal virtual void CheckData()
		{
			Borland.Vcl.TField tfield = null;
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref tfield))
			{
				Borland.Vcl.TFieldType varFieldType = tfield.DataType;
				// Date, time and date-time fields use the field's DisplayText, so they show with
				// the field's display formatting. All other types go through GetFieldText, the
				// same helper the memo uses.
				if (!(varFieldType == Borland.Vcl.TFieldType.ftDate | varFieldType == Borland.Vcl.TFieldType.ftTime | varFieldType == Borland.Vcl.TFieldType.ftDateTime))
				{
					((Borland.Vcl.TStrings)FLines).Text = IWDBCommon.Units.IWDBCommon.GetFieldText(tfield);
				}
				else
				{
					((Borland.Vcl.TStrings)FLines).Text = tfield.DisplayText;
				}
			}
			else
			{
				FLines.Clear();
			}
		}
		
		public override void Destroy()
		{
			// The Disposed_ guard makes a second Destroy a no-op; the link is freed before the
			// base teardown.
			if (!Disposed_)
			{
				object temp = FDataLink;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref temp);
				FDataLink = temp as TIWDataLink;
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// Data is refreshed before the base renders the async update.
			CheckData();
			IWXMLTag.TIWXMLTag result = base.RenderAsync(AContext);
			return result;
		}
		
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// Data is refreshed before the base builds the HTML tag.
			CheckData();
			IWHTMLTag.TIWHTMLTag result = base.RenderHTML(AContext);
			return result;
		}
		/// <summary>
		/// This property and the ones after it republish inherited settings as browsable; reads and
		/// writes go straight to the base.
		/// </summary>
		[Browsable(true)]
		public bool ConvertSpaces
		{
			get
			{
				return base.ConvertSpaces;
			}
			set
			{
				base.ConvertSpaces = value;
			}
		}
		
		[Browsable(true)]
		public string DataField
		{
			get
			{
				return FDataField;
			}
			// Only stores the name; the next render picks it up through CheckData.
			set
			{
				FDataField = value;
			}
		}
		
		[Browsable(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				return FDataSource;
			}
			// Goes through SetDataSource so the owned data link is pointed at the new source.
			[param: System.Runtime.InteropServices.In()] set
			{
				SetDataSource(value);
			}
		}
		[Browsable(true)]
		public string FriendlyName
		{
			get
			{
				return base.FriendlyName;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		
		[Browsable(true)]
		public IWFont.TIWFont WebFont
		{
			get
			{
				return base.WebFont;
			}
			set
			{
				base.WebFont = value;
			}
		}
		
		[Browsable(true)]
		public bool RawText
		{
			get
			{
				return base.RawText;
			}
			set
			{
				base.RawText = value;
			}
		}
		
		[Browsable(true)]
		public bool UseFrame
		{
			get
			{
				return base.UseFrame;
			}
			set
			{
				base.UseFrame = value;
			}
		}
		
		[Browsable(true)]
		public bool WantReturns
		{
			get
			{
				return base.WantReturns;
			}
			set
			{
				base.WantReturns = value;
			}
		}

		/// <summary>
		/// Forces the unit class's static constructor to run before this type is used.
		/// </summary>
		static TIWDBText()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
		}
		
		public TIWDBText(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
	}
}
