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
    public class DesignTests
    {
        static readonly Designer FDesigner;

        static DesignTests()
        {
            IWRegister.Units.IWRegister.Register();
            FDesigner = new Designer();
        }

        // ---- one test a job

        [Fact]
        public void RegisterInstallsHandlersEditorsAndWizards()
        {
            TControl button = (TControl)FDesigner.Place(typeof(IWCompButton.TIWButton));
            Assert.IsType<IWDsnPaintHandlers.TIWPaintHandlerButton>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TIWButton", button));
            Assert.Equal(typeof(IWDsnTabControl.TIWDsnTabControl), DesignIntf.GetComponentEditorClass(typeof(IWCompTabControl.TIWTabControl)));
            Assert.Equal(typeof(IWDsnColor.TIWColorEditor), DesignIntf.GetPropertyEditorClass(typeof(TColor), typeof(IWCompLabel.TIWLabel), "WebColor"));
        }

        [Fact]
        public void PaintHandlerPaintsItsControl()
        {
            string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design-test-edit.png");
            Assert.True(Designer.PaintToPng(FDesigner.Place(typeof(IWCompEdit.TIWEdit)), png) > 0);
        }

        [Fact]
        public void FrameWizardWritesTheFrameOfTheChosenKind()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design-test-frame");
            Assert.Equal(2, Wizards.Run(new IWOctaneDSNWizard.TIWFrameWizard(), dir, Wizards.Answer));
            string unit = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "Unit1.pas"));
            Assert.Contains("unit Unit1;", unit);
            Assert.Contains("TIWFrame1 = class(TFrame)", unit);
            Assert.Contains("TIWRegion32;", unit);   // the second kind in the dialog: 3.2
        }

        [Fact]
        public void ScriptEventsEditorOpens()
        {
            TControl edit = (TControl)FDesigner.Place(typeof(IWCompEdit.TIWEdit));
            User user;
            using (user = new User(F => F.Close())) DesignIntf.GetPropertyEditor(edit, "ScriptEvents", FDesigner).Edit();
            Assert.Single(user.Seen);
        }

        // ---- rules: which paint handler a control gets

        [Fact]
        public void PaintHandlerLookupFollowsTheRegisteredName()
        {
            TControl label = (TControl)FDesigner.Place(typeof(IWCompLabel.TIWLabel));
            // A later registration of a name replaces the earlier one (TIWDBImage is registered twice).
            Assert.IsType<IWDsnPaint.TIWPaintHandlerComponent>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TIWDBImage", label));
            // Shared painters: a time edit is drawn as an edit.
            Assert.IsType<IWDsnPaintHandlers.TIWPaintHandlerEdit>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TIWTimeEdit", label));
            // A name registered by nobody gets the default handler the part installs (the component outline).
            Assert.IsType<IWDsnPaint.TIWPaintHandlerComponent>(IWBaseControl.TIWBaseControl.CreatePaintHandler(null, "TNoSuchControl", label));
        }

        // ---- rules: what the creators fill the templates with

        [Fact]
        public void UnitCreatorWritesMainFormCodeOnlyForApplicationForms()
        {
            string app = new IWOctaneDSNWizard.TIWUnitCreator(null, IWOctaneDSNWizard.TIWFormType.ftApp, true).NewImplSource("", "", "").Source;
            string page = new IWOctaneDSNWizard.TIWUnitCreator(null, IWOctaneDSNWizard.TIWFormType.ftPage, true).NewImplSource("", "", "").Source;
            string plain = new IWOctaneDSNWizard.TIWUnitCreator(null, IWOctaneDSNWizard.TIWFormType.ftAppWap, false).NewImplSource("", "", "").Source;
            Assert.Contains(".SetAsMainForm(typeof(T", app);
            Assert.Contains("IWAppForm,", app);
            Assert.DoesNotContain("SetAsMainForm", page);
            Assert.Contains("IWNetPageForms,", page);
            Assert.Contains("= class(TIWAppFormWAP)", plain);
            Assert.DoesNotContain("initialization", plain);
        }

        [Fact]
        public void FrameFormAlignsOnlyTheApplicationFrame()
        {
            Assert.Contains("Align = alClient", new IWOctaneDSNWizard.TIWFrameForm("", IWOctaneDSNWizard.TIWFormType.ftApp).Source);
            Assert.DoesNotContain("Align", new IWOctaneDSNWizard.TIWFrameForm("", IWOctaneDSNWizard.TIWFormType.ftAppWap).Source);
            Assert.Null(new IWOctaneDSNWizard.TIWFrameFile("", IWOctaneDSNWizard.TIWFormType.ftPage).Source);
        }

        // ---- rules: component editor verbs

        [Fact]
        public void AboutVerbIsTheOnlyVerbOfAPlainControl()
        {
            TControl label = (TControl)FDesigner.Place(typeof(IWCompLabel.TIWLabel));
            Borland.Vcl.Design.TComponentEditor editor = DesignIntf.GetComponentEditor(label, FDesigner);
            Assert.Equal(1, editor.GetVerbCount());
            Assert.Null(editor.GetVerb(1));
        }
    }
}
