// The IDE's part for the design-time part, and no more: it loads the part (its Register routine), lays the
// runtime's controls on a form in design state and has each one painted by the paint handler registered for it,
// runs the repository wizards with their option dialogs (filled in and confirmed the way a user would) and writes
// the sources they create, and opens the editors' forms. Everything lands in the output folder given on the
// command line. Run it under a display (xvfb-run): the dialogs are real windows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Borland.Studio.ToolsAPI;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Units;
using WF = System.Windows.Forms;

namespace Example
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string outDir = Path.GetFullPath(args.Length > 0 ? args[0] : "out");
            Directory.CreateDirectory(outDir);
            int failures = 0;

            // 1. The IDE loads the package and calls its Register routine.
            IWRegister.Units.IWRegister.Register();
            Console.WriteLine("registered: {0} property editors, {1} component editors, {2} wizards",
                DesignIntf.RegisteredPropertyEditors.Count, DesignIntf.RegisteredComponentEditors.Count,
                BorlandIDE.WizardService.Wizards.Count);

            // 2. The form designer: controls on a form in design state, each painted by its handler.
            string paintDir = Path.Combine(outDir, "paint");
            Directory.CreateDirectory(paintDir);
            Designer designer = new Designer();
            foreach (Type t in Designer.ControlClasses())
            {
                try
                {
                    Component c = designer.Place(t);
                    // A tab control is drawn as its row of tabs: the user gives it a page with its "Add page" verb.
                    if (c is IWCompTabControl.TIWTabControl) DesignIntf.GetComponentEditor(c, designer).ExecuteVerb(0);
                    string png = Path.Combine(paintDir, t.Name + ".png");
                    int inked = Designer.PaintToPng(c, png);
                    Console.WriteLine("painted {0,-28} {1}x{2}, {3} pixels drawn -> {4}", t.Name,
                        ((TControl)c).Width, ((TControl)c).Height, inked, png);
                }
                catch (Exception e)
                {
                    failures++;
                    Console.WriteLine("painted {0,-28} FAILED: {1}", t.Name, Designer.Describe(e));
                }
            }

            // 3. The repository wizards, run on an open project, their dialogs answered by a user.
            string srcDir = Path.Combine(outDir, "wizards");
            Directory.CreateDirectory(srcDir);
            failures += Wizards.RunAll(srcDir);

            // 4. The editors' forms, opened from the property and component editors, then closed.
            failures += Editors.OpenAll(designer);

            Console.WriteLine(failures == 0 ? "done" : "done, " + failures + " failures");
            return failures == 0 ? 0 : 1;
        }
    }

    /// <summary>The form designer: a design-state form the runtime's controls are dropped on.</summary>
    public class Designer : IDesigner
    {
        public readonly IWAppForm.TIWAppForm Form;
        public int ModifiedCount;
        public MarshalByRefObject Selected;
        int FPlaced;

        public Designer()
        {
            Form = new IWAppForm.TIWAppForm(null, 0, default(IWBaseForm.TIWBaseFormCreateMarker));
            Form.Name = "IWForm1";
            Form.Width = 640;
            Form.Height = 480;
            TComponentHelper.SetDesigning(Form, true, true);
        }

        /// <summary>
        /// The control classes the part registers a paint handler for (IWDsnPaintHandlers.init), as the
        /// palette offers them: every one the runtime assembly holds under that name.
        /// </summary>
        public static readonly string[] PaintedClasses =
        {
            "TIWLabel", "TIWEdit", "TIWTimeEdit", "TIWMemo", "TIWButton", "TIWCheckBox", "TIWComboBox", "TIWListBox",
            "TIWRadioButton", "TIWRadioGroup", "TIWImage", "TIWImageFile", "TIWImageButton", "TIWRectangle",
            "TIWHTMLRectangle", "TIWText", "TIWLink", "TIWURL", "TIWList", "TIWHRule", "TIWFile", "TIWProgressBar",
            "TIWTabControl", "TIWTabPage", "TIWRegion", "TIWGrid", "TIWTimer", "TIWTreeView", "TIWApplet", "TIWFlash",
            "TIWDynamicChart", "TIWCSLabel", "TIWCSNavigator",
            "TIWDBNavigator", "TIWDBEdit", "TIWDBLabel", "TIWDBCheckBox", "TIWDBComboBox", "TIWDBLookupComboBox",
            "TIWDBListBox", "TIWDBLookupListBox", "TIWDBText", "TIWDBMemo", "TIWDBImage", "TIWDBFile", "TIWDBGrid",
            "TIWLabel32", "TIWButton32", "TIWEdit32", "TIWMemo32", "TIWCheckBox32", "TIWComboBox32", "TIWListBox32",
            "TIWRadioButton32", "TIWRadioGroup32", "TIWImage32", "TIWImageFile32", "TIWRectangle32", "TIWText32",
            "TIWURL32", "TIWHyperLink32", "TIWList32", "TIWHRule32", "TIWFile32", "TIWGrid32", "TIWRegion32",
            "TIWDBEdit32", "TIWDBLabel32", "TIWDBCheckBox32", "TIWDBComboBox32", "TIWDBListBox32", "TIWDBMemo32",
            "TIWDBText32", "TIWDBImage32", "TIWDBRadioGroup32",
            "TIWLabelWAP", "TIWEditWAP", "TIWCheckBoxWAP", "TIWRadioButtonWAP", "TIWButtonWAP", "TIWListBoxWAP",
            "TIWComboBoxWAP", "TIWHyperLinkWAP", "TIWLinkWAP", "TIWURLWAP", "TIWImageWAP", "TIWImageFileWAP",
            "TIWDBLabelWAP", "TIWDBEditWAP", "TIWDBCheckBoxWAP", "TIWDBComboBoxWAP", "TIWDBListBoxWAP", "TIWDBImageWAP",
        };

        public static IEnumerable<Type> ControlClasses()
        {
            // Class names are matched as the paint handler registry matches them: case ignored (TIWListBox is
            // the runtime's TIWListbox).
            Dictionary<string, Type> byName = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (Type t in typeof(IWBaseControl.TIWBaseControl).Assembly.GetTypes())
                if (t.IsPublic && !t.IsAbstract && typeof(Component).IsAssignableFrom(t) && (!byName.ContainsKey(t.Name) || typeof(TControl).IsAssignableFrom(t)))
                    byName[t.Name] = t;
            foreach (string name in PaintedClasses)
            {
                Type t;
                if (!byName.TryGetValue(name, out t)) Console.WriteLine("palette {0,-28} not in the runtime", name);
                else if (!typeof(TControl).IsAssignableFrom(t)) Console.WriteLine("palette {0,-28} a non-visual component (nothing to paint)", name);
                else yield return t;
            }
        }

        /// <summary>Drops a control of class T on the form, named and sized as the designer does.</summary>
        public Component Place(Type T)
        {
            TControl c = (TControl)Activator.CreateInstance(T, new object[] { Form });
            // The designer names a new control after its class (IWButton1...) and, as the VCL does for a
            // control whose caption still is its name, shows that name as its caption.
            string name = T.Name.Substring(1) + (++FPlaced).ToString();
            c.Name = name;
            PropertyInfo caption = T.GetProperty("Caption", BindingFlags.Public | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null);
            if (caption != null && caption.CanWrite && string.IsNullOrEmpty((string)caption.GetValue(c, null))) caption.SetValue(c, name, null);
            // A tab page can only be dropped on a tab control.
            if (c is IWCompTabControl.TIWTabPage) c.Parent = (TWinControl)Place(typeof(IWCompTabControl.TIWTabControl));
            else c.Parent = Form;
            c.SetBounds(8, 8, Math.Max(c.Width, 120), Math.Max(c.Height, 25));
            return c;
        }

        /// <summary>Paints the control on a bitmap's canvas and saves it; returns how many pixels differ from the blank canvas.</summary>
        public static int PaintToPng(Component C, string FileName)
        {
            TControl control = (TControl)C;
            TBitmap bitmap = new TBitmap(Math.Max(control.Width, 1), Math.Max(control.Height, 1));
            ((IWBaseInterfaces.IIWBaseControl)control).PaintTo(bitmap.Canvas);
            bitmap.Image.Save(FileName, ImageFormat.Png);
            return Inked(bitmap.Image);
        }

        public static int Inked(Bitmap B)
        {
            int n = 0;
            int white = Color.White.ToArgb();
            for (int y = 0; y < B.Height; y++)
                for (int x = 0; x < B.Width; x++)
                    if (B.GetPixel(x, y).ToArgb() != white) n++;
            return n;
        }

        public static string Describe(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string where = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
            return e.GetType().Name + ": " + e.Message + " " + where;
        }

        // IDesigner
        public void Modified() { ModifiedCount++; }
        public void SelectComponent(MarshalByRefObject Instance) { Selected = Instance; }
        public void Notification(MarshalByRefObject AnObject, TOperation Operation) { }
    }

    /// <summary>
    /// A user at the keyboard: while a dialog is up, fills in its boxes and presses its OK button
    /// (or closes a window that has none), through the native window, as a person would.
    /// </summary>
    public class User : IDisposable
    {
        readonly WF.Timer FTimer = new WF.Timer();
        readonly Action<WF.Form> FAnswer;
        public readonly List<string> Seen = new List<string>();

        public User(Action<WF.Form> AAnswer)
        {
            FAnswer = AAnswer;
            FTimer.Interval = 200;
            FTimer.Tick += delegate
            {
                WF.Form top = null;
                foreach (WF.Form f in WF.Application.OpenForms) if (f.Visible) top = f;
                if (top == null) return;
                FTimer.Stop();
                try
                {
                    Seen.Add(top.Text);
                    FAnswer(top);
                }
                finally { FTimer.Start(); }
            };
            FTimer.Start();
        }

        public void Dispose() { FTimer.Stop(); FTimer.Dispose(); }

        public static IEnumerable<WF.Control> All(WF.Control Root)
        {
            foreach (WF.Control c in Root.Controls)
            {
                yield return c;
                foreach (WF.Control d in All(c)) yield return d;
            }
        }

        public static T Find<T>(WF.Control Root, Predicate<T> Match) where T : WF.Control
        {
            foreach (WF.Control c in All(Root)) { T t = c as T; if (t != null && Match(t)) return t; }
            return null;
        }

        /// <summary>Clicks the button whose caption (without the accelerator) is Caption.</summary>
        public static bool Press(WF.Form F, string Caption)
        {
            WF.Button b = Find<WF.Button>(F, x => x.Text.Replace("&", "").Equals(Caption, StringComparison.OrdinalIgnoreCase));
            if (b == null) return false;
            b.PerformClick();
            return true;
        }
    }
}
