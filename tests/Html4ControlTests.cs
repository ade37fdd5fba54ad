/*
 * Drives HTML 4 forms over HTTP the way a browser would. Each test opens a session on a form class
 * and takes the track id from the page's /EXEC/<n>/ address. It then posts fields to /EXEC, or to
 * /CALLBACK for async events, together with IW_FormId_, IW_TrackID_ and IW_SessionID_. Results are
 * checked in the returned text or in static fields that form constructors and event handlers write
 * (GChanges, GAsyncText, GCombo, GTabs). Because those fields are shared, a test reads the
 * instance its own session's constructor stored last, and resets a counter or text before posting.
 */
using System.ComponentModel;
using System.Text.RegularExpressions;
using Borland.Vcl;
using IWAppForm;
using IWCompButton;
using IWCompCheckbox;
using IWCompLabel;
using IWCompListbox;
using IWCompMemo;
using IWCompOrderedListbox;
using IWGrids;
using IWProgressIndicator;
using IWRegion;
using Xunit;

namespace Tests
{
    /// <summary>A form with the HTML 4 controls and containers the tests below post to.</summary>
    public class TControlsForm : TIWAppForm
    {
        /// <summary>
        /// Counts the check box's OnChange calls. It is static, so the check box test sets it to 0
        /// before posting.
        /// </summary>
        public static int GChanges;
        /// <summary>
        /// Holds the memo text as the async handler saw it. The async test sets it to null first,
        /// so a stale value from another test cannot pass.
        /// </summary>
        public static string GAsyncText;
        public TIWCheckBox IWCheckBox1;
        public TIWMemo IWMemo1;
        public TIWLabel IWLabel1;

        public TControlsForm(Component AOwner) : base(AOwner)
        {
            IWCheckBox1 = new TIWCheckBox(this) { Name = "IWCheckBox1", Parent = this, Left = 8, Top = 8 };
            IWCheckBox1.OnChange += S => GChanges++;
            new TIWButton(this) { Name = "IWButton1", Parent = this, Left = 8, Top = 40 };
            IWMemo1 = new TIWMemo(this) { Name = "IWMemo1", Parent = this, Left = 8, Top = 72 };
            IWLabel1 = new TIWLabel(this) { Name = "IWLabel1", Parent = this, Left = 8, Top = 160 };
            // The handler copies the memo's text into both the label and GAsyncText. The label
            // change is what the callback answer sends back, and the async test looks for it
            // inside CDATA.
            IWMemo1.OnAsyncChange += (S, P) => IWLabel1.Caption = GAsyncText = IWMemo1.Text;
            // The region test posts "wide" as IWREGION1_data and expects the form's
            // trapped-exception alert.
            new TIWRegion(this) { Name = "IWRegion1", Parent = this, Align = TAlign.alLeft, Width = 100, Splitter = true };
            // UseFrame gives the page a framed control whose style the border-width test checks.
            // The cell's Arial face and bold style must come out as a FACE attribute and a <B>
            // tag.
            var LGrid = new TIWGrid(this) { Name = "IWGrid1", Parent = this, Left = 200, Top = 200, RowCount = 1, ColumnCount = 1, UseFrame = true };
            LGrid[0, 0].Text = "cell";
            LGrid[0, 0].Font.FontName = "Arial";
            LGrid[0, 0].Font.Style = TFontStyles.fsBold;
            var LList = new TIWOrderedListbox(this) { Name = "IWOrderedListbox1", Parent = this, Left = 200, Top = 8 };
            LList.Items.Add("one");
            // The progress indicator test expects an element with id ProgressIndicator both on the
            // first page and on the page returned after a post.
            ProgressIndicator = new TIWProgressIndicator(this);
        }
    }

    /// <summary>HTML 4 controls and containers over HTTP, as a browser posts them.</summary>
    public class Html4ControlTests
    {
        /// <summary>A session whose first form is TControlsForm (the server started first, since starting it sets start/'s form).</summary>
        internal static string Open(out string ASessionID)
        {
            // Reads Http.StartURL before OpenSession and fails at once if it is empty.
            Assert.NotEmpty(Http.StartURL);
            return Http.OpenSession(out ASessionID, typeof(TControlsForm));
        }

        static string Post(string ASessionID, string APage, string AFields, string ACmd = "EXEC")
        {
            // Takes the digits between /EXEC/ and the next slash, or "" if the page has none. For
            // a page linking /EXEC/3/ in session S, the request goes to /EXEC/3/S with
            // IW_TrackID_=3 and IW_SessionID_=S appended. IW_FormId_ is fixed to TControlsForm, so
            // the other forms' tests build their own posts.
            string LTrack = Regex.Match(APage, "/EXEC/(\\d+)/").Groups[1].Value;
            return Http.Send(Http.URL("/" + ACmd + "/" + LTrack + "/" + ASessionID), AFields + "&IW_FormId_=TControlsForm&IW_TrackID_=" + LTrack + "&IW_SessionID_=" + ASessionID);
        }

        /// <summary>
        /// Names IWBUTTON1 as the submitting control, in the upper-case form the page uses, so the
        /// post acts as a click on that button.
        /// </summary>
        const string Submit = "IWBUTTON1=&IW_MainPageSubmitControl=IWBUTTON1";

        [Fact]
        public void CheckBoxChangeFiresOnChangeOnce()
        {
            string LPage = Open(out string LSessionID);
            TControlsForm.GChanges = 0;
            // One post that checks the box must raise exactly one OnChange.
            Post(LSessionID, LPage, "IWCHECKBOX1_CHECKBOX=On&" + Submit);
            Assert.Equal(1, TControlsForm.GChanges);
        }

        public class TComboForm : TIWAppForm
        {
            public static TIWComboBox GCombo;

            public TComboForm(Component AOwner) : base(AOwner)
            {
                // An enhanced combo with valued items, starting on Green=G (index 1). GCombo keeps
                // the latest instance so the test can read its ItemIndex after the post.
                GCombo = new TIWComboBox(this) { Name = "IWComboBox1", Parent = this, Left = 8, Top = 8, Style = TIWCustomComboBoxStyle.stEnhanced, ItemsHaveValues = true };
                GCombo.Items.Add("Red=R");
                GCombo.Items.Add("Green=G");
                GCombo.ItemIndex = 1;
                new TIWButton(this) { Name = "IWButton1", Parent = this, Left = 8, Top = 40 };
            }
        }

        [Fact]
        public void EnhancedComboWithValuesKeepsItsChoiceWhenPostedUnchanged()
        {
            string LPage = Http.OpenSession(out string LSessionID, typeof(TComboForm));
            // Reads the hidden field's value as rendered ("" if it is absent) and posts it back
            // unchanged. The choice must stay at index 1.
            string LValue = Regex.Match(LPage, "<input name=\"IWCOMBOBOX1\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
            string LTrack = Regex.Match(LPage, "/EXEC/(\\d+)/").Groups[1].Value;
            Http.Send(Http.URL("/EXEC/" + LTrack + "/" + LSessionID), "IWCOMBOBOX1=" + LValue + "&" + Submit + "&IW_FormId_=TComboForm&IW_TrackID_=" + LTrack + "&IW_SessionID_=" + LSessionID);
            Assert.Equal(1, TComboForm.GCombo.ItemIndex);
        }

        /// <summary>A read-only listbox of name=value items, drawn as a label (NonEditableAsLabel is on by default).</summary>
        public class TListLabelForm : TIWAppForm
        {
            public TListLabelForm(Component AOwner) : base(AOwner)
            {
                var LList = new TIWListbox(this) { Name = "IWListbox1", Parent = this, Left = 8, Top = 8, ItemsHaveValues = true, Editable = false };
                LList.Items.Add("Apple=42");
                LList.ItemIndex = 0;
            }
        }

        /// <summary>The label shows the chosen item's caption, as the editable list would, not its value.</summary>
        [Fact]
        public void ReadOnlyListboxWithValuesShowsTheCaption()
        {
            Assert.NotEmpty(Http.StartURL);
            string LPage = Http.OpenSession(out string LSessionID, typeof(TListLabelForm));
            Assert.Contains(">Apple<", LPage);
            Assert.DoesNotContain(">42<", LPage);
        }

        /// <summary>A grid whose cell holds a control that renders no tag, beside the cell's text.</summary>
        public class TGridNoTagForm : TIWAppForm
        {
            public TGridNoTagForm(Component AOwner) : base(AOwner)
            {
                var LGrid = new TIWGrid(this) { Name = "IWGrid1", Parent = this, RowCount = 1, ColumnCount = 1 };
                // A bare custom control placed in the cell; the test only requires the cell's text
                // "Beside" to reach the page.
                LGrid[0, 0].Control = new IWControl.TIWCustomControl(this) { Name = "NoTag1" };
                LGrid[0, 0].Text = "Beside";
            }
        }

        [Fact]
        public void GridCellWhoseControlRendersNoTagShowsItsText()
        {
            Assert.NotEmpty(Http.StartURL);
            Assert.Contains("Beside", Http.OpenSession(out string LSessionID, typeof(TGridNoTagForm)));
        }

        /// <summary>A tab control whose first page is hidden and whose second page is active.</summary>
        public class TTabForm : TIWAppForm
        {
            public static IWCompTabControl.TIWTabControl GTabs;

            public TTabForm(Component AOwner) : base(AOwner)
            {
                GTabs = new IWCompTabControl.TIWTabControl(this) { Name = "IWTabControl1", Parent = this, Width = 300, Height = 200 };
                for (int i = 0; i < 3; i++)
                    new IWCompTabControl.TIWTabPage(this) { Name = "IWTabPage" + i, Parent = GTabs, TabOrder = (short)i, Title = "Page" + i, Visible = i > 0 };
                // ActivePage names page 1, which is at position 0 among the visible pages, hence
                // init_IWTABCONTROL1(0).
                GTabs.ActivePage = 1;
                new TIWButton(this) { Name = "IWButton1", Parent = this, Left = 8, Top = 240 };
            }
        }

        [Fact]
        public void TabControlCountsOnlyVisiblePagesInTheSelectedPosition()
        {
            string LPage = Http.OpenSession(out string LSessionID, typeof(TTabForm));
            // Page 1 is the first tab the page script is given, so it is tab 0.
            Assert.Contains("init_IWTABCONTROL1(0);", LPage);
            string LTrack = Regex.Match(LPage, "/EXEC/(\\d+)/").Groups[1].Value;
            // Posts position 1. With page 0 hidden, position 1 is page 2, so ActivePage must
            // become 2 and not 1.
            Http.Send(Http.URL("/EXEC/" + LTrack + "/" + LSessionID), "IWTABCONTROL1_input=1&" + Submit + "&IW_FormId_=TTabForm&IW_TrackID_=" + LTrack + "&IW_SessionID_=" + LSessionID);
            Assert.Equal(2, TTabForm.GTabs.ActivePage);
        }

        public class TAsyncTabForm : TTabForm
        {
            /// <summary>
            /// Attaches an empty async handler so that a tab change can arrive through /CALLBACK.
            /// The test then checks the same position-to-page mapping there.
            /// </summary>
            public TAsyncTabForm(Component AOwner) : base(AOwner) => GTabs.set_OnAsyncChange((S, P) => { });
        }

        [Fact]
        public void TabControlAsyncChangeMapsThePositionToItsPage()
        {
            string LPage = Http.OpenSession(out string LSessionID, typeof(TAsyncTabForm));
            string LTrack = Regex.Match(LPage, "/EXEC/(\\d+)/").Groups[1].Value;
            // Sends position 1 with the DoOnAsyncChange callback, and again expects page 2.
            Http.Send(Http.URL("/CALLBACK/" + LTrack + "/" + LSessionID), "IWTABCONTROL1_input=1&callback=IWTABCONTROL1.DoOnAsyncChange&page=1&IW_FormId_=TAsyncTabForm&IW_TrackID_=" + LTrack + "&IW_SessionID_=" + LSessionID);
            Assert.Equal(2, TTabForm.GTabs.ActivePage);
        }

        [Fact]
        public void OrderedListboxScriptIsServed()
        {
            string LPage = Open(out string LSessionID);
            // Takes the script address, query string included, from the page and requests it; the
            // status must be 200.
            string LScript = Regex.Match(LPage, "src=\"(/js/IWOrderedListbox.js[^\"]*)\"").Groups[1].Value;
            Assert.Equal(200, (int)Http.Status(Http.URL(LScript)));
        }

        [Fact]
        public void FramedControlsBorderWidthEndsItsDeclaration()
        {
            // The pattern needs the border-width value to be followed by "; ".
            Assert.Matches("BORDER-WIDTH: \\w+; ", Open(out string LSessionID));
        }

        [Fact]
        public void GridCellWritesItsFontAsAttributesAndTags()
        {
            Assert.Contains("<font FACE=\"Arial\" style=\"font-size:13px;\"><B>cell</B></font>", Open(out string LSessionID));
        }

        [Fact]
        public void ProgressIndicatorIsOnEveryPage()
        {
            string LPage = Open(out string LSessionID);
            Assert.Contains("id=\"ProgressIndicator\"", LPage);
            Assert.Contains("id=\"ProgressIndicator\"", Post(LSessionID, LPage, Submit));
        }

        [Fact]
        public void BadValuePostedToARegionGetsTheFormsMessage()
        {
            string LPage = Open(out string LSessionID);
            string LAnswer = Post(LSessionID, LPage, "IWREGION1_data=wide&" + Submit);
            // RSTrappedException is split at its first '%', so only the fixed text before the
            // inserted message is matched.
            Assert.Contains("alert(\"" + IWResourceStrings.Units.IWResourceStrings.RSTrappedException.Split('%')[0], LAnswer);
        }

        [Fact]
        public void AsyncPostKeepsEveryLineAndNonAsciiText()
        {
            string LPage = Open(out string LSessionID);
            TControlsForm.GAsyncText = null;
            // A non-ASCII word and a CRLF line break. EscapeDataString percent-encodes the UTF-8
            // bytes, and the handler must receive the text exactly as written, with both lines.
            string LText = "Grüße\r\nline two";
            string LAnswer = Post(LSessionID, LPage, "IWMEMO1=" + System.Uri.EscapeDataString(LText) + "&callback=IWMEMO1.DoOnAsyncChange", "CALLBACK");
            Assert.Equal(LText, TControlsForm.GAsyncText);
            // The update that goes back (the label the handler set) is UTF-8 as its declaration says.
            Assert.Contains("<![CDATA[Grüße", LAnswer);
        }

        public class TURLWindowForm : TIWAppForm
        {
            public TURLWindowForm(Component AOwner) : base(AOwner)
            {
                // The address contains an apostrophe. The URL window test expects it escaped as \'
                // so that the location assignment stays one single-quoted string.
                new IWHTMLControls.TIWURLWindow(this) { Name = "IWURLWindow1", Parent = this, URI = "page.html?name=O'Brien" };
            }
        }

        /// <summary>A full page navigates the URL window from its init script, the address a whole script string.</summary>
        [Fact]
        public void URLWindowAddressWithAQuoteStaysOneScriptString()
        {
            Assert.Contains("frames['IWURLWINDOW1'].location.href='page.html?name=O\\'Brien';", Http.OpenSession(out string LSessionID, typeof(TURLWindowForm)));
        }

        /// <summary>A dynamic image whose picture loses its graphic in an async event.</summary>
        public class TAsyncImageForm : TIWAppForm
        {
            public TAsyncImageForm(Component AOwner) : base(AOwner)
            {
                var LImage = new IWExtCtrls.TIWDynamicImage(this) { Name = "IWDynamicImage1", Parent = this, Left = 8, Top = 8 };
                // Starts with a 4 by 4 bitmap. The memo's async handler clears the graphic, so the
                // image then has nothing to render during the callback.
                LImage.Picture.Bitmap = new TBitmap(4, 4);
                new TIWMemo(this) { Name = "IWMemo1", Parent = this, Left = 8, Top = 72 }.OnAsyncChange += (S, P) => LImage.Picture.Graphic = null;
            }
        }

        [Fact]
        public void AsyncImageThatFailsToRenderIsNotDroppedFromTheAnswerSilently()
        {
            string LPage = Http.OpenSession(out string LSessionID, typeof(TAsyncImageForm));
            string LTrack = Regex.Match(LPage, "/EXEC/(\\d+)/").Groups[1].Value;
            // Fires the memo's async change, which empties the image, and reads the callback
            // answer.
            string LAnswer = Http.Send(Http.URL("/CALLBACK/" + LTrack + "/" + LSessionID), "IWMEMO1=x&callback=IWMEMO1.DoOnAsyncChange&IW_FormId_=TAsyncImageForm&IW_TrackID_=" + LTrack + "&IW_SessionID_=" + LSessionID);
            // The render's failure is reported, not answered with an update that leaves the image out.
            Assert.DoesNotContain("<update>", LAnswer);
        }
    }
}
