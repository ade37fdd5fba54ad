/*
 * Builds and runs the main window of a stand-alone web application server. InitializeForm creates
 * the image lists, actions, menus and every control in code, wires their events, then reads
 * settings from an .iwb file next to the executable. Those settings go into the
 * TIWStandAloneServer held in FServer and into the global HTTP server's speed limit. Action
 * handlers flip server flags, and ActionListUpdate mirrors those flags back into checked states,
 * while server callbacks feed the log memo, the session counter and the sent-bytes label. An
 * optional tray icon routes mouse messages through MessageHook, and Notification writes the
 * settings back when the global HTTP server is removed.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using IWStandAloneServer;

namespace IWMain {

    [TUnitName("IWMain")]
    public partial class TFormIWMain : TForm {
        /// <summary>
        /// Callback message id stored in FIconData.uCallbackMessage; MessageHook recognises tray
        /// events by comparing incoming messages against this same value, so the two must stay
        /// equal.
        /// </summary>
        const int WM_TRAYICON = 0x0401;
        /// <summary>
        /// Mouse message codes that arrive in LParam of a tray callback; MessageHook reacts only to
        /// these two and ignores other mouse events.
        /// </summary>
        const int WM_LBUTTONDBLCLK = 0x0203;
        const int WM_RBUTTONDOWN = 0x0204;
        /// <summary>
        /// Key value used as the execute action's shortcut; scCtrl is ORed with an uppercase letter
        /// to build the Ctrl shortcuts of the browser actions in CreateActions.
        /// </summary>
        const int VK_F9 = 0x78;
        const int scCtrl = 0x4000;

        /// <summary>
        /// Runs once from the public constructor. The image lists must exist before CreateActions
        /// and CreateMenus, because those assign ilstLarge and ilstSmall to the action list and
        /// main menu. The actions must exist before toolbar buttons and menu items bind to them.
        /// Settings are loaded only after every control exists, because that step sets combo
        /// indexes and calls the change handlers that read them.
        /// </summary>
        internal void InitializeForm() {
            CreateImageLists(this);
            CreateActions(this);
            CreateMenus(this);
            BorderIcons = TBorderIcons.biMinimize | TBorderIcons.biSystemMenu;
            // Tray record: its size comes from marshalling the struct, the owner window is the
            // application window, and the callback message ties tray clicks to MessageHook.
            // CreateTrayIcon and FreeTrayIcon both pass this same record, so Wnd and uID must not
            // change between the two calls.
            FIconData.cbSize = (uint)Marshal.SizeOf(typeof(_NOTIFYICONDATA));
            FIconData.Wnd = Borland.Vcl.Units.Forms.Application.Handle;
            FIconData.uID = 100;
            FIconData.uFlags = 7;
            FIconData.uCallbackMessage = WM_TRAYICON;
            FIconData.hIcon = Borland.Vcl.Units.Forms.Application.Icon.Handle;
            FIconData.szTip = Borland.Vcl.Units.Forms.Application.Title;
            // Every application minimize goes through Application_Minimize, which hides the
            // windows when the tray option is checked.
            Borland.Vcl.Units.Forms.Application.OnMinimize = new TNotifyEvent(Application_Minimize);
            // All controls are constructed with the form as owner before any is configured, so the
            // later blocks can use siblings such as tabsServer and tabsLog as parents.
            tbarMain = (new TToolBar(this));
            tbtnExecute = (new TToolButton(this));
            tbtnCopyLink = (new TToolButton(this));
            tbtnResetSessions = (new TToolButton(this));
            tbtnSeparator1 = (new TToolButton(this));
            tbtnDebug = (new TToolButton(this));
            tbtnUseSSL = (new TToolButton(this));
            tbtnSeparator2 = (new TToolButton(this));
            tbtnAbout = (new TToolButton(this));
            cboxSimulator = (new TComboBox(this));
            cboxSpeed = (new TComboBox(this));
            editParams = (new TEdit(this));
            imgDevice = (new TImage(this));
            imgSpeed = (new TImage(this));
            lablData = (new TLabel(this));
            lablSessions = (new TLabel(this));
            lablTextDevice = (new TLabel(this));
            lablTextParams = (new TLabel(this));
            lablTextSent = (new TLabel(this));
            lablTextSession = (new TLabel(this));
            lablTextSpeed = (new TLabel(this));
            memoLog = (new TMemo(this));
            pctrlMain = (new TPageControl(this));
            tabsLog = (new TTabSheet(this));
            tabsServer = (new TTabSheet(this));
            TComboBox speedCombo, speedCombo2, simulatorCombo, simulatorCombo2;
            TToolBar toolBar = tbarMain;
            toolBar.Name = "tbarMain";
            toolBar.Parent = this;
            toolBar.Left = 0;
            toolBar.Top = 0;
            toolBar.Align = TAlign.alTop;
            toolBar.AutoSize = true;
            toolBar.Caption = "tbarMain";
            toolBar.Flat = true;
            // Starts with the large list; SmallIconsActExecute at the end of InitializeForm swaps
            // in the 16-pixel list, so the form opens with small buttons.
            toolBar.Images = ilstLarge;
            toolBar.TabOrder = (TTabOrder)0;
            toolBar.ShowHint = true;
            TToolButton aboutButton = tbtnAbout;
            aboutButton.Parent = tbarMain;
            aboutButton.AutoSize = true;
            aboutButton.Hint = "About VCL for the Web";
            // The about button uses a direct click handler and a fixed image index instead of an
            // action; 5 is the sixth bitmap added in CreateImageLists.
            aboutButton.OnClick = new TNotifyEvent(AboutActExecute);
            aboutButton.ImageIndex = 5;
            TToolButton separator2 = tbtnSeparator2;
            separator2.Parent = tbarMain;
            separator2.Width = 8;
            separator2.Style = TToolButtonStyle.tbsSeparator;
            TToolButton useSSLButton = tbtnUseSSL;
            useSSLButton.Parent = tbarMain;
            // Buttons bound to actions take their caption, hint, image and checked state from the
            // action, so those are set in CreateActions, not here.
            useSSLButton.Action = actnUseSSL;
            TToolButton debugButton = tbtnDebug;
            debugButton.Parent = tbarMain;
            debugButton.Action = actnDebug;
            TToolButton separator1 = tbtnSeparator1;
            separator1.Parent = tbarMain;
            separator1.Width = 8;
            separator1.Style = TToolButtonStyle.tbsSeparator;
            TToolButton resetSessionsButton = tbtnResetSessions;
            resetSessionsButton.Parent = tbarMain;
            resetSessionsButton.Action = actnResetSessions;
            TToolButton copyLinkButton = tbtnCopyLink;
            copyLinkButton.Parent = tbarMain;
            copyLinkButton.Action = actnCopyLink;
            TToolButton executeButton = tbtnExecute;
            executeButton.Parent = tbarMain;
            executeButton.Action = actnExecute;
            TPageControl pageControl = pctrlMain;
            pageControl.Name = "pctrlMain";
            pageControl.Parent = this;
            pageControl.Left = 0;
            pageControl.Top = 32;
            pageControl.Width = 419;
            pageControl.Height = 197;
            // Opens on the Log tab; the Server tab holds the counters, the simulation choices and
            // the parameter box.
            pageControl.ActivePage = tabsLog;
            pageControl.Align = TAlign.alClient;
            pageControl.HotTrack = true;
            pageControl.MultiLine = true;
            pageControl.TabOrder = (TTabOrder)1;
            TTabSheet serverTab = tabsServer;
            serverTab.Name = "tabsServer";
            serverTab.Parent = pctrlMain;
            serverTab.PageControl = pctrlMain;
            serverTab.BorderWidth = (TBorderWidth)5;
            serverTab.Caption = "Server";
            TLabel deviceLabel = lablTextDevice;
            deviceLabel.Name = "lablTextDevice";
            deviceLabel.Parent = tabsServer;
            deviceLabel.Left = 0;
            deviceLabel.Top = 40;
            deviceLabel.Width = 88;
            deviceLabel.Height = 13;
            deviceLabel.Caption = "Device Simulation ";
            TImage deviceImage = imgDevice;
            deviceImage.Name = "imgDevice";
            deviceImage.Parent = tabsServer;
            deviceImage.Left = 264;
            deviceImage.Top = 27;
            deviceImage.Width = 32;
            deviceImage.Height = 32;
            deviceImage.AutoSize = true;
            TLabel speedLabel = lablTextSpeed;
            speedLabel.Name = "lablTextSpeed";
            speedLabel.Parent = tabsServer;
            speedLabel.Left = 0;
            speedLabel.Top = 84;
            speedLabel.Width = 82;
            speedLabel.Height = 13;
            speedLabel.Caption = "Speed Simulation";
            TImage speedImage = imgSpeed;
            speedImage.Name = "imgSpeed";
            speedImage.Parent = tabsServer;
            speedImage.Left = 264;
            speedImage.Top = 75;
            speedImage.AutoSize = true;
            TLabel sentLabel = lablTextSent;
            sentLabel.Name = "lablTextSent";
            sentLabel.Parent = tabsServer;
            sentLabel.Left = 162;
            sentLabel.Top = 7;
            sentLabel.Width = 28;
            sentLabel.Height = 13;
            // Caption comes from a resource string here, but the later block assigns this label's
            // caption again.
            sentLabel.Caption = IWResourceStrings.Units.IWResourceStrings.RSLogTotalBytes;
            TLabel sessionLabel = lablTextSession;
            sessionLabel.Name = "lablTextSession";
            sessionLabel.Parent = tabsServer;
            sessionLabel.Left = 0;
            sessionLabel.Top = 7;
            sessionLabel.Width = 81;
            sessionLabel.Height = 13;
            sessionLabel.Caption = "Active Sessions: ";
            TLabel sessionsLabel = lablSessions;
            sessionsLabel.Name = "lablSessions";
            sessionsLabel.Parent = tabsServer;
            sessionsLabel.Left = 108;
            sessionsLabel.Top = 7;
            sessionsLabel.Width = 6;
            sessionsLabel.Height = 13;
            // Stays empty until the session handlers or the reset action write a count.
            sessionsLabel.Caption = "";
            TLabel dataLabel = lablData;
            dataLabel.Name = "lablData";
            dataLabel.Parent = tabsServer;
            dataLabel.Left = 198;
            dataLabel.Top = 7;
            dataLabel.Width = 46;
            dataLabel.Height = 13;
            // Matches what FormatByteSize(0) would produce; UpdateTotalBytes replaces it whenever
            // the server total changes.
            dataLabel.Caption = "0 bytes";
            TLabel paramsLabel = lablTextParams;
            paramsLabel.Name = "lablTextParams";
            paramsLabel.Parent = tabsServer;
            paramsLabel.Left = 0;
            paramsLabel.Top = 123;
            paramsLabel.Width = 94;
            paramsLabel.Height = 13;
            paramsLabel.Caption = "Runtime parameters";
            simulatorCombo = cboxSimulator;
            simulatorCombo.Name = "cboxSimulator";
            simulatorCombo.Parent = tabsServer;
            simulatorCombo.Left = 108;
            simulatorCombo.Top = 36;
            simulatorCombo.Width = 145;
            simulatorCombo.Height = 21;
            simulatorCombo.Style = TComboBoxStyle.csDropDownList;
            simulatorCombo.ItemHeight = 13;
            // ItemIndex is set before the items exist; InitializeForm sets it again from the saved
            // flags, and that later value is the one that counts.
            simulatorCombo.ItemIndex = 0;
            simulatorCombo.TabOrder = (TTabOrder)0;
            simulatorCombo.Text = "";
            simulatorCombo.OnChange = new TNotifyEvent(SimulatorChange);
            simulatorCombo.Items.Clear();
            // Item order matters: SimulatorChange maps indexes 1, 2 and 3 to the three server
            // flags, and UpdateDeviceImage maps them to entries 0..2 of its name array. Index 0
            // means no simulation.
            simulatorCombo.Items.Add("");
            simulatorCombo.Items.Add("PDA (HTML 3.2)");
            simulatorCombo.Items.Add("Mobile (WML)");
            simulatorCombo.Items.Add("Mobile (XHTML MP)");
            speedCombo = cboxSpeed;
            speedCombo.Name = "cboxSpeed";
            speedCombo.Parent = tabsServer;
            speedCombo.Left = 108;
            speedCombo.Top = 81;
            speedCombo.Width = 145;
            speedCombo.Height = 21;
            speedCombo.Style = TComboBoxStyle.csDropDownList;
            speedCombo.ItemHeight = 13;
            speedCombo.ItemIndex = 0;
            speedCombo.TabOrder = (TTabOrder)1;
            speedCombo.Text = "";
            speedCombo.OnChange = new TNotifyEvent(SpeedComboChange);
            speedCombo.Items.Clear();
            // Each entry's index is the key for SpeedComboChange (index to bits per second), for
            // the load switch in InitializeForm (bits per second to index) and for
            // UpdateSpeedImage. Index 7 is the custom entry that reveals FCustomSpeedEdit, so
            // adding or reordering entries means updating all three places.
            speedCombo.Items.Add("");
            speedCombo.Items.Add("Dial-up 28.8 kbps");
            speedCombo.Items.Add("Dial-up 33.6 kbps");
            speedCombo.Items.Add("ISDN 64 kbps");
            speedCombo.Items.Add("ISDN 128 kbps");
            speedCombo.Items.Add("DSL/Cabel 384 kbps");
            speedCombo.Items.Add("Ethernet 10 mbps");
            speedCombo.Items.Add("Custom...");
            TEdit paramsEdit = editParams;
            paramsEdit.Name = "editParams";
            paramsEdit.Parent = tabsServer;
            paramsEdit.Left = 108;
            paramsEdit.Top = 120;
            paramsEdit.Width = 208;
            paramsEdit.Height = 21;
            paramsEdit.TabOrder = (TTabOrder)2;
            TTabSheet logTab = tabsLog;
            logTab.Name = "tabsLog";
            logTab.Parent = pctrlMain;
            logTab.PageControl = pctrlMain;
            logTab.BorderWidth = (TBorderWidth)5;
            logTab.Caption = "Log";
            logTab.ImageIndex = 1;
            TMemo logMemo = memoLog;
            logMemo.Name = "memoLog";
            logMemo.Parent = tabsLog;
            logMemo.Left = 0;
            logMemo.Top = 0;
            logMemo.Width = 401;
            logMemo.Height = 159;
            logMemo.Align = TAlign.alClient;
            logMemo.ReadOnly = true;
            logMemo.ScrollBars = TScrollStyle.ssVertical;
            logMemo.TabOrder = (TTabOrder)0;
            logMemo.Clear();
            // This pass configures the same controls again and runs later, so its values are the
            // final ones. For example, imgSpeed ends at Top 71 with a 32x32 size, lablTextSent
            // ends with the caption 'Sent: ', and both combos are cleared and refilled.
            TLabel deviceLabel2 = lablTextDevice;
            deviceLabel2.Name = "lablTextDevice";
            deviceLabel2.Parent = tabsServer;
            deviceLabel2.Left = 0;
            deviceLabel2.Top = 40;
            deviceLabel2.Width = 88;
            deviceLabel2.Height = 13;
            deviceLabel2.Caption = "Device Simulation ";
            TImage deviceImage2 = imgDevice;
            deviceImage2.Name = "imgDevice";
            deviceImage2.Parent = tabsServer;
            deviceImage2.Left = 264;
            deviceImage2.Top = 27;
            deviceImage2.Width = 32;
            deviceImage2.Height = 32;
            deviceImage2.AutoSize = true;
            TLabel speedLabel2 = lablTextSpeed;
            speedLabel2.Name = "lablTextSpeed";
            speedLabel2.Parent = tabsServer;
            speedLabel2.Left = 0;
            speedLabel2.Top = 84;
            speedLabel2.Width = 82;
            speedLabel2.Height = 13;
            speedLabel2.Caption = "Speed Simulation";
            TImage speedImage2 = imgSpeed;
            speedImage2.Name = "imgSpeed";
            speedImage2.Parent = tabsServer;
            speedImage2.Left = 264;
            speedImage2.Top = 71;
            speedImage2.Width = 32;
            speedImage2.Height = 32;
            speedImage2.AutoSize = true;
            TLabel sentLabel2 = lablTextSent;
            sentLabel2.Name = "lablTextSent";
            sentLabel2.Parent = tabsServer;
            sentLabel2.Left = 162;
            sentLabel2.Top = 7;
            sentLabel2.Width = 28;
            sentLabel2.Height = 13;
            sentLabel2.Caption = "Sent: ";
            TLabel sessionLabel2 = lablTextSession;
            sessionLabel2.Name = "lablTextSession";
            sessionLabel2.Parent = tabsServer;
            sessionLabel2.Left = 0;
            sessionLabel2.Top = 7;
            sessionLabel2.Width = 81;
            sessionLabel2.Height = 13;
            sessionLabel2.Caption = "Active Sessions: ";
            TLabel paramsLabel2 = lablTextParams;
            paramsLabel2.Name = "lablTextParams";
            paramsLabel2.Parent = tabsServer;
            paramsLabel2.Left = 0;
            paramsLabel2.Top = 123;
            paramsLabel2.Height = 13;
            paramsLabel2.Caption = "Runtime parameters";
            paramsLabel2.AutoSize = true;
            simulatorCombo2 = cboxSimulator;
            simulatorCombo2.Name = "cboxSimulator";
            simulatorCombo2.Parent = tabsServer;
            simulatorCombo2.Left = 108;
            simulatorCombo2.Top = 36;
            simulatorCombo2.Width = 145;
            simulatorCombo2.Height = 21;
            simulatorCombo2.Style = TComboBoxStyle.csDropDownList;
            simulatorCombo2.ItemHeight = 13;
            simulatorCombo2.ItemIndex = 0;
            simulatorCombo2.TabOrder = (TTabOrder)0;
            simulatorCombo2.Text = "";
            simulatorCombo2.OnChange = new TNotifyEvent(SimulatorChange);
            simulatorCombo2.Items.Clear();
            simulatorCombo2.Items.Add("");
            simulatorCombo2.Items.Add("PDA (HTML 3.2)");
            simulatorCombo2.Items.Add("Mobile (WML)");
            simulatorCombo2.Items.Add("Mobile (XHTML MP)");
            speedCombo2 = cboxSpeed;
            speedCombo2.Name = "cboxSpeed";
            speedCombo2.Parent = tabsServer;
            speedCombo2.Left = 108;
            speedCombo2.Top = 81;
            speedCombo2.Width = 145;
            speedCombo2.Height = 21;
            speedCombo2.Style = TComboBoxStyle.csDropDownList;
            speedCombo2.ItemHeight = 13;
            speedCombo2.ItemIndex = 0;
            speedCombo2.TabOrder = (TTabOrder)1;
            speedCombo2.Text = "";
            speedCombo2.OnChange = new TNotifyEvent(SpeedComboChange);
            speedCombo2.Items.Clear();
            speedCombo2.Items.Add("");
            speedCombo2.Items.Add("Dial-up 28.8 kbps");
            speedCombo2.Items.Add("Dial-up 33.6 kbps");
            speedCombo2.Items.Add("ISDN 64 kbps");
            speedCombo2.Items.Add("ISDN 128 kbps");
            speedCombo2.Items.Add("DSL/Cable 384 kbps");
            speedCombo2.Items.Add("Ethernet 10 mbps");
            speedCombo2.Items.Add("Custom...");
            TEdit paramsEdit2 = editParams;
            paramsEdit2.Name = "editParams";
            paramsEdit2.Parent = tabsServer;
            paramsEdit2.Left = 108;
            paramsEdit2.Top = 120;
            paramsEdit2.Width = 208;
            paramsEdit2.Height = 21;
            paramsEdit2.TabOrder = (TTabOrder)2;
            // Only this pass attaches the change handler, so every edit in the parameters box is
            // copied straight into FServer.Params.
            paramsEdit2.OnChange = new TNotifyEvent(editParams_Change);
            TMemo logMemo2 = memoLog;
            logMemo2.Name = "memoLog";
            logMemo2.Parent = tabsLog;
            logMemo2.Left = 0;
            logMemo2.Top = 0;
            logMemo2.Width = 401;
            logMemo2.Height = 159;
            logMemo2.Align = TAlign.alClient;
            logMemo2.ReadOnly = true;
            logMemo2.ScrollBars = TScrollStyle.ssVertical;
            logMemo2.TabOrder = (TTabOrder)0;
            // The custom-speed label and box are created apart from the other controls and start
            // hidden; SpeedComboChange shows them only while the speed combo is on index 7.
            FCustomSpeedLabel = new TLabel(this);
            TLabel customSpeedLabel = FCustomSpeedLabel;
            customSpeedLabel.Parent = tabsServer;
            customSpeedLabel.Left = 4;
            customSpeedLabel.Top = 163;
            customSpeedLabel.Caption = "Custom speed (bps)";
            customSpeedLabel.Visible = false;
            customSpeedLabel.ParentFont = true;
            FCustomSpeedEdit = new TEdit(this);
            TEdit customSpeedEdit = FCustomSpeedEdit;
            customSpeedEdit.Parent = tabsServer;
            // Default custom value; the load step overwrites it with the saved speed whenever that
            // speed matches no preset.
            customSpeedEdit.Text = "42666";
            customSpeedEdit.Left = 108;
            customSpeedEdit.Top = 160;
            // Typing here updates FBitsPerSec and the server limit at once; text that is not an
            // integer becomes 0 through StrToIntDef.
            customSpeedEdit.OnChange = new TNotifyEvent(FormCustomSpeedEditChange);
            customSpeedEdit.Visible = false;
            customSpeedEdit.Width = 150;
            customSpeedEdit.ParentFont = true;
            Menu = menuMain;
            OnClose = new TCloseEvent(Form_Close);
            Width = 358;
            Height = 310;
            // The server object reports log lines, byte counts and total-byte changes through the
            // three delegates passed here; session open and close events are wired just after.
            FServer = new TIWStandAloneServer(this, new TOnDebugLog(ServerDebugLog), new TOnDebugLogBytes(ServerDebugLogBytes), new TOnUpdateTotalBytes(ServerUpdateTotalBytes));
            FServer.set_OnNewSession(new TNotifyEvent(ServerNewSession));
            FServer.set_OnCloseSession(new TNotifyEvent(ServerCloseSession));
            // Asks the global HTTP server to notify this form when it is freed; that opRemove
            // notification is what triggers the settings save in Notification.
            IWHTTPServer.Units.IWHTTPServer.GHTTPServer.FreeNotification(this);
            TIniFile iniFile;
            string title = Borland.Vcl.Units.Forms.Application.Title;
            // Null-safe length test: a null or empty title falls back to the fixed caption,
            // otherwise ' Server' is appended to the title.
            if ((title != null ? title.Length : 0) > 0) {
                Caption = (Borland.Vcl.Units.Forms.Application.Title + " Server");
            } else {
                Caption = "VCL for the Web Server";
            }
            // Each browser action is enabled only when the server's matching availability test
            // returns true.
            actnMozilla.Enabled = FServer.TestForMozilla();
            actnIE.Enabled = FServer.TestForIE();
            actnFireFox.Enabled = FServer.TestForFirefox();
            actnOpera.Enabled = FServer.TestForOpera();
            actnNetscape.Enabled = FServer.TestForNS6();
            // The settings file is the executable's path with its extension replaced, e.g.
            // MyApp.exe becomes MyApp.iwb. Missing keys fall back to the defaults given, so a
            // first run has no parameters, no debug log, no SSL, no simulation, the tray option on
            // and a speed of 0.
            iniFile = new TIniFile(Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Delphi.Units.System.ParamStr(0), ".iwb"));
            try {
                FServer.Params = iniFile.ReadString("Main", "Parameters", "");
                FServer.DebugLog = iniFile.ReadBool("Main", "DebugInfo", false);
                FServer.RunSSL = iniFile.ReadBool("Main", "SSL", false);
                FServer.HTML32 = iniFile.ReadBool("Main", "HTML32", false);
                FServer.WML = iniFile.ReadBool("Main", "WML", false);
                FServer.XHTMLMP = iniFile.ReadBool("Main", "XHTMLMP", false);
                // Stored as an integer and narrowed through byte to the enum; Notification writes
                // it back through the same byte conversion.
                FServer.RunIn = (TIWWebBrowser)(byte)iniFile.ReadInteger("Main", "RunIn", 0);
                actnRunTray.Checked = iniFile.ReadBool("Main", "RunInTray", true);
                actnRunMinimized.Checked = iniFile.ReadBool("Main", "RunMinimized", false);
                // 0 maps to the blank first entry of the speed combo; SetBitsPerSec pushes the
                // value to the global HTTP server.
                FBitsPerSec = iniFile.ReadInteger("HTTP", "SpeedLimit", 0);
                SetBitsPerSec(FBitsPerSec);
                // The tray icon is created only when the saved option is on, and Destroy frees it
                // only under the same check, so the check state must track whether the icon
                // exists.
                if (actnRunTray.Checked) {
                    CreateTrayIcon();
                }
                // When starting minimized, OnFirstShow is installed so that the first show hides
                // the window into the tray and then removes the handler.
                if (actnRunMinimized.Checked) {
                    OnShow = new TNotifyEvent(OnFirstShow);
                    Borland.Vcl.Units.Forms.Application.Minimize();
                }
                UpdateBrowserActions();
                // The flags are tested in order, so if the file has several set, the last true one
                // wins. For example, HTML32 and XHTMLMP both true give index 3, and
                // SimulatorChange below rewrites the flags from that index, leaving only XHTMLMP
                // set.
                cboxSimulator.ItemIndex = 0;
                if (FServer.HTML32) {
                    cboxSimulator.ItemIndex = 1;
                }
                if (FServer.WML) {
                    cboxSimulator.ItemIndex = 2;
                }
                if (FServer.XHTMLMP) {
                    cboxSimulator.ItemIndex = 3;
                }
                editParams.Text = FServer.Params;
                // Maps the saved rate back to a combo index with two switches split at 64000. For
                // example, 128000 gives index 4. A rate of 42666 matches no preset, so index 7 is
                // chosen and the custom box shows 42666, which SpeedComboChange then parses back
                // to the same rate.
                int bitsPerSec = FBitsPerSec;
                if (bitsPerSec < 64000) {
                    switch (bitsPerSec) {
                        case 0:
                            cboxSpeed.ItemIndex = 0;
                            break;
                        case 28800:
                            cboxSpeed.ItemIndex = 1;
                            break;
                        case 33600:
                            cboxSpeed.ItemIndex = 2;
                            break;
                        default:
                            cboxSpeed.ItemIndex = 7;
                            FCustomSpeedEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(FBitsPerSec);
                            break;
                    }
                } else {
                    switch (bitsPerSec) {
                        case 64000:
                            cboxSpeed.ItemIndex = 3;
                            break;
                        case 128000:
                            cboxSpeed.ItemIndex = 4;
                            break;
                        case 384000:
                            cboxSpeed.ItemIndex = 5;
                            break;
                        case 10000000:
                            cboxSpeed.ItemIndex = 6;
                            break;
                        default:
                            cboxSpeed.ItemIndex = 7;
                            FCustomSpeedEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(FBitsPerSec);
                            break;
                    }
                }
                // Running the change handlers once applies the restored choices: custom-field
                // visibility, the speed and device images, the server flags and the HTTP speed
                // limit.
                SpeedComboChange(this);
                SimulatorChange(this);
                SmallIconsActExecute(this);
                Position = TPosition.poScreenCenter;
            } finally {
                // The ini object is freed even when reading or applying a setting throws.
                iniFile.Free();
            }
        }
        /// <summary>
        /// Switches the toolbar to the 16-pixel list and narrows both separators to 4.
        /// ActionListUpdate derives the checked state of both view actions from which list the
        /// toolbar currently holds.
        /// </summary>
        internal void SmallIconsActExecute(object Sender) {
            tbarMain.Images = ilstSmall;
            tbarMain.ButtonWidth = 16;
            tbarMain.ButtonHeight = 16;
            tbtnSeparator1.Width = 4;
            tbtnSeparator2.Width = 4;
        }
        /// <summary>
        /// Mirror of SmallIconsActExecute with 24-pixel buttons and separators of 8; both lists
        /// hold the same bitmaps in the same order, so image indexes stay valid after switching.
        /// </summary>
        internal void LargeIconsActExecute(object Sender) {
            tbarMain.Images = ilstLarge;
            tbarMain.ButtonWidth = 24;
            tbarMain.ButtonHeight = 24;
            tbtnSeparator1.Width = 8;
            tbtnSeparator2.Width = 8;
        }
        /// <summary>
        /// At most one of the three flags ends true, and index 0 clears them all; for example,
        /// index 2 sets WML only. The device picture is refreshed afterwards.
        /// </summary>
        internal void SimulatorChange(object Sender) {
            FServer.HTML32 = (cboxSimulator.ItemIndex == 1);
            FServer.WML = (cboxSimulator.ItemIndex == 2);
            FServer.XHTMLMP = (cboxSimulator.ItemIndex == 3);
            UpdateDeviceImage(this);
        }
        /// <summary>
        /// Recomputes FBitsPerSec from the selected entry, e.g. index 3 gives 64000. For index 7 it
        /// parses the custom box, and unparsable text gives 0. An index outside 0..7, such as -1
        /// with nothing selected, leaves FBitsPerSec unchanged. The image is refreshed before the
        /// rate is pushed to the HTTP server.
        /// </summary>
        internal void SpeedComboChange(object Sender) {
            FCustomSpeedLabel.Visible = (cboxSpeed.ItemIndex == 7);
            FCustomSpeedEdit.Visible = (cboxSpeed.ItemIndex == 7);
            switch (cboxSpeed.ItemIndex) {
                case 0:
                    FBitsPerSec = 0;
                    break;
                case 1:
                    FBitsPerSec = 28800;
                    break;
                case 2:
                    FBitsPerSec = 33600;
                    break;
                case 3:
                    FBitsPerSec = 64000;
                    break;
                case 4:
                    FBitsPerSec = 128000;
                    break;
                case 5:
                    FBitsPerSec = 384000;
                    break;
                case 6:
                    FBitsPerSec = 10000000;
                    break;
                case 7:
                    FBitsPerSec = Borland.Vcl.Units.SysUtils.StrToIntDef(FCustomSpeedEdit.Text, 0);
                    break;
            }
            UpdateSpeedImage(this);
            SetBitsPerSec(FBitsPerSec);
        }
        /// <summary>
        /// Handler for the action list's update event, which the VCL fires while the application is
        /// idle. It re-syncs check and enable states from the server and the test framework, so the
        /// toggle handlers only need to change the underlying flag. Setting Handled marks the
        /// update as done.
        /// </summary>
        internal void ActionListUpdate(TBasicAction Action, ref bool Handled) {
            actnDebug.Checked = FServer.DebugLog;
            actnUseSSL.Checked = FServer.RunSSL;
            // The view checks follow whichever list object the toolbar uses, compared by
            // reference.
            actnLargeIcons.Checked = object.Equals(tbarMain.Images, ilstLarge);
            actnSmallIcons.Checked = object.Equals(tbarMain.Images, ilstSmall);
            // Start and Stop are enabled in turn, depending on whether the global test framework
            // is recording.
            actionStartRecording.Enabled = !IWGlobal.Units.IWGlobal.GTestFramework.IsRecording();
            actionStopRecording.Enabled = IWGlobal.Units.IWGlobal.GTestFramework.IsRecording();
            Handled = true;
        }
        /// <summary>
        /// Each browser handler sets RunIn and then calls UpdateBrowserActions, which moves the
        /// check and gives the execute action that choice's image.
        /// </summary>
        internal void BrowserDefaultActExecute(object Sender) {
            FServer.RunIn = TIWWebBrowser.wbDefault;
            UpdateBrowserActions();
        }
        internal void ShutdownActExecute(object Sender) {
            Close();
        }
        internal void DebugLogActExecute(object Sender) {
            // Only the server flag is flipped; ActionListUpdate shows it as checked on the next
            // idle update. UseSSLActExecute works the same way.
            FServer.DebugLog = !FServer.DebugLog;
        }
        /// <summary>
        /// Turning the option on minimizes the window immediately. Turning it off only changes the
        /// check, which Notification later saves.
        /// </summary>
        internal void RunMinimizedActExecute(object Sender) {
            actnRunMinimized.Checked = !actnRunMinimized.Checked;
            if (actnRunMinimized.Checked) {
                WindowState = TWindowState.wsMinimized;
            }
        }
        /// <summary>
        /// The Copy Start URL action, its toolbar button and its menu item all end here.
        /// </summary>
        internal void CopyStartURLActExecute(object Sender) {
            FServer.CopyStartURLToClipboard();
        }
        /// <summary>
        /// Clears the server's sessions, shows 0 and refreshes the sent-bytes label.
        /// </summary>
        internal void ReSetSessionActExecute(object Sender) {
            FServer.ClearSessions();
            lablSessions.Caption = "0";
            UpdateTotalBytes();
        }
        /// <summary>
        /// Zeroes the server's running total, and UpdateTotalBytes then redraws it as '0 bytes'.
        /// </summary>
        internal void ResetBytesActExecute(object Sender) {
            FServer.TotalBytes = 0;
            UpdateTotalBytes();
        }
        internal void UseSSLActExecute(object Sender) {
            FServer.RunSSL = !FServer.RunSSL;
        }
        /// <summary>
        /// Builds a borderless about box in code on each call. A splash bitmap from resources fills
        /// the form, the form takes its size from the autosized image, and two transparent labels
        /// sit on top. Every piece is owned by aboutForm and uses AboutFormClick, so a click
        /// anywhere ends ShowModal, and the finally block frees the form and its children.
        /// </summary>
        internal void AboutActExecute(object Sender) {
            TLabel versionLabel;
            TImage splashImage;
            TLabel textLabel;
            TForm aboutForm = new TForm(Borland.Vcl.Units.Forms.Application);
            try {
                aboutForm.Position = TPosition.poScreenCenter;
                aboutForm.BorderStyle = TFormBorderStyle.bsNone;
                aboutForm.VertScrollBar.Visible = false;
                aboutForm.HorzScrollBar.Visible = false;
                aboutForm.Caption = "About VCL for the Web";
                splashImage = new TImage(aboutForm);
                splashImage.Parent = aboutForm;
                splashImage.Name = "LImage";
                splashImage.Left = 0;
                splashImage.Top = 0;
                splashImage.AutoSize = true;
                splashImage.Picture.Bitmap.LoadFromResourceName("IW_Splash", "IWMainAboutSplash", Assembly.GetExecutingAssembly(), (System.Globalization.CultureInfo)null);
                splashImage.Align = TAlign.alClient;
                splashImage.OnClick = new TNotifyEvent(AboutFormClick);
                textLabel = new TLabel(aboutForm);
                textLabel.Parent = aboutForm;
                textLabel.AutoSize = true;
                textLabel.Name = "LLabel";
                textLabel.Left = 105;
                textLabel.Top = 175;
                textLabel.Caption = "Version 9.0.42";
                textLabel.Transparent = true;
                textLabel.OnClick = new TNotifyEvent(AboutFormClick);
                versionLabel = new TLabel(aboutForm);
                versionLabel.Parent = aboutForm;
                versionLabel.AutoSize = true;
                versionLabel.Name = "LVerLable";
                versionLabel.Font.Size = 70;
                versionLabel.Font.Color = (TColor)838041;
                versionLabel.Font.Style = TFontStyles.fsBold;
                versionLabel.Font.Name = "Times New Roman";
                // Shows only the first character of the version literal, as a large glyph beside
                // the full text label.
                versionLabel.Caption = "9.0.42".Substring(0, 1);
                versionLabel.OnClick = new TNotifyEvent(AboutFormClick);
                versionLabel.Left = 10;
                versionLabel.Top = 160;
                versionLabel.Transparent = true;
                // The size is read after the bitmap has loaded, because AutoSize makes the image
                // take the bitmap's dimensions.
                aboutForm.Width = splashImage.Width;
                aboutForm.Height = splashImage.Height;
                aboutForm.ShowModal();
            } finally {
                // FreeAndNil takes an object by reference, so the form passes through an object
                // local and back.
                object formObject = aboutForm;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref formObject);
                aboutForm = formObject as TForm;
            }
        }
        /// <summary>
        /// Restores the form and also re-shows the application window, pairing with
        /// Application_Minimize, which acts on both. It is reached from a tray double-click and
        /// from the popup's Restore item.
        /// </summary>
        internal void RestoreActExecute(object Sender) {
            WindowState = TWindowState.wsNormal;
            Borland.Vcl.Units.Windows.ShowWindow(Handle, 1);
            Borland.Vcl.Units.Windows.ShowWindow(Borland.Vcl.Units.Forms.Application.Handle, 1);
        }
        internal void BrowserIeActExecute(object Sender) {
            FServer.RunIn = TIWWebBrowser.wbIE;
            UpdateBrowserActions();
        }
        internal void BrowserFireFoxActExecute(object Sender) {
            FServer.RunIn = TIWWebBrowser.wbFirefox;
            UpdateBrowserActions();
        }
        internal void BrowserOperaActExecute(object Sender) {
            FServer.RunIn = TIWWebBrowser.wbOpera;
            UpdateBrowserActions();
        }
        internal void BrowserMozillaActExecute(object Sender) {
            FServer.RunIn = TIWWebBrowser.wbMozilla;
            UpdateBrowserActions();
        }
        internal void BrowserNetscapeActExecute(object Sender) {
            FServer.RunIn = TIWWebBrowser.wbNS6;
            UpdateBrowserActions();
        }
        /// <summary>
        /// Runs on every application minimize; with the tray option on, both the form and the
        /// application window are hidden, and otherwise ordinary minimizing applies.
        /// </summary>
        internal void Application_Minimize(object Sender) {
            if (actnRunTray.Checked) {
                Borland.Vcl.Units.Windows.ShowWindow(Handle, 0);
                Borland.Vcl.Units.Windows.ShowWindow(Borland.Vcl.Units.Forms.Application.Handle, 0);
            }
        }
        internal void Form_Close(object Sender, ref TCloseAction Action) {
        }
        /// <summary>
        /// The server callbacks forward to the form's own display methods, which update the memo
        /// and labels.
        /// </summary>
        internal void ServerDebugLog(object ASender, string AMsg) {
            Log(AMsg);
        }
        internal void ServerDebugLogBytes(object ASender, int ABytes) {
            LogBytes(ABytes);
        }
        /// <summary>
        /// The label is refreshed from FServer.TotalBytes rather than from the count passed in.
        /// </summary>
        internal void ServerUpdateTotalBytes(object ASender, int ABytes) {
            UpdateTotalBytes();
        }
        /// <summary>
        /// Pushes FBitsPerSec to the global HTTP server; every caller in this class passes that
        /// same field as ABitsPerSec.
        /// </summary>
        internal void SetBitsPerSec(int ABitsPerSec) {
            IWHTTPServer.Units.IWHTTPServer.GHTTPServer.BitsPerSec = FBitsPerSec;
        }
        internal void UpdateTotalBytes() {
            lablData.Caption = FormatByteSize(FServer.TotalBytes);
        }
        /// <summary>
        /// Clears all six browser checks, then checks the one whose case matches RunIn; an
        /// unmatched value keeps actnBrowserDefault. The chosen action's image index is copied to
        /// actnExecute, so the execute button shows the selected browser's icon, e.g. image 0 for
        /// the default.
        /// </summary>
        internal void UpdateBrowserActions() {
            TAction browserAction = actnBrowserDefault;
            actnBrowserDefault.Checked = false;
            actnIE.Checked = false;
            actnMozilla.Checked = false;
            actnFireFox.Checked = false;
            actnNetscape.Checked = false;
            actnOpera.Checked = false;
            switch (FServer.RunIn) {
                case TIWWebBrowser.wbDefault:
                    browserAction = actnBrowserDefault;
                    break;
                case TIWWebBrowser.wbIE:
                    browserAction = actnIE;
                    break;
                case TIWWebBrowser.wbNS6:
                    browserAction = actnNetscape;
                    break;
                case TIWWebBrowser.wbMozilla:
                    browserAction = actnMozilla;
                    break;
                case TIWWebBrowser.wbFirefox:
                    browserAction = actnFireFox;
                    break;
                case TIWWebBrowser.wbOpera:
                    browserAction = actnOpera;
                    break;
            }
            browserAction.Checked = true;
            actnExecute.ImageIndex = browserAction.ImageIndex;
        }
        /// <summary>
        /// Keeps the rate in step while the custom box is edited: '56000' sets 56000 and 'abc' sets
        /// 0.
        /// </summary>
        internal void FormCustomSpeedEditChange(object Sender) {
            FBitsPerSec = Borland.Vcl.Units.SysUtils.StrToIntDef(FCustomSpeedEdit.Text, 0);
            SetBitsPerSec(FBitsPerSec);
        }
        /// <summary>
        /// F9, the execute toolbar button and the Run menu item all end here through actnExecute.
        /// </summary>
        internal void ExecuteActExecute(object Sender) {
            FServer.Run();
        }
        /// <summary>
        /// Keeps the icon and the window hook in step with the check: checking adds both, and
        /// unchecking removes both.
        /// </summary>
        internal void RunInTrayActExecute(object Sender) {
            actnRunTray.Checked = !actnRunTray.Checked;
            if (actnRunTray.Checked) {
                CreateTrayIcon();
            } else {
                FreeTrayIcon();
            }
        }
        /// <summary>
        /// Counter driven by server events; the label shows it as a plain integer, and
        /// ServerCloseSession decrements it the same way.
        /// </summary>
        internal void ServerNewSession(object Sender) {
            FSessionCount++;
            lablSessions.Caption = Borland.Vcl.Units.SysUtils.Format("%d", new object[] { FSessionCount });
        }
        internal void ServerCloseSession(object Sender) {
            FSessionCount--;
            lablSessions.Caption = Borland.Vcl.Units.SysUtils.Format("%d", new object[] { FSessionCount });
        }
        /// <summary>
        /// Params is updated on every change and is written to the settings file with the other
        /// values in Notification.
        /// </summary>
        internal void editParams_Change(object Sender) {
            FServer.Params = editParams.Text;
        }
        /// <summary>
        /// Every control on the about form was created with that form as owner, so the owner of the
        /// clicked control is the form; setting its ModalResult ends ShowModal in AboutActExecute.
        /// </summary>
        internal void AboutFormClick(object Sender) {
            (Borland.Vcl.TComponentHelper.get_Owner(Sender as TControl) as TForm).ModalResult = TModalResult.mrOk;
        }
        /// <summary>
        /// Recording runs on the global test framework; ActionListUpdate enables only the start or
        /// stop action that fits its current state.
        /// </summary>
        internal void actionStartRecordingExecute(object Sender) {
            IWGlobal.Units.IWGlobal.GTestFramework.StartRecording();
        }
        internal void actionStopRecordingExecute(object Sender) {
            IWGlobal.Units.IWGlobal.GTestFramework.StopRecording();
        }
        /// <summary>
        /// Asks for a .pas file name, then writes generated test code whose unit name is the file
        /// name minus its last four characters, e.g. IWTestUnit.pas gives IWTestUnit. Math.Max
        /// keeps names shorter than four characters from producing a negative length, leaving an
        /// empty unit name. The dialog is freed whether or not a file was chosen.
        /// </summary>
        internal void actionSaveRecordingExecute(object Sender) {
            TSaveDialog saveDialog = new TSaveDialog(this);
            try {
                saveDialog.Filter = "Pascal files (*.pas)|*.PAS";
                saveDialog.DefaultExt = "PAS";
                saveDialog.FileName = "IWTestUnit.pas";
                saveDialog.Options = TOpenOptions.ofOverwritePrompt;
                if (saveDialog.Execute()) {
                    string unitName = Borland.Vcl.Units.SysUtils.ExtractFileName(saveDialog.FileName) ?? "";
                    unitName = unitName.Substring(0, Math.Max(0, unitName.Length - 4));
                    SWSystem.Units.SWSystem.FileMake(saveDialog.FileName, IWGlobal.Units.IWGlobal.GTestFramework.GenereateTestUnit(unitName), true);
                }
            } finally {
                saveDialog.Free();
            }
        }
        /// <summary>
        /// One-shot show handler: on first display it hides into the tray if that option is on,
        /// then clears OnShow so later shows behave normally.
        /// </summary>
        protected internal void OnFirstShow(object Sender) {
            Application_Minimize(Sender);
            OnShow = null;
        }
        /// <summary>
        /// Saves settings to the same .iwb file InitializeForm read, but only when the global HTTP
        /// server is being removed and FServer still exists; FreeNotification in InitializeForm
        /// arranges this call. The speed is read from the HTTP server, so it stores whatever limit
        /// was last pushed there.
        /// </summary>
        protected override void Notification(System.ComponentModel.Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            if ((Operation == TOperation.opRemove) && object.Equals(AComponent, IWHTTPServer.Units.IWHTTPServer.GHTTPServer) && (FServer != null)) {
                TIniFile iniFile;
                bool save;
                string fileName = Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Delphi.Units.System.ParamStr(0), ".iwb");
                save = true;
                if (save) {
                    iniFile = new TIniFile(fileName);
                    try {
                        try {
                            iniFile.WriteString("Main", "Parameters", FServer.Params);
                            iniFile.WriteBool("Main", "SSL", FServer.RunSSL);
                            iniFile.WriteBool("Main", "DebugInfo", FServer.DebugLog);
                            iniFile.WriteBool("Main", "HTML32", FServer.HTML32);
                            iniFile.WriteBool("Main", "WML", FServer.WML);
                            iniFile.WriteBool("Main", "XHTMLMP", FServer.XHTMLMP);
                            iniFile.WriteInteger("Main", "RunIn", (int)(byte)FServer.RunIn);
                            iniFile.WriteInteger("HTTP", "SpeedLimit", IWHTTPServer.Units.IWHTTPServer.GHTTPServer.BitsPerSec);
                            iniFile.WriteBool("Main", "RunMinimized", actnRunMinimized.Checked);
                            iniFile.WriteBool("Main", "RunInTray", actnRunTray.Checked);
                            // Asks the ini object to write the buffered values to the file before
                            // it is freed.
                            iniFile.UpdateFile();
                        } catch (System.Exception) {
                            // Ignore any error
                        }
                    } finally {
                        iniFile.Free();
                    }
                }
            }
        }
        /// <summary>
        /// Window hook installed by CreateTrayIcon on the application's main window. Tray callbacks
        /// carry the mouse event in LParam: a left double-click restores the window, and a right
        /// press opens popupMain at the cursor. Every tray message returns true, so it counts as
        /// handled; all other messages return false and pass on.
        /// </summary>
        public bool MessageHook(ref TMessage Msg) {
            bool result = false;
            int mouseMessage;
            TPoint cursorPos;
            if (Msg.Msg == WM_TRAYICON) {
                mouseMessage = (int)Msg.LParam;
                if (mouseMessage == WM_LBUTTONDBLCLK) {
                    RestoreActExecute(this);
                } else if (mouseMessage == WM_RBUTTONDOWN) {
                    Borland.Vcl.Units.Windows.GetCursorPos(out cursorPos);
                    popupMain.Popup(cursorPos.X, cursorPos.Y);
                }
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Chains to the CreateNew constructor, which builds an empty form, and then builds every
        /// control, action and menu in code.
        /// </summary>
        public TFormIWMain(System.ComponentModel.Component AOwner)
            : this(AOwner, 0, 0) {
            InitializeForm();
        }
        /// <summary>
        /// Disposed_ makes a second call do nothing. The tray icon is removed only if the tray
        /// check is on, matching how it was created, and both image lists are freed before the
        /// inherited destroy runs.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                if (actnRunTray.Checked) {
                    FreeTrayIcon();
                }
                object largeList = ilstLarge;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref largeList);
                ilstLarge = largeList as TImageList;
                object smallList = ilstSmall;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref smallList);
                ilstSmall = smallList as TImageList;
                base.Destroy();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Null and empty messages are dropped, so blank server log lines add no empty rows.
        /// </summary>
        public void Log(string AMsg) {
            if (!string.IsNullOrEmpty(AMsg)) {
                memoLog.Lines.Add(AMsg);
            }
        }
        /// <summary>
        /// Zero and negative counts are skipped; 1234567 logs ' Bytes: 1,234,567', with the
        /// separator taken from the current locale.
        /// </summary>
        public void LogBytes(int ABytes) {
            if (ABytes > 0) {
                memoLog.Lines.Add(" Bytes: " + Borland.Vcl.Units.SysUtils.FormatFloat("##,###,##0", (double)ABytes));
            }
        }
        /// <summary>
        /// Hooks the main window first so that MessageHook is in place before tray callbacks can
        /// arrive, then hands FIconData to the shell.
        /// </summary>
        public void CreateTrayIcon() {
            Borland.Vcl.Units.Forms.Application.HookMainWindow(new TWindowHook(MessageHook));
            Borland.Vcl.Units.ShellAPI.Shell_NotifyIcon((uint)0, ref FIconData);
        }
        /// <summary>
        /// Undoes CreateTrayIcon in the reverse order: the shell call on the icon record comes
        /// first, then the hook is removed.
        /// </summary>
        public void FreeTrayIcon() {
            Borland.Vcl.Units.ShellAPI.Shell_NotifyIcon((uint)2, ref FIconData);
            Borland.Vcl.Units.Forms.Application.UnhookMainWindow(new TWindowHook(MessageHook));
        }
        [TIdentifier("CreateNew")]
        public TFormIWMain(System.ComponentModel.Component AOwner, int Dummy, Borland.Vcl.__n42ae3995bb5a27f8201ec102 AKind)
            : base(AOwner, Dummy, AKind) {
        }
        /// <summary>
        /// Shows the device picture for the chosen simulation, or hides it for index 0. The
        /// unsigned cast checks the range with one compare: items 1..3 give 0..2, while ItemIndex
        /// -1 gives -2, which becomes a huge unsigned value and throws. LockWindowUpdate holds
        /// repainting while the bitmap is replaced, and the finally block releases it even if
        /// loading throws.
        /// </summary>
        private static void UpdateDeviceImage(TFormIWMain AForm) {
            int index = AForm.cboxSimulator.ItemIndex;
            if (index == 0) {
                AForm.imgDevice.Visible = false;
            } else {
                Borland.Vcl.Units.Windows.LockWindowUpdate(AForm.Handle);
                try {
                    AForm.imgDevice.Visible = true;
                    // A fresh bitmap is assigned on each call before loading into it.
                    AForm.imgDevice.Picture.Bitmap = new TBitmap();
                    TBitmap bitmap = AForm.imgDevice.Picture.Bitmap;
                    string[] names = IWMain.Units.IWMain.dhu;
                    int nameIndex = AForm.cboxSimulator.ItemIndex - 1;
                    if ((uint)nameIndex > 2u) {
                        throw new System.Exception("Case value out of range.");
                    }
                    bitmap.LoadFromResourceName(names[nameIndex], "IWMainIcons", Assembly.GetExecutingAssembly(), (System.Globalization.CultureInfo)null);
                } finally {
                    Borland.Vcl.Units.Windows.LockWindowUpdate(0);
                }
            }
        }
        /// <summary>
        /// Same scheme as UpdateDeviceImage, but index 7 (custom) also hides the image, and items
        /// 1..6 map to names 0..5. The existing bitmap is loaded into rather than replaced.
        /// </summary>
        private static void UpdateSpeedImage(TFormIWMain AForm) {
            int index = AForm.cboxSpeed.ItemIndex;
            if (index == 0 || index == 7) {
                AForm.imgSpeed.Visible = false;
            } else {
                Borland.Vcl.Units.Windows.LockWindowUpdate(AForm.Handle);
                try {
                    AForm.imgSpeed.Visible = true;
                    TBitmap bitmap = AForm.imgSpeed.Picture.Bitmap;
                    string[] names = IWMain.Units.IWMain.fab768a3d7ec66e0;
                    int nameIndex = AForm.cboxSpeed.ItemIndex - 1;
                    if ((uint)nameIndex > 5u) {
                        throw new System.Exception("Case value out of range.");
                    }
                    bitmap.LoadFromResourceName(names[nameIndex], "IWMainIcons", Assembly.GetExecutingAssembly(), (System.Globalization.CultureInfo)null);
                } finally {
                    Borland.Vcl.Units.Windows.LockWindowUpdate(0);
                }
            }
        }
        /// <summary>
        /// Creates the main menu and the tray popup, binding most items to actions so that they
        /// share captions, checks and enabled state with the toolbar. Items captioned '-' act as
        /// separators. The tree is assembled by the Add calls at the end, and the main menu takes
        /// images from ilstSmall, so CreateImageLists must run first.
        /// </summary>
        private static void CreateMenus(TFormIWMain AForm) {
            AForm.menuMain = new TMainMenu(AForm);
            AForm.menuItemScriptRecorder = new TMenuItem(AForm);
            AForm.menuItemStartRecording = new TMenuItem(AForm);
            AForm.menuItemStopRecording = new TMenuItem(AForm);
            AForm.menuItemSaveRecording = new TMenuItem(AForm);
            AForm.popupMain = new TPopupMenu(AForm);
            AForm.Debug1 = new TMenuItem(AForm);
            AForm.Default1 = new TMenuItem(AForm);
            AForm.File1 = new TMenuItem(AForm);
            AForm.FireFox1 = new TMenuItem(AForm);
            AForm.LargeIcons1 = new TMenuItem(AForm);
            AForm.InternetExplorer1 = new TMenuItem(AForm);
            AForm.Mozilla1 = new TMenuItem(AForm);
            AForm.N1 = new TMenuItem(AForm);
            AForm.N2 = new TMenuItem(AForm);
            AForm.N3 = new TMenuItem(AForm);
            AForm.N4 = new TMenuItem(AForm);
            AForm.N5 = new TMenuItem(AForm);
            AForm.N6 = new TMenuItem(AForm);
            AForm.N7 = new TMenuItem(AForm);
            AForm.Netscape1 = new TMenuItem(AForm);
            AForm.Tools1 = new TMenuItem(AForm);
            AForm.Opera1 = new TMenuItem(AForm);
            AForm.PopupTitle = new TMenuItem(AForm);
            AForm.ResetSentdata1 = new TMenuItem(AForm);
            AForm.ResetSessions1 = new TMenuItem(AForm);
            AForm.Restore1 = new TMenuItem(AForm);
            AForm.Run1 = new TMenuItem(AForm);
            AForm.RuninTrayicon1 = new TMenuItem(AForm);
            AForm.RunMinimized1 = new TMenuItem(AForm);
            AForm.Settings1 = new TMenuItem(AForm);
            AForm.Shutdown1 = new TMenuItem(AForm);
            AForm.Shutdown2 = new TMenuItem(AForm);
            AForm.SmallIcons1 = new TMenuItem(AForm);
            AForm.UseSSL1 = new TMenuItem(AForm);
            AForm.View1 = new TMenuItem(AForm);
            AForm.Browser1 = new TMenuItem(AForm);
            AForm.CopyStartURL1 = new TMenuItem(AForm);

            TMenuItem restoreItem;
            TMainMenu mainMenu = AForm.menuMain;
            mainMenu.Name = "menuMain";
            mainMenu.Images = AForm.ilstSmall;
            TMenuItem scriptRecorderItem = AForm.menuItemScriptRecorder;
            scriptRecorderItem.Name = "menuItemScriptRecorder";
            scriptRecorderItem.Caption = "Script Recorder";
            TMenuItem startRecordingItem = AForm.menuItemStartRecording;
            startRecordingItem.Name = "menuItemStartRecording";
            startRecordingItem.Action = AForm.actionStartRecording;
            TMenuItem stopRecordingItem = AForm.menuItemStopRecording;
            stopRecordingItem.Name = "menuItemStopRecording";
            stopRecordingItem.Action = AForm.actionStopRecording;
            TMenuItem saveRecordingItem = AForm.menuItemSaveRecording;
            saveRecordingItem.Name = "menuItemSaveRecording";
            saveRecordingItem.Action = AForm.actionSaveRecording;
            TMenuItem debugItem = AForm.Debug1;
            debugItem.Name = "Debug1";
            debugItem.Action = AForm.actnDebug;
            TMenuItem defaultItem = AForm.Default1;
            defaultItem.Name = "Default1";
            defaultItem.Action = AForm.actnBrowserDefault;
            TMenuItem fileItem = AForm.File1;
            fileItem.Name = "File1";
            fileItem.Caption = "File";
            TMenuItem fireFoxItem = AForm.FireFox1;
            fireFoxItem.Name = "FireFox1";
            fireFoxItem.Action = AForm.actnFireFox;
            TMenuItem largeIconsItem = AForm.LargeIcons1;
            largeIconsItem.Name = "LargeIcons1";
            largeIconsItem.Action = AForm.actnLargeIcons;
            TMenuItem ieItem = AForm.InternetExplorer1;
            ieItem.Name = "InternetExplorer1";
            ieItem.Action = AForm.actnIE;
            TMenuItem mozillaItem = AForm.Mozilla1;
            mozillaItem.Name = "Mozilla1";
            mozillaItem.Action = AForm.actnMozilla;
            TMenuItem n1 = AForm.N1;
            n1.Name = "N1";
            n1.Caption = "-";
            TMenuItem n2 = AForm.N2;
            n2.Name = "N2";
            n2.Caption = "-";
            TMenuItem n3 = AForm.N3;
            n3.Name = "N3";
            n3.Caption = "-";
            TMenuItem n4 = AForm.N4;
            n4.Name = "N4";
            n4.Caption = "-";
            TMenuItem n5 = AForm.N5;
            n5.Name = "N5";
            n5.Caption = "-";
            TMenuItem n6 = AForm.N6;
            n6.Name = "N6";
            n6.Caption = "-";
            TMenuItem n7 = AForm.N7;
            n7.Name = "N7";
            n7.Caption = "-";
            TMenuItem netscapeItem = AForm.Netscape1;
            netscapeItem.Name = "Netscape1";
            netscapeItem.Action = AForm.actnNetscape;
            TMenuItem toolsItem = AForm.Tools1;
            toolsItem.Name = "ools1";
            toolsItem.Caption = "Tools";
            TMenuItem operaItem = AForm.Opera1;
            operaItem.Name = "Opera1";
            operaItem.Action = AForm.actnOpera;
            TMenuItem popupTitleItem = AForm.PopupTitle;
            popupTitleItem.Name = "PopupTitle";
            popupTitleItem.Caption = Borland.Vcl.Units.Forms.Application.Title;
            TMenuItem resetSentDataItem = AForm.ResetSentdata1;
            resetSentDataItem.Name = "ResetSentdata1";
            resetSentDataItem.Action = AForm.actnResetBytes;
            TMenuItem resetSessionsItem = AForm.ResetSessions1;
            resetSessionsItem.Name = "ResetSessions1";
            resetSessionsItem.Action = AForm.actnResetSessions;
            restoreItem = AForm.Restore1;
            restoreItem.Name = "Restore1";
            restoreItem.Caption = "Restore";
            // Restore has its own click handler instead of an action and is the popup's default
            // item, shown emphasised.
            restoreItem.OnClick = new TNotifyEvent(AForm.RestoreActExecute);
            restoreItem.Default = true;
            TMenuItem runItem = AForm.Run1;
            runItem.Name = "Run1";
            runItem.Action = AForm.actnExecute;
            TMenuItem runInTrayItem = AForm.RuninTrayicon1;
            runInTrayItem.Name = "RuninTrayicon1";
            runInTrayItem.Action = AForm.actnRunTray;
            TMenuItem runMinimizedItem = AForm.RunMinimized1;
            runMinimizedItem.Name = "RunMinimized1";
            runMinimizedItem.Action = AForm.actnRunMinimized;
            TMenuItem settingsItem = AForm.Settings1;
            settingsItem.Name = "Settings1";
            settingsItem.Caption = "Settings";
            TMenuItem shutdownItem = AForm.Shutdown1;
            shutdownItem.Name = "Shutdown1";
            shutdownItem.Action = AForm.actnShutdown;
            TMenuItem shutdownItem2 = AForm.Shutdown2;
            shutdownItem2.Name = "Shutdown2";
            shutdownItem2.Action = AForm.actnShutdown;
            TMenuItem smallIconsItem = AForm.SmallIcons1;
            smallIconsItem.Name = "SmallIcons1";
            smallIconsItem.Action = AForm.actnSmallIcons;
            TMenuItem useSSLItem = AForm.UseSSL1;
            useSSLItem.Name = "UseSSL1";
            useSSLItem.Action = AForm.actnUseSSL;
            TMenuItem viewItem = AForm.View1;
            viewItem.Name = "View1";
            viewItem.Caption = "View";
            TMenuItem browserItem = AForm.Browser1;
            browserItem.Name = "Browser1";
            browserItem.Caption = "Browser";
            TMenuItem copyStartURLItem = AForm.CopyStartURL1;
            copyStartURLItem.Name = "CopyStartURL1";
            copyStartURLItem.Action = AForm.actnCopyLink;
            TPopupMenu popupMenu = AForm.popupMain;
            popupMenu.Name = "popupMain";
            // Top-level order is File, Settings, Tools, Script Recorder. The popup holds the
            // title, a separator, Restore, and a second Shutdown item bound to the same action as
            // the one under File.
            AForm.menuMain.Items.Add(new TMenuItem[] { AForm.File1, AForm.Settings1, AForm.Tools1, AForm.menuItemScriptRecorder });
            AForm.menuItemScriptRecorder.Add(new TMenuItem[] { AForm.menuItemStartRecording, AForm.menuItemStopRecording, AForm.menuItemSaveRecording });
            AForm.File1.Add(new TMenuItem[] { AForm.Run1, AForm.N1, AForm.Shutdown1 });
            AForm.Settings1.Add(new TMenuItem[] { AForm.View1, AForm.N5, AForm.Debug1, AForm.UseSSL1, AForm.N4,
                AForm.RunMinimized1, AForm.RuninTrayicon1, AForm.N3, AForm.Browser1 });
            AForm.View1.Add(new TMenuItem[] { AForm.SmallIcons1, AForm.LargeIcons1 });
            AForm.Browser1.Add(new TMenuItem[] { AForm.Default1, AForm.N7, AForm.InternetExplorer1, AForm.FireFox1, AForm.Opera1,
                AForm.Mozilla1, AForm.Netscape1 });
            AForm.Tools1.Add(new TMenuItem[] { AForm.CopyStartURL1, AForm.N2, AForm.ResetSessions1, AForm.ResetSentdata1 });
            AForm.popupMain.Items.Add(new TMenuItem[] { AForm.PopupTitle, AForm.N6, AForm.Restore1, AForm.Shutdown2 });
        }
        /// <summary>
        /// Two lists with the same bitmaps in the same order, at 16 and 24 pixels. The add order
        /// defines the image indexes used elsewhere: 0 is the first bitmap, used by the execute and
        /// default-browser actions; 5 is the about button's; and 6..10 are the browser actions. Any
        /// load failure is replaced by an exception carrying RSToolBarError.
        /// </summary>
        private static void CreateImageLists(TFormIWMain AForm) {
            AForm.ilstLarge = new TImageList(AForm);
            AForm.ilstSmall = new TImageList(AForm);
            TImageList largeList = AForm.ilstLarge;
            largeList.Name = "ilstLarge";
            largeList.Width = 24;
            largeList.Height = 24;
            TImageList smallList = AForm.ilstSmall;
            smallList.Name = "ilstSmall";
            smallList.Width = 16;
            smallList.Height = 16;

            try {
                // Two different mask colours are passed: one for the first eleven bitmaps of each
                // list and another for the last five.
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_HTTP_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_COPY_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_CLEAN_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_DEBUG_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_HTTPS_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_ABOUT_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_OPERA_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_FIREFOX_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_IE_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_MOZILLA_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_NETSCAPE_SMALL"), (TColor)16711935);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_SETSPEED_SMALL"), (TColor)8421504);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_SIMULATEHTML32_SMALL"), (TColor)8421504);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_PARAMS_SMALL"), (TColor)8421504);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_SIMULATEWML_SMALL"), (TColor)8421504);
                AForm.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_SIMULATEXHTMLMP"), (TColor)8421504);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_HTTP_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_COPY_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_CLEAN_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_DEBUG_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_HTTPS_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_ABOUT_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_OPERA_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_FIREFOX_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_IE_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_MOZILLA_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_NETSCAPE_LARGE"), (TColor)16711935);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_SETSPEED_LARGE"), (TColor)8421504);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_SIMULATEHTML32_LARGE"), (TColor)8421504);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_PARAMS_LARGE"), (TColor)8421504);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_SIMULATEWML_LARGE"), (TColor)8421504);
                AForm.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_SIMULATEXHTMLMP"), (TColor)8421504);
            } catch (System.Exception) {
                throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSToolBarError);
            }
        }
        /// <summary>
        /// Names are upper-cased before lookup, so callers may pass any case; each call returns a
        /// new bitmap loaded from the named resource set in the running assembly.
        /// </summary>
        private static TBitmap LoadToolbarBitmap(string AName) {
            AName = Borland.Vcl.Units.SysUtils.UpperCase(AName);
            TBitmap bitmap = new TBitmap();
            bitmap.LoadFromResourceName(AName, "IWMainToolbarImages", Assembly.GetExecutingAssembly(), (System.Globalization.CultureInfo)null);
            return bitmap;
        }
        private static TIcon LoadResourceIcon(string AName) {
            AName = Borland.Vcl.Units.SysUtils.UpperCase(AName);
            TIcon icon = new TIcon();
            icon.LoadFromResourceName(AName, "IWMainIcons", Assembly.GetExecutingAssembly(), (System.Globalization.CultureInfo)null);
            return icon;
        }

        /// <summary>
        /// Creates every action and the list that hosts them. The list's OnUpdate is
        /// ActionListUpdate, which keeps checks and enabled states current, and its Images is
        /// ilstLarge. The ImageIndex values refer to the add order in CreateImageLists.
        /// </summary>
        private static void CreateActions(TFormIWMain AForm) {
            AForm.actnBrowserDefault = new TAction(AForm);
            AForm.actnCopyLink = new TAction(AForm);
            AForm.actnDebug = new TAction(AForm);
            AForm.actnExecute = new TAction(AForm);
            AForm.actnFireFox = new TAction(AForm);
            AForm.actnIE = new TAction(AForm);
            AForm.actnLargeIcons = new TAction(AForm);
            AForm.actnMozilla = new TAction(AForm);
            AForm.actnNetscape = new TAction(AForm);
            AForm.actnOpera = new TAction(AForm);
            AForm.actnResetBytes = new TAction(AForm);
            AForm.actnResetSessions = new TAction(AForm);
            AForm.actnRunMinimized = new TAction(AForm);
            AForm.actnRunTray = new TAction(AForm);
            AForm.actnShutdown = new TAction(AForm);
            AForm.actnSmallIcons = new TAction(AForm);
            AForm.actnUseSSL = new TAction(AForm);
            AForm.actionStartRecording = new TAction(AForm);
            AForm.actionStopRecording = new TAction(AForm);
            AForm.actionSaveRecording = new TAction(AForm);
            AForm.alstMain = new TActionList(AForm);
            TAction executeAction, ieAction, fireFoxAction, operaAction;
            TActionList actionList = AForm.alstMain;
            actionList.Name = "alstMain";
            actionList.Images = AForm.ilstLarge;
            actionList.OnUpdate = new TActionEvent(AForm.ActionListUpdate);
            executeAction = AForm.actnExecute;
            executeAction.ActionList = AForm.alstMain;
            executeAction.Name = "actnExecute";
            executeAction.Category = "File";
            executeAction.Caption = "Execute";
            executeAction.Hint = "Execute";
            executeAction.ImageIndex = 0;
            executeAction.ShortCut = (TShortCut)VK_F9;
            executeAction.OnExecute = new TNotifyEvent(AForm.ExecuteActExecute);
            TAction copyLinkAction = AForm.actnCopyLink;
            copyLinkAction.ActionList = AForm.alstMain;
            copyLinkAction.Name = "actnCopyLink";
            copyLinkAction.Category = "Tools";
            copyLinkAction.Caption = "Copy Start URL";
            copyLinkAction.Hint = "Copy Start URL";
            copyLinkAction.ImageIndex = 1;
            copyLinkAction.OnExecute = new TNotifyEvent(AForm.CopyStartURLActExecute);
            TAction resetSessionsAction = AForm.actnResetSessions;
            resetSessionsAction.ActionList = AForm.alstMain;
            resetSessionsAction.Name = "actnResetSessions";
            resetSessionsAction.Category = "Tools";
            resetSessionsAction.Caption = "Reset Sessions";
            resetSessionsAction.Hint = "Reset Sessions";
            resetSessionsAction.ImageIndex = 2;
            resetSessionsAction.OnExecute = new TNotifyEvent(AForm.ReSetSessionActExecute);
            TAction shutdownAction = AForm.actnShutdown;
            shutdownAction.ActionList = AForm.alstMain;
            shutdownAction.Name = "actnShutdown";
            shutdownAction.Category = "File";
            shutdownAction.Caption = "Shutdown";
            shutdownAction.Hint = "Shutdown";
            shutdownAction.OnExecute = new TNotifyEvent(AForm.ShutdownActExecute);
            TAction resetBytesAction = AForm.actnResetBytes;
            resetBytesAction.ActionList = AForm.alstMain;
            resetBytesAction.Name = "actnResetBytes";
            resetBytesAction.Category = "Tools";
            resetBytesAction.Caption = "Reset Sent data";
            resetBytesAction.Hint = "Reset Sent Data";
            resetBytesAction.OnExecute = new TNotifyEvent(AForm.ResetBytesActExecute);
            TAction debugAction = AForm.actnDebug;
            debugAction.ActionList = AForm.alstMain;
            debugAction.Name = "actnDebug";
            debugAction.Category = "Settings";
            debugAction.Caption = "Debug Log";
            debugAction.Hint = "Debug Log";
            debugAction.ImageIndex = 3;
            debugAction.OnExecute = new TNotifyEvent(AForm.DebugLogActExecute);
            TAction runMinimizedAction = AForm.actnRunMinimized;
            runMinimizedAction.ActionList = AForm.alstMain;
            runMinimizedAction.Name = "actnRunMinimized";
            runMinimizedAction.Category = "Settings";
            runMinimizedAction.Caption = "Run Minimized";
            runMinimizedAction.Hint = "Run Minimized";
            runMinimizedAction.OnExecute = new TNotifyEvent(AForm.RunMinimizedActExecute);
            TAction runTrayAction = AForm.actnRunTray;
            runTrayAction.ActionList = AForm.alstMain;
            runTrayAction.Name = "actnRunTray";
            runTrayAction.Category = "Settings";
            runTrayAction.Caption = "Run in Tray icon";
            runTrayAction.Hint = "Run in Tray icon";
            runTrayAction.OnExecute = new TNotifyEvent(AForm.RunInTrayActExecute);
            TAction browserDefaultAction = AForm.actnBrowserDefault;
            browserDefaultAction.ActionList = AForm.alstMain;
            browserDefaultAction.Name = "actnBrowserDefault";
            browserDefaultAction.Category = "Browser";
            browserDefaultAction.Caption = "Browser";
            browserDefaultAction.Hint = "Default Browser";
            browserDefaultAction.ImageIndex = 0;
            browserDefaultAction.OnExecute = new TNotifyEvent(AForm.BrowserDefaultActExecute);
            TAction useSSLAction = AForm.actnUseSSL;
            useSSLAction.ActionList = AForm.alstMain;
            useSSLAction.Name = "actnUseSSL";
            useSSLAction.Category = "Tools";
            useSSLAction.Caption = "Use SSL";
            useSSLAction.Hint = "Use SSL";
            useSSLAction.ImageIndex = 4;
            useSSLAction.OnExecute = new TNotifyEvent(AForm.UseSSLActExecute);
            TAction smallIconsAction = AForm.actnSmallIcons;
            smallIconsAction.ActionList = AForm.alstMain;
            smallIconsAction.Name = "actnSmallIcons";
            smallIconsAction.Category = "Settings";
            smallIconsAction.Caption = "Small Icons";
            smallIconsAction.Hint = "Small Icons";
            smallIconsAction.OnExecute = new TNotifyEvent(AForm.SmallIconsActExecute);
            TAction largeIconsAction = AForm.actnLargeIcons;
            largeIconsAction.ActionList = AForm.alstMain;
            largeIconsAction.Name = "actnLargeIcons";
            largeIconsAction.Category = "Settings";
            largeIconsAction.Caption = "Large Icons";
            largeIconsAction.Hint = "Large Icons";
            // Initial check only; ActionListUpdate recomputes it from the toolbar's list on the
            // next update.
            largeIconsAction.Checked = true;
            largeIconsAction.OnExecute = new TNotifyEvent(AForm.LargeIconsActExecute);
            ieAction = AForm.actnIE;
            ieAction.ActionList = AForm.alstMain;
            ieAction.Name = "actnIE";
            ieAction.Category = "Browser";
            ieAction.Caption = "Internet Explorer";
            ieAction.Hint = "Internet Explorer";
            ieAction.ImageIndex = 8;
            // Ctrl plus letter shortcut: 0x4000 | 'I' (0x49) = 0x4049; the other browser shortcuts
            // follow the same pattern.
            ieAction.ShortCut = (TShortCut)(scCtrl | 'I');
            ieAction.OnExecute = new TNotifyEvent(AForm.BrowserIeActExecute);
            fireFoxAction = AForm.actnFireFox;
            fireFoxAction.ActionList = AForm.alstMain;
            fireFoxAction.Name = "actnFireFox";
            fireFoxAction.Category = "Browser";
            fireFoxAction.Caption = "FireFox";
            fireFoxAction.Hint = "FireFox";
            fireFoxAction.ImageIndex = 7;
            fireFoxAction.ShortCut = (TShortCut)(scCtrl | 'F');
            fireFoxAction.OnExecute = new TNotifyEvent(AForm.BrowserFireFoxActExecute);
            operaAction = AForm.actnOpera;
            operaAction.ActionList = AForm.alstMain;
            operaAction.Name = "actnOpera";
            operaAction.Category = "Browser";
            operaAction.Caption = "Opera";
            operaAction.Hint = "Opera";
            operaAction.ImageIndex = 6;
            operaAction.ShortCut = (TShortCut)(scCtrl | 'P');
            operaAction.OnExecute = new TNotifyEvent(AForm.BrowserOperaActExecute);
            TAction mozillaAction = AForm.actnMozilla;
            mozillaAction.ActionList = AForm.alstMain;
            mozillaAction.Name = "actnMozilla";
            mozillaAction.Category = "Browser";
            mozillaAction.Caption = "Mozilla";
            mozillaAction.Hint = "Mozilla";
            mozillaAction.ImageIndex = 9;
            mozillaAction.ShortCut = (TShortCut)(scCtrl | 'M');
            mozillaAction.OnExecute = new TNotifyEvent(AForm.BrowserMozillaActExecute);
            TAction netscapeAction = AForm.actnNetscape;
            netscapeAction.ActionList = AForm.alstMain;
            netscapeAction.Name = "actnNetscape";
            netscapeAction.Category = "Browser";
            netscapeAction.Caption = "Netscape";
            netscapeAction.Hint = "Netscape";
            netscapeAction.ImageIndex = 10;
            netscapeAction.ShortCut = (TShortCut)(scCtrl | 'N');
            netscapeAction.OnExecute = new TNotifyEvent(AForm.BrowserNetscapeActExecute);
            // The recording actions carry no category or image; their enabled state comes from
            // ActionListUpdate.
            TAction startRecordingAction = AForm.actionStartRecording;
            startRecordingAction.ActionList = AForm.alstMain;
            startRecordingAction.Name = "actionStartRecording";
            startRecordingAction.Caption = "Start";
            startRecordingAction.OnExecute = new TNotifyEvent(AForm.actionStartRecordingExecute);
            TAction stopRecordingAction = AForm.actionStopRecording;
            stopRecordingAction.ActionList = AForm.alstMain;
            stopRecordingAction.Name = "actionStopRecording";
            stopRecordingAction.Caption = "Stop";
            stopRecordingAction.OnExecute = new TNotifyEvent(AForm.actionStopRecordingExecute);
            TAction saveRecordingAction = AForm.actionSaveRecording;
            saveRecordingAction.ActionList = AForm.alstMain;
            saveRecordingAction.Name = "actionSaveRecording";
            saveRecordingAction.Caption = "Save";
            saveRecordingAction.OnExecute = new TNotifyEvent(AForm.actionSaveRecordingExecute);
        }
        /// <summary>
        /// Picks the largest unit the value strictly exceeds, with integer division truncating. For
        /// example, 500 gives '500 bytes' and 1500 gives '1 KB'. Exactly 1048576 gives '1,024 KB'
        /// because the test is strict, and 2000000000 gives '1,907 MB'. Negative values stay in
        /// bytes.
        /// </summary>
        private static string FormatByteSize(int ABytes) {
            int size = ABytes;
            string result;
            string unit = " bytes";
            if (ABytes > 1048576) {
                size = ABytes / 1048576;
                unit = " MB";
            } else if (ABytes > 1024) {
                size = ABytes / 1024;
                unit = " KB";
            }
            result = Borland.Vcl.Units.SysUtils.FormatFloat("##,###,##0", (double)size) + unit;
            return result;
        }
    }

}
