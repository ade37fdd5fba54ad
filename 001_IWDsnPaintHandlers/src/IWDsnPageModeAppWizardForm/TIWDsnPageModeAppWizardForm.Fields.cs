using System;
using Borland.Vcl;

namespace IWDsnPageModeAppWizardForm
{
    // The form's fields, which its constructor and handlers use but no file declared: the
    // components the constructor creates, and the dialog's results (the project's name and
    // folder, the main form's name and whether it is an HTML 3.2 form) set when OK is pressed.
    public partial class TIWDsnPageModeAppWizardForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TPanel Panel3;
        public Borland.Vcl.TButton butnOK;
        public Borland.Vcl.TButton butnCancel;
        public Borland.Vcl.TGroupBox groupProject;
        public Borland.Vcl.TGroupBox groupMainForm;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TLabel Label3;
        public Borland.Vcl.TLabel lablPathInfo;
        public Borland.Vcl.TEdit editName;
        public Borland.Vcl.TEdit editLocation;
        public Borland.Vcl.TEdit editMainFormName;
        public Borland.Vcl.TRadioGroup rgrpFormType;
        public string ProjectPath;
        public string ProjectName;
        public string MainFormName;
        public bool IsMainForm32;
    }
}
