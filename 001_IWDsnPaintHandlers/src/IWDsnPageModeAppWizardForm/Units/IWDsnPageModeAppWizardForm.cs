/*
 * Picks a default name for a new project folder. It appends a rising counter to a fixed prefix
 * until the resulting path under the given location is not an existing directory. The static
 * constructor sets the prefix before it initializes the listed units.
 */
#region Package/Forms/Unit directives

using System.IO;
using System.Runtime.CompilerServices;

#endregion Package/Forms/Unit directives

namespace IWDsnPageModeAppWizardForm.Units
{
    public sealed class IWDsnPageModeAppWizardForm
    {
        static IWDsnPageModeAppWizardForm()
        {
            lcIWProj = "IWProj";

            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);

            init();
        }

        internal readonly static string lcIWProj;

        /// <summary>
        /// Counts up from 1 and returns the first IWProj&lt;n&gt; that has no directory at
        /// ALocation combined with that name. For example, if IWProj1 and IWProj2 exist it returns
        /// IWProj3. Only directories are checked, so a plain file with that name doesn't block it.
        /// </summary>
        internal static string GetUniqueDefaultProjectName(string ALocation)
        {
            string FResult;
            int FIterator = 0;
            string LProject;
            string LPath;
            do
            {
                FIterator++;
                LProject = lcIWProj + FIterator.ToString();
                LPath = Path.Combine(ALocation, LProject);
            } while (Directory.Exists(LPath));

            FResult = LProject;

            return FResult;
        }

        public static void init()
        {
        }
    }
}
