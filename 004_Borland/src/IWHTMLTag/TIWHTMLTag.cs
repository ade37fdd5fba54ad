/*
 * Defines an HTML tag element on top of the generic markup-language tag, plus a nested metaclass
 * object whose factory methods map onto the three constructors. Setting the tag name decides
 * whether a closing tag is written and whether content is preformatted. Contents exposes the base
 * collection typed as an HTML tag collection, which works because ContentsClass supplies the HTML
 * collection's metaclass. Static constructors force unit-level initialization so the tag list that
 * SetTag consults exists first.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using IWMarkupLanguageTag;

namespace IWHTMLTag
{
  [TUnitNameAttribute("IWHTMLTag")] public class TIWHTMLTag : TIWMarkupLanguageTag
  {
    /// <summary>
    /// The as cast yields null if the base collection is not a TIWHTMLTagCollection.
    /// </summary>
    private TIWHTMLTagCollection GetContents() 
{
  return base.Contents as TIWHTMLTagCollection;
}

    [CLSCompliant(false)] [ComVisible(false)] public class TIWHTMLTagClass : IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta
    {
      /// <summary>
      /// Single shared metaclass instance, built by the static constructor below.
      /// </summary>
      public static TIWHTMLTagClass bgz;
      public TIWHTMLTagClass() : base()
      {
        FInstanceTypeHandle = typeof(TIWHTMLTag).TypeHandle;
        // Links this metaclass to the base tag's metaclass as its parent.
        FClassParent = IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta.TagClassRef;
      }

      /// <summary>
      /// Building the singleton, then running TIWHTMLTag's class constructor, also triggers the
      /// unit initialization chained from there.
      /// </summary>
      static TIWHTMLTagClass() { bgz = new TIWHTMLTagClass(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TIWHTMLTag).TypeHandle); }

      public virtual Object CreateHTMLTag([In] string ATag, [In, Optional, DefaultParameterValue(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In, Optional, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, Optional, DefaultParameterValue(default(TIWHTMLTagCreateMarker))] TIWHTMLTagCreateMarker c)
      {
        return new TIWHTMLTag(ATag, AClosingTag, AParentElement, c);
      }

      public override Object CreateTag([In] string ATag, [In, Optional, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, Optional, DefaultParameterValue(default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker))] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker c)
      {
        return new TIWHTMLTag(ATag, AParentElement, c);
      }

      public override Object Create(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement)
      {
        return new TIWHTMLTag(AParentElement);
      }

    }

/// <summary>
/// FClosingTag is assigned before Tag so that SetTag can still downgrade it to cbFalse; reversing
/// the two lines would overwrite that decision.
/// </summary>
[TIdentifierAttribute("CreateHTMLTag")] public TIWHTMLTag([In] string ATag, [In] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In, Optional, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, Optional, DefaultParameterValue(default(TIWHTMLTagCreateMarker))] TIWHTMLTagCreateMarker c) : base(AParentElement)
{
  this.FClosingTag = AClosingTag;
  this.Tag = ATag;
}

protected internal override void SetTag([In] string Value)
{
  base.SetTag(Value);
  // A tag found in FIWHTMLTagList (IndexOf above -1) is emitted without a closing tag.
  if ((IWHTMLTag.Units.IWHTMLTag.FIWHTMLTagList.IndexOf(this.Tag) > -1) || (Borland.Delphi.Units.System.CompStr(this.FTag, "") == 0))
  {
    this.FClosingTag = TIWCloseTag.cbFalse;
  }
  // The comparison ignores case, so "pre" and "Pre" also set IsPreformated.
  if (Borland.Vcl.Units.SysUtils.AnsiSameText("PRE", this.Tag))
  {
    this.IsPreformated = true;
  }
  if (Borland.Vcl.Units.SysUtils.AnsiSameText("", this.Tag))
  {
    this.IsPreformated = true;
  }
  if (Borland.Vcl.Units.SysUtils.AnsiSameText("", this.Tag))
  {
    this.IsPreformated = true;
  }
  if (Borland.Vcl.Units.SysUtils.AnsiSameText("", this.Tag))
  {
    this.IsPreformated = true;
  }
  if (Borland.Vcl.Units.SysUtils.AnsiSameText("", this.Tag))
  {
    this.IsPreformated = true;
  }
}

/// <summary>
/// Hidden from the designer's property browser; reads and writes pass straight to the base
/// property.
/// </summary>
[BrowsableAttribute(false)] public IWMarkupLanguageTag.TIWCloseTag ClosingTag
{
  get
  {
    return base.ClosingTag;
  }
  set
  {
    {
      base.ClosingTag = value;
    }
  }
}

[BrowsableAttribute(false)] public IWHTMLTag.TIWHTMLTagCollection Contents
{
  get
  {
    return this.GetContents();
  }
}

protected internal override IWMarkupLanguageTag.TIWMarkupLanguageTagCollection.MetaTIWMarkupLanguageTagCollection ContentsClass()
{
  // Returning the HTML collection metaclass makes the base create the type that GetContents casts
  // to.
  return TIWHTMLTagCollection.MetaTIWHTMLTagCollection.Instance;
}

protected internal override void InitializeElement(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement)
{
  base.InitializeElement(AParentElement);
}

static TIWHTMLTag()
{
  // Ensures FIWHTMLTagList is initialized before any SetTag call reads it.
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
}

/// <summary>
/// Unlike the CreateHTMLTag constructor, this passes the tag to the base constructor and does not
/// set FClosingTag itself.
/// </summary>
[TIdentifierAttribute("CreateTag")] public TIWHTMLTag([In] string ATag, [In, Optional, DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In, Optional, DefaultParameterValue(default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker))] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker c) : base(ATag, AParentElement, c)
{
}

/// <summary>
/// Parent-only constructor, used by the metaclass's Create.
/// </summary>
public TIWHTMLTag(IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) : base(AParentElement)
{
}

  }
}
