using Borland.Vcl;
using Borland.Vcl.Design;
using System.ComponentModel;

namespace IWDsnControlAbout {
    /// <summary>
    /// TIWControlAbout is the component editor for IntraWeb controls at
    /// design time. It offers a single verb that shows the IntraWeb version.
    /// </summary>
    [Borland.Delphi.TUnitName("IWDsnControlAbout")]
    public class TIWControlAbout : TDefaultEditor {
        /// <summary>
        /// Retrieves the specified verb.
        /// </summary>
        /// <param name="AIndex">The 0-based index of the verb to retrieve</param>
        /// <returns>The verb at the specified index, or null if there is none.</returns>
        public override string GetVerb(int AIndex) {
            string result = null;
            if (AIndex == 0) {
                result = "VCL for the Web 9 for Borland Developer Studio 2005";
            }
            return result;
        }
        /// <summary>
        /// Retrieves the total number of verbs supported by the component editor.
        /// </summary>
        /// <returns>Returns 1</returns>
        public override int GetVerbCount() {
            return 1;
        }
        public TIWControlAbout(Component AComponent, IDesigner ADesigner)
            : base(AComponent, ADesigner)
        {
        }
    }
}
