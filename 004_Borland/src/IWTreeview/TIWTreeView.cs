/*
 * Renders a tree of items as a web control and applies the values that come back from the browser.
 * Items persist through the filer as a collection named "Items". RenderHTML works in one of two
 * modes. With server-side plus/minus on, RecurseNodes writes a span for each visible node, with
 * links that post "opn"/"cls" plus the item name. Otherwise, BuildTreeScript builds a client-side
 * init script, and RenderInnerHTML emits the item template plus a hidden status field listing the
 * expanded items. Submit handles toggle and click postbacks, and SetValue restores expansion from
 * the decoded status text. FContext is stored at render time, and the image getters and node
 * rendering read it.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace IWTreeview
{
	public partial class TIWTreeView : IWControl.TIWCustomControl, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl
	{
		/// <summary>
		/// Name of the item to scroll to after rendering. Submit sets it on each toggle. RenderHTML
		/// reads it but never clears it, so it stays in effect on later renders until it is
		/// reassigned.
		/// </summary>
		internal string FScrollToName;
		internal bool FUseItemImages;
		internal bool FServerSidePlusMinus;
		internal TTreeViewPlusMinusProc FOnPlusMinus;
		internal bool FAutoIndent;
		internal bool FWrapItems;
		/// <summary>
		/// Render context stored by RenderHTML or RenderAsync. The image location getters and
		/// RecurseNodes read it, so they need a render to have run first.
		/// </summary>
		protected internal IWRenderContext.TIWComponent40Context FContext;
		/// <summary>
		/// Counter behind GetUniqueName. It only ever increases.
		/// </summary>
		protected internal int FUniqueCounter;
		/// <summary>
		/// Raw value of the last postback that Submit handled as a click rather than a toggle.
		/// GetSubmitParam returns it.
		/// </summary>
		protected internal string FSubmitParam;
		protected internal string FTreeNodes;
		protected internal TIWTreeViewItems FTreeViewItems;
		protected internal int FTreeViewImagesWidth;
		protected internal int FTreeViewImagesHeight;
		/// <summary>
		/// Item most recently matched by Submit, whether by a click or by a toggle. Backs Selected.
		/// </summary>
		protected internal TIWTreeViewItem FTreeViewItem;
		protected internal TIWTreeViewClickEvent FOnClick;

		/// <summary>
		/// Holds at most one handler. Add replaces any stored handler rather than combining with
		/// it, and remove clears it only when the given delegate is the one stored.
		/// </summary>
		public event TIWTreeViewClickEvent TreeItemClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_TreeItemClick(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if((object)this.get_TreeItemClick() == (object)value)
				{
					this.set_TreeItemClick(null);
				}
			}
		}

		/// <summary>
		/// Same single-handler rules as TreeItemClick. The handler runs from Submit after a
		/// server-side expand or collapse.
		/// </summary>
		public event TTreeViewPlusMinusProc OnPlusMinus
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				set_OnPlusMinus(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if((object)this.get_OnPlusMinus() == (object)value)
				{
					this.set_OnPlusMinus(null);
				}
			}
		}

		/// <summary>
		/// Pre-increments the counter and prefixes "i", so calls return "i1", "i2" and so on. The
		/// checked addition throws on overflow instead of wrapping to a negative name.
		/// </summary>
		protected internal string GetUniqueName()
		{
			string result = null;
			this.FUniqueCounter = checked(this.FUniqueCounter + 1);
			result= "i" + Borland.Vcl.Units.SysUtils.IntToStr(this.FUniqueCounter);
			return result;
		}

		protected internal override void DefineProperties(Borland.Vcl.TFiler AFiler)
		{
			base.DefineProperties(AFiler);
			// Registers "Items" as a pseudo-property so the designer streams the item collection
			// through ReadData and WriteData. The final true means the collection is always
			// written.
			AFiler.DefineProperty(@"Items", new Borland.Vcl.TReaderProc(this.ReadData), new Borland.Vcl.TWriterProc(this.WriteData), true);
		}

		protected internal void ReadData(Borland.Vcl.TReader AReader)
		{
			// The stream must hold a collection at this point, or CheckValue fails before any item
			// is read.
			AReader.CheckValue(Borland.Vcl.TValueType.vaCollection);
			AReader.ReadCollection(Items);
		}

		protected internal void WriteData(Borland.Vcl.TWriter AWriter)
		{
			AWriter.WriteCollection(Items);
		}

		protected internal void SetTreeViewItems(TIWTreeViewItems AValue)
		{
			// Assign copies into the collection this control already owns and keeps that instance.
			// Dispose and ClearAll free it.
			FTreeViewItems.Assign(AValue);
		}

		protected internal string GetPlusImageLocation()
		{
			string result = null;
			// The configured plus image location is passed to iif both as the test and as the
			// value. Otherwise the default under the application's InternalURLBase is used, for
			// example base + "/gfx/TreeView_plus.gif". The other four image getters follow the
			// same pattern with their own file names, and all of them need FContext from a prior
			// render.
			result= SWSystem.Units.SWSystem.iif(this.FTreeViewImages.PlusImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.PlusImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + "/gfx/TreeView_plus.gif");
			return result;
		}

		protected internal string GetMinusImageLocation()
		{
			string result = null;
			result= SWSystem.Units.SWSystem.iif(this.FTreeViewImages.MinusImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.MinusImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + "/gfx/TreeView_minus.gif");
			return result;
		}

		protected internal string GetClosedFolderImageLocation()
		{
			string result = null;
			result= SWSystem.Units.SWSystem.iif(this.FTreeViewImages.ClosedFolderImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.ClosedFolderImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + "/gfx/TreeView_closed.gif");
			return result;
		}

		protected internal string GetDocumentImageLocation()
		{
			string result = null;
			result= SWSystem.Units.SWSystem.iif(this.FTreeViewImages.DocumentImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.DocumentImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + "/gfx/TreeView_document.gif");
			return result;
		}

		protected internal string GetOpenFolderImageLocation()
		{
			string result = null;
			result= SWSystem.Units.SWSystem.iif(this.FTreeViewImages.OpenFolderImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.OpenFolderImage.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + "/gfx/TreeView_open.gif");
			return result;
		}

		/// <summary>
		/// Rebuilds expansion state from the posted status text, and notifies the parent first if
		/// it asks for update notifications. Blank or whitespace-only text leaves every item as it
		/// was. Any other text first collapses every item, then expands each item whose name
		/// matches a token. For example, tokens "i1" and "i3" leave exactly those two items
		/// expanded.
		/// </summary>
		protected internal virtual void SetValue(string AValue)
		{
			if(IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent))
			{
				IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
			}
			int c = 0;
			string s = "";
			string decoded = Borland.Vcl.Units.HTTPApp.HTTPDecode(AValue).ToString();
			if(Operators.CompareString(Borland.Vcl.Units.SysUtils.Trim(decoded), "", false) != 0)
			{
				int topA = FTreeViewItems.Count - 1;
				for(int pC = c; pC <= topA; pC++)
				{
					FTreeViewItems[pC].Expanded = false;
				}
				s = "";
				while(Operators.CompareString(decoded, "", false) != 0)
				{
					while((Operators.CompareString(s, Conversions.ToString(Strings.Chr(10)), false) == 0 || Operators.CompareString(s, "", false) == 0) && Operators.CompareString(decoded, "", false) != 0)
					{
						// Tokens come from Fetch on a carriage-return delimiter. Tokens that are
						// empty or a lone line feed are skipped, so blank lines never match an
						// item.
						s = SWStrings.Units.SWStrings.Fetch(ref decoded, Conversions.ToString(Strings.Chr(13)), true, true);
					}
					int topB = FTreeViewItems.Count - 1;
					// Only the first item with a matching name is expanded. Names are compared
					// case-sensitively.
					for(int pC = c; pC <= topB; pC++)
					{
						if(Operators.CompareString(FTreeViewItems[pC].Name, s, false) == 0)
						{
							FTreeViewItems[pC].Expanded = true;
							break;
						}
					}
					// Resetting s makes the inner while fetch a new token on the next pass,
					// instead of matching the same name again.
					s = "";
				}
			}
		}

		void IWBaseInterfaces.IIWInputControl.SetValue(string AValue)
		{
			this.SetValue(AValue);
		}

		/// <summary>
		/// Decides between a toggle and a click. The test parses as (server-side and "opn" prefix)
		/// or "cls" prefix. A "cls" value is therefore always treated as a toggle, while an "opn"
		/// value is a toggle only in server-side mode and is otherwise looked up as an item name.
		/// </summary>
		protected internal override void Submit(string AValue)
		{
			int c = 0;
			bool first1 = Strings.InStr(AValue, "opn", CompareMethod.Binary) == 1;
			bool first = Strings.InStr(AValue, "cls", CompareMethod.Binary) == 1;
			if(FServerSidePlusMinus && first1 || first)
			{
				// Strips the three-letter prefix, so "clsi3" targets item "i3".
				string item = AValue.Substring(3);
				int topA = FTreeViewItems.Count - 1;
				for(int pC = c; pC <= topA; pC++)
				{
					if(Operators.CompareString(FTreeViewItems[pC].Name, item, false) == 0)
					{
						FTreeViewItem = FTreeViewItems[pC];
						// The item's current state is flipped rather than set from the prefix.
						// OnPlusMinus then receives true when the value began with "opn". For
						// example, "clsi3" toggles i3, sets ScrollToName to "i3", and calls the
						// handler with false.
						FTreeViewItem.Expanded = !FTreeViewItem.Expanded;
						FScrollToName = AValue.Substring(3);
						if(FOnPlusMinus != null)
						{
							FOnPlusMinus(FTreeViewItems[pC], first1);
						}
						break;
					}
				}
			}
			else
			{
				FSubmitParam = AValue;
				// Cleared before the search, so Selected is null when no item name equals the
				// posted value.
				FTreeViewItem = null;
				int topA = FTreeViewItems.Count - 1;
				for(int pC = c; pC <= topA; pC++)
				{
					if(Operators.CompareString(FTreeViewItems[pC].Name, AValue, false) == 0)
					{
						FTreeViewItem = FTreeViewItems[pC];
						// The item's own click runs before the tree-level TreeItemClick handler.
						FTreeViewItems[pC].DoClick();
						if(FOnClick != null)
						{
							FOnClick(this, FTreeViewItems[pC]);
						}
						break;
					}
				}
			}
		}

		protected internal override void Loaded()
		{
			base.Loaded();
		}

		/// <summary>
		/// Creates the owned collections and sets the defaults: a 200x200 control, 16x16 item
		/// images, 3-pixel spacing on both axes, auto-indent on, wrapping off, and no
		/// partial-update support.
		/// </summary>
		protected internal override void InitControl()
		{
			base.InitControl();
			Width = 200;
			Height = 200;
			FTreeViewItems = new TIWTreeViewItems(this);
			FTreeViewImages = new TIWTreeViewImages();
			FUseItemImages = true;
			FTreeViewImagesWidth = 16;
			FTreeViewImagesHeight = 16;
			RenderSize = true;
			FItemSpace = new TIWTreeViewItemSpace();
			FItemSpace.HorizontalSpace = 3;
			FItemSpace.VerticalSpace = 3;
			SupportsPartial = false;
			FAutoIndent = true;
			FWrapItems = false;
		}

		protected internal string PlusImageLocation
		{
			get
			{
				string result = null;
				result= this.GetPlusImageLocation();
				return result;
			}
		}

		protected internal string MinusImageLocation
		{
			get
			{
				string result = null;
				result= this.GetMinusImageLocation();
				return result;
			}
		}

		protected internal string OpenFolderImageLocation
		{
			get
			{
				string result = null;
				result= this.GetOpenFolderImageLocation();
				return result;
			}
		}

		protected internal string ClosedFolderImageLocation
		{
			get
			{
				string result = null;
				result= this.GetClosedFolderImageLocation();
				return result;
			}
		}

		protected internal string DocumentImageLocation
		{
			get
			{
				string result = null;
				result= this.GetDocumentImageLocation();
				return result;
			}
		}

		protected internal void SetAutoIndent(bool Value)
		{
			FAutoIndent = Value;
		}

		protected internal void SetTreeViewImagesWidth(int Value)
		{
			// Only a changed value is stored. Setting the same width again does nothing.
			if(Value != FTreeViewImagesWidth)
			{
				FTreeViewImagesWidth = Value;
				_ = DoRefreshControl;
			}
		}

		protected internal void SetTreeViewImagesHeight(int Value)
		{
			if(Value != FTreeViewImagesHeight)
			{
				FTreeViewImagesHeight = Value;
				_ = DoRefreshControl;
			}
		}

		protected internal void SetUseItemImages(bool Value)
		{
			FUseItemImages = Value;
		}

		/// <summary>
		/// Returns the name of the node itself if every ancestor is expanded, else of its nearest
		/// ancestor that is visible. Returns an empty string for a null node.
		/// </summary>
		protected internal string PositionableNodeName(TIWTreeViewItem aNode)
		{
			string result = null;
			TIWTreeViewItem LastNode = null;
			LastNode= LastSubNode(aNode);
			result= (LastNode != null) ? LastNode.Name : "";
			return result;
		}

		/// <summary>
		/// Builds the server-side markup and returns null when there are no items. The result is an
		/// outer div that wraps an inner div with id HTMLName + "-treeview". Only root items (those
		/// without a parent) start a recursion, and the children follow inside RecurseNodes.
		/// </summary>
		protected internal IWHTMLTag.TIWHTMLTag RenderServerSidePlusMinus()
		{
			IWHTMLTag.TIWHTMLTag result = null;
			int LTotalLineCount = 0;
			set_Clip(UseFrame);
			if(Items.Count == 0)
			{
				result= null;
			}
			else
			{
				IWHTMLTag.TIWHTMLTag LDivTag = null;
				LDivTag= new IWHTMLTag.TIWHTMLTag("div", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null);
				try
				{
					LDivTag.AddStringParam("id", HTMLName + "-treeview");
				}
				catch
				{
					object _obj1 = LDivTag;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj1);
					LDivTag = _obj1 as IWHTMLTag.TIWHTMLTag;
					throw;
				}
				result= new IWHTMLTag.TIWHTMLTag("div", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null);
				try
				{
					result.Contents.AddTagAsObject(LDivTag, false);
					int topA = Items.Count - 1;
					for(int pC = 0; pC <= topA; pC++)
					{
						if(Items[pC].ParentItem == null)
						{
							RecurseNodes(this, LDivTag, Items[pC], 0, ref LTotalLineCount);
						}
					}
					// The height is set after recursion because it depends on the visible line
					// count at 16 pixels each. For example, five rendered lines give "height:80;".
					LDivTag.AddStringParam("style", "position:absolute; left:0; top:0; height:" + Borland.Vcl.Units.SysUtils.IntToStr(checked(LTotalLineCount * 16)) + ";");
				}
				catch
				{
					// Frees both tags on failure before rethrowing, so a partly built tree is not
					// returned.
					object _obj2 = LDivTag;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj2);
					LDivTag = _obj2 as IWHTMLTag.TIWHTMLTag;
					object _obj3 = result;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj3);
					result = _obj3 as IWHTMLTag.TIWHTMLTag;
					throw;
				}
			}
			return result;
		}

		/// <summary>
		/// Appends two tags to AParentTag: a hidden status input first, then the template holding
		/// the rendered items. The hidden field's name is HTMLName + "status", which is where the
		/// browser posts the expansion state.
		/// </summary>
		protected internal void RenderInnerHTML(IWMarkupLanguageTag.TIWMarkupLanguageTag AParentTag)
		{
			IWHTMLTag.TIWHTMLTag ScriptTag = null;
			IWHTMLTag.TIWHTMLTag ScriptTag2 = null;
			string TreeExpanded = null;
			int i = 0;
			ScriptTag= new IWHTMLTag.TIWHTMLTag("template", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null);
			try
			{
				// Passes whether a tree-level click handler is set, so the item rendering can
				// decide whether clicks post back.
				ScriptTag.Contents.AddTagCollection(FTreeViewItems.RenderTreeView(this.get_TreeItemClick() != null), true, false);
				ScriptTag.AddStringParam("id", HTMLName + "-tree");
				string StyleProps = "";
				if(StyleRenderOptions.RenderPosition)
				{
					StyleProps = StyleProps + "position: absolute; left: 0; top: 0;";
				}
				if(!WrapItems)
				{
					StyleProps = StyleProps + "white-space:nowrap;";
				}
				ScriptTag.AddStringParam("style", StyleProps);
				TreeExpanded = "";
				int topA = Items.Count - 1;
				for(i = 0; i <= topA; i++)
				{
					if(Items[i].Expanded)
					{
						// Wraps each expanded item's name in quotes and parentheses. Expanded
						// items i1 and i4 give ("i1")("i4"), which is then HTTP-encoded into the
						// hidden field's value.
						TreeExpanded = TreeExpanded + @"(""" + Items[i].Name + @""")";
					}
				}
				ScriptTag2= new IWHTMLTag.TIWHTMLTag("hidden", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null);
				try
				{
					ScriptTag2.AddStringParam("type", "hidden");
					ScriptTag2.AddStringParam("name", HTMLName + "status");
					// In frame mode the hidden input gets only a name attribute and no id.
					if(!UseFrame)
					{
						ScriptTag2.AddStringParam("id", HTMLName + "status");
					}
					ScriptTag2.AddStringParam("value", Borland.Vcl.Units.HTTPApp.HTTPEncode(TreeExpanded));
				}
				catch
				{
					object _obj4 = ScriptTag2;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj4);
					ScriptTag2 = _obj4 as IWHTMLTag.TIWHTMLTag;
					throw;
				}
			}
			catch
			{
				object _obj5 = ScriptTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj5);
				ScriptTag = _obj5 as IWHTMLTag.TIWHTMLTag;
				throw;
			}
			AParentTag.Contents.AddTagAsObject(ScriptTag2, false);
			AParentTag.Contents.AddTagAsObject(ScriptTag, false);
		}

		protected internal void SetWrapItems(bool Value)
		{
			FWrapItems = Value;
		}

		/// <summary>
		/// Frees the three objects this control owns before the base disposes the control itself.
		/// </summary>
		protected override void Dispose(bool ADispose)
		{
			object _obj6 = FTreeViewItems;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj6);
			FTreeViewItems = _obj6 as TIWTreeViewItems;
			object _obj7 = FTreeViewImages;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj7);
			FTreeViewImages = _obj7 as TIWTreeViewImages;
			object _obj8 = FItemSpace;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj8);
			FItemSpace = _obj8 as TIWTreeViewItemSpace;
			base.Dispose(ADispose);
		}

		/// <summary>
		/// Builds the XML "control" element for an async update. Its innerHTML child is filled by
		/// RenderInnerHTML, and the listed common properties are added next to it. The direct cast
		/// of the context throws if the caller passes any other context type.
		/// </summary>
		public override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			IWXMLTag.TIWXMLTag result = null;
			FContext = (IWRenderContext.TIWComponent40Context)(object)AContext;
			IWXMLTag.TIWXMLTag XMLTag = null;
			IWMarkupLanguageTag.TIWMarkupLanguageTag InnerHTMLTag = null;
			XMLTag= new IWXMLTag.TIWXMLTag("control");
			try
			{
				XMLTag.AddStringParam("controlid", HTMLName);
				XMLTag.AddStringParam("type", "IWTreeView");
				InnerHTMLTag= XMLTag.Contents.AddTag("innerHTML", false);
				RenderInnerHTML(InnerHTMLTag);
				RenderAsyncCommonProperties(AContext, XMLTag, IWControl.TIWAsyncCommonPropToRender.acpEnabled | IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
			}
			catch
			{
				object _obj9 = XMLTag;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj9);
				XMLTag = _obj9 as IWXMLTag.TIWXMLTag;
			}
			result= XMLTag;
			return result;
		}

		public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
		{
			// Uses as rather than a direct cast, so any other context type leaves FContext null.
			FContext = (object)AContext as IWRenderContext.TIWComponent40Context;
			IWHTMLTag.TIWHTMLTag result = null;
			if(FServerSidePlusMinus)
			{
				result= RenderServerSidePlusMinus();
			}
			else
			{
				set_Clip(UseFrame);
				if(Items.Count == 0)
				{
					result= null;
				}
				else
				{
					FContext.AddScriptFile(@"widgets/IWTreeview");
					// Builds the init script that creates the tree in the browser from
					// BuildTreeScript's output. During a partial update the names are prefixed
					// with "window.parent." so the script reaches the parent window.
					string s = SWSystem.Units.SWSystem.iif(FContext.WebApplication.IsPartialUpdate, "window.parent.", "") + HTMLName + @" = new IWFX_IWTreeViewNewTreeImpl().createTreeView(""" + @"""," + BuildTreeScript(AContext, this, null) + @"," + "" + SWSystem.Units.SWSystem.iif(FContext.WebApplication.IsPartialUpdate, "window.parent.", "") + "IWResolveImages," + SWSystem.Units.SWSystem.iif(FContext.WebApplication.IsPartialUpdate, "window.parent.", "") + HTMLName + @"-tree""),IWCL[""" + HTMLName + @"-tree_status""]" + ");";
					s = @"IWCL." + HTMLName + "IWCL){" + s + @"};";
					IWRenderContext.TIWComponent40Context LContext = FContext;
					// Caches the closed-folder image under HTMLName + "-img" ahead of time.
					LContext.CacheImage(HTMLName + @"-img", LContext.WebApplication.InternalURLBase + @"/gfx/IWTreeView_closed.gif");
					// A full page load queues the script in the normal init procedure. A partial
					// update queues it in the update init procedure instead.
					if(!FContext.WebApplication.IsPartialUpdate)
					{
						FContext.AddToInitProc(s);
					}
					else
					{
						FContext.AddToUpdateInitProc(s);
					}
					IWHTMLTag.TIWHTMLTag DivTag = null;
					DivTag= new IWHTMLTag.TIWHTMLTag("div", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null);
					try
					{
						RenderInnerHTML(DivTag);
					}
					catch
					{
						object _obj10 = DivTag;
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj10);
						DivTag = _obj10 as IWHTMLTag.TIWHTMLTag;
						throw;
					}
					result= DivTag;
				}
			}
			// A null ScrollToName counts as empty here, because CompareString treats null as "".
			// When a name matches, PositionableNodeName picks the nearest visible node, and a call
			// to the position function is queued as the last init code.
			if(Operators.CompareString(FScrollToName, "", false) != 0)
			{
				int topA = Items.Count - 1;
				for(int i = 0; i <= topA; i++)
				{
					if(Operators.CompareString(Items[i].Name, FScrollToName, false) == 0)
					{
						string LasySubName = PositionableNodeName(Items[i]);
						if(Operators.CompareString(LasySubName, "", false) == 0)
						{
							break;
						}
						((IWRenderContext.TIWComponent40Context)(object)AContext).AddToInitProcDoLastCode("position" + HTMLName + "Tree( \"" + LasySubName + "\" );");
						break;
					}
				}
			}
			// The position function is emitted only when markup was produced. It scrolls the
			// control so the target node sits 40 pixels below the top.
			if(result!=null )
			{
				IWHTMLTag.TIWHTMLTag textNode = null;
				textNode=result.Contents.AddTag("script",false);
				textNode.AddStringParam("language","javascript");
				textNode.Contents.AddText("function position"+HTMLName+@"Tree( iNodeID ) {",false);
				textNode.Contents.AddText("  FindElem( \"" + HTMLName + "\").scrollTop =",false);
				textNode.Contents.AddText("    FindElem( iNodeID ).offsetTop - 40;",false);
				textNode.Contents.AddText("  return true;",false);
				textNode.Contents.AddText("}",false);
			}
			return result;
		}

		public string GetSubmitParam()
		{
			string result = null;
			result= this.FSubmitParam;
			return result;
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public TIWTreeViewItems Items
		{
			get
			{
				TIWTreeViewItems result = default(TIWTreeViewItems);
				result= this.FTreeViewItems;
				return result;
			}
			set
			{
				SetTreeViewItems(value);
			}
		}

		/// <summary>
		///the item that was last clicked
		///</summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		public TIWTreeViewItem Selected
		{
			get
			{
				TIWTreeViewItem result = default(TIWTreeViewItem);
				result= this.FTreeViewItem;
				return result;
			}
			set
			{
				FTreeViewItem = value;
			}
		}

		/// <summary>
		/// Frees and recreates the item and image collections as empty ones. ItemSpace is kept.
		/// </summary>
		public void ClearAll()
		{
			object _obj11 = FTreeViewItems;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj11);
			FTreeViewItems = _obj11 as TIWTreeViewItems;
			object _obj12 = FTreeViewImages;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref _obj12);
			FTreeViewImages = _obj12 as TIWTreeViewImages;
			FTreeViewItems = new TIWTreeViewItems(this);
			FTreeViewImages = new TIWTreeViewImages();
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new string FriendlyName
		{
			get
			{
				string result = null;
				result= base.FriendlyName;
				return result;
			}
			set
			{
				base.FriendlyName= value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new IWFont.TIWFont WebFont
		{
			get
			{
				IWFont.TIWFont result = default(IWFont.TIWFont);
				result= base.WebFont;
				return result;
			}
			set
			{
				base.WebFont= value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public bool AutoIndent
		{
			get
			{
				bool result = false;
				result= this.FAutoIndent;
				return result;
			}
			set
			{
				SetAutoIndent(value);
			}
		}

		/// <summary>
		///contains the vertical and horizontal space
		///around each node item
		///</summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public TIWTreeViewItemSpace ItemSpace
		{
			get
			{
				TIWTreeViewItemSpace result = default(TIWTreeViewItemSpace);
				result= this.FItemSpace;
				return result;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public string TreeNodes
		{
			get
			{
				string result = null;
				result= this.FTreeNodes;
				return result;
			}
			set
			{
				FTreeNodes = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TIWTreeViewImages TreeViewImages
		{
			get
			{
				TIWTreeViewImages result = default(TIWTreeViewImages);
				result= this.FTreeViewImages;
				return result;
			}
			// Stores the given instance directly, unlike Items, which copies through Assign.
			set
			{
				FTreeViewImages = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public bool UseItemImages
		{
			get
			{
				bool result = false;
				result= this.FUseItemImages;
				return result;
			}
			set
			{
				SetUseItemImages(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public int TreeViewImagesWidth
		{
			get
			{
				int result = 0;
				result= this.FTreeViewImagesWidth;
				return result;
			}
			set
			{
				SetTreeViewImagesWidth(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public int TreeViewImagesHeigth
		{
			get
			{
				int result = 0;
				result= this.FTreeViewImagesHeight;
				return result;
			}
			set
			{
				SetTreeViewImagesHeight(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public new bool UseFrame
		{
			get
			{
				bool result = false;
				result= base.UseFrame;
				return result;
			}
			set
			{
				base.UseFrame= value;
			}
		}

		/// <summary>
		///called when an item is clicked
		///</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TIWTreeViewClickEvent get_TreeItemClick()
		{
			TIWTreeViewClickEvent result = default(TIWTreeViewClickEvent);
			result= FOnClick;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_TreeItemClick(TIWTreeViewClickEvent Value)
		{
			FOnClick = Value;
		}

		/// <summary>
		///defines an element on the HTML page, that the page
		/// should scroll to after it is rendered
		///</summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string ScrollToName
		{
			get
			{
				string result = null;
				result= this.FScrollToName;
				return result;
			}
			set
			{
				FScrollToName= value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute((short)0)]
		public bool WrapItems
		{
			get
			{
				bool result = false;
				result= this.FWrapItems;
				return result;
			}
			set
			{
				SetWrapItems(value);
			}
		}

		/// <summary>
		/// Chooses the server-side render path, and also lets "opn" postbacks be treated as toggles
		/// in Submit.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool DoServerSidePlusMinus
		{
			get
			{
				bool result = false;
				result= this.FServerSidePlusMinus;
				return result;
			}
			set
			{
				FServerSidePlusMinus= value;
			}
		}

		/// <summary>
		///event for server-side plus/minus
		///</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TTreeViewPlusMinusProc get_OnPlusMinus()
		{
			TTreeViewPlusMinusProc result = default(TTreeViewPlusMinusProc);
			result= FOnPlusMinus;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPlusMinus(TTreeViewPlusMinusProc Value)
		{
			FOnPlusMinus = Value;
		}

		public TIWTreeView(System.ComponentModel.Component AOwner) : base(AOwner) {}

		/// <summary>
		/// These members forward to the base control so the explicit interface implementations
		/// reach the inherited behavior.
		/// </summary>
		protected internal new IWBaseInterfaces.TSubmitProc getSubmitProc() { return base.getSubmitProc();}

		IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc() {return this.getSubmitProc();}

		public new IWTypes.TIWControlEncode get_ControlEncode() { return base.ControlEncode;}

		public new void set_ControlEncode(IWTypes.TIWControlEncode AValue) {base.ControlEncode=AValue;}

		protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile) { base.SetFileValue(AFile);}

		protected internal new bool get_Editable() { return base.Editable;}

		protected internal override void set_Editable(bool aValue) {base.set_Editable(aValue);}

		protected internal new bool get_NonEditableAsLabel() { return base.NonEditableAsLabel;}

		protected internal new void set_NonEditableAsLabel(bool AValue) {base.NonEditableAsLabel=AValue;}

		protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames) { base.GetInputControlNames(ANames);}

		protected internal override bool IsForThisControl(string AName) { return base.IsForThisControl(AName);}

		/// <summary>
		/// Writes one span for aNode into aFDiv, counts it as one line, and then recurses only into
		/// the children of expanded nodes. A collapsed subtree therefore adds no spans and no
		/// lines. For example, an expanded root with two leaf children produces three lines: the
		/// root at depth 0 and the leaves at depth 1, each leaf indented by 16 pixels.
		/// </summary>
		private static void RecurseNodes(TIWTreeView awtv, IWHTMLTag.TIWHTMLTag aFDiv, TIWTreeViewItem aNode, int InDepth, ref int InLineTotal)
		{
			IWHTMLTag.TIWHTMLTag LImageTag = null;
			IWHTMLTag.TIWHTMLTag LLinkTag = null;
			string LImageURL = null;
			IWHTMLTag.TIWHTMLTag LSpanTag = aFDiv.Contents.AddTag("SPAN", false);
			LSpanTag.AddStringParam("", aNode.Name);
			LSpanTag.AddStringParam("", aNode.Css);
			LSpanTag.AddStringParam("", "white-space: nowrap");
			// Indentation is a spacer image whose width is 16 pixels per depth level. Root nodes
			// get no spacer.
			if(InDepth > 0)
			{
				LImageTag = LSpanTag.Contents.AddTag("", false);
				LImageTag.AddStringParam("", awtv.FContext.WebApplication.InternalURLBase + "/gfx/tp.gif");
				LImageTag.AddIntegerParam("", 0);
				LImageTag.AddIntegerParam("", checked(16 * InDepth));
				LImageTag.AddIntegerParam("", 16);
			}
			LImageURL = "";
			// Nodes with children get a 11x9 expander link. Its postback is "cls" plus the name
			// when the node is expanded and "opn" plus the name when collapsed, together with the
			// matching minus/open-folder or plus/closed-folder images. Leaves get a same-sized
			// spacer and the document image instead.
			if(aNode.FSubItems.Count > 0)
			{
				LLinkTag = LSpanTag.Contents.AddTag("", false);
				LImageTag = LLinkTag.Contents.AddTag("", false);
				LImageTag.AddIntegerParam("", 0);
				LImageTag.AddIntegerParam("", 11);
				LImageTag.AddIntegerParam("", 9);
				if(aNode.Expanded)
				{
					LLinkTag.AddStringParam("", "" + aNode.TreeView.HTMLName + "', 'cls" + aNode.Name + "");
					LLinkTag.AddStringParam("", "SubmitClick('" + aNode.TreeView.HTMLName + "', 'cls" + aNode.Name + "'); return false;");
					LImageTag.AddStringParam("", aNode.MinusImageLocation);
					LImageURL = aNode.OpenFolderImageLocation;
				}
				else
				{
					LLinkTag.AddStringParam("", "" + aNode.TreeView.HTMLName + "', 'opn" + aNode.Name + "");
					LLinkTag.AddStringParam("", "SubmitClick('" + aNode.TreeView.HTMLName + "', 'opn" + aNode.Name + "'); return false;");
					LImageTag.AddStringParam("", aNode.PlusImageLocation);
					LImageURL = aNode.ClosedFolderImageLocation;
				}
			}
			else
			{
				LImageTag = LSpanTag.Contents.AddTag("", false);
				LImageTag.AddStringParam("", awtv.FContext.WebApplication.InternalURLBase + "/gfx/tp.gif");
				LImageTag.AddIntegerParam("", 0);
				LImageTag.AddIntegerParam("", 11);
				LImageTag.AddIntegerParam("", 9);
				LImageURL = aNode.DocumentImageLocation;
			}
			LImageTag = LSpanTag.Contents.AddTag("", false);
			LImageTag.AddStringParam("", LImageURL);
			LImageTag.AddIntegerParam("", 0);
			LImageTag.AddIntegerParam("", 16);
			LImageTag.AddIntegerParam("", 16);
			if(awtv.FOnClick != null || aNode.get_OnClick() != null || Operators.CompareString(Borland.Vcl.Units.SysUtils.Trim(aNode.FURL), "", false) != 0)
			{
				LLinkTag = LSpanTag.Contents.AddTag("", false);
			}
			else
			{
				LLinkTag = LSpanTag.Contents.AddTag("", false);
			}
			// The caption posts a click only when the node has no URL and a click handler exists
			// on the node or on the tree. Otherwise the node's URL is used.
			if(Operators.CompareString(Borland.Vcl.Units.SysUtils.Trim(aNode.FURL), "", false) == 0 && (aNode.get_OnClick() != null || awtv.FOnClick != null))
			{
				LLinkTag.AddStringParam("", "" + aNode.TreeView.HTMLName + "" + aNode.Name + "");
				LLinkTag.AddStringParam("", "SubmitClick('" + aNode.TreeView.HTMLName + "" + aNode.Name + "'); return false;");
			}
			else
			{
				LLinkTag.AddStringParam("", aNode.FURL);
			}
			if(Operators.CompareString(Borland.Vcl.Units.SysUtils.Trim(aNode.FHint), "", false) != 0)
			{
				LLinkTag.AddStringParam("", Borland.Vcl.Units.SysUtils.StringReplace(aNode.FHint, "", "", Borland.Vcl.TReplaceFlags.rfReplaceAll));
			}
			// A node's CSS takes priority over its font. The font style is written only when there
			// is no CSS and the font is enabled.
			if(Operators.CompareString(aNode.Css, "", false) != 0)
			{
				LLinkTag.AddStringParam("", aNode.Css);
			}
			else if(aNode.Font.Enabled)
			{
				LLinkTag.AddStringParam("", aNode.Font.FontToStringStyle(awtv.FContext.WebApplication.Browser, null));
			}
			LLinkTag.Contents.AddText(aNode.Caption, false);
			LLinkTag.Contents.AddTag("br", false);
			InLineTotal = checked(InLineTotal + 1);
			if(aNode.Expanded)
			{
				int topA = aNode.FSubItems.Count - 1;
				for(int pC = 0; pC <= topA; pC++)
				{
					RecurseNodes(awtv, aFDiv, aNode.FSubItems.get_Items(pC) as TIWTreeViewItem, checked(InDepth + 1), ref InLineTotal);
				}
			}
		}

		/// <summary>
		/// Builds the nested tree description for the client script. With a null AItems it starts
		/// from the root items, collected into a temporary list that the finally block frees. Lists
		/// passed in by recursive calls belong to their items and are not freed.
		/// </summary>
		private static string BuildTreeScript(IWRenderContext.TIWBaseHTMLComponentContext AContext, TIWTreeView ATreeView, Borland.Vcl.TList AItems)
		{
			string result = "";
			TIWTreeViewItem LItem = null;
			int LDepth = 0;
			Borland.Vcl.TList LItems = AItems;
			if(AItems == null)
			{
				LItems = new Borland.Vcl.TList();
				int topA = ATreeView.Items.Count - 1;
				for(int pC = 0; pC <= topA; pC++)
				{
					if(ATreeView.Items[pC].ParentItem == null)
					{
						LItems.Add((object)ATreeView.Items[pC]);
					}
				}
			}
			try
			{
				int topB = LItems.Count - 1;
				for(int pC = 0; pC <= topB; pC++)
				{
					// Depth starts at 1 and grows by one for each parent found. The indent is two
					// spaces per level, so a root gets 2 spaces and its child gets 4.
					LDepth = 1;
					LItem = LItems.get_Items(pC) as TIWTreeViewItem;
					for(; LItem.ParentItem != null; LItem = LItem.ParentItem)
					{
						LDepth = checked(LDepth + 1);
					}
					LItem = LItems.get_Items(pC) as TIWTreeViewItem;
					result = result + Borland.Delphi.Units.System.StringOfChar(' ', checked(LDepth * 2)) + "" + SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + "" + SWSystem.Units.SWSystem.iif(AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + ATreeView.HTMLName + "" + "" + LItem.Name + "" + "";
					if(LItem.FSubItems.Count > 0)
					{
						// Recurses into the item's own children and nests their text inside this
						// item's entry.
						result = result + "" + BuildTreeScript(AContext, ATreeView, LItem.FSubItems) + "";
					}
					else
					{
						result = result + "";
					}
					if(pC == checked(LItems.Count - 1))
					{
						result = result + "";
					}
					else
					{
						result = result + "";
					}
				}
				// Closes the list with one ')' per item in it. For example, three roots end with
				// ")))".
				result = result + Borland.Delphi.Units.System.StringOfChar(')', LItems.Count);
			}
			finally
			{
				if(AItems == null)
				{
					LItems.Free();
				}
			}
			return result;
		}

		/// <summary>
		/// A node is visible when every ancestor is expanded. Root nodes always count as visible,
		/// and the node's own Expanded flag is never checked.
		/// </summary>
		private static bool IsNodeVisible(TIWTreeViewItem aNode)
		{
			bool result = false;
			if(aNode.ParentItem == null)
			{
				result = true;
			}
			else if(aNode.ParentItem.Expanded)
			{
				result = IsNodeVisible(aNode.ParentItem);
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Walks up from aNode to the first visible node. For example, if c sits under a collapsed
		/// b, and b sits under an expanded root a, then c is not visible, but b is, so b is
		/// returned. Returns null only when aNode is null.
		/// </summary>
		private static TIWTreeViewItem LastSubNode(TIWTreeViewItem aNode)
		{
			TIWTreeViewItem result = null;
			if(aNode == null)
			{
				result = null;
			}
			else if(IsNodeVisible(aNode))
			{
				result = aNode;
			}
			else
			{
				result = LastSubNode(aNode.ParentItem);
			}
			return result;
		}
	}
}
