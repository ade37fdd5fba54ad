/*
 * Extends the base component render context with HTML-specific views: the markup tag typed as
 * TIWHTMLTag, the page context typed as an HTML page context, and the browser of the current web
 * application. The page context and browser are captured once, in the constructor.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using IWTypes;
using IWUtils;
using IWMarkupLanguageTag;
using IWHTMLTag;
using IWExtCtrls;
using IWBaseRenderContext;
using IWHTMLContainer;
using IWBaseInterfaces;
using IWBaseHTMLForm;

namespace IWRenderContext
{
  /// <summary>
  /// Unit IWRenderContext
  /// </summary>
  [TUnitName("IWRenderContext")]
  public class TIWBaseHTMLComponentContext : IWBaseRenderContext.TIWBaseComponentContext
  {
    /// <summary>
    /// Left unset when WebApplication is null during construction.
    /// </summary>
    internal TIWBrowser FBrowser;
    internal TIWBaseHTMLPageContext? FPageContext;

    /// <summary>
    /// Yields null when the stored tag is not an HTML tag.
    /// </summary>
    internal TIWHTMLTag? GetHTMLTag()
    {
      return MarkupLanguageTag as TIWHTMLTag;
    }

    internal void SetHTMLTag([In] TIWHTMLTag AValue)
    {
      MarkupLanguageTag = AValue;
    }

    public TIWBaseHTMLComponentContext(Component AComponent, TIWContainerContext AContainerContext, TIWBasePageContext APageContext)
      : base(AComponent, AContainerContext, APageContext)
    {
      // Null when the given page context is not an HTML page context.
      FPageContext = APageContext as TIWBaseHTMLPageContext;
      if (WebApplication is not null)
      {
        FBrowser = WebApplication.Browser;
      }
    }

    [Browsable(false)]
    public TIWHTMLTag? HTMLTag
    {
      get => GetHTMLTag();
      [param: In]
      set => SetHTMLTag(value);
    }

    [Browsable(false)]
    public TIWBaseHTMLPageContext? PageContext => FPageContext;

    [Browsable(false)]
    public TIWBrowser Browser => FBrowser;
  }
}
