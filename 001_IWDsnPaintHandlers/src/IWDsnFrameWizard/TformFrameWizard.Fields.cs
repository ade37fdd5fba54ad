using System;
using Borland.Vcl;

namespace IWDsnFrameWizard
{
    // The form's fields, which its constructor and rgrpFormClick use but no file declared. The
    // components are the ones the constructor creates; FFrameType is the chosen frame kind that
    // IWOctaneDSNWizard's TIWFrameWizard reads after the dialog closes.
    public partial class TformFrameWizard : Borland.Vcl.TForm
    {
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TButton Button1;
        public Borland.Vcl.TButton Button2;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TLabel lablDesc;
        public Borland.Vcl.TRadioGroup rgrpForm;
        public IWOctaneDSNWizard.TIWFormType FFrameType;
    }
}
