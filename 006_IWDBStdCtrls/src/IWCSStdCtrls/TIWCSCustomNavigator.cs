/*
 * Implements a browser-side record navigator bound to a client-side dataset, emitting an HTML
 * table of image buttons plus the startup script that wires them to that dataset. RenderHTML
 * builds a TNavRenderState, then for each visible button asks CreateButtonTag for an IMG tag,
 * which resolves its enabled and disabled image URLs through GetButtonImages, and places it with
 * AddButtonCell according to Orientation. The script text is collected through the component
 * context's init procedure, so the IWCNavigator object is created before buttons are added to it.
 * A click posted back from the browser arrives through Submit, which records the parameter for
 * GetSubmitParam before raising the click event.
 */
namespace IWCSStdCtrls
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using IWFileReference;
	using IWBaseRenderContext;
	using IWRenderContext;
	using IWHTMLTag;
	using IWMarkupLanguageTag;
	using IWResourceStrings;
	using IWBaseInterfaces;
	using IWGlobal;
	using IWCompListboxInterface;
	using IWBaseHTMLControl;
	using IWControl;
	using IWHTML40Tags;
	using IWDBCommon;
	using IWClientSideDataset;
	using IWClientSideDatasetBase;
	using IWDBStdCtrls;
	
	[TUnitName("IWCSStdCtrls")]
	public partial class TIWCSCustomNavigator : TIWCustomControl, IIWSubmitControl
	{
		/// <summary>
		/// Carries per-render data between the static helpers; it is passed by ref so the row that
		/// AddButtonCell creates in LineTag stays visible to the next button's call.
		/// </summary>
		private struct TNavRenderState
		{
			public TIWBaseHTMLComponentContext AContext;
			/// <summary>
			/// Button display names indexed by (int)TNavigateBtn; they serve as image file names,
			/// script member names, alt text and hints, so the fill order in RenderHTML must match
			/// the enum ordinals.
			/// </summary>
			public string[] DBNavButtonNames;
			/// <summary>
			/// The TABLE that receives the button rows; it is owned by the outer SPAN built in
			/// RenderHTML.
			/// </summary>
			public TIWHTMLTag LTable;
			/// <summary>
			/// The current TR, null until the first button is placed.
			/// </summary>
			public TIWHTMLTag LineTag;
		}
		
		[Browsable(false)]
		public TIWDBNavConfirmations Confirmations
		{
			get
			{
				TIWDBNavConfirmations result = default(TIWDBNavConfirmations);
				result = FConfirmations;
				return result;
			}
			
			set
			{
				FConfirmations = value;
			}
		}
		
		/// <summary>
		/// Assignments go through SetCSDataSet so the navigator is told when the dataset is
		/// removed.
		/// </summary>
		[Browsable(false)]
		public TIWClientSideDatasetBase ClientSideDataSet
		{
			get
			{
				TIWClientSideDatasetBase result = default(TIWClientSideDatasetBase);
				result = FCSDataSet;
				return result;
			}
			
			set
			{
				SetCSDataSet(value);
			}
		}
		
		[Browsable(false)]
		public int ImageHeight
		{
			get
			{
				int result = default(int);
				result = FImageHeight;
				return result;
			}
			
			set
			{
				FImageHeight = value;
			}
		}
		
		[Browsable(false)]
		public int ImageWidth
		{
			get
			{
				int result = default(int);
				result = FImageWidth;
				return result;
			}
			
			set
			{
				FImageWidth = value;
			}
		}
		
		/// <summary>
		/// Assignments go through SetVisibleButtons, so the value read back can have fewer flags
		/// than the value written.
		/// </summary>
		[Browsable(false)]
		public TButtonSet VisibleButtons
		{
			get
			{
				TButtonSet result = default(TButtonSet);
				result = FVisibleButtons;
				return result;
			}
			
			set
			{
				SetVisibleButtons(value);
			}
		}
		
		/// <summary>
		/// Setting passes the argument to FDBNavImages.Assign; the existing FDBNavImages object
		/// stays in place and is never replaced by the argument reference.
		/// </summary>
		[Browsable(false)]
		public TIWDBNavImages CustomImages
		{
			get
			{
				TIWDBNavImages result = default(TIWDBNavImages);
				result = FDBNavImages;
				return result;
			}
			
			set
			{
				SetDBNavImages(value);
			}
		}
		
		[Browsable(false)]
		public TIWOrientation Orientation
		{
			get
			{
				TIWOrientation result = default(TIWOrientation);
				result = FOrientation;
				return result;
			}
			
			set
			{
				SetOrientation(value);
			}
		}
		
		public TIWCSCustomNavigator(Component AOwner) : base(AOwner)
		{
		}
		
		protected internal string FSubmitParam;
		protected internal TIWClientSideDatasetBase FCSDataSet;
		protected internal int FImageWidth;
		protected internal int FImageHeight;
		protected internal TNotifyEvent FOnApplay;
		protected internal TNotifyEvent FOnDiscard;
		protected internal TButtonSet FVisibleButtons;
		protected internal TIWOrientation FOrientation;
		
		/// <summary>
		/// Pairs with the FreeNotification call in SetCSDataSet: when the bound dataset is removed,
		/// the reference is dropped so a later render emits a null CSDataset instead of naming a
		/// removed component.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (AOperation == TOperation.opRemove) {
				if (AComponent == FCSDataSet) {
					FCSDataSet = null;
				}
			}
		}
		
		/// <summary>
		/// For each of the insert, delete, edit, post, cancel and refresh flags present in the
		/// stored set, a fixed bit (16, 32, 64, 128, 256, 512 in turn) is cleared, then the control
		/// is invalidated; InitControl's default of all ten buttons passes through this same
		/// filtering.
		/// </summary>
		protected internal void SetVisibleButtons(TButtonSet Value)
		{
			FVisibleButtons = Value;
			if ((FVisibleButtons & TButtonSet.nbInsert) != 0) {
				FVisibleButtons = (TButtonSet) ((int)FVisibleButtons & ~16);
			}
			if ((FVisibleButtons & TButtonSet.nbDelete) != 0) {
				FVisibleButtons = (TButtonSet) ((int)FVisibleButtons & ~32);
			}
			if ((FVisibleButtons & TButtonSet.nbEdit) != 0) {
				FVisibleButtons = (TButtonSet) ((int)FVisibleButtons & ~64);
			}
			if ((FVisibleButtons & TButtonSet.nbPost) != 0) {
				FVisibleButtons = (TButtonSet) ((int)FVisibleButtons & ~128);
			}
			if ((FVisibleButtons & TButtonSet.nbCancel) != 0) {
				FVisibleButtons = (TButtonSet) ((int)FVisibleButtons & ~256);
			}
			if ((FVisibleButtons & TButtonSet.nbRefresh) != 0) {
				FVisibleButtons = (TButtonSet) ((int)FVisibleButtons & ~512);
			}
			Invalidate();
		}
		
		protected internal void SetDBNavImages([In]TIWDBNavImages Value)
		{
			FDBNavImages.Assign(Value);
		}
		
		protected internal void SetOrientation([In]TIWOrientation Value)
		{
			FOrientation = Value;
			Invalidate();
		}
		
		/// <summary>
		/// Registering for free notification lets Notification clear FCSDataSet if the dataset is
		/// removed first; a null value just unbinds.
		/// </summary>
		protected internal void SetCSDataSet([In]TIWClientSideDatasetBase Value)
		{
			FCSDataSet = Value;
			if (FCSDataSet != null) {
				FCSDataSet.FreeNotification(this);
			}
		}
		
		/// <summary>
		/// The parameter is stored before DoClick so click handlers can read it through
		/// GetSubmitParam.
		/// </summary>
		protected internal override void Submit([In] string AValue)
		{
			FSubmitParam = AValue;
			DoClick();
		}
		
		protected internal override void InitControl()
		{
			base.InitControl();
			// LDesigning is true only when the owner has csDesigning without csReading; with both
			// flags set the masked value equals csDesigning|csReading and the test yields false.
			bool LDesigning = false;
			if (TComponentHelper.get_Owner(this) != null) {
				LDesigning = (TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(this)) & (TComponentState.csReading | TComponentState.csDesigning)) == TComponentState.csDesigning;
			}
			// Both helper objects are created here and released in Destroy.
			FConfirmations = new TIWDBNavConfirmations(LDesigning);
			FDBNavImages = new TIWDBNavImages((TIWDBNavigator)null);
			VisibleButtons = TButtonSet.nbFirst | TButtonSet.nbPrior | TButtonSet.nbNext | 
				TButtonSet.nbLast | TButtonSet.nbInsert | TButtonSet.nbDelete | 
				TButtonSet.nbEdit | TButtonSet.nbPost | TButtonSet.nbCancel | 
				TButtonSet.nbRefresh;
			Height = 25;
			Width = 250;
			ImageHeight = 21;
			ImageWidth = 21;
		}
		
		/// <summary>
		/// Disposed_ makes repeated calls no-ops; the images and confirmations are released before
		/// base.Destroy, and FreeAndNil leaves both fields null.
		/// </summary>
		public override void Destroy()
		{
			if (! Disposed_) {
				object obj = FDBNavImages;
				SysUtils.FreeAndNil(ref obj);
				FDBNavImages = obj as TIWDBNavImages;
				object obj2 = FConfirmations;
				SysUtils.FreeAndNil(ref obj2);
				FConfirmations = obj2 as TIWDBNavConfirmations;
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
		{
			// Names are filled in TNavigateBtn ordinal order, First at 0 through Refresh at 9, so
			// later lookups by (int)ABtn find the matching name.
			TNavRenderState LState = new TNavRenderState();
			LState.AContext = AContext;
			LState.DBNavButtonNames = new string[10];
			(LState.AContext.PageContext as TIWPageContext40).AddScriptFile(fa42545ec325a54d.e23215fe1cb1024a("", 1757198635));
			LState.DBNavButtonNames[0] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameFirst;
			LState.DBNavButtonNames[1] = IWResourceStrings.Units.IWResourceStrings.RSbtnNamePrior;
			LState.DBNavButtonNames[2] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameNext;
			LState.DBNavButtonNames[3] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameLast;
			LState.DBNavButtonNames[4] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameInsert;
			LState.DBNavButtonNames[5] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameDelete;
			LState.DBNavButtonNames[6] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameEdit;
			LState.DBNavButtonNames[7] = IWResourceStrings.Units.IWResourceStrings.RSbtnNamePost;
			LState.DBNavButtonNames[8] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameCancel;
			LState.DBNavButtonNames[9] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameRefresh;
			TIWComponent40Context LCompContext = default(TIWComponent40Context);
			var LWholeTag = new TIWHTMLTag("SPAN", null, 0);
			try{
				// A zero spacing, border and padding table keeps the images packed edge to edge.
				LState.LTable = LWholeTag.Contents.AddTag("TABLE", false);
				LState.LTable.AddIntegerParam("cellspacing", 0);
				LState.LTable.AddIntegerParam("border", 0);
				LState.LTable.AddIntegerParam("cellpadding", 0);
				LState.LineTag = null;
				// Buttons are emitted in a fixed order, with Edit placed before Insert and Delete,
				// independent of the name array order.
				if ((VisibleButtons & TButtonSet.nbFirst) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbFirst, Confirmations.First, true));
				}
				if ((VisibleButtons & TButtonSet.nbPrior) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbPrior, Confirmations.Prior, true));
				}
				if ((VisibleButtons & TButtonSet.nbNext) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbNext, Confirmations.Next, true));
				}
				if ((VisibleButtons & TButtonSet.nbLast) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbLast, Confirmations.Last, true));
				}
				if ((VisibleButtons & TButtonSet.nbEdit) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbEdit, Confirmations.Edit, true));
				}
				if ((VisibleButtons & TButtonSet.nbInsert) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbInsert, Confirmations.Insert, true));
				}
				if ((VisibleButtons & TButtonSet.nbDelete) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbDelete, Confirmations.Delete, true));
				}
				if ((VisibleButtons & TButtonSet.nbPost) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbPost, Confirmations.Post, true));
				}
				if ((VisibleButtons & TButtonSet.nbCancel) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbCancel, Confirmations.Cancel, true));
				}
				if ((VisibleButtons & TButtonSet.nbRefresh) != 0) {
					AddButtonCell(this, ref LState, CreateButtonTag(this, ref LState, HTMLName, TNavigateBtn.nbRefresh, Confirmations.Refresh, true));
				}
				// With no visible buttons the SPAN is freed and LWholeTag becomes null, so null is
				// returned, yet the init script below is still registered.
				if (LState.LTable.Contents.Count == 0) {
					object obj = LWholeTag;
					SysUtils.FreeAndNil(ref obj);
					LWholeTag = obj as TIWHTMLTag;
				}
				// Requires a TIWComponent40Context; any other context gives null here and the next
				// call throws, which the catch turns into freeing the partial tag and rethrowing.
				LCompContext = LState.AContext as TIWComponent40Context;
				// The navigator object must be created in script before any AddNavigateButton call
				// runs, which is why the button calls were queued earlier but this creation line
				// still appears in the same init procedure.
				LCompContext.AddToInitProc(HTMLName+".Navigator = new IWCNavigator();"+"\n");
				if (FCSDataSet != null) {
					LCompContext.AddToInitProc(HTMLName+".Navigator.CSDataset = "+FCSDataSet.HTMLName+".CSDataset;"+"\n");
				}
				else {
					LCompContext.AddToInitProc(HTMLName+".Navigator.CSDataset = null;"+"\n");
				}
			}
			catch {
				object obj2 = LWholeTag;
				SysUtils.FreeAndNil(ref obj2);
				LWholeTag = obj2 as TIWHTMLTag;
				throw;
			}
			return LWholeTag;
		}
		
		public string GetSubmitParam()
		{
			string result = default(string);
			result = FSubmitParam;
			return result;
		}
		
		TSubmitProc IIWSubmitControl.getSubmitProc()
		{
			return getSubmitProc();
		}
		
		/// <summary>
		/// Resolves each button's enabled and disabled image URL from the custom images, falling
		/// back to bundled PNGs. The fallback is used when Location returns empty or when the file
		/// reference has neither URL nor Filename; for example, nbFirst with no custom image gives
		/// InternalURLBase + "../Browser/IWCSStdCtrls/images/" + DBNavButtonNames[0] + ".png".
		/// </summary>
		private static void GetButtonImages([In]ref TNavRenderState AState, [In]TIWCSCustomNavigator ANavigator, TNavigateBtn ABtn, ref string AEnabledURL, ref string ADisabledURL)
		{
			TIWFileReference LFile = default(TIWFileReference);
			switch (ABtn) {
				case TNavigateBtn.nbFirst:
					LFile = ANavigator.FDBNavImages.First_Enabled;
					break;
				case TNavigateBtn.nbPrior:
					LFile = ANavigator.FDBNavImages.Prior_Enabled;
					break;
				case TNavigateBtn.nbNext:
					LFile = ANavigator.FDBNavImages.Next_Enabled;
					break;
				case TNavigateBtn.nbLast:
					LFile = ANavigator.FDBNavImages.Last_Enabled;
					break;
				case TNavigateBtn.nbInsert:
					LFile = ANavigator.FDBNavImages.Insert_Enabled;
					break;
				case TNavigateBtn.nbDelete:
					LFile = ANavigator.FDBNavImages.Delete_Enabled;
					break;
				case TNavigateBtn.nbEdit:
					LFile = ANavigator.FDBNavImages.Edit_Enabled;
					break;
				case TNavigateBtn.nbPost:
					LFile = ANavigator.FDBNavImages.Post_Enabled;
					break;
				case TNavigateBtn.nbCancel:
					LFile = ANavigator.FDBNavImages.Cancel_Enabled;
					break;
				case TNavigateBtn.nbRefresh:
					LFile = ANavigator.FDBNavImages.Refresh_Enabled;
					break;
			}
			AEnabledURL = LFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			if (string.IsNullOrEmpty(AEnabledURL) || string.IsNullOrEmpty(LFile.URL) && string.IsNullOrEmpty(LFile.Filename)) {
				AEnabledURL = AState.AContext.PageContext.WebApplication.InternalURLBase + 
					"../Browser/IWCSStdCtrls/images/"+AState.DBNavButtonNames[(int)ABtn]+".png";
			}
			switch (ABtn) {
				case TNavigateBtn.nbFirst:
					LFile = ANavigator.FDBNavImages.First_Disabled;
					break;
				case TNavigateBtn.nbPrior:
					LFile = ANavigator.FDBNavImages.Prior_Disabled;
					break;
				case TNavigateBtn.nbNext:
					LFile = ANavigator.FDBNavImages.Next_Disabled;
					break;
				case TNavigateBtn.nbLast:
					LFile = ANavigator.FDBNavImages.Last_Disabled;
					break;
				case TNavigateBtn.nbInsert:
					LFile = ANavigator.FDBNavImages.Insert_Disabled;
					break;
				case TNavigateBtn.nbDelete:
					LFile = ANavigator.FDBNavImages.Delete_Disabled;
					break;
				case TNavigateBtn.nbEdit:
					LFile = ANavigator.FDBNavImages.Edit_Disabled;
					break;
				case TNavigateBtn.nbPost:
					LFile = ANavigator.FDBNavImages.Post_Disabled;
					break;
				case TNavigateBtn.nbCancel:
					LFile = ANavigator.FDBNavImages.Cancel_Disabled;
					break;
				case TNavigateBtn.nbRefresh:
					LFile = ANavigator.FDBNavImages.Refresh_Disabled;
					break;
			}
			// The disabled image follows the same fallback rule, with "_Disabled.png" appended to
			// the button name instead of ".png".
			ADisabledURL = LFile.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			if (string.IsNullOrEmpty(ADisabledURL) || string.IsNullOrEmpty(LFile.URL) && string.IsNullOrEmpty(LFile.Filename)) {
				ADisabledURL = AState.AContext.PageContext.WebApplication.InternalURLBase + 
					"../Browser/IWCSStdCtrls/images/"+AState.DBNavButtonNames[(int)ABtn]+"_Disabled.png";
			}
		}
		
		/// <summary>
		/// Builds one button's IMG tag and queues its script: both images are cached under
		/// "&lt;HTMLName&gt;.Navigator.&lt;name&gt;_1.src" and "_2.src", and AddNavigateButton
		/// receives the name, enabled URL, that _1 cache key and the disabled URL.
		/// </summary>
		private static TIWHTMLTag CreateButtonTag([In]TIWCSCustomNavigator ANavigator, [In]ref TNavRenderState AState, 
		[In]string AName, [In]TNavigateBtn ABtn, [In]string AConfirmation, [DefaultParameterValue(true)]
		[In]bool AEnabled)
		{
			TIWComponent40Context LContext = default(TIWComponent40Context);
			TIWHTMLTag LImgTag = default(TIWHTMLTag);
			string LEnabledURL = default(string), LDisabledURL = default(string);
			GetButtonImages(ref AState, ANavigator, ABtn, ref LEnabledURL, ref LDisabledURL);
			LContext = AState.AContext as TIWComponent40Context;
			LContext.CacheImage(ANavigator.HTMLName+".Navigator."
				+AState.DBNavButtonNames[(int)ABtn]+"_1.src", LEnabledURL);
			LContext.CacheImage(ANavigator.HTMLName+".Navigator."
				+AState.DBNavButtonNames[(int)ABtn]+"_2.src", LDisabledURL);
			LContext.AddToInitProc(ANavigator.HTMLName+".Navigator.AddNavigateButton("+"'"+
				AState.DBNavButtonNames[(int)ABtn]+"', '"+
				LEnabledURL+"', '"+
				ANavigator.HTMLName+".Navigator."+
				AState.DBNavButtonNames[(int)ABtn]+"_1.src', '"+
				LDisabledURL+"');");
			LImgTag = new TIWHTMLTag("IMG", null, 0);
			try{
				// src is left empty in the markup; the image URLs reach the browser only through
				// the cached images and the AddNavigateButton call.
				LImgTag.AddStringParam("src", "");
				LImgTag.AddStringParam("name", ANavigator.HTMLName+".Navigator."+
					AState.DBNavButtonNames[(int)ABtn]
					);
				LImgTag.AddStringParam("alt", AState.DBNavButtonNames[(int)ABtn
					]);
				LImgTag.AddIntegerParam("border", 0);
				// The IMG uses FImageWidth and FImageHeight, and AddButtonCell sizes the TD from
				// the same values through the properties, so cell and image stay the same size.
				LImgTag.AddIntegerParam("width", ANavigator.FImageWidth);
				LImgTag.AddIntegerParam("height", ANavigator.FImageHeight);
				LImgTag.AddStringParam("style", "background-repeat: no-repeat;");
				// The handler name built here must match the member that the script navigator
				// exposes for this button name.
				LImgTag.AddStringParam("onclick", ANavigator.HTMLName+".Navigator."+
					AState.DBNavButtonNames[(int)ABtn]+"_Click()"
					);
			}
			catch {
				object obj = LImgTag;
				SysUtils.FreeAndNil(ref obj);
				LImgTag = obj as TIWHTMLTag;
				throw;
			}
			// Hint is swapped to the button name only while HintEvents runs, and the finally block
			// restores it even if HintEvents throws, so each button gets its own hint without
			// changing the control's Hint.
			string LOldHint=ANavigator.Hint;
			try {
				ANavigator.Hint = AState.DBNavButtonNames[(int)ABtn];
				ANavigator.HintEvents(LImgTag);
			}
			finally { ANavigator.Hint=LOldHint; }
			return LImgTag;
		}
		
		/// <summary>
		/// The first call always opens a row. After that, horizontal orientation keeps adding TD
		/// cells to the same row, while vertical orientation opens a new TR for every button; three
		/// buttons give one TR with three TDs, or three TRs with one TD each.
		/// </summary>
		private static void AddButtonCell([In]TIWCSCustomNavigator ANavigator, [In]ref TNavRenderState AState, 
		IWHTMLTag.TIWHTMLTag ATag)
		{
			if (AState.LineTag == null) {
				AState.LineTag = AState.LTable.Contents.AddTag(
					"TR", false);
			}
			else if (ANavigator.Orientation == TIWOrientation.orVertical) {
				AState.LineTag = AState.LTable.Contents.AddTag(
					"TR", false);
			}
			IWHTMLTag.TIWHTMLTag LCell = AState.LineTag.Contents.AddTag("TD", false);
			LCell.AddIntegerParam("width", ANavigator.ImageWidth);
			LCell.AddIntegerParam("height", ANavigator.ImageHeight);
			// The button tag becomes content of the cell, which in turn belongs to the table
			// inside the SPAN, so freeing the SPAN in RenderHTML also covers the buttons.
			LCell.Contents.AddTagAsObject(ATag, false);
		}
	}
}
