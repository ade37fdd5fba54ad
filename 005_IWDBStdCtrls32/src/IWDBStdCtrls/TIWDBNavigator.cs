/*
 * Renders a data-aware navigator as an HTML table of image buttons and applies the button a user
 * clicks back to a dataset. RenderHTML reads the dataset's Bof, Eof, CanModify and edit-mode state
 * once, then for each visible button calls GetButtonImage to build the image tag and AddCell to
 * place it, with a shared TRenderState carrying the context, table, current row and button names
 * between them. A click submits the button's name, and Submit matches it against the same resource
 * names. Submit then posts or cancels pending edits as needed, changes the dataset, fires the
 * matching On* handler and flags the control for refresh. The data link, confirmations and images
 * are created in InitControl and freed in Destroy.
 */
using Borland.Delphi.Units;
using Borland.Delphi;
using IWRenderContext;
using IWControl;
using IWHTMLTag;
using SWSystem;
using IWBaseControl;
using System;
using System.ComponentModel;
using Borland.Vcl.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IWBaseInterfaces;
using IWMarkupLanguageTag;
using IWBaseLayoutComponent;
using IWCompListbox;
using IWCompEdit;
using IWCompLabel;
using IWCompText;
using IWAppForm;
using IWVCLBaseControl;
using IWGlobal;
using IWVCLBaseContainer;
using IWResourceStrings;
using IWBaseHTMLControl;
using IWBaseContainerLayout;
using IWRegion;
using IWBaseComponent;
using IWBaseForm;
using IWBaseRenderContext;
using IWContainer;
using IWFileReference;
using IWTypes;
using IWForm;
using IWDBCommon;

namespace IWDBStdCtrls {
[TUnitName("IWDBStdCtrls")]
public partial class TIWDBNavigator: IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl {

	/// <summary>
	/// Per-render values passed by reference between RenderHTML, GetButtonImage and AddCell, so a
	/// row opened by one AddCell call is seen by the next.
	/// </summary>
	private struct TRenderState {
		public TIWBaseHTMLComponentContext AContext;
		/// <summary>
		/// Indexed by (int)TNavigateBtn in GetButtonImage, so the order set in RenderHTML (First,
		/// Prior, Next, Last, Insert, Delete, Edit, Post, Cancel, Refresh) must line up with the
		/// enum values.
		/// </summary>
		public string[] DBNavButtonNames;
		public TIWHTMLTag LTable;
		/// <summary>
		/// Result of CheckDataSource for this render; it gates every button's enabled state and
		/// also chooses the "Disabled" suffix of the fallback image URL.
		/// </summary>
		public bool LValidDataset;
		/// <summary>
		/// Current TR tag; null until AddCell opens the first row.
		/// </summary>
		public TIWHTMLTag LineTag;
	}

	/// <summary>
	/// Created in InitControl; SetDataSource keeps its DataSource equal to FDataSource.
	/// </summary>
	internal TIWDataLink FDataLink;
	/// <summary>
	/// Raw value from the last Submit, stored before any check, so even an unrecognised name is
	/// what GetSubmitParam returns.
	/// </summary>
	protected internal string FSubmitParam;
	protected internal Borland.Vcl.TDataSource FDataSource;
	/// <summary>
	/// Image sizes go into each IMG style; the BUTTON wrapper and the table cell are sized six
	/// pixels larger.
	/// </summary>
	protected internal int FImageWidth;
	protected internal int FImageHeight;
	/// <summary>
	/// Each event slot holds one handler; the event accessors below replace or clear it rather than
	/// combining handlers.
	/// </summary>
	protected internal Borland.Vcl.TNotifyEvent FOnFirst;
	protected internal Borland.Vcl.TNotifyEvent FOnPrior;
	protected internal Borland.Vcl.TNotifyEvent FOnNext;
	protected internal Borland.Vcl.TNotifyEvent FOnLast;
	protected internal Borland.Vcl.TNotifyEvent FOnEdit;
	protected internal Borland.Vcl.TNotifyEvent FOnInsert;
	protected internal Borland.Vcl.TNotifyEvent FOnDelete;
	protected internal Borland.Vcl.TNotifyEvent FOnPost;
	protected internal Borland.Vcl.TNotifyEvent FOnCancel;
	protected internal Borland.Vcl.TNotifyEvent FOnRefresh;
	/// <summary>
	/// Bit set tested with &amp; for each button in RenderHTML, and for Delete in Submit; 0 means
	/// no buttons at all.
	/// </summary>
	protected internal TButtonSet FVisibleButtons;
	protected internal TIWOrientation FOrientation;
	/// <summary>
	/// Updates both the field and the data link so they point at the same source.
	/// </summary>
	internal void SetDataSource([In] Borland.Vcl.TDataSource Value) {
		this.FDataSource = Value;
		this.FDataLink.DataSource = this.FDataSource;
	}

	/// <summary>
	/// When the linked data source component is removed, the field is cleared so it does not keep a
	/// reference to a removed component.
	/// </summary>
	protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation AOperation) {
		base.Notification(AComponent, AOperation);
		if ((AOperation == Borland.Vcl.TOperation.opRemove) && (object.Equals(this.FDataSource, AComponent))) {
			this.FDataSource = null;
		}
	}

	protected internal void SetVisibleButtons(TButtonSet Value) {
		this.FVisibleButtons = Value;
		// Hides the control when the set is empty but never shows it again; for example Visible
		// true, set to 0 gives false, and a later set of nbFirst leaves it false.
		this.Visible = (this.Visible) && (this.FVisibleButtons != 0);
		this.Invalidate();
	}

	/// <summary>
	/// Copies into the images object created in InitControl, so the field keeps the instance this
	/// control owns and frees in Destroy.
	/// </summary>
	protected internal void SetDBNavImages([In] TIWDBNavImages Value) {
		this.FDBNavImages.Assign(Value);
	}

	protected internal void SetOrientation([In] TIWOrientation Value) {
		this.FOrientation = Value;
		this.Invalidate();
	}

	/// <summary>
	/// Builds the owned helper objects and applies default buttons and sizes.
	/// </summary>
	protected internal override void InitControl() {
		base.InitControl();
		this.FDataLink = new TIWDataLink(this);
		var VDesigning = false;
		if (Borland.Vcl.TComponentHelper.get_Owner(this) != null) {
			// True only when the owner has csDesigning without csReading; with both flags set, the
			// masked value equals both bits, not csDesigning alone, so the result is false.
			VDesigning = ((int)Borland.Vcl.TComponentHelper.get_ComponentState(Borland.Vcl.TComponentHelper.get_Owner(this)) & ((int)Borland.Vcl.TComponentState.csDesigning | (int)Borland.Vcl.TComponentState.csReading)) == (int)Borland.Vcl.TComponentState.csDesigning;
		}
		
		this.FConfirmations = new TIWDBNavConfirmations(VDesigning);
		this.FDBNavImages = new TIWDBNavImages(this);
		// Goes through the property so SetVisibleButtons runs and invalidates the control.
		this.VisibleButtons = TButtonSet.nbFirst | TButtonSet.nbPrior | TButtonSet.nbNext | TButtonSet.nbLast | TButtonSet.nbInsert | TButtonSet.nbDelete | TButtonSet.nbEdit | TButtonSet.nbPost | TButtonSet.nbCancel | TButtonSet.nbRefresh;
		this.Height = 28;
		this.Width = 250;
		this.ImageHeight = 24;
		this.ImageWidth = 24;
	}

	/// <summary>
	/// AValue is the button name that SubmitHandler put into the button's OnClick in
	/// GetButtonImage; each name is compared case-insensitively with SameText.
	/// </summary>
	protected internal override void Submit([In] string AValue) {
		this.FSubmitParam = AValue;
		// If the data source fails the check, no dataset call is made and no exception is raised
		// even for an unknown name; only the refresh flag is set.
		if (IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource)) {
			if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNameFirst)) {
				// Navigation, Edit and Insert first post any pending edit, so leaving the current
				// record saves its changes.
				if (IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet)) {
					this.FDataSource.DataSet.Post();
				}
				this.FDataSource.DataSet.First();
				TIWDBNavigator.DoNavEvent(this, this.get_OnFirst());
			} else if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNamePrior)) {
				if (IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet)) {
					this.FDataSource.DataSet.Post();
				}
				this.FDataSource.DataSet.Prior();
				TIWDBNavigator.DoNavEvent(this, this.get_OnPrior());
			} else if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNameNext)) {
				if (IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet)) {
					this.FDataSource.DataSet.Post();
				}
				this.FDataSource.DataSet.Next();
				TIWDBNavigator.DoNavEvent(this, this.get_OnNext());
			} else if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNameLast)) {
				if (IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet)) {
					this.FDataSource.DataSet.Post();
				}
				this.FDataSource.DataSet.Last();
				TIWDBNavigator.DoNavEvent(this, this.get_OnLast());
			} else if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNameEdit)) {
				if (IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet)) {
					this.FDataSource.DataSet.Post();
				}
				this.FDataSource.DataSet.Edit();
				TIWDBNavigator.DoNavEvent(this, this.get_OnEdit());
			} else if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNameInsert)) {
				if (IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet)) {
					this.FDataSource.DataSet.Post();
				}
				this.FDataSource.DataSet.Insert();
				TIWDBNavigator.DoNavEvent(this, this.get_OnInsert());
			} else if (((this.VisibleButtons & TButtonSet.nbDelete) != 0) && SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNameDelete)) {
				if (IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet)) {
					this.FDataSource.DataSet.Cancel();
				}
				this.FDataSource.DataSet.Delete();
				TIWDBNavigator.DoNavEvent(this, this.get_OnDelete());
			} else if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNamePost)) {
				// Post and Cancel call the dataset directly without an edit-mode check.
				this.FDataSource.DataSet.Post();
				TIWDBNavigator.DoNavEvent(this, this.get_OnPost());
			} else if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNameCancel)) {
				this.FDataSource.DataSet.Cancel();
				TIWDBNavigator.DoNavEvent(this, this.get_OnCancel());
			} else if (SysUtils.SameText(AValue, IWResourceStrings.Units.IWResourceStrings.RSbtnNameRefresh)) {
				// Refresh discards a pending edit before reloading.
				if (IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet)) {
					this.FDataSource.DataSet.Cancel();
				}
				this.FDataSource.DataSet.Refresh();
				TIWDBNavigator.DoNavEvent(this, this.get_OnRefresh());
			} else {
				// An unrecognised name with a valid data source raises an exception built from
				// RSInvalidResponse and the value, and DoRefreshControl is then not set.
				string LMessage = IWResourceStrings.Units.IWResourceStrings.RSInvalidResponse;
				object[] LArgs = new object[] {AValue};
				throw new System.Exception(SysUtils.Format(LMessage, LArgs));
			}
		}
		this.DoRefreshControl = true;
	}

	/// <summary>
	/// Guarded by Disposed_ so a second call does nothing. Each FreeAndNil goes through an object
	/// local and is cast back, which leaves the field null, and the owned objects are freed before
	/// base.Destroy.
	/// </summary>
	public override void Destroy() {
		if (!this.Disposed_) {
			object LObject = this.FConfirmations;
			SysUtils.FreeAndNil(ref LObject);
			this.FConfirmations = LObject as TIWDBNavConfirmations;
			LObject = this.FDBNavImages;
			SysUtils.FreeAndNil(ref LObject);
			this.FDBNavImages = LObject as TIWDBNavImages;
			LObject = this.FDataLink;
			SysUtils.FreeAndNil(ref LObject);
			this.FDataLink = LObject as TIWDataLink;
			base.Destroy();
			this.Disposed_ = true;
		}
	}

	/// <summary>
	/// Returns a SPAN holding a borderless TABLE of button cells, or null when no button is
	/// visible.
	/// </summary>
	public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext) {
		TIWHTMLTag Result = default(TIWHTMLTag);
		var LState = default(TRenderState);
		LState.AContext = AContext;
		LState.DBNavButtonNames = new string[] {IWResourceStrings.Units.IWResourceStrings.RSbtnNameFirst, IWResourceStrings.Units.IWResourceStrings.RSbtnNamePrior, IWResourceStrings.Units.IWResourceStrings.RSbtnNameNext, IWResourceStrings.Units.IWResourceStrings.RSbtnNameLast, IWResourceStrings.Units.IWResourceStrings.RSbtnNameInsert, IWResourceStrings.Units.IWResourceStrings.RSbtnNameDelete, IWResourceStrings.Units.IWResourceStrings.RSbtnNameEdit, IWResourceStrings.Units.IWResourceStrings.RSbtnNamePost, IWResourceStrings.Units.IWResourceStrings.RSbtnNameCancel, IWResourceStrings.Units.IWResourceStrings.RSbtnNameRefresh};

		// Every flag starts false, so with an invalid data source every button is rendered
		// disabled.
		var LmBof = false;
		var LmCanModify = false;
		var LmInEditMode = false;
		var LmEof = default(bool);
		Result = new TIWHTMLTag("SPAN", null, 0);
		try {
			LState.LTable = Result.Contents.AddTag("TABLE", false);
			LState.LValidDataset = IWDBCommon.Units.IWDBCommon.CheckDataSource(this.FDataSource);
			LmEof = false;
			LmBof = false;
			LmCanModify = false;
			LmInEditMode = false;
			if (LState.LValidDataset) {
				LmBof = this.FDataSource.DataSet.Bof;
				LmEof = this.FDataSource.DataSet.Eof;
				LmCanModify = this.FDataSource.DataSet.CanModify;
				LmInEditMode = IWDBCommon.Units.IWDBCommon.InEditMode(this.FDataSource.DataSet);
			}
			
			LState.LTable.AddIntegerParam("cellspacing", 0);
			LState.LTable.AddIntegerParam("border", 0);
			LState.LTable.AddIntegerParam("cellpadding", 0);
			LState.LineTag = null;
			// Enabling rules: First and Prior need not Bof, Next and Last need not Eof, Edit,
			// Insert and Refresh need a modifiable dataset not in edit mode, and Post and Cancel
			// need a modifiable dataset in edit mode.
			if ((this.VisibleButtons & TButtonSet.nbFirst) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbFirst, this.Confirmations.First, ((!LmBof) && (LState.LValidDataset)), true));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbPrior) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbPrior, this.Confirmations.Prior, ((!LmBof) && (LState.LValidDataset)), true));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbNext) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbNext, this.Confirmations.Next, ((!LmEof) && (LState.LValidDataset)), true));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbLast) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbLast, this.Confirmations.Last, ((!LmEof) && (LState.LValidDataset)), true));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbEdit) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbEdit, this.Confirmations.Edit, ((!LmInEditMode && LmCanModify) && (LState.LValidDataset)), true));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbInsert) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbInsert, this.Confirmations.Insert, ((!LmInEditMode && LmCanModify) && (LState.LValidDataset)), true));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbDelete) != 0) {
				// Delete also needs a non-empty dataset; because && short-circuits after
				// LValidDataset, the dataset is not touched when the data source is invalid.
				// Delete, Cancel and Refresh pass false as the last argument, so they submit
				// without validation.
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbDelete, this.Confirmations.Delete, ((!LmInEditMode && LmCanModify) && (LState.LValidDataset)) && !FDataSource.DataSet.IsEmpty(), false));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbPost) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbPost, this.Confirmations.Post, ((LmInEditMode && LmCanModify) && (LState.LValidDataset)), true));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbCancel) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbCancel, this.Confirmations.Cancel, ((LmInEditMode && LmCanModify) && (LState.LValidDataset)), false));
			}
			
			if ((this.VisibleButtons & TButtonSet.nbRefresh) != 0) {
				TIWDBNavigator.AddCell(this, ref LState, TIWDBNavigator.GetButtonImage(ref LState, this, this.HTMLName, TNavigateBtn.nbRefresh, this.Confirmations.Refresh, ((!LmInEditMode && LmCanModify) && (LState.LValidDataset)), false));
			}
			
			// No visible buttons leaves the table empty; the whole tag is freed and null is
			// returned.
			if (LState.LTable.Contents.Count == 0) {
				object LObject = Result;
				SysUtils.FreeAndNil(ref LObject);
				Result = LObject as TIWHTMLTag;
			}
			
		} catch (System.Exception) {
			// On any failure the partly built tag is freed before the exception is rethrown.
			object LObject = Result;
			SysUtils.FreeAndNil(ref LObject);
			Result = LObject as TIWHTMLTag;
			throw;
		}
		return Result;
	}

	/// <summary>
	/// Returns the value recorded by the last Submit, or null if none has run.
	/// </summary>
	public string GetSubmitParam() {
		string Result = default(string);
		Result = this.FSubmitParam;
		return Result;
	}

#region published
	/// <summary>
	/// The setter replaces the reference directly, unlike CustomImages, which copies into the owned
	/// object.
	/// </summary>
	[Browsable(true)]
	public TIWDBNavConfirmations Confirmations {
		get {
			TIWDBNavConfirmations Result = default(TIWDBNavConfirmations);
			Result = this.FConfirmations;
			return Result;
		} set {
			this.FConfirmations = value;
		}
	}

	[Browsable(true)]
	public Borland.Vcl.TDataSource DataSource {
		get {
			Borland.Vcl.TDataSource Result = default(Borland.Vcl.TDataSource);
			Result = this.FDataSource;
			return Result;
		} set {
			this.SetDataSource(value);
		}
	}

	[Browsable(true)]
	public string FriendlyName {
		get {
			string Result = default(string);
			Result = base.FriendlyName;
			return Result;
		} set {
			base.FriendlyName = value;
		}
	}

	/// <summary>
	/// The new size takes effect at the next render; the setter does not invalidate.
	/// </summary>
	[Browsable(true)]
	public int ImageHeight {
		get {
			int Result = default(int);
			Result = this.FImageHeight;
			return Result;
		} set {
			this.FImageHeight = value;
		}
	}

	[Browsable(true)]
	public int ImageWidth {
		get {
			int Result = default(int);
			Result = this.FImageWidth;
			return Result;
		} set {
			this.FImageWidth = value;
		}
	}

	[Browsable(true)]
	public TButtonSet VisibleButtons {
		get {
			TButtonSet Result = default(TButtonSet);
			Result = this.FVisibleButtons;
			return Result;
		} set {
			this.SetVisibleButtons(value);
		}
	}

	[Browsable(true)]
	public TIWDBNavImages CustomImages {
		get {
			TIWDBNavImages Result = default(TIWDBNavImages);
			Result = this.FDBNavImages;
			return Result;
		} set {
			this.SetDBNavImages(value);
		}
	}

	[Browsable(true)]
	public TIWOrientation Orientation {
		get {
			TIWOrientation Result = default(TIWOrientation);
			Result = this.FOrientation;
			return Result;
		} set {
			this.SetOrientation(value);
		}
	}

	/// <summary>
	/// Synchronized locks on the instance for each accessor call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnFirst() {
		return this.FOnFirst;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnFirst(Borland.Vcl.TNotifyEvent Value) {
		this.FOnFirst = Value;
	}

	/// <summary>
	/// Adding replaces any earlier handler, and removing clears the slot whichever handler is
	/// passed, so at most one handler is attached.
	/// </summary>
	public event Borland.Vcl.TNotifyEvent OnFirst {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnFirst(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnFirst(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnPrior() {
		return this.FOnPrior;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnPrior(Borland.Vcl.TNotifyEvent Value) {
		this.FOnPrior = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnPrior {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnPrior(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnPrior(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnNext() {
		return this.FOnNext;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnNext(Borland.Vcl.TNotifyEvent Value) {
		this.FOnNext = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnNext {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnNext(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnNext(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnLast() {
		return this.FOnLast;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnLast(Borland.Vcl.TNotifyEvent Value) {
		this.FOnLast = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnLast {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnLast(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnLast(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnEdit() {
		return this.FOnEdit;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnEdit(Borland.Vcl.TNotifyEvent Value) {
		this.FOnEdit = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnEdit {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnEdit(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnEdit(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnInsert() {
		return this.FOnInsert;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnInsert(Borland.Vcl.TNotifyEvent Value) {
		this.FOnInsert = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnInsert {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnInsert(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnInsert(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnDelete() {
		return this.FOnDelete;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnDelete(Borland.Vcl.TNotifyEvent Value) {
		this.FOnDelete = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnDelete {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnDelete(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnDelete(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnPost() {
		return this.FOnPost;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnPost(Borland.Vcl.TNotifyEvent Value) {
		this.FOnPost = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnPost {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnPost(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnPost(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnCancel() {
		return this.FOnCancel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnCancel(Borland.Vcl.TNotifyEvent Value) {
		this.FOnCancel = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnCancel {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnCancel(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnCancel(null);
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public Borland.Vcl.TNotifyEvent get_OnRefresh() {
		return this.FOnRefresh;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnRefresh(Borland.Vcl.TNotifyEvent Value) {
		this.FOnRefresh = Value;
	}

	public event Borland.Vcl.TNotifyEvent OnRefresh {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			this.set_OnRefresh(value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			this.set_OnRefresh(null);
		}
	}
#endregion
	/// <summary>
	/// Only passes the owner to the base constructor; the fields are set up in InitControl.
	/// </summary>
	public TIWDBNavigator(System.ComponentModel.Component AOwner) : base(AOwner) {
	}

	/// <summary>
	/// Forwards to the base implementation; the explicit interface member below exposes it through
	/// IIWSubmitControl.
	/// </summary>
	protected internal new TSubmitProc getSubmitProc() {
		TSubmitProc Result = default(TSubmitProc);
		Result = base.getSubmitProc();
		return Result;
	}

	TSubmitProc IIWSubmitControl.getSubmitProc() {
			return this.getSubmitProc();
		}

	/// <summary>
	/// Picks the enabled or disabled image for the button, falls back to a built-in URL, builds the
	/// IMG, and at runtime wraps it in a BUTTON that carries the submit script only when enabled.
	/// </summary>
	private static IWHTMLTag.TIWHTMLTag GetButtonImage(ref TRenderState AState, [In] TIWDBNavigator Self, [In] string AName, [In] TNavigateBtn AButton, [In] string AConfirmation, [In][DefaultParameterValue(true)] bool AEnabled, [In][DefaultParameterValue(true)] bool ADoValidation) {
		IWHTMLTag.TIWHTMLTag Result = default(IWHTMLTag.TIWHTMLTag);
		var LButton = default(IWHTMLTag.TIWHTMLTag);
		var LDoValidation = default(bool);
		var LConfirmation = default(string);
		var LImageSrc = default(TIWFileReference);
		LImageSrc = null;
		if (AEnabled) {
			
			switch (AButton) {
			case TNavigateBtn.nbFirst:
				LImageSrc = Self.FDBNavImages.First_Enabled;
				break;
			case TNavigateBtn.nbPrior:
				LImageSrc = Self.FDBNavImages.Prior_Enabled;
				break;
			case TNavigateBtn.nbNext:
				LImageSrc = Self.FDBNavImages.Next_Enabled;
				break;
			case TNavigateBtn.nbLast:
				LImageSrc = Self.FDBNavImages.Last_Enabled;
				break;
			case TNavigateBtn.nbInsert:
				LImageSrc = Self.FDBNavImages.Insert_Enabled;
				break;
			case TNavigateBtn.nbDelete:
				LImageSrc = Self.FDBNavImages.Delete_Enabled;
				break;
			case TNavigateBtn.nbEdit:
				LImageSrc = Self.FDBNavImages.Edit_Enabled;
				break;
			case TNavigateBtn.nbPost:
				LImageSrc = Self.FDBNavImages.Post_Enabled;
				break;
			case TNavigateBtn.nbCancel:
				LImageSrc = Self.FDBNavImages.Cancel_Enabled;
				break;
			case TNavigateBtn.nbRefresh:
				LImageSrc = Self.FDBNavImages.Refresh_Enabled;
				break;
			}
		} else {
			switch (AButton) {
			case TNavigateBtn.nbFirst:
				LImageSrc = Self.FDBNavImages.First_Disabled;
				break;
			case TNavigateBtn.nbPrior:
				LImageSrc = Self.FDBNavImages.Prior_Disabled;
				break;
			case TNavigateBtn.nbNext:
				LImageSrc = Self.FDBNavImages.Next_Disabled;
				break;
			case TNavigateBtn.nbLast:
				LImageSrc = Self.FDBNavImages.Last_Disabled;
				break;
			case TNavigateBtn.nbInsert:
				LImageSrc = Self.FDBNavImages.Insert_Disabled;
				break;
			case TNavigateBtn.nbDelete:
				LImageSrc = Self.FDBNavImages.Delete_Disabled;
				break;
			case TNavigateBtn.nbEdit:
				LImageSrc = Self.FDBNavImages.Edit_Disabled;
				break;
			case TNavigateBtn.nbPost:
				LImageSrc = Self.FDBNavImages.Post_Disabled;
				break;
			case TNavigateBtn.nbCancel:
				LImageSrc = Self.FDBNavImages.Cancel_Disabled;
				break;
			case TNavigateBtn.nbRefresh:
				LImageSrc = Self.FDBNavImages.Refresh_Disabled;
				break;
			}
		}
		
		// Uses the custom image's location under the server's files URL. When that is null or
		// empty it builds InternalURLBase + "/gfx/DBNav_" + the entry for the button + "Disabled"
		// when not enabled or the dataset is invalid + ".gif".
		var LImageLocation = LImageSrc.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
		if ((LImageLocation == null) || (LImageLocation.Length == 0)) {
			LImageLocation = string.Concat(new string[] {((TIWBasePageContext)AState.AContext.PageContext).WebApplication.InternalURLBase, "/gfx/DBNav_", IWDBStdCtrls.Units.IWDBStdCtrls.DBNavButtonImages[(int)AButton], SWSystem.Units.SWSystem.iif(((AEnabled) && (AState.LValidDataset)), "", "Disabled"), ".gif"});
		}
		Result = new TIWHTMLTag("IMG", null, 0);
		try {
			Result.AddStringParam("SRC", LImageLocation);
			Result.AddStringParam("ALT", AState.DBNavButtonNames[(int)AButton]);
			Result.AddIntegerParam("BORDER", 0);
			// For ImageWidth 24 and ImageHeight 24 on IE this gives
			// "width:24;height:24;left:-2px;top:0px;"; other browsers get left:0px.
			Result.AddStringParam("style", SysUtils.Format("position:relative;width:%d;height:%d;left:%dpx;top:0px;", new object[] {Self.FImageWidth, Self.FImageHeight, SWSystem.Units.SWSystem.iif((AState.AContext.PageContext.Browser == TIWBrowser.brIE), -2, 0)}));
		} catch (System.Exception) {
			object LObject = Result;
			SysUtils.FreeAndNil(ref LObject);
			Result = LObject as TIWHTMLTag;
			throw;
		}
		// In design mode no BUTTON wrapper is built, so the method returns the IMG itself.
		LButton = Result;
		if (!Self.IsDesignMode) {
			
			if (AEnabled) {
				LButton = new TIWHTMLTag("BUTTON", null, 0);
				try {
					// The button is six pixels larger than the image in each direction, for
					// example 30 by 30 for a 24 by 24 image.
					LButton.AddStringParam("style", SysUtils.Format("width:%d;height:%d;padding-left:0px;padding-top:0px;", new object[] {Self.FImageWidth + 6, Self.FImageHeight + 6}));
					// SubmitHandler reads DoSubmitValidation and Confirmation from the control, so
					// the per-button values are set just for this call and the control's own
					// values are put back afterwards.
					LDoValidation = Self.DoSubmitValidation;
					LConfirmation = Self.Confirmation;
					Self.DoSubmitValidation = ADoValidation;
					Self.Confirmation = AConfirmation;
					LButton.AddStringParam("OnClick", Self.SubmitHandler(AState.DBNavButtonNames[(int)AButton], AName, false));
					Self.DoSubmitValidation = LDoValidation;
					Self.Confirmation = LConfirmation;
					LButton.Contents.AddTagAsObject(Result, false);
				} catch (System.Exception) {
					object LObject = LButton;
					SysUtils.FreeAndNil(ref LObject);
					LButton = LObject as TIWHTMLTag;
					throw;
				}
			} else {
				// A disabled button gets the same sizing but no OnClick, so clicking it submits
				// nothing.
				LButton = new TIWHTMLTag("BUTTON", null, 0);
				try {
					LButton.AddStringParam("style", SysUtils.Format("width:%d;height:%d;padding-left:0px;padding-top:0px;", new object[] {Self.FImageWidth + 6, Self.FImageHeight + 6}));
					LButton.Contents.AddTagAsObject(Result, false);
				} catch (System.Exception) {
					object LObject = LButton;
					SysUtils.FreeAndNil(ref LObject);
					LButton = LObject as TIWHTMLTag;
					throw;
				}
			}
			
		}
		
		// HintEvents uses the control's Hint, so it is set to the button name and restored in
		// finally even if HintEvents throws.
		string LHint = Self.Hint;
		try {
			Self.Hint = AState.DBNavButtonNames[(int)AButton];
			Self.HintEvents(LButton);
		} finally {
			Self.Hint = LHint;
		}
		return LButton;
	}

	/// <summary>
	/// The first cell always opens a row. Later cells share that row when horizontal, and each
	/// opens a new row when vertical. For example three buttons give one TR with three TDs
	/// horizontally, and three TRs of one TD each vertically.
	/// </summary>
	private static void AddCell([In] TIWDBNavigator Self, ref TRenderState AState, IWHTMLTag.TIWHTMLTag ATag) {
		if (AState.LineTag == null) {
			AState.LineTag = AState.LTable.Contents.AddTag("TR", false);
		} else if (Self.Orientation == TIWOrientation.orVertical) {
			AState.LineTag = AState.LTable.Contents.AddTag("TR", false);
		}
		
		var LCellTag = AState.LineTag.Contents.AddTag("TD", false);
		LCellTag.AddIntegerParam("width", Self.ImageWidth + 6);
		LCellTag.AddIntegerParam("height", Self.ImageHeight + 6);
		LCellTag.Contents.AddTagAsObject(ATag, false);
	}

	/// <summary>
	/// Calls the handler, with the navigator as sender, after the dataset operation has succeeded;
	/// a null handler is skipped.
	/// </summary>
	private static void DoNavEvent([In] TIWDBNavigator Self, Borland.Vcl.TNotifyEvent AEvent) {
		if (AEvent != null) {
			AEvent(Self);
		}
		
	}
	/// <summary>
	/// Explicit interface member that routes the framework's submit call to the override above.
	/// </summary>
	void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
}
}
