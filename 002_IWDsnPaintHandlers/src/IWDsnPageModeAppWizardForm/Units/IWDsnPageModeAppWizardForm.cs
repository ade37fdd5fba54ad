/*
 * Picks a default project name by probing numbered folder names under a base directory.
 */
using Borland.Delphi;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using System.IO;
using Debug = System.Diagnostics.Debug;
using DebuggerAttribute = System.Diagnostics.DebuggerNonUserCodeAttribute;

namespace IWDsnPageModeAppWizardForm.Units {
public sealed class IWDsnPageModeAppWizardForm {
    internal static readonly string ProjectNamePrefix = "IWProj";

    /// <summary>
    /// Returns IWProj1, IWProj2 and so on, taking the first name with no directory of that name
    /// under _path. If IWProj1 and IWProj2 exist, it returns IWProj3; a plain file with the name
    /// does not block it.
    /// </summary>
    internal static string FindFreeProjectName(string _path) {
        string projectname, result;
        int num2 = 0;
        string path;
        while (true) {
            // checked makes a count past int.MaxValue throw OverflowException instead of wrapping.
            num2 = checked(num2 + 1);
            projectname = ProjectNamePrefix + num2.ToString();
            path = System.IO.Path.Combine(_path, projectname);
            if (!System.IO.Directory.Exists(path))
                break;
        }

        result = projectname;
        return result;
    }

    public static void Initialize() {}
}
}
