/*
 * Handles a posted request and renders a page for a mobile client, in WML or XHTML-MP according to
 * the client's OutputTagType. ExecuteForm works out the requested action and joins repeated posted
 * values. It pushes those values into input controls, then runs the chosen control's submit
 * procedure or the default-action handler. GenerateForm builds the page context and layout,
 * renders the components, and adds form fields for the form name, class, hidden fields and session
 * tracking before the layout writes the stream. FPageContext is created lazily by InitDesignTime,
 * ExecuteForm or GenerateForm. It is freed at the end of every GenerateForm and in Dispose, so
 * each request gets a fresh one.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using IWBaseForm;
using IWBaseWAPControl;
using IWStreams;
using IWTypes;
using IWApplication;
using IWWAPRenderContext;
using IWBaseWAPForm;
using IWMarkupLanguageTag;
using IWWapTag;
using IWFileReference;
using IWBaseContainerLayout;
using IWServerControllerBase;
using IWWMLFormLayout;
using IWWapContainerLayout;
using IWXHTMLMPFormLayout;
using IWBaseRenderContext;
using IWBaseWAPInterfaces;
using IWBaseInterfaces;
using IWWapInterfaces;

namespace IWFormWAP
{
  [TUnitName("IWFormWAP")]
  public partial class TIWFormWAP : TIWBaseWAPForm, IIWWapForm, IIWWapContainer, IIWBaseContainer
  {

    /// <summary>
    /// Page context for the current request; its concrete type (WML or XHTML-MP) follows the
    /// client's OutputTagType, and it is null again after each GenerateForm.
    /// </summary>
    internal TIWPageContextWAP FPageContext;
    /// <summary>
    /// Created in InitControl and freed in Dispose; the setter copies into this instance rather
    /// than storing the caller's object.
    /// </summary>
    internal protected TIWFileReference FStyleSheet;
    /// <summary>
    /// Defaults to true; when false the XHTML-MP body tag gets DIR=RTL.
    /// </summary>
    internal protected bool FLeftToRight;
    /// <summary>
    /// Runs when a post names no action; in WML its presence also switches on rendering of the form
    /// tag and its postfields.
    /// </summary>
    internal protected Borland.Vcl.TNotifyEvent FOnDefaultAction;
    /// <summary>
    /// Used as the WML do tag's label and name, but only when a default-action handler is set and
    /// the trimmed name is non-empty.
    /// </summary>
    internal protected string FDefaultActionName;

    internal void SetStyleSheet([In] TIWFileReference Value)
    {
      // Assign copies Value's contents into the form's own instance, so Dispose frees only the
      // object the form created.
      FStyleSheet.Assign(Value);
    }

    internal protected void DoDefaultAction()
    {
      // With no handler assigned, nothing happens.
      if (get_OnDefaultAction() != null) get_OnDefaultAction()(this);
    }

    internal protected override TIWContainerContext InitContainerContext(TIWApplication AWebApplication)
    {
      // Picks the layout. The assigned LayoutMgr is used if it reports Able() once bound to this
      // form; otherwise a default for the client is used. Example: a wotWML client with no
      // LayoutMgr gets a TIWWMLFormLayout.
      TIWBaseContainerLayout Layout;

      TIWContainerContext Result = new TIWContainerContext(AWebApplication);

      Layout = LayoutMgr;
      if (Layout == null)
        if (AWebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
          Layout = new TIWWMLFormLayout(this);
        else
          Layout = new TIWXHTMLMPFormLayout(this);
      else
      {
        // The container is bound before Able() is asked, so the check is made against this form.
        Layout.SetContainer(this);
        if (!Layout.Able())
          if (AWebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
            Layout = new TIWWMLFormLayout(this);
          else
            Layout = new TIWXHTMLMPFormLayout(this);
      }

      // Binds whichever layout was chosen, including a freshly created default.
      Layout.SetContainer(this);
      Result.LayoutManager = Layout;

      return Result;
    }

    internal protected override void InitControl()
    {
      base.InitControl();
      FStyleSheet = new TIWFileReference();
      FLeftToRight = true;
    }

    internal protected override void RenderComponents(TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
    {

      // The layout's control pass gets the WAP-typed PageContext property, not the APageContext
      // argument.
      base.RenderComponents(AContainerContext, APageContext);
      (AContainerContext.LayoutManager as TIWWapContainerLayout).ProcessControls(AContainerContext, PageContext);
    }

    internal protected override void InitDesignTime()
    {
      base.InitDesignTime();
      // At design time no page context is created; at run time the type follows the client.
      if (!IsDesignMode)
        if (WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
          FPageContext = new TIWPageContextWML(WebApplication);
        else
          FPageContext = new TIWPageContextXHTMLMP(WebApplication);
    }

    /// <summary>
    /// Hides the base property with the WAP-typed field, which is null until one of the lazy
    /// creators runs and again after GenerateForm.
    /// </summary>
    internal protected new TIWPageContextWAP PageContext
    {
      get
      {
        return FPageContext;
      }
    }

    protected override void Dispose(Boolean ADispose)
    {
      // FreeAndNil takes an object by ref, so each field goes through a temp and is read back,
      // ending as null.
      object FreeTemp0 = FPageContext;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeTemp0);
      FPageContext = FreeTemp0 as TIWPageContextWAP;
      object FreeTemp1 = FStyleSheet;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeTemp1);
      FStyleSheet = FreeTemp1 as TIWFileReference;
      base.Dispose(ADispose);
    }

    public TIWFormWAP(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }

    /// <summary>
    /// Alternate constructor whose extra arguments pass straight to the base CreateNew constructor.
    /// </summary>
    [TIdentifier("CreateNew")]
    public TIWFormWAP(System.ComponentModel.Component AOwner, [In] int ADummy = 0, [In] IWBaseForm.TIWBaseFormCreateMarker AKind = 0) : base(AOwner, ADummy, AKind)
    {
    }

    public override void ExecuteForm()
    {
      String S;
      Int32 i, j;
      TStringList Ss;
      String Action, Param;
      System.ComponentModel.Component[] C = default;
      String Val;
      IIWBaseWAPComponent Com;
      IIWBaseWAPComponent Control;
      IWBaseInterfaces.IIWSubmitControl SubmitControl;
      IWBaseInterfaces.TSubmitProc SubmitProc;

      base.ExecuteForm();
      // Same lazy creation rule as in InitDesignTime and GenerateForm.
      if (FPageContext == null)
        if (WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
          FPageContext = new TIWPageContextWML(WebApplication);
        else
          FPageContext = new TIWPageContextXHTMLMP(WebApplication);

      // For WML with a default action and a non-blank name, that name becomes both the label and
      // the name of the do tag.
      if ((WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML) && (FOnDefaultAction != null) && (!string.IsNullOrEmpty(SysUtils.Trim(FDefaultActionName))))
      {
        ((FPageContext) as TIWPageContextWML).DoTag.Params["label"] = FDefaultActionName;
        ((FPageContext) as TIWPageContextWML).DoTag.Params["name"] = FDefaultActionName;
      }

      // When the path ends in "call" and there is a query string, the action comes from the first
      // query field instead of the IW_Action parameter.
      S = WebApplication.Request.PathInfo;
      if ((S != null) && S.EndsWith("call", StringComparison.Ordinal) && (!string.IsNullOrEmpty(WebApplication.Request.Query)))
        Action = WebApplication.Request.QueryFields.get_Strings(0);
      else
        Action = Params.get_Values("IW_Action");

      // Blanks the action entries so that the component loops below don't treat them as field
      // values; Param keeps the action argument.
      Params.set_Values("IW_Action", "");
      Param = Params.get_Values("IW_ActionParam");
      Params.set_Values("IW_ActionParam", "");

      Com = null;
      try
      {
        // Any parameter with a non-empty value whose name locates a submit-capable component
        // overrides Action. The break leaves only the inner loop, so the last such parameter wins.
        // Example: btnA=x then btnB=y, both submit-capable, gives btnB's name.
        for (i = 0; i <= (Params.Count - 1); i++)
          if (!string.IsNullOrEmpty(Params.get_Values(Params.get_Names(i))))
          {
            C = new System.ComponentModel.Component[0];
            C = IWBaseForm.Units.IWBaseForm.LocateComponent(Params.get_Names(i), this, 0);
            for (j = 0; j <= ((C != null) ? C.Length : 0) - 1; j++)
            {
              Com = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(C[j]);
              if ((Com != null) && Com.SupportsSubmit())
              {
                Action = Com.ComponentName;
                break;
              }
            }
          }
      }
      finally
      {
        // Drops the interface reference whether or not the loop threw.
        Com = null;
      }

      // Posted values for known hidden fields are stored back into HiddenFields and blanked in
      // Params, so they are not applied to controls.
      for (i = 0; i <= (HiddenFields.Count - 1); i++)
        if (!string.IsNullOrEmpty(Params.get_Values(HiddenFields.get_Names(i))))
        {
          HiddenFields.set_Values(HiddenFields.get_Names(i), Params.get_Values(HiddenFields.get_Names(i)));
          Params.set_Values(HiddenFields.get_Names(i), "");
        }

      // Joins repeated names. Params is copied to Ss and cleared, then entries are re-added in
      // order. A name that already has a non-empty value gets the new value appended after a
      // comma. Example: chk=a and chk=b become chk=a,b.
      Ss = new TStringList();
      try
      {
        Ss.Assign(Params);
        Params.Clear();
        while (Ss.Count > 0)
        {
          if (!string.IsNullOrEmpty(Params.get_Values(Ss.get_Names(0))))
            Params.set_Values(Ss.get_Names(0), Params.get_Values(Ss.get_Names(0)) + "," + Ss.get_Values(Ss.get_Names(0)));
          else
            Params.Add(Ss.get_Strings(0));
          // Always taking and deleting index 0 walks Ss in its original order until it is empty.
          Ss.Delete(0);
        }
      }
      finally
      {
        Ss.Free();
      }

      try
      {
        // Every input-capable component located by a parameter's name receives that parameter's
        // joined value.
        for (i = 0; i <= (Params.Count - 1); i++)
        {
          C = new System.ComponentModel.Component[0];
          C = IWBaseForm.Units.IWBaseForm.LocateComponent(Params.get_Names(i), this, 0);
          for (j = 0; j <= ((C != null) ? C.Length : 0) - 1; j++)
          {
            Com = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(C[j]);
            Val = Params.get_Values(Params.get_Names(i));
            if ((Com != null) && Com.SupportsInput())
              ((IIWInputControl)Com).SetValue(Val);
          }
        }
      }
      finally
      {
        Com = null;
      }

      // With no action, the default handler runs only if the container context exists and holds
      // components; an EAbort from the handler is swallowed.
      if (string.IsNullOrEmpty(Action))
      {
        try
        {
          if ((ContainerContext != null) && (ContainerContext.ComponentsCount > 0))
            DoDefaultAction();
        }
        catch (Borland.Vcl.EAbort)
        {
        }
      }
      else
      {
        // Looks the action up by name in the container context first, then falls back to the first
        // component LocateComponent finds.
        Control = IWWapInterfaces.Units.IWWapInterfaces.WAPControlInterface(ContainerContext.get_Components(Action));
        if (Control == null)
        {
          C = new System.ComponentModel.Component[0];
          C = IWBaseForm.Units.IWBaseForm.LocateComponent(Action, this, 0);
          if ((C != null ? C.Length : 0) > 0)
            Control = IWBaseWAPInterfaces.Units.IWBaseWAPInterfaces.BaseWAPComponentInterface(C[0]);
        }

        // No component raises RSNoSubmitComponent; a component that cannot submit raises
        // RSNoSubmitHandler formatted with its name.
        if (Control == null)
          throw new Exception(IWResourceStrings.Units.IWResourceStrings.RSNoSubmitComponent);
        else if (!Control.SupportsSubmit())
          throw new Exception(SysUtils.Format(IWResourceStrings.Units.IWResourceStrings.RSNoSubmitHandler, new object[] { Control.ComponentName }));
        else
        {
          try
          {
            // Fetches the submit procedure and clears the interface references before calling it
            // with the IW_ActionParam value; EAbort is swallowed here too.
            SubmitControl = IWBaseInterfaces.Units.IWBaseInterfaces.SubmitInterface(Control.InterfaceInstance());
            Control = null;
            SubmitProc = SubmitControl.getSubmitProc();
            SubmitControl = null;
            SubmitProc(Param);
          }
          catch (Borland.Vcl.EAbort)
          {
          }
        }
      }
    }

    public override void GenerateForm(TIWRenderStream AStream)
    {
      TIWPageContextWML WMLPage;

      String StyleSheetBuilder = default;
      String HeadContent;
      Int32 i;
      TIWMarkupLanguageTag Tag;
      TIWWAPTag Tag2;
      TIWMarkupLanguageTag Tag3, Tag4, Tag5, Tag6, Tag7, Tag8, Tag9;

      String CSSHREF;

      TIWWapContainerLayout WMLLayoutTemp;

      // Base generation and DoRender run before the page context is checked, so rendering hooks
      // see no freshly created context.
      base.GenerateForm(AStream);
      try
      {
        DoRender();

        // Creates the page context if InitDesignTime or ExecuteForm did not, using the same
        // WML/XHTML-MP rule.
        if (FPageContext == null)
          if (WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
            FPageContext = new TIWPageContextWML(WebApplication);
          else
            FPageContext = new TIWPageContextXHTMLMP(WebApplication);

        // In WML the form tag is rendered only when a default-action handler is set.
        if (WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotWML)
        {
          (FPageContext as TIWPageContextWML).RenderFormTag = FOnDefaultAction != null;

          if ((get_OnDefaultAction() != null) && (!string.IsNullOrEmpty(SysUtils.Trim(FDefaultActionName))))
            (FPageContext as TIWPageContextWML).DoTag.Params["label"] = FDefaultActionName;
        }

        PageContext.Title = Title;
        PageContext.URLBase = WebApplication.AppURLBase;

        // Goes through the container interface, which reaches InitContainerContext and so chooses
        // the layout.
        ContainerContext = IWBaseInterfaces.Units.IWBaseInterfaces.BaseContainerInterface(this).InitContainerContext(PageContext.WebApplication);

        RenderComponents(ContainerContext, PageContext);

        // For WML with a handler, the form tag posts to FormAction. It carries postfields for the
        // form name, the form class and each hidden field, with values escaped by TextToWML.
        if (FPageContext.OutputTagType == TIWWAPOutputTagType.wotWML)
        {
          if (FOnDefaultAction != null)
          {
            WMLPage = (PageContext as TIWPageContextWML);
            Tag = WMLPage.FormTag;
            Tag.AddStringParam("href", FormAction);
            Tag.AddStringParam("method", "post");
            Tag2 = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default);
            Tag2.AddStringParam("name", "IW_FormName");
            // An empty Name is replaced on the form itself, not only in the posted value.
            if (string.IsNullOrEmpty(Name)) Name = "noname";
            Tag2.AddStringParam("value", Name);
            Tag.Contents.AddTagAsObject(Tag2, false);

            Tag2 = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default);
            Tag2.AddStringParam("name", "IW_FormClass");
            Tag2.AddStringParam("value", GetType().Name);
            Tag.Contents.AddTagAsObject(Tag2, false);
            for (i = 0; i <= (HiddenFields.Count - 1); i++)
            {
              Tag2 = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default);
              Tag2.AddStringParam("name", HiddenFields.get_Names(i));
              Tag2.AddStringParam("value", TIWBaseWAPControl.TextToWML(TIWBaseWAPControl.MetaTIWBaseWAPControl.Instance, HiddenFields.get_Values(HiddenFields.get_Names(i)), true, false));
              Tag.Contents.AddTagAsObject(Tag2, false);
            }
          }
        }
        else
        {
          // XHTML-MP path: body direction, form action and method, then hidden inputs for hidden
          // fields, the form name and the form class.
          Tag3 = PageContext.BodyTag;
          if (!FLeftToRight)
            Tag3.AddStringParam("DIR", "RTL");

          Tag4 = PageContext.FormTag;
          Tag4.AddStringParam("action", FormAction);
          Tag4.AddStringParam("method", "post");

          for (i = 0; i <= (HiddenFields.Count - 1); i++)
          {
            Tag5 = Tag4.Contents.AddTag("input", false);
            Tag5.AddStringParam("type", "hidden");
            Tag5.AddStringParam("name", HiddenFields.get_Names(i));
            Tag5.AddStringParam("value", TIWBaseWAPControl.TextToWML(TIWBaseWAPControl.MetaTIWBaseWAPControl.Instance, HiddenFields.get_Values(HiddenFields.get_Names(i)), true, false));
          }

          Tag6 = Tag4.Contents.AddTag("input", false);
          Tag6.AddStringParam("type", "hidden");
          Tag6.AddStringParam("name", "IW_FormName");
          // Unlike the WML branch, Name is posted as it is, even when empty.
          Tag6.AddStringParam("value", Name);

          Tag7 = Tag4.Contents.AddTag("input", false);
          Tag7.AddStringParam("type", "hidden");
          Tag7.AddStringParam("name", "IW_FormClass");
          Tag7.AddStringParam("value", GetType().Name);
        }

        // Session fields are added by tracking method. tmHidden adds both the session ID and the
        // track ID; tmCookie adds only the track ID; other methods add neither.
        if (PageContext.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP)
        {
          Tag4 = PageContext.FormTag;
          if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == TIWSessionTrackingMethod.tmHidden)
          {
            Tag8 = Tag4.Contents.AddTag("input", false);
            Tag8.AddStringParam("name", "IW_SessionID_");
            Tag8.AddStringParam("type", "hidden");
            Tag8.AddStringParam("value", WebApplication.AppID);
          }

          if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == TIWSessionTrackingMethod.tmCookie ||
              IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == TIWSessionTrackingMethod.tmHidden)
          {
            Tag9 = Tag4.Contents.AddTag("input", false);
            Tag9.AddStringParam("name", "IW_TrackID_");
            Tag9.AddStringParam("type", "hidden");
            Tag9.AddIntegerParam("value", (Int32)WebApplication.TrackID);
          }
        }
        else
          if ((FOnDefaultAction != null) && (!string.IsNullOrEmpty(SysUtils.Trim(FDefaultActionName))))
          {
            if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == TIWSessionTrackingMethod.tmHidden)
            {
              Tag2 = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default);
              Tag2.AddStringParam("name", "IW_SessionID_");
              Tag2.AddStringParam("value", WebApplication.AppID);
              (PageContext as TIWPageContextWML).FormTag.Contents.AddTagAsObject(Tag2, false);
            }

            if (IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == TIWSessionTrackingMethod.tmCookie ||
                IWGlobal.Units.IWGlobal.GServerController.SessionTrackingMethod == TIWSessionTrackingMethod.tmHidden)
            {
              Tag2 = new TIWWAPTag("postfield", TIWCloseTag.cbSimpleClose, null, default);
              Tag2.AddStringParam("name", "IW_TrackID_");
              Tag2.AddIntegerParam("value", (Int32)WebApplication.TrackID);
              (PageContext as TIWPageContextWML).FormTag.Contents.AddTagAsObject(Tag2, false);
            }
          }

        // The stylesheet processing instruction is emitted only for XHTML-MP with a non-empty
        // location, and ExtraHeader text is used as head content. WML gets neither.
        if (WebApplication.WAPClient.OutputTagType == TIWWAPOutputTagType.wotXHTMLMP)
        {
          CSSHREF = StyleSheet.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL);

          if (!string.IsNullOrEmpty(CSSHREF))
            StyleSheetBuilder = "<?xml-stylesheet href=\"" + CSSHREF + "\" media=\"handheld\" type=\"text/css\" ?>";
          HeadContent = ExtraHeader.Text + "\r\n";
        }
        else
        {
          StyleSheetBuilder = "";
          HeadContent = "";
        }

        // The layout receives the pre-head and head text, then writes the whole page to AStream.
        WMLLayoutTemp = (ContainerContext.LayoutManager as TIWWapContainerLayout);
        WMLLayoutTemp.PreHeadContent = StyleSheetBuilder;
        WMLLayoutTemp.HeadContent = HeadContent;

        WMLLayoutTemp.Process(AStream, ContainerContext, PageContext);
      }
      finally
      {
        // Runs even if rendering throws, so after-render hooks fire and the page context is always
        // freed before the next request.
        DoAfterRender();

        object FreeTemp2 = FPageContext;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref FreeTemp2);
        FPageContext = FreeTemp2 as TIWPageContextWAP;
      }
    }

    /// <summary>
    /// Unbinds the old layout (clears its container and free notification) before binding the new
    /// one; assigning null just unbinds.
    /// </summary>
    public new TIWWapContainerLayout LayoutMgr { set
    {
      if (FLayoutMgr != null)
      {
        FLayoutMgr.SetContainer(null);
        Borland.Vcl.TComponentHelper.RemoveFreeNotification(FLayoutMgr, this);
      }
      FLayoutMgr = value;
      if (FLayoutMgr != null)
      {
        Borland.Vcl.TComponentHelper.FreeNotification(FLayoutMgr, this);
        FLayoutMgr.SetContainer(this);
      }
    }

    get
    {
      // A layout that is not a TIWWapContainerLayout reads back as null.
      return ((FLayoutMgr) as TIWWapContainerLayout);
    } }

    /// <summary>
    /// Synchronized on the instance, like the setter and the event accessors.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public Borland.Vcl.TNotifyEvent get_OnDefaultAction()
    {
      return FOnDefaultAction;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnDefaultAction(Borland.Vcl.TNotifyEvent Value)
    {
      FOnDefaultAction = Value;
    }

    /// <summary>
    /// Holds a single handler. Adding replaces any existing one, and removing clears it only if the
    /// same delegate is passed.
    /// </summary>
    public new event Borland.Vcl.TNotifyEvent OnDefaultAction
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        set_OnDefaultAction(value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnDefaultAction == value) set_OnDefaultAction(null);
      }
    }

    [Browsable(true)]
    public new bool LeftToRight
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
    /// Setting copies into the existing reference via SetStyleSheet; reading returns the form-owned
    /// object.
    /// </summary>
    [Browsable(true)]
    public new TIWFileReference StyleSheet
    {
      get
      {
        return FStyleSheet;
      }
      [param: In]
      set
      {
        SetStyleSheet(value);
      }
    }


    [Browsable(true)]
    public new string DefaultActionName
    {
      get
      {
        return FDefaultActionName;
      }
      set
      {
        FDefaultActionName = value;
      }
    }

    /// <summary>
    /// These members forward to the base form; the explicit IIWBaseContainer implementations route
    /// interface calls through them.
    /// </summary>
    internal protected new string ContainerName()
    {
      return base.ContainerName();
    }

    string IIWBaseContainer.ContainerName()
    {
      return this.ContainerName();
    }

    internal protected override string ContainerPrefix()
    {
      return base.ContainerPrefix();
    }

    internal protected new string ContainerClassname()
    {
      return base.ContainerClassname();
    }

    string IIWBaseContainer.ContainerClassname()
    {
      return this.ContainerClassname();
    }

    internal protected override void DoRender()
    {
      base.DoRender();
    }

    internal protected new System.ComponentModel.Component InterfaceInstance()
    {
      return base.InterfaceInstance();
    }

    System.ComponentModel.Component IIWBaseContainer.InterfaceInstance()
    {
      return this.InterfaceInstance();
    }

    internal protected new void IWAddComponent(System.ComponentModel.Component AComponent)
    {
      base.IWAddComponent(AComponent);
    }

    void IIWBaseContainer.IWAddComponent(System.ComponentModel.Component AComponent)
    {
      this.IWAddComponent(AComponent);
    }

    internal protected new void IWRemoveComponent(System.ComponentModel.Component AComponent)
    {
      base.IWRemoveComponent(AComponent);
    }

    void IIWBaseContainer.IWRemoveComponent(System.ComponentModel.Component AComponent)
    {
      this.IWRemoveComponent(AComponent);
    }

    internal protected new int IWFindComponent(System.ComponentModel.Component AComponent)
    {
      return base.IWFindComponent(AComponent);
    }

    int IIWBaseContainer.IWFindComponent(System.ComponentModel.Component AComponent)
    {
      return this.IWFindComponent(AComponent);
    }

    internal protected new System.ComponentModel.Component FindComponentByName(string AControl)
    {
      return base.FindComponentByName(AControl);
    }

    System.ComponentModel.Component IIWBaseContainer.FindComponentByName(string AControl)
    {
      return this.FindComponentByName(AControl);
    }

    public new System.ComponentModel.Component get_Component(int AIndex)
    {
      return base.get_Component(AIndex);
    }

    /// <summary>
    /// Exposes the base count as a method so the interface property can call it.
    /// </summary>
    public int get_IWComponentsCount()
    {
      return base.IWComponentsCount;
    }

    public TIWContainerContext get_ContainerContext()
    {
      return base.ContainerContext;
    }

    /// <summary>
    /// Assigning replaces the context GenerateForm reads when passing it to the layout.
    /// </summary>
    public void set_ContainerContext([In] TIWContainerContext AContainerContext)
    {
      base.ContainerContext = AContainerContext;
    }

    /// <summary>
    /// Leaves the render check unchanged from the base form.
    /// </summary>
    internal protected override bool CheckComponentForRender(System.ComponentModel.Component AComponent)
    {
      return base.CheckComponentForRender(AComponent);
    }
      /// <summary>
      /// Interface indexer, count and ContainerContext map onto the public accessor methods above.
      /// </summary>
      System.ComponentModel.Component IWBaseInterfaces.IIWBaseContainer.this[int AIndex] { get { return this.get_Component(AIndex); } }
      int IWBaseInterfaces.IIWBaseContainer.IWComponentsCount { get { return this.get_IWComponentsCount(); } }
      TIWContainerContext IWBaseInterfaces.IIWBaseContainer.ContainerContext { get { return this.get_ContainerContext(); } set { this.set_ContainerContext(value); } }
  }
}
