// The IDE's object inspector and component context menu: property editors' Edit (the ellipsis button) and
// component editors' verbs, each opening its form; a user closes it again.
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Units;
using WF = System.Windows.Forms;

namespace Example
{
    public static class Editors
    {
        public static int OpenAll(Designer D)
        {
            int failures = 0;
            failures += Property(D, typeof(IWCompLabel.TIWLabel), "WebColor");        // colour dialog
            failures += Property(D, typeof(IWCompEdit.TIWEdit), "ScriptEvents");       // script events editor
            failures += Property(D, typeof(IWTreeview.TIWTreeView), "Items");          // tree view items
            failures += Verbs(D, typeof(IWCompTabControl.TIWTabControl));              // tab control: add page, remove page
            failures += Verbs(D, typeof(IWCompLabel.TIWLabel));                        // about
            return failures;
        }

        /// <summary>The inspector's ellipsis button on property Name of C; a user closes the dialog.</summary>
        static int Property(Designer D, Type T, string Name)
        {
            try
            {
                TControl C = (TControl)D.Place(T);
                TPropertyEditor editor = DesignIntf.GetPropertyEditor(C, Name, D);
                User user;
                using (user = new User(F => { if (!User.Press(F, "OK")) F.Close(); }))
                {
                    editor.Edit();
                    PumpUntilClosed();
                }
                Console.WriteLine("editor  {0,-28} {1}.{2} = {3}; forms seen: {4}", editor.GetType().Name, C.GetType().Name, Name,
                    editor.GetValue(), string.Join(", ", user.Seen));
                return user.Seen.Count > 0 ? 0 : 1;
            }
            catch (Exception e)
            {
                Console.WriteLine("editor  {0}.{1} FAILED: {2}", T.Name, Name, Designer.Describe(e));
                return 1;
            }
        }

        /// <summary>The component's context menu: each verb of its registered component editor.</summary>
        static int Verbs(Designer D, Type T)
        {
            try
            {
                TControl C = (TControl)D.Place(T);
                TComponentEditor editor = DesignIntf.GetComponentEditor(C, D);
                for (int i = 0; i < editor.GetVerbCount(); i++)
                {
                    editor.ExecuteVerb(i);
                    Console.WriteLine("verb    {0,-28} {1} \"{2}\" (designer modified {3} times)", editor.GetType().Name, i, editor.GetVerb(i), D.ModifiedCount);
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("verb    {0} FAILED: {1}", T.Name, Designer.Describe(e));
                return 1;
            }
        }

        /// <summary>A modeless editor window stays up until the user (timer) closes it.</summary>
        static void PumpUntilClosed()
        {
            DateTime until = DateTime.Now.AddSeconds(5);
            while (DateTime.Now < until)
            {
                bool open = false;
                foreach (WF.Form f in WF.Application.OpenForms) if (f.Visible) open = true;
                if (!open) return;
                WF.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
