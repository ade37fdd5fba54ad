// The IDE's side of the repository wizards: an open project to add to, File > New > (wizard), and the created
// modules' sources written out (the IDE would open them in its editor).
using System;
using System.IO;
using Borland.Studio.ToolsAPI;
using WF = System.Windows.Forms;

namespace Example
{
    public static class Wizards
    {
        /// <summary>Runs every installed wizard (dialogs answered by User) and writes the sources each created.</summary>
        public static int RunAll(string OutDir)
        {
            int failures = 0;
            foreach (IOTAWizard wizard in BorlandIDE.WizardService.Wizards)
            {
                string dir = Path.Combine(OutDir, wizard.GetType().Name);
                try
                {
                    int written = Run(wizard, dir, Answer);
                    // The repository shows the wizard with its glyph (an icon handle).
                    IOTARepositoryWizard item = wizard as IOTARepositoryWizard;
                    string glyph = item == null ? "no glyph" : "glyph " + System.Drawing.Icon.FromHandle(item.get_Glyph()).Size;
                    Console.WriteLine("wizard  {0,-28} \"{1}\", {2}: {3} files -> {4}", wizard.GetType().Name, wizard.get_Name(), glyph, written, dir);
                    if (written == 0) failures++;
                }
                catch (Exception e)
                {
                    failures++;
                    Console.WriteLine("wizard  {0,-28} FAILED: {1}", wizard.GetType().Name, Designer.Describe(e));
                }
            }
            // The page-mode application wizard's class is held by no file (only a kept-out copy of its unit names it,
            // with no member, creator or template); its option dialog is all there is.
            failures += PageModeDialog(OutDir);
            // The application wizard once more, the user picking an ASP.NET application this time.
            AspNet = true;
            try
            {
                string dir = Path.Combine(OutDir, "TIWApplicationWizard.ASPNET");
                int written = Run(new IWOctaneDSNWizard.TIWApplicationWizard(), dir, Answer);
                Console.WriteLine("wizard  {0,-28} ASP.NET application: {1} files -> {2}", "TIWApplicationWizard", written, dir);
                if (written == 0) failures++;
            }
            catch (Exception e)
            {
                failures++;
                Console.WriteLine("wizard  {0,-28} ASP.NET FAILED: {1}", "TIWApplicationWizard", Designer.Describe(e));
            }
            finally { AspNet = false; }
            return failures;
        }

        /// <summary>
        /// Opens a fresh project (in a project group under Dir), runs the wizard and writes each module it created:
        /// the implementation source, the interface source and the form file, under their file names.
        /// </summary>
        public static int Run(IOTAWizard Wizard, string Dir, Action<WF.Form> Answer)
        {
            Directory.CreateDirectory(Dir);
            BorlandIDE.Reset();
            OTAProjectGroup group = new OTAProjectGroup(Path.Combine(Dir, "ProjectGroup1.bdsgroup"));
            OTAProject project = new OTAProject(Path.Combine(Dir, "Project1.bdsproj"));
            group.AddProject(project);
            BorlandIDE.ModuleServices.AddModule(group);
            BorlandIDE.ModuleServices.AddModule(project);
            using (new User(Answer)) Wizard.Execute();
            int written = 0;
            foreach (OTAModule m in BorlandIDE.ModuleServices.CreatedModules)
            {
                written += Write(Dir, m.FileName, m.ImplSource);
                written += Write(Dir, m.IntfFileName, m.IntfSource);
                written += Write(Dir, m.FormFileName, m.FormSource);
            }
            return written;
        }

        static int Write(string Dir, string FileName, string Source)
        {
            if (Source == null || string.IsNullOrEmpty(FileName)) return 0;
            File.WriteAllText(Path.Combine(Dir, Path.GetFileName(FileName)), Source);
            return 1;
        }

        /// <summary>Whether the user picks an ASP.NET application in the application wizard (else a standalone one).</summary>
        public static bool AspNet;

        /// <summary>What the user picks in each wizard's dialog: the second kind of form, a session, the kind of application.</summary>
        public static void Answer(WF.Form F)
        {
            if (F.Text.IndexOf("Application Wizard", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                WF.TextBox name = User.Find<WF.TextBox>(F, t => t.Left == 100 && t.Top == 5);
                if (name != null) name.Text = "MyWebApp";
                WF.RadioButton asp = User.Find<WF.RadioButton>(F, r => r.Text.Replace("&", "").StartsWith("ASP.NET"));
                if (asp != null && AspNet) asp.Checked = true;
                WF.CheckBox session = User.Find<WF.CheckBox>(F, c => c.Text.Replace("&", "").StartsWith("Create User Session"));
                if (session != null) session.Checked = true;
            }
            else
            {
                WF.RadioButton second = null;
                int i = 0;
                foreach (WF.Control c in User.All(F)) { WF.RadioButton r = c as WF.RadioButton; if (r != null && i++ == 1) second = r; }
                if (second != null) second.Checked = true;
            }
            if (!User.Press(F, "Ok") && !User.Press(F, "OK")) F.Close();
        }

        static int PageModeDialog(string OutDir)
        {
            IWDsnPageModeAppWizardForm.TIWDsnPageModeAppWizardForm form = new IWDsnPageModeAppWizardForm.TIWDsnPageModeAppWizardForm(null);
            try
            {
                int r;
                using (new User(F => { if (!User.Press(F, "OK")) F.Close(); })) r = form.ShowModal();
                Console.WriteLine("dialog  {0,-28} modal result {1}: project {2}, main form {3}, 3.2 {4}", form.GetType().Name, r,
                    form.ProjectName, form.MainFormName, form.IsMainForm32);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("dialog  {0,-28} FAILED: {1}", form.GetType().Name, Designer.Describe(e));
                return 1;
            }
            finally { form.Release(); }
        }
    }
}
