// The page render of TIWCustomMemo32, which no copy of the parts holds: the HTML 3.2 memo, in the shape
// of the HTML 4 memo TIWCustomMemo (a TEXTAREA named HTMLName holding the lines, READONLY when not
// editable, the last line break dropped when the posted text had none) and of the other HTML 3.2
// controls (upper-case attribute names, no style or script). ROWS and COLS come from RowCount and
// ColumCount where they are set. The TEXTAREA posts under HTMLName, which SetValue takes into Lines.
namespace IWCompMemo32
{
    public partial class TIWCustomMemo32
    {
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag Result = new IWHTMLTag.TIWHTMLTag("TEXTAREA", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
            try
            {
                Result.AddStringParam("NAME", HTMLName);
                Result.Add(SWSystem.Units.SWSystem.iif(FReadOnly || !Editable, "READONLY", ""));
                if (FRowCount > 0)
                    Result.AddIntegerParam("ROWS", FRowCount);
                if (FColumCount > 0)
                    Result.AddIntegerParam("COLS", FColumCount);
                string LText = IWBaseHTMLControl.TIWBaseHTMLControl.TextToHTML(Borland.Delphi.TObjectHelper.ClassType(this) as IWBaseHTMLControl.TIWBaseHTMLControl.MetaTIWBaseHTMLControl, ((Borland.Vcl.TStrings)FLines).Text, false, false);
                if (!FEndsWithCRLF && (LText == null ? 0 : LText.Length) >= 2)
                    LText = LText.Substring(0, LText.Length - 2);
                Result.Contents.AddText(LText, false);
            }
            catch (System.Exception)
            {
                object LTemp = Result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTemp);
                throw;
            }
            return Result;
        }
    }
}
