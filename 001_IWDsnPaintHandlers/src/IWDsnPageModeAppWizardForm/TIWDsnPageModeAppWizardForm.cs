/*
 * Asks for a project location, project name, main form name and main form type for a new page-mode
 * web application. Whenever the location or the name changes, the two change handlers recompute
 * ProjectPath and show it in lablPathInfo. butnOKClick validates the fields in a fixed order and
 * closes the dialog with mrOk only when every check passes. Before closing, it copies the name,
 * main form name and form type into ProjectName, MainFormName and IsMainForm32 for the caller to
 * read. The constructor builds the controls, fills in the defaults and derives the initial path. A
 * nested metaclass creates the form through Create or CreateNew.
 */
namespace IWDsnPageModeAppWizardForm {
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	
	[TUnitNameAttribute("IWDsnPageModeAppWizardForm")]
	public partial class TIWDsnPageModeAppWizardForm : Borland.Vcl.TForm {
		
		/// <summary>
		/// The checks run in order: location, project name, main form name, then whether the target
		/// directory exists. The first failure shows an error and returns without setting
		/// ModalResult, so the dialog stays open with nothing copied. The result properties are
		/// assigned and the dialog closed only when all four checks pass.
		/// </summary>
		public void butnOKClick(object Sender) {
			string s = editLocation.Text;
			// Treats both null and empty text as missing; text made only of spaces passes.
			if ((s?.Length ?? 0) == 0) {
				Borland.Vcl.Units.Dialogs.MessageDlg("Location field can not be empty!", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, -1);
				return;
			}
			s = editName.Text;
			if ((s?.Length ?? 0) == 0) {
				Borland.Vcl.Units.Dialogs.MessageDlg("Project Name field can not be empty!", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, -1);
				return;
			}
			s = editMainFormName.Text;
			if ((s?.Length ?? 0) == 0) {
				Borland.Vcl.Units.Dialogs.MessageDlg("Main Form Name field can not be empty!", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, -1);
				return;
			}
			// ProjectPath is the combined path kept current by the change handlers. For example,
			// location "c:\inetpub\wwwroot" and name "Proj1" give "c:\inetpub\wwwroot\Proj1", and
			// an existing folder there rejects the input.
			if (System.IO.Directory.Exists(ProjectPath)) {
				Borland.Vcl.Units.Dialogs.MessageDlg("Project directory already exists!", Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, -1);
				return;
			}
			ProjectName = editName.Text;
			MainFormName = editMainFormName.Text;
			// True only when the second item (HTML 3.2) is selected; index 0 gives false.
			IsMainForm32 = rgrpFormType.ItemIndex == 1;
			ModalResult = Borland.Vcl.TModalResult.mrOk;
		}
		
		/// <summary>
		/// Path.Combine joins location and name with a separator. If the name is itself a rooted
		/// path, Combine returns the name alone.
		/// </summary>
		public void editNameChange(object Sender) {
			ProjectPath = System.IO.Path.Combine(editLocation.Text, editName.Text);
			lablPathInfo.Caption = ProjectPath;
		}
		
		/// <summary>
		/// Repeats the same computation so that the path follows edits to either field.
		/// </summary>
		public void editLocationChange(object Sender) {
			ProjectPath = System.IO.Path.Combine(editLocation.Text, editName.Text);
			lablPathInfo.Caption = ProjectPath;
		}
		
		/// <summary>
		/// Sets the form's size, position and dialog border, then creates all children owned by the
		/// form. Panel1 sits at the bottom with the buttons, Panel2 is the top header, and Panel3
		/// fills the rest with the Project and Main Form group boxes.
		/// </summary>
		public TIWDsnPageModeAppWizardForm(System.ComponentModel.Component AOwner) : this(AOwner, 0, 0) {
			Width = 432;
			Height = 359;
			Position = Borland.Vcl.TPosition.poScreenCenter;
			BorderStyle = Borland.Vcl.TFormBorderStyle.bsDialog;
			Caption = "New Page Mode VCL for the Web Application";
			Panel1 = new Borland.Vcl.TPanel(this);
			Panel2 = new Borland.Vcl.TPanel(this);
			Panel3 = new Borland.Vcl.TPanel(this);
			butnOK = new Borland.Vcl.TButton(this);
			butnCancel = new Borland.Vcl.TButton(this);
			Label1 = new Borland.Vcl.TLabel(this);
			editName = new Borland.Vcl.TEdit(this);
			editLocation = new Borland.Vcl.TEdit(this);
			rgrpFormType = new Borland.Vcl.TRadioGroup(this);
			groupProject = new Borland.Vcl.TGroupBox(this);
			lablPathInfo = new Borland.Vcl.TLabel(this);
			Label2 = new Borland.Vcl.TLabel(this);
			editMainFormName = new Borland.Vcl.TEdit(this);
			groupMainForm = new Borland.Vcl.TGroupBox(this);
			Label3 = new Borland.Vcl.TLabel(this);
			Panel1.Name = "Panel1";
			Panel1.Parent = this;
			Panel1.Height = 41;
			Panel1.Align = Borland.Vcl.TAlign.alBottom;
			Panel1.TabOrder = 0;
			Panel1.Caption = "";
			butnOK.Name = "butnOK";
			butnOK.Parent = Panel1;
			butnOK.Left = 250;
			butnOK.Top = 8;
			butnOK.Width = 75;
			butnOK.Height = 25;
			butnOK.Caption = "&OK";
			butnOK.TabOrder = 0;
			// butnOK has an OnClick handler but no ModalResult, so only butnOKClick can close the
			// dialog, and only after validation succeeds.
			butnOK.OnClick = butnOKClick;
			butnOK.Default = true;
			butnCancel.Name = "butnCancel";
			butnCancel.Parent = Panel1;
			butnCancel.Left = 338;
			butnCancel.Top = 8;
			butnCancel.Width = 75;
			butnCancel.Height = 25;
			butnCancel.Caption = "&Cancel";
			// Cancel closes the dialog through ModalResult and Esc without running any validation.
			butnCancel.ModalResult = Borland.Vcl.TModalResult.mrCancel;
			butnCancel.TabOrder = 1;
			butnCancel.Cancel = true;
			Panel2.Name = "Panel2";
			Panel2.Parent = this;
			Panel2.Left = 0;
			Panel2.Top = 0;
			Panel2.Height = 49;
			Panel2.Align = Borland.Vcl.TAlign.alTop;
			Panel2.Alignment = Borland.Vcl.TAlignment.taLeftJustify;
			Panel2.Caption = "Page Mode VCL for the Web Application";
			Panel2.Color = Borland.Vcl.TColor.clWhite;
			Panel2.Font.Charset = Borland.Vcl.TFontCharset.DEFAULT_CHARSET;
			Panel2.Font.Color = Borland.Vcl.TColor.clWindowText;
			Panel2.Font.Height = -13;
			Panel2.Font.Name = "MS Sans Serif";
			Panel2.Font.Style = Borland.Vcl.TFontStyles.fsBold;
			Panel2.ParentFont = false;
			Panel2.TabOrder = 1;
			Panel3.Name = "Panel3";
			Panel3.Parent = this;
			Panel3.Left = 0;
			Panel3.Top = 49;
			Panel3.Width = 433;
			Panel3.Height = 121;
			Panel3.Align = Borland.Vcl.TAlign.alClient;
			Panel3.TabOrder = 2;
			Panel3.Caption = "";
			groupProject.Name = "groupProject";
			groupProject.Parent = Panel3;
			groupProject.Left = 16;
			groupProject.Top = 16;
			groupProject.Width = 393;
			groupProject.Height = 105;
			groupProject.Caption = " Project ";
			groupProject.TabOrder = 0;
			Label1.Name = "Label1";
			Label1.Parent = groupProject;
			Label1.Left = 16;
			Label1.Top = 20;
			Label1.Width = 31;
			Label1.Height = 13;
			Label1.Caption = "&Name:";
			// FocusControl makes the label's accelerator key move focus to the edit box.
			Label1.FocusControl = editName;
			editName.Name = "editName";
			editName.Parent = groupProject;
			editName.Left = 88;
			editName.Top = 16;
			editName.Width = 289;
			editName.Height = 21;
			editName.TabOrder = 0;
			editName.Text = "";
			// Change handlers are wired before the default texts are assigned below.
			editName.OnChange = editNameChange;
			editLocation.Name = "editLocation";
			editLocation.Parent = groupProject;
			editLocation.Left = 88;
			editLocation.Top = 48;
			editLocation.Width = 289;
			editLocation.Height = 21;
			editLocation.TabOrder = 1;
			editLocation.OnChange = editLocationChange;
			Label2.Name = "Label2";
			Label2.Parent = groupProject;
			Label2.Left = 16;
			Label2.Top = 52;
			Label2.Width = 44;
			Label2.Height = 13;
			Label2.Caption = "&Location:";
			Label2.FocusControl = editLocation;
			lablPathInfo.Name = "lablPathInfo";
			lablPathInfo.Parent = groupProject;
			lablPathInfo.Left = 16;
			lablPathInfo.Top = 80;
			lablPathInfo.Width = 56;
			lablPathInfo.Height = 13;
			lablPathInfo.Caption = "lablPathInfo";
			groupMainForm.Name = "groupMainForm";
			groupMainForm.Parent = Panel3;
			groupMainForm.Left = 16;
			groupMainForm.Top = 136;
			groupMainForm.Width = 393;
			groupMainForm.Height = 81;
			groupMainForm.Caption = " Main Form ";
			groupMainForm.TabOrder = 1;
			rgrpFormType.Name = "rgrpFormType";
			rgrpFormType.Parent = groupMainForm;
			rgrpFormType.Left = 240;
			rgrpFormType.Top = 16;
			rgrpFormType.Width = 137;
			rgrpFormType.Height = 57;
			rgrpFormType.Caption = "&Type";
			rgrpFormType.Items.Add("HTML &4");
			rgrpFormType.Items.Add("HTML &3.2");
			rgrpFormType.TabOrder = 1;
			editMainFormName.Name = "editMainFormName";
			editMainFormName.Parent = groupMainForm;
			editMainFormName.Left = 16;
			editMainFormName.Top = 40;
			editMainFormName.Width = 209;
			editMainFormName.Height = 21;
			editMainFormName.TabOrder = 0;
			editMainFormName.Text = "MainForm";
			Label3.Name = "Label3";
			Label3.Parent = groupMainForm;
			Label3.Left = 16;
			Label3.Top = 24;
			Label3.Width = 31;
			Label3.Height = 13;
			Label3.Caption = "Na&me:";
			Label3.FocusControl = editMainFormName;
			// The location must be set before the name, because the default project name is
			// derived from the location text.
			editLocation.Text = "c:\\inetpub\\wwwroot";
			editName.Text = IWDsnPageModeAppWizardForm.Units.IWDsnPageModeAppWizardForm.GetUniqueDefaultProjectName(editLocation.Text);
			// The default selection is HTML 4, so IsMainForm32 stays false unless the user picks
			// the second item.
			rgrpFormType.ItemIndex = 0;
			// The explicit call computes ProjectPath and lablPathInfo from the defaults, whether
			// or not the Text assignments above raised OnChange.
			editNameChange(null);
			ActiveControl = editName;
		}
		
		/// <summary>
		/// Forces the unit class's static constructor to run before this form type is used.
		/// </summary>
		static TIWDsnPageModeAppWizardForm() {
			RuntimeHelpers.RunClassConstructor(typeof(IWDsnPageModeAppWizardForm.Units.IWDsnPageModeAppWizardForm).TypeHandle);
		}
		
		/// <summary>
		/// Passes straight to the base form; the main constructor chains here before building its
		/// controls.
		/// </summary>
		[TIdentifierAttribute("CreateNew")]
		public TIWDsnPageModeAppWizardForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((Borland.Vcl.TCustomForm.TCreateNewMarker)0)] Borland.Vcl.TCustomForm.TCreateNewMarker b) : base(AOwner, Dummy, b) {}
		
		/// <summary>
		/// Metaclass for the wizard form: it records the form's type handle and links to TForm's
		/// metaclass as its parent.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTIWDsnPageModeAppWizardForm : Borland.Vcl.TForm.MetaTForm {
			
			public MetaTIWDsnPageModeAppWizardForm() {
				FInstanceTypeHandle = typeof(IWDsnPageModeAppWizardForm.TIWDsnPageModeAppWizardForm).TypeHandle;
				FClassParent = Borland.Vcl.TForm.MetaTForm.Instance;
			}
			
			public static MetaTIWDsnPageModeAppWizardForm Instance;
			
			/// <summary>
			/// Builds the singleton Instance, then runs the form type's static initialisation.
			/// </summary>
			static MetaTIWDsnPageModeAppWizardForm() {
				Instance = new MetaTIWDsnPageModeAppWizardForm();
				RuntimeHelpers.RunClassConstructor(typeof(IWDsnPageModeAppWizardForm.TIWDsnPageModeAppWizardForm).TypeHandle);
			}
			
			public override object Create(System.ComponentModel.Component AOwner) {
				return new IWDsnPageModeAppWizardForm.TIWDsnPageModeAppWizardForm(AOwner);
			}
			
			public override object CreateNew(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((Borland.Vcl.TCustomForm.TCreateNewMarker)0)] Borland.Vcl.TCustomForm.TCreateNewMarker b) {
				return new IWDsnPageModeAppWizardForm.TIWDsnPageModeAppWizardForm(AOwner, Dummy, b);
			}
		}
	}
	
}
