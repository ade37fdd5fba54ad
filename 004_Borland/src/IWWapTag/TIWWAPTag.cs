/*
 * Markup tag for WAP output that adds a ClosingTag setting on top of TIWMarkupLanguageTag. Tags
 * come from the constructors or from the ni metaclass, whose CreateTag and Create overrides build
 * TIWWAPTag objects when called through a base TagMeta reference. Setting ClosingTag on a tag
 * whose parent is also a TIWWAPTag moves the value up the parent chain instead of storing it on
 * that tag.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace IWWapTag {
  [TUnitName("IWWapTag")]
  public partial class TIWWAPTag : IWMarkupLanguageTag.TIWMarkupLanguageTag {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class ni : IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta {
      /// <summary>
      /// Records TIWWAPTag as the instance type and sets the base tag metaclass as parent.
      /// </summary>
      public ni () {
        FInstanceTypeHandle = typeof (TIWWAPTag).TypeHandle;
        FClassParent = IWMarkupLanguageTag.TIWMarkupLanguageTag.TagMeta.TagClassRef;
      }
      
      public static ni bqk;
      static ni () {
        bqk = new ni ();
        RuntimeHelpers.RunClassConstructor (typeof (TIWWAPTag).TypeHandle);
      }
      
      /// <summary>
      /// Wraps the CreateWAPTag constructor; AClosingTag defaults to cbTrue and AParentElement to
      /// null.
      /// </summary>
      public virtual object __n9bfaecce8f26c4428b91846a (
        [In] string ATag,
        [In,DefaultParameterValue(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag,
        [In,DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement,
        [In,DefaultParameterValue(default(IWWapTag.TIWWAPTagCreateMarker))] IWWapTag.TIWWAPTagCreateMarker c) {
        System.Object s = new TIWWAPTag (ATag, AClosingTag, AParentElement, c);
        return s;
      }
      
      public override object CreateTag (
        [In] string ATag,
        [In,DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement,
        [In,DefaultParameterValue(default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker))] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker c) {
        System.Object s = new TIWWAPTag (ATag, AParentElement, c);
        return s;
      }
      
      public override object Create (
        IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) {
        System.Object c = new TIWWAPTag (AParentElement);
        return c;
      }
    }
    
    /// <summary>
    /// Passes only the parent to the base constructor, then sets the closing mode and the tag name
    /// itself.
    /// </summary>
    [TIdentifier("CreateWAPTag")]
    public TIWWAPTag ([In] string ATag, [In,DefaultParameterValue(IWMarkupLanguageTag.TIWCloseTag.cbTrue)] IWMarkupLanguageTag.TIWCloseTag AClosingTag, [In,DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In,DefaultParameterValue(default(IWWapTag.TIWWAPTagCreateMarker))] IWWapTag.TIWWAPTagCreateMarker c) : base (AParentElement) {
      // Writes the field directly, because the ClosingTag setter would hand the value to a
      // TIWWAPTag parent and leave this tag's own field unset.
      FClosingTag = AClosingTag;
      Tag = ATag;
    }
    
    /// <summary>
    /// With a TIWWAPTag parent, the value goes to the parent's ClosingTag, which repeats this
    /// check. It therefore lands on the nearest ancestor whose parent is not a TIWWAPTag, and this
    /// tag's FClosingTag, which the getter returns, is left as it was.
    /// </summary>
    internal void SetClosingTag ([In] IWMarkupLanguageTag.TIWCloseTag Value) {
      if (ParentElement != null && ParentElement is TIWWAPTag) {
        (ParentElement as TIWWAPTag).ClosingTag = Value;
      } else {
        FClosingTag = Value;
      }
    }
    
    [Browsable(false)]
    public IWMarkupLanguageTag.TIWCloseTag ClosingTag {
      get {
        IWMarkupLanguageTag.TIWCloseTag c = FClosingTag;
        return c;
      }
      
      set {
        SetClosingTag (value);
      }
    }
    
    static TIWWAPTag () {
      RuntimeHelpers.RunClassConstructor (typeof (Units.IWWapTag).TypeHandle);
    }
    
    /// <summary>
    /// Passes name, parent and marker to the base constructor and does not assign FClosingTag
    /// itself.
    /// </summary>
    [TIdentifier("CreateTag")]
    public TIWWAPTag ([In] string ATag, [In,DefaultParameterValue(null)] IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement, [In,DefaultParameterValue(default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker))] IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker c) : base (ATag, AParentElement, c) {
    }
    
    public TIWWAPTag (IWMarkupLanguageTag.TIWMarkupLanguageElement AParentElement) : base (AParentElement) {
    }
  }
}
