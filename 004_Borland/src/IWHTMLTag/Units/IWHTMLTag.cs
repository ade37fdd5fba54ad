/*
 * Holds the sorted list of HTML element names that are written without a closing tag, filled from
 * a comma-separated constant on first use and freed when the process exits.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

using IWColor;
using IWMarkupLanguageTag;

namespace IWHTMLTag.Units
{

/// <summary>
/// <para>
/// The Delphi class was declared as sealed.
/// </para>
/// </summary>
public sealed class IWHTMLTag
{
  /// <summary>
  /// Static field initializers run before this constructor body, so sHtmlSingleTags is already set
  /// when Initialization reads it.
  /// </summary>
  static IWHTMLTag()
  {
    AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
    Initialization();
  }

  public static void Finalization()
  {
    try
    {
      IWHTMLTag.FIWHTMLTagList.Free();
    }
    finally {}
  }

  public static void Initialization()
  {
    FIWHTMLTagList = new TStringList();
    FIWHTMLTagList.Sorted = true;
    // CommaText splits the constant on commas into separate entries, and because Sorted is already
    // true they are stored in order.
    FIWHTMLTagList.CommaText = sHtmlSingleTags;
  }

  internal static readonly string sHtmlSingleTags = @"area,base,basefont,br,col,digfn,embed,frame,hr,img,input,isindex,link,meta,param,options";
  internal static TStringList FIWHTMLTagList;
  internal const string JS_GIMAGE_CACHE = "GImageCache_";

  private static class UnitTypes
  {
    private static TIWHTMLTagCollection FIWHTMLTags;
  }
}

}
