/*
 * Data-aware web controls and a grid column type bind display elements to one field of a
 * Borland.Vcl data source. TIWDBImage and TIWDBRadioGroup each keep a data source, a field name
 * and a data link; assigning DataSource also points the link at it, and a removal notification
 * drops the reference. Both call CheckData before every full HTML or async render, and for the
 * image that reloads the picture from the current record's blob field. The radio group writes a
 * changed selection back to its field in SetValue. TIWDBGridColumn carries per-column settings
 * plus an owned title cell whose text follows the data field until given its own, and it hides its
 * control on rows that are not current.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWDBExtCtrls
{
	[Borland.Delphi.TUnitNameAttribute("IWDBExtCtrls")]
	public partial class TIWDBImage : IWExtCtrls.TIWDynamicImage
	{
		/// <summary>
		/// Created in InitControl and freed in Destroy, so it exists for the control's whole life
		/// and SetDataSource can rely on it.
		/// </summary>
		internal TIWImageDataLink FDataLink = default;
		protected internal string FDataField = "";
		protected internal Borland.Vcl.TDataSource FDataSource = default;
		/// <summary>
		/// Stores the source and hands it to the data link in one step, so the field and the link
		/// never point at different sources.
		/// </summary>
		internal void SetDataSource([In] Borland.Vcl.TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}
		/// <summary>
		/// When the data source component is removed, the stored reference is cleared so later
		/// renders do not reach a freed component; CheckDataSource then sees no source.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(FDataSource, AComponent))
			{
				FDataSource = default;
			}
		}
		/// <summary>
		/// The data link is built here rather than in the constructor, so it is ready before
		/// DataSource can be assigned.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FDataLink = new TIWImageDataLink(this);
			FDataField = "";
		}
		/// <summary>
		/// Rebuilds the picture from the current record on each render; the graphic is cleared
		/// first, so with no source, no field or a non-blob field the image stays empty.
		/// </summary>
		protected internal virtual void CheckData()
		{
			Borland.Vcl.TField LField = default;
			Borland.Vcl.TMemoryStream LStream = default;
			IWNETJpeg.TJpegImage LJpeg = default;
			byte[] LReadHeader = new byte[2] { 0x0,0x0 };
			Picture.Graphic = null;
			// Only blob fields are read; the cast to TBlobField below depends on this check.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LField) && LField.IsBlob())
			{
				LStream = new Borland.Vcl.TMemoryStream();
				try
				{
					((Borland.Vcl.TBlobField) LField).SaveToStream(LStream);
					LStream.Position = 0;
					// Only the first two bytes are read to choose a loader, then the position is
					// reset so the chosen loader sees the whole stream.
					LStream.Read(ref LReadHeader, 2);
					LStream.Position = 0;
					// A stream starting with bytes 255 and 216 is loaded through the JPEG class;
					// anything else is assigned straight from the field and left to the picture's
					// own handling.
					if (LReadHeader[0] == 255 && LReadHeader[1] == 216)
					{
						LJpeg = new IWNETJpeg.TJpegImage();
						try
						{
							LJpeg.LoadFromStream(LStream);
							// Assign copies the image into the picture, which is why the temporary
							// JPEG object can be freed in the finally block.
							FPicture.Assign(LJpeg);
						}
						finally
						{
							{
								object tempref_LJpeg = LJpeg;
								Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempref_LJpeg);
								LJpeg = (IWNETJpeg.TJpegImage) tempref_LJpeg;
							}
						}
					}
					else
					{
						FPicture.Assign(LField);
					}
				}
				finally
				{
					{
						object tempref_LStream = LStream;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempref_LStream);
						LStream = (Borland.Vcl.TMemoryStream) tempref_LStream;
					}
				}
			}
		}
		/// <summary>
		/// Disposed_ makes repeated calls do nothing; the data link is freed before the base
		/// teardown so it is gone before the rest of the control.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object tempref_FDataLink = FDataLink;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempref_FDataLink);
				FDataLink = (IWDBExtCtrls.TIWImageDataLink) tempref_FDataLink;
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Loading data before the base render means an async update shows the record current at
		/// that moment, not the one from the last full page.
		/// </summary>
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag Result = default;
			CheckData();
			Result = base.RenderAsync(AContext);
			return Result;
		}
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result = default;
			CheckData();
			Result = base.RenderHTML(AContext);
			return Result;
		}
		[Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				string Result = default;
				Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		[Browsable(true)]
		public string DataField
		{
			get
			{
				string Result = default;
				Result = FDataField;
				return Result;
			}
			set
			{
				{
					FDataField = value;
				}
			}
		}
		[Browsable(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = default;
				Result = FDataSource;
				return Result;
			}
			[param: In]
			set
			{
				SetDataSource(value);
			}
		}
		[Browsable(true)]
		public Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				Borland.Vcl.TTabOrder Result = default;
				Result = base.TabOrder;
				return Result;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		static TIWDBImage()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrls.Units.IWDBExtCtrls).TypeHandle);
		}

		public TIWDBImage(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}

	}
	[Borland.Delphi.TUnitNameAttribute("IWDBExtCtrls")]
	public partial class TIWDBRadioGroup : IWExtCtrls.TIWCustomRadioGroup, IWBaseInterfaces.IIWInputControl, IWHTML40Interfaces.IIWInputControl40
	{
		internal IWDBStdCtrls.TIWDataLink FDataLink = default;
		protected internal bool FTrimValues = false;
		protected internal bool FAutoEditable = false;
		protected internal string FDataField = "";
		protected internal Borland.Vcl.TDataSource FDataSource = default;
		protected internal Borland.Vcl.TStringList FValues = default;
		/// <summary>
		/// Same pairing as in the image control: field and data link always get the same source.
		/// </summary>
		internal void SetDataSource([In] Borland.Vcl.TDataSource Value)
		{
			FDataSource = Value;
			FDataLink.DataSource = FDataSource;
		}
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			base.Notification(AComponent, AOperation);
			if (AOperation == Borland.Vcl.TOperation.opRemove && object.Equals(FDataSource, AComponent))
			{
				FDataSource = default;
			}
		}
		/// <summary>
		/// Copies the strings into the list the control already owns instead of taking the caller's
		/// list, so Destroy can free FValues without touching the caller's object.
		/// </summary>
		protected internal void SetValues([In] Borland.Vcl.TStringList AValue)
		{
			Values.Assign(AValue);
		}
		/// <summary>
		/// After the base call handles the submitted value, FItemIndex is mapped to text for the
		/// field. With Items ["Yes","No"] and Values ["Y"], index 0 gives "Y"; index 1 falls back
		/// to "No" since Values has only one entry; index -1 gives "".
		/// </summary>
		protected internal override void SetValue([In] string AValue)
		{
			base.SetValue(AValue);
			string LText = "";
			Borland.Vcl.TField LField = default;
			// Nothing is written unless the data source and the named field resolve to a field.
			if (IWDBCommon.Units.IWDBCommon.CheckDataSource(FDataSource, DataField, ref LField))
			{
				if (FItemIndex > -1)
				{
					if (FValues.Count > FItemIndex)
					{
						LText = FValues.get_Strings(FItemIndex);
					}
					else
					{
						LText = Items.get_Strings(FItemIndex);
					}
				}
				else
				{
					LText = "";
				}
				// The field is only put into edit and written when its text actually differs, so
				// re-submitting the same choice leaves the dataset state unchanged; null and empty
				// compare equal here.
				if ((IWDBCommon.Units.IWDBCommon.GetFieldText(LField) ?? "") != (LText ?? ""))
				{
					FDataSource.Edit();
					LField.Text = LText;
				}
			}
		}
		/// <summary>
		/// FValues and the data link are created here and owned by the control; Destroy frees both.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			FTrimValues = true;
			FValues = new Borland.Vcl.TStringList();
			FDataLink = new IWDBStdCtrls.TIWDataLink(this);
			FDataField = "";
		}
		/// <summary>
		/// Frees the data link and the values list, then the base; the Disposed_ flag keeps a
		/// second call from freeing them again.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object tempref_FDataLink = FDataLink;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempref_FDataLink);
				FDataLink = (IWDBStdCtrls.TIWDataLink) tempref_FDataLink;
				object tempref_FValues = FValues;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempref_FValues);
				FValues = (Borland.Vcl.TStringList) tempref_FValues;
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// CheckData runs before the base render, the same as in RenderAsync, so both render paths
		/// use current data.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWHTMLTag.TIWHTMLTag Result = default;
			CheckData();
			Result = base.RenderHTML(AContext);
			return Result;
		}
		protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag Result = default;
			CheckData();
			Result = base.RenderAsync(AContext);
			return Result;
		}
		[Browsable(true)]
		public bool TrimValues
		{
			get
			{
				bool Result = default;
				Result = FTrimValues;
				return Result;
			}
			set
			{
				{
					FTrimValues = value;
				}
			}
		}
		[Browsable(true)]
		public bool AutoEditable
		{
			get
			{
				bool Result = default;
				Result = FAutoEditable;
				return Result;
			}
			set
			{
				{
					FAutoEditable = value;
				}
			}
		}
		new public bool Editable
		{
			get
			{
				bool Result = default;
				Result = base.Editable;
				return Result;
			}
			set
			{
				{
					base.Editable = value;
				}
			}
		}
		[Browsable(true)]
		public IWFont.TIWFont WebFont
		{
			get
			{
				IWFont.TIWFont Result = default;
				Result = base.WebFont;
				return Result;
			}
			set
			{
				base.WebFont = value;
			}
		}
		[Browsable(true)]
		public IWBaseHTMLControl.TIWRadioGroupLayout Layout
		{
			get
			{
				IWBaseHTMLControl.TIWRadioGroupLayout Result = default;
				Result = base.Layout;
				return Result;
			}
			[param: In]
			set
			{
				base.Layout = value;
			}
		}
		[Browsable(true)]
		public string DataField
		{
			get
			{
				string Result = default;
				Result = FDataField;
				return Result;
			}
			set
			{
				{
					FDataField = value;
				}
			}
		}
		[Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				string Result = default;
				Result = base.FriendlyName;
				return Result;
			}
			set
			{
				base.FriendlyName = value;
			}
		}
		[Browsable(true)]
		public Borland.Vcl.TDataSource DataSource
		{
			get
			{
				Borland.Vcl.TDataSource Result = default;
				Result = FDataSource;
				return Result;
			}
			[param: In]
			set
			{
				SetDataSource(value);
			}
		}
		[Browsable(true)]
		public Borland.Vcl.TStringList Values
		{
			get
			{
				Borland.Vcl.TStringList Result = default;
				Result = FValues;
				return Result;
			}
			[param: In]
			set
			{
				SetValues(value);
			}
		}
		[Browsable(true)]
		public Borland.Vcl.TStringList Items
		{
			get
			{
				Borland.Vcl.TStringList Result = default;
				Result = base.Items;
				return Result;
			}
			set
			{
				base.Items = value;
			}
		}
		[Browsable(true)]
		public Borland.Vcl.TTabOrder TabOrder
		{
			get
			{
				Borland.Vcl.TTabOrder Result = default;
				Result = base.TabOrder;
				return Result;
			}
			set
			{
				base.TabOrder = value;
			}
		}
		static TIWDBRadioGroup()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBExtCtrls.Units.IWDBExtCtrls).TypeHandle);
		}

		public TIWDBRadioGroup(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}
		protected internal override bool SubmitOnAsyncEvent
		{
			get
			{
				bool Result = default;
				Result = base.SubmitOnAsyncEvent;
				return Result;
			}
			set
			{
				base.SubmitOnAsyncEvent = value;
			}
		}
		public new IWTypes.TIWControlEncode ControlEncode
		{
			get
			{
				IWTypes.TIWControlEncode Result = default;
				Result = base.ControlEncode;
				return Result;
			}
			set
			{
				base.ControlEncode = value;
			}
		}
		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
		{
			base.SetFileValue(AFile);
		}
		protected internal new bool NonEditableAsLabel
		{
			get
			{
				bool Result = default;
				Result = base.NonEditableAsLabel;
				return Result;
			}
			set
			{
				base.NonEditableAsLabel = value;
			}
		}
		protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
		{
			base.GetInputControlNames(ANames);
		}
		protected internal override bool IsForThisControl(string AName)
		{
			bool Result = default;
			Result = base.IsForThisControl(AName);
			return Result;
		}

		/// <summary>
		/// The explicit interface members forward to the protected overrides, so callers through
		/// IIWInputControl reach the same behaviour as the class itself.
		/// </summary>
		void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) { this.GetInputControlNames(ANames); }
		bool IWBaseInterfaces.IIWInputControl.IsForThisControl(string AName) { return this.IsForThisControl(AName); }
		bool IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
		void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
	}
}
namespace IWDBGrids
{
	[Borland.Delphi.TUnitNameAttribute("IWDBGrids")]
	public partial class TIWDBGridColumn : IWGrids.TIWGridCell
	{
		protected internal int FBlobCharLimit = default;
		protected internal string FCompareValue = default;
		/// <summary>
		/// Starts as hcNone and is set again in the constructor.
		/// </summary>
		protected internal THighlightCompare FCompareHighlight = THighlightCompare.hcNone;
		protected internal string FDataField = "";
		protected internal string FLinkField = "";
		protected internal bool FRawText = default;
		protected internal IWControl.TIWOnClickWithValue FOnClick = default;
		protected internal Borland.Vcl.TNotifyEvent FOnTitleClick = default;
		/// <summary>
		/// Owned by the column: created in the constructor, replaced only by copying into it in
		/// SetTitle, and freed in Destroy.
		/// </summary>
		protected internal IWGrids.TIWGridCell FTitle = null;
		/// <summary>
		/// The title follows the data field while it is empty or still equal to the old field name.
		/// Setting "NAME" on an empty title gives title "NAME"; changing to "FULLNAME" updates it
		/// too; a title set to "Customer" is kept.
		/// </summary>
		protected internal void SetDataField([In] string AValue)
		{
			string LOldField = FDataField;
			FDataField = AValue;
			string LTitle = Title.Text;
			if ((LTitle?.Length ?? 0) == 0 || LTitle == (LOldField ?? ""))
			{
				Title.Text = AValue;
			}
		}
		/// <summary>
		/// Copies into the existing title cell rather than replacing it, so the column keeps owning
		/// one cell and the caller keeps its own.
		/// </summary>
		protected internal void SetTitle([In] IWGrids.TIWGridCell AValue)
		{
			FTitle.Assign(AValue);
		}
		/// <summary>
		/// The data field name is shown when set; an empty field falls back to the base display
		/// name.
		/// </summary>
		protected internal override string GetDisplayName()
		{
			string Result = default;
			if (((FDataField?.Length ?? 0) > 0))
			{
				Result = FDataField;
			}
			else
			{
				Result = base.GetDisplayName();
			}
			return Result;
		}
		/// <summary>
		/// Copies column settings only when the target is also a TIWDBGridColumn, then always lets
		/// the base copy the cell properties. Title goes through SetTitle, so the target copies
		/// into its own title cell.
		/// </summary>
		protected internal override void AssignTo(System.MarshalByRefObject ADest)
		{
			IWDBGrids.TIWDBGridColumn LDest = default;
			if (ADest is IWDBGrids.TIWDBGridColumn)
			{
				LDest = (IWDBGrids.TIWDBGridColumn) ADest;
				LDest.set_OnClick(get_OnClick());
				LDest.BlobCharLimit = BlobCharLimit;
				LDest.CompareValue = CompareValue;
				LDest.CompareHighlight = CompareHighlight;
				LDest.DataField = DataField;
				LDest.LinkField = LinkField;
				LDest.RawText = RawText;
				LDest.set_OnTitleClick(get_OnTitleClick());
				LDest.Title = Title;
				LDest.Grid = Grid;
			}
			base.AssignTo(ADest);
		}

		/// <summary>
		/// The title cell is made with no collection and centred. A column created inside
		/// TIWDBGridColumns takes that collection's grid; in any other collection Grid is left
		/// unset.
		/// </summary>
		public TIWDBGridColumn(Borland.Vcl.TCollection ACollection) : 
				base(ACollection)
		{
			FBGColor = Borland.Vcl.TColor.clNone;
			FTitle = new IWGrids.TIWGridCell(null);
			FTitle.Alignment = Borland.Vcl.TAlignment.taCenter;
			FCompareHighlight = THighlightCompare.hcNone;
			FDataField = "";
			FLinkField = "";
			if (ACollection is TIWDBGridColumns)
			{
				Grid = ((TIWDBGridColumns) ACollection).FGrid;
			}
		}
		/// <summary>
		/// Frees the owned title cell before the base teardown; Disposed_ makes later calls do
		/// nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object tempref_FTitle = FTitle;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempref_FTitle);
				FTitle = (IWGrids.TIWGridCell) tempref_FTitle;
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// AGrid must be a TIWDBGrid, or the cast throws. On rows that are not current the column's
		/// control is hidden for this one render and put back afterwards, so only the current row
		/// renders it.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderSelf(IWGrids.TIWCustomGrid AGrid, [In] int ARow, [In] int AColumn, IWRenderContext.TIWComponent40Context AContext, [DefaultParameterValue("")] string AText)
		{
			IWHTMLTag.TIWHTMLTag Result = default;
			IWControl.TIWCustomControl LConEntry = default;
			LConEntry = Control;
			if (!((IWDBGrids.TIWDBGrid) AGrid).RowIsCurrent)
			{
				Control = null;
			}
			Result = base.RenderSelf(AGrid, ARow, AColumn, AContext, AText);
			Control = LConEntry;
			return Result;
		}
		[Browsable(true)]
		public int BlobCharLimit
		{
			get
			{
				int Result = default;
				Result = FBlobCharLimit;
				return Result;
			}
			set
			{
				{
					FBlobCharLimit = value;
				}
			}
		}
		[Browsable(true)]
		public string CompareValue
		{
			get
			{
				string Result = default;
				Result = FCompareValue;
				return Result;
			}
			set
			{
				{
					FCompareValue = value;
				}
			}
		}
		[Browsable(true)]
		public THighlightCompare CompareHighlight
		{
			get
			{
				THighlightCompare Result = default;
				Result = FCompareHighlight;
				return Result;
			}
			set
			{
				{
					FCompareHighlight = value;
				}
			}
		}
		[Browsable(true)]
		public string DataField
		{
			get
			{
				string Result = default;
				Result = FDataField;
				return Result;
			}
			[param: In]
			set
			{
				SetDataField(value);
			}
		}
		[Browsable(true)]
		public string LinkField
		{
			get
			{
				string Result = default;
				Result = FLinkField;
				return Result;
			}
			set
			{
				{
					FLinkField = value;
				}
			}
		}
		[Browsable(true)]
		public bool RawText
		{
			get
			{
				bool Result = default;
				Result = FRawText;
				return Result;
			}
			set
			{
				{
					FRawText = value;
				}
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public IWControl.TIWOnClickWithValue get_OnClick()
		{
			IWControl.TIWOnClickWithValue Result = default;
			Result = FOnClick;
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick([In] IWControl.TIWOnClickWithValue Value)
		{
			FOnClick = Value;
		}
		/// <summary>
		/// Adding a handler replaces any earlier one, so there is only ever one; removing clears it
		/// only when the given handler is the one stored.
		/// </summary>
		public event IWControl.TIWOnClickWithValue OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnClick(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnClick() == value)
				{
					set_OnClick(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnTitleClick()
		{
			Borland.Vcl.TNotifyEvent Result = default;
			Result = FOnTitleClick;
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnTitleClick([In] Borland.Vcl.TNotifyEvent Value)
		{
			FOnTitleClick = Value;
		}
		/// <summary>
		/// Same single-handler rule as OnClick: add overwrites, remove clears only on a match.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnTitleClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnTitleClick(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnTitleClick() == value)
				{
					set_OnTitleClick(null);
				}
			}
		}
		[Browsable(true)]
		public IWGrids.TIWGridCell Title
		{
			get
			{
				IWGrids.TIWGridCell Result = default;
				Result = FTitle;
				return Result;
			}
			[param: In]
			set
			{
				SetTitle(value);
			}
		}
		/// <summary>
		/// Running the unit class's static constructor first makes sure its setup is done before
		/// any column is created.
		/// </summary>
		static TIWDBGridColumn()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWDBGrids.Units.IWDBGrids).TypeHandle);
		}
	}
}
