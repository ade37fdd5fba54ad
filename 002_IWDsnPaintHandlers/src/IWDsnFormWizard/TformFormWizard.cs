/*
 * Builds a small modal dialog entirely in code, with no form resource, that lets the user pick one
 * of five options from a radio group and shows a description of the current pick in a label
 * beneath it. The one-owner constructor chains to the bare CreateNew constructor, then creates and
 * lays out every control, wires the radio group's click handler and calls it once so the label and
 * FFormType match the first item. The nested factory serves as the class's metaclass and creates
 * instances either fully built or bare.
 */
using System;
using System.Text;
using Borland.Vcl;
using IWDsnFormWizard.Units;
using IWOctaneDSNWizard;

namespace IWDsnFormWizard
{
  [Borland.Delphi.TUnitName("IWDsnFormWizard")]
  public partial class TformFormWizard : Borland.Vcl.TForm
  {
    /// <summary>
    /// Runs on every radio click and once from the constructor; Sender is never read, so passing
    /// null is fine. Each index from 0 to 4 picks its own description text for lablDesc; any other
    /// index leaves the caption as it was.
    /// </summary>
    public void rgrpFormClick(object Sender)
    {
      switch (rgrpForm.ItemIndex)
      {
        case 0:
        {
          lablDesc.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1896374678));
          break;
        }
        case 1:
        {
          lablDesc.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1141818913));
          break;
        }
        case 2:
        {
          lablDesc.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 561176870));
          break;
        }
        case 3:
        {
          lablDesc.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1356819062));
          break;
        }
        case 4:
        {
          lablDesc.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1102269710));
          break;
        }
      }
      // The index is cast straight to TIWFormType, so the order of the radio items must match the
      // order of that enum's values, and reordering either one changes which type is stored.
      // Example: choosing the third item gives index 2, which stores enum value 2.
      FFormType = (TIWFormType)((byte)rgrpForm.ItemIndex);
    }
    
    /// <summary>
    /// Chaining to the CreateNew constructor gives a form with no controls, and everything below
    /// builds them. Each control is created with this form as owner, so the VCL frees them together
    /// with the form.
    /// </summary>
    public TformFormWizard(System.ComponentModel.Component AOwner) : 
        this(AOwner, 0, 0)
    {
      Panel1 = new Borland.Vcl.TPanel(this);
      Button1 = new Borland.Vcl.TButton(this);
      Button2 = new Borland.Vcl.TButton(this);
      Panel2 = new Borland.Vcl.TPanel(this);
      lablDesc = new Borland.Vcl.TLabel(this);
      rgrpForm = new Borland.Vcl.TRadioGroup(this);
      {
        // Panel1 is docked to the bottom, is 41 pixels high and holds the two buttons; its Top of
        // 199 equals Panel2's height, so the two panels tile the client area.
        Borland.Vcl.TPanel __dummyPanel10 = Panel1;
        __dummyPanel10.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 743755287));
        __dummyPanel10.Parent = this;
        __dummyPanel10.Left = 0;
        __dummyPanel10.Top = 199;
        __dummyPanel10.Width = 247;
        __dummyPanel10.Height = 41;
        __dummyPanel10.Align = Borland.Vcl.TAlign.alBottom;
        __dummyPanel10.TabOrder = 0;
        __dummyPanel10.Caption = "";
      };
      {
        Borland.Vcl.TButton __dummyButton10 = Button1;
        __dummyButton10.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 325477300));
        __dummyButton10.Parent = Panel1;
        __dummyButton10.Left = 81;
        __dummyButton10.Top = 8;
        __dummyButton10.Width = 75;
        __dummyButton10.Height = 25;
        // Anchors form a bit set in which each TAnchor value is a bit position, so akRight and
        // akBottom keep the button at a fixed distance from the panel's right and bottom edges
        // when it resizes.
        __dummyButton10.Anchors = (Borland.Vcl.TAnchors)((1 << (int)Borland.Vcl.TAnchor.akRight) | (1 << (int)Borland.Vcl.TAnchor.akBottom));
        __dummyButton10.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 831850215));
        // Default together with mrOk means that Enter or a click closes a modal showing with mrOk,
        // which the caller reads to learn that the choice was accepted.
        __dummyButton10.Default = true;
        __dummyButton10.ModalResult = Borland.Vcl.TModalResult.mrOk;
        __dummyButton10.TabOrder = 0;
      };
      {
        Borland.Vcl.TButton __dummyButton20 = Button2;
        __dummyButton20.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 1195763473));
        __dummyButton20.Parent = Panel1;
        __dummyButton20.Left = 165;
        __dummyButton20.Top = 8;
        __dummyButton20.Width = 75;
        __dummyButton20.Height = 25;
        __dummyButton20.Anchors = (Borland.Vcl.TAnchors)((1 << (int)Borland.Vcl.TAnchor.akRight) | (1 << (int)Borland.Vcl.TAnchor.akBottom));
        __dummyButton20.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1202497113));
        __dummyButton20.ModalResult = Borland.Vcl.TModalResult.mrCancel;
        __dummyButton20.TabOrder = 1;
        // Cancel makes Esc trigger this button, which closes the dialog with mrCancel.
        __dummyButton20.Cancel = true;
      };
      {
        Borland.Vcl.TPanel __dummyPanel20 = Panel2;
        __dummyPanel20.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 665230035));
        __dummyPanel20.Caption = "";
        __dummyPanel20.Parent = this;
        __dummyPanel20.Left = 0;
        __dummyPanel20.Top = 0;
        __dummyPanel20.Width = 247;
        __dummyPanel20.Height = 199;
        // alClient makes Panel2 fill whatever space the bottom panel leaves; it holds the radio
        // group and the label.
        __dummyPanel20.Align = Borland.Vcl.TAlign.alClient;
        __dummyPanel20.TabOrder = 1;
        __dummyPanel20.Caption = "";
      };
      {
        Borland.Vcl.TLabel __dummyLabel2 = lablDesc;
        __dummyLabel2.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 1674038583));
        __dummyLabel2.Parent = Panel2;
        __dummyLabel2.Left = 8;
        // Top 176 puts the label just below the radio group, which ends at 8 + 161 = 169.
        __dummyLabel2.Top = 176;
        __dummyLabel2.Width = 41;
        __dummyLabel2.Height = 13;
        __dummyLabel2.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 242177788));
      };
      {
        Borland.Vcl.TRadioGroup __dummyrgrpForm0 = rgrpForm;
        __dummyrgrpForm0.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 1002966669));
        __dummyrgrpForm0.Parent = Panel2;
        __dummyrgrpForm0.Left = 8;
        __dummyrgrpForm0.Top = 8;
        __dummyrgrpForm0.Width = 229;
        __dummyrgrpForm0.Height = 161;
        __dummyrgrpForm0.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1241199338));
        __dummyrgrpForm0.ItemIndex = 0;
        __dummyrgrpForm0.Items.Add(string.Intern(IWDsnPaint.StringLookup.GetString("", 1671255211)));
        __dummyrgrpForm0.Items.Add(string.Intern(IWDsnPaint.StringLookup.GetString("", 101706889)));
        __dummyrgrpForm0.Items.Add(string.Intern(IWDsnPaint.StringLookup.GetString("", 2137031862)));
        __dummyrgrpForm0.Items.Add(string.Intern(IWDsnPaint.StringLookup.GetString("", 386679871)));
        __dummyrgrpForm0.Items.Add(string.Intern(IWDsnPaint.StringLookup.GetString("", 731926642)));
        __dummyrgrpForm0.TabOrder = 0;
        // The handler must be attached before the constructor invokes OnClick further down,
        // because invoking it while unassigned would throw.
        __dummyrgrpForm0.OnClick = new Borland.Vcl.TNotifyEvent(rgrpFormClick);
      };
      Position = TPosition.poScreenCenter;
      Width = 255;
      Height = 274;
      // Selecting item 0 and calling the handler directly sets the label text and FFormType for
      // the first option before the dialog is shown.
      rgrpForm.ItemIndex = 0;
      rgrpForm.OnClick.Invoke(null);
      Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1219021429));
      BorderStyle = Borland.Vcl.TFormBorderStyle.bsDialog;
    }

    /// <summary>
    /// Forces the type initializer of Units.IWDsnFormWizard to run before this form class is used,
    /// so whatever that unit sets up is ready first.
    /// </summary>
    static TformFormWizard()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnFormWizard).TypeHandle);
    }

    /// <summary>
    /// Passes straight through to the base TForm constructor and creates no controls, so a form
    /// made only this way has none of the layout above.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateNew")]
    public TformFormWizard(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue((int)0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((global::Borland.Vcl.CreateOptions)0)] global::Borland.Vcl.CreateOptions AOptions) : 
        base(AOwner, Dummy, AOptions)
      {
      }

    [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
    public partial class FormWizardFactory : global::Borland.Vcl.TForm.MetaTForm
    {
      /// <summary>
      /// FInstanceTypeHandle names the class this metaclass creates, and FClassParent links it to
      /// TForm's metaclass as its parent.
      /// </summary>
      public FormWizardFactory()
      {
        this.FInstanceTypeHandle = typeof(TformFormWizard).TypeHandle;
        this.FClassParent = global::Borland.Vcl.TForm.MetaTForm.Instance;
      }
      
      /// <summary>
      /// Builds the fully laid-out dialog through the one-argument constructor.
      /// </summary>
      override public object CreateInstance(System.ComponentModel.Component AOwner)
      {
        object result = new TformFormWizard(AOwner);
        return result;
      }
      
      /// <summary>
      /// Builds a bare form through the CreateNew constructor, without any of the controls.
      /// </summary>
      override public object CreateInstanceWithArgs(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue((int)0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((global::Borland.Vcl.CreateOptions)0)] global::Borland.Vcl.CreateOptions AOptions)
      {
        object result = new TformFormWizard(AOwner, Dummy, AOptions);
        return result;
      }
      
      /// <summary>
      /// Publishes the single factory in Instance, then makes sure TformFormWizard's static
      /// constructor has run, and through it the unit's.
      /// </summary>
      static FormWizardFactory()
      {
        Instance = new TformFormWizard.FormWizardFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TformFormWizard).TypeHandle);
      }
    }

  }

}
