/*
 * Shows a small modal dialog for picking one of two frame types and keeps the choice in
 * FFrameType. Clicking the radio group runs rgrpFormClick, which sets the description label and
 * converts the selected index into an IWOctaneDSNWizard.TIWFormType. The main constructor first
 * chains to the CreateNew constructor, then builds every control in code and wires the click
 * handler. It then calls that handler once, so the label and FFrameType match the default
 * selection before the form is shown. The nested metaclass lets code that holds only the metaclass
 * create the dialog through Create or CreateNew.
 */
namespace IWDsnFrameWizard {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using IWOctaneDSNWizard;
	
	[TUnitNameAttribute("IWDsnFrameWizard")]
	public partial class TformFrameWizard : Borland.Vcl.TForm {
		
		/// <summary>
		/// The radio group's index becomes the form type by numeric value: index 1 goes through
		/// byte 1 to the enum value 1. Only indices 0 and 1 change the label; any other index
		/// leaves the caption as it was but is still stored in FFrameType.
		/// </summary>
		public void rgrpFormClick(object Sender) {
			switch (rgrpForm.ItemIndex) {
				case 0:  lablDesc.Caption = "Used in HTML 4.0 Applications";
				 break;
				case 1:  lablDesc.Caption = "Used in HTML 3.2 Applications for PDA support";
				 break;
			}
			FFrameType = (IWOctaneDSNWizard.TIWFormType)(byte)rgrpForm.ItemIndex;
		}
		
		/// <summary>
		/// Components are created with this form as their owner and then placed inside the two
		/// panels. Panel1 is bottom-aligned and holds the buttons. Panel2 fills the remaining
		/// client area.
		/// </summary>
		public TformFrameWizard(System.ComponentModel.Component AOwner) : this(AOwner, 0, 0) {
			Panel1 = new Borland.Vcl.TPanel(this);
			Button1 = new Borland.Vcl.TButton(this);
			Button2 = new Borland.Vcl.TButton(this);
			Panel2 = new Borland.Vcl.TPanel(this);
			lablDesc = new Borland.Vcl.TLabel(this);
			rgrpForm = new Borland.Vcl.TRadioGroup(this);
			Panel1.Name = "Panel1";
			Panel1.Parent = this;
			Panel1.Left = 0;
			Panel1.Top = 149;
			Panel1.Width = 247;
			Panel1.Height = 41;
			Panel1.Align = Borland.Vcl.TAlign.alBottom;
			Panel1.TabOrder = 0;
			Panel1.Caption = "";
			Button1.Name = "Button1";
			Button1.Parent = Panel1;
			Button1.Left = 81;
			Button1.Top = 8;
			Button1.Width = 75;
			Button1.Height = 25;
			Button1.Anchors = Borland.Vcl.TAnchors.akRight | Borland.Vcl.TAnchors.akBottom;
			// Default plus ModalResult mrOk means Enter or a click closes the dialog with OK,
			// without any click handler.
			Button1.Caption = "&Ok";
			Button1.Default = true;
			Button1.ModalResult = Borland.Vcl.TModalResult.mrOk;
			Button1.TabOrder = 0;
			Button2.Name = "Button2";
			Button2.Parent = Panel1;
			Button2.Left = 165;
			Button2.Top = 8;
			Button2.Width = 75;
			Button2.Height = 25;
			Button2.Anchors = Borland.Vcl.TAnchors.akRight | Borland.Vcl.TAnchors.akBottom;
			Button2.Caption = "&Cancel";
			Button2.ModalResult = Borland.Vcl.TModalResult.mrCancel;
			Button2.TabOrder = 1;
			// Cancel lets Esc close the dialog with mrCancel.
			Button2.Cancel = true;
			Panel2.Name = "Panel2";
			Panel2.Parent = this;
			Panel2.Left = 0;
			Panel2.Top = 0;
			Panel2.Width = 247;
			Panel2.Height = 149;
			Panel2.Align = Borland.Vcl.TAlign.alClient;
			Panel2.TabOrder = 1;
			Panel2.Caption = "";
			lablDesc.Name = "lablDesc";
			lablDesc.Parent = Panel2;
			lablDesc.Left = 8;
			lablDesc.Top = 126;
			lablDesc.Width = 41;
			lablDesc.Height = 13;
			lablDesc.Caption = "lablDesc";
			rgrpForm.Name = "rgrpForm";
			rgrpForm.Parent = Panel2;
			rgrpForm.Left = 8;
			rgrpForm.Top = 8;
			rgrpForm.Width = 229;
			rgrpForm.Height = 111;
			rgrpForm.Caption = " Select Type of Frame ";
			rgrpForm.ItemIndex = 0;
			rgrpForm.Items.Add("HTML 4.0");
			rgrpForm.Items.Add("HTML 3.2");
			rgrpForm.TabOrder = 0;
			// The handler must be assigned before the direct OnClick call below, or that call
			// would dereference a null delegate.
			rgrpForm.OnClick = rgrpFormClick;
			Position = Borland.Vcl.TPosition.poScreenCenter;
			Width = 255;
			Height = 224;
			// ItemIndex is set again here, after both items exist. The handler is then invoked
			// with a null sender, which it ignores, so that lablDesc and FFrameType reflect item 0
			// from the start.
			rgrpForm.ItemIndex = 0;
			rgrpForm.OnClick(null);
			Caption = "New Frame Wizard";
			BorderStyle = Borland.Vcl.TFormBorderStyle.bsDialog;
		}
		
		/// <summary>
		/// Forces the unit class's static constructor to run before this form type is first used.
		/// </summary>
		static TformFrameWizard() {
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnFrameWizard.Units.IWDsnFrameWizard).TypeHandle);
		}
		
		/// <summary>
		/// Passes straight to the base form without building controls. The main constructor runs
		/// this one first and then creates its controls itself.
		/// </summary>
		[TIdentifierAttribute("CreateNew")]
		public TformFrameWizard(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((Borland.Vcl.TCustomForm.TCreateNewMarker)0)] Borland.Vcl.TCustomForm.TCreateNewMarker b) : base(AOwner, Dummy, b) {}
		
		/// <summary>
		/// Metaclass for the dialog: it records the form's type handle and links to TForm's
		/// metaclass as its parent.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTformFrameWizard : Borland.Vcl.TForm.MetaTForm {
			
			public MetaTformFrameWizard() {
				FInstanceTypeHandle = typeof(IWDsnFrameWizard.TformFrameWizard).TypeHandle;
				FClassParent = Borland.Vcl.TForm.MetaTForm.Instance;
			}
			
			public static MetaTformFrameWizard Instance;
			
			/// <summary>
			/// Builds the singleton Instance, then makes sure the form type's own static
			/// initialisation has run.
			/// </summary>
			static MetaTformFrameWizard() {
				Instance = new MetaTformFrameWizard();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnFrameWizard.TformFrameWizard).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner) {
				return new IWDsnFrameWizard.TformFrameWizard(AOwner);
			}
			
			public override object CreateNew(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((Borland.Vcl.TCustomForm.TCreateNewMarker)0)] Borland.Vcl.TCustomForm.TCreateNewMarker b) {
				return new IWDsnFrameWizard.TformFrameWizard(AOwner, Dummy, b);
			}
		}
	}
	
}
