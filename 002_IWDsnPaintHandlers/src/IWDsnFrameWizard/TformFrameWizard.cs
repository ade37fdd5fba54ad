/*
 * Builds a two-choice modal dialog in code: a radio group with a description label under it, and
 * OK and Cancel buttons in a bottom panel. The one-owner constructor first makes a bare form
 * through CreateNew, then creates and places each control, attaches rgrpFormClick and calls it
 * once so the label and FFrameType reflect the first item. The nested factory creates either the
 * built dialog or a bare form.
 */
using System;
using System.Text;
using Borland.Vcl;
using IWDsnFrameWizard.Units;
using IWOctaneDSNWizard;

namespace IWDsnFrameWizard
{
  [Borland.Delphi.TUnitName("IWDsnFrameWizard")]
  public partial class TformFrameWizard : Borland.Vcl.TForm
  {
    /// <summary>
    /// Called for every radio click and once from the constructor with a null Sender, which is
    /// never read. Index 0 or 1 selects that item's description; any other index leaves lablDesc
    /// unchanged.
    /// </summary>
    public void rgrpFormClick(object Sender)
    {
      switch (rgrpForm.ItemIndex)
      {
        case 0:
        {
          lablDesc.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1317684456));
          break;
        }
        case 1:
        {
          lablDesc.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 1696027170));
          break;
        }
      }
      // The selection is kept as a TIWFormType by casting the index directly, so item order must
      // line up with that enum's values: index 1 stores enum value 1.
      FFrameType = (TIWFormType)((byte)rgrpForm.ItemIndex);
    }
    
    /// <summary>
    /// The controls are owned by this form, so they are freed along with it; the chained
    /// constructor adds none of them.
    /// </summary>
    public TformFrameWizard(System.ComponentModel.Component AOwner) : 
        this(AOwner, 0, 0)
    {
      Panel1 = new Borland.Vcl.TPanel(this);
      Button1 = new Borland.Vcl.TButton(this);
      Button2 = new Borland.Vcl.TButton(this);
      Panel2 = new Borland.Vcl.TPanel(this);
      lablDesc = new Borland.Vcl.TLabel(this);
      rgrpForm = new Borland.Vcl.TRadioGroup(this);
      {
        Borland.Vcl.TPanel __dummyPanel10 = Panel1;
        __dummyPanel10.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 1919784067));
        __dummyPanel10.Parent = this;
        __dummyPanel10.Left = 0;
        // The bottom panel starts at 149, exactly the height of the client-aligned Panel2, so the
        // two panels share the area without overlap.
        __dummyPanel10.Top = 149;
        __dummyPanel10.Width = 247;
        __dummyPanel10.Height = 41;
        __dummyPanel10.Align = Borland.Vcl.TAlign.alBottom;
        __dummyPanel10.TabOrder = 0;
        __dummyPanel10.Caption = "";
      };
      {
        Borland.Vcl.TButton __dummyButton10 = Button1;
        __dummyButton10.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 777457023));
        __dummyButton10.Parent = Panel1;
        __dummyButton10.Left = 81;
        __dummyButton10.Top = 8;
        __dummyButton10.Width = 75;
        __dummyButton10.Height = 25;
        // Anchoring right and bottom keeps the button in the same position relative to the panel's
        // lower-right corner.
        __dummyButton10.Anchors = (Borland.Vcl.TAnchors)((1 << (int)Borland.Vcl.TAnchor.akRight) | (1 << (int)Borland.Vcl.TAnchor.akBottom));
        __dummyButton10.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 453825297));
        // As the default button with mrOk, it answers Enter and closes a modal showing with mrOk.
        __dummyButton10.Default = true;
        __dummyButton10.ModalResult = Borland.Vcl.TModalResult.mrOk;
        __dummyButton10.TabOrder = 0;
      };
      {
        Borland.Vcl.TButton __dummyButton20 = Button2;
        __dummyButton20.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 1869648975));
        __dummyButton20.Parent = Panel1;
        __dummyButton20.Left = 165;
        __dummyButton20.Top = 8;
        __dummyButton20.Width = 75;
        __dummyButton20.Height = 25;
        __dummyButton20.Anchors = (Borland.Vcl.TAnchors)((1 << (int)Borland.Vcl.TAnchor.akRight) | (1 << (int)Borland.Vcl.TAnchor.akBottom));
        __dummyButton20.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 208859918));
        __dummyButton20.ModalResult = Borland.Vcl.TModalResult.mrCancel;
        __dummyButton20.TabOrder = 1;
        // Esc triggers this button and closes the dialog with mrCancel.
        __dummyButton20.Cancel = true;
      };
      {
        Borland.Vcl.TPanel __dummyPanel20 = Panel2;
        __dummyPanel20.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 1019923128));
        __dummyPanel20.Parent = this;
        __dummyPanel20.Left = 0;
        __dummyPanel20.Top = 0;
        __dummyPanel20.Width = 247;
        __dummyPanel20.Height = 149;
        __dummyPanel20.Align = Borland.Vcl.TAlign.alClient;
        __dummyPanel20.TabOrder = 1;
        __dummyPanel20.Caption = "";
      };
      {
        Borland.Vcl.TLabel __dummyLabel2 = lablDesc;
        __dummyLabel2.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 1156669168));
        __dummyLabel2.Parent = Panel2;
        __dummyLabel2.Left = 8;
        // The label sits at 126, just under the radio group, which spans 8 to 8 + 111 = 119.
        __dummyLabel2.Top = 126;
        __dummyLabel2.Width = 41;
        __dummyLabel2.Height = 13;
        __dummyLabel2.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 443435234));
      };
      {
        Borland.Vcl.TRadioGroup __dummyrgrpForm0 = rgrpForm;
        __dummyrgrpForm0.Name = string.Intern(IWDsnPaint.StringLookup.GetString("", 598375437));
        __dummyrgrpForm0.Parent = Panel2;
        __dummyrgrpForm0.Left = 8;
        __dummyrgrpForm0.Top = 8;
        __dummyrgrpForm0.Width = 229;
        __dummyrgrpForm0.Height = 111;
        __dummyrgrpForm0.Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 847683132));
        __dummyrgrpForm0.ItemIndex = 0;
        __dummyrgrpForm0.Items.Add(string.Intern(IWDsnPaint.StringLookup.GetString("", 1976981759)));
        __dummyrgrpForm0.Items.Add(string.Intern(IWDsnPaint.StringLookup.GetString("", 1304264082)));
        __dummyrgrpForm0.TabOrder = 0;
        // This must be assigned before OnClick.Invoke runs at the end of the constructor.
        __dummyrgrpForm0.OnClick = new Borland.Vcl.TNotifyEvent(rgrpFormClick);
      };
      Position = TPosition.poScreenCenter;
      Width = 255;
      Height = 224;
      // Forcing item 0 and running the handler fills the label and FFrameType before the form
      // first appears.
      rgrpForm.ItemIndex = 0;
      rgrpForm.OnClick.Invoke(null);
      Caption = string.Intern(IWDsnPaint.StringLookup.GetString("", 367640395));
      BorderStyle = Borland.Vcl.TFormBorderStyle.bsDialog;
    }

    /// <summary>
    /// Runs the static constructor of Units.IWDsnFrameWizard before this class is first used.
    /// </summary>
    static TformFrameWizard()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.IWDsnFrameWizard).TypeHandle);
    }

    /// <summary>
    /// Creates only the empty form through TForm's constructor; no controls are added here.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateNew")]
    public TformFrameWizard(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue((int)0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((global::Borland.Vcl.CreateOptions)0)] global::Borland.Vcl.CreateOptions AOptions) : 
        base(AOwner, Dummy, AOptions)
      {
      }

    [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
    public partial class FrameWizardFactory : global::Borland.Vcl.TForm.MetaTForm
    {
      public FrameWizardFactory()
      {
        // Records the type this factory produces and sets TForm's metaclass as its parent.
        this.FInstanceTypeHandle = typeof(TformFrameWizard).TypeHandle;
        this.FClassParent = global::Borland.Vcl.TForm.MetaTForm.Instance;
      }
      
      /// <summary>
      /// Returns a dialog with every control in place.
      /// </summary>
      override public object CreateInstance(System.ComponentModel.Component AOwner)
      {
        object result = new TformFrameWizard(AOwner);
        return result;
      }
      
      /// <summary>
      /// Returns a form without the dialog's controls.
      /// </summary>
      override public object CreateInstanceWithArgs(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue((int)0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((global::Borland.Vcl.CreateOptions)0)] global::Borland.Vcl.CreateOptions AOptions)
      {
        object result = new TformFrameWizard(AOwner, Dummy, AOptions);
        return result;
      }
      
      /// <summary>
      /// Stores the single factory in Instance, then ensures TformFrameWizard's static constructor
      /// has run.
      /// </summary>
      static FrameWizardFactory()
      {
        Instance = new TformFrameWizard.FrameWizardFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TformFrameWizard).TypeHandle);
      }
    }

  }

}
