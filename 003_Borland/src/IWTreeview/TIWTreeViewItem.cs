namespace IWTreeview {

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using IWFont;
using IWHTMLTag;
using IWMarkupLanguageTag;

	/// <summary>
	/// <para>
	/// Represents a TIWTreeViewItem.</para>
	/// </summary>
	[TUnitNameAttribute("IWTreeview")]
	public partial class TIWTreeViewItem : TCollectionItem
	{
		#region Declarations
		protected internal string FURL;
		protected internal TIWTreeViewItem FParentItem;
		protected internal string FCaption;
		protected internal bool FExpanded;
		protected internal TList FSubItems;
		protected internal string FName;
		protected internal TNotifyEvent FOnClick;
		protected internal TIWTreeView FTreeView;
		protected internal int FVersion;
		protected internal string FHint;
		protected internal int FTag;
		/// <summary>
		/// <para>
		/// Represents the internal <see cref="IWTreeview.TIWTreeViewItem.UserData"/> property.</para>
		/// </summary>
		protected internal object FUserData;
		protected internal string FCss;
		protected internal TIWTreeViewImages FItemImages;
		protected internal TIWFont FIWFont;
		protected internal bool Disposed_;
		#endregion

		#region Setters & Getters
		public event TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				(this).set_OnClick(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				(this).set_OnClick(null);
			}
		}
		/// <summary>
		///  <para>
		/// Setter for Expanded. Do not use.</para>
		///  </summary>
		internal void SetExpanded([In] bool Value)
		{
			FExpanded = Value;
			TreeView.Invalidate();
		}

		/// <summary>
		///  <para>
		/// Setter for Hint. Do not use.</para>
		///  </summary>
		internal void SetHint([In] string Value)
		{
			FHint = Value;
			TreeView.Invalidate();
		}

		/// <summary>
		///  <para>
		/// Setter for OnClick. Do not use.</para>
		///  </summary>
		internal void SetOnClick([In] TNotifyEvent Value)
		{
			FOnClick = Value;
			TreeView.Invalidate();
		}


		//
		// Setter & Getters
		//
		[Browsable(true)]
		public string Css
		{
			get
			{
				return FCss;
			}
			set
			{
				FCss = value;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// <para>
		///  Use this method to add additional properties 
		/// to <e> TFiler </e> that are to be read and written with this instance.</para>
		///  <para>
		///  You must override this method to add multiple components and properties to
		/// an instance of <see cref="IWTreeview.TIWTreeViewItem"/>.</para>
		///  </summary>
		/// <param name="AFiler">
		/// <para>
		///  Defines <see cref="IWTreeview.TIWTreeViewItem.DefineProperties(TFiler)">DefineProperties(TFiler)</see> property to 
		/// obtain the reader and writer implementations that translate
		/// data into object state and object state into data, respectively.</para>
		///  </param>
		protected internal override void DefineProperties(TFiler AFiler)
		{
			base.DefineProperties(AFiler);
			switch (FVersion)
			{

			// Version 0
			case 0:
				AFiler.DefineProperty("SubItems", new TReaderProc(this.ReadData), new TWriterProc(this.WriteData), true);
				break;

			// Version 1
			case 1:
				AFiler.DefineProperty("ParentItem", new TReaderProc(this.ReadData), new TWriterProc(this.WriteData), true);
				break;
			}

		}


		/// <summary>
		/// <para>
		/// The 
		/// returns a string value specifying the current value of DisplayName 
		/// property associated to a specific <see cref="IWTreeview.TIWTreeViewItem"/>.</para>
		/// </summary>
		/// <returns>
		/// <para>
		/// The name of the item.</para>
		///  </returns>
		protected internal override string GetDisplayName()
		{
			string result = default;
			result = FName;
			Version = 1;
			return result;
		}

		/// <summary>
		/// <para>
		/// Reads the streamed item data.</para>
		/// </summary>
		protected internal void ReadData(TReader AReader)
		{
			int index = 0;
			int cnt = 0;
			int subCnt = 0;
			int i = 0;
			TIWTreeViewItem item = default;
			switch (FVersion)
			{

			// Handles version 0
			case 0:
				AReader.CheckValue(TValueType.vaCollection);
				TIWTreeViewItems FSubItems1 = new TIWTreeViewItems((GetOwner() as TIWTreeViewItems).GetOwner());
				try
				{
					 AReader.ReadCollection(FSubItems1);
					cnt = FSubItems1.Count - 1;
					i = 0;
					if (cnt >= i)
					{
						do
						{

							item = ((TIWTreeViewItems)GetOwner()).Add(null);
							item.Assign(FSubItems1[i]);
							index = 0;
							subCnt = FSubItems1[i].SubItems.Count - 1;
							if (subCnt >= index)
							{
								do
								{
									object tmpObject = FSubItems1[i].SubItems.get_Items(0);
									(tmpObject as TIWTreeViewItem).ParentItem = item;
									index++;
								}
								while (index != subCnt + 1);
							}
							if ( item.ParentItem == null )
								item.ParentItem = this;

							i++;
						}
						while (i != cnt + 1);
					}
				}
				finally
				{
					((TCollection)FSubItems1).Free();
				}
				FVersion = 1;
				break;

			// Handles version 1
			case 1:
				index = AReader.ReadInteger();
				if ( index == -1 )
					ParentItem = null;
				else
					ParentItem = TreeView.Items[index];
				break;
			}

		}

		/// <summary>
		///  <para>
		/// Setter for DisplayName. Do not use.</para>
		///  </summary>
		protected internal override void SetDisplayName([In] string AValue)
		{
			FName = AValue;
			base.SetDisplayName(AValue);
		}

		/// <summary>
		///  <para>
		/// Setter for Caption. Do not use.</para>
		///  </summary>
		protected internal void SetCaption([In] string Value)
		{
			IDesignerNotify D = default;
			TIWTreeViewItems WOwner = default;

			FCaption = Value;

			D = Borland.Vcl.Units.Classes.FindRootDesigner(this);
			if (D != null)
			{
				D.Modified();
			}


			WOwner = GetOwner() as TIWTreeViewItems;
			if ((WOwner != null) && (WOwner is TIWTreeViewItems) && (WOwner as TIWTreeViewItems).FDesigner != null)
			{
				(WOwner as TIWTreeViewItems).FDesigner.RefreshItems();
			}

		}

		/// <summary>
		/// <para>
		/// Writes the index of the parent item.</para>
		///  </summary>
		protected internal void WriteData(TWriter AWriter)
		{
            int index = 0;
            TValueType vtype;

			if (FParentItem == null )
				index = -1;
			else
				index = FParentItem.Index;

            vtype = TValueType.vaInt32;
            AWriter.Write((byte)((int)vtype), 1);
            AWriter.Write(index, 4);

		}

		/// <summary>
		///  <para>
		/// Setter for URL. Do not use.</para>
		///  </summary>
		protected internal void SetURL([In] string Value)
		{
			FURL = Value;
		}

		/// <summary>
		///  <para>
		/// Setter for Item Images. Do not use.</para>
		///  </summary>
		protected internal void SetItemImages([In] TIWTreeViewImages Value)
		{
			FItemImages.Assign(Value);
		}

		/// <summary>
		///  <para>
		/// Sets the Font for the item.</para>
		///  </summary>
		protected internal void SetIWFont([In] TIWFont Value)
		{
			FIWFont.Assign(Value);
		}


		/// <summary>
		///  <para>
		/// Setter for TIWTreeViewItem. Do not use.</para>
		///  </summary>
		protected internal void SetParentItem([In] TIWTreeViewItem Value)
		{
			if ( FParentItem != null )
				FParentItem.SubItems.Delete(FParentItem.SubItems.IndexOf(this));

			FParentItem = Value;

			if ( FParentItem != null )
				FParentItem.SubItems.Add(this);

			Version = 1;
		}


		/// <summary>
		///  <para>
		/// Setter for FName. Do not use.</para>
		///  </summary>
		protected internal void SetName([In] string Value)
		{
			FName = Borland.Vcl.Units.SysUtils.StringReplace( Value, " ", "_", TReplaceFlags.rfReplaceAll );
		}


		/// <summary>
		///  <para>
		/// This function Outputs the renderred item including all children. It calls itself to do
		/// full render. Do not use.</para>
		///  </summary>
		protected internal TIWHTMLTag RenderItem(int AIdent, bool AVisible, bool AAllClickable)
		{
			TIWHTMLTag result = default;

			int i = 0;
			int cnt = 0;
			int HorizontalSpace = 0;
			int VerticalSpace = 0;
			int INode_Width_px = 0;
			int INode_Height_px = 0;
			string stMarginBottom = default;
			string stMarginPx = default;
			TIWHTMLTag Container = default/*NIL*/;
			TIWHTMLTag OpenImgContainer = default/*NIL*/;
			TIWHTMLTag OpenImg = default/*NIL*/;
			TIWHTMLTag ClosedImgContainer = default/*NIL*/;
			TIWHTMLTag ClosedImg = default/*NIL*/;
			TIWHTMLTag OpenFolderImage = default/*NIL*/;
			TIWHTMLTag SpaceImage = default/*NIL*/;
			TIWHTMLTag Content = default/*NIL*/;

			INode_Width_px = TreeView.TreeViewImagesWidth;
			INode_Height_px = TreeView.TreeViewImagesHeigth;

			if (TreeView.ItemSpace.HorizontalSpace > 0)
			{
				cnt = INode_Width_px - 11;
				HorizontalSpace = cnt / 2;
				VerticalSpace = HorizontalSpace;

				if ( (INode_Width_px % 2) == 0 )
					HorizontalSpace = HorizontalSpace + 1;
			}
			else
			{
				VerticalSpace = 0;
				HorizontalSpace = 0;
			}

			if (TreeView.ItemSpace.HorizontalSpace > 0)
			{
				cnt = INode_Height_px - 9;
				i = cnt / 2;
				cnt = i + TreeView.ItemSpace.VerticalSpace;

				if ( (INode_Height_px % 2) == 0 )
					cnt = cnt + 1;
			}
			else
			{
				i = 0;
				cnt = 0;
			}

			stMarginPx = "margin-bottom: %dpx;";
			stMarginBottom = Borland.Vcl.Units.SysUtils.Format(stMarginPx, new object[] {TreeView.ItemSpace.VerticalSpace});

			result = new TIWHTMLTag("SPAN", null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
			result.IsPreformated = true;
			result.AddStringParam("id", Name);

			result.AddStringParam("class", Css + "Container");
			if (!AVisible)
			{
				result.AddStringParam("style", "visibility:hidden; display:none;");
			}
			//align first thing

			if (AIdent > 0 && TreeView.AutoIndent)
			{
				Container = result.Contents.AddTag("img", false);
				Container.IsPreformated = true;
				Container.AddIntegerParam("border", 0);
				Container.AddStringParam("src", TreeView.FContext.WebApplication.InternalURLBase + "/gfx/Tp.gif");
				Container.AddIntegerParam("width", INode_Width_px * AIdent);
				Container.AddIntegerParam("height", INode_Height_px);
				Container.AddStringParam("style", "vertical-align:middle");
			}

			if ( FSubItems.Count > 0 )
			{
				ClosedImgContainer = result.Contents.AddTag("a", false);
				ClosedImgContainer.IsPreformated = true;
				ClosedImgContainer.AddStringParam("href", "javascript:" + TreeView.HTMLName + "IWCL.OpenTreeItem('" + Name + "');");
				ClosedImgContainer.AddStringParam("id", "plusImg_" + Name);
				if (Expanded)
				{
					ClosedImgContainer.AddStringParam("style", "visibility:hidden; display:none;");
				}

				ClosedImg = ClosedImgContainer.Contents.AddTag("img", false);
				ClosedImg.AddIntegerParam("border", 0);
				ClosedImg.AddStringParam("src", PlusImageLocation);
				ClosedImg.AddIntegerParam("width", 11);
				ClosedImg.AddIntegerParam("height", 9);
				ClosedImg.AddStringParam("style", Borland.Vcl.Units.SysUtils.Format("vertical-align:middle;  margin-top:%dpx; margin-bottom:%dpx; margin-left:%dpx; margin-right:%dpx", new object[] {i, cnt, VerticalSpace, HorizontalSpace}));

				if (TreeView.UseItemImages)
				{
					OpenFolderImage = ClosedImgContainer.Contents.AddTag("img", false);
					OpenFolderImage.AddIntegerParam("border", 0);
					OpenFolderImage.AddStringParam("src", ClosedFolderImageLocation);
					OpenFolderImage.AddIntegerParam("width", INode_Width_px);
					OpenFolderImage.AddIntegerParam("height", INode_Height_px);
					OpenFolderImage.AddStringParam("style", "vertical-align: middle;" + stMarginBottom);
				}

				OpenImgContainer = result.Contents.AddTag("a", false);
				OpenImgContainer.IsPreformated = true;
				OpenImgContainer.AddStringParam("href", "javascript:" + TreeView.HTMLName + "IWCL.CloseTreeItem('" + Name + "');");
				OpenImgContainer.AddStringParam("id", "minusImg_" + Name);
				if (!Expanded)
				{
					OpenImgContainer.AddStringParam("style", "visibility:hidden; display:none;");
				}

				OpenImg = OpenImgContainer.Contents.AddTag("img", false);
				OpenImg.AddIntegerParam("border", 0);
				OpenImg.AddStringParam("src", MinusImageLocation);
				OpenImg.AddIntegerParam("width", 11);
				OpenImg.AddIntegerParam("height", 9);
				OpenImg.AddStringParam("style", Borland.Vcl.Units.SysUtils.Format("vertical-align:middle;  margin-top:%dpx; margin-bottom:%dpx; margin-left:%dpx; margin-right:%dpx", new object[] {i, cnt, VerticalSpace, HorizontalSpace}));


				if (TreeView.UseItemImages)
				{
					OpenFolderImage = OpenImgContainer.Contents.AddTag("img", false);
					OpenFolderImage.AddIntegerParam("border", 0);
					OpenFolderImage.AddStringParam("src", OpenFolderImageLocation);
					OpenFolderImage.AddIntegerParam("width", INode_Width_px);
					OpenFolderImage.AddIntegerParam("height", INode_Height_px);
					OpenFolderImage.AddStringParam("style", "vertical-align: middle;" + stMarginBottom);
				}
			}
			else if (TreeView.UseItemImages)
			{
				SpaceImage = result.Contents.AddTag("img", false);
				SpaceImage.AddIntegerParam("border", 0);
				SpaceImage.AddStringParam("src", TreeView.FContext.WebApplication.InternalURLBase + "/gfx/Tp.gif");
				SpaceImage.AddIntegerParam("width", INode_Width_px);
				SpaceImage.AddIntegerParam("height", INode_Height_px);
				SpaceImage.AddStringParam("style", "vertical-align: middle;" + stMarginBottom);

				OpenFolderImage = result.Contents.AddTag("img", false);
				OpenFolderImage.AddIntegerParam("border", 0);
				OpenFolderImage.AddStringParam("src", DocumentImageLocation);
				OpenFolderImage.AddIntegerParam("width", INode_Width_px);
				OpenFolderImage.AddIntegerParam("height", INode_Height_px);
				OpenFolderImage.AddStringParam("style", "vertical-align: middle;" + stMarginBottom);
			}

			//now the main space
			SpaceImage = result.Contents.AddTag("img", false);
			SpaceImage.IsPreformated = true;
			SpaceImage.AddIntegerParam("border", 0);
			SpaceImage.AddStringParam("src", TreeView.FContext.WebApplication.InternalURLBase + "/gfx/Tp.gif");
			SpaceImage.AddIntegerParam("width", TreeView.ItemSpace.HorizontalSpace);
			SpaceImage.AddIntegerParam("height", INode_Height_px);
			SpaceImage.AddStringParam("style", "vertical-align:middle");

			if ( AAllClickable || get_OnClick() != null || !string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FURL)))
			{
				Content = result.Contents.AddTag("a", false);
			}
			else
			{
				Content = result.Contents.AddTag("span", false);
			}

			if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FURL)) && (get_OnClick() != null | AAllClickable))
			{
				Content.AddStringParam("href", "javascript:SubmitClick('" + TreeView.HTMLName + "', '" + Name + "');");
				Content.AddStringParam("onclick", "SubmitClick('" + TreeView.HTMLName + "', '" + Name + "'); return false;");
			}
			else
			{
				Content.AddStringParam("href", FURL);
			}

			Content.IsPreformated = true;

			if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FHint)))
			{
				Content.AddStringParam("Title", Borland.Vcl.Units.SysUtils.StringReplace(FHint, "'", "&#39", TReplaceFlags.rfReplaceAll));
			}

			if (!string.IsNullOrEmpty(Css))
			{
				Content.AddStringParam("class", Css);
			}
			else if (Font.Enabled)
			{
				Content.AddStringParam("style", Font.FontToStringStyle( TreeView.FContext.WebApplication.Browser, null));
			}

			Content.Contents.AddText(Caption, false);

			result.Contents.AddText("<br>", false);

			i = 0;
			cnt = SubItems.Count - 1;
			if (cnt >= i)
			{
				cnt = cnt + 1;
				do
				{
					result.Contents.AddTagAsObject((SubItems.get_Items(i) as TIWTreeViewItem).RenderItem(AIdent + 1, Expanded & AVisible, AAllClickable), false);
					i = i + 1;
				}
				while (i != cnt);
			}
			return result;

		}

		/// <summary>
		///  <para>
		/// Getter for PlusImageLocation. Do not use.</para>
		///  </summary>
		protected internal string GetPlusImageLocation()
		{
			string result = default;
			
			if (TreeView != null )
			{
				result = ItemImages.PlusImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);

				if (string.IsNullOrEmpty(result))
					result = TreeView.PlusImageLocation;
			}
			else
			{
				result = "";
			}

			return result;
		}

		/// <summary>
		///  <para>
		/// Getter for MinusImageLocation. Do not use.</para>
		///  </summary>
		protected internal string GetMinusImageLocation()
		{
			string result = default;
			
			if (TreeView != null )
			{
				result = ItemImages.MinusImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);

				if (string.IsNullOrEmpty(result))
					result =  TreeView.MinusImageLocation;
			}
			else
			{
				result = "";
			}

			return result;
		}

		/// <summary>
		///  <para>
		/// Getter for ClosedFolderImageLocation. Do not use.</para>
		///  </summary>
		protected internal string GetClosedFolderImageLocation()
		{
			string result = default;

			if (TreeView != null )
			{
				result = ItemImages.ClosedFolderImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);

				if (string.IsNullOrEmpty(result))
					result =  TreeView.ClosedFolderImageLocation;
			}
			else
			{
				result = "";
			}

			return result;
		}

		/// <summary>
		///  <para>
		/// Getter for DocumentImageLocation. Do not use.</para>
		///  </summary>
		protected internal string GetDocumentImageLocation()
		{
			string result = default;
			
			if (TreeView != null )
			{
				result = ItemImages.DocumentImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);

				if (string.IsNullOrEmpty(result))
					result =  TreeView.DocumentImageLocation;
			}
			else
			{
				result = "";
			}

			return result;
		}

		/// <summary>
		///  <para>
		/// Getter for OpenFolderImageLocation. Do not use.</para>
		///  </summary>
		protected internal string GetOpenFolderImageLocation()
		{
			string result = default;
			
			if (TreeView != null )
			{
				result = ItemImages.OpenFolderImage.Location( IWGlobal.Units.IWGlobal.GServerController.FilesURL );

				if (string.IsNullOrEmpty(result))
					result =  TreeView.OpenFolderImageLocation;
			}
			else
			{
				result = "";
			}

			return result;
		}


		/// <summary>
		/// <para>
		/// Sets the version of TIWTreeViewItem. Internal use only.</para>
		///  </summary>
		protected internal void SetItemVersion([In] int Value)
		{
			if (FVersion == 0)
			{
				FVersion = Value;
			}
		}


		/// <summary>
		///  <para>
		/// Copies the source object to destination object ADest. This is training wheels. Do not expect
		/// this to work with everthing on earth.</para>
		///  </summary>
		protected internal override void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWTreeViewItem)
			{
				TIWTreeViewItem MyItem = ADest as TIWTreeViewItem;
				MyItem.Caption = Caption;
				MyItem.Expanded = Expanded;
				MyItem.ParentItem = ParentItem;
				MyItem.Name = Name;
				MyItem.URL = URL;
				MyItem.set_OnClick(get_OnClick());
				MyItem.ItemImages.Assign(ItemImages);
			}
			else
				base.AssignTo(ADest);


		}

		/// <summary>
		/// <para>
		/// Represents the PlusImageLocation property.</para>
		///  </summary>
		protected internal string PlusImageLocation
		{
			get
			{
				return GetPlusImageLocation();
			}
		}

		/// <summary>
		/// <para>
		/// Represents the MinusImageLocation property.</para>
		///  </summary>
		protected internal string MinusImageLocation
		{
			get
			{
				return GetMinusImageLocation();
			}
		}

		/// <summary>
		/// <para>
		/// Represents the OpenFolderImageLocation property.</para>
		///  </summary>
		protected internal string OpenFolderImageLocation
		{
			get
			{
				return GetOpenFolderImageLocation();
			}
		}

		/// <summary>
		/// <para>
		/// Represents the ClosedFolderImageLocation property.</para>
		///  </summary>
		protected internal string ClosedFolderImageLocation
		{
			get
			{
				return GetClosedFolderImageLocation();
			}
		}

		/// <summary>
		/// <para>
		/// Represents the DocumentImageLocation property.</para>
		///  </summary>
		protected internal string DocumentImageLocation
		{
			get
			{
				return GetDocumentImageLocation();
			}
		}

		#endregion

		#region Public

		/// <summary>
		/// <para>
		/// Represents the <see cref="IWTreeview.TIWTreeViewItem.TreeView"/> property.</para>
		///  </summary>
		protected internal TIWTreeView TreeView
		{
			get
			{
				return FTreeView;
			}
			set
			{
				FTreeView = value;
			}
		}



		/// <summary>
		/// <para>Creates a new instance of the <see cref="IWTreeview.TIWTreeViewItem"/> class.</para>
		/// </summary>
		/// <param name="ACollection">
		/// <para>
		/// Defines the <see cref="IWTreeview.TIWTreeViewItem.Collection"/> property to contain instances of 
		/// IWTreeView items components.</para>
		///  </param>
		public TIWTreeViewItem(TCollection ACollection) : base(ACollection)
		{
			FSubItems = new TList();
			string UniqueName = default;
			object OwnerPy = default;
			TIWTreeView OwnerObject = default;
			TIWTreeViewItem FOwnerItem = this;

			/**
			 * Set default unique name and caption.
			 */
			do
			{
				OwnerPy = (FOwnerItem.Collection as TIWTreeViewItems).GetOwner();

				if ( OwnerPy is TIWTreeView )
				{
					OwnerObject = OwnerPy as TIWTreeView;
				}
				else
				{
					FOwnerItem = OwnerPy as TIWTreeViewItem;
				}
			}
			while(OwnerObject == null);

			UniqueName = OwnerObject.GetUniqueName();

			FName = UniqueName;
			if (string.IsNullOrEmpty(FCaption))
				FCaption = UniqueName;

			FItemImages = new TIWTreeViewImages();
			FIWFont = new TIWFont();

			//TreeView may be nil if object is being stream read
			FTreeView = (base.Collection as TIWTreeViewItems).GetOwner() as TIWTreeView;

			FExpanded = true;

			FVersion = 0;
			FUserData = null;
		}


		/// <summary>
		///  <para>
		/// 
		/// Destruction of TIWTreeViewItem</para>
		///  </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				ParentItem = null;  // This is to quickly remove from the parent

				if (FSubItems != null)
				{
					while ( FSubItems.Count > 0 )
					{
						TObjectHelper.Free(FSubItems.get_Items(0));
					}
				}

				object tempRefParam = FSubItems;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRefParam);
				FSubItems =  (TList)tempRefParam;

				object tempRefParam2 = FItemImages;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRefParam2);
				FItemImages = (TIWTreeViewImages) tempRefParam2;

				object tempRefParam3 = FIWFont;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRefParam3);
				FIWFont = (TIWFont) tempRefParam3;

				object tempRefParam4 = FUserData;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempRefParam4);
				FUserData = tempRefParam4;

				base.Destroy();

				Disposed_ = true;
			}
		}
		/// <summary>
		///  <para>
		/// Calls the OnClick event handler.</para>
		///  </summary>
		public void DoClick()
		{
			if (FOnClick != null)
			{
				FOnClick( this);
			}
		}

		/// <summary>
		/// <para>
		/// calls the NamePath function</para>
		///  </summary>
		/// <returns>
		/// <para>
		/// The name path of the item.</para>
		///  </returns>
		public override string GetNamePath()
		{
			string result = default;
			if (base.Collection != null)
			{
				result = TPersistentHelper.GetNamePath((base.Collection as TIWTreeViewItems).GetOwner()) 
					+ "." + GetDisplayName();
			}
			else
			{
				result = base.GetNamePath();
			}

			return result;

		}

		/// <summary>
		/// <para>
		/// Does a TreeViewItem have a Child</para>
		///  </summary>
		/// <returns>
		/// <para>
		/// True if the item has sub items.</para>
		///  </returns>
		public bool HasChild()
		{
			return FSubItems.Count > 0;
		}


		//
		// Setter & Getters
		//
		/// <summary>
		///  <para>
		/// Represents the TIWTreeViewItem.</para>
		///  </summary>
		[Browsable(false)]
		public TIWTreeViewItem ParentItem
		{
			get
			{
				return FParentItem;
			}
			set
			{
				SetParentItem(value);
			}

		}

		/// <summary>
		/// <para>
		/// Represents the list of sub items.</para>
		///  </summary>
		[Browsable(false)]
		public TList SubItems
		{
			get
			{
				return FSubItems;
			}
		}

		/// <summary>
		///  <para>
		/// Represents an extra property for the <see cref="IWTreeview.TIWTreeViewItem"/> component. 
		/// It may be used in many ways to provide an extra level of control over the <e> TIWTreeView </e> loaded.
		/// </para>
		///  </summary>
		[Browsable(false)]
		public object UserData
		{
			get
			{
				return FUserData;
			}
			set
			{
				FUserData = value;
			}
		}

		/// <summary>
		///  <para>
		/// Represents the caption of the <see cref="IWTreeview.TIWTreeViewItem"/> component. 
		/// Use it to provide information about the item ...</para>
		///  </summary>
		[Browsable(true)]
		public string Caption
		{
			get
			{
				return FCaption;
			}
			set
			{
				SetCaption(value);
			}
		}

		/// <summary>
		/// <para>
		/// Represents the Expanded property.</para>
		///  </summary>
		[Browsable(true)]
		public bool Expanded
		{
			get
			{
				return FExpanded;
			}
			set
			{
				SetExpanded(value);
			}
		}

		/// <summary>
		/// <para>Font</para>
		///  </summary>
		[Browsable(true)]
		public TIWFont Font
		{
			get
			{
				return FIWFont;
			}
			set
			{
				SetIWFont(value);
			}
		}

		/// <summary>
		/// <para>Represents the Hint text.</para>
		///  </summary>
		[Browsable(true)]
		public string Hint
		{
			get
			{
				return FHint;
			}
			set
			{
				SetHint(value);
			}
		}

		/// <summary>
		/// <para>Represents the ItemImages.</para>
		///  </summary>
		[Browsable(true)]
		public TIWTreeViewImages ItemImages
		{
			get
			{
				return FItemImages;
			}
			set
			{
				SetItemImages(value);
			}
		}

		/// <summary>
		/// <para>
		/// Represents the Name of <see cref="IWTreeview.TIWTreeViewItem"/> component.</para>
		///  </summary>
		[Browsable(true)]
		public string Name
		{
			get
			{
				return FName;
			}
			set
			{
				SetName(value);
			}
		}

		/// <summary>
		///  <para>
		/// Represents an extra property for the <see cref="IWTreeview.TIWTreeViewItem"/> component. 
		/// It may be used in many ways to provide an extra level of control over the <see cref="IWTreeview.TIWTreeViewItem"/> loaded.
		/// </para>
		///  </summary>
		[Browsable(true)]
		public int Tag
		{
			get
			{
				return FTag;
			}
			set
			{
				FTag = value;
			}
		}

		/// <summary>
		/// <para>
		///  URL contents. 
		/// Represents the link for the item. This is what will be opened in the browser when the item responds to a mouse event.
		/// </para>
		///  </summary>
		[Browsable(true)]
		public string URL
		{
			get
			{
				return FURL;
			}
			set
			{
				SetURL(value);
			}
		}


		/// <summary>
		/// <para>
		/// Represents the Version property of the component.</para>
		///  </summary>
		[Browsable(true)]
		public int Version
		{
			get
			{
				return FVersion;
			}
			set
			{
				SetItemVersion(value);
			}
		}


		/// <summary>
		///  <para>
		/// Getter of the OnClick event handler.</para>
		///  </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			return FOnClick;
		}

		/// <summary>
		///  <para>
		/// Setter of the OnClick property. Do not use it on your
		/// program.</para>
		///  </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick([In] TNotifyEvent Value)
		{
			SetOnClick(Value);
		}

		#endregion


		static TIWTreeViewItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWTreeview.Units.IWTreeview).TypeHandle);
		}
	}
}
