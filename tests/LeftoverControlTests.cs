// The calendar without a start date and the dynamic grid on HTML 4 forms of their own, served by
// the program's standalone server (tests/Http.cs).
using System.ComponentModel;
using System.Text.RegularExpressions;
using IWAppForm;
using IWClientSideDataset;
using IWCompCalendar;
using IWDynGrid;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A calendar with no start date set. The calendar test expects today's day number as link text
    /// and the month and year in invariant culture, for example "March 2024".
    /// </summary>
    public class CalendarForm : TIWAppForm
    {
        public TIWCalendar Calendar1;

        public CalendarForm(Component AOwner) : base(AOwner)
        {
            Calendar1 = new TIWCalendar(this) { Name = "Calendar1", Parent = this, Left = 8, Top = 8, Width = 300, Height = 200 };
        }
    }

    public class DynGridForm : TIWAppForm
    {
        public TIWClientSideDataset People1;
        public TIWDynGrid DynGrid1;

        public DynGridForm(Component AOwner) : base(AOwner)
        {
            People1 = new TIWClientSideDataset(this);
            // The name is set through TComponentHelper.set_Name. The dataset's name turns into the
            // script identifiers CSDSFieldNames_PEOPLE1 and CSDSDataArray_PEOPLE1 that the grid
            // test looks for.
            Borland.Vcl.TComponentHelper.set_Name(People1, "People1");
            People1.ColumnNames.Add("Name");
            People1.ColumnNames.Add("Age");
            // Each Data entry is one row, with its values in the order of ColumnNames,
            // comma-separated and with strings quoted.
            People1.Data.Add("\"Ann\",31");
            People1.Data.Add("\"Bob\",27");
            DynGrid1 = new TIWDynGrid(this) { Name = "DynGrid1", Parent = this, Left = 8, Top = 8, Data = People1 };
        }
    }

    /// <summary>A form that renders its invisible controls, with an invisible edit.</summary>
    public class InvisibleEditForm : TIWAppForm
    {
        public InvisibleEditForm(Component AOwner) : base(AOwner)
        {
            // With this on, the invisible edit is still written into the page, and the test
            // expects it hidden through its style attribute.
            RenderInvisibleControls = true;
            new IWCompEdit.TIWEdit(this) { Name = "IWEdit1", Parent = this, Visible = false };
        }
    }

    public class LeftoverControlTests
    {
        /// <summary>The text of the scripts the page names; each of them, and each picture the page shows, is served (200).</summary>
        static string Scripts(string APage)
        {
            var LText = new System.Text.StringBuilder();
            // Matches src attributes whose value starts with "/", in single or double quotes and
            // in any case. Each such path is requested.
            foreach (Match M in Regex.Matches(APage, "\\bsrc\\s*=\\s*[\"'](/[^\"']*)[\"']", RegexOptions.IgnoreCase))
            {
                using (var R = Http.Request(M.Groups[1].Value))
                {
                    // The path is included on both sides, so a failed check shows which address
                    // did not return 200.
                    Assert.Equal(M.Groups[1].Value + " 200", M.Groups[1].Value + " " + (int)R.StatusCode);
                    LText.Append(System.Text.Encoding.UTF8.GetString(Http.Bytes(R)));
                }
            }
            // Returns the bodies of all requested files, decoded as UTF-8 and joined in page
            // order; if the page has no src, the result is "".
            return LText.ToString();
        }

        [Fact]
        public void CalendarWithoutStartDateShowsTheCurrentMonth()
        {
            string LPage = Http.OpenSession(out string LID, typeof(CalendarForm));
            Assert.Contains("<table id=\"CALENDAR1\"", LPage);
            Assert.Contains(">" + System.DateTime.Today.Day + "</a>", LPage);
            Assert.Contains(">" + System.DateTime.Today.ToString("MMMM yyyy", System.Globalization.CultureInfo.InvariantCulture) + "</font>", LPage);
        }

        [Fact]
        public void DynGridScriptDefinesWhatThePageCalls()
        {
            string LPage = Http.OpenSession(out string LID, typeof(DynGridForm));
            Assert.Contains("DYNGRID1 = new DefineDynGrid(\"DYNGRID1\", \"DYNGRID1\", DYNGRID1_TableLook, DYNGRID1_DataLook, DYNGRID1_TitleLook, DYNGRID1_FilterLook, CSDSFieldNames_PEOPLE1, CSDSDataArray_PEOPLE1, \"nowrap\")", LPage);
            // The page itself is appended, so a definition written inline in the page counts as
            // well as one in a served script.
            string LScripts = Scripts(LPage) + LPage;
            // Each pattern must match somewhere in the scripts or the page, and the failure
            // message names the pattern that did not.
            foreach (string N in new[] { "function DefineDynGrid\\b", "var CSDSFieldNames_PEOPLE1\\b", "var CSDSDataArray_PEOPLE1\\b", "var DYNGRID1_TableLook\\b",
                "GImageCache_DYNGRID1_ImgUp *= *new Image", "\\.InitTable = function", "\\.RenderTable = function" })
                Assert.True(Regex.IsMatch(LScripts, N), N + " is defined");
        }

        [Fact]
        public void InvisibleControlRenderedByItsFormIsHiddenByItsStyle()
        {
            string LPage = Http.OpenSession(out string LID, typeof(InvisibleEditForm));
            Assert.Matches("<input [^>]*name=\"IWEDIT1\"[^>]* style=\"visibility:hidden;\"", LPage);
        }
    }
}
