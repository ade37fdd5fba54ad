/*
 * Builds the HTML for a hidden overlay that covers the whole page, and optionally a centred box
 * with a loading image and text, along with the JavaScript statements that show and hide it. The
 * constructor creates the owned objects and sets defaults. The properties store colours, opacity,
 * text settings and script lists, which Render reads to rebuild the reused FRenderTag DIV and to
 * append visibility statements to PreScript and PostScript. Render requires the owner to be a
 * TIWForm. Most other members forward VCL component, persistence and object behaviour to
 * TComponentHelper, TPersistentHelper and TObjectHelper.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace IWProgressIndicator
{
  /// <summary>
  /// Progress Indicator component for IntraWeb
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("IWProgressIndicator")]
  public class TIWProgressIndicator : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IVisualComponentVirtuals, Borland.Vcl.IVisualPersistentVirtuals
  {
    /// <summary>
    /// Colour of the centred box; Render converts it with ColorToRGBString for the box's
    /// background-color. Defaults to white.
    /// </summary>
    private Borland.Vcl.TColor FBoxColor;
    /// <summary>
    /// Overlay colour; Render writes it as the outer DIV's background-color. Defaults to gray.
    /// </summary>
    private Borland.Vcl.TColor FBGColor;
    /// <summary>
    /// Border colour of the box, read and written through _GetColor and _SetColor. Defaults to
    /// black.
    /// </summary>
    private Borland.Vcl.TColor FBoxBorderColor;
    /// <summary>
    /// Overlay opacity as a whole percentage from 0 to 100, kept in range by _SetSetOpacity.
    /// Defaults to 60.
    /// </summary>
    private System.Int32 FOpacity;
    /// <summary>
    /// When true, Render leaves FRenderTag as it stands and only serialises it.
    /// </summary>
    private System.Boolean FUserDefined;
    private System.Boolean FBoxVisible;
    /// <summary>
    /// Owned list created in the constructor and freed in Dispose. The setter copies lines into it
    /// with Assign, so the list object itself never changes while the component is alive.
    /// </summary>
    private Borland.Vcl.TStrings FPreScript;
    private Borland.Vcl.TStrings FPostScript;
    private IWProgressIndicator.TIWProgressTextSettings FProgressTextSettings;
    /// <summary>
    /// Outer DIV created once in the constructor and reused by every Render. Render clears it
    /// before rebuilding whenever UserDefined is false.
    /// </summary>
    private IWHTMLTag.TIWHTMLTag FRenderTag;
    private System.String FCss;
    /// <summary>
    /// Set at the end of Dispose so that a second Dispose call does nothing.
    /// </summary>
    private System.Boolean Disposed_;

    /// <summary>
    /// Box Color Color box behind progress image and text
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public Borland.Vcl.TColor BoxColor
    {
      get
      {
        Borland.Vcl.TColor r2 = @_GetBoxColor();
        return r2;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        @_SetBoxColor(value);
      }
    }

    /// <summary>
    /// Background color
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public Borland.Vcl.TColor BGColor
    {
      get
      {
        Borland.Vcl.TColor r10 = @_GetBGColor();
        return r10;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        @_SetBGColor(value);
      }
    }

    /// <summary>
    /// Border around the box
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public Borland.Vcl.TColor BoxBorderColor
    {
      get
      {
        // The getter for BoxBorderColor goes through _GetColor, which returns FBoxBorderColor.
        Borland.Vcl.TColor r5 = @_GetColor();
        return r5;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        @_SetColor(value);
      }
    }

    /// <summary>
    /// Percentage of opacity
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public System.Int32 Opacity
    {
      get
      {
        System.Int32 r11 = FOpacity;
        return r11;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        // Values outside 0..100 are dropped without an error. For example, setting 150 leaves the
        // previous value in place.
        @_SetSetOpacity(value);
      }
    }

    /// <summary>
    /// If true we will not override the RenderTag method and will allow users to define their own styles, any events etc
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public System.Boolean UserDefined
    {
      get
      {
        System.Boolean r4 = FUserDefined;
        return r4;
      }
      set
      {
        // Read at the start of Render. If this is switched to true after an earlier render,
        // FRenderTag still holds the markup that render built.
        FUserDefined = value;
      }
    }

    /// <summary>
    /// Decides if the Box with Progress bar should show when the progress indicator is open
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public System.Boolean BoxVisible
    {
      get
      {
        System.Boolean r3 = FBoxVisible;
        return r3;
      }
      set
      {
        FBoxVisible = value;
      }
    }

    /// <summary>
    /// Script to run before this component displays
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public Borland.Vcl.TStrings PreScript
    {
      get
      {
        Borland.Vcl.TStrings r6 = FPreScript;
        return r6;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        // Lines are copied into the existing owned list through Assign, not stored by reference.
        @_SetSetPreScript(value);
      }
    }

    /// <summary>
    /// Script to run after this component displays
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public Borland.Vcl.TStrings PostScript
    {
      get
      {
        Borland.Vcl.TStrings r8 = FPostScript;
        return r8;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        @_SetPostScript(value);
      }
    }

    /// <summary>
    /// Progress Text display settings (font etc)
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public IWProgressIndicator.TIWProgressTextSettings ProgressTextSettings
    {
      get
      {
        IWProgressIndicator.TIWProgressTextSettings r9 = FProgressTextSettings;
        return r9;
      }
      set
      {
        // Replaces the reference directly. Dispose frees whatever settings object the field holds
        // at that time.
        FProgressTextSettings = value;
      }
    }

    /// <summary>
    /// Render the progress indicator
    /// </summary>
    public System.String Render()
    {
      System.String re;
      IWHTMLTag.TIWHTMLTag VTextDisplayDiv = default(IWHTMLTag.TIWHTMLTag);
      IWHTMLTag.TIWHTMLTag Vtable = default(IWHTMLTag.TIWHTMLTag);
      IWHTMLTag.TIWHTMLTag Vtbody = default(IWHTMLTag.TIWHTMLTag);
      IWHTMLTag.TIWHTMLTag Vtr = default(IWHTMLTag.TIWHTMLTag);
      IWHTMLTag.TIWHTMLTag vspan = default(IWHTMLTag.TIWHTMLTag);
      // Becomes a CSS text-align declaration ending in a semicolon, placed at the front of the
      // box's style.
      System.String VTextAlign = String.Empty;
      // Holds the font style from ProgressTextSettings, applied to the text table when non-empty.
      System.String Vstyle = String.Empty;
      // With UserDefined true, this whole block is skipped: the tag is not cleared and PreScript
      // and PostScript are left untouched.
      if (!UserDefined)
      {
        // Clearing both contents and params makes each render rebuild the DIV from scratch rather
        // than extend the previous result.
        FRenderTag.Contents.Clear();
        FRenderTag.Params.Clear();
        // The id "ProgressIndicator" is the one the PreScript and PostScript lines look up with
        // getElementById, so the two must match.
        FRenderTag.AddStringParam("id", "ProgressIndicator");
        FRenderTag.AddStringParam("name", "ProgressIndicator");
        // In Format, %% produces a literal percent sign. With gray and an opacity of 60, the style
        // ends in "filter:alpha(opacity=60);opacity:0.6;", because 60 / 100.0 gives 0.6.
        // InvariantCulture keeps a dot as the decimal separator in any culture. The DIV starts
        // hidden and covers the page at z-index 50000.
        FRenderTag.AddStringParam("style", Borland.Vcl.Units.SysUtils.Format("position:absolute;visibility:hidden;left:0px;top:0px;height:100%%;width:100%%;z-index:50000;background-color:%s;filter:alpha(opacity=%d);opacity:%s;", new System.Object[] { IWColor.Units.IWColor.ColorToRGBString(@BGColor), @Opacity, (@Opacity / 100.0).ToString(System.Globalization.CultureInfo.InvariantCulture) }));
        if (!System.String.IsNullOrEmpty(Css))
        {
          VTextAlign = String.Empty;
          Vstyle = String.Empty;
          throw new System.Exception("not implemented yet");
        }
        else
        {
          switch (ProgressTextSettings.TextAlignment)
          {
            case Borland.Vcl.TAlignment.taLeftJustify:
              VTextAlign = "LEFT";
            break;
            case Borland.Vcl.TAlignment.taRightJustify:
              VTextAlign = "RIGHT";
            break;
            case Borland.Vcl.TAlignment.taCenter:
              VTextAlign = "CENTER";
            break;
          }

          VTextAlign = System.String.Concat(System.String.Concat("text-align:", VTextAlign), ";");
        }

        // The owner is tested with a type check, and its page context supplies the browser that
        // FontToStringStyle receives.
        if ((Borland.Vcl.TComponentHelper.get_Owner(this) as IWForm.TIWForm) != null)
        {
          Vstyle = ProgressTextSettings.Font.FontToStringStyle(((IWForm.TIWForm)Borland.Vcl.TComponentHelper.get_Owner(this)).PageContext.Browser, null);
        }
        else
        {
          // When thrown, FRenderTag has already been cleared and given its id, name and style, but
          // no script lines have been added yet.
          throw new System.Exception("Owner of ProgressIndicator must be a TIWForm descendant");
        }

        // These lines are appended on every non-user-defined render. The lists are not cleared
        // here, so rendering twice adds each line twice.
        PreScript.Add("document.getElementById('ProgressIndicator').style.visibility='visible';");
        PostScript.Add("document.getElementById('ProgressIndicator').style.visibility='hidden';");
        // With BoxVisible false, the overlay is an empty DIV and only the two overlay script lines
        // are added.
        if (BoxVisible)
        {
          // The box is positioned relative inside the absolute overlay. margin:auto centres it
          // horizontally, top:25% moves it down, and z-index 50500 places it above the overlay's
          // 50000.
          VTextDisplayDiv = new IWHTMLTag.TIWHTMLTag("DIV", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
          VTextDisplayDiv.AddStringParam("id", "ProgressIndicatorBox");
          VTextDisplayDiv.AddStringParam("name", "ProgressIndicatorBox");
          // VTextAlign is placed first. Since it already ends with a semicolon, the result is
          // valid, for example "text-align:CENTER;position:relative; ...".
          VTextDisplayDiv.AddStringParam("style", Borland.Vcl.Units.SysUtils.Format("%sposition:relative; visibility:hidden;margin:auto;top:25%%; width:20%%;height:14%%;z-index:50500;background-color:%s;border: 3px solid %s", new System.Object[] { VTextAlign, IWColor.Units.IWColor.ColorToRGBString(@BoxColor), IWColor.Units.IWColor.ColorToRGBString(@BoxBorderColor) }));
          // A non-breaking space and a line break are placed before the table inside the box.
          VTextDisplayDiv.Contents.AddText("&nbsp;<br>", false);
          // The table has a single row: one cell for the image, then an optional second cell for
          // the text.
          Vtable = new IWHTMLTag.TIWHTMLTag("TABLE", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
          Vtable.AddStringParam("style", "width:100%;height:100%");
          Vtbody = Vtable.Contents.AddTag("TBODY", false);
          Vtr = Vtbody.Contents.AddTag("TR", false);
          vspan = Vtr.Contents.AddTag("TD", false);
          // The image path is site-relative, so loading.gif has to be served under /gfx on the
          // same host.
          vspan.Contents.AddText("&nbsp; &nbsp; &nbsp; &nbsp; <img src=\"/gfx/loading.gif\">", false);
          // The text cell is only added when there is text. Its nowrap parameter keeps the text on
          // one line next to the image.
          if (!System.String.IsNullOrEmpty(ProgressTextSettings.Text))
          {
            vspan = Vtr.Contents.AddTag("TD", false);
            vspan.AddStringParam("nowrap", "nowrap");
            vspan.Contents.AddText(System.String.Concat("&nbsp; ", ProgressTextSettings.Text), false);
          }

          Vtable.AddStringParam("id", "ProgressText");
          Vtable.AddStringParam("name", "ProgressText");
          // The font style is added only when FontToStringStyle returned something.
          if (!System.String.IsNullOrEmpty(Vstyle))
          {
            Vtable.AddStringParam("style", Vstyle);
          }

          // Nesting order is table inside box, then box inside overlay.
          VTextDisplayDiv.Contents.AddTagAsObject(Vtable, false);
          FRenderTag.Contents.AddTagAsObject(VTextDisplayDiv, false);
          // The box has its own visibility:hidden. In CSS, an element with that setting stays
          // hidden even when its parent becomes visible, so it needs its own show and hide
          // statements.
          PreScript.Add("document.getElementById('ProgressIndicatorBox').style.visibility='visible';");
          PostScript.Add("document.getElementById('ProgressIndicatorBox').style.visibility='hidden';");
        }
      }

      // Serialises FRenderTag. This is the rebuilt tag, or the user-supplied one when UserDefined
      // is true.
      re = FRenderTag.Render();
      return re;
    }

    /// <summary>
    /// For detail level control of the component we allow client to assign his own tag format
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    public IWHTMLTag.TIWHTMLTag RenderTag
    {
      get
      {
        IWHTMLTag.TIWHTMLTag r7 = FRenderTag;
        return r7;
      }
      [param: System.Runtime.InteropServices.In]
      set
      {
        // Keeps the same FRenderTag instance and calls Assign on it with the given tag, rather
        // than replacing the reference.
        @_SetRenderTag(value);
      }
    }

    /// <summary>
    /// Custom html style applied to this component
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public System.String Css
    {
      get
      {
        System.String r1 = FCss;
        return r1;
      }
      set
      {
        FCss = value;
      }
    }

    /// <summary>
    /// <p>Constructor assigns client owner to the component.
    /// Component sets up a minimum set of defaults</p>
    /// </summary>
    public TIWProgressIndicator(System.ComponentModel.Component AOwner)
       : base()
    {
      // Hands the owner to the VCL helper before any field is set. Render later checks that this
      // owner is a TIWForm.
      Borland.Vcl.TComponentHelper.Create(this, AOwner);
      FProgressTextSettings = new IWProgressIndicator.TIWProgressTextSettings();
      // The single outer DIV that every Render reuses. It is not re-created anywhere else in this
      // class.
      FRenderTag = new IWHTMLTag.TIWHTMLTag("DIV", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker.cal);
      FBGColor = Borland.Vcl.TColor.clGray;
      FBoxColor = Borland.Vcl.TColor.clWhite;
      FBoxBorderColor = Borland.Vcl.TColor.clBlack;
      // Opacity 60 renders as opacity:0.6 and alpha(opacity=60).
      FOpacity = 60;
      FUserDefined = false;
      // Both script lists are created here, so they are never null before Dispose.
      FPreScript = new Borland.Vcl.TStringList();
      FPostScript = new Borland.Vcl.TStringList();
      FBoxVisible = true;
      return;
    }

    static TIWProgressIndicator()
    {
      // Runs the class constructor of the IWProgressIndicator unit type, so its static
      // initialisation happens before this class is first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWProgressIndicator.Units.IWProgressIndicator).TypeHandle);
    }

    /// <summary>
    /// Destroy objects created in this instance
    /// </summary>
    public virtual void Dispose()
    {
      // Only the first call frees anything. Later calls find Disposed_ set and return.
      if ((!(Disposed_)))
      {
        System.Object settingsObject;
        settingsObject = FProgressTextSettings;
        // FreeAndNil takes its argument by reference, so the field is passed through a local
        // object variable and cast back. Afterwards the field is nil, so the property getters
        // return null after Dispose.
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref settingsObject);
        FProgressTextSettings = settingsObject as IWProgressIndicator.TIWProgressTextSettings;
        System.Object preScriptObject;
        preScriptObject = FPreScript;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref preScriptObject);
        FPreScript = preScriptObject as Borland.Vcl.TStrings;
        System.Object postScriptObject;
        postScriptObject = FPostScript;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref postScriptObject);
        FPostScript = postScriptObject as Borland.Vcl.TStrings;
        // Disposed_ is set only after base.Dispose returns. If that call throws, a later Dispose
        // will try again.
        base.Dispose();
        Disposed_ = true;
      }

    }

    /// <summary>
    /// Class reference for this component type, letting VCL code create instances from a type value
    /// instead of calling the constructor directly.
    /// </summary>
    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class TIWProgressIndicatorClass : Borland.Delphi.TClassReference
    {
      /// <summary>
      /// Shared reference, filled in by the static constructor below.
      /// </summary>
      public static TIWProgressIndicatorClass Instance;

      public TIWProgressIndicatorClass()
      {
        // Records which .NET type this reference stands for.
        FInstanceTypeHandle = typeof(TIWProgressIndicator).TypeHandle;
      }

      static TIWProgressIndicatorClass()
      {
        Instance = new TIWProgressIndicatorClass();
        // Also forces the component's own static constructor to run, which in turn runs the unit's
        // initialisation.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWProgressIndicator.TIWProgressIndicator).TypeHandle);
      }

      protected internal virtual void UpdateRegistry(System.Boolean Register, [System.Runtime.InteropServices.In] System.String ClassID, [System.Runtime.InteropServices.In] System.String ProgID)
      {
        Borland.Vcl.TComponentHelper.UpdateRegistry((Borland.Delphi.TClassReference)this, Register, ClassID, ProgID);
      }

      public virtual System.Object Create(System.ComponentModel.Component AOwner)
      {
        System.Object d;
        // Builds a component with the given owner through the public constructor, so the same
        // defaults apply.
        d = new global::IWProgressIndicator.TIWProgressIndicator(AOwner);
        return d;
      }
    }

    internal Borland.Vcl.TColor _GetBoxColor()
    {
      return FBoxColor;
    }

    internal void _SetBoxColor([System.Runtime.InteropServices.In] Borland.Vcl.TColor @Value)
    {
      FBoxColor = Value;
      return;
    }

    internal Borland.Vcl.TColor _GetBGColor()
    {
      return FBGColor;
    }

    internal void _SetBGColor([System.Runtime.InteropServices.In] Borland.Vcl.TColor @Value)
    {
      FBGColor = Value;
      return;
    }

    internal Borland.Vcl.TColor _GetColor()
    {
      return FBoxBorderColor;
    }

    internal void _SetColor([System.Runtime.InteropServices.In] Borland.Vcl.TColor @Value)
    {
      FBoxBorderColor = Value;
      return;
    }

    internal void _SetRenderTag([System.Runtime.InteropServices.In] IWHTMLTag.TIWHTMLTag @Value)
    {
      // The existing tag receives the given tag's content through Assign. FRenderTag keeps its
      // identity, so later clears in Render act on this same object.
      FRenderTag.Assign(@Value);
      return;
    }

    internal void _SetSetOpacity([System.Runtime.InteropServices.In] System.Int32 @Value)
    {
      // Both bounds are inclusive: 0 and 100 are stored, while -1 and 101 are ignored.
      if ((@Value >= 0) && (@Value <= 100))
      {
        FOpacity = @Value;
      }

      return;
    }

    internal void _SetPostScript([System.Runtime.InteropServices.In] Borland.Vcl.TStrings @Value)
    {
      // Lines are copied into the owned list, so later changes to the argument do not reach this
      // component.
      FPostScript.Assign(@Value);
      return;
    }

    internal void _SetSetPreScript([System.Runtime.InteropServices.In] Borland.Vcl.TStrings @Value)
    {
      FPreScript.Assign(@Value);
      return;
    }

    [return: Borland.Vcl.TComponentName]
    protected internal System.String GetName()
    {
      // Names and other TComponent state are kept by TComponentHelper, not by fields in this
      // class.
      return Borland.Vcl.TComponentHelper.GetName((System.ComponentModel.Component)this);
    }

    [System.Runtime.CompilerServices.SpecialName]
    [return: Borland.Vcl.TComponentName]
    public System.String get_Name()
    {
      // Marked SpecialName so it has the shape of a property accessor. It routes through GetName.
      return GetName();
    }

    protected internal virtual void SetName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] System.String NewName)
    {
      Borland.Vcl.TComponentHelper.SetName((System.ComponentModel.Component)this, NewName);
    }

    /// <summary>
    /// Explicit interface members forward to the protected virtual methods, so an override in a
    /// subclass is also reached when the helper calls through the interface.
    /// </summary>
    void Borland.Vcl.IVisualComponentVirtuals.SetName(System.String NewName)
    {
      SetName(NewName);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void set_Name([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] System.String NewName)
    {
      // Renaming goes through the virtual SetName, so a subclass override applies here too.
      SetName(NewName);
    }

    public System.Boolean stored_Name()
    {
      return Borland.Vcl.TComponentHelper.stored_Name((System.ComponentModel.Component)this);
    }

    [return: Borland.Vcl.Variant]
    protected internal object GetTag()
    {
      // The Tag value is stored by TComponentHelper for this component.
      return Borland.Vcl.TComponentHelper.GetTag((System.ComponentModel.Component)this);
    }

    /// <summary>
    /// Tag - A place holder for any value such as an object id, this is not rendered
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [Borland.Vcl.Variant]
    public object Tag
    {
      [return: Borland.Vcl.Variant]
      get
      {
        System.Object r32 = GetTag();
        return r32;
      }
      [param: Borland.Vcl.Variant]
      set
      {
        SetTag(value);
      }
    }

    protected internal void SetTag([Borland.Vcl.Variant] object Value)
    {
      // Stores the value with TComponentHelper, where GetTag reads it back.
      Borland.Vcl.TComponentHelper.SetTag((System.ComponentModel.Component)this, Value);
    }

    protected internal void ChangeName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] System.String NewName)
    {
      Borland.Vcl.TComponentHelper.ChangeName((System.ComponentModel.Component)this, NewName);
    }

    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
    {
      // Streaming of extra properties is left entirely to the helper's default behaviour.
      Borland.Vcl.TComponentHelper.DefineProperties((System.ComponentModel.Component)this, Filer);
    }

    void Borland.Vcl.IVisualPersistentVirtuals.DefineProperties(Borland.Vcl.TFiler Filer)
    {
      DefineProperties(Filer);
    }

    protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
    {
      Borland.Vcl.TComponentHelper.GetChildren((System.ComponentModel.Component)this, Proc, Root);
    }

    void Borland.Vcl.IVisualComponentVirtuals.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
    {
      GetChildren(Proc, Root);
    }

    protected internal virtual System.ComponentModel.Component GetChildOwner()
    {
      // Each of these virtual hooks returns whatever the helper gives back for this component.
      System.ComponentModel.Component r36 = Borland.Vcl.TComponentHelper.GetChildOwner((System.ComponentModel.Component)this);
      return r36;
    }

    System.ComponentModel.Component Borland.Vcl.IVisualComponentVirtuals.GetChildOwner()
    {
      System.ComponentModel.Component r37 = GetChildOwner();
      return r37;
    }

    protected internal virtual System.ComponentModel.Component GetChildParent()
    {
      System.ComponentModel.Component r38 = Borland.Vcl.TComponentHelper.GetChildParent((System.ComponentModel.Component)this);
      return r38;
    }

    System.ComponentModel.Component Borland.Vcl.IVisualComponentVirtuals.GetChildParent()
    {
      System.ComponentModel.Component r39 = GetChildParent();
      return r39;
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
      System.MarshalByRefObject r40 = Borland.Vcl.TComponentHelper.GetOwner((System.ComponentModel.Component)this);
      return r40;
    }

    System.MarshalByRefObject Borland.Vcl.IVisualPersistentVirtuals.GetOwner()
    {
      System.MarshalByRefObject r41 = GetOwner();
      return r41;
    }

    protected internal Borland.Vcl.TComponentSite GetSiteObject()
    {
      Borland.Vcl.TComponentSite r42 = Borland.Vcl.TComponentHelper.GetSiteObject((System.ComponentModel.Component)this);
      return r42;
    }

    /// <summary>
    /// Passes the sender and arguments unchanged to the helper.
    /// </summary>
    protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args)
    {
      Borland.Vcl.TComponentHelper.HandleDisposed((System.ComponentModel.Component)this, Sender, Args);
    }

    protected internal virtual void Loaded()
    {
      // Called after streaming finishes. This class adds nothing to the helper's work.
      Borland.Vcl.TComponentHelper.Loaded((System.ComponentModel.Component)this);
    }

    void Borland.Vcl.IVisualComponentVirtuals.Loaded()
    {
      Loaded();
    }

    protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
    {
      // Passes on notices about other components, such as their insertion or removal, so
      // subclasses can react by overriding.
      Borland.Vcl.TComponentHelper.Notification((System.ComponentModel.Component)this, AComponent, Operation);
    }

    void Borland.Vcl.IVisualComponentVirtuals.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
    {
      Notification(AComponent, Operation);
    }

    protected internal virtual void PaletteCreated()
    {
      Borland.Vcl.TComponentHelper.PaletteCreated((System.ComponentModel.Component)this);
    }

    void Borland.Vcl.IVisualComponentVirtuals.PaletteCreated()
    {
      PaletteCreated();
    }

    protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
    {
      // Reading and writing of the component's streamed state are both left to the helper.
      Borland.Vcl.TComponentHelper.ReadState((System.ComponentModel.Component)this, Reader);
    }

    void Borland.Vcl.IVisualComponentVirtuals.ReadState(Borland.Vcl.TReader Reader)
    {
      ReadState(Reader);
    }

    protected internal void SetAncestor(System.Boolean Value)
    {
      Borland.Vcl.TComponentHelper.SetAncestor((System.ComponentModel.Component)this, Value);
    }

    /// <summary>
    /// SetChildren defaults to true for callers that honour DefaultParameterValue.
    /// </summary>
    protected internal void SetDesigning(System.Boolean Value, [System.Runtime.InteropServices.DefaultParameterValue(true)] System.Boolean SetChildren)
    {
      Borland.Vcl.TComponentHelper.SetDesigning((System.ComponentModel.Component)this, Value, SetChildren);
    }

    protected internal void SetInline(System.Boolean Value)
    {
      Borland.Vcl.TComponentHelper.SetInline((System.ComponentModel.Component)this, Value);
    }

    protected internal void SetDesignInstance(System.Boolean Value)
    {
      Borland.Vcl.TComponentHelper.SetDesignInstance((System.ComponentModel.Component)this, Value);
    }

    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
    {
      Borland.Vcl.TComponentHelper.SetChildOrder((System.ComponentModel.Component)this, Child, Order);
    }

    void Borland.Vcl.IVisualComponentVirtuals.SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
    {
      SetChildOrder(Child, Order);
    }

    protected internal virtual void Updating()
    {
      Borland.Vcl.TComponentHelper.Updating((System.ComponentModel.Component)this);
    }

    void Borland.Vcl.IVisualComponentVirtuals.Updating()
    {
      Updating();
    }

    protected internal virtual void Updated()
    {
      Borland.Vcl.TComponentHelper.Updated((System.ComponentModel.Component)this);
    }

    void Borland.Vcl.IVisualComponentVirtuals.Updated()
    {
      Updated();
    }

    protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In] System.String CurName, [System.Runtime.InteropServices.In] System.String NewName)
    {
      Borland.Vcl.TComponentHelper.ValidateRename((System.ComponentModel.Component)this, AComponent, CurName, NewName);
    }

    void Borland.Vcl.IVisualComponentVirtuals.ValidateRename(System.ComponentModel.Component AComponent, System.String CurName, System.String NewName)
    {
      ValidateRename(AComponent, CurName, NewName);
    }

    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
    {
      Borland.Vcl.TComponentHelper.ValidateContainer((System.ComponentModel.Component)this, AComponent);
    }

    void Borland.Vcl.IVisualComponentVirtuals.ValidateContainer(System.ComponentModel.Component AComponent)
    {
      ValidateContainer(AComponent);
    }

    protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
    {
      Borland.Vcl.TComponentHelper.ValidateInsert((System.ComponentModel.Component)this, AComponent);
    }

    void Borland.Vcl.IVisualComponentVirtuals.ValidateInsert(System.ComponentModel.Component AComponent)
    {
      ValidateInsert(AComponent);
    }

    protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
    {
      Borland.Vcl.TComponentHelper.WriteState((System.ComponentModel.Component)this, Writer);
    }

    void Borland.Vcl.IVisualComponentVirtuals.WriteState(Borland.Vcl.TWriter Writer)
    {
      WriteState(Writer);
    }

    /// <summary>
    /// Destroys the components this one owns, through the helper.
    /// </summary>
    public void DestroyComponents()
    {
      Borland.Vcl.TComponentHelper.DestroyComponents((System.ComponentModel.Component)this);
    }

    public void Destroying()
    {
      Borland.Vcl.TComponentHelper.Destroying((System.ComponentModel.Component)this);
    }

    public virtual System.Boolean ExecuteAction(Borland.Vcl.TBasicAction Action)
    {
      return Borland.Vcl.TComponentHelper.ExecuteAction((System.ComponentModel.Component)this, Action);
    }

    public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In] System.String AName)
    {
      // Looks the name up among the components owned by this instance.
      return Borland.Vcl.TComponentHelper.FindComponent((System.ComponentModel.Component)this, AName);
    }

    public void FreeNotification(System.ComponentModel.Component AComponent)
    {
      Borland.Vcl.TComponentHelper.FreeNotification((System.ComponentModel.Component)this, AComponent);
    }

    public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
    {
      Borland.Vcl.TComponentHelper.RemoveFreeNotification((System.ComponentModel.Component)this, AComponent);
    }

    public Borland.Vcl.TComponentEnumerator GetEnumerator()
    {
      // Enumerates the owned components as the helper sees them.
      return Borland.Vcl.TComponentHelper.GetEnumerator((System.ComponentModel.Component)this);
    }

    public virtual System.ComponentModel.Component GetParentComponent()
    {
      return Borland.Vcl.TComponentHelper.GetParentComponent((System.ComponentModel.Component)this);
    }

    public virtual System.String GetNamePath()
    {
      return Borland.Vcl.TComponentHelper.GetNamePath((System.ComponentModel.Component)this);
    }

    public virtual System.Boolean HasParent()
    {
      return Borland.Vcl.TComponentHelper.HasParent((System.ComponentModel.Component)this);
    }

    public void InsertComponent(System.ComponentModel.Component AComponent)
    {
      Borland.Vcl.TComponentHelper.InsertComponent((System.ComponentModel.Component)this, AComponent);
    }

    public void RemoveComponent(System.ComponentModel.Component AComponent)
    {
      Borland.Vcl.TComponentHelper.RemoveComponent((System.ComponentModel.Component)this, AComponent);
    }

    public virtual void SetParentComponent(System.ComponentModel.Component Value)
    {
      Borland.Vcl.TComponentHelper.SetParentComponent((System.ComponentModel.Component)this, Value);
    }

    public void SetSubComponent(System.Boolean IsSubComponent)
    {
      Borland.Vcl.TComponentHelper.SetSubComponent((System.ComponentModel.Component)this, IsSubComponent);
    }

    public virtual System.Boolean UpdateAction(Borland.Vcl.TBasicAction Action)
    {
      return Borland.Vcl.TComponentHelper.UpdateAction((System.ComponentModel.Component)this, Action);
    }

    public System.Boolean IsImplementorOf([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] System.Object I)
    {
      // Interface arguments are passed as plain objects to the helper.
      return Borland.Vcl.TComponentHelper.IsImplementorOf((System.ComponentModel.Component)this, I);
    }

    public System.Boolean ReferenceInterface([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] System.Object I, Borland.Vcl.TOperation Operation)
    {
      return Borland.Vcl.TComponentHelper.ReferenceInterface((System.ComponentModel.Component)this, I, Operation);
    }

    /// <summary>
    /// These static helpers act on the Instance passed in, not on this component.
    /// </summary>
    public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In] System.String NewName)
    {
      Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
    }

    public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
    {
      Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
    }

    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
      // Persistence copying goes through TPersistentHelper, with this instance as the target or
      // source.
      Borland.Vcl.TPersistentHelper.AssignTo((System.MarshalByRefObject)this, Dest);
    }

    void Borland.Vcl.IVisualPersistentVirtuals.AssignTo(System.MarshalByRefObject Dest)
    {
      AssignTo(Dest);
    }

    public virtual void Assign(System.MarshalByRefObject Source)
    {
      // Public copy entry point; the actual copying is done by TPersistentHelper.
      Borland.Vcl.TPersistentHelper.Assign((System.MarshalByRefObject)this, Source);
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
      return Borland.Vcl.TPersistentHelper.GetRootDesigner((System.MarshalByRefObject)this);
    }

    public void Free()
    {
      // Frees through TObjectHelper rather than calling Dispose directly.
      Borland.Delphi.TObjectHelper.Free((System.Object)this);
    }

    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
    public Borland.Delphi.TClassReference ClassType()
    {
      // Returns the VCL class reference for this object's runtime type.
      Borland.Delphi.TClassReference Result = Borland.Delphi.TObjectHelper.ClassType((System.Object)this);
      return Result;
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.String ClassName(global::IWProgressIndicator.TIWProgressIndicator.TIWProgressIndicatorClass Self)
    {
      // Class methods take the class reference as Self and cast it to TClassReference before
      // calling TObjectHelper.
      System.String Result = Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.TClassReference)Self);
      return Result;
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Boolean ClassNameIs(global::IWProgressIndicator.TIWProgressIndicator.TIWProgressIndicatorClass Self, [System.Runtime.InteropServices.In] System.String Name)
    {
      System.Boolean Result = Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.TClassReference)Self, Name);
      return Result;
    }

    [Borland.Delphi.TMethodAttribute(4)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.TClassReference))]
    public static Borland.Delphi.TClassReference ClassParent(global::IWProgressIndicator.TIWProgressIndicator.TIWProgressIndicatorClass Self)
    {
      Borland.Delphi.TClassReference Result = Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.TClassReference)Self);
      return Result;
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Type ClassInfo(global::IWProgressIndicator.TIWProgressIndicator.TIWProgressIndicatorClass Self)
    {
      System.Type Result = Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.TClassReference)Self);
      return Result;
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Boolean InheritsFrom(global::IWProgressIndicator.TIWProgressIndicator.TIWProgressIndicatorClass Self, Borland.Delphi.TClassReference AClass)
    {
      System.Boolean Result = Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.TClassReference)Self, AClass);
      return Result;
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.Reflection.MemberInfo MethodAddress(global::IWProgressIndicator.TIWProgressIndicator.TIWProgressIndicatorClass Self, [System.Runtime.InteropServices.In] System.String AName)
    {
      // Looks a method up by name on the class behind Self and returns its reflection member.
      System.Reflection.MemberInfo Result = Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.TClassReference)Self, AName);
      return Result;
    }

    [Borland.Delphi.TMethodAttribute(4)]
    public static System.String MethodName(global::IWProgressIndicator.TIWProgressIndicator.TIWProgressIndicatorClass Self, System.Reflection.MemberInfo ACode)
    {
      System.String Result = Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.TClassReference)Self, ACode);
      return Result;
    }

    public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
    {
      // Returns the helper's result for the named field as an object.
      return Borland.Delphi.TObjectHelper.FieldAddress((System.Object)this, AName);
    }

    public void Dispatch(ref System.Object Message)
    {
      // Message is passed by reference, so the helper can replace it during dispatch.
      Borland.Delphi.TObjectHelper.Dispatch((System.Object)this, ref Message);
    }
  } // end of TIWProgressIndicator
} // end of IWProgressIndicator
