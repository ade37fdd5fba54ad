using System;
using Borland.Vcl;
using IWOctaneDSNWizard;

namespace IWDsnFormWizard
{
    // The form's fields, which its constructor and rgrpFormClick use but no file declared. The
    // components are the ones the constructor creates; FFormType is the chosen form kind that
    // IWOctaneDSNWizard's TIWUnitWizard reads after the dialog closes.
    public partial class TformFormWizard : TForm
    {
        public TPanel Panel1;
        public TButton Button1;
        public TButton Button2;
        public TPanel Panel2;
        public TLabel lablDesc;
        public TRadioGroup rgrpForm;
        public TIWFormType FFormType;
    }
}
