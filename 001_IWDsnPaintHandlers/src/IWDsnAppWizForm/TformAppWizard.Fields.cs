using System;
using Borland.Vcl;
using IWOctaneDSNWizard;

namespace IWDsnAppWizForm
{
    // The form's fields, which its constructor and handlers use but no file declared: the
    // components the constructor creates, and the choices actnOkExecute copies out for the
    // caller to read once the dialog closes. FIsBCB hides the server-manager option.
    public partial class TformAppWizard : TForm
    {
        public TPanel Panel1;
        public TPanel Panel2;
        public TPanel PanelDir;
        public TButton butnOk;
        public TButton butnCancel;
        public TGroupBox GroupBox2;
        public TLabel Label1;
        public TLabel Label4;
        public TLabel LabelVersion;
        public TLabel LabelWarning;
        public TEdit editDir;
        public TEdit editProject;
        public TCheckBox chkbSession;
        public TCheckBox chkbServerManager;
        public TCheckBox chkbISAPIThreadPool;
        public TCheckBox chkbPool;
        public TComboBox cboxFormType;
        public TRadioGroup rgrpProject;
        public bool FCreateSession;
        public bool FCreateServerManager;
        public int FMainFormType;
        public bool FUseIsapiThreadPool;
        public bool FPoolDataModule;
        public string FProjectDir;
        public string FProjectName;
        public TIWAppType FAppType;
        internal bool FIsBCB;
    }
}
