using System.ComponentModel;
using IWAppForm;
using IWCompButton;
using IWCompEdit;
using IWCompLabel;

namespace Start
{
    /// <summary>
    /// The main form of a new standalone application (the wizard's NEW_UNIT), with a label, an edit
    /// and a button whose click puts the edit's text into the label.
    /// </summary>
    public class TIWForm1 : TIWAppForm
    {
        public TIWLabel IWLabel1;
        public TIWEdit IWEdit1;
        public TIWButton IWButton1;

        public TIWForm1(Component AOwner) : base(AOwner)
        {
            IWLabel1 = new TIWLabel(this) { Name = "IWLabel1", Parent = this, Left = 24, Top = 24, Caption = "IWLabel1" };
            IWEdit1 = new TIWEdit(this) { Name = "IWEdit1", Parent = this, Left = 24, Top = 56 };
            IWButton1 = new TIWButton(this) { Name = "IWButton1", Parent = this, Left = 24, Top = 88, Caption = "IWButton1" };
            IWButton1.OnClick = IWButton1Click;
        }

        public void IWButton1Click(object Sender)
        {
            IWLabel1.Caption = IWEdit1.Text;
        }
    }
}
