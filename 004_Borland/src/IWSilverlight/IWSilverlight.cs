/*
 * Two IntraWeb controls that place Silverlight content on a page; each adds Silverlight.js and
 * returns a DIV whose inline script defines and then calls createSilverlight. TIWSilverlight
 * points the plug-in straight at its Page. TIWSilverlightVideo instead writes a XAML Canvas with a
 * MediaElement built from its AutoPlay, Muted, Volume, Stretch and Media settings, plus optional
 * stop, pause and play buttons. It saves that XAML as a new .xaml cache file and points the
 * plug-in at it through the session's UserCacheURL. The buttons call handlers from MediaControlJS,
 * which find the MediaElement by the name HTMLName plus "media", so both sides must use that same
 * name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SWStrings;
using IWCompTimeEdit;
using IWCompMemo;
using IWGlobal;
using IWServerControllerBase;
using IWGrids;
using IWHTMLTag;
using IWMarkupLanguageTag;
using IWTypes;
using IWLayoutMgrForm;
using IWApplication;
using IWFileReference;
using IWRenderContext;
namespace IWSilverlight
{
//-------------------------------------------------------------
// Types
//-------------------------------------------------------------
//B33928 - SilverLight file
[TUnitName("IWSilverlight")]
public class TIWSilverlight : TIWBaseSilverlight
 {
  /// <summary>
  /// Republishes the inherited Page with Browsable(true) so it is shown in the designer; both
  /// accessors only pass through to the base.
  /// </summary>
  [Browsable(true)]
  public new string Page
   {
    get
     {
      string Result;
      Result = base.Page;
      return Result;
    }
    set
     {
       base.Page = value;

    }
   }

  // The DIV with the script that creates the plug-in on the Page, as TIWSilverlightVideo does
  // with the page it writes.
  public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
   {
    TIWHTMLTag Result;
    ((TIWComponent40Context) AContext).AddScriptFile("/js/Silverlight.js");
    // The script is placed inside a DIV that is always given a closing tag.
    Result = new TIWHTMLTag("DIV", IWMarkupLanguageTag.TIWCloseTag.cbTrue, null);
    // The generated create function is called right after it is defined.
    Result.Contents.AddText("<script type=\"text/javascript\">" + RenderCreateSilverLightJS(Page) + ";createSilverlight();</script>", false);
    return Result;
   }

 static TIWSilverlight()
  {
   // Runs the unit's class constructor before this type is used.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWSilverlight.Units.IWSilverlight).TypeHandle);
  }

public TIWSilverlight(System.ComponentModel.Component AOwner):base(AOwner)
 {
 }


}
//-------------------------------------------------------------
// Types
//-------------------------------------------------------------
[TUnitName("IWSilverlight")]
public partial class TIWSilverlightVideo : TIWBaseSilverlight
 {
  /// <summary>
  /// FShowControls is not set in InitControl, so it starts at the C# default of false. FVolume
  /// stays within 0..10 because SetVolume drops other values.
  /// </summary>
  internal bool FAutoPlay;
  internal bool FMuted;
  internal TIWSilverlightVideoStretch FStretch;
  internal int FVolume;
  internal TIWFileReference FMedia;
  internal bool FShowControls;
  // Markup pieces of RenderHTML (the 003 copy of this class writes them in place).
  private const string StringLiteral3 = "\">";
  private const string StringLiteral4 = "\"";
  private const string StringLiteral5 = "\"";
  private const string StringLiteral6 = "/>";
  private const string StringLiteral7 = "DIV";
  /// <summary>
  /// Assigns into the FMedia object made in InitControl rather than replacing the reference, so
  /// InitControl must have run first.
  /// </summary>
  internal void Set_Media([In] TIWFileReference Value)
   {
    FMedia.Assign(Value);
   }
  /// <summary>
  /// Appends three 55x30 rounded buttons (stop, pause, play) at x = 10, 70 and 130 and a fixed y of
  /// 265. Each MouseLeftButtonDown name matches a function from MediaControlJS. The output goes
  /// into Str, and the return value is always null.
  /// </summary>
  internal string MediaControlSL(TStringList Str)
   {
    string Result;
    //Stop
    Str.Add("<Canvas MouseLeftButtonDown=\"media_stop\"");
    Str.Add("Canvas.Left=\"10\" Canvas.Top=\"265\">");
    Str.Add("<Rectangle Stroke=\"Black\"");
    Str.Add("Height=\"30\" Width=\"55\" RadiusX=\"5\" RadiusY=\"5\">");
    Str.Add("<Rectangle.Fill>");
    Str.Add("<RadialGradientBrush GradientOrigin=\"0.75,0.25\">");
    Str.Add("<GradientStop Color=\"Orange\" Offset=\"0.0\" />");
    Str.Add("<GradientStop Color=\"Red\" Offset=\"1.0\" />");
    Str.Add("</RadialGradientBrush>");
    Str.Add("</Rectangle.Fill>");
    Str.Add("</Rectangle>");
    Str.Add("<TextBlock Canvas.Left=\"5\" Canvas.Top=\"5\">stop</TextBlock>");
    Str.Add("</Canvas>");
    //Pause
    Str.Add("<Canvas MouseLeftButtonDown=\"media_pause\"");
    Str.Add("Canvas.Left=\"70\" Canvas.Top=\"265\">");
    Str.Add("<Rectangle Stroke=\"Black\"");
    Str.Add("Height=\"30\" Width=\"55\" RadiusX=\"5\" RadiusY=\"5\">");
    Str.Add("<Rectangle.Fill>");
    Str.Add("<RadialGradientBrush GradientOrigin=\"0.75,0.25\">");
    Str.Add("<GradientStop Color=\"Yellow\" Offset=\"0.0\" />");
    Str.Add("<GradientStop Color=\"Orange\" Offset=\"1.0\" />");
    Str.Add("</RadialGradientBrush>");
    Str.Add("</Rectangle.Fill>");
    Str.Add("</Rectangle>");
    Str.Add("<TextBlock Canvas.Left=\"5\" Canvas.Top=\"5\">pause</TextBlock>");
    Str.Add("</Canvas>");
    //Play
    Str.Add("<Canvas MouseLeftButtonDown=\"media_begin\"");
    Str.Add("Canvas.Left=\"130\" Canvas.Top=\"265\">");
    Str.Add("<Rectangle Stroke=\"Black\" RadiusX=\"5\" RadiusY=\"5\"");
    Str.Add("Height=\"30\" Width=\"55\">");
    Str.Add("<Rectangle.Fill>");
    Str.Add("<RadialGradientBrush GradientOrigin=\"0.75,0.25\">");
    Str.Add("<GradientStop Color=\"LimeGreen\" Offset=\"0.0\" />");
    Str.Add("<GradientStop Color=\"Green\" Offset=\"1.0\" />");
    Str.Add("</RadialGradientBrush>");
    Str.Add("</Rectangle.Fill>");
    Str.Add("</Rectangle>");
    Str.Add("<TextBlock Canvas.Left=\"5\" Canvas.Top=\"5\">play</TextBlock>");
    Str.Add("</Canvas>");
    Result = null;
    return Result;
   }
  internal string MediaControlJS(string name)
   {
    string Result;
    // name must equal the MediaElement x:Name written in RenderHTML, or findName will not locate
    // the element.
    Result = "function media_stop(sender, args) {sender.findName(\""+name+"\").stop();" +
             "} function media_pause(sender, args) { sender.findName(\""+name+"\").pause();" +
             "} function media_begin(sender, args) { sender.findName(\""+name+"\").play();}";
    return Result;
   }
  protected internal override void InitControl()
   {
    base.InitControl();
    // Defaults: autoplay on, sound on, mid volume 5 on the 0..10 scale, fill stretch and an empty
    // file reference.
    FAutoPlay = true;
    FMuted = false;
    FVolume = 5;
    FStretch = TIWSilverlightVideoStretch.stretchFill;
    FMedia = new TIWFileReference();
   }
  protected internal void SetVolume([In] int Value)
   {
    // Out-of-range values are ignored and the previous volume is kept.
    if ( Value >= 0 && Value <= 10 )
     {
       FVolume = Value;
     }
   }
  public override TIWHTMLTag RenderHTML(TIWBaseHTMLComponentContext AContext)
   {
    TIWHTMLTag Result;
    TStringList str;
    string filename;
    str = new TStringList();
    try
     {
       // Root Canvas of the XAML document, sized to the control's Width and Height below.
       str.Add("<Canvas xmlns=\"http://schemas.microsoft.com/client/2007\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"");
       str.Add(" Width=\"" + SysUtils.IntToStr(Width) + "\" Height=\"" + SysUtils.IntToStr(Height) +
                  StringLiteral3);
       // The MediaElement tag stays open so the optional attributes that follow can be added
       // before it is closed by "/>".
       str.Add("<MediaElement x:Name=\"" + HTMLName + "media\" Source=\"" + FMedia.Location(IWGlobal.Units.IWGlobal.GServerController.FilesURL) + "\" Width=\"" + SysUtils.IntToStr(Width) + "\" Height=\"" + SysUtils.IntToStr(Height) + StringLiteral4);
       if ( !(FAutoPlay) )
        {
          str.Add("AutoPlay=\"false\"");
        }
       if ( FMuted )
        {
          str.Add("IsMuted=\"true\"");
        }
       // The default 5 is left out of the markup; other values become tenths, e.g. 7 gives 0.7,
       // written with invariant culture so the decimal separator is always a dot.
       if ( FVolume != 5 )
        {
          str.Add("Volume=\"" + (FVolume / 10.0).ToString(System.Globalization.CultureInfo.InvariantCulture)+StringLiteral5);
        }
       switch (FStretch)
        {
          case TIWSilverlightVideoStretch.stretchFill:
            str.Add("Stretch=\"Fill\"");
            break;
          case TIWSilverlightVideoStretch.stretchNone:
            str.Add("Stretch=\"None\"");
            break;
          case TIWSilverlightVideoStretch.stretchUniform:
            str.Add("Stretch=\"Uniform\"");
            break;
          case TIWSilverlightVideoStretch.stretchUniformToFill:
            str.Add("Stretch=\"UniformToFill\"");
            break;
        }
       str.Add(StringLiteral6);

       // The buttons are added inside the Canvas after the MediaElement, before the closing tag.
       if ( FShowControls )
        {
          MediaControlSL(str);
        }
       str.Add("</Canvas>");
       // A new cache file name is requested and given a .xaml extension. After saving, only the
       // bare file name is kept so it can be joined to the user cache URL.
       filename = TIWServerControllerBase.NewCacheFile(TObjectHelper.ClassType(IWGlobal.Units.IWGlobal.GServerController) as TIWServerControllerBase.MetaTIWServerControllerBase, "SVIDEO", true);
       filename = SysUtils.ChangeFileExt(filename, ".xaml");
       str.SaveToFile(filename);
       filename = SysUtils.ExtractFileName(filename);
     }
   finally
     {
        object strObj = str;
        // The list is freed even if building or saving the XAML throws.
        SysUtils.FreeAndNil(ref strObj);
        str = strObj as TStringList;
     }
    ((TIWComponent40Context) AContext).AddScriptFile("/js/Silverlight.js");
    ((TIWComponent40Context) AContext).AddToJavaScriptOnce(MediaControlJS(HTMLName + "media"));
    // The DIV that carries the plug-in script is always given a closing tag.
    Result = new TIWHTMLTag(StringLiteral7, IWMarkupLanguageTag.TIWCloseTag.cbTrue, null);
    // If building the script fails, the new tag is freed and the exception is rethrown, so no
    // half-built tag is returned.
    try
     {
       Result.Contents.AddText("<script type=\"text/javascript\">" + RenderCreateSilverLightJS(AContext.WebApplication.UserCacheURL + filename) + ";createSilverlight();</script>", false);
     }
    catch
     {
       object resultObj = Result;
       SysUtils.FreeAndNil(ref resultObj);
       Result = resultObj as TIWHTMLTag;
       throw;
    }
    return Result;
   }
  [Browsable(true)]
  public bool AutoPlay
   {
    get
     {
      bool Result;
      Result = FAutoPlay;
      return Result;
    }
    set
     {
        FAutoPlay = value;
    }
   }
  [Browsable(true)]
  public bool Muted
   {
    get
     {
      bool Result;
      Result = FMuted;
      return Result;
    }
    set
     {
        FMuted = value;
    }
   }
  [Browsable(true)]
  public TIWSilverlightVideoStretch Stretch
   {
    get
     {
      TIWSilverlightVideoStretch Result;
      Result = FStretch;
      return Result;
    }
    set
     {
        FStretch = value;
    }
   }
  [Browsable(true)]
  public int Volume
   {
    get
     {
      int Result;
      Result = FVolume;
      return Result;
    }
    set
     {
        // Goes through SetVolume, so values outside 0..10 are ignored.
        SetVolume(value);
    }
   }
  [Browsable(true)]
  public TIWFileReference Media
   {
    get
     {
      TIWFileReference Result;
      Result = FMedia;
      return Result;
    }
    set
     {
        // Copies into the existing FMedia through Set_Media instead of storing the caller's
        // object.
        Set_Media(value);
    }
   }
  [Browsable(true)]
  public bool ShowControls
   {
    get
     {
      bool Result;
      Result = FShowControls;
      return Result;
    }
    set
     {
       // When true, RenderHTML adds the button canvases to the XAML.
       FShowControls = value;
     }
   }

 static TIWSilverlightVideo()
  {
   // Runs the unit's class constructor before this type is used.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWSilverlight.Units.IWSilverlight).TypeHandle);
  }

public TIWSilverlightVideo(System.ComponentModel.Component AOwner):base(AOwner)
 {
 }


}
}
