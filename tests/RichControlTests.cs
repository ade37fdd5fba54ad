// The tree view, menu, Silverlight, ActiveX, dynamic chart and client-side data set on HTML 4
// forms of their own, served by the program's standalone server (tests/Http.cs) and driven with
// the fields a browser posts.
using System.ComponentModel;
using System.Text.RegularExpressions;
using Borland.Vcl;
using IWAppForm;
using IWClientSideDataset;
using IWCompActiveX;
using IWCompDynamicChart;
using IWCompDynamicChartLegend;
using IWCompLabel;
using IWCompMenu;
using IWSilverlight;
using IWTreeview;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Fruit is a root item with Apple and Pear as children; clicking any item writes its caption
    /// into Label1, which the tests read from the returned page.
    /// </summary>
    public class TreeForm : TIWAppForm
    {
        public TIWTreeView Tree1;
        public TIWLabel Label1;

        public TreeForm(Component AOwner) : base(AOwner)
        {
            Label1 = new TIWLabel(this) { Name = "Label1", Parent = this, Left = 300, Top = 8, Caption = "none" };
            Tree1 = new TIWTreeView(this) { Name = "Tree1", Parent = this, Left = 8, Top = 8 };
            // A null parent adds a root item; passing LFruit adds a child of Fruit.
            TIWTreeViewItem LFruit = Tree1.Items.Add(null);
            LFruit.Caption = "Fruit";
            Tree1.Items.Add(LFruit).Caption = "Apple";
            Tree1.Items.Add(LFruit).Caption = "Pear";
            Tree1.TreeItemClick += (ASender, AItem) => Label1.Caption = AItem.Caption;
        }
    }

    /// <summary>The tree view whose plus and minus post to the server.</summary>
    public class ServerTreeForm : TreeForm
    {
        public ServerTreeForm(Component AOwner) : base(AOwner)
        {
            // With server-side plus and minus, opening or closing an item posts to the server, and
            // the handler writes the item's caption followed by " opened" or " closed".
            Tree1.DoServerSidePlusMinus = true;
            Tree1.OnPlusMinus += (AItem, AIsPlus) => Label1.Caption = ((TIWTreeViewItem)AItem).Caption + (AIsPlus ? " opened" : " closed");
        }
    }

    /// <summary>The tree view on a form in partial update mode.</summary>
    public class PartialTreeForm : TreeForm
    {
        /// <summary>
        /// Only the update mode changes, so the partial update test sees the same tree rendered for
        /// a page kept in a frame.
        /// </summary>
        public PartialTreeForm(Component AOwner) : base(AOwner) => UpdateMode = IWTypes.TIWFormUpdateMode.umPartial;
    }

    /// <summary>
    /// A File menu holding an enabled Open and a disabled Close, shown through a TIWMenu; both
    /// clicks only write Label1, so the page shows which one ran.
    /// </summary>
    public class MenuForm : TIWAppForm
    {
        public TMainMenu MainMenu1;
        public TIWMenu Menu1;
        public TIWLabel Label1;

        public MenuForm(Component AOwner) : base(AOwner)
        {
            Label1 = new TIWLabel(this) { Name = "Label1", Parent = this, Left = 8, Top = 100, Caption = "none" };
            MainMenu1 = new TMainMenu(this) { Name = "MainMenu1" };
            var LFile = new TMenuItem(this) { Caption = "&File" };
            var LOpen = new TMenuItem(this) { Caption = "&Open" };
            LOpen.OnClick = ASender => Label1.Caption = "opened";
            LFile.Add(LOpen);
            // Close is disabled so the menu test can post its click and check that Label1 still
            // reads "opened".
            LFile.Add(new TMenuItem(this) { Caption = "Close", Enabled = false, OnClick = ASender => Label1.Caption = "closed" });
            MainMenu1.Items.Add(LFile);
            Menu1 = new TIWMenu(this) { Name = "Menu1", Parent = this, Left = 8, Top = 8 };
            // The web menu takes its items from MainMenu1 through AttachedMenu.
            Menu1.AttachedMenu = MainMenu1;
        }
    }

    /// <summary>The menu's Open item has a picture from a plain image list, not a TIWImageList.</summary>
    public class PlainImageMenuForm : MenuForm
    {
        public PlainImageMenuForm(Component AOwner) : base(AOwner)
        {
            // An empty plain image list; the Open item (item 0 of File, which is item 0 of the
            // menu) points at image 0 of it.
            MainMenu1.Images = new TImageList(this);
            MainMenu1.Items.get_Items(0).get_Items(0).ImageIndex = 0;
        }
    }

    public class MediaForm : TIWAppForm
    {
        public TIWSilverlight Silverlight1;
        public TIWActiveX ActiveX1, ActiveX2;

        public MediaForm(Component AOwner) : base(AOwner)
        {
            // Silverlight1 gets a page path; ActiveX1 gets one parameter, rendered as a PARAM tag
            // inside its object tag; ActiveX2 has ForceActivation, which makes the page call
            // DoAXReWrite for it.
            Silverlight1 = new TIWSilverlight(this) { Name = "Silverlight1", Parent = this, Left = 8, Top = 8, Width = 300, Height = 200, Page = "/Files/page.xaml" };
            ActiveX1 = new TIWActiveX(this) { Name = "ActiveX1", Parent = this, Left = 8, Top = 220, Width = 100, Height = 50, ClassID = "clsid:D27CDB6E-AE6D-11cf-96B8-444553540000" };
            var LParam = ActiveX1.Params.Add();
            LParam.Name = "quality";
            LParam.Value = "high";
            ActiveX2 = new TIWActiveX(this) { Name = "ActiveX2", Parent = this, Left = 8, Top = 280, ClassID = "clsid:D27CDB6E-AE6D-11cf-96B8-444553540000", ForceActivation = true };
        }
    }

    public class VideoForm : TIWAppForm
    {
        public TIWSilverlightVideo Video1;

        /// <summary>
        /// Volume 8 must show up as Volume="0.8" in the XAML the control serves, so the value is
        /// taken in tenths.
        /// </summary>
        public VideoForm(Component AOwner) : base(AOwner) =>
            Video1 = new TIWSilverlightVideo(this) { Name = "Video1", Parent = this, Left = 8, Top = 8, Width = 320, Height = 240, Volume = 8 };
    }

    public class ChartForm : TIWAppForm
    {
        public TIWClientSideDataset Sales1;
        public TIWDynamicChart Chart1;
        public TIWDynamicChartLegend Legend1;

        public ChartForm(Component AOwner) : base(AOwner)
        {
            // A client-side data set with columns Region and Amount and two rows, each written as
            // one comma-separated line.
            Sales1 = new TIWClientSideDataset(this);
            TComponentHelper.set_Name(Sales1, "Sales1");
            Sales1.ColumnNames.Add("Region");
            Sales1.ColumnNames.Add("Amount");
            Sales1.Data.Add("\"North\",10");
            Sales1.Data.Add("\"South\",25");
            Legend1 = new TIWDynamicChartLegend(this) { Name = "Legend1", Parent = this, Left = 300, Top = 8 };
            // The chart draws Region on the horizontal axis and Amount on the vertical one, and
            // draws its legend into Legend1.
            Chart1 = new TIWDynamicChart(this) { Name = "Chart1", Parent = this, Left = 8, Top = 8, Data = Sales1, Legend = Legend1, HorzData = "Region", VertData = "Amount" };
        }
    }

    public class RichControlTests
    {
        /// <summary>
        /// The text of the scripts the page names; each of them, and each picture the page shows,
        /// is served (200).
        /// </summary>
        static string Scripts(string APage)
        {
            var LText = new System.Text.StringBuilder();
            // Matches only src attributes with root-relative paths (starting with "/"), in single
            // or double quotes, in any letter case; absolute URLs are not fetched.
            foreach (Match M in Regex.Matches(APage, "\\bsrc\\s*=\\s*[\"'](/[^\"']*)[\"']", RegexOptions.IgnoreCase))
            {
                using (var R = Http.Request(M.Groups[1].Value))
                {
                    // The path is prepended to both sides so a failing status names the path in
                    // the assertion message.
                    Assert.Equal(M.Groups[1].Value + " 200", M.Groups[1].Value + " " + (int)R.StatusCode);
                    LText.Append(System.Text.Encoding.UTF8.GetString(Http.Bytes(R)));
                }
            }
            return LText.ToString();
        }

        /// <summary>Each name is a function or variable that the page or a script it loads defines.</summary>
        static void AssertDefined(string APage, params string[] ANames)
        {
            // The page itself is appended so functions and variables defined in its inline script
            // count as defined too.
            string LScripts = Scripts(APage) + APage;
            foreach (string N in ANames)
                Assert.True(Regex.IsMatch(LScripts, "(function |var )" + Regex.Escape(N) + "\\b"), N + " is defined");
        }

        /// <summary>The page's main form posted with AFields, as a browser submits it.</summary>
        static string Post(string APage, string AFields) =>
            Http.Send(Http.URL(Regex.Match(APage, "action=\"([^\"]+)\"").Groups[1].Value), AFields
                + "&IW_TrackID_=" + Regex.Match(APage, "GTrackID=(\\d+)").Groups[1].Value
                + "&IW_SessionID_=" + Regex.Match(APage, "GAppID=\"([^\"]+)\"").Groups[1].Value);

        [Fact]
        public void TreeViewItemClickRunsItsHandlerAndPostsWhichItemsAreOpen()
        {
            // Item ids run i1, i2, ... in the order the items were added.
            string LPage = Http.OpenSession(out string LID, typeof(TreeForm));
            Assert.Contains("new AddTVItem(TREE1IWCL, \"i2\"", LPage);
            Assert.Contains(">Apple</a>", LPage);
            AssertDefined(LPage, "AddTVItem", "InitTreeView", "SubmitClick", "FindElem");
            // Clicking Pear, with Fruit closed in the browser (only i3 listed as open).
            LPage = Post(LPage, "IW_MainPageSubmitControl=TREE1&IW_MainPageSubmitControlParam=i3&TREE1=%2Ci3%2C");
            // Pear's click came with only i3 listed as open, so the returned page keeps Fruit's
            // child container i2 hidden.
            Assert.Contains("id=\"LABEL1\">Pear</span>", LPage);
            Assert.Contains("<span id=\"i2\" class=\"Container\" style=\"visibility:hidden; display:none;\"", LPage);
        }

        [Fact]
        public void TreeViewServerSidePlusMinusClosesAndOpensAnItem()
        {
            string LPage = Http.OpenSession(out string LID, typeof(ServerTreeForm));
            // "clsi1" closes item i1 (Fruit) and "opni1" opens it again; the handler's text shows
            // which one ran.
            LPage = Post(LPage, "IW_MainPageSubmitControl=TREE1&IW_MainPageSubmitControlParam=clsi1");
            Assert.Contains("id=\"LABEL1\">Fruit closed</span>", LPage);
            // With server-side plus and minus, a closed item's children are not rendered at all.
            Assert.DoesNotContain("<span id=\"i2\"", LPage);
            // Checks that every script and picture the reloaded page names is served with status
            // 200.
            Scripts(LPage);
            LPage = Post(LPage, "IW_MainPageSubmitControl=TREE1&IW_MainPageSubmitControlParam=opni1");
            Assert.Contains("id=\"LABEL1\">Fruit opened</span>", LPage);
            Assert.Contains("<span id=\"i2\"", LPage);
        }

        [Fact]
        public void TreeViewInPartialUpdateModeCachesItsImageOnTheTopDocument()
        {
            string LPage = Http.OpenSession(out string LID, typeof(PartialTreeForm));
            // In partial update mode the tree's blank image is cached on the top document, not on
            // the frame's own document.
            Assert.Matches("IWTop\\(\\)\\.document\\.GImageCache_TREE1_Blank\\.src = '[^']*/gfx/Tp\\.gif';", LPage);
        }

        [Fact]
        public void TreeViewReadsAnOldStreamWhoseItemHasSeveralSubItems()
        {
            // Items: R with the old SubItems collection [A with SubItems [x, y]].
            var LBytes = new System.Collections.Generic.List<byte>();
            // Writes a string as one length byte followed by its ASCII bytes, so names and
            // captions here must stay under 256 characters.
            void Name(string S) { LBytes.Add((byte)S.Length); LBytes.AddRange(System.Text.Encoding.ASCII.GetBytes(S)); }
            // One string property: the name "Caption", the vaString type byte, then the value.
            void Caption(string S) { Name("Caption"); LBytes.Add((byte)TValueType.vaString); Name(S); }
            Name("Items"); LBytes.Add((byte)TValueType.vaCollection);
            LBytes.Add((byte)TValueType.vaList); Caption("R"); Name("SubItems"); LBytes.Add((byte)TValueType.vaCollection);
            LBytes.Add((byte)TValueType.vaList); Caption("A"); Name("SubItems"); LBytes.Add((byte)TValueType.vaCollection);
            // Each of x and y is a list holding only its caption; the two zero bytes end its
            // property list and then the item.
            foreach (string S in new[] { "x", "y" }) { LBytes.Add((byte)TValueType.vaList); Caption(S); LBytes.AddRange(new byte[2]); }
            LBytes.AddRange(new byte[8]); // ends A's SubItems, A (properties and item), R's SubItems, R, Items, the tree
            var LStream = new TMemoryStream();
            LStream.Write(LBytes.ToArray(), LBytes.Count);
            LStream.Position = 0;
            var LTree = new TIWTreeView(null);
            // The reader reads the stream's properties straight into the tree.
            new TReader(LStream, 4096).ReadProperties(LTree);
            // The old nested SubItems are flattened into Items in reading order: R, A, x and y.
            Assert.Equal(4, LTree.Items.Count);
            Assert.Equal("A", LTree.Items[1].Caption);
            Assert.Same(LTree.Items[1], LTree.Items[2].ParentItem);
            Assert.Same(LTree.Items[1], LTree.Items[3].ParentItem);
            // A still lists x as its first sub item, so the old nesting is kept as parent links.
            Assert.Equal("x", ((TIWTreeViewItem)LTree.Items[1].SubItems.get_Items(0)).Caption);
        }

        [Fact]
        public void MenuRendersItsItemsAndAnEnabledItemsClickRunsItsOnClick()
        {
            string LPage = Http.OpenSession(out string LID, typeof(MenuForm));
            Assert.Contains("<table id=\"MENU1\" class=\"MenuContainer\"", LPage);
            // MENU1_submenu2 is Open and MENU1_submenu3 is the disabled Close, the ids the next
            // posts name.
            Assert.Contains("id=\"MENU1_submenu2\">", LPage);
            Assert.Contains("<td>Open</td>", LPage);
            AssertDefined(LPage, "initMenu", "addMenuItem", "moHorizontal", "moVertical");
            LPage = Post(LPage, "IW_MainPageSubmitControl=MENU1&IW_MainPageSubmitControlParam=MENU1_submenu2");
            Assert.Contains("id=\"LABEL1\">opened</span>", LPage);
            LPage = Post(LPage, "IW_MainPageSubmitControl=MENU1&IW_MainPageSubmitControlParam=MENU1_submenu3"); // disabled
            Assert.Contains("id=\"LABEL1\">opened</span>", LPage);
        }

        [Fact]
        public void MenuWithAPlainImageListRendersItsItemsWithoutPictures()
        {
            string LPage = Http.OpenSession(out string LID, typeof(PlainImageMenuForm));
            // Since the image list is not a TIWImageList, the picture cell next to Open holds only
            // a non-breaking space.
            Assert.Matches("valign=\"middle\">&nbsp;</td>\\s*<td>Open</td>", LPage);
        }

        [Fact]
        public void SilverlightAndActiveXRenderTheirPluginMarkup()
        {
            string LPage = Http.OpenSession(out string LID, typeof(MediaForm));
            // Silverlight1 renders a script that creates the plugin inside its own div from the
            // page path, and the script defining createObject must be served.
            Assert.Contains("Silverlight.createObject(\"/Files/page.xaml\", document.getElementById(\"SILVERLIGHT1\")", LPage);
            Assert.Contains("createSilverlight();</script></div>", LPage);
            Assert.Contains("createObject: function", Scripts(LPage));
            Assert.Contains("<object id=\"ACTIVEX1\" classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\"", LPage);
            Assert.Contains("><PARAM NAME=\"quality\" VALUE=\"high\" VALUETYPE=\"data\"></object>", LPage);
            // ActiveX2, with ForceActivation, is written through DoAXReWrite rather than as a
            // direct object tag.
            Assert.Contains("DoAXReWrite( \"ACTIVEX2_ToBeReWritten\" );", LPage);
            AssertDefined(LPage, "DoAXReWrite");
        }

        [Fact]
        public void SilverlightVideoWritesItsVolumeAsAFractionOfFullVolume()
        {
            string LPage = Http.OpenSession(out string LID, typeof(VideoForm));
            string LXaml = Regex.Match(LPage, "Silverlight\\.createObject\\(\"([^\"]+)\"").Groups[1].Value;
            // The XAML path is taken from the page's createObject call and fetched on its own.
            Assert.Contains("Volume=\"0.8\"", Http.Send(LXaml));
        }

        [Fact]
        public void DynamicChartAndLegendDrawTheClientSideDataSet()
        {
            string LPage = Http.OpenSession(out string LID, typeof(ChartForm));
            Assert.Contains("var CSDSFieldNames_SALES1 = [\"Region\",\"Amount\"];", LPage);
            // Each stored data line becomes one bracketed array row, rows joined by "\r\n", inside
            // the outer brackets.
            Assert.Contains("var CSDSDataArray_SALES1 = [\r\n[\"North\",10],\r\n[\"South\",25]];", LPage);
            Assert.Contains("CSDSSALES1 = new CSDataSet(CSDSFieldNames_SALES1,CSDSDataArray_SALES1);", LPage);
            // The chart is built with the vertical data column before the horizontal one and with
            // its legend object inline.
            Assert.Contains("GCHART1 = new DynChart(IWTop().FindElem(\"CHART1\"), CHART1_data, CHART1_colnames, CHART1_colors, \"Amount\", \"Region\", new DynChartLegend(IWTop().FindElem(\"LEGEND1\"), 200), \"Sum\");", LPage);
            Assert.Contains("id=\"CHART1\"", LPage);
            Assert.Contains("id=\"LEGEND1\"", LPage);
            AssertDefined(LPage, "CSDataSet", "DynChart", "DynChartLegend", "FindElem", "IWTop");
        }
    }
}
