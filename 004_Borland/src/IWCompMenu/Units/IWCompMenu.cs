/*
 * Sets up the menu unit: the static constructor forces a fixed list of VCL and IW units to
 * initialize in order, then registers four internal files with the server. FixCaption is a
 * separate helper that strips ampersand characters from caption text and shares no state with the
 * rest. Registration relies on IWServer having been initialized earlier in that list.
 */
using Borland.Delphi;
using Borland.Vcl;
using IWColor.Units;
using IWFont.Units;
using IWBaseHTMLInterfaces.Units;
using IWBaseInterfaces.Units;
using IWRenderContext.Units;
using IWAppForm.Units;
using IWHTMLTag.Units;
using IWImageList.Units;
using IWControl.Units;
using IWServerControllerBase.Units;
using Borland.Vcl.Units;
using IWBaseRenderContext.Units;
using IWBaseForm.Units;

namespace IWCompMenu.Units {
public sealed class IWCompMenu
{
    static IWCompMenu()
    {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWImageList.Units.IWImageList).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWAppForm.Units.IWAppForm).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWHTMLTag.Units.IWHTMLTag).TypeHandle);
        // IWControl's list runs IWContainerLayout, whose list runs this class again. If this call
        // starts that chain, the inner call returns at once because this initializer is in
        // progress. IWControl and IWContainerLayout can then finish before this unit registers its
        // files.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWControl.Units.IWControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServerControllerBase.Units.IWServerControllerBase).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWColor.Units.IWColor).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWFont.Units.IWFont).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SWSystem.Units.SWSystem).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWRenderContext.Units.IWRenderContext).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLInterfaces.Units.IWBaseHTMLInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseInterfaces.Units.IWBaseInterfaces).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWVCLBaseControl.Units.IWVCLBaseControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWApplication.Units.IWApplication).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        // IWServer is initialized here, ahead of the TIWServer.AddInternalFile calls made from
        // InitializeUnit at the end of this constructor.
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWServer.Units.IWServer).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWForm.Units.IWForm).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseHTMLControl.Units.IWBaseHTMLControl).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWGlobal.Units.IWGlobal).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWTypes.Units.IWTypes).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWLayoutMgrForm.Units.IWLayoutMgrForm).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWMarkupLanguageTag.Units.IWMarkupLanguageTag).TypeHandle);
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWBaseRenderContext.Units.IWBaseRenderContext).TypeHandle);
        InitializeUnit();
    }
    /// <summary>
    /// Returns Value with every '&amp;' removed, keeping all other characters in order; null or
    /// empty input gives an empty string. A doubled ampersand is removed entirely, so
    /// "A&amp;&amp;B" gives "AB".
    /// </summary>
    public static string FixCaption(string Value)
    {
        int i, len;
        string Result = "";
        int first = 1;
        // Null is treated as length 0, which skips the loop and returns the empty Result.
        len = Value?.Length ?? 0;
        i = first;
        // Guards the do-while, which tests only after its first pass and would otherwise index
        // Value[0] of an empty string.
        if (len >= i) {
            // i and len count 1-based positions, and len is raised by one so the exit test i ==
            // len stops just after the last character. For "&File", len goes from 5 to 6 and i
            // runs 1 to 5. Position 1 is skipped and F, i, l, e are copied, giving "File".
            len++;
            do {
                if (Value[i - 1] != '&') {
                    Result += Value[i - 1];
                }
                i++;
            } while (!(i == len));
        }
        return Result;
    }
    /// <summary>
    /// Passes four name pairs to TIWServer.AddInternalFile; the second of each pair is another name
    /// or a path under /js or /gfx. A first direct call from outside triggers the static
    /// constructor, which calls this method, and then runs the body again, so the same four names
    /// are passed twice.
    /// </summary>
    public static void InitializeUnit()
    {
        IWServer.TIWServer.AddInternalFile("IW_BCCSW", "IW_BCCSW_IMG");
        IWServer.TIWServer.AddInternalFile("IW_BCCSF", "IW_BCCSFIMG");
        IWServer.TIWServer.AddInternalFile("IW_JS_IWMENU", "/js/IWMenu.js");
        IWServer.TIWServer.AddInternalFile("IW_GFX_menu_arrow_right", "/gfx/menu_arrow_right.gif");
    }
    private static class TypeReferences
    {
        private static TIWMenuOrientation menuOrientation;
        private static TIWSpaceItems spaceItems;
        private static TIWMenuAutoSize menuAutoSize;
        private static TIWMenu menu;
    }
}
}
