/*
 * Renders a picture-backed web control as HTML. It emits a plain img tag, or an image-type input
 * when a click handler is set, so that a click submits the form. The picture is made lazily by
 * GetPicture or directly by CreatePicture, which hooks PictureChanged so that each change resizes
 * the control under AutoSize and repaints it. Submit records the posted value and then raises the
 * click, so the handler reads it through GetSubmitParam. InitControl sets the defaults that
 * ImageHTML and CanAutoSize later read, and Dispose frees the picture before base cleanup.
 */
using System;
using System.Security.Permissions;

namespace IWExtCtrls32 {
[global::Borland.Delphi.TUnitName("IWExtCtrls32")]
public partial class TIWCustomImage32 : global::IWControl32.TIWCustomControl32, global::IWBaseInterfaces.IIWSubmitControl
{
  /// <summary>
  /// Text for the alt attribute of the plain img tag; InitControl starts it as an empty string.
  /// </summary>
  protected internal string FAltText;
  /// <summary>
  /// Owned picture: null until CreatePicture runs, and freed in Dispose.
  /// </summary>
  protected internal global::Borland.Vcl.TPicture FPicture;
  /// <summary>
  /// When true, the plain img tag carries explicit width and height taken from the control bounds.
  /// </summary>
  protected internal bool FUseSize;
  /// <summary>
  /// Last value handed to Submit, read back through GetSubmitParam while the click handler runs.
  /// </summary>
  protected internal string FSubmitParam;
  
  /// <summary>
  /// Returns true only at run time, with AutoSize on and a picture whose width and height are both
  /// positive; a 0x50 picture, a null picture or design mode all give false. The proposed sizes
  /// passed by ref are left unchanged.
  /// </summary>
  protected internal override bool CanAutoSize(ref int VNewWidth, ref int VNewHeight)
  {
    bool b = true;
    bool Result = false;
    if (FPicture != null)
    {
      if (!IsDesignMode)
      {
        if (AutoSize == b)
        {
          if (FPicture.Width > 0)
          {
            if (FPicture.Height > 0) { Result = true; };
          };
        };
      };
    };
    return Result;
  }
  /// <summary>
  /// Replaces FPicture with a new picture and wires its change event, so every later change to it
  /// triggers a resize check and a repaint.
  /// </summary>
  protected internal void CreatePicture()
  {
    FPicture = new global::Borland.Vcl.TPicture();
    FPicture.OnChange = PictureChanged;
  }
  protected internal global::IWHTMLTag.TIWHTMLTag ImageHTML([global::System.Runtime.InteropServices.In] string ASrc)
  {
    global::IWHTMLTag.TIWHTMLTag Result;
    // A click handler turns the image into an input of type image, so a click submits the
    // enclosing form; its alt comes from the control Name, encoded for HTML.
    if (!!(get_OnClick() != null))
    {
      Result = new global::IWHTMLTag.TIWHTMLTag(string.Intern("input"), null, (byte)0);
      try
      {
        Result.AddStringParam(string.Intern("alt"), global::IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(global::Borland.Delphi.Units.System.GetMetaFromObject(this) as global::IWExtCtrls32.TIWCustomImage32.to, base.Name, true, false));
        Result.AddStringParam(string.Intern("name"), HTMLName);
        Result.AddStringParam(string.Intern("type"), string.Intern("image"));
        Result.AddStringParam(string.Intern("src"), ASrc);
      }
      catch (global::System.Exception E)
      {
        // A thrown object that is not an Exception arrives wrapped; unwrapping it stores the
        // object that was actually thrown as the current exception.
        object E_ = E is global::System.Runtime.CompilerServices.RuntimeWrappedException ? ((global::System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
        global::Borland.Delphi.Units.System.ExceptObject = E_;
        {
          // Frees the half-built tag before rethrowing, so the caller never receives a partly
          // filled one.
          object t = Result;
          global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref t);
          Result = t as global::IWHTMLTag.TIWHTMLTag;
        };
        throw;
      };
    }
    else
    {
      Result = new global::IWHTMLTag.TIWHTMLTag(string.Intern("img"), null, (byte)0);
      try
      {
        Result.AddStringParam(string.Intern("src"), ASrc);
        Result.AddStringParam(string.Intern("name"), HTMLName);
        Result.AddStringParam(string.Intern("alt"), AltText);
        // With UseSize on and bounds of 89 by 112, the tag gets width=89 and height=112; with it
        // off the browser uses the image's own size.
        if (UseSize)
        {
          Result.AddIntegerParam(string.Intern("width"), base.Width);
          Result.AddIntegerParam(string.Intern("height"), base.Height);
        };
      }
      catch (global::System.Exception E)
      {
        object E_ = E is global::System.Runtime.CompilerServices.RuntimeWrappedException ? ((global::System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
        global::Borland.Delphi.Units.System.ExceptObject = E_;
        {
          object t = Result;
          global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref t);
          Result = t as global::IWHTMLTag.TIWHTMLTag;
        };
        throw;
      };
    };
    return Result;
  }
  /// <summary>
  /// Change handler set by CreatePicture. With AutoSize on and a 200x100 picture, the bounds become
  /// 200 by 100 at the same Left and Top; a zero dimension skips the resize. Invalidate runs in
  /// either case.
  /// </summary>
  protected internal void PictureChanged(object ASender)
  {
    if (!!(AutoSize))
    {
      if (FPicture.Width > 0)
      {
        if (FPicture.Height > 0) { ((global::IWBaseControl.TIWBaseControl)this).SetBounds(base.Left, base.Top, FPicture.Width, FPicture.Height); };
      };
    };
    {
      ((global::IWBaseControl.TIWBaseControl)this).Invalidate();
    };
  }
  /// <summary>
  /// Copies AValue into the existing picture instead of swapping the reference, which keeps the
  /// change handler attached; FPicture must already exist, since this setter does not create it.
  /// </summary>
  protected internal void SetPicture([global::System.Runtime.InteropServices.In] global::Borland.Vcl.TPicture AValue)
  {
    FPicture.Assign(AValue);
  }
  /// <summary>
  /// Defaults: auto-sizing and explicit sizing are on, a form tag is requested, and the size is 89
  /// by 112 until a picture sets it.
  /// </summary>
  protected internal override void InitControl()
  {
    base.InitControl();
    AutoSize = true;
    FUseSize = true;
    FNeedsFormTag = true;
    base.Width = 89;
    base.Height = 112;
    FAltText = string.Intern("");
  }
  /// <summary>
  /// Lazy accessor: the first read creates the picture and its change hook, so the Picture getter
  /// never returns null.
  /// </summary>
  protected internal global::Borland.Vcl.TPicture GetPicture()
  {
    if (FPicture == null)
    {
      CreatePicture();
    };
    global::Borland.Vcl.TPicture Result = FPicture;
    return Result;
  }
  /// <summary>
  /// Stores the posted value before raising the click, so the handler can see it through
  /// GetSubmitParam.
  /// </summary>
  protected internal override void Submit([global::System.Runtime.InteropServices.In] string AValue)
  {
    FSubmitParam = AValue;
    DoClick();
  }
  /// <summary>
  /// Frees the picture before the base dispose; FreeAndNil leaves FPicture null.
  /// </summary>
  protected override void Dispose(bool ADispose)
  {
    object t = FPicture;
    global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref t);
    FPicture = t as global::Borland.Vcl.TPicture;
    base.Dispose(ADispose);
  }
  /// <summary>
  /// Only an image with a click handler takes part in tab order, matching the focusable input it
  /// renders.
  /// </summary>
  public override bool get_HasTabOrder() { return get_OnClick() != null; }
  
  public string GetSubmitParam()
  {
    string Result = FSubmitParam;
    return Result;
  }
  [global::System.ComponentModel.Browsable(false)]
  public global::Borland.Vcl.TPicture Picture
  {
    get
    {
      global::Borland.Vcl.TPicture Result = GetPicture();
      return Result;
    }
    set
    {
      SetPicture(value);
    }
  }
  [global::System.ComponentModel.Browsable(true)]
  public string AltText
  {
    get
    {
      string Result = FAltText;
      return Result;
    }
    set
    {
      FAltText = value;
    }
  }
  [global::System.ComponentModel.DefaultValue((short)(-1))]
  [global::System.ComponentModel.Browsable(true)]
  public bool AutoSize
  {
    get
    {
      bool Result = base.AutoSize;
      return Result;
    }
    set
    {
      base.AutoSize = value;
    }
  }
  [global::System.ComponentModel.Browsable(true)]
  public override global::Borland.Vcl.TStringList ExtraTagParams
  {
    get
    {
      global::Borland.Vcl.TStringList Result = base.ExtraTagParams;
      return Result;
    }
    [param: global::System.Runtime.InteropServices.In]
    set
    {
      base.ExtraTagParams = value;
    }
  }
  [global::System.ComponentModel.Browsable(true)]
  public bool UseSize
  {
    get
    {
      bool Result = FUseSize;
      return Result;
    }
    set
    {
      FUseSize = value;
    }
  }
  /// <summary>
  /// Synchronized locks on the instance, so reads of the handler are serialized with writes from
  /// the setter.
  /// </summary>
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public global::Borland.Vcl.TNotifyEvent get_OnClick()
  {
    global::Borland.Vcl.TNotifyEvent Result = base.OnClick;
    return Result;
  }
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void set_OnClick(global::Borland.Vcl.TNotifyEvent Value)
  {
    base.OnClick = Value;
  }
  [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public bool stored_OnClick()
  {
    bool Result = base.stored_OnClick();
    return Result;
  }
  /// <summary>
  /// Forces the unit's class initializer to run before this type is first used.
  /// </summary>
  static TIWCustomImage32()
  {
    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IWExtCtrls32.Units.IWExtCtrls32).TypeHandle);
  }
  public TIWCustomImage32(global::System.ComponentModel.Component AOwner)
    : base(AOwner)
  {
  }
  protected internal global::IWBaseInterfaces.TSubmitProc getSubmitProc()
  {
    global::IWBaseInterfaces.TSubmitProc Result = base.getSubmitProc();
    return Result;
  }
  /// <summary>
  /// The interface implementation routes to the protected method, which returns the base class's
  /// submit procedure.
  /// </summary>
  global::IWBaseInterfaces.TSubmitProc global::IWBaseInterfaces.IIWSubmitControl.getSubmitProc()
  {
    return this.getSubmitProc();
  }
}
}
