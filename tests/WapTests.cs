/*
 * Tests WAP pages from the standalone server: form classes build their controls in code, and Open
 * makes one of them the WAP main form for a single start request sent with a chosen user agent.
 * Open then takes the post target out of the page. Tests post fields in the WML or XHTML-MP shape
 * to that target and match the markup that comes back. Template tests write a .thtml file into the
 * controller's TemplateDir and delete it in finally. Two of them write the same file; tests in one
 * xUnit class run one at a time, so those writes do not overlap.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using IWAppFormWAP;
using IWCompButtonWAP;
using IWCompEditWAP;
using IWCompLabelWAP;
using IWCompListBoxWAP;
using IWCompRadioButtonWAP;
using Xunit;

namespace Tests
{
    /// <summary>A WAP main form: a label, an edit, a list box, a radio button and a button whose click shows what was posted.</summary>
    public class TWapForm : TIWAppFormWAP
    {
        public TIWLabelWAP Label1;
        public TIWEditWAP Edit1;
        public TIWListBoxWAP List1;
        public TIWRadioButtonWAP Radio1;
        public TIWButtonWAP Button1;

        public TWapForm(Component AOwner) : base(AOwner)
        {
            Label1 = new TIWLabelWAP(this) { Name = "Label1", Parent = this };
            Label1.set_Caption("start");
            Edit1 = new TIWEditWAP(this) { Name = "Edit1", Parent = this, Text = "old" };
            List1 = new TIWListBoxWAP(this) { Name = "List1", Parent = this };
            // Items take indexes 0 to 2. A post choosing 1 and 2 selects Bob and Cid, and
            // ItemIndex reports the first choice, 1.
            List1.Items.Add("Ann");
            List1.Items.Add("Bob");
            List1.Items.Add("Cid");
            Radio1 = new TIWRadioButtonWAP(this) { Name = "Radio1", Parent = this, Caption = "Yes" };
            Button1 = new TIWButtonWAP(this) { Name = "Button1", Parent = this };
            Button1.set_Caption("Go");
            // The label records the edit text, the list index and the radio state. An emptied
            // edit, choices 1 and 2 and a ticked radio give "[|1|True]".
            Button1.set_OnClick(S => Label1.set_Caption("[" + Edit1.Text + "|" + List1.ItemIndex + "|" + Radio1.Checked + "]"));
        }
    }

    /// <summary>The same form laid out by a WML template in the controller's TemplateDir.</summary>
    public class TWapTemplateForm : TWapForm
    {
        public TWapTemplateForm(Component AOwner) : base(AOwner)
        {
            var LTemplate = new IWTemplateProcessorWAP.TIWTemplateProcessorWAP(this);
            // These are file names in the controller's TemplateDir; the template tests write them
            // before opening this form.
            LTemplate.Templates.DefaultWML = "WapTests_WML.thtml";
            LTemplate.Templates.DefaultXHTML = "WapTests_XHTML.thtml";
            // Giving the form a layout manager makes it render through the template instead of its
            // default layout.
            LayoutMgr = LTemplate;
        }
    }

    /// <summary>The WAP form laid out by a template processor with no template named: it takes the template named after the form.</summary>
    public class TWapNamedTemplateForm : TWapForm
    {
        public TWapNamedTemplateForm(Component AOwner) : base(AOwner)
        {
            // No default template is named here. WmlTemplateNamedAfterTheFormIsUsedWithoutADefault
            // writes WapNamedTemplateForm_WML.thtml, the class name without its leading T, plus
            // _WML.
            LayoutMgr = new IWTemplateProcessorWAP.TIWTemplateProcessorWAP(this);
        }
    }

    /// <summary>A WAP form whose combo and list box hold items with values, and a button that shows both choices.</summary>
    public class TWapValuesForm : TIWAppFormWAP
    {
        public TIWLabelWAP Label1;
        public TIWComboBoxWAP Combo1;
        public TIWListBoxWAP List1;
        public TIWButtonWAP Button1;

        public TWapValuesForm(Component AOwner) : base(AOwner)
        {
            Label1 = new TIWLabelWAP(this) { Name = "Label1", Parent = this };
            // With ItemsHaveValues, an item written as "Small=s" shows Small and carries the value
            // s.
            Combo1 = new TIWComboBoxWAP(this) { Name = "Combo1", Parent = this, ItemsHaveValues = true };
            List1 = new TIWListBoxWAP(this) { Name = "List1", Parent = this, ItemsHaveValues = true };
            Combo1.Items.Add("Small=s");
            Combo1.Items.Add("Large=l");
            List1.Items.Add("Small=s");
            List1.Items.Add("Large=l");
            Button1 = new TIWButtonWAP(this) { Name = "Button1", Parent = this };
            Button1.set_Caption("Go");
            // The label shows both indexes. Posting the values l and s gives "[1|0]".
            Button1.set_OnClick(S => Label1.set_Caption("[" + Combo1.ItemIndex + "|" + List1.ItemIndex + "]"));
        }
    }

    /// <summary>A WAP form whose grid has a cell holding a control that renders no tag, and a button.</summary>
    public class TWapGridForm : TIWAppFormWAP
    {
        public TWapGridForm(Component AOwner) : base(AOwner)
        {
            var LGrid = new IWGridsWAP.TIWGridWAP(this) { Name = "Grid1", Parent = this, RowCount = 1, ColumnCount = 1 };
            // The cell's control is given a name but no parent; it is reached only through the
            // grid cell.
            LGrid[0, 0].Control = new IWControlWAP.TIWCustomControlWAP(this) { Name = "NoTag1" };
            new TIWButtonWAP(this) { Name = "Button1", Parent = this }.set_Caption("Go");
        }
    }

    /// <summary>A WAP form with a picture and a button.</summary>
    public class TWapImageForm : TIWAppFormWAP
    {
        public TWapImageForm(Component AOwner) : base(AOwner)
        {
            // A 20 by 10 bitmap. The image test expects the URL in the img tag to return JPEG
            // bytes for it.
            new IWExtCtrlsWAP.TIWImageWAP(this) { Name = "Image1", Parent = this }.Picture.Graphic = new Borland.Vcl.TBitmap(20, 10);
            new TIWButtonWAP(this) { Name = "Button1", Parent = this }.set_Caption("Go");
        }
    }

    /// <summary>A plain WAP component: the abstract base class with nothing added, so its tag event can be raised.</summary>
    public class TWapTagComponent : IWBaseWAPComponent.TIWBaseWAPComponent
    {
        /// <summary>
        /// The only member added. The test reaches DoWAPTag through the IIWBaseWAPComponent
        /// interface.
        /// </summary>
        public TWapTagComponent(Component AOwner) : base(AOwner) { }
    }

    /// <summary>WAP browsers and phones served by the standalone server: WML and XHTML-MP forms, posts and templates.</summary>
    public class WapTests
    {
        /// <summary>
        /// Neither phone agent contains "WML" or "XHTML". PhonesGetWapPages expects the first to
        /// get a WML page and the second an XHTML-MP page.
        /// </summary>
        const string Nokia = "Nokia6230/2.0 (04.44) Profile/MIDP-2.0 Configuration/CLDC-1.1 UP.Link/6.3.0.0.0";
        const string SonyEricsson = "SonyEricssonK750i/R1AA Browser/SEMC-Browser/4.2 Profile/MIDP-2.0 Configuration/CLDC-1.1";

        /// <summary>A new WAP session whose first form is AForm: the start URL redirects a WAP agent to the form's page.</summary>
        static string Open(string AAgent, Type AForm, out string AAction)
        {
            // The global WAP main form class is saved so it can be restored after this one
            // request.
            Type LOld = IWGlobal.Units.IWGlobal.GMainFormWAPClass_NET;
            TIWAppFormWAP.SetAsMainForm(AForm);
            string LPage;
            // Only the session created by this start request gets AForm as its first form.
            try { LPage = Http.Send(Http.StartURL, AUserAgent: AAgent); }
            finally { TIWAppFormWAP.SetAsMainForm(LOld); }
            // WML pages carry the post target in a go href and XHTML-MP pages in a form action.
            // Group 1 is empty when neither matches, which the next assert rejects.
            AAction = Regex.Match(LPage, "(?:go href|form action)=\"([^\"]+)\"").Groups[1].Value;
            Assert.NotEqual("", AAction);
            return LPage;
        }

        [Fact]
        public void XhtmlMpFormRendersAndPostsItsFields()
        {
            string LPage = Open("XHTML MP", typeof(TWapForm), out string LAction);
            Assert.Contains("XHTML Mobile", LPage);
            // The radio starts unticked, so no checked attribute.
            Assert.Contains("<input type=\"radio\" title=\"Yes\" name=\"Radio1\" class=\"Radio1_Wrapper\">", LPage);
            // The edit emptied, two list choices, the radio button ticked (a browser posts "on").
            LPage = Http.Send(Http.URL(LAction), "Edit1=&List1=1&List1=2&Radio1=on&Button1=Go", "XHTML MP");
            Assert.Contains("<span class=\"Label1_Wrapper\">[|1|True]</span>", LPage);
            // The emptied edit is rendered with no value attribute.
            Assert.Contains("<input name=\"Edit1\" tabindex=\"1\" class=\"Edit1_Wrapper\">", LPage);
            Assert.Contains("name=\"Radio1\" checked=\"checked\"", LPage);
            // The list box (multi-select by default) shows both posted choices selected.
            Assert.Matches("<option value=\"0\">Ann</option>\\s*<option selected=\"selected\" value=\"1\">Bob</option>\\s*<option selected=\"selected\" value=\"2\">Cid</option>", LPage);
        }

        [Fact]
        public void XhtmlMpLabelShowsADollarSign()
        {
            Open("XHTML MP", typeof(TWapForm), out string LAction);
            // %24 is an encoded '$', so the edit holds "$5", and the label writes the '$' as the
            // character reference &#36;.
            string LPage = Http.Send(Http.URL(LAction), "Edit1=%245&Button1=Go", "XHTML MP");
            Assert.Contains("<span class=\"Label1_Wrapper\">[&#36;5|", LPage);
        }

        [Fact]
        public void XhtmlMpLabelBreaksItsLinesAtLineFeeds()
        {
            Open("XHTML MP", typeof(TWapForm), out string LAction);
            // The edit holds "a", a line feed, then "b#10c". The line feed becomes <br/>, while
            // the literal text "#10" passes through unchanged.
            string LPage = Http.Send(Http.URL(LAction), "Edit1=a%0Ab%2310c&Button1=Go", "XHTML MP");
            Assert.Contains("<span class=\"Label1_Wrapper\">[a<br/>b#10c|", LPage);
        }

        [Fact]
        public void WmlFormPostsEmptiedEditListChoicesAndRadio()
        {
            string LPage = Open("WML", typeof(TWapForm), out string LAction);
            // In WML the radio button is a select with one option and multiple="true".
            Assert.Contains("<select name=\"Radio1\" multiple=\"true\" tabindex=\"0\">", LPage);
            // The go element posts the radio through the WML variable $(Radio1).
            Assert.Contains("<postfield name=\"Radio1\" value=\"$(Radio1)\" />", LPage);
            // WML posts a multiple select's choices joined with ';', the radio's one option as "0".
            LPage = Http.Send(Http.URL(LAction), "IW_Action=Button1&Edit1=&List1=0%3B2&Radio1=0", "WML");
            // List choices "0;2" make ItemIndex 0, and the emptied edit keeps emptyok="true" with
            // no value.
            Assert.Contains("<p>[|0|True]<br/><input name=\"Edit1\" emptyok=\"true\" tabindex=\"1\" />", LPage);
            // The posted "0" is written back as the select's value, so the radio stays ticked.
            Assert.Contains("<select name=\"Radio1\" multiple=\"true\" value=\"0\"", LPage);
        }

        [Fact]
        public void WmlLabelBreaksItsLinesAtLineFeedsAndKeepsTheTextHash10()
        {
            Open("WML", typeof(TWapForm), out string LAction);
            // LF and CR LF each become one <br/>, and the literal "#10" and "#13" stay as text.
            // With no list choice or radio posted, the label shows -1 and False.
            string LPage = Http.Send(Http.URL(LAction), "IW_Action=Button1&Edit1=a%0Ab%0D%0Ac%2310d%2313e", "WML");
            Assert.Contains("<p>[a<br/>b<br/>c#10d#13e|-1|False]<br/>", LPage);
        }

        /// <summary>
        /// xUnit makes a new class instance for each test, so this count starts at 0 in the test
        /// that uses it.
        /// </summary>
        int FTagEvents;
        void CountTagEvent(object ASender, IWWapTag.TIWWAPTag ATag) { FTagEvents++; }

        [Fact]
        public void WapComponentTagHandlerRemovedAsAMethodGroupNoLongerRuns()
        {
            // No owner: the component is built on its own, with no form or server.
            var LComponent = new TWapTagComponent(null);
            LComponent.OnWAPTag += CountTagEvent;
            LComponent.OnWAPTag -= CountTagEvent; // a new delegate, equal to the one added
            ((IWBaseWAPInterfaces.IIWBaseWAPComponent)LComponent).DoWAPTag(new IWWapTag.TIWWAPTag("p", null, default(IWMarkupLanguageTag.TIWMarkupLanguageTagCreateMarker)));
            // Zero calls means removing through a new but equal delegate took the handler off.
            Assert.Equal(0, FTagEvents);
        }

        [Fact]
        public void WmlListsWithValuesOfferAndTakeBackTheItemsValues()
        {
            string LPage = Open("WML", typeof(TWapValuesForm), out string LAction);
            // Each select starts with a "-1" option, then the items' values, not their indexes.
            Assert.Matches("<select name=\"Combo1\"[^>]*>\\s*<option value=\"-1\">[^<]*</option>\\s*<option value=\"s\">Small</option>\\s*<option value=\"l\">Large</option>", LPage);
            Assert.Matches("<select name=\"List1\"[^>]*>\\s*<option value=\"-1\">[^<]*</option>\\s*<option value=\"s\">Small</option>\\s*<option value=\"l\">Large</option>", LPage);
            // Posting the values l and s maps back to the indexes 1 and 0.
            LPage = Http.Send(Http.URL(LAction), "IW_Action=Button1&Combo1=l&List1=s", "WML");
            Assert.Contains("[1|0]", LPage);
            Assert.Matches("<select name=\"Combo1\"[^>]* value=\"l\"", LPage); // the page keeps the choice
        }

        [Fact]
        public void WmlGridCellWhoseControlRendersNoTagIsEmpty()
        {
            // The grid still writes the cell, but leaves it empty.
            Assert.Matches("<table columns=\"1\">\\s*<tr>\\s*<td></td></tr></table>", Open("WML", typeof(TWapGridForm), out _));
        }

        [Fact]
        public void WmlImageIsWrittenWhereItsTagPoints()
        {
            string LPage = Open("WML", typeof(TWapImageForm), out _);
            // Fetches the src URL of the page's img tag and reads the response body as bytes.
            byte[] LImage = Http.Bytes(Http.Request(Regex.Match(LPage, "<img src=\"([^\"]+)\"").Groups[1].Value));
            // The page is the failure message, so a wrong src can be seen.
            Assert.True(LImage.Length > 2 && LImage[0] == 0xFF && LImage[1] == 0xD8, LPage); // a JPEG
        }

        [Fact]
        public void PhonesGetWapPages()
        {
            // The first phone agent gets WML and the second XHTML-MP, though both ask for the same
            // form.
            Assert.Contains("<wml><card", Open(Nokia, typeof(TWapForm), out _));
            Assert.Contains("XHTML Mobile", Open(SonyEricsson, typeof(TWapForm), out _));
        }

        [Fact]
        public void WmlTemplateRendersControlsAndPosts()
        {
            _ = Http.StartURL; // the server's start creates the controller
            // The file name is appended to TemplateDir directly, so this relies on TemplateDir
            // ending with a path separator.
            string LFile = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "WapTests_WML.thtml";
            // The directory may not exist before the first template test runs.
            Directory.CreateDirectory(Path.GetDirectoryName(LFile));
            // Each {%Name%} marks where that control's markup goes; the rest of the text is copied
            // as written.
            File.WriteAllText(LFile, "<?xml version=\"1.0\"?>\n<wml>\n<card id=\"main\" title=\"Tpl\">\n<p align=\"center\">Hello {%Label1%}<br/>\n{%Edit1%}\n{%Button1%}\n</p>\n</card>\n</wml>\n");
            try
            {
                string LPage = Open("WML", typeof(TWapTemplateForm), out string LAction);
                // The template text comes through around the label's initial caption, "start".
                Assert.Contains("<wml>\n<card id=\"main\" title=\"Tpl\">\n<p align=\"center\">Hello start<br/>", LPage);
                // The button's placeholder becomes a do/go element that posts the edit through
                // $(Edit1).
                Assert.Contains("<postfield name=\"Edit1\" value=\"$(Edit1)\" /></go></do>", LPage);
                Assert.EndsWith("</card>\n</wml>\n", LPage);
                LPage = Http.Send(Http.URL(LAction), "IW_Action=Button1&Edit1=Zoe", "WML");
                // After the post, the label shows the edit text, and the edit keeps "Zoe" as its
                // value.
                Assert.Matches("Hello \\[Zoe\\|-1\\|False\\]<br/>\\s*<input name=\"Edit1\" emptyok=\"true\" value=\"Zoe\"", LPage);
            }
            finally { File.Delete(LFile); }
        }

        [Fact]
        public void WmlTemplateNamedAfterTheFormIsUsedWithoutADefault()
        {
            _ = Http.StartURL; // the server's start creates the controller
            string LFile = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "WapNamedTemplateForm_WML.thtml";
            Directory.CreateDirectory(Path.GetDirectoryName(LFile));
            File.WriteAllText(LFile, "<?xml version=\"1.0\"?>\n<wml>\n<card id=\"main\">\n<p>Named {%Label1%} {%Button1%}</p>\n</card>\n</wml>\n");
            // Only this form-named file exists, so a match shows the processor found it without a
            // template being named.
            try { Assert.Matches("<p>Named\\s+start", Open("WML", typeof(TWapNamedTemplateForm), out _)); }
            finally { File.Delete(LFile); }
        }

        [Fact]
        public void WmlTemplateCardKeepsTheSpacesOfAQuotedTitle()
        {
            _ = Http.StartURL; // the server's start creates the controller
            string LFile = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "WapTests_WML.thtml";
            Directory.CreateDirectory(Path.GetDirectoryName(LFile));
            File.WriteAllText(LFile, "<?xml version=\"1.0\"?>\n<wml>\n<card id=\"main\" title=\"My Tpl\">\n<p>{%Label1%} {%Button1%}</p>\n</card>\n</wml>\n");
            // The quoted title with a space comes through whole, quotes included.
            try { Assert.Contains("<card id=\"main\" title=\"My Tpl\">", Open("WML", typeof(TWapTemplateForm), out _)); }
            finally { File.Delete(LFile); }
        }

        [Fact]
        public void XhtmlMpTemplateOpensBodyAndFormAtBodyAndClosesThem()
        {
            _ = Http.StartURL; // the server's start creates the controller
            string LFile = IWGlobal.Units.IWGlobal.GServerController.TemplateDir + "WapTests_XHTML.thtml";
            Directory.CreateDirectory(Path.GetDirectoryName(LFile));
            // The body tag uses a single-quoted id, and the template has no form element of its
            // own.
            File.WriteAllText(LFile, "<?xml version=\"1.0\"?>\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\n<head><title>Tpl</title></head>\n<body class=\"main\" id='b1'>\n<p>Hello {%Label1%} {%Edit1%} {%Button1%}</p>\n</body>\n</html>\n");
            try
            {
                string LPage = Open("XHTML MP", typeof(TWapTemplateForm), out string LAction);
                Assert.Contains("<html xmlns=\"http://www.w3.org/1999/xhtml\">\n<head>", LPage);
                // The form has no Title: the template's title goes whole, and the page stays well-formed XML.
                Assert.Contains("<head><title/></head>", LPage);
                // Parse throws on markup that is not well-formed XML, failing the test.
                System.Xml.Linq.XDocument.Parse(LPage);
                // The single-quoted id is written back in double quotes, and the form, with its
                // post target, opens right after the body tag.
                Assert.Contains("<body class=\"main\" id=\"b1\">\n<form action=\"" + LAction + "\" method=\"post\"><p>", LPage);
                // The template's own </p> comes first, then a </p> closing the paragraph opened
                // after <form>, then the form and body close.
                Assert.EndsWith("</p>\n</p></form></body>\n</html>\n", LPage);
                LPage = Http.Send(Http.URL(LAction), "Edit1=Zoe&Button1=Go", "XHTML MP");
                // Through the template the label renders as a bare span, with no class attribute.
                Assert.Contains("<span>[Zoe|-1|False]</span>", LPage);
            }
            finally { File.Delete(LFile); }
        }
    }
}
