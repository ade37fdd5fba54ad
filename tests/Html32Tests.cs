// HTML 3.2 forms served by the standalone server to a browser that names itself "HTML 3.2": the list
// and combo boxes, the memo and the data-aware grid, rendered and posted over HTTP.
using System;
using System.Text.RegularExpressions;
using Borland.Vcl;
using IWAppForm32;
using IWCompListbox32;
using IWCompMemo32;
using IWDBGrids32;
using IWDBStdCtrls32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A combo box and a list box with two items each, plus a read-only list of name=value items.
    /// The list test reads the rendered options, whose values are item indexes (Green is value 1),
    /// and then posts indexes back.
    /// </summary>
    public class Html32ListForm : TIWAppForm32
    {
        public Html32ListForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            var combo = new TIWComboBox32(this) { Name = "CMB32", Parent = this };
            combo.Items.Add("Red");
            combo.Items.Add("Green");
            var list = new TIWListbox32(this) { Name = "LST32", Parent = this, Top = 40 };
            list.Items.Add("One");
            list.Items.Add("Two");
            // With ItemsHaveValues, "Apple=42" is one item with caption Apple and value 42.
            // set_Editable(false) makes the list read-only, and the first test expects only the
            // caption on the page.
            var shown = new TIWListbox32(this) { Name = "SHOWN32", Parent = this, Top = 80, ItemsHaveValues = true };
            shown.set_Editable(false);
            shown.Items.Add("Apple=42");
            shown.ItemIndex = 0;
        }
    }

    /// <summary>
    /// A plain memo with the line "Hello", and a data-aware memo bound to the Name field of its own
    /// People dataset. The memo test expects the data-aware memo to show "Ann", the first of the
    /// three rows.
    /// </summary>
    public class Html32MemoForm : TIWAppForm32
    {
        public Html32MemoForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            new TIWMemo32(this) { Name = "MEMO32", Parent = this }.Lines.Add("Hello");
            new TIWDBMemo32(this) { Name = "DBMEMO1", Parent = this, Top = 150, DataSource = Html32Tests.People(this), DataField = "Name" };
        }
    }

    /// <summary>
    /// The edit and the grid share one data source, so both work on the same current record. The
    /// button posts that record. The grid test sends DBEDIT1=Annie together with POST and expects
    /// only the first row to change, so rendering the grid must not move the dataset off that
    /// record.
    /// </summary>
    public class Html32GridForm : TIWAppForm32
    {
        public Html32GridForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            TDataSource src = Html32Tests.People(this);
            new TIWDBEdit32(this) { Name = "DBEDIT1", Parent = this, DataSource = src, DataField = "Name" };
            new TIWDBGrid32(this) { Name = "DBGRID1", Parent = this, DataSource = src, Top = 40 };
            // The delegate captures src, so the click posts whichever record src's dataset is on
            // when the click arrives.
            new IWCompButton32.TIWButton32(this) { Name = "POST", Parent = this, Caption = "Post", Top = 300 }.OnClick = delegate { src.DataSet.Post(); };
        }
    }

    /// <summary>
    /// Two tests use this form: one for the disabled link's caption and one for the bullet beside
    /// the unnumbered list's single item "Tea".
    /// </summary>
    public class Html32LinkForm : TIWAppForm32
    {
        public Html32LinkForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            new IWHTMLControls32.TIWHyperLink32(this) { Name = "LINK32", Parent = this, Caption = "Go on", Enabled = false };
            new IWHTMLControls32.TIWList32(this) { Name = "LIST32", Parent = this, Top = 40 }.Items.Add("Tea");
        }
    }

    public class Html32FontForm : TIWAppForm32
    {
        public Html32FontForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // The font test expects this 36-point size to come out as HTML size 7.
            new IWCompLabel32.TIWLabel32(this) { Name = "BIG32", Parent = this, Caption = "Big" }.WebFont.Size = 36;
        }
    }

    public class Html32CellForm : TIWAppForm32
    {
        public Html32CellForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // A one-by-one grid whose only cell holds both a control and text; the cell test
            // checks that the text still reaches the cell.
            var grid = new IWGrids32.TIWGrid32(this) { Name = "GRID32", Parent = this, Top = 40, RowCount = 1, ColumnCount = 1 };
            grid[0, 0].Control = new IWControl32.TIWControl32(this) { Name = "NOTAG32" }; // renders no tag
            grid[0, 0].Text = "Beside";
        }
    }

    public class Html32RectangleForm : TIWAppForm32
    {
        public Html32RectangleForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            new IWCompRectangle32.TIWRectangle32(this) { Name = "RECT32", Parent = this, Text = "Box" }; // 200 wide, 100 high
        }
    }

    public class Html32ByeForm : TIWAppForm32
    {
        public Html32ByeForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            // The click releases this form before showing the message, so the message page follows
            // the release of the form. The ShowMessage test then posts Ok and expects this form
            // again, which is why that test keeps this form as the main form for its whole run.
            new IWCompButton32.TIWButton32(this) { Name = "BYE", Parent = this, Caption = "Bye" }.OnClick = delegate { Release(); WebApplication.ShowMessage("Goodbye"); };
        }
    }

    public class Html32Tests
    {
        /// <summary>
        /// Every request in this class sends this string as the third argument of Http.Send, which
        /// is how the server sees a browser that names itself "HTML 3.2".
        /// </summary>
        const string Agent = "HTML 3.2";

        /// <summary>
        /// Builds a dataset with one string column, Name, and the rows Ann, Bob and Cid, then opens
        /// it. It wraps the dataset in a data source with both components owned by AOwner, so each
        /// form that calls it gets its own three rows.
        /// </summary>
        public static TDataSource People(System.ComponentModel.Component AOwner)
        {
            var ds = new TDataSet(AOwner) { Name = "People" };
            ds.Table.Columns.Add("Name", typeof(string));
            ds.Table.Rows.Add("Ann");
            ds.Table.Rows.Add("Bob");
            ds.Table.Rows.Add("Cid");
            ds.Open();
            return new TDataSource(AOwner) { Name = "PeopleSrc", DataSet = ds };
        }

        /// <summary>A new HTML 3.2 session whose first form is AForm: its page, and the form's action.</summary>
        static string Open(Type AForm, out string AAction)
        {
            // Keeps the current main-form class and makes AForm the main form only while the first
            // request is sent. The finally block puts the old class back even if the send throws,
            // so later tests start from the same main form.
            Type LOld = IWGlobal.Units.IWGlobal.GMainForm32Class_NET;
            TIWAppForm32.SetAsMainForm(AForm);
            string LPage;
            try { LPage = Http.Send(Http.StartURL, null, Agent); }
            finally { TIWAppForm32.SetAsMainForm(LOld); }
            // If the first answer is a page with a Continue link, that link is followed once.
            // Otherwise the first answer is already the form.
            Match LContinue = Regex.Match(LPage, "<A HREF=\"([^\"]+)\">Continue</A>");
            if (LContinue.Success) LPage = Http.Send(Http.URL(LContinue.Groups[1].Value), null, Agent);
            // This is the first action="..." on the page. If there is none, a failed Match yields
            // an empty group value, so AAction is "".
            AAction = Regex.Match(LPage, "action=\"([^\"]+)\"").Groups[1].Value;
            return LPage;
        }

        [Fact]
        public void ListAndComboBox_RenderTheirOptionsAndTakeThePostedChoice()
        {
            string LPage = Open(typeof(Html32ListForm), out string LAction);
            Assert.Contains("<select name=\"CMB32\" size=\"1\">", LPage);
            Assert.Contains("<option value=\"1\">Green</option>", LPage);
            Assert.Contains("<select name=\"LST32\" size=\"7\">", LPage);
            Assert.Matches(">\\s*Apple\\s*<", LPage);   // a read-only list shows its item's caption, not its value

            // Picks Green (index 1) in the combo and One (index 0) in the list. IW_FormClass names
            // the form the fields belong to, and the answer must mark exactly those options
            // SELECTED.
            LPage = Http.Send(Http.URL(LAction), "CMB32=1&LST32=0&IW_FormName=&IW_FormClass=Html32ListForm", Agent);
            Assert.Contains("<option SELECTED value=\"1\">Green</option>", LPage);
            Assert.Contains("<option SELECTED value=\"0\">One</option>", LPage);
        }

        [Fact]
        public void HyperLink_DisabledShowsItsCaption()
        {
            // The disabled link's caption stands on its own line, directly followed by <br>.
            Assert.Contains("\nGo on<br>", Open(typeof(Html32LinkForm), out string LAction));
        }

        [Fact]
        public void List_UnnumberedMarksItsItemsWithABullet()
        {
            // The item sits in the second cell of a row whose first cell holds only the bullet
            // character; whitespace inside the cells is allowed.
            Assert.Matches("<td>\\s*\u2022</td>\\s*<td>\\s*Tea</td>", Open(typeof(Html32LinkForm), out string LAction));
        }

        [Fact]
        public void ShowMessage_AfterTheLastFormIsReleasedShowsTheMessageAndOkOpensTheMainForm()
        {
            // The Bye form stays the main form for the whole test, not just for Open, because
            // after Ok the session has no form left and shows the main form. The finally block
            // restores the previous main form.
            Type LOld = IWGlobal.Units.IWGlobal.GMainForm32Class_NET;
            TIWAppForm32.SetAsMainForm(typeof(Html32ByeForm));
            try
            {
                Open(typeof(Html32ByeForm), out string LAction);
                string LPage = Http.Send(Http.URL(LAction), "BYE=Bye&IW_FormName=&IW_FormClass=Html32ByeForm", Agent);
                Assert.Contains("Goodbye", LPage);
                // The message page has its own form, so its action is read again before Ok is
                // posted as BUTNOK with IW_FormClass TIWShowMessage32.
                LAction = Regex.Match(LPage, "action=\"([^\"]+)\"").Groups[1].Value;
                LPage = Http.Send(Http.URL(LAction), "BUTNOK=Ok&IW_FormName=&IW_FormClass=TIWShowMessage32", Agent);
                Assert.Contains("name=\"BYE\"", LPage);
            }
            finally { TIWAppForm32.SetAsMainForm(LOld); }
        }

        [Fact]
        public void Font_36PointsIsTheLargestHtmlSize()
        {
            // HTML font sizes run from 1 to 7, so 36 points maps to the top size, 7.
            Assert.Contains("<font size=\"7\">Big</font>", Open(typeof(Html32FontForm), out string LAction));
        }

        [Fact]
        public void Grid_CellWhoseControlRendersNoTagShowsItsText()
        {
            Assert.Matches("<td[^>]*>\\s*Beside</td>", Open(typeof(Html32CellForm), out string LAction));
        }

        [Fact]
        public void Rectangle_IsATableOfItsOwnWidthAndHeight()
        {
            // Border, height, width, cellpadding and cellspacing must appear in exactly this
            // order, because Contains compares the literal text.
            Assert.Contains("<table border=\"1\" height=\"100\" width=\"200\" cellpadding=\"0\" cellspacing=\"0\">", Open(typeof(Html32RectangleForm), out string LAction));
        }

        [Fact]
        public void Memo_RendersItsLinesAndTakesThePostedText()
        {
            string LPage = Open(typeof(Html32MemoForm), out string LAction);
            Assert.Contains("<textarea name=\"MEMO32\">Hello", LPage);
            Assert.Contains("<textarea name=\"DBMEMO1\">Ann</textarea>", LPage);

            // Only MEMO32 is posted. The answer must hold the posted text as the memo's whole
            // content, with the closing tag right after it.
            LPage = Http.Send(Http.URL(LAction), "MEMO32=Changed&IW_FormName=&IW_FormClass=Html32MemoForm", Agent);
            Assert.Contains("<textarea name=\"MEMO32\">Changed</textarea>", LPage);
        }

        [Fact]
        public void DBGrid_LeavesTheDataSetOnItsRecordSoAPostWritesThatRecord()
        {
            Open(typeof(Html32GridForm), out string LAction);
            string LPage = Http.Send(Http.URL(LAction), "DBEDIT1=Annie&POST=Post&IW_FormName=&IW_FormClass=Html32GridForm", Agent);
            // The pattern requires Annie, Bob and Cid cells in that order. This shows the edited
            // value went into the first record and the other two were not overwritten.
            Assert.Matches(">\\s*Annie</td>[\\s\\S]*>\\s*Bob</td>[\\s\\S]*>\\s*Cid</td>", LPage);
        }
    }
}
