/*
 * Renders a data-aware navigator as an HTML table of image buttons, and carries out the dataset
 * action for whichever button name is posted back. RenderHTML reads the dataset state once (Bof,
 * Eof, CanModify, edit mode). For each visible button, CreateBtnLink builds an enabled or disabled
 * image button and AddBtn places it into rows and cells according to Orientation. Submit matches
 * the posted value against the same resource button names, runs the matching dataset operation,
 * fires the matching event through DoAfterNavigateBtnClick and sets DoRefreshControl. Both paths
 * go through FDataSource and do nothing with the dataset when CheckDataSource rejects it.
 * InitControl creates the data link, confirmations and image set that rendering and Destroy rely
 * on.
 */
namespace IWDBStdCtrls
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWAppForm;
	using IWBaseInterfaces;
	using IWControl;
	using IWGlobal;
	using IWGrids;
	using IWHTMLContainer;
	using IWHTMLContainerClasses;
	using IWHTMLControls;
	using IWHTMLTag;
	using IWMarkupLanguageTag;
	using IWRenderContext;
	using IWResourceStrings;
	using SWSystem;
	using Surrogates;
	using IWXMLTag;
	using Borland.Vcl.Units;
	using DBCommon = IWDBCommon.Units.IWDBCommon;
	using ResourceStrings = IWResourceStrings.Units.IWResourceStrings;

	[Borland.Delphi.TUnitNameAttribute("IWDBStdCtrls")]
	public partial class TIWDBNavigator:TIWCustomControl,
	IIWSubmitControl
	{
		/// <summary>
		/// Forces the class constructor of IWDBStdCtrls.Units.IWDBStdCtrls to run before this type
		/// is first used, so the unit's static setup is complete before any navigator exists.
		/// </summary>
		static TIWDBNavigator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWDBStdCtrls.Units.IWDBStdCtrls).TypeHandle);
		}

		/// <summary>
		/// Holds the working state of one RenderHTML call. It is a struct, so it is passed by ref
		/// to CreateBtnLink and AddBtn; otherwise the LineTag set by one AddBtn call would be lost
		/// before the next.
		/// </summary>
		struct RenderState
		{
			/// <summary>
			/// Indexed by (int) TNavigateBtn in CreateBtnLink, so the entries must stay in the
			/// enum's order: First, Prior, Next, Last, Insert, Delete, Edit, Post, Cancel, Refresh.
			/// </summary>
			public string[] DBNavButtonNames;
			public TIWBaseHTMLComponentContext AContext;
			/// <summary>
			/// The result of CheckDataSource for this render; when false, every button gets its
			/// disabled image.
			/// </summary>
			public bool LValidDataset;
			/// <summary>
			/// The current TR. It is null until the first button is added, which makes AddBtn open
			/// the first row.
			/// </summary>
			public IWHTMLTag.TIWHTMLTag LineTag;
			public IWHTMLTag.TIWHTMLTag LTable;
		}

		/// <summary>
		/// Created in InitControl, pointed at the data source by SetDataSource and freed in
		/// Destroy.
		/// </summary>
		internal TIWDataLink DataLink;
		/// <summary>
		/// The last value passed to Submit. It is stored before any check, so GetSubmitParam
		/// returns it even when the data source is rejected or the value is unknown.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal TDataSource FDataSource;
		protected internal int FImageWidth;
		protected internal int FImageHeight;
		protected internal TNotifyEvent FOnFirst;
		protected internal TNotifyEvent FOnPrior;
		protected internal TNotifyEvent FOnNext;
		protected internal TNotifyEvent FOnLast;
		protected internal TNotifyEvent FOnEdit;
		protected internal TNotifyEvent FOnInsert;
		protected internal TNotifyEvent FOnDelete;
		protected internal TNotifyEvent FOnPost;
		protected internal TNotifyEvent FOnCancel;
		protected internal TNotifyEvent FOnRefresh;
		/// <summary>
		/// A flag set; RenderHTML and Submit test single buttons by masking its integer value.
		/// </summary>
		protected internal TButtonSet FVisibleButtons;
		protected internal TIWOrientation FOrientation;
		/// <summary>
		/// Keeps the field and the data link pointing at the same source; a null value goes to
		/// both.
		/// </summary>
		internal void SetDataSource( [System.Runtime.InteropServices.In]TDataSource Value)
		{
			FDataSource = @Value;
			DataLink.DataSource = FDataSource;
		}

		/// <summary>
		/// When the assigned data source component is removed, the reference is dropped so that
		/// later renders and submits do not reach the removed component.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == TOperation.opRemove && object.Equals(FDataSource, AComponent))
			{
				FDataSource = null;
			}
		}

		protected internal void SetVisibleButtons([System.Runtime.InteropServices.In]TButtonSet Value)
		{
			FVisibleButtons = @Value;
			// This can only hide the control, never show it. An empty set (0) forces Visible to
			// false, and a hidden control stays hidden. For example, a visible control given only
			// nbFirst stays visible; given 0, it becomes hidden.
			Visible = Visible == false || FVisibleButtons == (TButtonSet) 0 ? false : true;
			Invalidate();
		}

		protected internal void SetDBNavImages([System.Runtime.InteropServices.In]TIWDBNavImages Value)
		{
			// The field keeps the object created in InitControl and hands the new value to its
			// Assign, so the caller's object never replaces the one that Destroy frees.
			FDBNavImages.Assign(@Value);
		}

		protected internal void SetOrientation([System.Runtime.InteropServices.In]TIWOrientation Value)
		{
			FOrientation = @Value;
			Invalidate();
		}

		protected internal override void InitControl()
		{
			base.InitControl();
			// The data link must exist before anything sets DataSource, because SetDataSource
			// writes through to it.
			DataLink = new TIWDataLink(this);
			bool AStatic = false;
			if (TComponentHelper.get_Owner(this) != null)
			{
				// True only when the owner is being designed and is not being read from a stream.
				// If both csDesigning and csReading are set, the masked value differs from
				// csDesigning and AStatic is false.
				AStatic = (TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(this)) & (TComponentState.csDesigning | TComponentState.csReading)) == TComponentState.csDesigning;
			};
			FConfirmations = new TIWDBNavConfirmations(AStatic);
			FDBNavImages = new TIWDBNavImages(this);
			// All ten buttons are visible by default. This goes through the VisibleButtons setter,
			// so it also invalidates the control.
			VisibleButtons = TButtonSet.nbFirst | TButtonSet.nbPrior | TButtonSet.nbNext | TButtonSet.nbLast | TButtonSet.nbInsert | TButtonSet.nbDelete | TButtonSet.nbEdit | TButtonSet.nbPost | TButtonSet.nbCancel | TButtonSet.nbRefresh;
			Height = 28;
			Width = 250;
			// 24×24 images; buttons and cells are drawn 6 px larger in each dimension, at 30×30.
			ImageHeight = 24;
			ImageWidth = 24;
		}

		protected internal override void Submit([System.Runtime.InteropServices.In]string AValue)
		{
			FSubmitParam = @AValue;
			// When the data source fails the check, no button runs and no event fires, but
			// DoRefreshControl is still set below.
			if (DBCommon.CheckDataSource(FDataSource))
			{
				// Names are compared case-insensitively, in this order. The first match wins, and
				// a value that matches none of them raises an exception.
				if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNameFirst))
				{
					// Navigation, Edit and Insert first post any pending edit, so moving away from
					// a modified record saves it. If the post throws, the move and the event are
					// skipped.
					if (DBCommon.InEditMode(FDataSource.DataSet))
						FDataSource.DataSet.Post();
					FDataSource.DataSet.First();
					DoAfterNavigateBtnClick(this, get_OnFirst());
				}
				else if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNamePrior))
				{
					if (DBCommon.InEditMode(FDataSource.DataSet))
						FDataSource.DataSet.Post();
					FDataSource.DataSet.Prior();
					DoAfterNavigateBtnClick(this, get_OnPrior());
				}
				else if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNameNext))
				{
					if (DBCommon.InEditMode(FDataSource.DataSet))
						FDataSource.DataSet.Post();
					FDataSource.DataSet.Next();
					DoAfterNavigateBtnClick(this, get_OnNext());
				}
				else if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNameLast))
				{
					if (DBCommon.InEditMode(FDataSource.DataSet))
						FDataSource.DataSet.Post();
					FDataSource.DataSet.Last();
					DoAfterNavigateBtnClick(this, get_OnLast());
				}
				else if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNameEdit))
				{
					if (DBCommon.InEditMode(FDataSource.DataSet))
						FDataSource.DataSet.Post();
					FDataSource.DataSet.Edit();
					DoAfterNavigateBtnClick(this, get_OnEdit());
				}
				else if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNameInsert))
				{
					if (DBCommon.InEditMode(FDataSource.DataSet))
						FDataSource.DataSet.Post();
					FDataSource.DataSet.Insert();
					DoAfterNavigateBtnClick(this, get_OnInsert());
				}
				else if (((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbDelete) != 0) && SysUtils.SameText(@AValue,ResourceStrings.RSbtnNameDelete))
				{
					// Delete and Refresh cancel a pending edit instead of posting it, so unsaved
					// changes are discarded before the record is removed or reloaded.
					if (DBCommon.InEditMode(FDataSource.DataSet))
						FDataSource.DataSet.Cancel();
					FDataSource.DataSet.Delete();
					DoAfterNavigateBtnClick(this, get_OnDelete());
				}
				else if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNamePost))
				{
					// Post and Cancel act directly, without checking the edit state; the dataset
					// decides what happens outside edit mode.
					FDataSource.DataSet.Post();
					DoAfterNavigateBtnClick(this, get_OnPost());
				}
				else if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNameCancel))
				{
					FDataSource.DataSet.Cancel();
					DoAfterNavigateBtnClick(this, get_OnCancel());
				}
				else if (SysUtils.SameText(@AValue,ResourceStrings.RSbtnNameRefresh))
				{
					if (DBCommon.InEditMode(FDataSource.DataSet))
						FDataSource.DataSet.Cancel();
					FDataSource.DataSet.Refresh();
					DoAfterNavigateBtnClick(this, get_OnRefresh());
				}
				else
				{
					// The message is formatted with the posted value. The exception leaves the
					// method before DoRefreshControl is set.
					throw new Exception(SysUtils.Format(ResourceStrings.RSInvalidResponse, new object[] {(object) @AValue}));
				}
			}
			// Asks for the control to be rendered again, so the button states reflect the dataset
			// after the action.
			DoRefreshControl = true;
		}

		public override void Destroy()
		{
			// Disposed_ makes repeated calls do nothing. The owned objects are freed before
			// base.Destroy runs.
			if (!Disposed_)
			{
				// FreeAndNil takes an object reference, so each field is passed through an object
				// temporary and cast back; the field ends up null.
				object tempR_Confirmations_ = FConfirmations;
				SysUtils.FreeAndNil(ref tempR_Confirmations_);
				FConfirmations = tempR_Confirmations_ as TIWDBNavConfirmations;
				object tempR_FDBNavImages_ = FDBNavImages;
				SysUtils.FreeAndNil(ref tempR_FDBNavImages_);
				FDBNavImages = tempR_FDBNavImages_ as TIWDBNavImages;
				object tempR_DataLink_ = DataLink;
				SysUtils.FreeAndNil(ref tempR_DataLink_);
				DataLink = tempR_DataLink_ as TIWDataLink;
				base.Destroy();
				Disposed_ = true;
			}
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML([System.Runtime.InteropServices.In]TIWBaseHTMLComponentContext AContext)
		{
			// A fresh state is built for each render, so nothing from an earlier render's rows
			// carries over.
			var Storage = new RenderState
			{
				AContext = @AContext,
				DBNavButtonNames = new string[] {ResourceStrings.RSbtnNameFirst, ResourceStrings.RSbtnNamePrior, ResourceStrings.RSbtnNameNext, ResourceStrings.RSbtnNameLast, ResourceStrings.RSbtnNameInsert, ResourceStrings.RSbtnNameDelete, ResourceStrings.RSbtnNameEdit, ResourceStrings.RSbtnNamePost, ResourceStrings.RSbtnNameCancel, ResourceStrings.RSbtnNameRefresh},
			};
			// The returned tag is this outer SPAN; the button table is nested inside it.
			TIWHTMLTag result = new TIWHTMLTag("SPAN", null, (IWMarkupLanguageTag.__n8237f5502e21c9b92304abaa) 0);
			try
			{
				Storage.LTable = result.Contents.AddTag("TABLE", false);
				// The dataset is read only when this check passes. Otherwise all four flags below
				// stay false and every button is disabled.
				Storage.LValidDataset = DBCommon.CheckDataSource(FDataSource);
				bool LBof = false,
				LEof = false,
				CanModify = false,
				InEdit = false;
				if (Storage.LValidDataset)
				{
					LBof = FDataSource.DataSet.Bof;
					LEof = FDataSource.DataSet.Eof;
					CanModify = FDataSource.DataSet.CanModify;
					InEdit = DBCommon.InEditMode(FDataSource.DataSet);
				}
				Storage.LTable.AddIntegerParam("border", 0);
				Storage.LTable.AddIntegerParam("cellpadding", 0);
				Storage.LTable.AddIntegerParam("cellspacing", 0);
				Storage.LineTag = null;
				// Buttons are emitted in this order, which differs from DBNavButtonNames in that
				// Edit comes before Insert. First and Prior are enabled unless at Bof; Next and
				// Last are enabled unless at Eof. For example, on the first record First and Prior
				// are disabled while Next and Last are enabled.
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbFirst) != 0)
				{
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbFirst, Confirmations.First, !LBof && Storage.LValidDataset, true));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbPrior) != 0)
				{
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbPrior, Confirmations.Prior, !LBof && Storage.LValidDataset, true));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbNext) != 0)
				{
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbNext, Confirmations.Next, !LEof && Storage.LValidDataset, true));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbLast) != 0)
				{
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbLast, Confirmations.Last, !LEof && Storage.LValidDataset, true));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbEdit) != 0)
				{
					// Edit and Insert need a modifiable dataset that is not already being edited.
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbEdit, Confirmations.Edit, !InEdit && CanModify && Storage.LValidDataset, true));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbInsert) != 0)
				{
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbInsert, Confirmations.Insert, !InEdit && CanModify && Storage.LValidDataset, true));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbDelete) != 0)
				{
					// Delete also needs a non-empty dataset. Because && short-circuits, IsEmpty is
					// only called once the dataset has been validated. Its last argument, like
					// Cancel's and Refresh's, turns off submit validation.
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbDelete, Confirmations.Delete, !InEdit && CanModify && Storage.LValidDataset && FDataSource.DataSet.IsEmpty() == false, false));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbPost) != 0)
				{
					// Post and Cancel are enabled only while a modifiable dataset is being edited.
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbPost, Confirmations.Post, InEdit && CanModify && Storage.LValidDataset, true));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbCancel) != 0)
				{
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbCancel, Confirmations.Cancel, InEdit && CanModify && Storage.LValidDataset, false));
				};
				if ((unchecked((int) (VisibleButtons)) & (int)TButtonSet.nbRefresh) != 0)
				{
					AddBtn(this, ref Storage, CreateBtnLink(ref Storage, this, HTMLName, TNavigateBtn.nbRefresh, Confirmations.Refresh, !InEdit && CanModify && Storage.LValidDataset, false));
				};
				// When no button was added, for example with VisibleButtons set to 0, the SPAN is
				// freed and null is returned instead of an empty table.
				if (Storage.LTable.Contents.Count == 0)
				{
					object tempR_Result_ = result;
					SysUtils.FreeAndNil(ref tempR_Result_);
					result = tempR_Result_ as TIWHTMLTag;
				};
			}
			catch (Exception)
			{
				// Frees the partly built tag so that a failure while rendering does not leave it
				// behind, then rethrows.
				object tempR_Result__2 = result;
				SysUtils.FreeAndNil(ref tempR_Result__2);
				result = tempR_Result__2 as TIWHTMLTag;
				throw;
			};
			return result;
		}
		
		public string GetSubmitParam()
		{
			// Returns the value stored by the most recent Submit.
			string result = FSubmitParam;
			return result;
		}					

		[BrowsableAttribute(true)]
		public TIWDBNavConfirmations Confirmations
		{
			get
			{
				TIWDBNavConfirmations result = FConfirmations;
				return result;
			}

			set
			{
				// Stores the given object itself; Destroy later frees whatever object this field
				// holds at that time.
				FConfirmations = value;
			}

		}						

		[BrowsableAttribute(true)]
		public TDataSource DataSource
		{
			get
			{
				TDataSource result = FDataSource;
				return result;
			}

			[param: System.Runtime.InteropServices.In]
			set
			{
				// Routes through SetDataSource so the data link follows the new source.
				SetDataSource(@value);
			}

		}						

		[BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string result = base.FriendlyName;
				return result;
			}

			set
			{
				base.FriendlyName = value;
			}

		}						

		[BrowsableAttribute(true)]
		public int ImageHeight
		{
			get
			{
				int result = FImageHeight;
				return result;
			}

			set
			{
				// Used as the IMG height and, plus 6, as the BUTTON and cell height. The setter
				// does not invalidate the control.
				FImageHeight = value;
			}

		}						

		[BrowsableAttribute(true)]
		public int ImageWidth
		{
			get
			{
				int result = FImageWidth;
				return result;
			}

			set
			{
				// Used as the IMG width and, plus 6, as the BUTTON and cell width.
				FImageWidth = value;
			}

		}						

		[BrowsableAttribute(true)]
		public TButtonSet VisibleButtons
		{
			get
			{
				TButtonSet result = FVisibleButtons;
				return result;
			}

			set
			{
				// Routes through SetVisibleButtons, which may hide the control and always
				// invalidates it.
				SetVisibleButtons(value);
			}

		}						

		[BrowsableAttribute(true)]
		public TIWDBNavImages CustomImages
		{
			get
			{
				TIWDBNavImages result = FDBNavImages;
				return result;
			}

			[param: System.Runtime.InteropServices.In]
			set
			{
				// Routes through SetDBNavImages, so the owned image set is kept and updated in
				// place.
				SetDBNavImages(value);
			}

		}						

		[BrowsableAttribute(true)]
		public TIWOrientation Orientation
		{
			get
			{
				TIWOrientation result = FOrientation;
				return result;
			}

			[param: System.Runtime.InteropServices.In]
			set
			{
				// With orVertical, each button gets its own row; with any other value, all buttons
				// share one row.
				SetOrientation(value);
			}

		}						

		/// <summary>
		/// Synchronized methods lock on the instance, so reads and writes of the handler field are
		/// serialized with each other and with the event accessors.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnFirst()
		{
			TNotifyEvent result = FOnFirst;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFirst(TNotifyEvent Value)
		{
			FOnFirst = Value;
		}

		/// <summary>
		/// Holds a single handler rather than a list. Adding replaces any previous handler, and
		/// removing clears the field only when the given delegate is the one stored. Submit fires
		/// this handler after DataSet.First.
		/// </summary>
		public event TNotifyEvent OnFirst
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnFirst(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnFirst() == value)
				{
					set_OnFirst(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPrior()
		{
			TNotifyEvent result = FOnPrior;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPrior(TNotifyEvent Value)
		{
			FOnPrior = Value;
		}

		/// <summary>
		/// Same single-handler scheme as OnFirst; Submit fires it after DataSet.Prior.
		/// </summary>
		public event TNotifyEvent OnPrior
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnPrior(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnPrior() == value)
				{
					set_OnPrior(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnNext()
		{
			TNotifyEvent result = FOnNext;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnNext(TNotifyEvent Value)
		{
			FOnNext = Value;
		}

		/// <summary>
		/// Same single-handler scheme; Submit fires it after DataSet.Next.
		/// </summary>
		public event TNotifyEvent OnNext
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnNext(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnNext() == value)
				{
					set_OnNext(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnLast()
		{
			TNotifyEvent result = FOnLast;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnLast(TNotifyEvent Value)
		{
			FOnLast = Value;
		}

		/// <summary>
		/// Same single-handler scheme; Submit fires it after DataSet.Last.
		/// </summary>
		public event TNotifyEvent OnLast
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnLast(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnLast() == value)
				{
					set_OnLast(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEdit()
		{
			TNotifyEvent result = FOnEdit;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEdit(TNotifyEvent Value)
		{
			FOnEdit = Value;
		}

		/// <summary>
		/// Same single-handler scheme; Submit fires it after DataSet.Edit.
		/// </summary>
		public event TNotifyEvent OnEdit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnEdit(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnEdit() == value)
				{
					set_OnEdit(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnInsert()
		{
			TNotifyEvent result = FOnInsert;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnInsert(TNotifyEvent Value)
		{
			FOnInsert = Value;
		}

		/// <summary>
		/// Same single-handler scheme; Submit fires it after DataSet.Insert.
		/// </summary>
		public event TNotifyEvent OnInsert
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnInsert(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnInsert() == value)
				{
					set_OnInsert(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDelete()
		{
			TNotifyEvent result = FOnDelete;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDelete(TNotifyEvent Value)
		{
			FOnDelete = Value;
		}

		/// <summary>
		/// Same single-handler scheme. Submit fires it after DataSet.Delete, and only while
		/// nbDelete is visible.
		/// </summary>
		public event TNotifyEvent OnDelete
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnDelete(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnDelete() == value)
				{
					set_OnDelete(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnPost()
		{
			TNotifyEvent result = FOnPost;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPost(TNotifyEvent Value)
		{
			FOnPost = Value;
		}

		/// <summary>
		/// Same single-handler scheme; Submit fires it after DataSet.Post.
		/// </summary>
		public event TNotifyEvent OnPost
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnPost(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnPost() == value)
				{
					set_OnPost(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnCancel()
		{
			TNotifyEvent result = FOnCancel;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnCancel(TNotifyEvent Value)
		{
			FOnCancel = Value;
		}

		/// <summary>
		/// Same single-handler scheme; Submit fires it after DataSet.Cancel.
		/// </summary>
		public event TNotifyEvent OnCancel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnCancel(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnCancel() == value)
				{
					set_OnCancel(null);
				};
			}

		}						

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnRefresh()
		{
			TNotifyEvent result = FOnRefresh;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnRefresh(TNotifyEvent Value)
		{
			FOnRefresh = Value;
		}

		/// <summary>
		/// Same single-handler scheme; Submit fires it after DataSet.Refresh.
		/// </summary>
		public event TNotifyEvent OnRefresh
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnRefresh(value);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnRefresh() == value)
				{
					set_OnRefresh(null);
				};
			}
		}

		public TIWDBNavigator(Component AOwner) : base(AOwner)
		{
		}

		protected internal TSubmitProc getSubmitProc()
		{
			// Returns the base control's submit procedure unchanged.
			TSubmitProc result = base.getSubmitProc();
			return result;
		}

		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			// The explicit interface member forwards to the class method, so both give the same
			// procedure.
			return this.getSubmitProc();
		}

		/// <summary>
		/// Builds the tag for one button. Here ValidDataSet means this button is enabled, while
		/// Storage.LValidDataset means the whole dataset is valid. Submit chooses whether submit
		/// validation runs when the button is clicked. In design mode the result is the bare IMG;
		/// otherwise it is a BUTTON wrapping the IMG.
		/// </summary>
		private static IWHTMLTag.TIWHTMLTag CreateBtnLink([System.Runtime.InteropServices.In] ref RenderState Storage, [System.Runtime.InteropServices.In] TIWDBNavigator Self, [System.Runtime.InteropServices.In] string ButtonName, [System.Runtime.InteropServices.In] TNavigateBtn Button, [System.Runtime.InteropServices.In] string Confirmation, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(true)] bool ValidDataSet, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(true)] bool Submit)
		{
			IWHTMLTag.TIWHTMLTag result = default(IWHTMLTag.TIWHTMLTag);
			IWFileReference.TIWFileReference LFileReference = null;
			// The enabled and disabled images come from the control's own image set; each button
			// has its own pair.
			if (ValidDataSet)
			{
				switch (Button)
				{
					case TNavigateBtn.nbFirst:
						LFileReference = Self.FDBNavImages.First_Enabled;
						break;
					case TNavigateBtn.nbPrior:
						LFileReference = Self.FDBNavImages.Prior_Enabled;
						break;
					case TNavigateBtn.nbNext:
						LFileReference = Self.FDBNavImages.Next_Enabled;
						break;
					case TNavigateBtn.nbLast:
						LFileReference = Self.FDBNavImages.Last_Enabled;
						break;
					case TNavigateBtn.nbInsert:
						LFileReference = Self.FDBNavImages.Insert_Enabled;
						break;
					case TNavigateBtn.nbDelete:
						LFileReference = Self.FDBNavImages.Delete_Enabled;
						break;
					case TNavigateBtn.nbEdit:
						LFileReference = Self.FDBNavImages.Edit_Enabled;
						break;
					case TNavigateBtn.nbPost:
						LFileReference = Self.FDBNavImages.Post_Enabled;
						break;
					case TNavigateBtn.nbCancel:
						LFileReference = Self.FDBNavImages.Cancel_Enabled;
						break;
					case TNavigateBtn.nbRefresh:
						LFileReference = Self.FDBNavImages.Refresh_Enabled;
						break;
					default:
						break;
				}
			}
			else
			{
				switch (Button)
				{
					case TNavigateBtn.nbFirst:
						LFileReference = Self.FDBNavImages.First_Disabled;
						break;
					case TNavigateBtn.nbPrior:
						LFileReference = Self.FDBNavImages.Prior_Disabled;
						break;
					case TNavigateBtn.nbNext:
						LFileReference = Self.FDBNavImages.Next_Disabled;
						break;
					case TNavigateBtn.nbLast:
						LFileReference = Self.FDBNavImages.Last_Disabled;
						break;
					case TNavigateBtn.nbInsert:
						LFileReference = Self.FDBNavImages.Insert_Disabled;
						break;
					case TNavigateBtn.nbDelete:
						LFileReference = Self.FDBNavImages.Delete_Disabled;
						break;
					case TNavigateBtn.nbEdit:
						LFileReference = Self.FDBNavImages.Edit_Disabled;
						break;
					case TNavigateBtn.nbPost:
						LFileReference = Self.FDBNavImages.Post_Disabled;
						break;
					case TNavigateBtn.nbCancel:
						LFileReference = Self.FDBNavImages.Cancel_Disabled;
						break;
					case TNavigateBtn.nbRefresh:
						LFileReference = Self.FDBNavImages.Refresh_Disabled;
						break;
					default:
						break;
				}
			};
			// The chosen image's location, resolved against the server's files URL.
			string ImageName = LFileReference.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			if (ImageName == "")
			{
				// With no custom location, a URL is built from the application's internal URL
				// base, the context prefix, the entry of c.bq at the button's index, the inactive
				// suffix when the button or the dataset is not usable, and ".jpg".
				ImageName = String.Concat(((IWBaseRenderContext.TIWBasePageContext) Storage.AContext.PageContext).WebApplication.InternalURLBase, TIWApplication.ContextPrefix, c.bq[(int) Button], SWSystem.Units.SWSystem.iif(!(ValidDataSet && Storage.LValidDataset), States.Inactive, ""), ".jpg");
			};
			TIWHTMLTag IMGTag = new TIWHTMLTag("IMG", null, (IWMarkupLanguageTag.__n8237f5502e21c9b92304abaa) 0);
			try
			{
				IMGTag.AddStringParam(IWMarkupLanguageTag.TIWMarkupLanguageTag.VSRC, ImageName);
				// The alt text is the same resource name that Submit matches on.
				IMGTag.AddStringParam(IWHTMLTag.TIWHTMLTag.VALT, Storage.DBNavButtonNames[(int) Button]);
				IMGTag.AddIntegerParam(IWMarkupLanguageTag.TIWMarkupLanguageTag.VBORDER, 0);
				// Internet Explorer gets a -2px left offset; other browsers get 0.
				IMGTag.AddStringParam("style", SysUtils.Format("position:relative;width:%d;height:%d;left:%dpx;top:0px;", new object[] {(object) Self.FImageWidth, (object) Self.FImageHeight, (object) SWSystem.Units.SWSystem.iif(Storage.AContext.PageContext.Browser == IWTypes.TIWBrowser.brIE, -2, 0)}));
			}
			catch (Exception)
			{
				object tempR_IMGTag_ = IMGTag;
				SysUtils.FreeAndNil(ref tempR_IMGTag_);
				IMGTag = tempR_IMGTag_ as IWHTMLTag.TIWHTMLTag;
				throw;
			};
			// In design mode the IMG is returned as is, with no BUTTON and no click handler.
			result = IMGTag;
			if (Self.IsDesignMode == false)
			{
				if (ValidDataSet)
				{
					result = new TIWHTMLTag("BUTTON", null, (IWMarkupLanguageTag.__n8237f5502e21c9b92304abaa) 0);
					try
					{
						// The button is 6 px larger than the image in each dimension, so 24
						// becomes 30. The checked addition throws on overflow instead of wrapping.
						result.AddStringParam("style", SysUtils.Format("width:%d;height:%d;padding-left:0px;padding-top:0px;", new object[] {(object) checked(Self.FImageWidth + 6), (object) checked(Self.FImageHeight + 6)}));
						// SubmitHandler reads DoSubmitValidation and Confirmation from the
						// control, so they are set to this button's values for the call and
						// restored afterwards. The other buttons and the control itself keep their
						// own settings.
						bool SavedValidate = Self.DoSubmitValidation;
						string SavedConfirmation = Self.Confirmation;
						Self.DoSubmitValidation = Submit;
						Self.Confirmation = Confirmation;
						// The click posts this button's resource name back, and Submit matches it
						// against the same names to choose the action.
						result.AddStringParam(IWHTMLTag.TIWHTMLTag.VONCLICK, Self.SubmitHandler(Storage.DBNavButtonNames[(int) Button], ButtonName, false));
						Self.DoSubmitValidation = SavedValidate;
						Self.Confirmation = SavedConfirmation;
						result.Contents.AddTagAsObject(IMGTag, false);
					}
					catch (Exception)
					{
						object tempR_Result_ = result;
						SysUtils.FreeAndNil(ref tempR_Result_);
						result = tempR_Result_ as IWHTMLTag.TIWHTMLTag;
						throw;
					}
				}
				else
				{
					// A disabled button gets the same size but no onclick, so clicking it posts
					// nothing.
					result = new TIWHTMLTag("BUTTON", null, (IWMarkupLanguageTag.__n8237f5502e21c9b92304abaa) 0);
					try
					{
						result.AddStringParam("style", SysUtils.Format("width:%d;height:%d;padding-left:0px;padding-top:0px;", new object[] {(object) checked(Self.FImageWidth + 6), (object) checked(Self.FImageHeight + 6)}));
						result.Contents.AddTagAsObject(IMGTag, false);
					}
					catch (Exception)
					{
						object tempR_Result__2 = result;
						SysUtils.FreeAndNil(ref tempR_Result__2);
						result = tempR_Result__2 as IWHTMLTag.TIWHTMLTag;
						throw;
					}
				}
			};
			// HintEvents takes its text from Hint, so Hint is set to the button name for the call.
			// The finally block restores it even if HintEvents throws.
			string SaveHint = Self.Hint;
			try
			{
				Self.Hint = Storage.DBNavButtonNames[(int) Button];
				Self.HintEvents(result);
			}
			finally
			{
				Self.Hint = SaveHint;
			};
			return result;					
		}

		private static void AddBtn([System.Runtime.InteropServices.In] TIWDBNavigator Self, [System.Runtime.InteropServices.In] ref RenderState Storage, IWHTMLTag.TIWHTMLTag Result)
		{
			// The first button always opens a row. After that, vertical orientation opens a new
			// row for each button, while horizontal keeps appending cells to the same row. For
			// example, three horizontal buttons give one TR with three TDs, and three vertical
			// buttons give three TRs with one TD each.
			if (Storage.LineTag == null)
			{
				Storage.LineTag = Storage.LTable.Contents.AddTag("TR", false);
			}
			else if (Self.Orientation == TIWOrientation.orVertical)
			{
				Storage.LineTag = Storage.LTable.Contents.AddTag("TR", false);
			};
			IWHTMLTag.TIWHTMLTag TDTag = Storage.LineTag.Contents.AddTag("TD", false);
			// The cell matches the button size, the image size plus 6 px.
			TDTag.AddIntegerParam("width", checked(Self.ImageWidth + 6));
			TDTag.AddIntegerParam("height", checked(Self.ImageHeight + 6));
			TDTag.Contents.AddTagAsObject(Result, false);
		}

		private static void DoAfterNavigateBtnClick([System.Runtime.InteropServices.In] TIWDBNavigator Self, Borland.Vcl.TNotifyEvent Result)
		{
			// The handler is called with the navigator as sender, and only when one is assigned.
			// Submit calls this after the dataset operation, so a failing operation skips the
			// event.
			if (Result != null)
			{
				Result(Self);
			};
		}
		
	}
}
