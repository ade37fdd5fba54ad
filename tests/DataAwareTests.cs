// The data-aware controls (005/006) in a session of the running program: they are created on a
// form the way a program's form does, rendered by the form (GenerateForm, each control's own
// RenderHTML with the program's render contexts) and submitted through the form's submit path
// (ExecuteForm with the posted fields in Params), as the server does for a browser request. The
// data set is the stand-in TDataSet over a DataTable the test fills.
using System;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using IWAppForm;
using IWAppForm32;
using IWDBGrids;
using IWDBStdCtrls;
using IWDBStdCtrls32;
using IWTestFramework;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test builds its forms in-process on a fresh session from NewSession. It renders them
    /// with Render and posts to them with Submit, with no HTTP in between (except the client-side
    /// test).
    /// </summary>
    public class DataAwareTests
    {
        /// <summary>
        /// A session as IWTestFramework.NewSession makes it, with start/'s server controller and
        /// main form, bound to a request of the standalone server (the forms read it while they
        /// render).
        /// </summary>
        static TIWTestApplication NewSession()
        {
            // Global setup is guarded by a null check, so the server controller class and app-mode
            // init run only once per process and later tests reuse them.
            if (IWGlobal.Units.IWGlobal.GServerController == null)
            {
                IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(typeof(Start.TIWServerController));
                // RunClassConstructor forces the static constructor of IWInit to run before
                // GAppModeInit is called.
                RuntimeHelpers.RunClassConstructor(typeof(IWInit.Units.IWInit).TypeHandle);
                IWGlobal.Units.IWGlobal.GAppModeInit(Borland.Vcl.Units.Forms.Application);
            }
            // The main form class is registered only if no earlier test or setup has done so.
            if (IWGlobal.Units.IWGlobal.GMainFormClass_NET == null)
                Start.TIWForm1.SetAsMainForm(typeof(Start.TIWForm1));
            TIWTestApplication app = IWTestFramework.Units.IWTestFramework.NewSession("");
            var info = new InCustomHTTPServer.TInHTTPRequestInfo();
            // RawHeaders takes "Name=Value" entries, and this Host header is the one the forms
            // read while they render.
            info.RawHeaders.Add("Host=127.0.0.1:8888");
            app.Initialize(new InHTTPWebBrokerBridge.TInHTTPAppRequest(null, info, null), null);
            return app;
        }

        /// <summary>
        /// The three rows come in the order Ann, Bob, Cid; Ann and Cid share CityID 10 and Bob has
        /// 20, matching the keys of the Cities tables below. Opening the data set makes Ann the
        /// current record (RecNo 1).
        /// </summary>
        static TDataSet People(System.ComponentModel.Component AOwner, string AName = "People")
        {
            var d = new TDataSet(AOwner) { Name = AName };
            d.Table.Columns.Add("ID", typeof(int));
            d.Table.Columns.Add("Name", typeof(string));
            d.Table.Columns.Add("CityID", typeof(int));
            d.Table.Rows.Add(1, "Ann", 10);
            d.Table.Rows.Add(2, "Bob", 20);
            d.Table.Rows.Add(3, "Cid", 10);
            d.Open();
            return d;
        }

        static TDataSource Source(System.ComponentModel.Component AOwner, TDataSet ADataSet)
        {
            // The source's name follows from the data set's, so "People" gives "PeopleSrc".
            return new TDataSource(AOwner) { Name = ADataSet.Name + "Src", DataSet = ADataSet };
        }

        static string Render(IWBaseForm.TIWBaseForm AForm)
        {
            var s = new IWStreams.TIWRenderStream();
            // GenerateForm renders the whole form, with every control, into the stream, and
            // Extract returns it as text.
            AForm.GenerateForm(s);
            return s.Extract();
        }

        /// <summary>Posts the fields (name, value, ...) and the submit of AControl with AParam.</summary>
        static void Submit(IWBaseForm.TIWBaseForm AForm, string AControl, string AParam, params string[] AFields)
        {
            // Clearing first keeps a previous submit's fields from reaching this one.
            AForm.Params.Clear();
            // AFields is read in pairs of name then value, so it must hold an even number of
            // entries.
            for (int i = 0; i < AFields.Length; i += 2)
                AForm.Params.set_Values(AFields[i], AFields[i + 1]);
            AForm.Params.set_Values("IW_MainPageSubmitControl", AControl);
            // The submit control and its parameter pick the action, so "DBNAV1" with "Next"
            // presses the navigator's Next button.
            AForm.Params.set_Values("IW_MainPageSubmitControlParam", AParam);
            AForm.ExecuteForm();
        }

        static (TIWAppForm, TDataSet, TIWDBMemo, TIWDBNavigator) NavigatorForm()
        {
            var form = new TIWAppForm(NewSession()) { Name = "NavForm" };
            var ds = People(form);
            var src = Source(form, ds);
            // The memo and the navigator share one source, so a navigator move changes the record
            // the memo shows.
            var memo = new TIWDBMemo(form) { Name = "DBMemo1", Parent = form, DataSource = src, DataField = "Name" };
            var nav = new TIWDBNavigator(form) { Name = "DBNav1", Parent = form, DataSource = src, Top = 150 };
            return (form, ds, memo, nav);
        }

        // ---- the jobs ----------------------------------------------------------------------

        [Fact]
        public void Edit_ShowsTheFieldAndPostsTheSubmittedValue()
        {
            var form = new TIWAppForm32(NewSession()) { Name = "EditForm" };
            var ds = People(form);
            new TIWDBEdit32(form) { Name = "DBEdit1", Parent = form, DataSource = Source(form, ds), DataField = "Name" };

            // Control names render upper-cased, so DBEdit1 becomes the field DBEDIT1, showing the
            // current record's name, Ann.
            Assert.Contains("name=\"DBEDIT1\" size=\"17\" value=\"Ann\"", Render(form));

            form.Params.Clear();
            form.Params.set_Values("DBEDIT1", "Annie");
            // With no navigator on this form, ExecuteForm only stores the posted value in the
            // record, and the explicit Post writes it to the table's first row.
            form.ExecuteForm();
            ds.Post();
            Assert.Equal("Annie", ds.Table.Rows[0]["Name"]);
        }

        [Fact]
        public void Edit_Html4ShowsTheFieldAndPostsTheSubmittedValue()
        {
            var form = new TIWAppForm(NewSession()) { Name = "Edit4Form" };
            var ds = People(form);
            var src = Source(form, ds);
            new TIWDBEdit(form) { Name = "DBEdit1", Parent = form, DataSource = src, DataField = "Name" };
            new TIWDBNavigator(form) { Name = "DBNav1", Parent = form, DataSource = src, Top = 150 };

            // This HTML 4 edit renders a maxlength attribute where the HTML 3.2 edit above renders
            // a size.
            Assert.Contains("name=\"DBEDIT1\" maxlength=\"2147483647\" value=\"Ann\"", Render(form));

            // The navigator's Post stores the submitted edit value and returns the data set to
            // browse state.
            Submit(form, "DBNAV1", "Post", "DBEDIT1", "Annie");
            Assert.Equal(TDataSetState.dsBrowse, ds.State);
            Assert.Equal("Annie", ds.Table.Rows[0]["Name"]);
        }

        [Fact]
        public void CheckBox_Html4ShowsAndPostsTheBoolean()
        {
            var form = new TIWAppForm(NewSession()) { Name = "Check4Form" };
            var ds = new TDataSet(form) { Name = "Flags" };
            ds.Table.Columns.Add("Active", typeof(bool));
            ds.Table.Rows.Add(true);
            ds.Table.Rows.Add(false);
            ds.Open();
            var src = Source(form, ds);
            var cb = new TIWDBCheckBox(form) { Name = "DBCheck1", Parent = form, DataSource = src, DataField = "Active" };
            new TIWDBNavigator(form) { Name = "DBNav1", Parent = form, DataSource = src, Top = 150 };

            // Checked follows the record only once the form renders, so each check comes after a
            // Render.
            Render(form);
            Assert.True(cb.Checked);
            ds.Next();
            Render(form);
            Assert.False(cb.Checked);

            // Posting the checkbox field as "On" stores true in the second row, the current one
            // after Next.
            Submit(form, "DBNAV1", "Post", "DBCHECK1_CHECKBOX", "On");
            Assert.Equal(true, ds.Table.Rows[1]["Active"]);
        }

        [Fact]
        public void CheckBox_Html4RendersTheInputAndTakesThePostedState()
        {
            var form = new TIWAppForm(NewSession()) { Name = "PlainCheckForm" };
            var cb = new IWCompCheckbox.TIWCheckBox(form) { Name = "Check1", Parent = form, Caption = "Agree" };

            string html = Render(form);
            // The checkbox's input name is the control name plus _CHECKBOX, and the caption
            // follows in a span.
            Assert.Contains("<input type=\"CHECKBOX\" name=\"CHECK1_CHECKBOX\"", html);
            Assert.Contains(">Agree</span>", html);

            // The posted "on" sets Checked, and the next render marks the input CHECKED.
            Submit(form, "CHECK1", "", "CHECK1_CHECKBOX", "on");
            Assert.True(cb.Checked);
            Assert.Contains("<input type=\"CHECKBOX\" CHECKED name=\"CHECK1_CHECKBOX\"", Render(form));
        }

        [Fact]
        public void Grid_ShowsTheRows()
        {
            var form = new TIWAppForm(NewSession()) { Name = "GridForm" };
            var ds = People(form);
            new TIWDBGrid(form) { Name = "DBGrid1", Parent = form, DataSource = Source(form, ds) };

            string html = Render(form);

            // The header cell must precede the three names, and the names must appear in row
            // order.
            int ann = html.IndexOf(">Ann<"), bob = html.IndexOf(">Bob<"), cid = html.IndexOf(">Cid<");
            Assert.True(html.IndexOf(">Name<") < ann && ann < bob && bob < cid, html);
        }

        [Fact]
        public void Grid_AnEmptyDataSetShowsNoRow()
        {
            var form = new TIWAppForm(NewSession()) { Name = "GridForm" };
            var ds = People(form);
            ds.Table.Rows.Clear();
            var grid = new TIWDBGrid(form) { Name = "DBGrid1", Parent = form, DataSource = Source(form, ds) };

            string html = Render(form);

            Assert.Equal(0, grid.RecordCount);
            // The count of "<tr" substrings must be exactly one, so no data row is rendered for
            // the empty table.
            Assert.Equal(1, html.Split(new[] { "<tr" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void Navigator_NextAndPostWork()
        {
            var (form, ds, memo, nav) = NavigatorForm();
            Render(form);

            // Next moves from Ann (RecNo 1) to Bob (RecNo 2), and the next render shows Bob in the
            // memo.
            Submit(form, "DBNAV1", "Next");
            Assert.Equal(2, ds.RecNo);
            Assert.Contains(">Bob</textarea>", Render(form));

            // Post writes the memo's submitted text to Bob's row, index 1, and leaves browse
            // state.
            Submit(form, "DBNAV1", "Post", "DBMEMO1", "Bobby");
            Assert.Equal(TDataSetState.dsBrowse, ds.State);
            Assert.Equal("Bobby", ds.Table.Rows[1]["Name"]);
            Assert.Contains(">Bobby</textarea>", Render(form));
        }

        [Fact]
        public void LookupComboBox_ListsTheLookupValues()
        {
            var form = new TIWAppForm(NewSession()) { Name = "LookupForm" };
            var ds = People(form);
            var cities = new TDataSet(form) { Name = "Cities" };
            cities.Table.Columns.Add("CityID", typeof(int));
            cities.Table.Columns.Add("City", typeof(string));
            cities.Table.Rows.Add(10, "Oslo");
            cities.Table.Rows.Add(20, "Rome");
            cities.Open();
            new TIWDBLookupComboBox(form)
            {
                Name = "DBLookup1", Parent = form, DataSource = Source(form, ds), DataField = "CityID",
                ListSource = Source(form, cities), KeyField = "CityID", ListField = "City",
            };

            string html = Render(form);

            // Option values are positions in the lookup list, not keys: Oslo is 0 and Rome is 1,
            // and Ann's CityID 10 selects Oslo.
            Assert.Contains("<option SELECTED VALUE=\"0\">Oslo</option>", html);
            Assert.Contains("<option VALUE=\"1\">Rome</option>", html);
        }

        [Fact]
        public void LookupComboBox_IsEnabledOnceTheListHasItems()
        {
            var form = new TIWAppForm(NewSession()) { Name = "LookupForm" };
            var ds = People(form);
            var cities = new TDataSet(form) { Name = "Cities" };
            cities.Table.Columns.Add("CityID", typeof(int));
            cities.Table.Columns.Add("City", typeof(string));
            cities.Open();
            new TIWDBLookupComboBox(form)
            {
                Name = "DBLookup1", Parent = form, DataSource = Source(form, ds), DataField = "CityID",
                ListSource = Source(form, cities), KeyField = "CityID", ListField = "City",
            };
            // With no cities the combo renders DISABLED.
            Assert.Contains("DISABLED", Render(form));

            // A row added after Open appears at the next render, which enables the combo and
            // selects Oslo for Ann.
            cities.Table.Rows.Add(10, "Oslo");
            string html = Render(form);

            Assert.Contains("<option SELECTED VALUE=\"0\">Oslo</option>", html);
            Assert.DoesNotContain("DISABLED", html);
        }

        // ---- binding: the data link, the field lookup, a closed data set --------------------

        [Fact]
        public void Binding_AClosedDataSetShowsNothingAndDisablesTheNavigator()
        {
            var (form, ds, memo, nav) = NavigatorForm();
            ds.Close();

            string html = Render(form);

            // The closed data set leaves the memo's textarea empty.
            Assert.Contains("tabindex=\"0\"></textarea>", html);
            // Every navigator image is drawn in its Disabled variant, and the test expects 10 of
            // them.
            Assert.Equal(10, Count(html, "Disabled.gif"));
            // No SubmitClickConfirm call for the navigator is rendered, so none of its buttons
            // submits.
            Assert.DoesNotContain("SubmitClickConfirm('DBNAV1'", html);
        }

        [Fact]
        public void Binding_TheDataLinkFollowsTheDataSourcesDataSet()
        {
            var (form, ds, memo, nav) = NavigatorForm();
            var other = People(form, "Others");
            other.Table.Rows[0]["Name"] = "Zed";
            // Pointing the shared source at another data set moves the memo to it, so the memo
            // shows that set's first row, Zed.
            memo.DataSource.DataSet = other;

            Assert.Contains(">Zed</textarea>", Render(form));
        }

        // ---- posting what a user submits --------------------------------------------------

        [Fact]
        public void Post_AnUnchangedValueLeavesTheRecordAlone()
        {
            var (form, ds, memo, nav) = NavigatorForm();
            Render(form);

            // The submitted memo text equals the stored name, so Next moves on without putting the
            // record into edit or changing it.
            Submit(form, "DBNAV1", "Next", "DBMEMO1", "Ann");

            Assert.Equal(2, ds.RecNo);
            Assert.Equal(TDataSetState.dsBrowse, ds.State);
            Assert.Equal("Ann", ds.Table.Rows[0]["Name"]);
        }

        [Fact]
        public void Post_AnAutoEditableControlTakesInputOnlyWhileTheDataSetEdits()
        {
            var (form, ds, memo, nav) = NavigatorForm();
            memo.AutoEditable = true;

            // While the data set browses, the auto-editable memo renders readonly.
            Assert.Contains("<textarea name=\"DBMEMO1\" readonly=", Render(form));
            Submit(form, "DBNAV1", "Edit");
            // After the navigator's Edit, the memo renders without readonly, so its class
            // attribute follows the name.
            Assert.Contains("<textarea name=\"DBMEMO1\" class=", Render(form));
        }

        // ---- the navigator's buttons ------------------------------------------------------

        [Fact]
        public void Navigator_ButtonsFollowTheRecordAndTheState()
        {
            var (form, ds, memo, nav) = NavigatorForm();

            string first = Render(form);
            // On the first record First and Prior are disabled, Next is enabled, and Post is
            // disabled while browsing.
            Assert.Contains("DBNav_FirstDisabled.gif", first);
            Assert.Contains("DBNav_PriorDisabled.gif", first);
            Assert.Contains("DBNav_Next.gif", first);
            Assert.Contains("DBNav_PostDisabled.gif", first);

            Submit(form, "DBNAV1", "Last");
            string last = Render(form);
            Assert.Contains("DBNav_NextDisabled.gif", last);
            Assert.Contains("DBNav_LastDisabled.gif", last);

            // Edit puts the data set into dsEdit, which enables Post and Cancel and disables Edit
            // itself.
            Submit(form, "DBNAV1", "Edit");
            string editing = Render(form);
            Assert.Equal(TDataSetState.dsEdit, ds.State);
            Assert.Contains("DBNav_Post.gif", editing);
            Assert.Contains("DBNav_Cancel.gif", editing);
            Assert.Contains("DBNav_EditDisabled.gif", editing);
        }

        [Fact]
        public void Navigator_ButtonsFollowTheRecordWithAGridOnTheForm()
        {
            // The grid walks the rows to the end and goes back to the current one by its bookmark: on the
            // last record that is a move of no distance, which leaves Eof as it is.
            var (form, ds, memo, nav) = NavigatorForm();
            // The grid shares the memo's source, so it walks the same data set the navigator
            // moves.
            new TIWDBGrid(form) { Name = "DBGrid1", Parent = form, DataSource = memo.DataSource, Top = 200 };

            Submit(form, "DBNAV1", "Last");
            // The first render runs the grid's walk, and the second shows the button state that
            // walk leaves behind.
            Render(form);
            string last = Render(form);
            Assert.Contains("DBNav_NextDisabled.gif", last);
            Assert.Contains("DBNav_LastDisabled.gif", last);
        }

        [Fact]
        public void Navigator_InsertPostsANewRecordAndDeleteRemovesTheCurrentOne()
        {
            var (form, ds, memo, nav) = NavigatorForm();
            Render(form);

            // Insert enters dsInsert, and the render in between shows the new empty record before
            // the post fills it.
            Submit(form, "DBNAV1", "Insert");
            Assert.Equal(TDataSetState.dsInsert, ds.State);
            Render(form);
            Submit(form, "DBNAV1", "Post", "DBMEMO1", "Dee");
            // The post adds a fourth record, and that new record is the current one.
            Assert.Equal(4, ds.RecordCount);
            Assert.Equal("Dee", ds.FieldByName("Name").AsString);

            // Delete removes the current record, the new one, bringing the count back to 3.
            Submit(form, "DBNAV1", "Delete");
            Assert.Equal(3, ds.RecordCount);
            Assert.DoesNotContain(">Dee</textarea>", Render(form));
        }

        [Fact]
        public void Navigator_CancelDropsTheSubmittedValue()
        {
            var (form, ds, memo, nav) = NavigatorForm();
            Render(form);

            // Cancel discards the submitted "Annie", so the first row keeps Ann and the data set
            // returns to browse state.
            Submit(form, "DBNAV1", "Cancel", "DBMEMO1", "Annie");

            Assert.Equal(TDataSetState.dsBrowse, ds.State);
            Assert.Equal("Ann", ds.Table.Rows[0]["Name"]);
            Assert.Contains(">Ann</textarea>", Render(form));
        }

        // ---- grid and lookup --------------------------------------------------------------

        static (TIWAppForm, TDataSet) LookupForm()
        {
            // Unlike the earlier lookup forms, this one adds a navigator on the same source, so
            // posts go through its Post and Next buttons.
            var form = new TIWAppForm(NewSession()) { Name = "LookupPostForm" };
            var ds = People(form);
            var cities = new TDataSet(form) { Name = "Cities" };
            cities.Table.Columns.Add("CityID", typeof(int));
            cities.Table.Columns.Add("City", typeof(string));
            cities.Table.Rows.Add(10, "Oslo");
            cities.Table.Rows.Add(20, "Rome");
            cities.Open();
            var src = Source(form, ds);
            new TIWDBLookupComboBox(form)
            {
                Name = "DBLookup1", Parent = form, DataSource = src, DataField = "CityID",
                ListSource = Source(form, cities), KeyField = "CityID", ListField = "City",
            };
            new TIWDBNavigator(form) { Name = "DBNav1", Parent = form, DataSource = src, Top = 150 };
            return (form, ds);
        }

        [Fact]
        public void Lookup_ChoosingAnItemPostsItsKey()
        {
            var (form, ds) = LookupForm();
            Render(form);

            // The posted "1" is Rome's position in the list, and its key 20 is stored in Ann's
            // CityID.
            Submit(form, "DBNAV1", "Post", "DBLOOKUP1", "1");

            Assert.Equal(20, ds.Table.Rows[0]["CityID"]);
            Assert.Contains("<option SELECTED VALUE=\"1\">Rome</option>", Render(form));
        }

        [Fact]
        public void Lookup_AKeyNotInTheListSelectsNothing()
        {
            var (form, ds) = LookupForm();
            // The key 99 matches no city.
            ds.Table.Rows[0]["CityID"] = 99;

            string html = Render(form);

            // An extra option with value -1 is rendered selected, and Oslo is listed without
            // SELECTED.
            Assert.Contains("<option SELECTED value=\"-1\">", html);
            Assert.Contains("<option VALUE=\"0\">Oslo</option>", html);
        }

        [Fact]
        public void Lookup_NoChoiceOnANullKeyLeavesTheRecordAlone()
        {
            var (form, ds) = LookupForm();
            ds.Table.Rows[0]["CityID"] = DBNull.Value;
            int edits = 0;
            // BeforeEdit counts each time the data set starts editing.
            ds.BeforeEdit = d => edits++;
            Render(form);

            // With a null key, posting -1 (no choice) must not start an edit while moving on to
            // the next record.
            Submit(form, "DBNAV1", "Next", "DBLOOKUP1", "-1");

            Assert.Equal(0, edits);
        }

        // ---- the other bound controls show the current record -----------------------------

        [Fact]
        public void Other_Html4ControlsSelectTheCurrentRecordsValue()
        {
            var form = new TIWAppForm(NewSession()) { Name = "OtherForm" };
            var ds = People(form);
            var src = Source(form, ds);
            new TIWDBLabel(form) { Name = "DBLabel1", Parent = form, DataSource = src, DataField = "Name" };
            var list = new TIWDBListbox(form) { Name = "DBList1", Parent = form, DataSource = src, DataField = "Name", Top = 40 };
            list.Items.Add("Ann");
            list.Items.Add("Bob");
            var radio = new IWDBExtCtrls.TIWDBRadioGroup(form) { Name = "DBRadio1", Parent = form, DataSource = src, DataField = "Name", Top = 200 };
            radio.Items.Add("Bob");
            radio.Items.Add("Ann");
            // Next makes Bob the current record for all three controls.
            ds.Next();

            string html = Render(form);

            Assert.Contains("id=\"DBLABEL1\">Bob</span>", html);
            // The listbox option value is the item's position, so Bob, its second item, has value
            // 1.
            Assert.Contains("<option SELECTED value=\"1\">Bob</option>", html);
            // The radio group lists Bob first, so its checked input has value 0.
            Assert.Contains("CHECKED name=\"DBRADIO1_INPUT\" id=\"DBRADIO1_INPUT_1\" value=\"0\"", html);
        }

        [Fact]
        public void Other_Html32AndWapControlsShowTheCurrentRecord()
        {
            // Both forms share one session and one data set, so Last moves the record both
            // controls show to Cid.
            var app = NewSession();
            var form32 = new TIWAppForm32(app) { Name = "Other32Form" };
            var ds = People(form32);
            new TIWDBText32(form32) { Name = "DBText1", Parent = form32, DataSource = Source(form32, ds), DataField = "Name" };
            var wap = new IWAppFormWAP.TIWAppFormWAP(app) { Name = "OtherWapForm" };
            new IWDBStdCtrlsWAP.TIWDBEditWAP(wap) { Name = "DBEdit1", Parent = wap, DataSource = Source(wap, ds), DataField = "Name" };
            ds.Last();

            Assert.Contains("Cid<br/></div>", Render(form32));
            Assert.Contains("<input name=\"DBEdit1\" emptyok=\"true\" value=\"Cid\"", Render(wap));
        }

        [Fact]
        public void Other_Html32ListsWithValuesSelectTheItemOfTheStoredValue()
        {
            var form = new TIWAppForm32(NewSession()) { Name = "Values32Form" };
            var ds = People(form);
            var src = Source(form, ds);
            // With ItemsHaveValues, each item is "Text=Value", and the stored value picks the
            // item.
            var list = new TIWDBListbox32(form) { Name = "DBList1", Parent = form, DataSource = src, DataField = "Name", ItemsHaveValues = true };
            var combo = new TIWDBComboBox32(form) { Name = "DBCombo1", Parent = form, DataSource = src, DataField = "Name", ItemsHaveValues = true, Top = 40 };
            foreach (var items in new[] { list.Items, combo.Items })
            {
                items.Add("Annie=Ann");
                items.Add("Bobby=Bob");
            }
            // After Next the stored name is Bob, which matches "Bobby=Bob", so both controls pick
            // index 1.
            ds.Next();

            Render(form);

            Assert.Equal(1, list.ItemIndex);
            Assert.Equal(1, combo.ItemIndex);
        }

        [Fact]
        public void LookupListBox_DestroyingItLeavesNoLinkOnTheDataSource()
        {
            var form = new TIWAppForm(NewSession()) { Name = "LookupListForm" };
            var src = Source(form, People(form));
            var list = new TIWDBLookupListBox(form) { Name = "DBLookupList1", Parent = form, DataSource = src };

            list.Destroy();

            // FLinks is private, so it is read by reflection, and after Destroy the list's data
            // link must be gone from the source.
            var links = (System.Collections.ICollection)typeof(TDataSource).GetField("FLinks",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(src);
            Assert.Equal(0, links.Count);
        }

        [Fact]
        public void ClientSide_TheDataSetLinkSendsTheRecordsToTheBrowser()
        {
            var form = new TIWAppForm(NewSession()) { Name = "ClientForm" };
            var ds = new TDataSet(form) { Name = "Cities" };
            ds.Table.Columns.Add("CityID", typeof(int));
            ds.Table.Columns.Add("City", typeof(string));
            ds.Table.Rows.Add(10, "Oslo");
            ds.Table.Rows.Add(20, "Rome");
            ds.Open();
            var link = new IWClientSideDatasetDBLink.TIWClientSideDatasetDBLink(form) { DataSource = Source(form, ds) };
            // The link's name is set through TComponentHelper, and the script uses it upper-cased
            // as CSCITIES.
            TComponentHelper.set_Name(link, "CSCities");

            string html = Render(form);

            // Each record becomes a script array entry indexed from 0, with numbers bare and
            // strings in single quotes.
            Assert.Contains("CSCITIES[0] = [10,'Oslo'];", html);
            Assert.Contains("CSCITIES[1] = [20,'Rome'];", html);
        }

        /// <summary>A form with a data set sent to the browser, a label showing its Name and a navigator moving it there.</summary>
        public class ClientSideForm : TIWAppForm
        {
            public ClientSideForm(System.ComponentModel.Component AOwner) : base(AOwner)
            {
                // The link sends the three People rows to the browser, and the label and the
                // navigator bind to it there.
                var link = new IWClientSideDatasetDBLink.TIWClientSideDatasetDBLink(this) { DataSource = Source(this, People(this)) };
                TComponentHelper.set_Name(link, "CSPeople");
                new IWCSStdCtrls.TIWCSLabel(this) { Name = "CSLabel1", Parent = this, ClientSideDataSet = link, FieldName = "Name" };
                new IWCSStdCtrls.TIWCSNavigator(this) { Name = "CSNav1", Parent = this, ClientSideDataSet = link, Top = 40 };
            }
        }

        [Fact]
        public void ClientSide_LabelAndNavigatorBindToTheDataSetInTheBrowser()
        {
            // The form is opened as a real session over HTTP, with ClientSideForm as its main
            // form.
            string page = Http.OpenSession(out string id, typeof(ClientSideForm));
            // The page wires the data set, the label and the navigator through the link's
            // upper-cased name, CSPEOPLE.
            Assert.Contains("CSDSCSPEOPLE = new CSDataSet(CSDSFieldNames_CSPEOPLE,CSDSDataArray_CSPEOPLE);", page);
            Assert.Contains("CSLABEL1IWCL.SetIWCLType(iwclLabel);\r\nCSLABEL1IWCL.SetFieldName(\"Name\");\r\nCSLABEL1IWCL.SetDataSet(CSDSCSPEOPLE);", page);
            Assert.Contains("CSNAV1IWCL.SetIWCLType(iwclDBNav);\r\nCSNAV1IWCL.SetDataSet(CSDSCSPEOPLE);", page);
            // What those calls name is defined by the scripts the page loads (each served with 200).
            string scripts = "";
            // Every loaded script is fetched and concatenated, so each name below only has to
            // appear in one of them.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(page, "<script type=\"text/javascript\" src=\"([^\"]+)\""))
                scripts += Http.Send(Http.URL(m.Groups[1].Value));
            foreach (string name in new[] { "function CSDataSet(", "function NewIWCL(", "SetIWCLType: function", "SetFieldName: function",
                "SetDataSet: function", "DataChange: function", "var iwclLabel", "var iwclDBNav" })
                Assert.True(scripts.Contains(name), name);
        }

        static int Count(string AText, string APart)
        {
            int n = 0;
            // The search resumes one character after each hit, so overlapping matches count: "aa"
            // in "aaa" gives 2, and no match gives 0.
            for (int i = AText.IndexOf(APart); i >= 0; i = AText.IndexOf(APart, i + 1)) n++;
            return n;
        }
    }
}
