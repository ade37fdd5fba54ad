/*
 * Shows a dialog for choosing one of five form kinds. Each radio click updates a description label
 * and casts the selected index directly to TIWFormType, storing it in FFormType. The constructor
 * builds a bottom panel with Ok and Cancel and a client panel with the radio group, then calls the
 * click handler once. That call makes the label and FFormType match the initial selection before
 * the dialog is shown.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using IWOctaneDSNWizard;

namespace IWDsnFormWizard
{
    public partial class TformFormWizard : TForm
    {
        /// <summary>
        /// Handles radio clicks and is also called directly from the constructor with a null
        /// Sender.
        /// </summary>
        public void rgrpFormClick(object Sender)
        {
            // An index outside 0 to 4 leaves the description unchanged.
            switch (rgrpForm.ItemIndex)
            {
                case 0:
                    lablDesc.Caption = "Used in Application Mode";
                    break;
                case 1:
                    lablDesc.Caption = "Used in Application Mode for PDA support";
                    break;
                case 2:
                    lablDesc.Caption = "Used in Application Mode for WAP support";
                    break;
                case 3:
                    lablDesc.Caption = "Used in Page Mode";
                    break;
                case 4:
                    lablDesc.Caption = "Used in Page Mode for PDA support";
                    break;
            }
            // The radio items must stay in the same order as the TIWFormType members, because the
            // index is cast straight to the enum.
            FFormType = (TIWFormType)rgrpForm.ItemIndex;
        }

        public TformFormWizard(Component AOwner) : base(AOwner, 0)
        {
            Panel1 = new TPanel(this);
            Button1 = new TButton(this);
            Button2 = new TButton(this);
            Panel2 = new TPanel(this);
            lablDesc = new TLabel(this);
            rgrpForm = new TRadioGroup(this);

            Panel1.Name = "Panel1";
            Panel1.Parent = this;
            Panel1.Left = 0;
            Panel1.Top = 199;
            Panel1.Width = 247;
            Panel1.Height = 41;
            Panel1.Align = TAlign.alBottom;
            Panel1.TabOrder = 0;
            Panel1.Caption = "";

            Button1.Name = "Button1";
            Button1.Parent = Panel1;
            Button1.Left = 81;
            Button1.Top = 8;
            Button1.Width = 75;
            Button1.Height = 25;
            // Anchored to the right and bottom, so the buttons keep their distance from the
            // panel's lower right corner if it is resized.
            Button1.Anchors = TAnchors.akRight | TAnchors.akBottom;
            Button1.Caption = "&Ok";
            Button1.Default = true;
            // No OnClick is assigned; FFormType was already set by the click handler, and
            // ModalResult only closes the dialog.
            Button1.ModalResult = TModalResult.mrOk;
            Button1.TabOrder = 0;

            Button2.Name = "Button2";
            Button2.Parent = Panel1;
            Button2.Left = 165;
            Button2.Top = 8;
            Button2.Width = 75;
            Button2.Height = 25;
            Button2.Anchors = TAnchors.akRight | TAnchors.akBottom;
            Button2.Caption = "&Cancel";
            Button2.ModalResult = TModalResult.mrCancel;
            Button2.TabOrder = 1;
            Button2.Cancel = true;

            Panel2.Name = "Panel2";
            Panel2.Caption = "";
            Panel2.Parent = this;
            Panel2.Left = 0;
            Panel2.Top = 0;
            Panel2.Width = 247;
            Panel2.Height = 199;
            Panel2.Align = TAlign.alClient;
            Panel2.TabOrder = 1;
            Panel2.Caption = "";

            lablDesc.Name = "lablDesc";
            lablDesc.Parent = Panel2;
            lablDesc.Left = 8;
            lablDesc.Top = 176;
            lablDesc.Width = 41;
            lablDesc.Height = 13;
            // A placeholder caption; the handler call at the end of the constructor replaces it.
            lablDesc.Caption = "lablDesc";

            rgrpForm.Name = "rgrpForm";
            rgrpForm.Parent = Panel2;
            rgrpForm.Left = 8;
            rgrpForm.Top = 8;
            rgrpForm.Width = 229;
            rgrpForm.Height = 161;
            rgrpForm.Caption = " Select Type of Form ";
            rgrpForm.ItemIndex = 0;
            rgrpForm.Items.Add("Application Form");
            rgrpForm.Items.Add("Application Form 3.2");
            rgrpForm.Items.Add("Application Form WAP");
            rgrpForm.Items.Add("Page Form");
            rgrpForm.Items.Add("Page Form 3.2");
            rgrpForm.TabOrder = 0;
            rgrpForm.OnClick = new TNotifyEvent(rgrpFormClick);

            Position = TPosition.poScreenCenter;
            Width = 255;
            Height = 274;
            // Set again now that the five items exist.
            rgrpForm.ItemIndex = 0;
            // Calls the handler directly so the description reads "Used in Application Mode" and
            // FFormType matches index 0 before the first display.
            rgrpForm.OnClick(null);
            Caption = "New Form Wizard";
            BorderStyle = TFormBorderStyle.bsDialog;
        }
    }
}
