// The page render of TIWCustomCheckBox, which no copy of the parts holds (neither 003's nor the kept-out
// 004 copy): the HTML 4 check box, in the shape of its HTML 4 sibling TIWCustomRadioButton (an outer SPAN
// carrying the control id, the INPUT, the caption in a SPAN of its own) and of the HTML 3.2 check box
// TIWCustomCheckBox32 (INPUT TYPE=CHECKBOX, CHECKED while checked). The INPUT posts under the name that
// GetInputControlNames registers and IsForThisControl matches (HTMLName + "_CHECKBOX"); a browser posts a
// checked box without a VALUE as "on", which SetValue reads as checked.
namespace IWCompCheckbox
{
    public partial class TIWCustomCheckBox
    {
        public override IWHTMLTag.TIWHTMLTag RenderHTML(IWRenderContext.TIWBaseHTMLComponentContext AContext)
        {
            IWHTMLTag.TIWHTMLTag inputTag, captionTag;
            IWHTMLTag.TIWHTMLTag Result = new IWHTMLTag.TIWHTMLTag("SPAN", (IWMarkupLanguageTag.TIWMarkupLanguageElement)null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker));
            try
            {
                // The outer SPAN carries the control id, which RenderAsync names in a partial update.
                Result.AddStringParam("ID", HTMLName);
                inputTag = Result.Contents.AddTag("INPUT", false);
                inputTag.AddStringParam("TYPE", "CHECKBOX");
                inputTag.Add(SWSystem.Units.SWSystem.iif(FChecked, "CHECKED", ""));
                // Only the editable box has a NAME, so only it posts its state back.
                if (Editable)
                {
                    inputTag.AddStringParam("NAME", string.Concat(HTMLName, "_CHECKBOX"));
                    inputTag.Add(SWSystem.Units.SWSystem.iif(!Enabled, "DISABLED", ""));
                }
                else
                {
                    // At run time a non-editable box cancels clicks, so its shown state cannot
                    // change. In the designer clicks are left alone.
                    if (!IsDesignMode)
                        inputTag.AddStringParam("OnClick", "return false;");
                }
                captionTag = Result.Contents.AddTag("SPAN", false);
                captionTag.Contents.AddText(Caption, false);
            }
            catch (System.Exception)
            {
                // The partly built tag is freed before the exception is rethrown to the caller.
                object tag = Result;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tag);
                Result = tag as IWHTMLTag.TIWHTMLTag;
                throw;
            }
            return Result;
        }
    }
}
