/*
 * Represents one node of a web tree view. It holds the node's caption, link, hint, images, font
 * and click handler, and renders itself and its descendants as nested HTML tags. Items live in a
 * TIWTreeViewItems collection, while the hierarchy is kept in ParentItem and the SubItems list,
 * which SetParentItem keeps in step. Streaming goes through DefineProperties, ReadData and
 * WriteData, which switch on FVersion: version 0 reads an older nested-collection format and
 * converts it, and version 1 stores only the parent's index. RenderItem recurses through SubItems
 * and picks images through the Get*ImageLocation methods, which prefer the item's own images over
 * the tree's.
 */
namespace IWTreeview
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using IWFont;
	using IWGlobal.Units;
	using IWGlobalConst;
	using IWHTMLControlRenderer;
	using IWHTMLTag;
	using IWMarkupLanguageTag;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[TUnitName("IWTreeview")]
	public partial class TIWTreeViewItem : TCollectionItem
	{
		/// <summary>
		/// Link target for the caption; when blank, RenderItem uses a script click or a plain SPAN
		/// instead.
		/// </summary>
		protected internal string FURL;

		/// <summary>
		/// Parent node, or null for a root item; changed only through SetParentItem so that the
		/// parent's SubItems stays consistent.
		/// </summary>
		protected internal TIWTreeViewItem FParentItem;

		protected internal string FCaption;

		protected internal bool FExpanded;

		/// <summary>
		/// Child items in order; SetParentItem adds and removes entries, and Destroy frees whatever
		/// is left in it.
		/// </summary>
		protected internal TList FSubItems;

		/// <summary>
		/// Name that is unique within the tree, assigned at construction; RenderItem puts it into
		/// HTML ids and script arguments.
		/// </summary>
		protected internal string FName;

		protected internal TNotifyEvent FOnClick;

		protected internal TIWTreeView FTreeView;

		/// <summary>
		/// Stream format marker: 0 selects the "IntraWebData" format and 1 the "ParentItemIndex"
		/// format; SetItemVersion only lets it change while it is 0.
		/// </summary>
		protected internal int FVersion;

		protected internal string FHint;

		protected internal int FTag;

		/// <summary>
		/// Arbitrary object attached by user code; Destroy frees it with FreeAndNil, so the item
		/// owns it.
		/// </summary>
		protected internal object FUserData;

		protected internal string FCss;

		/// <summary>
		/// Each of these three setters invalidates the tree view so the next render reflects the
		/// change; TreeView must be set before they run.
		/// </summary>
		internal void SetExpanded(bool value)
		{
			FExpanded = value;
			((TIWTreeView)TreeView).Invalidate();
		}

		internal void SetHint(string value)
		{
			FHint = value;
			((TIWTreeView)TreeView).Invalidate();
		}

		internal void SetOnClick(TNotifyEvent value)
		{
			FOnClick = value;
			((TIWTreeView)TreeView).Invalidate();
		}

		/// <summary>
		/// Chooses from FVersion which single custom property is streamed. Both choices use
		/// ReadData and WriteData and always report that data is present; any other version streams
		/// nothing extra.
		/// </summary>
		protected internal override void DefineProperties(TFiler AFiler)
		{
			base.DefineProperties(AFiler);
			int num = FVersion;
			switch (num)
			{
				case 0:
					AFiler.DefineProperty("IntraWebData", new TReaderProc(ReadData), new TWriterProc(WriteData), true);
					break;
				case 1:
					AFiler.DefineProperty("ParentItemIndex", new TReaderProc(ReadData), new TWriterProc(WriteData), true);
					break;
			}
		}

		/// <summary>
		/// Reading the display name also moves a version-0 item to version 1 through the Version
		/// setter, so from then on DefineProperties uses "ParentItemIndex".
		/// </summary>
		protected internal override string GetDisplayName()
		{
			String result = FName;
			Version = 1;
			return result;
		}

		/// <summary>
		/// Restores the parent link from the stream, in the format that FVersion selects.
		/// </summary>
		protected internal void ReadData(TReader AReader)
		{
			int i = FVersion;
			int pos = 0;
			switch (i)
			{
				case 0:
					// Version 0: the stream holds a nested collection of child items. They are
					// read into a temporary collection with the same owner, and each one is then
					// re-added to this item's own collection.
					AReader.CheckValue(TValueType.vaCollection);
					TIWTreeViewItems oldItems = new TIWTreeViewItems(((TIWTreeViewItems) ((TPersistent)GetOwner())).GetOwner());
					try
					{
						AReader.ReadCollection(oldItems);
						TIWTreeViewItem item = null;
						for (pos = 0; pos <= oldItems.Count - 1; pos++)
						{
							item = ((TIWTreeViewItems)GetOwner()).Add(null);
							// Assign copies the caption, expansion, parent, name, URL, handler and
							// images into the new item.
							item.Assign(oldItems[pos]);
							// Setting a sub-item's ParentItem removes it from the old item's
							// SubItems, so index 0 always holds the next child. The loop runs
							// Count times and so moves every child to the new item.
							for (int iSubItem = oldItems[pos].SubItems.Count - 1; iSubItem >= 0; iSubItem--)
							{
								((TIWTreeViewItem)oldItems[pos].SubItems[0]).ParentItem = item;
							}
							// Items read without a parent become children of the item being read.
							if (item.ParentItem == null)
							{
								item.ParentItem = this;
							}
						}
					}
					finally
					{
						// The temporary collection is freed even if reading throws; by this point
						// its items no longer hold the moved children.
						oldItems.Free();
					}
					// Once converted, the item is marked as version 1 so that it is written back
					// in the index format.
					FVersion = 1;
					break;
				case 1:
					// Version 1: the stream holds the parent's index in TreeView.Items, with -1
					// meaning no parent; for example, 2 makes Items[2] the parent. Because the
					// index is looked up directly, that item must already exist when this runs.
					pos = AReader.ReadInteger();
					if (pos == -1)
					{
						ParentItem = null;
					}
					else
					{
						ParentItem = TreeView.Items[pos];
					}
					break;
			}
		}

		protected internal override void SetDisplayName(string AValue)
		{
			FName = AValue;
			base.SetDisplayName(AValue);
		}

		protected internal void SetCaption(string Value)
		{
			FCaption = Value;
			// Tells the root designer, if there is one, that the component changed. It also asks
			// the collection's own designer to refresh its item list so the new caption shows
			// there.
			IDesignerNotify designer = Classes.FindRootDesigner(this);
			if (designer != null)
			{
				designer.Modified();
			}
			TCollection collecItem = GetOwner() as TCollection;
			if ((collecItem != null) && (collecItem is TIWTreeViewItems) && ((TIWTreeViewItems)collecItem).FDesigner != null)
			{
				((TIWTreeViewItems)collecItem).FDesigner.RefreshItems();
			}
		}

		/// <summary>
		/// Writes the parent's Index, or -1 for a root item, as a vaInt32 type byte followed by
		/// four bytes. This is the layout that ReadInteger in ReadData reads back; for a parent at
		/// index 3, the value written is 3.
		/// </summary>
		protected internal void WriteData(TWriter AWriter)
		{
			int index = 0;
			if (FParentItem == null)
			{
				index = -1;
			}
			else
			{
				index = FParentItem.Index;
			}
			TValueType vtInteger = TValueType.vaInt32;
			AWriter.Write((byte)vtInteger, 1);
			AWriter.Write(index, 4);
		}

		protected internal void SetURL(string Value)
		{
			FURL = Value;
		}

		/// <summary>
		/// Both of these setters copy the given object's contents with Assign instead of replacing
		/// the owned instance, which Destroy frees.
		/// </summary>
		protected internal void SetItemImages(TIWTreeViewImages Value)
		{
			FItemImages.Assign(Value);
		}

		protected internal void SetIWFont(TIWFont Value)
		{
			FIWFont.Assign(Value);
		}

		/// <summary>
		/// Order matters: the item leaves the old parent's SubItems before FParentItem changes, and
		/// only then joins the new parent's list. Passing null just detaches the item. Any
		/// reparenting also moves a version-0 item to version 1.
		/// </summary>
		protected internal void SetParentItem(TIWTreeViewItem Value)
		{
			if (FParentItem != null)
			{
				FParentItem.SubItems.Delete(FParentItem.SubItems.IndexOf(this));
			}
			FParentItem = Value;
			if (FParentItem != null)
			{
				FParentItem.SubItems.Add(this);
			}
			Version = 1;
		}

		protected internal void SetName(string Value)
		{
			// Every "#" becomes "_", so "node#1" turns into "node_1", before the name is used in
			// ids and script strings.
			FName = SysUtils.StringReplace(Value, "#", "_", TReplaceFlags.rfReplaceAll);
		}
		/// <summary>
		/// Builds a SPAN for this item at depth AIdent. It holds the indent, the toggle images, the
		/// caption link and, recursively, the SPAN of every sub-item. AVisible false hides the
		/// SPAN, and AAllClickable makes every caption submit a click.
		/// </summary>
		protected internal TIWHTMLTag RenderItem(int AIdent, bool AVisible, bool AAllClickable)
		{
			TIWHTMLTag result;
			int iSubItems;
            // Image
            int left = TreeView.TreeViewImagesWidth;
            int top = TreeView.TreeViewImagesHeigth;
            int marginLeft;
            int marginRight;
            int marginBottom;
            int marginTop;
            if (TreeView.ItemSpace.FHorizontalSpace > 0)
            {
                // Centres the 11-pixel plus or minus image within one image width. With a width of
                // 16, (16 - 11) / 2 gives 2, and because 16 is even one side gets 3, so 2 + 3 + 11
                // = 16. With a width of 15, both sides get 2.
                marginRight = (left - 11) / 2;
                marginLeft = marginRight;
                if ((left & 1) == 0)
                {
                    marginLeft = marginLeft + 1;
                }
            }
            else
            {
                marginLeft = 0;
                marginRight = 0;
            }
            if (TreeView.ItemSpace.FHorizontalSpace > 0)
            {
                // The same centring for the 9-pixel image height, with the tree's vertical item
                // space added below the image.
                marginTop = (top - 9) / 2;
                marginBottom = marginTop + TreeView.ItemSpace.VerticalSpace;
                if ((top & 1) == 0)
                {
                    marginBottom = marginBottom + 1;
                }
            }
            else
            {
                marginTop = 0;
                marginBottom = 0;
            }
            string str = "margin-bottom: %dpx;";
            string aImage = default;
            // Style appended to the folder and document images to keep the tree's vertical spacing
            // between lines.
            string style = SysUtils.Format(str,new object []{TreeView.ItemSpace.VerticalSpace});
            result = new TIWHTMLTag("SPAN", null, 0);
            TIWHTMLTag item = result;
            item.IsPreformated = true;    
            item.AddStringParam("id", Name);
            item.AddStringParam("class", Css + " ");
            // Hidden items are still emitted, marked display none.
            if (!AVisible)
            {
                item.AddStringParam("style", "display: none");
            }
            // The indentation is a table as wide as AIdent image widths, with the spacer image as
            // its background. Width 16 at depth 2 gives 32 pixels; root items at depth 0 get no
            // table.
            if ((AIdent > 0) && TreeView.AutoIndent)
            {
                var tableTag = item.Contents.AddTag("TABLE", false);
                tableTag.IsPreformated = true;
                tableTag.AddIntegerParam("cellpadding", 0);
                tableTag.AddStringParam("background", TreeView.FContext.WebApplication.InternalURLBase + TreeView.SpacerImage.Location);
                tableTag.AddIntegerParam("width", left * AIdent);
                tableTag.AddIntegerParam("height", top);
                tableTag.AddStringParam("style", "vertical-align:middle");
            }
            // Items with children get two cells: the toggler holds the plus and closed-folder
            // images, and the untoggler holds the minus and open-folder images. Expanded decides
            // which cell shows, and both onclick calls pass "treeHTMLName-itemName" to the page
            // script.
            if (FSubItems.Count > 0)
            {
                TIWHTMLTag TDToggler = item.Contents.AddTag("TD", false);
                TDToggler.IsPreformated = true;
                TDToggler.AddStringParam("onclick", "toggleClick('" + TreeView.HTMLName + "-" + Name + "')");
                TDToggler.AddStringParam("id", "toggle-" + Name);
                if (Expanded)
                {
                    TDToggler.AddStringParam("style", "display: block");
                }
                TIWHTMLTag Plus = TDToggler.Contents.AddTag("IMG", false);
                Plus.AddIntegerParam("border", 0);
                Plus.AddStringParam("src", PlusImageLocation);
                Plus.AddIntegerParam("width", 11);
                Plus.AddIntegerParam("height", 9);
                Plus.AddStringParam("style", SysUtils.Format("vertical-align:middle;  margin-top:%dpx; margin-bottom:%dpx; margin-left:%dpx; margin-right:%dpx", new object[]{marginTop,
					marginBottom, marginRight, marginLeft}));
                if (TreeView.UseItemImages)
                {
                    TIWHTMLTag PlusItemImage = TDToggler.Contents.AddTag("IMG", false);
                    PlusItemImage.AddIntegerParam("border", 0);
                    PlusItemImage.AddStringParam("src", ClosedFolderImageLocation);
                    PlusItemImage.AddIntegerParam("width", left);
                    PlusItemImage.AddIntegerParam("height", top);
                    PlusItemImage.AddStringParam("style", "vertical-align: middle;" + style + aImage);
                }
                TIWHTMLTag TDUnToggler = item.Contents.AddTag("TD", false);
                TDUnToggler.IsPreformated = true;
                TDUnToggler.AddStringParam("onclick", "unToggleClick('" + TreeView.HTMLName + "-" + Name + "')");
                TDUnToggler.AddStringParam("id", "unToggle-" + Name);
                if (!Expanded)
                {
                    TDUnToggler.AddStringParam("style", "display: none");
                }
                TIWHTMLTag Minus = TDUnToggler.Contents.AddTag("IMG", false);
                Minus.AddIntegerParam("border", 0);
                Minus.AddStringParam("src", MinusImageLocation);
                Minus.AddIntegerParam("width", 11);
                Minus.AddIntegerParam("height", 9);
                Minus.AddStringParam("style", SysUtils.Format("vertical-align:middle;  margin-top:%dpx; margin-bottom:%dpx; margin-left:%dpx; margin-right:%dpx",new object[]{marginTop,
					marginBottom, marginRight, marginLeft}));
                if (TreeView.UseItemImages)
                {
                    TIWHTMLTag MinusItemImage = TDUnToggler.Contents.AddTag("IMG", false);
                    MinusItemImage.AddIntegerParam("border", 0);
                    MinusItemImage.AddStringParam("src", OpenFolderImageLocation);
                    MinusItemImage.AddIntegerParam("width", left);
                    MinusItemImage.AddIntegerParam("height", top);
                    MinusItemImage.AddStringParam("style", "vertical-align: middle;" + style + aImage);
                }
            }
            else if (TreeView.UseItemImages)
            {
                // Leaf items with item images get a spacer one image width wide, filling the place
                // the toggler cell takes for parents, followed by the document image.
                TIWHTMLTag DocumentItemImage = item.Contents.AddTag("IMG", false);
                DocumentItemImage.AddIntegerParam("border", 0);
                DocumentItemImage.AddStringParam("src", TreeView.FContext.WebApplication.InternalURLBase + TreeView.SpacerImage.Location);
                DocumentItemImage.AddIntegerParam("width", left);
                DocumentItemImage.AddIntegerParam("height", top);
                DocumentItemImage.AddStringParam("style", "vertical-align: middle;" + style);
                TIWHTMLTag TreeViewItemSpace = item.Contents.AddTag("IMG", false);
                TreeViewItemSpace.AddIntegerParam("border", 0);
                TreeViewItemSpace.AddStringParam("src", DocumentImageLocation);
                TreeViewItemSpace.AddIntegerParam("width", left);
                TreeViewItemSpace.AddIntegerParam("height", top);
                TreeViewItemSpace.AddStringParam("style", "vertical-align: middle;" + style + aImage);
            }
            // Gap of ItemSpace.HorizontalSpace pixels between the images and the caption.
            TIWHTMLTag TreeViewSpace = item.Contents.AddTag("IMG", false);
            TreeViewSpace.IsPreformated = true;
            TreeViewSpace.AddIntegerParam("border", 0);
            TreeViewSpace.AddStringParam("src", TreeView.FContext.WebApplication.InternalURLBase + TreeView.SpacerImage.Location);
            TreeViewSpace.AddIntegerParam("width", TreeView.ItemSpace.HorizontalSpace);
            TreeViewSpace.AddIntegerParam("height", top);
            TreeViewSpace.AddStringParam("style", "vertical-align:middle");
            TIWHTMLTag anchor;
            // The caption is a link when every item is clickable, a click handler is set or the
            // URL is not blank; otherwise it is a plain SPAN.
            if (AAllClickable || get_OnClick() != null || !string.IsNullOrEmpty(SysUtils.Trim(FURL)))
            {
                anchor = item.Contents.AddTag("A", false);
            }
            else
            {
                anchor = item.Contents.AddTag("SPAN", false);
            }
            // The script call is used only when the URL is blank and either a handler exists or
            // all items are clickable, so a non-blank URL wins over the handler. In every other
            // case, href is FURL as it stands.
            if (string.IsNullOrEmpty(SysUtils.Trim(FURL)) && (get_OnClick() != null) | AAllClickable)
            {
                anchor.AddStringParam("id", "A-" + TreeView.HTMLName + "-" + Name);
                anchor.AddStringParam("href", "SubmitClick('" + TreeView.HTMLName + "-" + Name + "'); return false;");
            }
            else
            {
                anchor.AddStringParam("href", FURL);
            }
            anchor.IsPreformated = true;
            if (!string.IsNullOrEmpty(SysUtils.Trim(FHint)))
            {
                // Double quotes in the hint become two single quotes so that they cannot end the
                // title attribute.
                anchor.AddStringParam("title", SysUtils.StringReplace(FHint, "\"", "''", TReplaceFlags.rfReplaceAll));
            }
            // A Css class takes precedence; the font becomes an inline style only when no class is
            // set and the font is enabled.
            if (!string.IsNullOrEmpty(Css))
            {
                anchor.AddStringParam("class", Css);
            }
            else if (Font.Enabled)
            {
                anchor.AddStringParam("style", Font.FontToStringStyle(TreeView.FContext.WebApplication.Browser, null));
            }
            anchor.Contents.AddText(Caption, false);
            item.Contents.AddText("&nbsp;", false);
            // Children render one level deeper and are visible only if this item is expanded and
            // visible itself, so a collapsed or hidden branch hides its whole subtree.
            for (iSubItems = 0; iSubItems <= SubItems.Count - 1; iSubItems++)
            {
                item.Contents.AddTagAsObject(((TIWTreeViewItem)SubItems[iSubItems]).RenderItem(AIdent + 1, Expanded & AVisible, AAllClickable), false);
            }
            return result;
        }

        /// <summary>
        /// Returns the location of the item's own plus image under the server's files URL. If that
        /// is empty it falls back to the tree's plus image, and it returns an empty string when the
        /// item has no tree view.
        /// </summary>
        protected internal string GetPlusImageLocation()
		{
			String result;
			if (TreeView != null)
			{
				result = ItemImages.PlusImage.Location(IWGlobal.GServerController.FilesURL);
				if (string.IsNullOrEmpty(result))
				{
					result = TreeView.PlusImageLocation;
				}
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same lookup and fallbacks as GetPlusImageLocation, for the minus image.
		/// </summary>
		protected internal string GetMinusImageLocation()
		{
			String result;
			if (TreeView != null)
			{
				result = ItemImages.MinusImage.Location(IWGlobal.GServerController.FilesURL);
				if (string.IsNullOrEmpty(result))
				{
					result = TreeView.MinusImageLocation;
				}
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same lookup and fallbacks, for the closed-folder image shown on collapsed parents.
		/// </summary>
		protected internal string GetClosedFolderImageLocation()
		{
			String result;
			if (TreeView != null)
			{
				result = ItemImages.ClosedFolderImage.Location(IWGlobal.GServerController.FilesURL);
				if (string.IsNullOrEmpty(result))
				{
					result = TreeView.ClosedFolderImageLocation;
				}
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same lookup and fallbacks, for the document image shown on leaf items.
		/// </summary>
		protected internal string GetDocumentImageLocation()
		{
			String result;
			if (TreeView != null)
			{
				result = ItemImages.DocumentImage.Location(IWGlobal.GServerController.FilesURL);
				if (string.IsNullOrEmpty(result))
				{
					result = TreeView.DocumentImageLocation;
				}
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Same lookup and fallbacks, for the open-folder image shown on expanded parents.
		/// </summary>
		protected internal string GetOpenFolderImageLocation()
		{
			String result;
			if (TreeView != null)
			{
				result = ItemImages.OpenFolderImage.Location(IWGlobal.GServerController.FilesURL);
				if (string.IsNullOrEmpty(result))
				{
					result = TreeView.OpenFolderImageLocation;
				}
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Version can only change while it is 0; once it is set to another value, later
		/// assignments are ignored.
		/// </summary>
		protected internal void SetItemVersion(int Value)
		{
			if (FVersion == 0)
			{
				FVersion = Value;
			}
		}

		/// <summary>
		/// Copies the caption, expansion, parent, name, URL, click handler and images to another
		/// tree item; Hint, Tag, Css, Font and UserData are not copied. Because ParentItem goes
		/// through SetParentItem, the destination is also added to the parent's SubItems.
		/// </summary>
		protected internal override void AssignTo(MarshalByRefObject ADest)
		{
			if (ADest is TIWTreeViewItem)
			{
				((TIWTreeViewItem)ADest).Caption = Caption;
				((TIWTreeViewItem)ADest).Expanded = Expanded;
				((TIWTreeViewItem)ADest).ParentItem = ParentItem;
				((TIWTreeViewItem)ADest).Name = Name;
				((TIWTreeViewItem)ADest).URL = URL;
				((TIWTreeViewItem)ADest).set_OnClick(get_OnClick());
				((TIWTreeViewItem)ADest).ItemImages.Assign(ItemImages);
			}
			else
			{
				base.AssignTo(ADest);
			}
		}

		protected internal string PlusImageLocation
		{
			get
			{
				String result = GetPlusImageLocation();
				return result;
			}
		}

		protected internal string MinusImageLocation
		{
			get
			{
				String result = GetMinusImageLocation();
				return result;
			}
		}

		protected internal string OpenFolderImageLocation
		{
			get
			{
				String result = GetOpenFolderImageLocation();
				return result;
			}
		}

		protected internal string ClosedFolderImageLocation
		{
			get
			{
				String result = GetClosedFolderImageLocation();
				return result;
			}
		}

		protected internal string DocumentImageLocation
		{
			get
			{
				String result = GetDocumentImageLocation();
				return result;
			}
		}

		/// <summary>
		/// Tree view that renders this item and receives the Invalidate calls.
		/// </summary>
		protected internal TIWTreeView TreeView
		{
			get
			{
				TIWTreeView result = FTreeView;
				return result;
			}
			set
			{
				FTreeView = value;
			}
		}

		/// <summary>
		/// Walks up the owner chain, from collection to owning item to that item's collection,
		/// until it reaches the tree view. The name it then gets is unique across the whole tree,
		/// even for nested items. A new item starts expanded and at version 0, and because FCaption
		/// is still empty, its caption equals its name.
		/// </summary>
		public TIWTreeViewItem(TCollection ACollection) : base(ACollection)
		{
			FSubItems = new TList();
			TIWTreeView TreeView = null;
			TIWTreeViewItem aItem = this;
			do
			{
				MarshalByRefObject owner = ((TIWTreeViewItems) ((TPersistent)aItem.Collection)).GetOwner();
				if (owner is TIWTreeView)
				{
					TreeView = ((TIWTreeView)owner);
				}
				else
				{
					aItem = owner as TIWTreeViewItem;
				}
			}
			while (TreeView == null);
			String Name = TreeView.GetUniqueName();
			FName = Name;
			if (string.IsNullOrEmpty(FCaption))
			{
				FCaption = Name;
			}
			FItemImages = new TIWTreeViewImages();
			FIWFont = new TIWFont();
			FTreeView = ((TIWTreeViewItems) ((TPersistent)Collection)).GetOwner() as TIWTreeView;
			FExpanded = true;
			FVersion = 0;
			FUserData = null;
		}

		/// <summary>
		/// Detaching from the parent first removes the item from the parent's SubItems. Each freed
		/// child does the same in its own Destroy, which is why the loop keeps freeing index 0
		/// until the list is empty. The Disposed_ flag makes repeated calls do nothing.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				ParentItem = null;
				if (FSubItems != null)
				{
					while (FSubItems.Count > 0)
					{
						TObjectHelper.Free(FSubItems[0]);
					}
				}
				Object TempVar0 = (Object)FSubItems;
				SysUtils.FreeAndNil(ref TempVar0);
				FSubItems = (TList)TempVar0;
				Object TempVar1 = (Object)FItemImages;
				SysUtils.FreeAndNil(ref TempVar1);
				FItemImages = (TIWTreeViewImages)TempVar1;
				Object TempVar2 = (Object)FIWFont;
				SysUtils.FreeAndNil(ref TempVar2);
				FIWFont = (TIWFont)TempVar2;
				Object TempVar3 = (Object)FUserData;
				SysUtils.FreeAndNil(ref TempVar3);
				FUserData = TempVar3;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Runs the click handler if one is assigned and does nothing otherwise.
		/// </summary>
		public void DoClick()
		{
			if (FOnClick != null)
			{
				FOnClick(this);
			}
		}

		/// <summary>
		/// Joins the owner's name path, a dot and the display name; calling GetDisplayName here
		/// also moves a version-0 item to version 1.
		/// </summary>
		public override String GetNamePath()
		{
			String result;
			if (Collection != null)
			{
				result = ((TIWTreeViewItems) ((TPersistent)Collection)).GetOwner().GetNamePath() + "." + GetDisplayName();
			}
			else
			{
				result = base.GetNamePath();
			}
			return result;
		}

		/// <summary>
		/// True when at least one item lists this one as its parent.
		/// </summary>
		public bool HasChild()
		{
			bool result = FSubItems.Count > 0;
			return result;
		}

		[Browsable(false)]
		public TIWTreeViewItem ParentItem
		{
			get
			{
				TIWTreeViewItem result = FParentItem;
				return result;
			}
			set
			{
				SetParentItem(value);
			}
		}

		/// <summary>
		/// The list is returned directly, so adding to or removing from it bypasses SetParentItem
		/// and leaves the children's ParentItem unchanged.
		/// </summary>
		[Browsable(false)]
		public TList SubItems
		{
			get
			{
				TList result = FSubItems;
				return result;
			}
		}

		[Browsable(false)]
		public Object UserData
		{
			get
			{
				Object result = FUserData;
				return result;
			}
			set
			{
				FUserData = value;
			}
		}

		/// <summary>
		/// Assigning the caption notifies the designers through SetCaption.
		/// </summary>
		[Browsable(true)]
		public string Caption
		{
			get
			{
				String result = FCaption;
				return result;
			}
			set
			{
				SetCaption(value);
			}
		}

		[Browsable(true)]
		public bool Expanded
		{
			get
			{
				bool result = FExpanded;
				return result;
			}
			set
			{
				SetExpanded(value);
			}
		}

		[Browsable(true)]
		public TIWFont Font
		{
			get
			{
				TIWFont result = FIWFont;
				return result;
			}
			set
			{
				SetIWFont(value);
			}
		}

		[Browsable(true)]
		public String Hint
		{
			get
			{
				String result = FHint;
				return result;
			}
			set
			{
				SetHint(value);
			}
		}

		[Browsable(true)]
		public TIWTreeViewImages ItemImages
		{
			get
			{
				TIWTreeViewImages result = FItemImages;
				return result;
			}
			set
			{
				SetItemImages(value);
			}
		}

		/// <summary>
		/// Assigning the name replaces "#" characters through SetName.
		/// </summary>
		[Browsable(true)]
		public string Name
		{
			get
			{
				String result = FName;
				return result;
			}
			set
			{
				SetName(value);
			}
		}

		[Browsable(true)]
		public int Tag
		{
			get
			{
				int result = FTag;
				return result;
			}
			set
			{
				FTag = value;
			}
		}

		[Browsable(true)]
		public string URL
		{
			get
			{
				String result = FURL;
				return result;
			}
			set
			{
				SetURL(value);
			}
		}

		/// <summary>
		/// Writes go through SetItemVersion, so they only take effect while the version is 0.
		/// </summary>
		[Browsable(true)]
		public int Version
		{
			get
			{
				int result = FVersion;
				return result;
			}
			set
			{
				SetItemVersion(value);
			}
		}

		/// <summary>
		/// The handler accessors are synchronized on the instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			TNotifyEvent result = FOnClick;
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			SetOnClick(Value);
		}

		/// <summary>
		/// The event holds a single handler: adding replaces the current one, and removing clears
		/// it only when the same delegate is passed.
		/// </summary>
		public event TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnClick(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (ReferenceEquals(get_OnClick(), value))
				{
					set_OnClick(null);
				}
			}
		}

		/// <summary>
		/// Css is stored without invalidating the tree, unlike Hint or Expanded.
		/// </summary>
		[Browsable(true)]
		public String Css
		{
			get
			{
				String result = FCss;
				return result;
			}
			set
			{
				FCss = value;
			}
		}

		/// <summary>
		/// Forces the static constructor of IWTreeview.Units.IWTreeview to run before this class is
		/// used.
		/// </summary>
		static TIWTreeViewItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IWTreeview.Units.IWTreeview).TypeHandle);
		}
	}
}
