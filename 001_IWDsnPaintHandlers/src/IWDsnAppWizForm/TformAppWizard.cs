/*
 * Builds the application wizard dialog in code and copies the user's choices into the F-prefixed
 * fields when Ok is pressed. The constructor lays out three areas: a bottom panel with Ok and
 * Cancel, a client panel with the application-type radio group and an Options group box, and a
 * directory panel with the name and directory edits and a warning label. Init reads FProjectName
 * and FProjectDir, puts the name into the edit and then derives the default directory. From then
 * on, typing a name moves the directory along with it only while the directory still equals that
 * derived default.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using IWOctaneDSNWizard;

namespace IWDsnAppWizForm
{
    public partial class TformAppWizard : TForm
    {
        /// <summary>
        /// Runs as butnOk's OnClick, before the button's mrOk modal result closes the dialog, so
        /// the fields hold the final control state when the modal call returns.
        /// </summary>
        public void actnOkExecute(object Sender)
        {
            FCreateSession = chkbSession.Checked;
            FCreateServerManager = chkbServerManager.Checked;
            FMainFormType = cboxFormType.ItemIndex;
            // This box is hidden and disabled, and the constructor leaves it unchecked, so this
            // stays false unless something else changes the box.
            FUseIsapiThreadPool = chkbISAPIThreadPool.Checked;
            FProjectDir = editDir.Text;
            FProjectName = editProject.Text;
            // Forced to false whatever chkbPool says; that checkbox is hidden.
            FPoolDataModule = false;
            // Index 0 gives stand-alone and 1 gives ISAPI, so the item captioned as an ASP.NET
            // assembly produces atISAPI; any other index, such as -1, leaves FAppType unchanged.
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

        public void butnCancelClick(object Sender)
        {
            Close();
        }

        public void rgrpProjectOnClick(object Sender)
        {
        }

        /// <summary>
        /// AIsBCB decides whether the ServerManager option is shown. Every control is created with
        /// the form as owner, so the form frees them.
        /// </summary>
        public TformAppWizard(Component AOWner, bool AIsBCB) : base(AOWner, 0)
        {
            // Must be set before chkbServerManager's visibility is computed further down.
            FIsBCB = AIsBCB;
            Width = 410;
            Height = 410;
            Position = TPosition.poScreenCenter;
            BorderStyle = TFormBorderStyle.bsDialog;
            Panel1 = new TPanel(this);
            butnOk = new TButton(this);
            butnCancel = new TButton(this);
            Caption = "VCL for the Web Application Wizard";

            Panel1.Name = "Panel1";
            Panel1.Parent = this;
            Panel1.Height = 40;
            // Docked to the bottom so the client-aligned Panel2 takes the remaining height.
            Panel1.Align = TAlign.alBottom;
            Panel1.TabOrder = 0;
            Panel1.Caption = "";

            butnOk.Name = "butnOk";
            butnOk.Parent = Panel1;
            butnOk.Left = 237;
            butnOk.Top = 8;
            butnOk.Width = 75;
            butnOk.Height = 25;
            // Default lets Enter press Ok; ModalResult then closes the modal dialog after OnClick
            // has run.
            butnOk.Default = true;
            butnOk.Caption = "&Ok";
            butnOk.ModalResult = TModalResult.mrOk;
            butnOk.TabOrder = 9;
            butnOk.OnClick = new TNotifyEvent(actnOkExecute);

            butnCancel.Name = "butnCancel";
            butnCancel.Parent = Panel1;
            butnCancel.Left = 321;
            butnCancel.Top = 8;
            butnCancel.Width = 75;
            butnCancel.Height = 25;
            butnCancel.Caption = "&Cancel";
            butnCancel.ModalResult = TModalResult.mrCancel;
            butnCancel.TabOrder = 10;
            // Cancel lets Esc press this button. mrCancel closes without calling actnOkExecute, so
            // the fields keep their earlier values.
            butnCancel.Cancel = true;

            Panel2 = new TPanel(this);
            Label1 = new TLabel(this);
            Label4 = new TLabel(this);
            LabelVersion = new TLabel(this);
            LabelWarning = new TLabel(this);
            GroupBox2 = new TGroupBox(this);
            chkbSession = new TCheckBox(this);
            cboxFormType = new TComboBox(this);
            chkbISAPIThreadPool = new TCheckBox(this);
            chkbPool = new TCheckBox(this);
            rgrpProject = new TRadioGroup(this);
            chkbServerManager = new TCheckBox(this);

            Panel2.Name = "Panel2";
            Panel2.Parent = this;
            Panel2.Align = TAlign.alClient;
            Panel2.TabOrder = 3;
            Panel2.Caption = "";
            Panel1.Caption = "";

            // Docked to the bottom of Panel2, 80 pixels high. It holds the name and directory
            // edits and the warning label.
            PanelDir = new TPanel(this);
            PanelDir.Name = "PanelDir";
            PanelDir.Parent = Panel2;
            PanelDir.Align = TAlign.alBottom;
            PanelDir.BevelInner = TBevelCut.bvNone;
            PanelDir.BevelOuter = TBevelCut.bvNone;
            PanelDir.Height = 80;
            PanelDir.TabOrder = 100;
            PanelDir.Caption = "";

            editProject = new TEdit(this);
            editProject.Text = "";
            editProject.Left = 100;
            editProject.Top = 5;
            editProject.Parent = PanelDir;
            editProject.Width = 100;
            // Only the name edit has a change handler, so the directory warning is recomputed only
            // when the name changes.
            editProject.OnChange = new TNotifyEvent(EditProjectChange);

            editDir = new TEdit(this);
            editDir.Text = "";
            editDir.Left = 100;
            editDir.Top = 35;
            editDir.Parent = PanelDir;
            editDir.Width = 280;

            TLabel labelProjectName = new TLabel(this);
            labelProjectName.Caption = "Project &Name";
            labelProjectName.Parent = PanelDir;
            labelProjectName.Left = 10;
            labelProjectName.Top = 10;
            // The & in the caption makes Alt+N move focus to editProject; the directory label does
            // the same for editDir with Alt+D.
            labelProjectName.FocusControl = editProject;

            TLabel labelProjectDir = new TLabel(this);
            labelProjectDir.Caption = "Project &Directory";
            labelProjectDir.Parent = PanelDir;
            labelProjectDir.Left = 10;
            labelProjectDir.Top = 40;
            labelProjectDir.FocusControl = editDir;

            Label1.Name = "Label1";
            Label1.Parent = Panel2;
            // AutoSize is switched off while the position and font are set and switched back on at
            // the end, so the label fits the 24-pixel bold italic title.
            Label1.AutoSize = false;
            Label1.Left = 8;
            Label1.Top = 0;
            Label1.Height = 37;
            Label1.Align = TAlign.alNone;
            Label1.Alignment = TAlignment.taLeftJustify;
            Label1.Caption = "VCL for the Web Application Wizard";
            Label1.Font.Charset = 0;
            Label1.Font.Color = TColor.clWindowText;
            // A negative height sets the character height in pixels, without internal leading.
            Label1.Font.Height = -24;
            Label1.Font.Name = "Times New Roman";
            Label1.Font.Style = TFontStyles.fsBold | TFontStyles.fsItalic;
            Label1.ParentFont = false;
            Label1.AutoSize = true;

            Label4.Name = "Label4";
            Label4.Parent = Panel2;
            Label4.Left = 8;
            Label4.Top = 44;
            Label4.Width = 330;
            Label4.Height = 37;
            Label4.Caption = "Welcome to the VCL for the Web Application Wizard. Select the type of \r\napplication you want to create and any additional options";

            GroupBox2.Name = "GroupBox2";
            GroupBox2.Parent = Panel2;
            GroupBox2.Left = 212;
            GroupBox2.Top = 80;
            GroupBox2.Width = 181;
            GroupBox2.Height = 175;
            GroupBox2.Caption = " Options ";
            GroupBox2.TabOrder = 1;

            chkbPool.Name = "chkbPool";
            chkbPool.Parent = GroupBox2;
            chkbPool.Left = 8;
            chkbPool.Top = 17;
            chkbPool.Width = 157;
            chkbPool.Height = 17;
            chkbPool.Caption = "&Pool Data Connections ";
            chkbPool.TabOrder = 1;
            // Hidden, and actnOkExecute ignores it.
            chkbPool.Visible = false;

            chkbSession.Name = "chkbSession";
            chkbSession.Parent = GroupBox2;
            chkbSession.Left = 8;
            chkbSession.Top = 42;
            chkbSession.Width = 157;
            chkbSession.Height = 17;
            chkbSession.Caption = "Create &User Session";
            chkbSession.Checked = true;
            // State and Checked agree here, so the session box starts checked.
            chkbSession.State = TCheckBoxState.cbChecked;
            chkbSession.TabOrder = 0;

            TLabel lablDM = new TLabel(this);
            lablDM.Name = "lablDM";
            lablDM.Parent = GroupBox2;
            lablDM.Left = 27;
            lablDM.Top = 64;
            lablDM.Caption = "(Includes DataModule)";

            chkbISAPIThreadPool.Name = "chkbISAPIThreadPool";
            chkbISAPIThreadPool.Parent = GroupBox2;
            chkbISAPIThreadPool.Left = 8;
            chkbISAPIThreadPool.Top = 118;
            chkbISAPIThreadPool.Width = 157;
            chkbISAPIThreadPool.Height = 17;
            chkbISAPIThreadPool.Caption = "Use ISAPI&ThreadPool";
            chkbISAPIThreadPool.Checked = true;
            // State is assigned after Checked, so the box ends up unchecked.
            chkbISAPIThreadPool.State = TCheckBoxState.cbUnchecked;
            chkbISAPIThreadPool.TabOrder = 3;
            chkbISAPIThreadPool.Enabled = false;
            chkbISAPIThreadPool.Visible = false;

            chkbServerManager.Name = "chkbServerManager";
            chkbServerManager.Parent = GroupBox2;
            chkbServerManager.Left = 8;
            chkbServerManager.Top = 92;
            chkbServerManager.Width = 157;
            chkbServerManager.Height = 17;
            chkbServerManager.Caption = "Use ServerManager Lite";
            chkbServerManager.Checked = false;
            chkbServerManager.State = TCheckBoxState.cbUnchecked;
            chkbServerManager.TabOrder = 4;
            chkbServerManager.Enabled = true;
            chkbServerManager.Visible = false;
            // Overrides the line above: the option shows only when the dialog was not opened for
            // BCB.
            chkbServerManager.Visible = !FIsBCB;

            TLabel labelFormType = new TLabel(this);
            labelFormType.Name = "LabelFormType";
            labelFormType.Parent = GroupBox2;
            labelFormType.Left = 8;
            labelFormType.Top = 145;
            labelFormType.Caption = "&Main Form";
            labelFormType.FocusControl = cboxFormType;

            cboxFormType.Name = "cboxFormType";
            cboxFormType.Parent = GroupBox2;
            cboxFormType.Left = 70;
            cboxFormType.Top = 142;
            cboxFormType.Width = 94;
            cboxFormType.Height = 17;
            cboxFormType.TabOrder = 2;
            cboxFormType.Items.Add("Standard 4.0");
            cboxFormType.Items.Add("PDA 3.2");
            cboxFormType.Items.Add("WAP");
            // A drop-down list allows only the three added items. With index 0, FMainFormType
            // defaults to 0.
            cboxFormType.Style = TComboBoxStyle.csDropDownList;
            cboxFormType.ItemIndex = 0;

            rgrpProject.Name = "rgrpProject";
            rgrpProject.Parent = Panel2;
            rgrpProject.Left = 8;
            rgrpProject.Top = 80;
            rgrpProject.Width = 197;
            rgrpProject.Height = 175;
            rgrpProject.Caption = " &Application Type ";
            rgrpProject.TabOrder = 2;
            rgrpProject.OnClick = new TNotifyEvent(rgrpProjectOnClick);
            // The IntPtr objects attached to the items are not read by actnOkExecute, which maps
            // by ItemIndex only.
            rgrpProject.Items.AddObject("&StandAlone Application", new IntPtr(0));
            rgrpProject.Items.AddObject("&ASP.NET Assembly", new IntPtr(2));
            rgrpProject.ItemIndex = 0;

            LabelVersion.Parent = Panel2;
            LabelVersion.Caption = SysUtils.Format("Version %s", new object[] { "9.0.42" });
            LabelVersion.AutoSize = true;
            LabelVersion.Alignment = TAlignment.taRightJustify;
            // Right-aligns the label 16 pixels inside the 410-pixel form. A label 60 pixels wide
            // gets Left = 410 - 60 - 16 = 334.
            LabelVersion.Left = Width - LabelVersion.Width - 16;
            LabelVersion.Top = 8;

            LabelWarning.Parent = PanelDir;
            LabelWarning.AutoSize = true;
            LabelWarning.Alignment = TAlignment.taLeftJustify;
            LabelWarning.Left = editDir.Left;
            // Placed 4 pixels below the directory edit.
            LabelWarning.Top = editDir.Top + editDir.Height + 4;
            LabelWarning.Font.Color = TColor.clRed;
            // Stays hidden until EditProjectChange has a warning or error to show.
            LabelWarning.Visible = false;
        }

        internal void EditProjectChange(object Sender)
        {
            // Compares the current directory with the default built from the previous name. Only a
            // match updates FProjectName and rebuilds the directory, so a directory edited by hand
            // is kept. Example: with FProjectDir C:\Projects and FProjectName App, the default is
            // C:\Projects\App\; changing the name to App2 gives C:\Projects\App2\.
            if (editDir.Text == SWSystem.Units.SWSystem.IncludeTrailingPathDelim(string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(FProjectDir), FProjectName)))
            {
                FProjectName = editProject.Text;
                SetDefaultEditDir();
            }
            // Re-enabled first so that only the empty-name branch can leave Ok disabled.
            butnOk.Enabled = true;
            // Trim makes a name of only spaces count as empty; that is an error and blocks Ok.
            if (SysUtils.Trim(editProject.Text) == "")
            {
                LabelWarning.Visible = true;
                LabelWarning.Caption = "Error: Project name required!";
                butnOk.Enabled = false;
            }
            else if (SWSystem.Units.SWSystem.DirectoryExists(editDir.Text))
            {
                // An existing directory is only a warning, and Ok stays enabled.
                LabelWarning.Visible = true;
                LabelWarning.Caption = "Warning: Directory already exists!";
            }
            else
            {
                LabelWarning.Visible = false;
            }
        }

        /// <summary>
        /// Makes sure the path has exactly one separator after FProjectDir and one at the end, then
        /// puts the caret after the last character with nothing selected.
        /// </summary>
        internal void SetDefaultEditDir()
        {
            editDir.Text = SWSystem.Units.SWSystem.IncludeTrailingPathDelim(string.Concat(SWSystem.Units.SWSystem.IncludeTrailingPathDelim(FProjectDir), FProjectName));
            editDir.SelLength = 0;
            string dirText = editDir.Text;
            // Guards against a null Text so the caret falls back to 0.
            editDir.SelStart = dirText == null ? 0 : dirText.Length;
        }

        /// <summary>
        /// The name is set first, which can trigger EditProjectChange, and the default directory is
        /// written after it, so the directory always ends up at the derived default.
        /// </summary>
        public void Init()
        {
            editProject.Text = FProjectName;
            SetDefaultEditDir();
        }
    }
}
