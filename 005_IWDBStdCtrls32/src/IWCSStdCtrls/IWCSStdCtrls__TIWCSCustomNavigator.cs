/*
 * Renders a data-navigation bar of image buttons as an HTML table inside a SPAN, and emits client
 * script that binds the bar to a client-side dataset. RenderHTML fills a per-render name table,
 * then for each visible button asks GetNavButtonHTML for an IMG tag. GetNavButtonHTML uses
 * InitNavButtons to resolve the enabled and disabled image URLs, caches both and writes them into
 * the init script. AddNavButton then places the IMG in a table cell, and Orientation decides
 * whether each button opens a new row. TIWCSNavigator exposes the same properties to the designer
 * and forwards them to the base class, so the base setters still apply.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWCSStdCtrls
{
	[TUnitName("IWCSStdCtrls")]
	public partial class TIWCSCustomNavigator : IWControl.TIWCustomControl, IWBaseInterfaces.IIWSubmitControl
	{
		/// <summary>
		/// Forces the class constructor of the IWCSStdCtrls unit class to run before this type is
		/// used.
		/// </summary>
		static TIWCSCustomNavigator()
		{
			RuntimeHelpers.RunClassConstructor((typeof(IWCSStdCtrls.Units.IWCSStdCtrls).TypeHandle));
		}
		/// <summary>
		/// Holds the value passed to the last Submit call and is read back through GetSubmitParam.
		/// </summary>
		protected internal string FSubmitParam;
		/// <summary>
		/// Dataset named in the client init script. Notification sets it to null when that
		/// component is removed.
		/// </summary>
		protected internal IWClientSideDatasetBase.TIWClientSideDatasetBase FCSDataSet;
		/// <summary>
		/// Image width and height are written both on each IMG tag and on the TD cell that holds
		/// it.
		/// </summary>
		protected internal int FImageWidth;
		protected internal int FImageHeight;
		protected internal Borland.Vcl.TNotifyEvent FOnApplay;
		protected internal Borland.Vcl.TNotifyEvent FOnDiscard;
		/// <summary>
		/// Button flags. SetVisibleButtons always reduces this to a subset of First, Prior, Next
		/// and Last.
		/// </summary>
		protected internal IWDBStdCtrls.TButtonSet FVisibleButtons;
		protected internal IWDBStdCtrls.TIWOrientation FOrientation;
		/// <summary>
		/// Relies on the FreeNotification call made in SetCSDataSet. After removal, RenderHTML
		/// emits SetDataSet(null) instead of a reference to a component that no longer exists.
		/// </summary>
		protected internal override void Notification(Component AComponent, TOperation AOperation)
		{
			base.Notification(AComponent, AOperation);
			if (((AOperation) == (Borland.Vcl.TOperation.opRemove)) && (Object.Equals(AComponent, FCSDataSet)))
			{
				FCSDataSet = null;
			}
		}
		/// <summary>
		/// Stores the flags, then clears Insert, Delete, Edit, Post, Cancel and Refresh. For
		/// example, passing all ten flags leaves only First, Prior, Next and Last. The Edit and
		/// later checks in RenderHTML therefore never fire for values set through this method.
		/// </summary>
		protected internal void SetVisibleButtons(IWDBStdCtrls.TButtonSet Value)
		{
			FVisibleButtons = Value;
			if (((FVisibleButtons) & (IWDBStdCtrls.TButtonSet.nbInsert))!=0)
			{
				FVisibleButtons = FVisibleButtons & ~IWDBStdCtrls.TButtonSet.nbInsert;
			}
			if (((FVisibleButtons) & (IWDBStdCtrls.TButtonSet.nbDelete))!=0)
			{
				FVisibleButtons = FVisibleButtons & ~IWDBStdCtrls.TButtonSet.nbDelete;
			}
			if (((FVisibleButtons) & (IWDBStdCtrls.TButtonSet.nbEdit))!=0)
			{
				FVisibleButtons = FVisibleButtons & ~IWDBStdCtrls.TButtonSet.nbEdit;
			}
			if (((FVisibleButtons) & (IWDBStdCtrls.TButtonSet.nbPost))!=0)
			{
				FVisibleButtons = FVisibleButtons & ~IWDBStdCtrls.TButtonSet.nbPost;
			}
			if (((FVisibleButtons) & (IWDBStdCtrls.TButtonSet.nbCancel))!=0)
			{
				FVisibleButtons = FVisibleButtons & ~IWDBStdCtrls.TButtonSet.nbCancel;
			}
			if (((FVisibleButtons) & (IWDBStdCtrls.TButtonSet.nbRefresh))!=0)
			{
				FVisibleButtons = FVisibleButtons & ~IWDBStdCtrls.TButtonSet.nbRefresh;
			}
			// Invalidate asks for a repaint so the new button set is shown.
			Invalidate();
		}
		/// <summary>
		/// Copies the contents with Assign instead of keeping the caller's object. FDBNavImages
		/// stays owned by this control and is freed in Destroy.
		/// </summary>
		protected internal void SetDBNavImages([In] IWDBStdCtrls.TIWDBNavImages Value)
		{
			FDBNavImages.Assign(Value);
		}
		protected internal void SetOrientation([In] IWDBStdCtrls.TIWOrientation Value)
		{
			FOrientation = Value;
			Invalidate();
		}
		/// <summary>
		/// A null value clears the link without registering anything. A non-null value is
		/// registered with FreeNotification so that its removal reaches Notification.
		/// </summary>
		protected internal void SetCSDataSet([In] IWClientSideDatasetBase.TIWClientSideDatasetBase Value)
		{
			FCSDataSet = Value;
			if (FCSDataSet != null)
			{
				FCSDataSet.FreeNotification(this);
			}
		}
		/// <summary>
		/// Stores the value before DoClick so that click handling can read it through
		/// GetSubmitParam.
		/// </summary>
		protected internal override void Submit([In] string AValue)
		{
			FSubmitParam = AValue;
			DoClick();
		}
		/// <summary>
		/// Creates the owned confirmations and images objects and sets default sizes: a 250×25
		/// control with 21×21 images.
		/// </summary>
		protected internal override void InitControl()
		{
			bool LDesigning = false;
			base.InitControl();
			if (TComponentHelper.get_Owner(this) != null)
			{
				// True only when the owner has csDesigning set and csReading clear. For example,
				// an owner that is designing and reading at the same time gives false.
				LDesigning = (((int)TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(this))) & ((int)TComponentState.csDesigning | (int)TComponentState.csReading)) == ((int)TComponentState.csDesigning);
			}
			FConfirmations = new IWDBStdCtrls.TIWDBNavConfirmations(LDesigning);
			FDBNavImages = new IWDBStdCtrls.TIWDBNavImages((IWDBStdCtrls.TIWDBNavigator) null);
			// This assignment goes through SetVisibleButtons, so the stored result is
			// First|Prior|Next|Last and not all ten flags.
			VisibleButtons = IWDBStdCtrls.TButtonSet.nbFirst | IWDBStdCtrls.TButtonSet.nbPrior | IWDBStdCtrls.TButtonSet.nbNext | IWDBStdCtrls.TButtonSet.nbLast | IWDBStdCtrls.TButtonSet.nbInsert | IWDBStdCtrls.TButtonSet.nbDelete | IWDBStdCtrls.TButtonSet.nbEdit | IWDBStdCtrls.TButtonSet.nbPost | IWDBStdCtrls.TButtonSet.nbCancel | IWDBStdCtrls.TButtonSet.nbRefresh;
			Height = 25;
			Width = 250;
			ImageHeight = 21;
			ImageWidth = 21;
		}
		/// <summary>
		/// Disposed_ turns a second call into a no-op. The owned images and confirmations are freed
		/// before base.Destroy runs.
		/// </summary>
		public override void Destroy()
		{
			if (!(Disposed_))
			{
				Object LImagesObject = FDBNavImages;
				SysUtils.FreeAndNil(ref LImagesObject);
				FDBNavImages = LImagesObject as IWDBStdCtrls.TIWDBNavImages;
				Object LConfirmationsObject = FConfirmations;
				SysUtils.FreeAndNil(ref LConfirmationsObject);
				FConfirmations = LConfirmationsObject as IWDBStdCtrls.TIWDBNavConfirmations;
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Builds SPAN &gt; TABLE &gt; TR &gt; TD &gt; IMG and registers the client script file. It
		/// returns null when no button is visible. In every case it adds init script that sets the
		/// control type and the dataset binding.
		/// </summary>
		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			TVars_RenderHTML Vars = default(TVars_RenderHTML);
			Vars.AContext = AContext;
			// Vars.DBNavButtonNames is indexed by the byte value of TNavigateBtn. The names serve
			// as image file-name parts, tag IDs, ALT text, hints and client method names.
			Vars.DBNavButtonNames = new string[10];
			((IWRenderContext.TIWPageContext40) Vars.AContext.PageContext).AddScriptFile("/js/IWCSData.js");
			Vars.DBNavButtonNames[0] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameFirst;
			Vars.DBNavButtonNames[1] = IWResourceStrings.Units.IWResourceStrings.RSbtnNamePrior;
			Vars.DBNavButtonNames[2] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameNext;
			Vars.DBNavButtonNames[3] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameLast;
			Vars.DBNavButtonNames[4] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameInsert;
			Vars.DBNavButtonNames[5] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameDelete;
			Vars.DBNavButtonNames[6] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameEdit;
			Vars.DBNavButtonNames[7] = IWResourceStrings.Units.IWResourceStrings.RSbtnNamePost;
			Vars.DBNavButtonNames[8] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameCancel;
			Vars.DBNavButtonNames[9] = IWResourceStrings.Units.IWResourceStrings.RSbtnNameRefresh;
			IWRenderContext.TIWComponent40Context LContext;
			IWHTMLTag.TIWHTMLTag LResult = new IWHTMLTag.TIWHTMLTag("SPAN", (null as IWMarkupLanguageTag.TIWMarkupLanguageElement), 0);
			try
			{
				// The table has zero cell spacing, border and padding, so the cells are exactly
				// image-sized.
				Vars.LTable = LResult.Contents.AddTag("TABLE", false);
				(Vars.LTable as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddIntegerParam("cellspacing", 0);
				(Vars.LTable as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddIntegerParam("border", 0);
				(Vars.LTable as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddIntegerParam("cellpadding", 0);
				// A null LineTag tells AddNavButton that no row exists yet.
				Vars.LineTag = null;
				// Buttons are added in a fixed order: First, Prior, Next, Last, Edit, Insert,
				// Delete, Post, Cancel, Refresh.
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbFirst))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbFirst, Confirmations.First, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbPrior))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbPrior, Confirmations.Prior, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbNext))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbNext, Confirmations.Next, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbLast))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbLast, Confirmations.Last, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbEdit))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbEdit, Confirmations.Edit, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbInsert))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbInsert, Confirmations.Insert, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbDelete))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbDelete, Confirmations.Delete, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbPost))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbPost, Confirmations.Post, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbCancel))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbCancel, Confirmations.Cancel, true));
				}
				if (((VisibleButtons) & (IWDBStdCtrls.TButtonSet.nbRefresh))!=0)
				{
					AddNavButton(this, ref Vars, GetNavButtonHTML(this, ref Vars, this.HTMLName, IWDBStdCtrls.TNavigateBtn.nbRefresh, Confirmations.Refresh, true));
				}
				// With no cells added, the SPAN is freed. LResult becomes null, but the init
				// script below is still emitted.
				if ((Vars.LTable.Contents as TList).Count == 0)
				{
					Object LEmptyObject = LResult;
					SysUtils.FreeAndNil(ref LEmptyObject);
					LResult = LEmptyObject as IWHTMLTag.TIWHTMLTag;
				}
				LContext = Vars.AContext as IWRenderContext.TIWComponent40Context;
				LContext.AddToInitProc(this.HTMLName + "IWCL.SetIWCLType(iwclDBNav);" + "\r\n");
				if (FCSDataSet != null)
				{
					// The client dataset object is referenced as "CSDS" followed by the dataset's
					// HTMLName.
					LContext.AddToInitProc(this.HTMLName + "IWCL.SetDataSet(CSDS" + FCSDataSet.HTMLName + ");" + "\r\n");
				}
				else
				{
					LContext.AddToInitProc(this.HTMLName + "IWCL.SetDataSet(null);" + "\r\n");
				}
			}
			catch (Exception)
			{
				// Frees the partly built tag and rethrows, so a failed render does not leave an
				// orphaned tag.
				Object LFailedObject = LResult;
				SysUtils.FreeAndNil(ref LFailedObject);
				throw;
			}
			return LResult;
		}
		/// <summary>
		/// Returns null before any Submit has run.
		/// </summary>
		public string GetSubmitParam()
		{
			return (string) FSubmitParam;
		}
		/// <summary>
		/// The setter stores the reference as given. CustomImages, by contrast, copies its value.
		/// </summary>
		[Browsable(false)]
		public IWDBStdCtrls.TIWDBNavConfirmations Confirmations
		{
			get
			{
				return FConfirmations;
			}
			set
			{
				FConfirmations = value;
			}
		}
		/// <summary>
		/// Setting this goes through SetCSDataSet, which registers for the free notification.
		/// </summary>
		[Browsable(false)]
		public IWClientSideDatasetBase.TIWClientSideDatasetBase ClientSideDataSet
		{
			get
			{
				return FCSDataSet;
			}
			[param: In]
			set
			{
				SetCSDataSet(value);
			}
		}
		/// <summary>
		/// Setting the image size does not invalidate the control. The new value is used at the
		/// next render, on both the IMG and its TD.
		/// </summary>
		[Browsable(false)]
		public int ImageHeight
		{
			get
			{
				return FImageHeight;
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
				return FImageWidth;
			}
			set
			{
				FImageWidth = value;
			}
		}
		[Browsable(false)]
		public IWDBStdCtrls.TButtonSet VisibleButtons
		{
			get
			{
				return FVisibleButtons;
			}
			set
			{
				SetVisibleButtons(value);
			}
		}
		[Browsable(false)]
		public IWDBStdCtrls.TIWDBNavImages CustomImages
		{
			get
			{
				return FDBNavImages;
			}
			[param: In]
			set
			{
				SetDBNavImages(value);
			}
		}
		[Browsable(false)]
		public IWDBStdCtrls.TIWOrientation Orientation
		{
			get
			{
				return FOrientation;
			}
			[param: In]
			set
			{
				SetOrientation(value);
			}
		}
		public TIWCSCustomNavigator(Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// The explicit IIWSubmitControl implementation below routes interface callers to this
		/// method, which defers to the base control.
		/// </summary>
		protected internal new IWBaseInterfaces.TSubmitProc getSubmitProc()
		{
			return base.getSubmitProc();
		}
		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
		{
			return this.getSubmitProc();
		}
		/// <summary>
		/// Resolves the enabled URL and then the disabled URL for one button. Each comes from the
		/// custom image's Location under the server FilesURL. The built-in path InternalURLBase +
		/// "/gfx/DBNav_" + name + ".gif" (or "Disabled.gif") is used when Location is empty, or
		/// when the custom image has neither a URL nor a Filename. For example, Next with no custom
		/// image set gives ".../gfx/DBNav_" + the Next name + ".gif".
		/// </summary>
		static void InitNavButtons([In] ref TVars_RenderHTML Vars, [In] TIWCSCustomNavigator Self, IWDBStdCtrls.TNavigateBtn AButton, ref string VEnabled, ref string VDisabled)
		{
			IWFileReference.TIWFileReference LImage = null;
			switch (AButton)
			{
				case IWDBStdCtrls.TNavigateBtn.nbFirst:
					LImage = Self.FDBNavImages.First_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbPrior:
					LImage = Self.FDBNavImages.Prior_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbNext:
					LImage = Self.FDBNavImages.Next_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbLast:
					LImage = Self.FDBNavImages.Last_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbInsert:
					LImage = Self.FDBNavImages.Insert_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbDelete:
					LImage = Self.FDBNavImages.Delete_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbEdit:
					LImage = Self.FDBNavImages.Edit_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbPost:
					LImage = Self.FDBNavImages.Post_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbCancel:
					LImage = Self.FDBNavImages.Cancel_Enabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbRefresh:
					LImage = Self.FDBNavImages.Refresh_Enabled;
					break;
			}
			VEnabled = LImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			// This check is done separately for the enabled and the disabled image. A custom
			// enabled image can therefore sit next to a built-in disabled image.
			if (string.IsNullOrEmpty(VEnabled) || (string.IsNullOrEmpty(LImage.URL) && string.IsNullOrEmpty(LImage.Filename)))
			{
				VEnabled = (((Vars.AContext.PageContext as IWBaseRenderContext.TIWBasePageContext).WebApplication.InternalURLBase) + "/gfx/DBNav_") + Vars.DBNavButtonNames[(byte) AButton] + ".gif";
			}
			switch (AButton)
			{
				case IWDBStdCtrls.TNavigateBtn.nbFirst:
					LImage = Self.FDBNavImages.First_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbPrior:
					LImage = Self.FDBNavImages.Prior_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbNext:
					LImage = Self.FDBNavImages.Next_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbLast:
					LImage = Self.FDBNavImages.Last_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbInsert:
					LImage = Self.FDBNavImages.Insert_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbDelete:
					LImage = Self.FDBNavImages.Delete_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbEdit:
					LImage = Self.FDBNavImages.Edit_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbPost:
					LImage = Self.FDBNavImages.Post_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbCancel:
					LImage = Self.FDBNavImages.Cancel_Disabled;
					break;
				case IWDBStdCtrls.TNavigateBtn.nbRefresh:
					LImage = Self.FDBNavImages.Refresh_Disabled;
					break;
			}
			VDisabled = LImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);
			if (string.IsNullOrEmpty(VDisabled) || (string.IsNullOrEmpty(LImage.URL) && string.IsNullOrEmpty(LImage.Filename)))
			{
				VDisabled = (((Vars.AContext.PageContext as IWBaseRenderContext.TIWBasePageContext).WebApplication.InternalURLBase) + "/gfx/DBNav_") + Vars.DBNavButtonNames[(byte) AButton] + "Disabled.gif";
			}
		}
		/// <summary>
		/// Caches both images under HTMLName_Name_Enabled and HTMLName_Name_Disabled, and writes
		/// both URLs into init-script properties of the client object. It then builds an IMG whose
		/// SRC is empty, so the URLs reach the page only through that script. The IMG's ID is
		/// HTMLName + "IWCL_" + name, and its OnClick calls the same-named method on the client
		/// object's DataSet.
		/// </summary>
		static IWHTMLTag.TIWHTMLTag GetNavButtonHTML([In] TIWCSCustomNavigator Self, [In] ref TVars_RenderHTML Vars, [In] string AName, [In] IWDBStdCtrls.TNavigateBtn AButton, [In] string AConfirmation, [In,DefaultParameterValue(true)] bool ADoValidation)
		{
			IWRenderContext.TIWComponent40Context LContext;
			IWHTMLTag.TIWHTMLTag LTag;
			string LName;
			string VEnabled = null, VDisabled = null;
			string TempHint;
			InitNavButtons(ref Vars, Self, AButton, ref VEnabled, ref VDisabled);
			LName = Vars.DBNavButtonNames[(byte) AButton];
			LContext = Vars.AContext as IWRenderContext.TIWComponent40Context;
			LContext.CacheImage(Self.HTMLName + "_" + LName + "_Enabled", VEnabled);
			LContext.CacheImage(Self.HTMLName + "_" + LName + "_Disabled", VDisabled);
			LContext.AddToInitProc(Self.HTMLName + "IWCL." + LName + "_Enabled = \"" + VEnabled + "\";" + "\r\n" + Self.HTMLName + "IWCL." + LName + "_Disabled = \"" + VDisabled + "\";" + "\r\n");
			LTag = new IWHTMLTag.TIWHTMLTag("IMG", (null as IWMarkupLanguageTag.TIWMarkupLanguageElement), 0);
			IWHTMLTag.TIWHTMLTag Result;
			try
			{
				(LTag as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddStringParam("SRC","");
				(LTag as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddStringParam("ID", ((Self.HTMLName) + "IWCL_") + LName);
				(LTag as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddStringParam("ALT", LName);
				(LTag as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddIntegerParam("BORDER", 0);
				(LTag as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddIntegerParam("width", Self.FImageWidth);
				(LTag as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddIntegerParam("height", Self.FImageHeight);
				(LTag as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddStringParam("STYLE", "cursor:hand;");
				(LTag as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddStringParam("OnClick", (((((Self.HTMLName) + "IWCL.DataSet.")) + LName) + "();"));
			}
			catch (Exception)
			{
				// Frees the IMG tag if setting an attribute fails, then rethrows.
				Object LTagObject = LTag;
				SysUtils.FreeAndNil(ref LTagObject);
				LTag = LTagObject as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			// Hint is swapped to the button name so that HintEvents attaches a per-button hint to
			// this IMG. The finally block restores the control's own hint even when HintEvents
			// throws.
			TempHint = Self.Hint;
			try
			{
				Self.Hint = (string) LName;
				Self.HintEvents(LTag);
			}
			finally
			{
				Self.Hint = (string) TempHint;
			}
			Result = LTag;
			return Result;
		}
		/// <summary>
		/// The first button always opens a row. After that, vertical orientation opens a new row
		/// for each button, while any other orientation keeps adding cells to the same row. For
		/// example, four buttons give one TR with four TDs when horizontal, and four TRs when
		/// vertical.
		/// </summary>
		static void AddNavButton([In] TIWCSCustomNavigator Self, [In] ref TVars_RenderHTML Vars, IWHTMLTag.TIWHTMLTag ATag)
		{
			IWHTMLTag.TIWHTMLTag LCell;
			if (Vars.LineTag == null)
			{
				Vars.LineTag = (IWHTMLTag.TIWHTMLTag) Vars.LTable.Contents.AddTag("TR", false);
			}
			else
			{
				if ((Self.Orientation) == (IWDBStdCtrls.TIWOrientation.orVertical))
				{
					Vars.LineTag = (IWHTMLTag.TIWHTMLTag) Vars.LTable.Contents.AddTag("TR", false);
				}
			}
			// The cell is sized with the property values, which match the image size written on
			// the IMG.
			LCell = Vars.LineTag.Contents.AddTag("TD", false);
			(LCell as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddIntegerParam("width", Self.ImageWidth);
			(LCell as IWMarkupLanguageTag.TIWMarkupLanguageTag).AddIntegerParam("height", Self.ImageHeight);
			LCell.Contents.AddTagAsObject(ATag, false);
		}
		/// <summary>
		/// Explicit interface entry point that forwards to the protected Submit override.
		/// </summary>
		void IWBaseInterfaces.IIWSubmitControl.Submit([In] string AValue) { this.Submit(AValue); }
	}
	[Borland.Delphi.TUnitNameAttribute("IWCSStdCtrls")]
	public partial class TIWCSNavigator : IWCSStdCtrls.TIWCSCustomNavigator
	{
		/// <summary>
		/// Runs the IWCSStdCtrls unit class constructor before this type is used.
		/// </summary>
		static TIWCSNavigator()
		{
			RuntimeHelpers.RunClassConstructor((typeof(IWCSStdCtrls.Units.IWCSStdCtrls).TypeHandle));
		}
		/// <summary>
		/// These new members make the base properties visible to the designer. Each one reads and
		/// writes through the base property, so base setter rules still apply, such as the
		/// VisibleButtons reduction.
		/// </summary>
		[Browsable(true)]
		public new IWDBStdCtrls.TIWDBNavConfirmations Confirmations
		{
			get
			{
				return (IWDBStdCtrls.TIWDBNavConfirmations) base.Confirmations;
			}
			set
			{
				base.Confirmations = (IWDBStdCtrls.TIWDBNavConfirmations) value;
			}
		}
		[Browsable(true)]
		public new IWClientSideDatasetBase.TIWClientSideDatasetBase ClientSideDataSet
		{
			get
			{
				return (IWClientSideDatasetBase.TIWClientSideDatasetBase) base.ClientSideDataSet;
			}
			[param: In]
			set
			{
				base.ClientSideDataSet = (IWClientSideDatasetBase.TIWClientSideDatasetBase) value;
			}
		}
		/// <summary>
		/// Republishes the base control's FriendlyName with no change in behavior.
		/// </summary>
		[Browsable(true)]
		public new string FriendlyName
		{
			get
			{
				return (string) base.FriendlyName;
			}
			set
			{
				base.FriendlyName = (string) value;
			}
		}
		[Browsable(true)]
		public new int ImageHeight
		{
			get
			{
				return (int) base.ImageHeight;
			}
			set
			{
				base.ImageHeight = (int) value;
			}
		}
		[Browsable(true)]
		public new int ImageWidth
		{
			get
			{
				return (int) base.ImageWidth;
			}
			set
			{
				base.ImageWidth = (int) value;
			}
		}
		/// <summary>
		/// Even here, any value assigned is reduced by SetVisibleButtons to the four navigation
		/// flags.
		/// </summary>
		[Browsable(true)]
		public new IWDBStdCtrls.TButtonSet VisibleButtons
		{
			get
			{
				return (IWDBStdCtrls.TButtonSet) base.VisibleButtons;
			}
			set
			{
				base.VisibleButtons = (IWDBStdCtrls.TButtonSet) value;
			}
		}
		[Browsable(true)]
		public new IWDBStdCtrls.TIWDBNavImages CustomImages
		{
			get
			{
				return (IWDBStdCtrls.TIWDBNavImages) base.CustomImages;
			}
			[param: In]
			set
			{
				base.CustomImages = (IWDBStdCtrls.TIWDBNavImages) value;
			}
		}
		[Browsable(true)]
		public new IWDBStdCtrls.TIWOrientation Orientation
		{
			get
			{
				return (IWDBStdCtrls.TIWOrientation) base.Orientation;
			}
			[param: In]
			set
			{
				base.Orientation = (IWDBStdCtrls.TIWOrientation) value;
			}
		}
		public TIWCSNavigator(Component AOwner) : base(AOwner)
		{
		}
	}
}
