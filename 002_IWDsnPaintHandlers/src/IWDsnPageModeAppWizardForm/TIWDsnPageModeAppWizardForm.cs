/*
 * Builds and runs a modal dialog that collects a project name, a location folder, a main form name
 * and an HTML version for a new page mode web application. The one-argument constructor creates
 * every control in code and wires the change and click handlers. editNameChange and
 * editLocationChange keep ProjectPath and the path label in step with the two edit boxes.
 * butnOKClick checks the inputs and, only when all checks pass, copies them into ProjectName,
 * MainFormName and IsMainForm32 and closes the dialog with mrOk. A nested factory lets the
 * framework create the form through its metaclass.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IWDsnPageModeAppWizardForm
{
	[Borland.Delphi.TUnitName("IWDsnPageModeAppWizardForm")]
	public partial class TIWDsnPageModeAppWizardForm : TForm
	{
		/// <summary>
		/// Chains to the CreateNew constructor, so no stored layout is loaded and every child
		/// control is created and placed here. Each control gets the form as owner, so it is freed
		/// with the form.
		/// </summary>
		public TIWDsnPageModeAppWizardForm(Component AOwner) : this(AOwner, 0, 0)
		{
			this.Width = 432;
			this.Height = 359;
			this.Position = TPosition.poScreenCenter;
			this.BorderStyle = TFormBorderStyle.bsDialog;
			this.Caption = "New Page Mode VCL for the Web Application";
			// All controls are created before any of them is configured, because later blocks
			// refer to each other, such as Label1.FocusControl pointing at editName.
			Panel1 = new TPanel(this);
			Panel2 = new TPanel(this);
			Panel3 = new TPanel(this);
			butnOK = new TButton(this);
			butnCancel = new TButton(this);
			Label1 = new TLabel(this);
			editName = new TEdit(this);
			editLocation = new TEdit(this);
			rgrpFormType = new TRadioGroup(this);
			groupProject = new TGroupBox(this);
			lablPathInfo = new TLabel(this);
			Label2 = new TLabel(this);
			editMainFormName = new TEdit(this);
			groupMainForm = new TGroupBox(this);
			Label3 = new TLabel(this);
			{ TPanel panel = Panel1;
				panel.Name = string.Intern( @"Panel1" ) ;
				panel.Parent = this;
				panel.Height = 41;
				// This strip is aligned to the bottom and holds the OK and Cancel buttons. Panel2
				// takes the top and Panel3 fills the space between them.
				panel.Align = TAlign.alBottom;
				panel.TabOrder = 0;
				panel.Caption = "";
			}
			{ TPanel panel = Panel2;
				panel.Name = string.Intern( @"Panel2" ) ;
				panel.Parent = this;
				panel.Left = 0;
				panel.Top = 0;
				panel.Height = 49;
				panel.Align = TAlign.alTop;
				panel.Alignment = TAlignment.taLeftJustify;
				panel.Caption = "Page Mode VCL for the Web Application";
				panel.Color = (TColor) 0xFFFFFF;
				panel.Font.Charset = TFontCharset.DEFAULT_CHARSET;
				panel.Font.Color = unchecked((TColor) (-16777208));
				panel.Font.Height = -13;
				panel.Font.Name = "MS Sans Serif";
				panel.Font.Style = (TFontStyles) (1 << (int) TFontStyle.fsBold);
				panel.ParentFont = false;
				panel.TabOrder = 1;
			}
			{ TPanel panel = Panel3;
				panel.Name = "Panel3";
				panel.Parent = this;
				panel.Left = 0;
				panel.Top = 49;
				panel.Width = 433;
				panel.Height = 121;
				panel.Align = TAlign.alClient;
				panel.TabOrder = 2;
				panel.Caption = "";
			}
			{ TGroupBox group = groupProject;
				group.Name = "groupProject";
				group.Parent = Panel3;
				group.Left = 16;
				group.Top = 16;
				group.Width = 393;
				group.Height = 105;
				group.Caption = " Project ";
				group.TabOrder = 0;
				{ TLabel label = Label1;
					label.Name = string.Intern( @"Label1" ) ;
					label.Parent = groupProject;
					label.Left = 16;
					label.Top = 20;
					label.Width = 31;
					label.Height = 13;
					// The ampersand makes N an accelerator key. With FocusControl set, Alt+N moves
					// the focus into editName.
					label.Caption = "&Name:";
					label.FocusControl = editName;
				}
				{ TEdit edit = editName;
					edit.Name = "editName";
					edit.Parent = groupProject;
					edit.Left = 88;
					edit.Top = 16;
					edit.Width = 289;
					edit.Height = 21;
					edit.TabOrder = 0;
					edit.Text = "";
					// Editing the name recomputes ProjectPath, which butnOKClick later checks for
					// an existing directory.
					edit.OnChange = editNameChange;
				}
				{ TEdit edit = editLocation;
					edit.Name = "editLocation";
					edit.Parent = groupProject;
					edit.Left = 88;
					edit.Top = 48;
					edit.Width = 289;
					edit.Height = 21;
					edit.TabOrder = 1;
					edit.OnChange = editLocationChange;
				}
				{ TLabel label = Label2;
					label.Name = "Label2";
					label.Parent = groupProject;
					label.Left = 16;
					label.Top = 52;
					label.Width = 44;
					label.Height = 13;
					label.Caption = "&Location:";
					label.FocusControl = editLocation;
				}
				{ TLabel label = lablPathInfo;
					label.Name = "lablPathInfo";
					label.Parent = groupProject;
					label.Left = 16;
					label.Top = 80;
					label.Width = 56;
					label.Height = 13;
					// This caption is a placeholder. The constructor's call to editNameChange
					// replaces it with the combined path before the dialog is shown.
					label.Caption = "lablPathInfo";
				}
			}
			{ TGroupBox group = groupMainForm;
				group.Name = "groupMainForm";
				group.Parent = Panel3;
				group.Left = 16;
				group.Top = 136;
				group.Width = 393;
				group.Height = 81;
				group.Caption = " Main Form ";
				group.TabOrder = 1;
				{ TRadioGroup radioGroup = rgrpFormType;
					radioGroup.Name = "rgrpFormType";
					radioGroup.Parent = groupMainForm;
					radioGroup.Left = 240;
					radioGroup.Top = 16;
					radioGroup.Width = 137;
					radioGroup.Height = 57;
					radioGroup.Caption = "&Type";
					// The order of the items matters. Index 0 is HTML 4 and index 1 is HTML 3.2,
					// and butnOKClick maps index 1 to IsMainForm32.
					radioGroup.Items.Add( "HTML &4" ) ;
					radioGroup.Items.Add( "HTML &3.2" ) ;
					radioGroup.TabOrder = 1;
				}
				{ TEdit edit = editMainFormName;
					edit.Name = "editMainFormName";
					edit.Parent = groupMainForm;
					edit.Left = 16;
					edit.Top = 40;
					edit.Width = 209;
					edit.Height = 21;
					edit.TabOrder = 0;
					// Because this field is prefilled, the main form name check passes unless the
					// user clears the field.
					edit.Text = "MainForm";
				}
				{ TLabel label = Label3;
					label.Name = "Label3";
					label.Parent = groupMainForm;
					label.Left = 16;
					label.Top = 24;
					label.Width = 31;
					label.Height = 13;
					label.Caption = "Na&me:";
					label.FocusControl = editMainFormName;
				}
			}
			{ TButton button = butnOK;
				button.Name = "butnOK";
				button.Parent = Panel1;
				button.Left = 250;
				button.Top = 8;
				button.Width = 75;
				button.Height = 25;
				button.Caption = "&OK";
				button.TabOrder = 0;
				button.OnClick = butnOKClick;
				// Default makes the Enter key press this button. butnOKClick sets ModalResult
				// itself, and only when the input is valid.
				button.Default = true;
			}
			{ TButton button = butnCancel;
				button.Name = string.Intern( @"butnCancel" ) ;
				button.Parent = Panel1;
				button.Left = 338;
				button.Top = 8;
				button.Width = 75;
				button.Height = 25;
				button.Caption = string.Intern( @"Cancel" ) ;
				// A modal result on the button closes the dialog without any handler. Cancel =
				// true binds the Esc key to this button.
				button.ModalResult = TModalResult.mrCancel;
				button.TabOrder = 1;
				button.Cancel = true;
			}
			// The location is set first because FindFreeProjectName takes it as input when it
			// picks the initial project name.
			editLocation.Text = @"c:\inetpub\wwwroot";
			editName.Text = IWDsnPageModeAppWizardForm.Units.IWDsnPageModeAppWizardForm.FindFreeProjectName( editLocation.Text );
			rgrpFormType.ItemIndex = 0;
			// This explicit call makes ProjectPath and lablPathInfo match the initial location and
			// name, whether or not the assignments above raised OnChange. Sender is not read, so
			// null is passed.
			editNameChange( null );
			this.ActiveControl = editName;
		}

		[Borland.Delphi.TIdentifier("CreateNew")]
		public TIWDsnPageModeAppWizardForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(CreateOptions))] CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}

		/// <summary>
		/// Forces the class constructor of the unit class that supplies FindFreeProjectName to run
		/// before this form type is used.
		/// </summary>
		static TIWDsnPageModeAppWizardForm() 
		{
			RuntimeHelpers.RunClassConstructor( (typeof(IWDsnPageModeAppWizardForm.Units.IWDsnPageModeAppWizardForm)).TypeHandle);
		}

		[ComVisible( false )]
		[CLSCompliant( false )]
		public partial class PageModeFormFactory : TForm.MetaTForm
		{
			public PageModeFormFactory() : base()
			{
				// Records the form type that this metaclass creates, and links it to TForm's
				// metaclass as its parent.
				this.FInstanceTypeHandle = (typeof(TIWDsnPageModeAppWizardForm)).TypeHandle;
				this.FClassParent = TForm.MetaTForm.Instance;
			}
		
			static PageModeFormFactory() 
			{
				// Creates the single factory instance before the form's class constructor is
				// forced to run.
				jg = new TIWDsnPageModeAppWizardForm.PageModeFormFactory();
				RuntimeHelpers.RunClassConstructor( (typeof(TIWDsnPageModeAppWizardForm)).TypeHandle);
			}

			public override object CreateInstance (Component AOwner)
			{
				// Goes through the one-argument constructor, so the form comes back with all its
				// controls built.
				object result = new TIWDsnPageModeAppWizardForm(AOwner);
				return result;
			}
			public override object CreateInstanceWithParams(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(CreateOptions))] CreateOptions Options)
			{
				// Goes through the CreateNew path, which creates no child controls. editName and
				// the other control fields stay null on a form made this way.
				object result = new TIWDsnPageModeAppWizardForm(AOwner, Dummy, Options);
				return result;
			}
		}
		

		public void butnOKClick(object Sender) 
		{
			string S = editLocation.Text;
			// A null Text counts as empty, the same as a zero-length string.
			if ( ( S != null ? S.Length : 0 ) == 0) 
			{
				Dialogs.MessageDlg( @"Location field can not be empty!" , TMsgDlgType.mtError, (TMsgDlgButtons) (1 << (int) TMsgDlgButton.mbOK) , -1);
			}
			else 
			{
				S = editName.Text;
				if ( ( S != null ? S.Length : 0 ) == 0) 
				{
					Dialogs.MessageDlg( @"Project Name field can not be empty!" , TMsgDlgType.mtError, (TMsgDlgButtons) (1 << (int) TMsgDlgButton.mbOK) , -1);
				}
				else 
				{
					S = editMainFormName.Text;
					if ( ( S != null ? S.Length : 0 ) == 0) 
					{
						Dialogs.MessageDlg( @"Main Form Name field can not be empty!" , TMsgDlgType.mtError, (TMsgDlgButtons) (1 << (int) TMsgDlgButton.mbOK) , -1);
					}
					else 
					{
						// ProjectPath is not recomputed here; it holds the value from the last
						// change event. For example, c:\inetpub\wwwroot with the name Project1
						// gives c:\inetpub\wwwroot\Project1. If that folder exists, an error is
						// shown and the dialog stays open.
						if ( System.IO.Directory.Exists( ProjectPath) ) 
						{
							Dialogs.MessageDlg( @"Project directory already exists!" , TMsgDlgType.mtError, (TMsgDlgButtons) (1 << (int) TMsgDlgButton.mbOK) , -1);
						}
						else 
						{
							ProjectName = editName.Text;
							MainFormName = editMainFormName.Text;
							// Index 1 is the HTML 3.2 item; index 0, HTML 4, gives false.
							IsMainForm32 = rgrpFormType.ItemIndex == 1;
							// Setting ModalResult to mrOk ends the modal loop. Each error branch
							// above leaves it unchanged, so the user can correct the input.
							ModalResult = TModalResult.mrOk;
						}
					}
				}
			}
		}
		public void editNameChange(object Sender) 
		{
			// If the name is empty, Path.Combine returns just the location. If the name is a
			// rooted path, it returns the name alone and ignores the location.
			ProjectPath = System.IO.Path.Combine(editLocation.Text, editName.Text);
			lablPathInfo.Caption = ProjectPath;
		}
		public void editLocationChange(object Sender) 
		{
			// Does the same work as editNameChange, so a change to either edit box updates the
			// same path.
			ProjectPath = System.IO.Path.Combine(editLocation.Text, editName.Text);
			lablPathInfo.Caption = ProjectPath;
		}
	}
}
