  /*
   * A modal dialog that builds all of its controls in code, collects the options for a new web
   * application project, and copies them into the form's F-prefixed fields when OK is pressed. The
   * caller sets FProjectDir and FProjectName, then calls Init so that the name and directory edits
   * show them. While the user types a project name, OnProjectNameChanged keeps the directory edit
   * in step through UpdateProjectDirectory, as long as the directory still equals the path built
   * from those two fields. It also shows a warning and turns the OK button off or on.
   * actnOkExecute reads every option control once, when the user confirms.
   */
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.IO;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Design.DesignEditors;
  using SWSystem;
  using Borland.Studio.ToolsAPI;
  using Borland.Studio.ToolsAPI.ProjectBuilder;
  using Borland.Studio.Intf;
  using IWOctaneDSNWizard;
  namespace IWDsnAppWizForm
  {
    [TUnitNameAttribute("IWDsnAppWizForm")]
    public partial class TformAppWizard : TForm
    {
        /// <summary>
        /// This is the OK button's click handler. The button's mrOk ModalResult then closes the
        /// modal form, so the fields set here are what the caller reads afterwards. FProjectName is
        /// taken from the edit itself, so it holds the final name even when the directory was typed
        /// by hand.
        /// </summary>
        public void actnOkExecute(Object Sender)
        {
          FCreateSession = chkbSession.Checked;
          FCreateServerManager = chkbServerManager.Checked;
          FMainFormType = cboxFormType.ItemIndex;
          FUseIsapiThreadPool = chkbISAPIThreadPool.Checked;
          FProjectDir = editDir.Text;
          FProjectName = editProject.Text;
          FPoolDataModule = false;
          // Only indexes 0 and 1 are mapped. Any other index, such as -1 when nothing is selected,
          // leaves FAppType at its earlier value. The IntPtr objects stored with the radio items
          // are not read here.
          switch (rgrpProject.ItemIndex)
          {
            case 0:
              FAppType = TIWAppType.atStandAlone;
              break;
            case 1:
              FAppType = TIWAppType.atISAPI;
              break;
          }
        }
        /// <summary>
        /// Closing a modal form ends its modal loop without calling actnOkExecute, so none of the
        /// option fields are updated.
        /// </summary>
        public void butnCancelClick(Object Sender)
        {
          this.Close();
        }
        public void rgrpProjectOnClick(Object Sender)
        {
        }
        /// <summary>
        /// FIsBCB must be stored before the controls are built, because the ServerManager check
        /// box's visibility is taken from it further down. Every control is owned by the form and
        /// is therefore freed with it.
        /// </summary>
        public TformAppWizard(System.ComponentModel.Component AOWner, bool AIsBCB)
                : this(AOWner, 0)
        {
          FIsBCB = AIsBCB;
          {
            Width = 410;
            Height = 410;
            Position = TPosition.poScreenCenter;
            BorderStyle = TFormBorderStyle.bsDialog;
            // Panel1 is aligned to the bottom, is 40 pixels high and holds OK and Cancel. Panel2,
            // created later and aligned to the client area, fills the space that remains above it.
            Panel1 = new TPanel((System.ComponentModel.Component)(this));
            butnOk = new TButton((System.ComponentModel.Component)(this));
            butnCancel = new TButton((System.ComponentModel.Component)(this));
            Caption = "VCL for the Web Application Wizard";
          }

          {
            TPanel with1 = Panel1;

            with1.Name = "Panel1";
            with1.Parent = this;
            with1.Height = 40;
            with1.Align = TAlign.alBottom;
            with1.TabOrder = 0;
            with1.Caption = "";
          }
          {
            TButton with2 = butnOk;

            with2.Name = "butnOk";
            with2.Parent = Panel1;
            with2.Left = 237;
            with2.Top = 8;
            with2.Width = 75;
            with2.Height = 25;
            with2.Default = true;
            with2.Caption = "&OK";
            with2.ModalResult = TModalResult.mrOk;
            with2.TabOrder = 9;
            // The OK button is both the Default button, so Enter triggers it, and the only control
            // whose click runs actnOkExecute.
            with2.OnClick = actnOkExecute;
          }

          {
            TButton with3 = butnCancel;

            with3.Name = "butnCancel";
            with3.Parent = Panel1;
            with3.Left = 321;
            with3.Top = 8;
            with3.Width = 75;
            with3.Height = 25;
            with3.Caption = "&Cancel";
            with3.ModalResult = TModalResult.mrCancel;
            with3.TabOrder = 10;
            with3.Cancel = true;
          }

          Panel2 = new TPanel((System.ComponentModel.Component)(this));
          Label1 = new TLabel((System.ComponentModel.Component)(this));
          Label4 = new TLabel((System.ComponentModel.Component)(this));
          LabelVersion = new TLabel((System.ComponentModel.Component)(this));
          LabelWarning = new TLabel((System.ComponentModel.Component)(this));
          GroupBox2 = new TGroupBox((System.ComponentModel.Component)(this));
          chkbSession = new TCheckBox((System.ComponentModel.Component)(this));
          cboxFormType = new TComboBox((System.ComponentModel.Component)(this));
          chkbISAPIThreadPool = new TCheckBox((System.ComponentModel.Component)(this));
          chkbPool = new TCheckBox((System.ComponentModel.Component)(this));
          rgrpProject = new TRadioGroup((System.ComponentModel.Component)(this));
          chkbServerManager = new TCheckBox((System.ComponentModel.Component)(this));
          {
            TPanel with4 = Panel2;

            with4.Name = "Panel2";
            with4.Parent = this;
            with4.Align = TAlign.alClient;
            with4.TabOrder = 3;
            with4.Caption = "";
          }
          Panel1.Caption = "";

          // PanelDir is bottom-aligned inside Panel2 and 80 pixels high. It holds the name edit,
          // the directory edit, their labels and the warning label, below the radio group and the
          // options box.
          PanelDir = new TPanel((System.ComponentModel.Component)(this));
          {
            TPanel with5 = PanelDir;

            with5.Name = "PanelDir";
            with5.Parent = Panel2;
            with5.Align = TAlign.alBottom;
            with5.BevelInner = TBevelCut.bvNone;
            with5.BevelOuter = TBevelCut.bvNone;
            with5.Height = 80;
            with5.TabOrder = 100;
            with5.Caption = "";
          }

          editProject = new TEdit((System.ComponentModel.Component)(this));
          {
            TEdit with6 = editProject;

            with6.Text = "";
            with6.Left = 100;
            with6.Top = 5;
            with6.Parent = PanelDir;
            with6.Width = 100;
            // Each change to the name runs OnProjectNameChanged. The directory edit has no such
            // handler, so hand edits there never trigger a warning check on their own.
            with6.OnChange = OnProjectNameChanged;
          }
          editDir = new TEdit((System.ComponentModel.Component)(this));
          {
            TEdit with7 = editDir;

            with7.Text = "";
            with7.Left = 100;
            with7.Top = 35;
            with7.Parent = PanelDir;
            with7.Width = 280;
          }

          TLabel Label2 = new TLabel((System.ComponentModel.Component)(this));
          // The & in the caption makes Alt+N move focus to FocusControl, the project name edit.
          // Label3 does the same for the directory edit with Alt+D.
          Label2.Caption = ("Project &Name");
          Label2.Parent = PanelDir;
          Label2.Left = 10;
          Label2.Top = 10;
          Label2.FocusControl = editProject;


          TLabel Label3 = new TLabel((System.ComponentModel.Component)(this));
          Label3.Caption = ("Project &Directory");
          Label3.Parent = PanelDir;
          Label3.Left = 10;
          Label3.Top = 40;
          Label3.FocusControl = editDir;

          {
            TLabel with8 = Label1;

            with8.Name = "Label1";
            with8.Parent = Panel2;
            with8.AutoSize = false;
            with8.Left = 8;
            with8.Top = 0;
            with8.Height = 37;
            with8.Align = TAlign.alNone;
            with8.Alignment = TAlignment.taLeftJustify;
            with8.Caption = "VCL for the Web Application Wizard";
            with8.Font.Charset = TFontCharset.ANSI_CHARSET;
            with8.Font.Color = TColor.clWindowText;
            // A negative Font.Height sets the character height in pixels, leaving out internal
            // leading, here 24 pixels.
            with8.Font.Height = -24;
            with8.Font.Name = "Times New Roman";
            with8.Font.Style = TFontStyles.Included(TFontStyle.fsBold, TFontStyle.fsItalic);
            with8.ParentFont = false;
            with8.AutoSize = true;
          }

          {
            TLabel with9 = Label4;

            with9.Name = "Label4";
            with9.Parent = Panel2;
            with9.Left = 8;
            with9.Top = 44;
            with9.Width = 330;
            with9.Height = 37;
            with9.Caption = "Welcome to the VCL for the Web Application Wizard. Select the type of \r\napplication you want to create and any additional options";
          }

          {
            TGroupBox with10 = GroupBox2;

            with10.Name = "GroupBox2";
            with10.Parent = Panel2;
            with10.Left = 212;
            with10.Top = 80;
            with10.Width = 181;
            with10.Height = 175;
            with10.Caption = ("Options");
            with10.TabOrder = 1;
          }

          {
            TCheckBox with11 = chkbPool;

            with11.Name = "chkbPool";
            with11.Parent = GroupBox2;
            with11.Left = 8;
            with11.Top = 17;
            with11.Width = 157;
            with11.Height = 17;
            with11.Caption = ("&Pool Data Connections ");
            with11.TabOrder = 1;
            // This check box is hidden, and actnOkExecute sets FPoolDataModule to false without
            // reading it.
            with11.Visible = false;
          }

          {
            TCheckBox with12 = chkbSession;

            with12.Name = "chkbSession";
            with12.Parent = GroupBox2;
            with12.Left = 8;
            with12.Top = 42;
            with12.Width = 157;
            with12.Height = 17;
            with12.Caption = ("Create &User Session");
            with12.Checked = true;
            with12.State = TCheckBoxState.cbChecked;
            with12.TabOrder = 0;
          }

          TLabel Label5 = new TLabel((System.ComponentModel.Component)(this));
          Label5.Name = "Label5";
          Label5.Parent = GroupBox2;
          Label5.Left = 27;
          Label5.Top = 64;
          Label5.Caption = ("a Public, non Web aware component field");

          {
            TCheckBox with13 = chkbISAPIThreadPool;

            with13.Name = "chkbISAPIThreadPool";
            with13.Parent = GroupBox2;
            with13.Left = 8;
            with13.Top = 118;
            with13.Width = 157;
            with13.Height = 17;
            with13.Caption = ("Use ISAPI&ThreadPool");
            with13.Checked = true;
            with13.State = TCheckBoxState.cbUnchecked;
            with13.TabOrder = 3;
            with13.Enabled = false;
            with13.Visible = false;
          }

          {
            TCheckBox with14 = chkbServerManager;

            with14.Name = "chkbServerManager";
            with14.Parent = GroupBox2;
            with14.Left = 8;
            with14.Top = 92;
            with14.Width = 157;
            with14.Height = 17;
            with14.Caption = ("Use ServerManager Lite");
            with14.Checked = false;
            with14.State = TCheckBoxState.cbUnchecked;
            with14.TabOrder = 4;
            with14.Enabled = true;
            with14.Visible = false;
            with14.Visible = false;
            // The check box is visible only when FIsBCB is false, so its Checked value reaches
            // FCreateServerManager whether it is shown or not.
            with14.Visible = !FIsBCB;
          }

          TLabel Label11 = new TLabel((System.ComponentModel.Component)(this));
          Label11.Name = "Label11";
          Label11.Parent = GroupBox2;
          Label11.Left = 8;
          Label11.Top = 145;
          Label11.Caption = ("&Main Form");
          Label11.FocusControl = cboxFormType;
          {
            TComboBox with15 = cboxFormType;

            with15.Name = "cboxFormType";
            with15.Parent = GroupBox2;
            with15.Left = 70;
            with15.Top = 142;
            with15.Width = 94;
            with15.Height = 17;
            with15.TabOrder = 2;
            with15.Items.Add(("No session"));
            with15.Items.Add(("Single session"));
            with15.Items.Add(("Multiple sessions"));
            // Because the style is a drop-down list, typing free text is not possible. ItemIndex
            // therefore stays 0, 1 or 2, which becomes FMainFormType, mapping 0 to No session, 1
            // to Single session and 2 to Multiple sessions.
            with15.Style = TComboBoxStyle.csDropDownList;
            with15.ItemIndex = 0;
          }

          {
            TRadioGroup with16 = rgrpProject;

            with16.Name = "rgrpProject";
            with16.Parent = Panel2;
            with16.Left = 8;
            with16.Top = 80;
            with16.Width = 197;
            with16.Height = 175;
            with16.Caption = " &Application Type ";
            with16.TabOrder = 2;
            with16.OnClick = rgrpProjectOnClick;
          }

          rgrpProject.Items.AddObject(("&StandAlone Application"), (System.Object)(new IntPtr(0)));
          rgrpProject.Items.AddObject(("&ASP.NET Assembly"), (System.Object)(new IntPtr(2)));
          // ItemIndex can only select an item that already exists, so it is set after both items
          // are added. This makes StandAlone the default, which maps to atStandAlone.
          rgrpProject.ItemIndex = 0;

          {
            TLabel with17 = LabelVersion;

            with17.Parent = Panel2;
            with17.Caption = (Borland.Vcl.Units.SysUtils.Format("Version %s", new Object[] { "9.0.42" }));
            with17.AutoSize = true;
            with17.Alignment = TAlignment.taRightJustify;
            // AutoSize, set above, makes Width match the caption before this line reads it, so the
            // label's right edge sits 16 pixels short of the form width. For example, a 60-pixel
            // label on the 410-pixel form gets Left 334.
            with17.Left = Width - with17.Width - 16;
            with17.Top = 8;
          }

          {
            TLabel with18 = LabelWarning;

            with18.Parent = PanelDir;
            with18.AutoSize = true;
            with18.Alignment = TAlignment.taLeftJustify;
            with18.Left = editDir.Left;
            // The warning sits 4 pixels below the directory edit. For example, with an edit 21
            // pixels high, Top is 35 + 21 + 4 = 60.
            with18.Top = editDir.Top + editDir.Height + 4;
            with18.Font.Color = TColor.clRed;
            with18.Visible = false;
          }
        }

        /// <summary>
        /// This passes straight to the base constructor. The other constructor chains here and then
        /// creates every control itself.
        /// </summary>
        [TIdentifierAttribute("CreateNew")]
        public TformAppWizard(System.ComponentModel.Component AOwner, int Dummy = 0, CreateOptions options = default(CreateOptions))
                : base(AOwner, Dummy, options)
        {
        }

        /// <summary>
        /// The directory is rebuilt only if it still equals the path derived from the old
        /// FProjectName, meaning the user has not typed a directory of their own. For example, with
        /// FProjectDir C:\Projects and FProjectName App1, the directory C:\Projects\App1\ matches,
        /// so typing App12 changes it to C:\Projects\App12\. Once the directory is changed to
        /// D:\Work\, it no longer matches, so neither it nor FProjectName is touched again.
        /// </summary>
        internal void OnProjectNameChanged(Object sender)
        {
          if (string.CompareOrdinal(editDir.Text, SWSystem.Units.SWSystem.IncludeTrailingPathDelim((SWSystem.Units.SWSystem.IncludeTrailingPathDelim(FProjectDir) + FProjectName))) == 0)
          {
            FProjectName = editProject.Text;
            UpdateProjectDirectory();
          }

          // OK is enabled again first, so a valid name after an empty one restores it. Only the
          // empty-name case turns it off.
          butnOk.Enabled = true;
          // A name made only of spaces counts as empty after trimming. An existing directory only
          // warns and leaves OK enabled. The directory check runs on the edit's text as it stands
          // after any rebuild above.
          if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(editProject.Text)))
          {
            LabelWarning.Visible = true;
            LabelWarning.Caption = "Error: Project name required!";
            butnOk.Enabled = false;
          }
          else if (SWSystem.Units.SWSystem.DirectoryExists(editDir.Text))
          {
            LabelWarning.Visible = true;
            LabelWarning.Caption = "Warning: Directory already exists!";
          }
          else
          {
            LabelWarning.Visible = false;
          }
        }

        internal void UpdateProjectDirectory()
        {
          // The first IncludeTrailingPathDelim joins the directory and the name with exactly one
          // delimiter. The second makes the path end with one. For example, C:\Projects and App1
          // give C:\Projects\App1\.
          editDir.Text = SWSystem.Units.SWSystem.IncludeTrailingPathDelim((SWSystem.Units.SWSystem.IncludeTrailingPathDelim(FProjectDir) + FProjectName));
          editDir.SelLength = 0;
          // This puts the caret at the end of the path with nothing selected. The null check gives
          // 0 when Text is null.
          editDir.SelStart = editDir.Text?.Length ?? 0;
        }

        /// <summary>
        /// This must run after FProjectDir and FProjectName are set. It copies them into the edits
        /// and does not change the fields.
        /// </summary>
        public void Init()
        {
          editProject.Text = FProjectName;
          UpdateProjectDirectory();
        }
    }
  }
