using System;

// Types of the IWOctaneDSNWizard unit that its classes, the unit class and the wizard forms
// (IWDsnFormWizard, IWDsnFrameWizard, IWDsnAppWizForm) name but no file declared.
namespace IWOctaneDSNWizard
{
    /// <summary>
    /// Kind of form or frame a wizard writes. The ordinals follow the wizard dialogs' radio items
    /// (Application Form, Application Form 3.2, Application Form WAP, Page Form, Page Form 3.2),
    /// which the dialogs cast straight to this type.
    /// </summary>
    public enum TIWFormType : byte { ftApp, ftApp32, ftAppWap, ftPage, ftPage32 }

    /// <summary>
    /// Kind of project the application wizard creates (its project radio group).
    /// </summary>
    public enum TIWAppType : byte { atStandAlone, atISAPI }

    /// <summary>
    /// Names the wizard run shares between the creators: the project file and the main form's
    /// unit, class and file names, and whether a user session unit is added. A record, so the
    /// unit's static ProjectOptions needs no construction and its fields can go by ref.
    /// </summary>
    public struct TProjectOptions
    {
        public string ProjectFile;
        public string FormUnit;
        public string FormClass;
        public string FormFile;
        public bool CreateSession;
    }
}
