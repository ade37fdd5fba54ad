// The design-time part as the IDE uses it (through the example's stand-in designer): registration, a paint
// handler painting its control, a wizard writing its sources, an editor's form; then the rules those rest on.
using System;
using System.Linq;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;
using Borland.Vcl.Design.Units;
using Example;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every test shares the one designer built below, so a test reads only the controls it places
    /// itself and never counts what the designer already holds.
    /// </summary>
    public class DesignTests
    {
        static readonly Designer FDesigner;

        /// <summary>
        /// A static constructor runs once for the type, so registration runs once before any test
        /// here, and the designer is created only after it.
        /// </summary>
        static DesignTests()
        {
            // Each lookup in the tests depends on what this call installs: paint handlers by class
            // name, component and property editors, and the wizards.
            IWRegister.Units.IWRegister.Register();
            FDesigner = new Designer();
        }

        // ---- one test a job

        [Fact]
        public void RegisterInstallsHandlersEditorsAndWizards()
        {
            TControl button = (TControl)FDesigner.Place(typeof(IWCompButton.TIWButton));
            // The handler is looked up by the class name string, not by the placed control's type;
            // the control is only what the handler will paint.
            Assert.IsType<IWDsnPaintHandlers.TIWPaintHandlerButton>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TIWButton", button));
            Assert.Equal(typeof(IWDsnTabControl.TIWDsnTabControl), DesignIntf.GetComponentEditorClass(typeof(IWCompTabControl.TIWTabControl)));
            // A property editor is found by the property's type, the component class and the
            // property name together, so WebColor on a label gets the colour editor.
            Assert.Equal(typeof(IWDsnColor.TIWColorEditor), DesignIntf.GetPropertyEditorClass(typeof(TColor), typeof(IWCompLabel.TIWLabel), "WebColor"));
        }

        [Fact]
        public void PaintHandlerPaintsItsControl()
        {
            // A fixed file name in the temp folder, so each run overwrites the previous picture.
            string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design-test-edit.png");
            // The result of PaintToPng must be positive for the paint to count as done.
            Assert.True(Designer.PaintToPng(FDesigner.Place(typeof(IWCompEdit.TIWEdit)), png) > 0);
        }

        [Fact]
        public void FrameWizardWritesTheFrameOfTheChosenKind()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design-test-frame");
            // Wizards.Answer supplies the dialog's answers; Run's result is checked as 2 for a
            // frame, against 4 for an application and 5 for the ASP.NET one.
            Assert.Equal(2, Wizards.Run(new IWOctaneDSNWizard.TIWFrameWizard(), dir, Wizards.Answer));
            string unit = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "Unit1.pas"));
            Assert.Contains("unit Unit1;", unit);
            Assert.Contains("TIWFrame1 = class(TFrame)", unit);
            Assert.Contains("TIWRegion32;", unit);   // the second kind in the dialog: 3.2
        }

        [Fact]
        public void ApplicationWizardWritesAnApplicationWhoseProgramUsesItsUnits()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design-test-app");
            // With Wizards.AspNet left false the application wizard writes a program, and Run's
            // result is 4.
            Assert.Equal(4, Wizards.Run(new IWOctaneDSNWizard.TIWApplicationWizard(), dir, Wizards.Answer));
            string program = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "MyWebApp.dpr"));
            Assert.StartsWith("program MyWebApp;", program);
            // Each unit must exist with its own unit header and also be listed in the program as
            // "Name in 'Name.pas'", so files and program agree.
            foreach (string unit in new[] { "ServerController", "Unit1", "UserSessionUnit" })
            {
                Assert.StartsWith("unit " + unit + ";", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, unit + ".pas")));
                Assert.Contains(unit + " in '" + unit + ".pas'", program);
            }
            Assert.Contains("Application.CreateForm(TFormIWMain, formIWMain);", program);
            // The controller registers its class as the runtime reads it, and links the user session.
            string controller = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "ServerController.pas"));
            Assert.Contains("TIWServerController.SetServerControllerClass(typeof(TIWServerController));", controller);
            Assert.Contains("OnNewSession := IWServerControllerBaseNewSession;", controller);
            // The main form's unit registers itself as the main form in its own code.
            Assert.Contains("TIWForm1.SetAsMainForm(typeof(TIWForm1));", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "Unit1.pas")));
        }

        [Fact]
        public void ApplicationWizardWritesAnAspNetLibraryWhoseWebConfigNamesTheFactorysAssembly()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design-test-aspnet");
            // AspNet is shared static state, so the finally puts it back even when the count check
            // fails; the next assertions only read the files already written.
            Wizards.AspNet = true;
            try { Assert.Equal(5, Wizards.Run(new IWOctaneDSNWizard.TIWApplicationWizard(), dir, Wizards.Answer)); }
            finally { Wizards.AspNet = false; }
            Assert.StartsWith("library MyWebApp;", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "MyWebApp.dpr")));
            // Single fails unless web.config holds exactly one add element; its type attribute
            // must resolve through Type.GetType, which needs an assembly-qualified name for a type
            // outside the calling assembly and mscorlib.
            string type = System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(dir, "web.config")).Descendants("add").Single().Attribute("type").Value;
            Assert.Equal(typeof(Borland.Vcl.TDotNETFactory), Type.GetType(type));
        }

        [Fact]
        public void ScriptEventsEditorOpens()
        {
            TControl edit = (TControl)FDesigner.Place(typeof(IWCompEdit.TIWEdit));
            User user;
            // The User is handed each form shown while it is in scope; closing the form at once
            // lets Edit return, and Seen must then hold exactly one form.
            using (user = new User(F => F.Close())) DesignIntf.GetPropertyEditor(edit, "ScriptEvents", FDesigner).Edit();
            Assert.Single(user.Seen);
        }

        [Fact]
        public void RegionPaintsItsBorderAndRendersAsADivAtRunTime()
        {
            IWRegion.TIWRegion region = (IWRegion.TIWRegion)FDesigner.Place(typeof(IWRegion.TIWRegion));
            // Solid style with a numeric width of 4 in red, so both the painted border and the
            // rendered style can be checked against known values.
            region.BorderOptions.Style = IWContainerBorderOptions.TIWContainerBorderStyle.cbsSolid;
            region.BorderOptions.BorderWidth = IWContainerBorderOptions.TIWContainerBorderWidth.cbwNumeric;
            region.BorderOptions.NumericWidth = 4;
            region.BorderOptions.Color = TColor.clRed;
            TBitmap bitmap = new TBitmap(region.Width, region.Height);
            ((IWBaseInterfaces.IIWBaseControl)region).PaintTo(bitmap.Canvas);
            // One pixel in from the left edge at half the height lies on the left border, so it
            // must be the red just set.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), bitmap.Image.GetPixel(1, region.Height / 2).ToArgb());

            // The runtime is set up once per process; the guard skips it when another test has
            // already created the server controller.
            if (IWGlobal.Units.IWGlobal.GServerController == null)
            {
                IWServerControllerBase.TIWServerControllerBase.SetServerControllerClass(typeof(Start.TIWServerController));
                // RunClassConstructor forces IWInit's static constructor to run without touching
                // any of its members.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IWInit.Units.IWInit).TypeHandle);
                IWGlobal.Units.IWGlobal.GAppModeInit(Borland.Vcl.Units.Forms.Application);
            }
            // A bare application with an IE browser type and placeholder request values, enough
            // for rendering.
            IWApplication.TIWApplication app = new IWApplication.TIWApplication(new IWTypes.TIWBrowserType { Browser = IWTypes.TIWBrowser.brIE },
                "UA", "127.0.0.1", "", "", "", new TStringList(), "");
            // Rendering finds the application through this thread variable; the finally clears it
            // and disposes the application so later code on this thread does not reach a disposed
            // one.
            IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(app);
            try
            {
                string html = ((IWHTMLTag.TIWHTMLTag)((IWBaseInterfaces.IIWBaseComponent)region).RenderMarkupLanguageTag(null)).Render();
                Assert.StartsWith("<div", html, StringComparison.OrdinalIgnoreCase);
                // With cbwNumeric the width comes from NumericWidth, so 4 shows up as 4px right
                // after the solid style.
                Assert.Contains("border-style:solid;border-width:4px;", html);
            }
            finally
            {
                IWApplication.Units.IWApplication.GSetWebApplicationThreadVar.Invoke(null);
                app.Dispose();
            }
        }

        [Fact]
        public void FileControlPaintsItsBoxAndButton()
        {
            string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design-test-file.png");
            Assert.True(Designer.PaintToPng(FDesigner.Place(typeof(IWCompEdit.TIWFile)), png) > 0);
        }

        [Fact]
        public void DesignTimeBitmapsLoad()
        {
            // The DB navigator draws its ten button bitmaps (24 wide, a 6 pixel frame) and takes their width.
            TControl navigator = (TControl)FDesigner.Place(typeof(IWDBStdCtrls.TIWDBNavigator));
            Designer.PaintToPng(navigator, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design-test-nav.png"));
            // Ten buttons, each 24 pixels of bitmap plus the 6 pixel frame, make 10 × 30 = 300.
            Assert.Equal(10 * 30, navigator.Width);
        }

        [Fact]
        public void CSNavigatorPaintsAFaceForEachButton()
        {
            // The handler passes each button's x as the bevel width; the face it gets back is the button's, whatever the bevel.
            IWCSStdCtrls.TIWCSNavigator navigator = (IWCSStdCtrls.TIWCSNavigator)FDesigner.Place(typeof(IWCSStdCtrls.TIWCSNavigator));
            TBitmap bitmap = new TBitmap(navigator.Width, navigator.Height);
            ((IWBaseInterfaces.IIWBaseControl)navigator).PaintTo(bitmap.Canvas);
            // The loop starts at 1, skipping the first button; with an image width w the samples
            // sit at x = w+5, 2w+7 and 3w+9, three pixels down, inside the second to fourth
            // buttons.
            for (int i = 1; i < 4; i++)
                Assert.NotEqual(System.Drawing.Color.Black.ToArgb(), bitmap.Image.GetPixel(i * (navigator.ImageWidth + 2) + 3, 3).ToArgb());
        }

        [Fact]
        public void ListBoxDrawsTheRowUnderTheSelectedOneInTheFontColour()
        {
            // The selected first row is white on black; the second row is dark text on white again, not white on white.
            var list32 = (IWCompListbox32.TIWListbox32)FDesigner.Place(typeof(IWCompListbox32.TIWListbox32));
            var listWAP = (IWCompListBoxWAP.TIWListBoxWAP)FDesigner.Place(typeof(IWCompListBoxWAP.TIWListBoxWAP));
            list32.Items.Add("first"); list32.Items.Add("second"); list32.ItemIndex = 0;
            // MultiSelect is set off so that ItemIndex = 0 selects a single row.
            listWAP.Items.Add("first"); listWAP.Items.Add("second"); listWAP.MultiSelect = false; listWAP.ItemIndex = 0;
            foreach (TControl list in new TControl[] { list32, listWAP })
            {
                // A height of 100 leaves room for both rows below the edge.
                list.Height = 100;
                TBitmap bitmap = new TBitmap(list.Width, list.Height);
                ((IWBaseInterfaces.IIWBaseControl)list).PaintTo(bitmap.Canvas);
                // With a row height r, the scan covers y from r+3 to 2r inside a 4 pixel margin,
                // which is the second row; one dark pixel there shows its text is not white.
                int row = bitmap.Canvas.TextHeight("second"), dark = 0;
                for (int x = 4; x < list.Width - 5; x++)
                    for (int y = row + 3; y < 2 * row + 1; y++)
                        if (bitmap.Image.GetPixel(x, y).GetBrightness() < 0.5) dark++;
                Assert.True(dark > 0, list.GetType().Name);
            }
        }

        [Fact]
        public void ColorDialogOpensAndKeepsTheChosenColour()
        {
            TControl label = (TControl)FDesigner.Place(typeof(IWCompLabel.TIWLabel));
            Borland.Vcl.Design.TPropertyEditor editor = DesignIntf.GetPropertyEditor(label, "WebColor", FDesigner);
            // Setting clRed first gives the dialog a known colour to open on; its text form is
            // read back as the expected value.
            editor.SetValue("clRed");
            string red = editor.GetValue();
            User user;
            // The User presses Ok on the form it is shown, so Edit returns with the dialog's
            // choice written back.
            using (user = new User(F => User.Press(F, "Ok"))) editor.Edit();
            Assert.Equal(new[] { "IWColorForm" }, user.Seen);
            Assert.Equal(red, editor.GetValue());   // the dialog opens on the property's colour; Ok sets it back
        }

        [Fact]
        public void TreeViewItemsEditorShowsItsTreeView()
        {
            TControl tree = (TControl)FDesigner.Place(typeof(IWTreeview.TIWTreeView));
            DesignIntf.GetPropertyEditor(tree, "Items", FDesigner).Edit();
            // The items editor is one global form, reused for every tree view.
            IWDsnTreeView.TIWDsnTreeView form = IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView;
            try
            {
                // Polls up to 50 times at 20 ms, about one second, pumping messages, since the
                // caption only changes once the form becomes active.
                for (int i = 0; i < 50 && form.Caption != tree.Name; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.True(form.Visible);
                Assert.Equal(tree.Name, form.Caption);   // set when the form becomes active
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TreeViewItemsEditorOpenedOnASecondTreeViewShowsThatTreeView()
        {
            TControl first = (TControl)FDesigner.Place(typeof(IWTreeview.TIWTreeView));
            TControl second = (TControl)FDesigner.Place(typeof(IWTreeview.TIWTreeView));
            DesignIntf.GetPropertyEditor(first, "Items", FDesigner).Edit();
            // The second Edit reuses the same global form, so its caption must move from the first
            // tree to the second.
            DesignIntf.GetPropertyEditor(second, "Items", FDesigner).Edit();
            IWDsnTreeView.TIWDsnTreeView form = IWDsnTreeView.Units.IWDsnTreeView.formDsnTreeView;
            try
            {
                for (int i = 0; i < 50 && form.Caption != second.Name; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.Equal(second.Name, form.Caption);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void RectangleWithAnUnsetFontColourShowsItsTextOnTheBlackFill_AndKeepsTheColourUnset()
        {
            var rect = (IWCompRectangle32.TIWRectangle32)FDesigner.Place(typeof(IWCompRectangle32.TIWRectangle32));
            rect.Text = "Text";
            TBitmap bitmap = new TBitmap(rect.Width, rect.Height);
            ((IWBaseInterfaces.IIWBaseControl)rect).PaintTo(bitmap.Canvas);
            int light = 0;
            for (int x = 0; x < rect.Width; x++)
                for (int y = 0; y < rect.Height; y++)
                    if (bitmap.Image.GetPixel(x, y).GetBrightness() > 0.5) light++;
            Assert.True(light > 0);
            // Painting must not write a colour into the font: it stays clNone.
            Assert.Equal(TColor.clNone, rect.WebFont.Color);
        }

        [Fact]
        public void AddPageVerbAddsAPageThatTheFormOwns()
        {
            TControl tabs = (TControl)FDesigner.Place(typeof(IWCompTabControl.TIWTabControl));
            // Verb 0 adds a page; the designer then selects the new page, which is how the test
            // finds it.
            DesignIntf.GetComponentEditor(tabs, FDesigner).ExecuteVerb(0);
            TControl page = (TControl)FDesigner.Selected;
            Assert.Same(tabs, page.Parent);
            Assert.Same(FDesigner.Form, page.Owner);   // the form streams the components it owns
        }

        // ---- rules: the colour dialog's custom colours

        [Fact]
        public void ColorFormPadsTheCallersCustomColours_AndAnAddedColourCanBePickedAgain()
        {
            TStringList custom = new TStringList();
            // An empty caller list is passed in, so its count afterwards shows only the form's
            // padding.
            IWDsnColorDialog.TIWColorForm form = new IWDsnColorDialog.TIWColorForm(null, custom);
            try
            {
                Assert.Equal(2 * 8 + 1, custom.Count);   // the caller's list is kept and padded to the grid (and one more)
                form.SelectedIdentifier = "clRed";
                // Adding puts the selected colour into the first custom slot as a "$" numeric
                // value, whatever its name was.
                form.ButtonAddClick(null);
                Assert.StartsWith("$", custom[0]);
                bool can = true;
                // Picking cell (0, 0) of the custom grid must select that stored value again.
                form.GridCustomColorsSelectCell(null, 0, 0, ref can);
                Assert.Equal(custom[0], form.SelectedIdentifier);
                Assert.Equal(2, form.PageControl1.ActivePageIndex);   // a numeric colour is shown on the RGB page
            }
            finally { form.Release(); }
        }

        // ---- rules: which paint handler a control gets

        [Fact]
        public void PaintHandlerLookupFollowsTheRegisteredName()
        {
            // The label is only the control handed to each handler; the name string alone picks
            // the handler.
            TControl label = (TControl)FDesigner.Place(typeof(IWCompLabel.TIWLabel));
            // A later registration of a name replaces the earlier one (TIWDBImage is registered twice).
            Assert.IsType<IWDsnPaint.TIWPaintHandlerComponent>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TIWDBImage", label));
            // Shared painters: a time edit is drawn as an edit.
            Assert.IsType<IWDsnPaintHandlers.TIWPaintHandlerEdit>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TIWTimeEdit", label));
            // A name registered by nobody gets the default handler the part installs (the component outline).
            Assert.IsType<IWDsnPaint.TIWPaintHandlerComponent>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TNoSuchControl", label));
            // Names are matched with case ignored: the runtime's TIWListbox gets the handler registered as TIWListBox.
            Assert.IsType<IWDsnPaintHandlers.TIWPaintHandlerListBox>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TIWListbox", label));
        }

        [Fact]
        public void PlacedControlIsPaintedByTheHandlerOfItsClass_AndAClassWithoutABitmapGetsBlank()
        {
            // The label's own handler draws its caption only; the default handler would outline the control.
            TControl label = (TControl)FDesigner.Place(typeof(IWCompLabel.TIWLabel));
            TBitmap bitmap = new TBitmap(label.Width, label.Height);
            ((IWBaseInterfaces.IIWBaseControl)label).PaintTo(bitmap.Canvas);
            // The default handler's outline would darken the corner pixel; the label's own handler
            // leaves it white.
            Assert.Equal(System.Drawing.Color.White.ToArgb(), bitmap.Image.GetPixel(0, 0).ToArgb());
            // An empty text shows the bitmap named after its class, or BLANK (24 x 24, silver edge) when there is none.
            TControl text = (TControl)FDesigner.Place(typeof(IWCompText.TIWText));
            bitmap = new TBitmap(text.Width, text.Height);
            ((IWBaseInterfaces.IIWBaseControl)text).PaintTo(bitmap.Canvas);
            // A 24 × 24 bitmap centred in the control: for a 100 × 50 text the sample is at (38,
            // 18), on its left edge 5 pixels down, which must be silver.
            Assert.Equal(System.Drawing.Color.Silver.ToArgb(), bitmap.Image.GetPixel((text.Width - 24) / 2, (text.Height - 24) / 2 + 5).ToArgb());
        }

        [Fact]
        public void WrappedTextCutsAWordWithoutSpacesAtTheWidth()
        {
            // A word wider than the text control fills the first row up to the width, not one character a row.
            var text = (IWCompText.TIWText)FDesigner.Place(typeof(IWCompText.TIWText));
            // One 52-letter word with no spaces, far wider than the 80 pixel control set next.
            text.Lines.Add("ABCDEFGHIJKLMNOPQRSTUVWXYZABCDEFGHIJKLMNOPQRSTUVWXYZ");
            text.Width = 80;
            text.Height = 100;
            TBitmap bitmap = new TBitmap(text.Width, text.Height);
            ((IWBaseInterfaces.IIWBaseControl)text).PaintTo(bitmap.Canvas);
            int row = bitmap.Canvas.TextHeight("A"), dark = 0;
            // Only the right half of the first row is scanned, from x = 40 to 77; dark pixels
            // there show the row was filled past its middle.
            for (int x = text.Width / 2; x < text.Width - 2; x++)
                for (int y = 1; y < row; y++)
                    if (bitmap.Image.GetPixel(x, y).GetBrightness() < 0.5) dark++;
            Assert.True(dark > 0);
        }

        // ---- rules: what the creators fill the templates with

        [Fact]
        public void UnitCreatorWritesMainFormCodeOnlyForApplicationForms()
        {
            // Only the form type and the boolean differ between the three creators; the empty
            // strings are the same for each.
            string app = new IWOctaneDSNWizard.TIWUnitCreator(null, IWOctaneDSNWizard.TIWFormType.ftApp, true).NewImplSource("", "", "").Source;
            string page = new IWOctaneDSNWizard.TIWUnitCreator(null, IWOctaneDSNWizard.TIWFormType.ftPage, true).NewImplSource("", "", "").Source;
            string plain = new IWOctaneDSNWizard.TIWUnitCreator(null, IWOctaneDSNWizard.TIWFormType.ftAppWap, false).NewImplSource("", "", "").Source;
            Assert.Contains(".SetAsMainForm(typeof(T", app);
            Assert.Contains("IWAppForm,", app);
            Assert.DoesNotContain("SetAsMainForm", page);
            Assert.Contains("IWNetPageForms,", page);
            Assert.Contains("= class(TIWAppFormWAP)", plain);
            // The ftAppWap creator built with false writes no initialization section at all.
            Assert.DoesNotContain("initialization", plain);
        }

        [Fact]
        public void EmbeddedTemplatesAreTheResxsTemplates()
        {
            // IWWizard8.resources (what the build embeds) is compiled from IWWizard8.resx by make-resources.py.
            string resx = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(SourceFile()), "..", "001_IWDsnPaintHandlers", "resources", "IWWizard8.resx");
            // The base name IWWizard8 is looked up in the assembly that holds TIWUnitCreator,
            // which is where the templates are embedded.
            var manager = new System.Resources.ResourceManager("IWWizard8", typeof(IWOctaneDSNWizard.TIWUnitCreator).Assembly);
            foreach (var data in System.Xml.Linq.XDocument.Load(resx).Root.Elements("data"))
                Assert.Equal(data.Element("value").Value, manager.GetString(data.Attribute("name").Value));
        }

        /// <summary>
        /// CallerFilePath fills APath with this file's path as compiled, so the default is never
        /// used.
        /// </summary>
        static string SourceFile([System.Runtime.CompilerServices.CallerFilePath] string APath = "") => APath;

        [Fact]
        public void FrameFormAlignsOnlyTheApplicationFrame()
        {
            Assert.Contains("Align = alClient", new IWOctaneDSNWizard.TIWFrameForm("", IWOctaneDSNWizard.TIWFormType.ftApp).Source);
            Assert.DoesNotContain("Align", new IWOctaneDSNWizard.TIWFrameForm("", IWOctaneDSNWizard.TIWFormType.ftAppWap).Source);
            // A page frame gets no frame file: its Source is null.
            Assert.Null(new IWOctaneDSNWizard.TIWFrameFile("", IWOctaneDSNWizard.TIWFormType.ftPage).Source);
        }

        // ---- rules: component editor verbs

        [Fact]
        public void AboutVerbIsTheOnlyVerbOfAPlainControl()
        {
            TControl label = (TControl)FDesigner.Place(typeof(IWCompLabel.TIWLabel));
            Borland.Vcl.Design.TComponentEditor editor = DesignIntf.GetComponentEditor(label, FDesigner);
            Assert.Equal(1, editor.GetVerbCount());
            // GetVerb(1) is one past the only verb, and must give null.
            Assert.Null(editor.GetVerb(1));
        }
    }
}
