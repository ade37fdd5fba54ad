/*
 * Server-side web tree control that turns a flat collection of items, linked by ParentItem, into
 * an HTML tree and reads the user's expand and click actions back from posted form values.
 * RenderHTML picks one of two modes. With DoServerSidePlusMinus set, FillServerSideTreeView builds
 * static markup whose plus/minus links post "opn" or "cls" plus an item name to Submit, and the
 * tree is rebuilt on the next render. Otherwise GenerateClientTree emits a script of nested
 * AddTVItem calls for IWTree.js, and RenderInnerHTML writes a hidden status field of expanded
 * names that SetValue parses on the next post. FScrollToName, set by Submit, makes the following
 * render scroll to the nearest visible node.
 */
namespace IWTreeview
{
[Borland.Delphi.TUnitNameAttribute("IWTreeview")]
public partial class TIWTreeView : IWControl.TIWCustomControl, IWBaseInterfaces.IIWInputControl, IWBaseInterfaces.IIWSubmitControl
{
  /// <summary>
  /// Per-render state passed by ref through the recursive FillServerSideTreeView, so every level
  /// appends to the same container and shares one line counter.
  /// </summary>
  private struct TServerSideTreeFrame
  {
    /// <summary>
    /// The container DIV that every rendered item SPAN is appended to.
    /// </summary>
    public IWHTMLTag.TIWHTMLTag LDivTag;
    /// <summary>
    /// Counts rendered rows; RenderServerSidePlusMinus multiplies it by 16 to size the container.
    /// </summary>
    public System.Int32 LTotalLineCount;
    /// <summary>
    /// Scratch value for the folder or document icon chosen for the item being rendered; reset for
    /// each item.
    /// </summary>
    public System.String LImageURL;
  }

  /// <summary>
  /// Carries the render context into the recursive GenerateClientTree so nested calls can test
  /// IsPartialUpdate.
  /// </summary>
  private struct TClientTreeFrame
  {
    public IWRenderContext.TIWBaseHTMLComponentContext AContext;
  }

  /// <summary>
  /// Name of the item to scroll to on the next render; Submit sets it when a node is toggled, and
  /// RenderHTML reads it.
  /// </summary>
  internal System.String FScrollToName;
  internal System.Boolean FUseItemImages;
  internal System.Boolean FDoServerSidePlusMinus;
  /// <summary>
  /// Single handler raised by Submit after a server-side toggle; the event accessors replace it
  /// rather than chain to it.
  /// </summary>
  internal TTreeViewPlusMinusProc FOnPlusMinus;
  internal System.Boolean FAutoIndent;
  internal System.Boolean FWrapItems;
  /// <summary>
  /// Set at the start of RenderHTML and RenderAsync; the image location getters and
  /// FillServerSideTreeView read it, so they only work during or after a render.
  /// </summary>
  protected internal IWRenderContext.TIWComponent40Context FContext;
  /// <summary>
  /// Only GetUniqueName advances this counter.
  /// </summary>
  protected internal System.Int32 FUniqueCounter;
  /// <summary>
  /// Holds the raw value of the last click post; the plus/minus branch of Submit leaves it
  /// unchanged.
  /// </summary>
  protected internal System.String FSubmitParam;
  protected internal System.String FTreeNodes;
  protected internal TIWTreeViewItems FTreeViewItems;
  protected internal TIWTreeViewImages FTreeViewImages;
  protected internal TIWTreeViewItemSpace FItemSpace;
  protected internal System.Int32 FTreeViewImagesWidth;
  protected internal System.Int32 FTreeViewImagesHeight;
  /// <summary>
  /// The item last clicked or toggled, exposed through Selected; a click post that matches no name
  /// sets it to null.
  /// </summary>
  protected internal TIWTreeViewItem FTreeViewItem;
  protected internal TIWTreeViewClickEvent FOnClick;
  /// <summary>
  /// Builds names of the form "i" plus the incremented counter, so a counter of 4 yields "i5"; the
  /// checked add throws on overflow instead of wrapping.
  /// </summary>
  protected internal System.String GetUniqueName()
  {
    this.FUniqueCounter = checked(this.FUniqueCounter + 1);
    System.String Result = ("i" + Borland.Vcl.Units.SysUtils.IntToStr(this.FUniqueCounter));
    return Result;
  } //TIWTreeView.GetUniqueName
  
  /// <summary>
  /// Items is hidden from the property browser, so it is persisted here as a custom "Items"
  /// property that ReadData and WriteData stream as a collection.
  /// </summary>
  protected internal override void DefineProperties(Borland.Vcl.TFiler AFiler)
  {
    base.DefineProperties(AFiler);
    AFiler.DefineProperty("Items", new Borland.Vcl.TReaderProc(this.ReadData), 
      new Borland.Vcl.TWriterProc(this.WriteData), true);
  } //TIWTreeView.DefineProperties
  
  protected internal void ReadData(Borland.Vcl.TReader AReader)
  {
    // Checks that the stream's next value is a collection marker before reading, so a malformed
    // stream fails here instead of partway through the items.
    AReader.CheckValue(Borland.Vcl.TValueType.vaCollection);
    AReader.ReadCollection(this.Items);
  } //TIWTreeView.ReadData
  
  protected internal void WriteData(Borland.Vcl.TWriter AWriter)
  {
    AWriter.WriteCollection(this.Items);
  } //TIWTreeView.WriteData
  
  /// <summary>
  /// Assign copies the given items into the existing collection, so this control keeps its own
  /// collection object and the caller keeps its own.
  /// </summary>
  protected internal void SetTreeViewItems([System.Runtime.InteropServices.InAttribute] TIWTreeViewItems AValue)
  {
    this.FTreeViewItems.Assign(AValue);
  } //TIWTreeView.SetTreeViewItems
  
  /// <summary>
  /// The configured plus image location is passed both as the test and as the chosen value of iif,
  /// with the built-in gfx image under InternalURLBase as the alternative. The four getters below
  /// follow the same pattern for their own images.
  /// </summary>
  protected internal System.String GetPlusImageLocation()
  {
    return SWSystem.Units.SWSystem.iif(this.FTreeViewImages.PlusImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.PlusImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + 
      "/gfx/TreeView_plus.gif");
  } //TIWTreeView.GetPlusImageLocation
  
  protected internal System.String GetMinusImageLocation()
  {
    return SWSystem.Units.SWSystem.iif(this.FTreeViewImages.MinusImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.MinusImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + 
      "/gfx/TreeView_minus.gif");
  } //TIWTreeView.GetMinusImageLocation
  
  protected internal System.String GetClosedFolderImageLocation()
  {
    return SWSystem.Units.SWSystem.iif(this.FTreeViewImages.ClosedFolderImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.ClosedFolderImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + 
      "/gfx/TreeView_closed.gif");
  } //TIWTreeView.GetClosedFolderImageLocation
  
  protected internal System.String GetDocumentImageLocation()
  {
    return SWSystem.Units.SWSystem.iif(this.FTreeViewImages.DocumentImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.DocumentImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + 
      "/gfx/TreeView_document.gif");
  } //TIWTreeView.GetDocumentImageLocation
  
  protected internal System.String GetOpenFolderImageLocation()
  {
    return SWSystem.Units.SWSystem.iif(this.FTreeViewImages.OpenFolderImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FTreeViewImages.OpenFolderImage.Location(
      IWGlobal.Units.IWGlobal.GServerController.FilesURL), this.FContext.WebApplication.InternalURLBase + 
      "/gfx/TreeView_open.gif");
  } //TIWTreeView.GetOpenFolderImageLocation
  
  /// <summary>
  /// Applies the hidden status field written by RenderInnerHTML, whose value is a comma-delimited
  /// list of expanded item names, to the items' Expanded flags.
  /// </summary>
  protected internal virtual void SetValue([System.Runtime.InteropServices.InAttribute] System.String AValue)
  {
    // The parent is notified with the raw value before it is decoded or applied.
    if (IWBaseInterfaces.Units.IWBaseInterfaces.RequiresUpdateNotification(this.Parent))
      IWBaseInterfaces.Units.IWBaseInterfaces.UpdateNotifiedInterface(this.Parent).NotifyUpdate(this, AValue);
    Borland.Delphi.AnsiString lEncoded = AValue;
    Borland.Delphi.AnsiString lDecoded = Borland.Vcl.Units.HTTPApp.HTTPDecode(lEncoded);
    System.String lStatus = lDecoded;
    // A blank or whitespace-only status leaves every Expanded flag as it was; only a non-empty
    // status collapses everything and re-expands the listed names.
    if (!System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(lStatus)))
    {
      // Every item is collapsed first, so any item missing from the list ends up closed.
      for (System.Int32 i = 0; i < this.Items.Count; i++)
      {
        this.Items[i].Expanded = false;
      }
      System.String lName = "";
      while (!System.String.IsNullOrEmpty(lStatus))
      {
        // RenderInnerHTML wraps each name in commas, giving values like ",A,,B,". This inner loop
        // fetches until it gets a non-empty piece that is not a lone comma, or until the status
        // runs out.
        while (((lName == ",") || (System.String.IsNullOrEmpty(lName))) && 
          (!System.String.IsNullOrEmpty(lStatus)))
        {
          lName = SWStrings.Units.SWStrings.Fetch(ref lStatus, ",", true, true);
        }
        // A linear search by Name; only the first item with that name is expanded, and a name
        // matching no item is skipped.
        for (System.Int32 i = 0; i < this.Items.Count; i++)
        {
          if (this.Items[i].Name == lName)
          {
            this.Items[i].Expanded = true;
            break;
          }
        }
        // Reset so that the inner fetch loop runs again for the next name.
        lName = "";
      }
    }
  } //TIWTreeView.SetValue
  
  /// <summary>
  /// Interface entry point that forwards to the virtual SetValue, so overrides also apply when the
  /// framework calls through IIWInputControl.
  /// </summary>
  void IWBaseInterfaces.IIWInputControl.SetValue(System.String AValue)
  {
    SetValue(AValue);
  } //TIWTreeView.IWBaseInterfaces.IIWInputControl.SetValue
  
  /// <summary>
  /// Handles a posted value. Posts starting with "opn" or "cls" toggle a node when server-side
  /// plus/minus is on, and any other post is treated as a click on the item with that exact name.
  /// </summary>
  protected internal override void Submit([System.Runtime.InteropServices.InAttribute] System.String AValue)
  {
    // Pos returning 1 means the value starts with the prefix; for example, "opni3" gives lOpen
    // true and the item name "i3".
    System.Boolean lOpen = Borland.Delphi.Units.System.Pos("opn", AValue) == 1;
    System.Boolean lClose = Borland.Delphi.Units.System.Pos("cls", AValue) == 1;
    // With DoServerSidePlusMinus off, a value such as "opni3" is not split and is looked up as an
    // item name in the click branch.
    if ((this.FDoServerSidePlusMinus) && ((lOpen) || (lClose)))
    {
      // Strips the three-letter prefix; a prefix was confirmed above, so the value has at least
      // three characters.
      System.String lName = AValue.Substring(3);
      for (System.Int32 i = 0; i < this.Items.Count; i++)
      {
        if (this.Items[i].Name == lName)
        {
          this.FTreeViewItem = this.Items[i];
          // Toggles the flag rather than setting it from the prefix; lOpen is only reported to the
          // handler.
          this.FTreeViewItem.Expanded = (!this.FTreeViewItem.Expanded);
          // Remembered so the next RenderHTML scrolls back to the node that was just toggled.
          this.FScrollToName = AValue.Substring(3);
          // The handler receives the toggled item and true when the post asked to open it.
          if (this.FOnPlusMinus != null)
            this.FOnPlusMinus(this.Items[i], lOpen);
          break;
        }
      }
    }
    else
    {
      // Stored before the search, so GetSubmitParam returns the value even when no item matches.
      this.FSubmitParam = AValue;
      // Cleared first so that Selected is null when the posted name matches no item.
      this.FTreeViewItem = null;
      for (System.Int32 i = 0; i < this.Items.Count; i++)
      {
        if (this.Items[i].Name == AValue)
        {
          this.FTreeViewItem = this.Items[i];
          // The item's own click handling runs before the control-level TreeItemClick handler.
          this.Items[i].DoClick();
          if (this.FOnClick != null)
            this.FOnClick.Invoke(this, this.Items[i]);
          break;
        }
      }
    }
  } //TIWTreeView.Submit
  
  protected internal override void Loaded()
  {
    base.Loaded();
  } //TIWTreeView.Loaded
  
  /// <summary>
  /// Sets the defaults for a new control: a 200x200 size, 16x16 item images, 3-pixel item spacing,
  /// auto-indent on and wrapping off.
  /// </summary>
  protected internal override void InitControl()
  {
    base.InitControl();
    this.Width = 200;
    this.Height = 200;
    this.FTreeViewItems = new TIWTreeViewItems(this);
    this.FTreeViewImages = new TIWTreeViewImages();
    this.FUseItemImages = true;
    this.FTreeViewImagesWidth = 16;
    this.FTreeViewImagesHeight = 16;
    this.RenderSize = true;
    this.FItemSpace = new TIWTreeViewItemSpace();
    this.FItemSpace.HorizontalSpace = 3;
    this.FItemSpace.VerticalSpace = 3;
    // This control renders itself in full and does not take part in partial updates.
    this.set_SupportsPartial(false);
    this.FAutoIndent = true;
    this.FWrapItems = false;
  } //TIWTreeView.InitControl
  
  protected internal System.String PlusImageLocation
  {
    get
    {
      return this.GetPlusImageLocation();
    }
  }
  
  protected internal System.String MinusImageLocation
  {
    get
    {
      return this.GetMinusImageLocation();
    }
  }
  
  protected internal System.String OpenFolderImageLocation
  {
    get
    {
      return this.GetOpenFolderImageLocation();
    }
  }
  
  protected internal System.String ClosedFolderImageLocation
  {
    get
    {
      return this.GetClosedFolderImageLocation();
    }
  }
  
  protected internal System.String DocumentImageLocation
  {
    get
    {
      return this.GetDocumentImageLocation();
    }
  }
  
  /// <summary>
  /// Unlike the image size setters, this setter and the other boolean setters below do not set
  /// DoRefreshControl.
  /// </summary>
  protected internal void SetAutoIndent([System.Runtime.InteropServices.InAttribute] System.Boolean Value)
  {
    this.FAutoIndent = Value;
    return;
  } //TIWTreeView.SetAutoIndent
  
  /// <summary>
  /// DoRefreshControl is raised only when the width actually changes; assigning the current value
  /// does nothing. The height setter below works the same way.
  /// </summary>
  protected internal void SetTreeViewImagesWidth([System.Runtime.InteropServices.InAttribute] System.Int32 Value)
  {
    if (Value != this.FTreeViewImagesWidth)
    {
      this.FTreeViewImagesWidth = Value;
      this.DoRefreshControl = true;
    }
  } //TIWTreeView.SetTreeViewImagesWidth
  
  protected internal void SetTreeViewImagesHeight([System.Runtime.InteropServices.InAttribute] System.Int32 Value)
  {
    if (Value != this.FTreeViewImagesHeight)
    {
      this.FTreeViewImagesHeight = Value;
      this.DoRefreshControl = true;
    }
  } //TIWTreeView.SetTreeViewImagesHeight
  
  protected internal void SetUseItemImages([System.Runtime.InteropServices.InAttribute] System.Boolean Value)
  {
    this.FUseItemImages = Value;
    return;
  } //TIWTreeView.SetUseItemImages
  
  /// <summary>
  /// Returns the name of the node itself if every ancestor is expanded, otherwise the nearest
  /// ancestor that is visible; it returns "" only for a null node.
  /// </summary>
  protected internal System.String PositionableNodeName([System.Runtime.InteropServices.InAttribute] TIWTreeViewItem aNode)
  {
    System.String Result;
    TIWTreeViewItem lNode = FindBrowsableNode(aNode);
    if (lNode != null)
      Result = lNode.Name;
    else
      Result = "";
    return Result;
  } //TIWTreeView.PositionableNodeName
  
  /// <summary>
  /// Builds the static markup for server-side plus/minus mode: an outer DIV containing a
  /// "Container" DIV with one row per visible item. It returns null when there are no items.
  /// </summary>
  protected internal IWHTMLTag.TIWHTMLTag RenderServerSidePlusMinus()
  {
    IWHTMLTag.TIWHTMLTag Result;
    TServerSideTreeFrame lFrame = default(TServerSideTreeFrame);
    lFrame.LTotalLineCount = 0;
    // Clipping follows UseFrame.
    this.set_Clip(this.UseFrame);
    if (this.Items.Count == 0)
      Result = null;
    else
    {
      lFrame.LDivTag = new IWHTMLTag.TIWHTMLTag("DIV", 
        (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
      // If adding the id fails, the new tag is freed before the exception is rethrown so that it
      // does not leak.
      try
      {
        lFrame.LDivTag.AddStringParam("id", this.HTMLName + "Container");
      }
      catch (System.Exception)
      {
        System.Object vObjToFree = lFrame.LDivTag;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree);
        lFrame.LDivTag = vObjToFree as IWHTMLTag.TIWHTMLTag;
        throw;
      }
      // From this point the container belongs to Result, since AddTagAsObject is called with
      // false; the catch below still frees both tags if anything fails.
      Result = new IWHTMLTag.TIWHTMLTag("DIV", 
        (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
      try
      {
        Result.Contents.AddTagAsObject(lFrame.LDivTag, false);
        for (System.Int32 i = 0; i < this.Items.Count; i++)
        {
          // Only root items start a recursion; children are reached through their expanded
          // parents, so collapsed branches are never rendered.
          if (this.Items[i].ParentItem == null)
            FillServerSideTreeView(this, ref lFrame, this.Items[i], 0);
        }
        // The height is the row count times 16, so five visible rows give "height:80;".
        lFrame.LDivTag.AddStringParam("style", "position:absolute; left:0; top:0; height:" + 
          Borland.Vcl.Units.SysUtils.IntToStr(checked(lFrame.LTotalLineCount * 16)) + ";");
      }
      catch (System.Exception)
      {
        System.Object vObjToFree = lFrame.LDivTag;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree);
        lFrame.LDivTag = vObjToFree as IWHTMLTag.TIWHTMLTag;
        System.Object vObjToFree0 = Result;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree0);
        Result = vObjToFree0 as IWHTMLTag.TIWHTMLTag;
        throw;
      }
    }
    return Result;
  } //TIWTreeView.RenderServerSidePlusMinus
  
  /// <summary>
  /// Appends two tags to AParentTag: a hidden input carrying the expanded state, then the
  /// "Container" DIV holding the rendered item collection.
  /// </summary>
  protected internal void RenderInnerHTML([System.Runtime.InteropServices.InAttribute] 
    IWMarkupLanguageTag.TIWMarkupLanguageTag AParentTag)
  {
    IWHTMLTag.TIWHTMLTag lStatusTag;
    IWHTMLTag.TIWHTMLTag lContainerTag = new IWHTMLTag.TIWHTMLTag("DIV", 
      (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
    try
    {
      // Whether a TreeItemClick handler is assigned is passed to the items' renderer.
      lContainerTag.Contents.AddTagCollection(this.FTreeViewItems.RenderTreeView(this.get_TreeItemClick() != 
        null), true, false);
      lContainerTag.AddStringParam("id", this.HTMLName + "Container");
      System.String lStyle = "";
      // The style is built only from the absolute-position option and the nowrap setting; with
      // both off, an empty style attribute is still added.
      if (this.get_StyleRenderOptions().RenderPosition)
        lStyle = lStyle + "position: absolute; left: 0; top: 0;";
      if (!this.WrapItems)
        lStyle = lStyle + "white-space:nowrap;";
      lContainerTag.AddStringParam("style", lStyle);
      // Each expanded name is wrapped in its own pair of commas; for expanded items A and B the
      // value is ",A,,B,", which SetValue splits again.
      System.String lExpanded = "";
      for (System.Int32 i = 0; i < this.Items.Count; i++)
      {
        if (this.Items[i].Expanded)
          lExpanded = lExpanded + "," + this.Items[i].Name + ",";
      }
      lStatusTag = new IWHTMLTag.TIWHTMLTag("input", 
        (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
      try
      {
        lStatusTag.AddStringParam("type", "hidden");
        lStatusTag.AddStringParam("name", this.HTMLName + "status");
        // The ID attribute is left out in frame mode, while the name attribute, which carries the
        // posted value, is always set.
        if (!this.UseFrame)
          lStatusTag.AddStringParam("ID", this.HTMLName + "status");
        // HTTPEncode protects commas and other special characters in names; SetValue reverses this
        // with HTTPDecode.
        lStatusTag.AddStringParam("value", Borland.Vcl.Units.HTTPApp.HTTPEncode(lExpanded));
      }
      catch (System.Exception)
      {
        System.Object vObjToFree = lStatusTag;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree);
        lStatusTag = vObjToFree as IWHTMLTag.TIWHTMLTag;
        throw;
      }
    }
    catch (System.Exception)
    {
      System.Object vObjToFree = lContainerTag;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree);
      lContainerTag = vObjToFree as IWHTMLTag.TIWHTMLTag;
      throw;
    }
    // The status input comes before the container in the parent, and both are added as non-owned
    // objects.
    AParentTag.Contents.AddTagAsObject(lStatusTag, false);
    AParentTag.Contents.AddTagAsObject(lContainerTag, false);
  } //TIWTreeView.RenderInnerHTML
  
  protected internal void SetWrapItems([System.Runtime.InteropServices.InAttribute] System.Boolean Value)
  {
    this.FWrapItems =  Value;
  } //TIWTreeView.SetWrapItems
  
  /// <summary>
  /// Frees the item collection, images and item spacing that InitControl created, and then runs the
  /// base disposal.
  /// </summary>
  protected override void Dispose(System.Boolean ADispose)
  {
    System.Object vObjToFree = this.FTreeViewItems;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree);
    this.FTreeViewItems = vObjToFree as TIWTreeViewItems;
    System.Object vObjToFree0 = this.FTreeViewImages;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree0);
    this.FTreeViewImages = vObjToFree0 as TIWTreeViewImages;
    System.Object vObjToFree1 = this.FItemSpace;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree1);
    this.FItemSpace = vObjToFree1 as TIWTreeViewItemSpace;
    base.Dispose(ADispose);
  } //TIWTreeView.Dispose
  
  /// <summary>
  /// Builds the XML fragment for an asynchronous update: a "control" element with the id and type,
  /// an innerHTML child produced by RenderInnerHTML, and the common properties listed below.
  /// </summary>
  protected internal override IWXMLTag.TIWXMLTag RenderAsync(IWRenderContext.TIWBaseHTMLComponentContext AContext)
  {
    // Stored so that RenderInnerHTML and the image location getters can reach the web application
    // during this render.
    this.FContext = (IWRenderContext.TIWComponent40Context)AContext;
    IWXMLTag.TIWXMLTag Result = new IWXMLTag.TIWXMLTag("control", 
      (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
    try
    {
      Result.AddStringParam("id", this.HTMLName);
      Result.AddStringParam("type", "IWTreeView");
      IWMarkupLanguageTag.TIWMarkupLanguageTag lInnerTag = Result.Contents.AddTag(
        "innerHTML", false);
      this.RenderInnerHTML(lInnerTag);
      this.RenderAsyncCommonProperties(AContext, Result, IWControl.TIWAsyncCommonPropToRender.acpEnabled | 
        IWControl.TIWAsyncCommonPropToRender.acpCSS | IWControl.TIWAsyncCommonPropToRender.acpVisible | 
        IWControl.TIWAsyncCommonPropToRender.acpLeft | IWControl.TIWAsyncCommonPropToRender.acpTop | 
        IWControl.TIWAsyncCommonPropToRender.acpHeight | IWControl.TIWAsyncCommonPropToRender.acpWidth | 
        IWControl.TIWAsyncCommonPropToRender.acpZIndex | IWControl.TIWAsyncCommonPropToRender.acpHint | 
        IWControl.TIWAsyncCommonPropToRender.acpFont | IWControl.TIWAsyncCommonPropToRender.acpAlignment);
    }
    catch (System.Exception)
    {
      System.Object vObjToFree = Result;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree);
      Result = vObjToFree as IWXMLTag.TIWXMLTag;
    }
    return Result;
  } //TIWTreeView.RenderAsync
  
  /// <summary>
  /// Chooses server-side or client-side markup, then adds the scroll-to-node call and the position
  /// function that it needs.
  /// </summary>
  public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
  {
    IWHTMLTag.TIWHTMLTag Result;
    TClientTreeFrame lFrame;
    lFrame.AContext = AContext;
    this.FContext = lFrame.AContext as IWRenderContext.TIWComponent40Context;
    // Server-side mode skips the script file, the init script and the blank-image cache, and uses
    // only static markup.
    if (this.FDoServerSidePlusMinus)
      Result = this.RenderServerSidePlusMinus();
    else
    {
      this.set_Clip(this.UseFrame);
      if (this.Items.Count == 0)
        Result = null;
      else
      {
        // IWTree.js has to supply AddTVItem and InitTreeView, which the script below calls.
        this.FContext.AddScriptFile("/js/IWTree.js");
        // During a partial update the script runs in a child frame, so the tree object and
        // functions are reached through window.parent.
        System.String lScript = SWSystem.Units.SWSystem.iif(this.FContext.WebApplication.IsPartialUpdate, 
          "window.parent.", "") + this.HTMLName + "IWCL.Items = " + 
          "\r\n" + GenerateClientTree(ref lFrame, this, null) + ";" + "\r\n" + 
          SWSystem.Units.SWSystem.iif(this.FContext.WebApplication.IsPartialUpdate, "window.parent.", "") + 
          "InitTreeView(" + SWSystem.Units.SWSystem.iif(this.FContext.WebApplication.IsPartialUpdate, 
          "window.parent.", "") + this.HTMLName + "IWCL, \"" + this.HTMLName + "Container\");" + 
          "\r\n";
        // The whole script is guarded so that it does nothing unless the tree's client object
        // exists.
        lScript = "if (" + this.HTMLName + "IWCL){" + lScript + "}";
        IWRenderContext.TIWComponent40Context lContext = this.FContext;
        lContext.CacheImage(this.HTMLName + "_Blank", lContext.WebApplication.InternalURLBase + "/gfx/Tp.gif");
        // A full page load queues the script in the normal init procedure, and a partial update
        // queues it in the update init procedure.
        if (!this.FContext.WebApplication.IsPartialUpdate)
          this.FContext.AddToInitProc(lScript);
        else
          this.FContext.AddToUpdateInitProc(lScript);
        Result = new IWHTMLTag.TIWHTMLTag("DIV", 
          (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
        try
        {
          this.RenderInnerHTML(Result);
        }
        catch (System.Exception)
        {
          System.Object vObjToFree = Result;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree);
          Result = vObjToFree as IWHTMLTag.TIWHTMLTag;
          throw;
        }
      }
    }
    // Only the first item whose name matches is used. If that item is hidden in a collapsed
    // branch, the nearest visible ancestor is scrolled to instead.
    if (!System.String.IsNullOrEmpty(this.FScrollToName))
    {
      for (System.Int32 i = 0; i < this.Items.Count; i++)
      {
        if (this.Items[i].Name == this.FScrollToName)
        {
          // The call is queued to run last in init, after the tree has been built on the client.
          System.String lNodeName = this.PositionableNodeName(this.Items[i]);
          if (!System.String.IsNullOrEmpty(lNodeName))
            ((IWRenderContext.TIWComponent40Context)lFrame.AContext).AddToInitProcDoLastCode("position" + 
              this.HTMLName + "Tree( \"" + lNodeName + "\" );");
          break;
        }
      }
    }
    // The position function is emitted only when markup exists, so an empty tree gets neither the
    // function nor markup to scroll.
    if (Result != null)
    {
      IWHTMLTag.TIWHTMLTag lScriptTag = Result.Contents.AddTag("script", false);
      lScriptTag.AddStringParam("language", "javascript");
      lScriptTag.Contents.AddText("function position" + this.HTMLName + "Tree( iNodeID ) {", false);
      lScriptTag.Contents.AddText("  FindElem( \"" + this.HTMLName + "\").scrollTop =", false);
      // Scrolls the control so that the node sits 40 pixels below the top of the view.
      lScriptTag.Contents.AddText("    FindElem( iNodeID ).offsetTop - 40;", false);
      lScriptTag.Contents.AddText("  return true;", false);
      lScriptTag.Contents.AddText("}", false);
    }
    return Result;
  } //TIWTreeView.RenderHTML
  
  /// <summary>
  /// Returns the value stored by the last click post.
  /// </summary>
  public System.String GetSubmitParam()
  {
    return this.FSubmitParam;
  } //TIWTreeView.GetSubmitParam
/*** TIWTreeView.Property &Items ***/
  [System.ComponentModel.Browsable(false)]
  public new TIWTreeViewItems Items
  {
    get
    {
      return this.FTreeViewItems;
    }
    [param: System.Runtime.InteropServices.InAttribute()]
    set
    {
      this.SetTreeViewItems(value);
    }
  }
  
  /// <summary>
  /// Set by Submit on every click or toggle post, and can also be assigned directly.
  /// </summary>
  [System.ComponentModel.Browsable(false)]
  public TIWTreeViewItem Selected
  {
    get
    {
      return this.FTreeViewItem;
    }
    set
    {
      this.FTreeViewItem = value;
    }
  }
  
  /// <summary>
  /// Replaces the items and images with new empty objects; ItemSpace and the image size settings
  /// are kept.
  /// </summary>
  public void ClearAll()
  {
    System.Object vObjToFree = this.FTreeViewItems;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree);
    this.FTreeViewItems = vObjToFree as TIWTreeViewItems;
    System.Object vObjToFree0 = this.FTreeViewImages;
    Borland.Vcl.Units.SysUtils.FreeAndNil(ref vObjToFree0);
    this.FTreeViewImages = vObjToFree0 as TIWTreeViewImages;
    this.FTreeViewItems = new TIWTreeViewItems(this);
    this.FTreeViewImages = new TIWTreeViewImages();
  }
  
/*** TIWTreeView.Property &FriendlyName ***/
  [System.ComponentModel.Browsable(true)]
  public new System.String FriendlyName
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

/*** TIWTreeView.Property &WebFont ***/
  [System.ComponentModel.Browsable(true)]
  public new IWFont.TIWFont WebFont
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

/*** TIWTreeView.Property &AutoIndent ***/
  [System.ComponentModel.Browsable(true)]
  public System.Boolean AutoIndent
  {
    get
    {
      return this.FAutoIndent;
    }
    [param: System.Runtime.InteropServices.InAttribute()]
    set
    {
      this.SetAutoIndent(value);
    }
  }
/*** TIWTreeView.Property &ItemSpace ***/
  [System.ComponentModel.Browsable(true)]
  public TIWTreeViewItemSpace ItemSpace
  {
    get
    {
      return this.FItemSpace;
    }
  }
  
/*** TIWTreeView.Property &TreeNodes ***/
  [System.ComponentModel.Browsable(true)]
  public System.String TreeNodes
  {
    get
    {
      return this.FTreeNodes;
    }
    set
    {
      this.FTreeNodes = value;
    }
  }

/*** TIWTreeView.Property &TreeViewImages ***/
  [System.ComponentModel.Browsable(true)]
  public new TIWTreeViewImages TreeViewImages
  {
    get
    {
      return this.FTreeViewImages;
    }
    set
    {
      this.FTreeViewImages = value;
    }
  }

/*** TIWTreeView.Property &UseItemImages ***/
  [System.ComponentModel.Browsable(true)]
  public System.Boolean UseItemImages
  {
    get
    {
      return this.FUseItemImages;
    }
    [param: System.Runtime.InteropServices.InAttribute()]
    set
    {
      this.SetUseItemImages(value);
    }
  }
  
/*** TIWTreeView.Property &TreeViewImagesWidth ***/
  [System.ComponentModel.Browsable(true)]
  public System.Int32 TreeViewImagesWidth
  {
    get
    {
      return this.FTreeViewImagesWidth;
    }
    [param: System.Runtime.InteropServices.InAttribute()]
    set
    {
      this.SetTreeViewImagesWidth(value);
    }
  }
  
/*** TIWTreeView.Property &TreeViewImagesHeigth ***/
  [System.ComponentModel.Browsable(true)]
  public System.Int32 TreeViewImagesHeigth
  {
    get
    {
      return this.FTreeViewImagesHeight;
    }
    [param: System.Runtime.InteropServices.InAttribute()]
    set
    {
      this.SetTreeViewImagesHeight(value);
    }
  }
  
/*** TIWTreeView.Property &UseFrame ***/
  [System.ComponentModel.Browsable(true)]
  public new System.Boolean UseFrame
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
  
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TIWTreeViewClickEvent get_TreeItemClick()
  {
    return this.FOnClick;
  } //TIWTreeView.get_TreeItemClick
  
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_TreeItemClick(TIWTreeViewClickEvent Value)
  {
    this.FOnClick = Value;
  } //TIWTreeView.set_TreeItemClick
  
  /// <summary>
  /// Holds a single handler: add replaces any earlier one, and remove clears it only if the same
  /// delegate is passed.
  /// </summary>
  public event TIWTreeViewClickEvent TreeItemClick
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
      this.set_TreeItemClick(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
      if (this.FOnClick == value)
        this.set_TreeItemClick(null);
    }
  }

/*** TIWTreeView.Property &ScrollToName ***/
  [System.ComponentModel.Browsable(true)]
  public System.String ScrollToName
  {
    get
    {
      return this.FScrollToName;
    }
    set
    {
      this.FScrollToName = value;
    }
  }

/*** TIWTreeView.Property &WrapItems ***/
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.DefaultValue((System.Int16)0)]
  public System.Boolean WrapItems
  {
    get
    {
      return this.FWrapItems;
    }
    [param: System.Runtime.InteropServices.InAttribute()]
    set
    {
      this.SetWrapItems(value);
    }
  }

/*** TIWTreeView.Property &DoServerSidePlusMinus ***/
  [System.ComponentModel.Browsable(true)]
  public System.Boolean DoServerSidePlusMinus
  {
    get
    {
      return this.FDoServerSidePlusMinus;
    }
    set
    {
      this.FDoServerSidePlusMinus = value;
    }
  }
  
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public TTreeViewPlusMinusProc get_OnPlusMinus()
  {
    return this.FOnPlusMinus;
  } //TIWTreeView.get_OnPlusMinus
  
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnPlusMinus(TTreeViewPlusMinusProc Value)
  {
    this.FOnPlusMinus = Value;
  } //TIWTreeView.set_OnPlusMinus
  
  /// <summary>
  /// Same single-handler behaviour as TreeItemClick; the handler is raised from Submit's plus/minus
  /// branch.
  /// </summary>
  public event TTreeViewPlusMinusProc OnPlusMinus
  {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add
    {
      this.set_OnPlusMinus(value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove
    {
      if (this.FOnPlusMinus == value)
        this.set_OnPlusMinus(null);
    }
  }
  
  /// <summary>
  /// Makes sure the IWTreeview unit's class constructor has run before this type is used.
  /// </summary>
  static TIWTreeView()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTreeview.Units.IWTreeview).TypeHandle);
  }
  
  public TIWTreeView(System.ComponentModel.Component AOwner) :
    base(AOwner)
  {
  }
  
  protected internal new IWBaseInterfaces.TSubmitProc getSubmitProc()
  {
    return base.getSubmitProc();
  } //TIWTreeView.getSubmitProc
  
  IWBaseInterfaces.TSubmitProc IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
  {
    return this.getSubmitProc();
  } //TIWTreeView.IWBaseInterfaces.IIWSubmitControl.getSubmitProc
  
  public new IWTypes.TIWControlEncode get_ControlEncode()
  {
    return base.ControlEncode;
  } //TIWTreeView.get_ControlEncode
  
  public new void set_ControlEncode(IWTypes.TIWControlEncode AValue)
  {
    base.ControlEncode = AValue;
  } //TIWTreeView.set_ControlEncode
  
  protected internal override void SetFileValue(IWNETFileParser.THTTPFile AFile)
  {
    base.SetFileValue(AFile);
  } //TIWTreeView.SetFileValue
  
  protected internal new System.Boolean get_Editable()
  {
    return base.Editable;
  } //TIWTreeView.get_Editable
  
  protected internal override void set_Editable(System.Boolean aValue)
  {
    base.set_Editable(aValue);
  } //TIWTreeView.set_Editable
  
  protected internal new System.Boolean get_NonEditableAsLabel()
  {
    return base.NonEditableAsLabel;
  } //TIWTreeView.get_NonEditableAsLabel
  
  protected internal new void set_NonEditableAsLabel(System.Boolean AValue)
  {
    base.NonEditableAsLabel = AValue;
  } //TIWTreeView.set_NonEditableAsLabel
  
  protected internal override void GetInputControlNames(Borland.Vcl.TStringList ANames)
  {
    base.GetInputControlNames(ANames);
  } //TIWTreeView.GetInputControlNames
  
  protected internal override System.Boolean IsForThisControl(System.String AName)
  {
    return base.IsForThisControl(AName);
  } //TIWTreeView.IsForThisControl
  
  /// <summary>
  /// Recursively appends one SPAN row for aItem to the shared container, followed by rows for its
  /// children when it is expanded. aIndent is the depth, with 0 for roots.
  /// </summary>
  private static void FillServerSideTreeView([System.Runtime.InteropServices.InAttribute] TIWTreeView Self, [System.Runtime.InteropServices.InAttribute] 
    ref TServerSideTreeFrame AFrame, TIWTreeViewItem aItem, System.Int32 aIndent)
  {
    IWHTMLTag.TIWHTMLTag lItemTag = AFrame.LDivTag.Contents.AddTag("SPAN", false);
    lItemTag.AddStringParam("id", aItem.Name);
    lItemTag.AddStringParam("class", aItem.Css);
    lItemTag.AddStringParam("style", "white-space: nowrap");
    // Roots get no indent image; deeper items get a transparent spacer 16 pixels wide per level,
    // so depth 2 gives a width of 32.
    if (aIndent > 0)
    {
      IWHTMLTag.TIWHTMLTag lIndentTag = lItemTag.Contents.AddTag("IMG", false);
      lIndentTag.AddStringParam("SRC", Self.FContext.WebApplication.InternalURLBase + 
        "/gfx/tp.gif");
      lIndentTag.AddIntegerParam("border", 0);
      lIndentTag.AddIntegerParam("width", checked(16 * aIndent));
      lIndentTag.AddIntegerParam("height", 16);
    }
    // Reset for every item so the icon chosen for one row never carries over to the next.
    AFrame.LImageURL = "";
    IWHTMLTag.TIWHTMLTag lLinkTag;
    // Items with children get a clickable 11x9 plus or minus image, and leaves get a transparent
    // spacer of the same size so their captions line up.
    if (aItem.FSubItems.Count > 0)
    {
      lLinkTag = lItemTag.Contents.AddTag("a", false);
      IWHTMLTag.TIWHTMLTag lPlusMinusTag = lLinkTag.Contents.AddTag("IMG", false);
      lPlusMinusTag.AddIntegerParam("border", 0);
      lPlusMinusTag.AddIntegerParam("width", 11);
      lPlusMinusTag.AddIntegerParam("height", 9);
      // An expanded item shows minus and posts "cls" plus its name; a collapsed item shows plus
      // and posts "opn". Submit strips the prefix and toggles the item.
      if (aItem.Expanded)
      {
        lLinkTag.AddStringParam("href", "javascript:SubmitClick('" + aItem.TreeView.HTMLName + 
          "', 'cls" + aItem.Name + "');");
        lLinkTag.AddStringParam("onclick", "SubmitClick('" + aItem.TreeView.HTMLName + "', 'cls" + 
          aItem.Name + "'); return false;");
        lPlusMinusTag.AddStringParam("SRC", aItem.MinusImageLocation);
        AFrame.LImageURL = aItem.OpenFolderImageLocation;
      }
      else
      {
        lLinkTag.AddStringParam("href", "javascript:SubmitClick('" + aItem.TreeView.HTMLName + 
          "', 'opn" + aItem.Name + "');");
        lLinkTag.AddStringParam("onclick", "SubmitClick('" + aItem.TreeView.HTMLName + "', 'opn" + 
          aItem.Name + "'); return false;");
        lPlusMinusTag.AddStringParam("SRC", aItem.PlusImageLocation);
        AFrame.LImageURL = aItem.ClosedFolderImageLocation;
      }
    }
    else
    {
      // A leaf has no toggle, so it gets the document icon instead of a folder icon.
      IWHTMLTag.TIWHTMLTag lSpacerTag = lItemTag.Contents.AddTag("IMG", false);
      lSpacerTag.AddStringParam("SRC", Self.FContext.WebApplication.InternalURLBase + 
        "/gfx/tp.gif");
      lSpacerTag.AddIntegerParam("border", 0);
      lSpacerTag.AddIntegerParam("width", 11);
      lSpacerTag.AddIntegerParam("height", 9);
      AFrame.LImageURL = aItem.DocumentImageLocation;
    }
    IWHTMLTag.TIWHTMLTag lImageTag = lItemTag.Contents.AddTag("IMG", false);
    lImageTag.AddStringParam("SRC", AFrame.LImageURL);
    lImageTag.AddIntegerParam("border", 0);
    lImageTag.AddIntegerParam("width", 16);
    lImageTag.AddIntegerParam("height", 16);
    // The caption becomes a link if there is a control or item click handler, or a non-blank URL;
    // otherwise it is a plain span.
    if ((Self.FOnClick != null) || (aItem.get_OnClick() != null) || 
      (!System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(aItem.FURL))))
      lLinkTag = lItemTag.Contents.AddTag("a", false);
    else
      lLinkTag = lItemTag.Contents.AddTag("span", false);
    // A non-blank URL takes precedence over click handlers. With no URL and a handler, the caption
    // posts the bare item name, which Submit handles as a click.
    if ((System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(aItem.FURL))) && 
      ((aItem.get_OnClick() != null) || (Self.FOnClick != null)))
    {
      lLinkTag.AddStringParam("href", "javascript:SubmitClick('" + aItem.TreeView.HTMLName + 
        "', '" + aItem.Name + "');");
      lLinkTag.AddStringParam("onclick", "SubmitClick('" + aItem.TreeView.HTMLName + "', '" + 
        aItem.Name + "'); return false;");
    }
    else
      lLinkTag.AddStringParam("href", aItem.FURL);
    // Single quotes in the hint are replaced before it is used as the title.
    if (!System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(aItem.FHint)))
      lLinkTag.AddStringParam("Title", Borland.Vcl.Units.SysUtils.StringReplace(aItem.FHint, "'", 
        "&#39", Borland.Vcl.TReplaceFlags.rfReplaceAll));
    // A CSS class takes precedence; the item font is turned into an inline style only when there
    // is no class and the font is enabled.
    if (!System.String.IsNullOrEmpty(aItem.Css))
      lLinkTag.AddStringParam("class", aItem.Css);
    else
    {
      if (aItem.Font.Enabled)
        lLinkTag.AddStringParam("style", aItem.Font.FontToStringStyle(Self.FContext.WebApplication.Browser, 
          null));
    }
    lLinkTag.Contents.AddText(aItem.Caption, false);
    lLinkTag.Contents.AddTag("br", false);
    // One count per rendered row, including rows whose children are not shown.
    AFrame.LTotalLineCount = checked(AFrame.LTotalLineCount + 1);
    // Children are visited only for expanded items, so collapsed subtrees add no rows and no
    // count.
    if (aItem.Expanded)
    {
      for (System.Int32 i = 0; i < aItem.FSubItems.Count; i++)
      {
        FillServerSideTreeView(Self, ref AFrame, aItem.FSubItems.get_Items(i) as TIWTreeViewItem, 
          checked(aIndent + 1));
      }
    }
  } //TIWTreeView.FillServerSideTreeView
  
  /// <summary>
  /// Returns a JavaScript expression of nested AddTVItem calls for the given sibling list, or for
  /// all root items when AItems is null. Each call's third argument is its child chain and its
  /// fourth argument is the next sibling's call.
  /// </summary>
  private static System.String GenerateClientTree([System.Runtime.InteropServices.InAttribute] 
    ref TClientTreeFrame AFrame, [System.Runtime.InteropServices.InAttribute] TIWTreeView Self, 
    Borland.Vcl.TList AItems)
  {
    System.String Result = "";
    Borland.Vcl.TList lItems = AItems;
    // With no list given, a temporary list of the root items is built; the finally block frees it,
    // and only this temporary list.
    if (AItems == null)
    {
      lItems = new Borland.Vcl.TList();
      for (System.Int32 i = 0; i < Self.Items.Count; i++)
      {
        if (Self.Items[i].ParentItem == null)
          lItems.Add(Self.Items[i]);
      }
    }
    try
    {
      for (System.Int32 i = 0; i < lItems.Count; i++)
      {
        // The level is found by walking up the ParentItem chain, so a root is level 1 and gets two
        // spaces, and its child gets four.
        System.Int32 lLevel = 1;
        TIWTreeViewItem lItem = lItems.get_Items(i) as TIWTreeViewItem;
        while (lItem.ParentItem != null)
        {
          lLevel = checked(lLevel + 1);
          lItem = lItem.ParentItem;
        }
        lItem = lItems.get_Items(i) as TIWTreeViewItem;
        // Roots A and B with no children, for a control named X, produce "  new AddTVItem(XIWCL,
        // \"A\", null, " + newline + "  new AddTVItem(XIWCL, \"B\", null, null))".
        Result = Result + Borland.Delphi.Units.System.StringOfChar(' ', checked(lLevel * 2)) + "new " + 
          SWSystem.Units.SWSystem.iif(AFrame.AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + 
          "AddTVItem(" + 
          SWSystem.Units.SWSystem.iif(AFrame.AContext.WebApplication.IsPartialUpdate, "IWTop().", "") + 
          Self.HTMLName + "IWCL" + ", \"" + lItem.Name + "\"" + ", ";
        // A child list is rendered recursively and becomes this call's third argument; a leaf
        // passes null.
        if (lItem.FSubItems.Count > 0)
          Result = Result + "\r\n" + GenerateClientTree(ref AFrame, Self, lItem.FSubItems) + ", ";
        else
          Result = Result + "null" + ", ";
        // The last sibling ends the chain with null; earlier siblings leave the fourth argument
        // open for the next call.
        if (i == lItems.Count - 1)
          Result = Result + "null";
        else
          Result = Result + "\r\n";
      }
      // One closing parenthesis for each sibling, because each call in the chain is still open
      // inside the one before it.
      Result = Result + Borland.Delphi.Units.System.StringOfChar(')', lItems.Count);
    }
    finally
    {
      if (AItems == null)
        lItems.Free();
    }
    return Result;
  } //TIWTreeView.GenerateClientTree
  
  /// <summary>
  /// Returns true for roots, and otherwise only if every ancestor up to a root is expanded.
  /// </summary>
  private static System.Boolean IsNodeVisible([System.Runtime.InteropServices.InAttribute] 
    TIWTreeViewItem aTestNode)
  {
    System.Boolean Result;
    if (aTestNode.ParentItem == null)
      Result = true;
    else if (aTestNode.ParentItem.Expanded)
      Result = IsNodeVisible(aTestNode.ParentItem);
    else
      Result = false;
    return Result;
  } //TIWTreeView.IsNodeVisible
  
  /// <summary>
  /// Walks up from the node until it reaches a visible one. Roots are always visible, so any
  /// non-null node gives a non-null result.
  /// </summary>
  private static TIWTreeViewItem FindBrowsableNode([System.Runtime.InteropServices.InAttribute] 
    TIWTreeViewItem aTestNode)
  {
    TIWTreeViewItem Result;
    if (aTestNode == null)
      Result = null;
    else if (IsNodeVisible(aTestNode))
      Result = aTestNode;
    else
      Result = FindBrowsableNode(aTestNode.ParentItem);
    return Result;
  } //TIWTreeView.FindBrowsableNode
    /// <summary>
    /// These explicit interface members forward to the class's own accessors and methods so that
    /// interface callers see the same behaviour.
    /// </summary>
    System.Boolean IWBaseInterfaces.IIWInputControl.Editable { get { return this.get_Editable(); } set { this.set_Editable(value); } }
    void IWBaseInterfaces.IIWInputControl.GetInputControlNames(Borland.Vcl.TStringList ANames) { this.GetInputControlNames(ANames); }
    System.Boolean IWBaseInterfaces.IIWInputControl.IsForThisControl(System.String AName) { return this.IsForThisControl(AName); }
    System.Boolean IWBaseInterfaces.IIWInputControl.NonEditableAsLabel { get { return this.get_NonEditableAsLabel(); } set { this.set_NonEditableAsLabel(value); } }
    void IWBaseInterfaces.IIWInputControl.SetFileValue(IWNETFileParser.THTTPFile AFile) { this.SetFileValue(AFile); }
    void IWBaseInterfaces.IIWSubmitControl.Submit([System.Runtime.InteropServices.InAttribute] System.String AValue) { this.Submit(AValue); }
    IWTypes.TIWControlEncode IWBaseInterfaces.IIWInputControl.ControlEncode { get { return this.get_ControlEncode(); } set { this.set_ControlEncode(value); } }
}
}
