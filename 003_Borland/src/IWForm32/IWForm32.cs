/*
 * Turns each posted request into control values plus one submit callback, and each render into an
 * HTML page. ExecuteForm picks the submitting control from a "call" path or from the posted
 * parameters. It then moves hidden-field values out of Params, joins repeated parameter names,
 * feeds values to input controls, and runs the submit handler or the default action. GenerateForm
 * builds a container context through InitContainerContext, renders the child components, fills the
 * body and form tags and hidden inputs, and hands output to the layout manager. Both methods
 * create the page context when it is null; GenerateForm frees it afterwards, so it lasts for one
 * render.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace IWForm32 {

  #region TIWForm32.
  [Borland.Delphi.TUnitNameAttribute("IWForm32")]
  public partial class TIWForm32 : IWBaseHTMLForm.TIWBaseHTMLForm, IWHTML32Interfaces.IIWHTML32Container, IWHTML32Interfaces.IIWHTML32Form, IWBaseInterfaces.IIWBaseContainer
  {
    #region Fields.
    /// <summary>
    /// Page context for the current request or render; set in InitControl, recreated on demand by
    /// ExecuteForm and GenerateForm, and freed (left null) at the end of GenerateForm and in
    /// Dispose.
    /// </summary>
    internal IWRenderContext.TIWPageContext32 FPageContext;
    /// <summary>
    /// When false, GenerateForm adds DIR="RTL" to the body tag; InitControl defaults it to true.
    /// </summary>
    protected internal bool FLeftToRight;
    protected internal bool FBrowserSecurityCheck;
    /// <summary>
    /// Single handler slot behind the OnDefaultAction event; the event accessors replace or clear
    /// it rather than chaining delegates.
    /// </summary>
    protected internal TNotifyEvent FOnDefaultAction;
    #endregion Fields.

    #region Properties declarations.
    /// <summary>
    /// Exposes the inherited layout manager field typed as a 32 layout; the getter yields null when
    /// the stored manager is some other layout type.
    /// </summary>
    public IWContainer32Layout.TIWContainer32Layout LayoutMgr
    {
      get
      {
        return (object)FLayoutMgr as IWContainer32Layout.TIWContainer32Layout;
      }
      set
      {
        // The old manager is detached and its free notification removed first, so it no longer
        // points at this form or notifies it after being replaced.
        if (FLayoutMgr != null)
        {
          FLayoutMgr.SetContainer(null);
          Borland.Vcl.TComponentHelper.RemoveFreeNotification(FLayoutMgr, this);
        }
        FLayoutMgr = value;
        if (FLayoutMgr != null)
        {
          // Registering for free notification lets the form learn when the manager is destroyed;
          // SetContainer then binds the manager to this form.
          Borland.Vcl.TComponentHelper.FreeNotification(FLayoutMgr, this);
          FLayoutMgr.SetContainer(this);
        }
      }
    }
    #endregion Properties declarations.
    /// <summary>
    /// Plain stored flag; InitControl sets it to true for each new form.
    /// </summary>
    public bool BrowserSecurityCheck
    {
      get
      {
        return FBrowserSecurityCheck;
      }
      set
      {
        FBrowserSecurityCheck = value;
      }
    }

    #region Properties declarations.
    [Browsable(true)]
    public bool LeftToRight
    {
      get
      {
        return FLeftToRight;
      }
      set
      {
        FLeftToRight = value;
      }
    }

    /// <summary>
    /// Read-only view of FPageContext; it can be null between renders because GenerateForm frees
    /// the context in its finally block.
    /// </summary>
    protected internal IWRenderContext.TIWPageContext32 PageContext
    {
      get
      {
        return FPageContext;
      }
    }

    #endregion Properties declarations.

    #region Events declarations.
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnDefaultAction()
    {
      return FOnDefaultAction;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDefaultAction(TNotifyEvent Value)
    {
      FOnDefaultAction = Value;
    }

    /// <summary>
    /// Behaves as a single-cast event: adding a handler overwrites any previous one, and removing
    /// clears the slot only when the given delegate is the one stored, so removing a different
    /// handler leaves it in place.
    /// </summary>
    public event TNotifyEvent OnDefaultAction
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnDefaultAction(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if (get_OnDefaultAction() == value)
          set_OnDefaultAction(null);
      }
    }
    #endregion Events declarations.

    #region Constructors.
    /// <summary>
    /// Forces the static initializer of the IWForm32 unit type to run before this class is used, so
    /// any unit-level state exists first.
    /// </summary>
    static TIWForm32()
    {
      RuntimeHelpers.RunClassConstructor(typeof(IWForm32.Units.IWForm32).TypeHandle);
    }
    public TIWForm32(Component AOwner) : base(AOwner)
    {
    }
        /// <summary>
        /// Construction path named CreateNew; it passes the dummy argument and create marker
        /// straight to the base form.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TIWForm32(Component AOwner, [In][DefaultParameterValue(0)] int ADummy, [In][DefaultParameterValue((IWBaseForm.TIWBaseFormCreateMarker)0)]IWBaseForm.TIWBaseFormCreateMarker c)
      : base(AOwner, ADummy, c)
    {
    }
    #endregion Constructors.

    #region Methods.

    /// <summary>
    /// Invoked by ExecuteForm when no submitting control was found; with no handler assigned it
    /// does nothing.
    /// </summary>
    protected internal void DoDefaultAction()
    {
      if (get_OnDefaultAction() != null)
        get_OnDefaultAction()(this);
    }

    /// <summary>
    /// Runs base setup first, then creates the page context from WebApplication and sets both flags
    /// to true as defaults.
    /// </summary>
    protected internal override void InitControl()
    {
      base.InitControl();
      FPageContext = new IWRenderContext.TIWPageContext32(WebApplication);
      FBrowserSecurityCheck = true;
      FLeftToRight = true;
    }

    /// <summary>
    /// Builds a fresh container context for a render and chooses its layout manager: the assigned
    /// LayoutMgr if it reports Able() once attached to this form, otherwise a new vertical flow
    /// layout. The fallback goes only into the returned context; LayoutMgr itself is left
    /// unchanged.
    /// </summary>
    protected internal override IWBaseRenderContext.TIWContainerContext InitContainerContext(IWApplication.TIWApplication AWebApplication)
    {
      IWBaseContainerLayout.TIWBaseContainerLayout c;
      IWBaseRenderContext.TIWContainerContext l = new IWBaseRenderContext.TIWContainerContext(AWebApplication);
      c = LayoutMgr;
      if (c == null)
        c = new IWVertFlowLayoutMgr.TIWVertFlowLayoutMgr(this);
      else
      {
        // The container must be set before Able() is asked, since the check is made against this
        // form.
        c.SetContainer(this);
        if (!c.Able())
          c = new IWVertFlowLayoutMgr.TIWVertFlowLayoutMgr(this);
      }
      c.SetContainer(this);
      l.LayoutManager = c;
      return l;
    }

    /// <summary>
    /// After the base renders the child components, the context's layout manager processes the
    /// controls with this form's 32 page context; it expects the chosen manager to be a
    /// TIWContainer32Layout.
    /// </summary>
    protected internal override void RenderComponents(IWBaseRenderContext.TIWContainerContext AContainerContext, IWBaseRenderContext.TIWBasePageContext APageContext)
    {
      base.RenderComponents(AContainerContext, APageContext);
      ((object)AContainerContext.LayoutManager as IWContainer32Layout.TIWContainer32Layout).ProcessControls(AContainerContext, PageContext);
    }

    /// <summary>
    /// The page context is released before base disposal; FreeAndNil sets the local to null, so the
    /// field is cleared as well.
    /// </summary>
    protected override void Dispose(bool ADispose)
    {
      object oldContext = FPageContext;
      SysUtils.FreeAndNil(ref oldContext);
      FPageContext = oldContext as IWRenderContext.TIWPageContext32;
      base.Dispose(ADispose);
    }

    //procedure declaration.
    #region ExecuteForm.

      public override void ExecuteForm()
      {
        // ExecuteForm may run before any render, so it recreates the page context that
        // GenerateForm frees after each render.
        base.ExecuteForm();
        if (FPageContext == null)
          FPageContext = new IWRenderContext.TIWPageContext32(WebApplication);

        String __path = WebApplication.Request.PathInfo;
        int n;
        Component[] __LComponents = default(Component[]);
        String PathParam;
        IWBaseHTMLInterfaces.IIWBaseHTMLComponent __SubmitControl = default(IWBaseHTMLInterfaces.IIWBaseHTMLComponent);
        bool PickFirstOne;
        String __SubmitName;
        String ActionParam;
        IWBaseHTMLInterfaces.IIWBaseHTMLComponent co;
        TStringList cIndexedFieldNames;
        String PathCall;
        Component o;
        IWBaseInterfaces.IIWSubmitControl oc;
        IWBaseInterfaces.TSubmitProc SubmitProc;
        String sLocName;
        int i;
        int s;
        // PathCall is the last four characters of the path info, or the whole path when it is four
        // characters or fewer; e.g. "/EXEC/3/call" gives "call" and "/x" stays "/x".
        if (__path == null || __path.Length <= 4)
          PathCall = __path ?? "";
        else
          PathCall = __path.Substring(__path.Length - 4);
        // For a path ending in "call" with a query string, the submitting control's name is simply
        // the first entry of QueryFields, and the parameter scan below is skipped.
        if (PathCall == "call" && !string.IsNullOrEmpty(WebApplication.Request.Query))
        {
          __SubmitName = WebApplication.Request.QueryFields.get_Strings(0);
        }
        else
        {
          __SubmitName = "";
          try
          {
            // Otherwise it scans every parameter with a non-empty value, looks up components named
            // by it, and takes the HTML name of the first one that supports submit.
            for (n = 0; n <= Params.Count - 1; n++)
            {
              if (!string.IsNullOrEmpty(Params.get_Values(Params.get_Names(n))))
              {
                __LComponents = new Component[0];
                sLocName = Params.get_Names(n);
                // A dotted parameter name is cut down with Fetch at the dot before lookup, and
                // PickFirstOne is set for that case.
                if (Borland.Delphi.Units.System.Pos(".", sLocName) > 0)
                {
                  sLocName = SWStrings.Units.SWStrings.Fetch(ref sLocName, ".", false, true);
                  PickFirstOne = true;
                }
                else
                  PickFirstOne = false;
                // LocateComponent may return null; the loop bound below treats null as an empty
                // array.
                __LComponents = IWBaseForm.Units.IWBaseForm.LocateComponent(sLocName, this, 0);
                for (i = 0; i <= (__LComponents == null ? 0 : __LComponents.Length) - 1; i++)
                {
                  if (PickFirstOne)
                    PathParam = sLocName;
                  else
                    PathParam = Params.get_Values(Params.get_Names(n));
                  __SubmitControl = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(__LComponents[i]);
                  if (__SubmitControl != null && __SubmitControl.SupportsSubmit())
                  {
                    __SubmitName = __SubmitControl.HTMLName;
                    // The break leaves only the inner loop, so a later parameter that names
                    // another submit-capable control replaces the earlier choice.
                    break;
                  }
                }//for.
              }
            }//for.
          }
          finally
          {
            __SubmitControl = null;
          }
        }
        // The action parameter is read before it is cleared in Params, and it is later passed to
        // the submit procedure.
        ActionParam = Params.get_Values("IW_ActionParam");
        Params.set_Values("IW_ActionParam", "");
        // Each hidden field that arrives with a non-empty value takes the posted value and is
        // cleared in Params; fields without a posted value keep their current value.
        for (i = 0; i <= HiddenFields.Count - 1; i++)
        {
          //if the param is not present in the QS then skip this param
          if (!string.IsNullOrEmpty(Params.get_Values(HiddenFields.get_Names(i))))
          {
            HiddenFields.set_Values(HiddenFields.get_Names(i), Params.get_Values(HiddenFields.get_Names(i)));
            Params.set_Values(HiddenFields.get_Names(i), "");
          }
        }//for.
        //Need to have duplicate named items in a single list otherwise multiple
        //indexeditems are not supported.
        cIndexedFieldNames = new TStringList();
        try
        {
          // Params is rebuilt from a copy so that repeated names collapse into one entry with
          // comma-joined values; e.g. "A=1", "A=2", "B=3" become "A=1,2" and "B=3".
          cIndexedFieldNames.Assign(Params);
          Params.Clear();
          while (cIndexedFieldNames.Count > 0)
          {
            // The rebuilt Params is checked for an existing non-empty value under this name; if
            // there is one, the new value is appended after a comma, otherwise the whole line is
            // added as is.
            if (!string.IsNullOrEmpty(Params.get_Values(cIndexedFieldNames.get_Names(0))))
            {
              Params.set_Values(cIndexedFieldNames.get_Names(0), Params.get_Values(cIndexedFieldNames.get_Names(0))
                            + "," + cIndexedFieldNames.get_Values(cIndexedFieldNames.get_Names(0)));
            }
            else
            {
              Params.Add(cIndexedFieldNames.get_Strings(0));
            }
            // Always removing index 0 makes the copy shrink each pass, so the while loop ends and
            // get_Values on the copy finds the current entry first.
            cIndexedFieldNames.Delete(0);
          }
        }
        finally
        {
          cIndexedFieldNames.Free();
        }
        try
        {
          // Second pass over the merged parameters: every located component that supports input
          // receives the value, or the cut-down name itself when the parameter name contained a
          // dot.
          for (i = 0; i <= Params.Count - 1; i++)
          {
            __LComponents = new Component[0];
            sLocName = Params.get_Names(i);
            if (Borland.Delphi.Units.System.Pos(".", sLocName) > 0)
            {
              sLocName = SWStrings.Units.SWStrings.Fetch(ref sLocName, ".", false, true);
              PickFirstOne = true;
            }
            else
              PickFirstOne = false;
            __LComponents = IWBaseForm.Units.IWBaseForm.LocateComponent(sLocName, this, 0);
            for (s = 0; s <= (__LComponents == null ? 0 : __LComponents.Length) - 1; s++)
            {
              co = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(__LComponents[s]);
              if (PickFirstOne)
                PathParam = sLocName;
              else
                PathParam = Params.get_Values(Params.get_Names(i));
              if (co != null && co.SupportsInput())
              {
                ((IWBaseInterfaces.IIWInputControl)co).SetValue(PathParam);
                // Multipart-encoded inputs also get the uploaded file, looked up by the full
                // parameter name rather than the cut-down one.
                if (((IWBaseInterfaces.IIWInputControl)co).ControlEncode == IWTypes.TIWControlEncode.ceMPFormData)
                {
                  ((IWBaseInterfaces.IIWInputControl)co).SetFileValue(PageContext.WebApplication.FindFile(Params.get_Names(i)));
                }
              }//if.
            }//for.
          }//for.
        }
        finally
        {
          co = null;
        }
        //find the control to activate
        if (string.IsNullOrEmpty(__SubmitName))
        {
          // With no submitting control, the default action runs only when a container context
          // exists and holds components; an EAbort from the handler is swallowed, and the method
          // returns without any submit handling.
          try
          {
            if (ContainerContext != null && ContainerContext.ComponentsCount > 0)
              DoDefaultAction();
          }
          catch (Borland.Vcl.EAbort)
          {
          }
          return;
        }
        // The submit name is looked up first among the container context's components, then by
        // LocateComponent, where the first match is taken.
        co = IWHTML32Interfaces.Units.IWHTML32Interfaces.HTML32ControlInterface(ContainerContext.get_Components(__SubmitName));
        if (co == null)
        {
          __LComponents = new Component[0];
          __LComponents = IWBaseForm.Units.IWBaseForm.LocateComponent(__SubmitName, this, 0);
          if ((__LComponents == null ? 0 : __LComponents.Length) > 0)
          {
            co = IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces.BaseHTMLComponentInterface(__LComponents[0]);
          }
        }
        // A missing control or one without submit support raises an exception with a resource
        // message; the second message includes the control's HTML name.
        if (co == null)
          throw new global::System.Exception(IWResourceStrings.Units.IWResourceStrings.RSNoSubmitComponent);
        if (!co.SupportsSubmit())
          throw new global::System.Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSNoSubmitHandler, new object[] { co.HTMLName }));
        try
        {
          o = co.InterfaceInstance();
          // A control that is a TControl must be enabled to receive the submit, while any other
          // component always does; a disabled control makes the request end silently.
          if (o is Borland.Vcl.TControl && (o as Borland.Vcl.TControl).Enabled || !(o is Borland.Vcl.TControl))
          {
            oc = IWBaseInterfaces.Units.IWBaseInterfaces.SubmitInterface(co.InterfaceInstance());
            co = null;
            // The interface references are cleared before the handler runs, and the submit
            // procedure receives the action parameter read earlier; an EAbort from it is
            // swallowed.
            SubmitProc = oc.getSubmitProc();
            oc = null;
            SubmitProc(ActionParam);
          }
        }
        catch (Borland.Vcl.EAbort)
        {
        }
      }//ExecuteForm.
      #endregion ExecuteForm.

    //procedure declaration.
    #region GenerateForm.

      public override void GenerateForm(IWStreams.TIWRenderStream AStream)
      {
        base.GenerateForm(AStream);
        IWHTMLTag.TIWHTMLTag p;
        int j;
        IWHTMLTag.TIWHTMLTag piEncoding;
        IWHTMLTag.TIWHTMLTag B;
        IWHTMLTag.TIWHTMLTag FormSubmitKey;
        IWHTMLTag.TIWHTMLTag TrackID;
        IWHTMLTag.TIWHTMLTag FormSubmitIndex;
        IWHTMLTag.TIWHTMLTag FormTag;
        IWContainer32Layout.TIWContainer32Layout C;
        try
        {
          // DoRender runs before the page context is rebuilt, and ExecuteForm may have left a
          // context behind, so the null check only creates one when needed.
          DoRender();
          if (FPageContext == null)
            FPageContext = new IWRenderContext.TIWPageContext32(WebApplication);
          PageContext.Title = Title;
          PageContext.URLBase = WebApplication.AppURLBase;
          // The container context is built through the IIWBaseContainer interface, which reaches
          // the InitContainerContext override and its choice of layout manager.
          ContainerContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this).InitContainerContext(PageContext.WebApplication);
          RenderComponents(ContainerContext, PageContext);
          String LicenseInfo;
          // The head meta line carries either "EVAL" or the serial number, and it is emitted only
          // when the server controller has license tracking on.
          if (IWKlooch.Units.IWKlooch.GLicense.LicenseVal == IWKlooch.TLicenseType.ltEval)
            LicenseInfo = "EVAL";
          else
            LicenseInfo = SysUtils.IntToStr(IWKlooch.Units.IWKlooch.GLicense.SerialNoVal);
          string metaContent = "";
          if (IWGlobal.Units.IWGlobal.GServerController.LicenseTracking)
            metaContent = "<meta name=\"GENERATOR\" content=\"IW9.0.42 Serial " + LicenseInfo + "\">";
          // Configured HTML headers, an image-toolbar meta tag when that toolbar is disabled, and
          // an Expires meta tag for any session tracking other than cookies are appended to the
          // head text in that order.
          if (IWGlobal.Units.IWGlobal.GServerController.HTMLHeaders.Count > 0)
            metaContent = metaContent + IWGlobal.Units.IWGlobal.GServerController.HTMLHeaders.Text;
          if (!IWGlobal.Units.IWGlobal.GServerController.EnableImageToolbar)
            metaContent = metaContent + "\r\n" + "<META HTTP-EQUIV=\"imagetoolbar\" CONTENT=\"no\">";
          if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod != IWServerControllerBase.TIWSessionTrackingMethod.tmCookie)
            metaContent = metaContent + "\r\n" + "<META HTTP-EQUIV=\"Expires\" CONTENT=\"-1\">";
          // The body tag gets its colors as RGB strings, with a right-to-left direction first when
          // LeftToRight is false.
          B = PageContext.BodyTag;
          if (!FLeftToRight)
            B.AddStringParam("DIR", "RTL");
          B.AddStringParam("BGCOLOR", IWColor.Units.IWColor.ColorToRGBString(BGColor));
          B.AddStringParam("Text", IWColor.Units.IWColor.ColorToRGBString(TextColor));
          B.AddStringParam("Link", IWColor.Units.IWColor.ColorToRGBString(LinkColor));
          B.AddStringParam("VLink", IWColor.Units.IWColor.ColorToRGBString(VLinkColor));
          FormTag = PageContext.FormTag;
          FormTag.AddStringParam("ACTION", FormAction);
          FormTag.AddStringParam("METHOD", "POST");
          // Each hidden field becomes a hidden INPUT whose value is turned into an HTML string
          // literal; ExecuteForm reads these values back on the next post.
          for (j = 0; j <= HiddenFields.Count - 1; j++)
          {
            p = FormTag.Contents.AddTag("INPUT", false);
            p.AddStringParam("TYPE", "HIDDEN");
            p.AddStringParam("NAME", HiddenFields.get_Names(j));
            p.AddIntegerParam("SIZE", -1);
            p.AddStringParam("VALUE", IWBaseForm.TIWBaseForm.TextToHTMLStringLiteral(Borland.Delphi.TObjectHelper.ClassType(this) as TIWForm32.MetaTIWForm32, HiddenFields.get_Values(HiddenFields.get_Names(j))));
          }
          // The form's name and its class name are posted back as IW_FormName and IW_FormClass.
          FormSubmitKey = FormTag.Contents.AddTag("INPUT", false);
          FormSubmitKey.AddStringParam("TYPE", "HIDDEN");
          FormSubmitKey.AddStringParam("NAME", "IW_FormName");
          FormSubmitKey.AddStringParam("VALUE", Name);
          FormSubmitIndex = FormTag.Contents.AddTag("INPUT", false);
          FormSubmitIndex.AddStringParam("TYPE", "HIDDEN");
          FormSubmitIndex.AddStringParam("NAME", "IW_FormClass");
          FormSubmitIndex.AddStringParam("VALUE", GetType().Name);
          // With hidden-field session tracking, the application ID is also posted back as
          // IW_SessionID_.
          if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == IWServerControllerBase.TIWSessionTrackingMethod.tmHidden)
          {
            TrackID = FormTag.Contents.AddTag("INPUT", false);
            TrackID.AddStringParam("TYPE", "HIDDEN");
            TrackID.AddStringParam("NAME", "IW_SessionID_");
            TrackID.AddStringParam("VALUE", WebApplication.AppID);
          }
          // Cookie and hidden tracking both post the track ID; the checked cast raises an overflow
          // exception if the ID does not fit in an int.
          switch (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod)
          {
            case IWServerControllerBase.TIWSessionTrackingMethod.tmCookie:
            case IWServerControllerBase.TIWSessionTrackingMethod.tmHidden:
              piEncoding = FormTag.Contents.AddTag("INPUT", false);
              piEncoding.AddStringParam("TYPE", "HIDDEN");
              piEncoding.AddStringParam("NAME", "IW_TrackID_");
              piEncoding.AddIntegerParam("VALUE", checked((int)WebApplication.TrackID));
              break;
            default:
              break;
          }//switch.
          // The layout manager receives the head text: meta content, the form's extra header, then
          // the page context's extra header, separated by CRLF pairs. It then writes the page to
          // the stream and is detached from the form.
          C = (object)ContainerContext.LayoutManager as IWContainer32Layout.TIWContainer32Layout;
          C.HeadContent = metaContent
                          + "\r\n"
                          + ExtraHeader.Text
                          + "\r\n"
                          + PageContext.ExtraHeader.Text
                          ;
          C.Process(AStream, ContainerContext, PageContext);
          C.SetContainer(null);
        }
        finally
        {
          // DoAfterRender runs even when rendering fails, and the page context is freed and the
          // field left null so the next request builds a new one.
          DoAfterRender();
          object oldContext = FPageContext;
          SysUtils.FreeAndNil(ref oldContext);
          FPageContext = oldContext as IWRenderContext.TIWPageContext32;
        }
      }//GenerateForm.
      #endregion GenerateForm.
    #endregion Methods.

    #region IIWBaseContainer interface support.
    #region IIWBaseContainer notations.

    /// <summary>
    /// The members below call the base implementations and back the explicit IIWBaseContainer
    /// members, so interface calls reach the same base behavior.
    /// </summary>
    protected internal new string ContainerName()
    {
      return base.ContainerName();
    }//ContainerName.
    string IWBaseInterfaces.IIWBaseContainer.ContainerName()
    {
      return this.ContainerName();
    }
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    protected internal override string ContainerPrefix()
    {
      return base.ContainerPrefix();
    }//ContainerPrefix.
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    protected internal new string ContainerClassname()
    {
      return base.ContainerClassname();
    }//ContainerClassname.
    string IWBaseInterfaces.IIWBaseContainer.ContainerClassname()
    {
      return this.ContainerClassname();
    }
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    /// <summary>
    /// Overrides only to call the base; GenerateForm calls it before building the page.
    /// </summary>
    protected internal override void DoRender()
    {
      base.DoRender();
    }//DoRender.
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    protected internal new Component InterfaceInstance()
    {
      return base.InterfaceInstance();
    }//InterfaceInstance.
    Component IWBaseInterfaces.IIWBaseContainer.InterfaceInstance()
    {
      return this.InterfaceInstance();
    }
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    protected internal new void IWAddComponent(Component AComponent)
    {
      base.IWAddComponent(AComponent);
    }//IWAddComponent.
    void IWBaseInterfaces.IIWBaseContainer.IWAddComponent(Component AComponent)
    {
      this.IWAddComponent(AComponent);
    }
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    protected internal new void IWRemoveComponent(Component AComponent)
    {
      base.IWRemoveComponent(AComponent);
    }//IWRemoveComponent.
    void IWBaseInterfaces.IIWBaseContainer.IWRemoveComponent(Component AComponent)
    {
      this.IWRemoveComponent(AComponent);
    }
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    protected internal new int IWFindComponent(Component AComponent)
    {
      return base.IWFindComponent(AComponent);
    }//IWFindComponent.
    int IWBaseInterfaces.IIWBaseContainer.IWFindComponent(Component AComponent)
    {
      return this.IWFindComponent(AComponent);
    }
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    protected internal new Component FindComponentByName(string AControl)
    {
      return base.FindComponentByName(AControl);
    }//FindComponentByName.
    Component IWBaseInterfaces.IIWBaseContainer.FindComponentByName(string AControl)
    {
      return this.FindComponentByName(AControl);
    }
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    public new Component get_Component(int AIndex)
    {
      return base.get_Component(AIndex);
    }//get_Component.
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    public new int IWComponentsCount
    {
      get
      {
        return base.IWComponentsCount;
      }
    }//IWComponentsCount.
      #endregion IIWBaseContainer notations.

    #region IIWBaseContainer notations.

    /// <summary>
    /// The container context is assigned on each GenerateForm and read by ExecuteForm, so it is
    /// null until a render has happened.
    /// </summary>
    public new IWBaseRenderContext.TIWContainerContext ContainerContext
    {
      get
      {
        return base.ContainerContext;
      }
      set
      {
        base.ContainerContext = value;
      }
    }//ContainerContext.
      #endregion IIWBaseContainer notations.
    #endregion IIWBaseContainer interface support.

    #region IIWBaseHTMLComponent interface support.
    #region IIWBaseHTMLComponent notations.

    protected internal override bool CheckComponentForRender(Component AComponent)
    {
      return base.CheckComponentForRender(AComponent);
    }//CheckComponentForRender.
    #endregion IIWBaseHTMLComponent notations.
    #endregion IIWBaseHTMLComponent interface support.
      /// <summary>
      /// The interface indexer returns the same component as get_Component for that index.
      /// </summary>
      Component IWBaseInterfaces.IIWBaseContainer.this[int AIndex] { get { return this.get_Component(AIndex); } }
  }//TIWForm32.
  #endregion TIWForm32.

}//namespace.
namespace IWControl32 {
  #region TIWHTML32ControlImplementation.
  [Borland.Delphi.TUnitNameAttribute("IWControl32")]
  public partial class TIWHTML32ControlImplementation : IWBaseHTMLControl.TIWBaseHTMLControlImplementation
  {
    #region Constructors.
    /// <summary>
    /// Forces the IWControl32 unit's static initializer to run before this class is used.
    /// </summary>
    static TIWHTML32ControlImplementation()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl32.Units.IWControl32).TypeHandle);
    }
    /// <summary>
    /// Passes the owning component to the base control implementation and adds no state of its own.
    /// </summary>
    public TIWHTML32ControlImplementation(System.ComponentModel.Component AComponent) : base(AComponent)
    {
    }
    #endregion Constructors.
  }//TIWHTML32ControlImplementation.
  #endregion TIWHTML32ControlImplementation.
}//namespace.
