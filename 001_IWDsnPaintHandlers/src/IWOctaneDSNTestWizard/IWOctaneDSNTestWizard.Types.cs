using System;

// The IWOctaneDSNTestWizard unit's own options record, named by its unit class
// (Units/IWOctaneDSNTestWizard.cs: ProjectOptions) but declared nowhere.
namespace IWOctaneDSNTestWizard
{
    /// <summary>
    /// Names the test wizard's creators share: the project file and the unit, class and file
    /// names of the module being written. A record, so the unit's static ProjectOptions needs no
    /// construction.
    /// </summary>
    public struct TProjectOptions
    {
        public string ProjectFile;
        public string FormUnit;
        public string FormClass;
        public string FormFile;
    }
}
