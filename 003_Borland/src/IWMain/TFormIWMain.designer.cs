using System;
using Borland.Vcl;
using Borland.Delphi;

namespace IWMain
{
	public partial class TFormIWMain: Borland.Vcl.TForm {
    internal Borland.Vcl.TToolBar tbarMain;
    internal Borland.Vcl.TToolButton butnExecute, butnCopyLink, butnResetSession, ToolButton4, butnDebugLog, butnUseSSL, ToolButton7, butnHelp;
    internal Borland.Vcl.TComboBox cboxSimulator, cboxSpeed;
    internal Borland.Vcl.TEdit editParams, FCustomSpeedEdit;
    internal Borland.Vcl.TImage imgDevice, imgSpeed;
    internal Borland.Vcl.TLabel lablData, lablSessions, lablTextDevice, lablTextParams, lablTextSent, lablTextSession, lablTextSpeed, FCustomSpeedLabel;
    internal Borland.Vcl.TMemo memoLog;
    internal Borland.Vcl.TPageControl pctrlMain;
    internal Borland.Vcl.TTabSheet tabsLog, tabsServer;
    internal Borland.Vcl.TImageList ilstLarge, ilstSmall;
    internal Borland.Vcl.TActionList alstMain;
    internal Borland.Vcl.TAction actnBrowserDefault, actnCopyLink, actnDebug, actnExecute, actnFireFox, actnIE, actnLargeIcons, actnMozilla, actnNetscape, actnOpera, actnResetBytes, actnResetSessions, actnRunMinimized, actnRunTray, actnShutdown, actnSmallIcons, actnUseSSL, actionStartRecording, actionStopRecording, actionSaveRecording;
    internal Borland.Vcl.TMainMenu menuMain;
    internal Borland.Vcl.TPopupMenu popupMain;
    internal Borland.Vcl.TMenuItem menuItemScriptRecorder, menuItemStartRecording, menuItemStopRecording, menuItemSaveRecording, Debug1, Default1, File1, FireFox1, LargeIcons1, InternetExplorer1, Mozilla1, N1, N2, N3, N4, N5, N6, N7, Netscape1, ools1, Opera1, PopupTitle, ResetSentdata1, ResetSessions1, Restore1, Run1, RuninTrayicon1, RunMinimized1, Settings1, Shutdown1, Shutdown2, SmallIcons1, UseSSL1, View1, Browser1, CopyStartURL1;
    internal IWStandAloneServer.TIWStandAloneServer FStandaloneServer;
    internal int FBitsPerSec, FSessionCount;
    internal Borland.Vcl._NOTIFYICONDATA FIconData;
    internal void InitForm()
    {
      CreateImageLists(this);
      CreateActions(this);
      CreateMenus(this);
      BorderIcons = Borland.Vcl.TBorderIcons.biSystemMenu | Borland.Vcl.TBorderIcons.biMinimize;
      FIconData.cbSize = ((uint)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Borland.Vcl._NOTIFYICONDATA))));
      FIconData.Wnd = Borland.Vcl.Units.Forms.Application.Handle;
      FIconData.uID = ((uint)(100));
      FIconData.uFlags = ((uint)((1 + 2 + 4)));
      FIconData.uCallbackMessage = ((uint)(1025));
      FIconData.hIcon = Borland.Vcl.Units.Forms.Application.Icon.Handle;
      FIconData.szTip = Borland.Vcl.Units.Forms.Application.Title;
      { Borland.Vcl.Units.Forms.Application.OnMinimize = MinimizeApp; };
      tbarMain = new Borland.Vcl.TToolBar(this);
      butnExecute = new Borland.Vcl.TToolButton(this);
      butnCopyLink = new Borland.Vcl.TToolButton(this);
      butnResetSession = new Borland.Vcl.TToolButton(this);
      ToolButton4 = new Borland.Vcl.TToolButton(this);
      butnDebugLog = new Borland.Vcl.TToolButton(this);
      butnUseSSL = new Borland.Vcl.TToolButton(this);
      ToolButton7 = new Borland.Vcl.TToolButton(this);
      butnHelp = new Borland.Vcl.TToolButton(this);
      cboxSimulator = new Borland.Vcl.TComboBox(this);
      cboxSpeed = new Borland.Vcl.TComboBox(this);
      editParams = new Borland.Vcl.TEdit(this);
      imgDevice = new Borland.Vcl.TImage(this);
      imgSpeed = new Borland.Vcl.TImage(this);
      lablData = new Borland.Vcl.TLabel(this);
      lablSessions = new Borland.Vcl.TLabel(this);
      lablTextDevice = new Borland.Vcl.TLabel(this);
      lablTextParams = new Borland.Vcl.TLabel(this);
      lablTextSent = new Borland.Vcl.TLabel(this);
      lablTextSession = new Borland.Vcl.TLabel(this);
      lablTextSpeed = new Borland.Vcl.TLabel(this);
      memoLog = new Borland.Vcl.TMemo(this);
      pctrlMain = new Borland.Vcl.TPageControl(this);
      tabsLog = new Borland.Vcl.TTabSheet(this);
      tabsServer = new Borland.Vcl.TTabSheet(this);
      //
      // tbarMain
      //
      {
        Borland.Vcl.TToolBar v = tbarMain;
        v.Name = "tbarMain";
        v.Parent = this;
        v.Left = 0;
        v.Top = 0;
        v.Align = TAlign.alTop;
        v.AutoSize = true;
        v.Caption = "tbarMain";
        v.Flat = true;
        v.Images = ilstLarge;
        v.TabOrder = 0;
        v.ShowHint = true;
      }
      {
        Borland.Vcl.TToolButton v = butnHelp;
        v.Parent = tbarMain;
        v.AutoSize = true;
        v.Hint = "About VCL for the Web";
        v.OnClick = menuAboutClick;
        v.ImageIndex = 5;
      }
      {
        Borland.Vcl.TToolButton v = ToolButton7;
        v.Parent = tbarMain;
        v.Width = 8;
        v.Style = TToolButtonStyle.tbsSeparator;
      }
      {
        Borland.Vcl.TToolButton v = butnUseSSL;
        v.Parent = tbarMain;
        v.Action = actnUseSSL;
      }
      {
        Borland.Vcl.TToolButton v = butnDebugLog;
        v.Parent = tbarMain;
        v.Action = actnDebug;
      }
      {
        Borland.Vcl.TToolButton v = ToolButton4;
        v.Parent = tbarMain;
        v.Width = 8;
        v.Style = TToolButtonStyle.tbsSeparator;
      }
      {
        Borland.Vcl.TToolButton v = butnResetSession;
        v.Parent = tbarMain;
        v.Action = actnResetSessions;
      }
      {
        Borland.Vcl.TToolButton v = butnCopyLink;
        v.Parent = tbarMain;
        v.Action = actnCopyLink;
      }
      {
        Borland.Vcl.TToolButton v = butnExecute;
        v.Parent = tbarMain;
        v.Action = actnExecute;
      }
      //
      // pctrlMain
      //
      {
        Borland.Vcl.TPageControl v = pctrlMain;
        v.Name = "pctrlMain";
        v.Parent = this;
        v.Left = 0;
        v.Top = 32;
        v.Width = 419;
        v.Height = 197;
        v.ActivePage = tabsLog;
        v.Align = TAlign.alClient;
        v.HotTrack = true;
        v.MultiLine = true;
        v.TabOrder = 1;
      }
      //
      // tabsServer
      //
      {
        Borland.Vcl.TTabSheet v = tabsServer;
        v.Name = "tabsServer";
        v.Parent = pctrlMain;
        v.PageControl = pctrlMain;
        v.BorderWidth = 5;
        v.Caption = "Server";
      }
      {
        Borland.Vcl.TLabel v = lablTextDevice;
        v.Name = "lablTextDevice";
        v.Parent = tabsServer;
        v.Left = 0;
        v.Top = 40;
        v.Width = 88;
        v.Height = 13;
        v.Caption = "Device Simulation ";
      }
      {
        Borland.Vcl.TImage v = imgDevice;
        v.Name = "imgDevice";
        v.Parent = tabsServer;
        v.Left = 264;
        v.Top = 27;
        v.Width = 32;
        v.Height = 32;
        v.AutoSize = true;
      }
      {
        Borland.Vcl.TLabel v = lablTextSpeed;
        v.Name = "lablTextSpeed";
        v.Parent = tabsServer;
        v.Left = 0;
        v.Top = 84;
        v.Width = 82;
        v.Height = 13;
        v.Caption = "Speed Simulation";
      }
      {
        Borland.Vcl.TImage v = imgSpeed;
        v.Name = "imgSpeed";
        v.Parent = tabsServer;
        v.Left = 264;
        v.Top = 75;
        v.AutoSize = true;
      }
      {
        Borland.Vcl.TLabel v = lablTextSent;
        v.Name = "lablTextSent";
        v.Parent = tabsServer;
        v.Left = 162;
        v.Top = 7;
        v.Width = 28;
        v.Height = 13;
        v.Caption = IWResourceStrings.Units.IWResourceStrings.RSLogTotalBytes;
      }
      {
        Borland.Vcl.TLabel v = lablTextSession;
        v.Name = "lablTextSession";
        v.Parent = tabsServer;
        v.Left = 0;
        v.Top = 7;
        v.Width = 81;
        v.Height = 13;
        v.Caption = "Active Sessions: ";
      }
      {
        Borland.Vcl.TLabel v = lablSessions;
        v.Name = "lablSessions";
        v.Parent = tabsServer;
        v.Left = 108;
        v.Top = 7;
        v.Width = 6;
        v.Height = 13;
        v.Caption = "0";
      }
      {
        Borland.Vcl.TLabel v = lablData;
        v.Name = "lablData";
        v.Parent = tabsServer;
        v.Left = 198;
        v.Top = 7;
        v.Width = 46;
        v.Height = 13;
        v.Caption = "0 bytes";
      }
      {
        Borland.Vcl.TLabel v = lablTextParams;
        v.Name = "lablTextParams";
        v.Parent = tabsServer;
        v.Left = 0;
        v.Top = 123;
        v.Width = 94;
        v.Height = 13;
        v.Caption = "Runtime parameters";
      }
      {
        Borland.Vcl.TComboBox v = cboxSimulator;
        v.Name = "cboxSimulator";
        v.Parent = tabsServer;
        v.Left = 108;
        v.Top = 36;
        v.Width = 145;
        v.Height = 21;
        v.Style = TComboBoxStyle.csDropDownList;
        v.ItemHeight = 13;
        v.ItemIndex = 0;
        v.TabOrder = 0;
        v.Text = "None";
        v.OnChange = cboxSimulatorChange;
        v.Items.Clear();
        v.Items.Add("None");
        v.Items.Add("PDA (HTML 3.2)");
        v.Items.Add("Mobile (WML)");
        v.Items.Add("Mobile (XHTML MP)");
      }
      {
        Borland.Vcl.TComboBox v = cboxSpeed;
        v.Name = "cboxSpeed";
        v.Parent = tabsServer;
        v.Left = 108;
        v.Top = 81;
        v.Width = 145;
        v.Height = 21;
        v.Style = TComboBoxStyle.csDropDownList;
        v.ItemHeight = 13;
        v.ItemIndex = 0;
        v.TabOrder = 1;
        v.Text = "None";
        v.OnChange = cboxSpeedChange;
        v.Items.Clear();
        v.Items.Add("None");
        v.Items.Add("Dial-up 28.8 kbps");
        v.Items.Add("Dial-up 33.6 kbps");
        v.Items.Add("ISDN 64 kbps");
        v.Items.Add("ISDN 128 kbps");
        v.Items.Add("DSL/Cabel 384 kbps");
        v.Items.Add("Ethernet 10 mbps");
        v.Items.Add("Custom...");
      }
      {
        Borland.Vcl.TEdit v = editParams;
        v.Name = "editParams";
        v.Parent = tabsServer;
        v.Left = 108;
        v.Top = 120;
        v.Width = 208;
        v.Height = 21;
        v.TabOrder = 2;
      }
      //
      // tabsLog
      //
      {
        Borland.Vcl.TTabSheet v = tabsLog;
        v.Name = "tabsLog";
        v.Parent = pctrlMain;
        v.PageControl = pctrlMain;
        v.BorderWidth = 5;
        v.Caption = "Log";
        v.ImageIndex = 1;
      }
      {
        Borland.Vcl.TMemo v = memoLog;
        v.Name = "memoLog";
        v.Parent = tabsLog;
        v.Left = 0;
        v.Top = 0;
        v.Width = 401;
        v.Height = 159;
        v.Align = TAlign.alClient;
        v.ReadOnly = true;
        v.ScrollBars = TScrollStyle.ssVertical;
        v.TabOrder = 0;
        
        memoLog.Clear();
      }
      {
        Borland.Vcl.TLabel v = lablTextDevice;
        v.Name = "lablTextDevice";
        v.Parent = tabsServer;
        v.Left = 0;
        v.Top = 40;
        v.Width = 88;
        v.Height = 13;
        v.Caption = "Device Simulation ";
      }
      {
        Borland.Vcl.TImage v = imgDevice;
        v.Name = "imgDevice";
        v.Parent = tabsServer;
        v.Left = 264;
        v.Top = 27;
        v.Width = 32;
        v.Height = 32;
        v.AutoSize = true;
      }
      {
        Borland.Vcl.TLabel v = lablTextSpeed;
        v.Name = "lablTextSpeed";
        v.Parent = tabsServer;
        v.Left = 0;
        v.Top = 84;
        v.Width = 82;
        v.Height = 13;
        v.Caption = "Speed Simulation";
      }
      {
        Borland.Vcl.TImage v = imgSpeed;
        v.Name = "imgSpeed";
        v.Parent = tabsServer;
        v.Left = 264;
        v.Top = 71;
        v.Width = 32;
        v.Height = 32;
        v.AutoSize = true;
      }
      {
        Borland.Vcl.TLabel v = lablTextSent;
        v.Name = "lablTextSent";
        v.Parent = tabsServer;
        v.Left = 162;
        v.Top = 7;
        v.Width = 28;
        v.Height = 13;
        v.Caption = "Sent: ";
      }
      {
        Borland.Vcl.TLabel v = lablTextSession;
        v.Name = "lablTextSession";
        v.Parent = tabsServer;
        v.Left = 0;
        v.Top = 7;
        v.Width = 81;
        v.Height = 13;
        v.Caption = "Active Sessions: ";
      }
      {
        Borland.Vcl.TLabel v = lablTextParams;
        v.Name = "lablTextParams";
        v.Parent = tabsServer;
        v.Left = 0;
        v.Top = 123;
        v.Height = 13;
        v.Caption = "Runtime parameters";
        v.AutoSize = true;
      }
      {
        Borland.Vcl.TComboBox v = cboxSimulator;
        v.Name = "cboxSimulator";
        v.Parent = tabsServer;
        v.Left = 108;
        v.Top = 36;
        v.Width = 145;
        v.Height = 21;
        v.Style = TComboBoxStyle.csDropDownList;
        v.ItemHeight = 13;
        v.ItemIndex = 0;
        v.TabOrder = 0;
        v.Text = "None";
        v.OnChange = cboxSimulatorChange;
        v.Items.Clear();
        v.Items.Add("None");
        v.Items.Add("PDA (HTML 3.2)");
        v.Items.Add("Mobile (WML)");
        v.Items.Add("Mobile (XHTML MP)");
      }
      {
        Borland.Vcl.TComboBox v = cboxSpeed;
        v.Name = "cboxSpeed";
        v.Parent = tabsServer;
        v.Left = 108;
        v.Top = 81;
        v.Width = 145;
        v.Height = 21;
        v.Style = TComboBoxStyle.csDropDownList;
        v.ItemHeight = 13;
        v.ItemIndex = 0;
        v.TabOrder = 1;
        v.Text = "None";
        v.OnChange = cboxSpeedChange;
        v.Items.Clear();
        v.Items.Add("None");
        v.Items.Add("Dial-up 28.8 kbps");
        v.Items.Add("Dial-up 33.6 kbps");
        v.Items.Add("ISDN 64 kbps");
        v.Items.Add("ISDN 128 kbps");
        v.Items.Add("DSL/Cable 384 kbps");
        v.Items.Add("Ethernet 10 mbps");
        v.Items.Add("Custom...");
      }
      {
        Borland.Vcl.TEdit v = editParams;
        v.Name = "editParams";
        v.Parent = tabsServer;
        v.Left = 108;
        v.Top = 120;
        v.Width = 208;
        v.Height = 21;
        v.TabOrder = 2;
        v.OnChange = editParamsChange;
      }
      {
        Borland.Vcl.TMemo v = memoLog;
        v.Name = "memoLog";
        v.Parent = tabsLog;
        v.Left = 0;
        v.Top = 0;
        v.Width = 401;
        v.Height = 159;
        v.Align = TAlign.alClient;
        v.ReadOnly = true;
        v.ScrollBars = TScrollStyle.ssVertical;
        v.TabOrder = 0;
      }
      FCustomSpeedLabel = new Borland.Vcl.TLabel(this);
      {
        Borland.Vcl.TLabel v = FCustomSpeedLabel;
        v.Parent = tabsServer;
        v.Left = 4;
        v.Top = 163;
        v.Caption = "Custom speed (bps)";
        v.Visible = false;
        v.ParentFont = true;
      }
      FCustomSpeedEdit = new Borland.Vcl.TEdit(this);
      {
        Borland.Vcl.TEdit v = FCustomSpeedEdit;
        v.Parent = tabsServer;
        v.Text = "0";
        v.Left = 108;
        v.Top = 160;
        v.OnChange = DoOnCustomSpeedChange;
        v.Visible = false;
        v.Width = 150;
        v.ParentFont = true;
      }
      Menu = menuMain;
      OnClose = FormClose;
      Width = 358;
      Height = 310;
      FStandaloneServer = new IWStandAloneServer.TIWStandAloneServer(this, OnDebugLog, OnDebugLogBytes, OnUpdateTotalBytes);
      {
        IWStandAloneServer.TIWStandAloneServer v = FStandaloneServer;
        v.set_OnNewSession(DoCreateSession);
        v.set_OnCloseSession(DoDestroySession);
      }
      IWHTTPServer.Units.IWHTTPServer.GHTTPServer.FreeNotification(this);
      if (((Borland.Vcl.Units.Forms.Application.Title + "").Length) > 0)
      {
        Caption = (Borland.Vcl.Units.Forms.Application.Title + " Server");
      }
      else
      {
        Caption = "VCL for the Web Server";
      }
      actnMozilla.Enabled = FStandaloneServer.TestForMozilla();
      actnIE.Enabled = FStandaloneServer.TestForIE();
      actnFireFox.Enabled = FStandaloneServer.TestForFirefox();
      actnOpera.Enabled = FStandaloneServer.TestForOpera();
      actnNetscape.Enabled = FStandaloneServer.TestForNS6();
      Borland.Vcl.TIniFile AIni = new Borland.Vcl.TIniFile(Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Delphi.Units.System.ParamStr(0), ".iwb"));
      try
      {
        FStandaloneServer.Params = AIni.ReadString("Main", "Parameters", "");
        FStandaloneServer.DebugLog = AIni.ReadBool("Main", "DebugInfo", false);
        FStandaloneServer.RunSSL = AIni.ReadBool("Main", "SSL", false);
        FStandaloneServer.HTML32 = AIni.ReadBool("Main", "HTML32", false);
        FStandaloneServer.WML = AIni.ReadBool("Main", "WML", false);
        FStandaloneServer.XHTMLMP = AIni.ReadBool("Main", "XHTMLMP", false);
        FStandaloneServer.RunIn = (IWStandAloneServer.TIWWebBrowser)(AIni.ReadInteger("Main", "RunIn", 0));
        actnRunTray.Checked = AIni.ReadBool("Main", "RunInTray", true);
        actnRunMinimized.Checked = AIni.ReadBool("Main", "RunMinimized", false);
        FBitsPerSec = AIni.ReadInteger("HTTP", "SpeedLimit", 0);
        SetConnectionSpeed(FBitsPerSec);
        if (actnRunTray.Checked)
        {
          CreateTrayIcon();
        }
        if (actnRunMinimized.Checked)
        {
          OnShow = OnFirstShow;
          Borland.Vcl.Units.Forms.Application.Minimize();
        }
        UpdateBrowserSelectionAction();
        cboxSimulator.ItemIndex = 0;
        if (FStandaloneServer.HTML32)
        {
          cboxSimulator.ItemIndex = 1;
        }
        if (FStandaloneServer.WML)
        {
          cboxSimulator.ItemIndex = 2;
        }
        if (FStandaloneServer.XHTMLMP)
        {
          cboxSimulator.ItemIndex = 3;
        }
        editParams.Text = FStandaloneServer.Params;
        switch (FBitsPerSec)
        {
          case 0:
            cboxSpeed.ItemIndex = 0;
            break;

          case 28800:
            cboxSpeed.ItemIndex = 1;
            break;

          case 33600:
            cboxSpeed.ItemIndex = 2;
            break;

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
        cboxSpeedChange(this);
        cboxSimulatorChange(this);
        actnSmallIconsExecute(this);
        Position = Borland.Vcl.TPosition.poScreenCenter;
      }
      finally
      {
        AIni.Free();
      }
    }

    #region Main Tool Bar
    private static void CreateImageLists(TFormIWMain Self)
    {
      Self.ilstLarge = new Borland.Vcl.TImageList(Self);
      Self.ilstSmall = new Borland.Vcl.TImageList(Self);
      {
        Borland.Vcl.TImageList v = Self.ilstLarge;
        v.Name = "ilstLarge";
        v.Width = 24;
        v.Height = 24;
      }
      {
        Borland.Vcl.TImageList v = Self.ilstSmall;
        v.Name = "ilstSmall";
        v.Width = 16;
        v.Height = 16;
      }
      try
      {
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_HTTP_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_COPY_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_CLEAN_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_DEBUG_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_HTTPS_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_ABOUT_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_OPERA_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_FIREFOX_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_IE_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_MOZILLA_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_NETSCAPE_SMALL"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_SETSPEED_SMALL"), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_SIMULATEHTML32_SMALL"), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_PARAMS_SMALL"), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap("BTN_SIMULATEWML_SMALL"), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstSmall.AddMasked(LoadToolbarBitmap(""), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_HTTP_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_COPY_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_CLEAN_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_DEBUG_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_HTTPS_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_ABOUT_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_OPERA_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_FIREFOX_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_IE_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_MOZILLA_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_NETSCAPE_LARGE"), Borland.Vcl.Units.Graphics.clFuchsia);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_SETSPEED_LARGE"), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_SIMULATEHTML32_LARGE"), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_PARAMS_LARGE"), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap("BTN_SIMULATEWML_LARGE"), Borland.Vcl.Units.Graphics.clGray);
        Self.ilstLarge.AddMasked(LoadToolbarBitmap(""), Borland.Vcl.Units.Graphics.clGray);
      }
      catch (System.Exception)
      {
        throw new System.Exception(IWResourceStrings.Units.IWResourceStrings.RSToolBarError);
      }
    }
    
    private static Borland.Vcl.TBitmap LoadToolbarBitmap(string AName)
    {
      Borland.Vcl.TBitmap Result;
      AName = Borland.Vcl.Units.SysUtils.UpperCase(AName);
      Result = new Borland.Vcl.TBitmap();
      Result.LoadFromResourceName(AName, "IWMainToolbarImages", System.Reflection.Assembly.GetExecutingAssembly(), null);
      return Result;
    }
    
    private static Borland.Vcl.TIcon LoadIconResource(string AName)
    {
      Borland.Vcl.TIcon Result;
      AName = Borland.Vcl.Units.SysUtils.UpperCase(AName);
      Result = new Borland.Vcl.TIcon();
      Result.LoadFromResourceName(AName, "IWMainIcons", System.Reflection.Assembly.GetExecutingAssembly(), null);
      return Result;
    }
    #endregion Main Tool Bar
    
    #region Actions
    private static void CreateActions(TFormIWMain Self)
    {
      Self.actnBrowserDefault = new Borland.Vcl.TAction(Self);
      Self.actnCopyLink = new Borland.Vcl.TAction(Self);
      Self.actnDebug = new Borland.Vcl.TAction(Self);
      Self.actnExecute = new Borland.Vcl.TAction(Self);
      Self.actnFireFox = new Borland.Vcl.TAction(Self);
      Self.actnIE = new Borland.Vcl.TAction(Self);
      Self.actnLargeIcons = new Borland.Vcl.TAction(Self);
      Self.actnMozilla = new Borland.Vcl.TAction(Self);
      Self.actnNetscape = new Borland.Vcl.TAction(Self);
      Self.actnOpera = new Borland.Vcl.TAction(Self);
      Self.actnResetBytes = new Borland.Vcl.TAction(Self);
      Self.actnResetSessions = new Borland.Vcl.TAction(Self);
      Self.actnRunMinimized = new Borland.Vcl.TAction(Self);
      Self.actnRunTray = new Borland.Vcl.TAction(Self);
      Self.actnShutdown = new Borland.Vcl.TAction(Self);
      Self.actnSmallIcons = new Borland.Vcl.TAction(Self);
      Self.actnUseSSL = new Borland.Vcl.TAction(Self);
      Self.actionStartRecording = new Borland.Vcl.TAction(Self);
      Self.actionStopRecording = new Borland.Vcl.TAction(Self);
      Self.actionSaveRecording = new Borland.Vcl.TAction(Self);
      Self.alstMain = new Borland.Vcl.TActionList(Self);
      {
        Borland.Vcl.TActionList v = Self.alstMain;
        v.Name = "alstMain";
        v.Images = Self.ilstLarge;
        v.OnUpdate = Self.alstMainUpdate;
      }
      {
        Borland.Vcl.TAction v = Self.actnExecute;
        v.ActionList = Self.alstMain;
        v.Name = "actnExecute";
        v.Category = "File";
        v.Caption = "Execute";
        v.Hint = "Execute";
        v.ImageIndex = 0;
        v.ShortCut = 120;
        v.OnExecute = Self.actnExecuteOnExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnCopyLink;
        v.ActionList = Self.alstMain;
        v.Name = "actnCopyLink";
        v.Category = "Tools";
        v.Caption = "Copy Start URL";
        v.Hint = "Copy Start URL";
        v.ImageIndex = 1;
        v.OnExecute = Self.actnCopyLinkExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnResetSessions;
        v.ActionList = Self.alstMain;
        v.Name = "actnResetSessions";
        v.Category = "Tools";
        v.Caption = "Reset Sessions";
        v.Hint = "Reset Sessions";
        v.ImageIndex = 2;
        v.OnExecute = Self.actnResetSessionsExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnShutdown;
        v.ActionList = Self.alstMain;
        v.Name = "actnShutdown";
        v.Category = "File";
        v.Caption = "Shutdown";
        v.Hint = "Shutdown";
        v.OnExecute = Self.actnShutdownExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnResetBytes;
        v.ActionList = Self.alstMain;
        v.Name = "actnResetBytes";
        v.Category = "Tools";
        v.Caption = "Reset Sent data";
        v.Hint = "Reset Sent Data";
        v.OnExecute = Self.actnResetBytesExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnDebug;
        v.ActionList = Self.alstMain;
        v.Name = "actnDebug";
        v.Category = "Settings";
        v.Caption = "Debug Log";
        v.Hint = "Debug Log";
        v.ImageIndex = 3;
        v.OnExecute = Self.actnDebugExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnRunMinimized;
        v.ActionList = Self.alstMain;
        v.Name = "actnRunMinimized";
        v.Category = "Settings";
        v.Caption = "Run Minimized";
        v.Hint = "Run Minimized";
        v.OnExecute = Self.actnRunMinimizedExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnRunTray;
        v.ActionList = Self.alstMain;
        v.Name = "actnRunTray";
        v.Category = "Settings";
        v.Caption = "Run in Tray icon";
        v.Hint = "Run in Tray icon";
        v.OnExecute = Self.actnRunTrayExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnBrowserDefault;
        v.ActionList = Self.alstMain;
        v.Name = "actnBrowserDefault";
        v.Category = "Browser";
        v.Caption = "Default";
        v.Hint = "Default Browser";
        v.ImageIndex = 0;
        v.OnExecute = Self.actnBrowserDefaultExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnUseSSL;
        v.ActionList = Self.alstMain;
        v.Name = "actnUseSSL";
        v.Category = "Tools";
        v.Caption = "Use SSL";
        v.Hint = "Use SSL";
        v.ImageIndex = 4;
        v.OnExecute = Self.actnUseSSLExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnSmallIcons;
        v.ActionList = Self.alstMain;
        v.Name = "actnSmallIcons";
        v.Category = "Settings";
        v.Caption = "Small Icons";
        v.Hint = "Small Icons";
        v.OnExecute = Self.actnSmallIconsExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnLargeIcons;
        v.ActionList = Self.alstMain;
        v.Name = "actnLargeIcons";
        v.Category = "Settings";
        v.Caption = "Large Icons";
        v.Hint = "Large Icons";
        v.Checked = true;
        v.OnExecute = Self.actnLargeIconsExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnIE;
        v.ActionList = Self.alstMain;
        v.Name = "actnIE";
        v.Category = "Browser";
        v.Caption = "Internet Explorer";
        v.Hint = "Internet Explorer";
        v.ImageIndex = 8;
        v.ShortCut = 16457;
        v.OnExecute = Self.actnIEExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnFireFox;
        v.ActionList = Self.alstMain;
        v.Name = "actnFireFox";
        v.Category = "Browser";
        v.Caption = "FireFox";
        v.Hint = "FireFox";
        v.ImageIndex = 7;
        v.ShortCut = 16454;
        v.OnExecute = Self.actnFireFoxExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnOpera;
        v.ActionList = Self.alstMain;
        v.Name = "actnOpera";
        v.Category = "Browser";
        v.Caption = "Opera";
        v.Hint = "Opera";
        v.ImageIndex = 6;
        v.ShortCut = 16464;
        v.OnExecute = Self.actnOperaExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnMozilla;
        v.ActionList = Self.alstMain;
        v.Name = "actnMozilla";
        v.Category = "Browser";
        v.Caption = "Mozilla";
        v.Hint = "Mozilla";
        v.ImageIndex = 9;
        v.ShortCut = 16461;
        v.OnExecute = Self.actnMozillaExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actnNetscape;
        v.ActionList = Self.alstMain;
        v.Name = "actnNetscape";
        v.Category = "Browser";
        v.Caption = "Netscape";
        v.Hint = "Netscape";
        v.ImageIndex = 10;
        v.ShortCut = 16462;
        v.OnExecute = Self.actnNetscapeExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actionStartRecording;
        v.ActionList = Self.alstMain;
        v.Name = "actionStartRecording";
        v.Caption = "Start";
        v.OnExecute = Self.actionStartRecordingExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actionStopRecording;
        v.ActionList = Self.alstMain;
        v.Name = "actionStopRecording";
        v.Caption = "Stop";
        v.OnExecute = Self.actionStopRecordingExecute;
      }
      {
        Borland.Vcl.TAction v = Self.actionSaveRecording;
        v.ActionList = Self.alstMain;
        v.Name = "actionSaveRecording";
        v.Caption = "Save";
        v.OnExecute = Self.actionSaveRecordingExecute;
      }
    }
    
    private static void UpdateDeviceImage(TFormIWMain Self)
    {
      int AI = Self.cboxSimulator.ItemIndex;
      if ((AI == 0))
      {
        Self.imgDevice.Visible = false;
      }
      else
      {
        Borland.Vcl.Units.Windows.LockWindowUpdate(Self.Handle);
        try
        {
          Self.imgDevice.Visible = true;
          Self.imgDevice.Picture.Bitmap = new Borland.Vcl.TBitmap();
          Borland.Vcl.TBitmap LBitmap1 = Self.imgDevice.Picture.Bitmap;
          LBitmap1.LoadFromResourceName(IWMain.Units.IWMain.cSimulatorIdToResourceName[Self.cboxSimulator.ItemIndex - 1], "IWMainIcons", System.Reflection.Assembly.GetExecutingAssembly(), null);
        }
        finally
        {
          Borland.Vcl.Units.Windows.LockWindowUpdate(System.IntPtr.Zero);
        }
      }
    }
    
    private static void UpdateSpeedImage(TFormIWMain Self)
    {
      int AI = Self.cboxSpeed.ItemIndex;
      if ((((AI == 0) || (AI == 7))))
      {
        Self.imgSpeed.Visible = false;
      }
      else
      {
        Borland.Vcl.Units.Windows.LockWindowUpdate(Self.Handle);
        try
        {
          Self.imgSpeed.Visible = true;
          Borland.Vcl.TBitmap LBitmap1 = Self.imgSpeed.Picture.Bitmap;
          LBitmap1.LoadFromResourceName(IWMain.Units.IWMain.cDeviceToResourceName[Self.cboxSpeed.ItemIndex - 1], "IWMainIcons", System.Reflection.Assembly.GetExecutingAssembly(), null);
        }
        finally
        {
          Borland.Vcl.Units.Windows.LockWindowUpdate(System.IntPtr.Zero);
        }
      }
    }
    #endregion Actions
    
    #region Menus
    private static void CreateMenus(TFormIWMain Self)
    {
      Borland.Vcl.TMenuItem AMenuItem = default(Borland.Vcl.TMenuItem);
      Self.menuMain = new Borland.Vcl.TMainMenu(Self);
      Self.menuItemScriptRecorder = new Borland.Vcl.TMenuItem(Self);
      Self.menuItemStartRecording = new Borland.Vcl.TMenuItem(Self);
      Self.menuItemStopRecording = new Borland.Vcl.TMenuItem(Self);
      Self.menuItemSaveRecording = new Borland.Vcl.TMenuItem(Self);
      Self.popupMain = new Borland.Vcl.TPopupMenu(Self);
      Self.Debug1 = new Borland.Vcl.TMenuItem(Self);
      Self.Default1 = new Borland.Vcl.TMenuItem(Self);
      Self.File1 = new Borland.Vcl.TMenuItem(Self);
      Self.FireFox1 = new Borland.Vcl.TMenuItem(Self);
      Self.LargeIcons1 = new Borland.Vcl.TMenuItem(Self);
      Self.InternetExplorer1 = new Borland.Vcl.TMenuItem(Self);
      Self.Mozilla1 = new Borland.Vcl.TMenuItem(Self);
      Self.N1 = new Borland.Vcl.TMenuItem(Self);
      Self.N2 = new Borland.Vcl.TMenuItem(Self);
      Self.N3 = new Borland.Vcl.TMenuItem(Self);
      Self.N4 = new Borland.Vcl.TMenuItem(Self);
      Self.N5 = new Borland.Vcl.TMenuItem(Self);
      Self.N6 = new Borland.Vcl.TMenuItem(Self);
      Self.N7 = new Borland.Vcl.TMenuItem(Self);
      Self.Netscape1 = new Borland.Vcl.TMenuItem(Self);
      Self.ools1 = new Borland.Vcl.TMenuItem(Self);
      Self.Opera1 = new Borland.Vcl.TMenuItem(Self);
      Self.PopupTitle = new Borland.Vcl.TMenuItem(Self);
      Self.ResetSentdata1 = new Borland.Vcl.TMenuItem(Self);
      Self.ResetSessions1 = new Borland.Vcl.TMenuItem(Self);
      Self.Restore1 = new Borland.Vcl.TMenuItem(Self);
      Self.Run1 = new Borland.Vcl.TMenuItem(Self);
      Self.RuninTrayicon1 = new Borland.Vcl.TMenuItem(Self);
      Self.RunMinimized1 = new Borland.Vcl.TMenuItem(Self);
      Self.Settings1 = new Borland.Vcl.TMenuItem(Self);
      Self.Shutdown1 = new Borland.Vcl.TMenuItem(Self);
      Self.Shutdown2 = new Borland.Vcl.TMenuItem(Self);
      Self.SmallIcons1 = new Borland.Vcl.TMenuItem(Self);
      Self.UseSSL1 = new Borland.Vcl.TMenuItem(Self);
      Self.View1 = new Borland.Vcl.TMenuItem(Self);
      Self.Browser1 = new Borland.Vcl.TMenuItem(Self);
      Self.CopyStartURL1 = new Borland.Vcl.TMenuItem(Self);
      {
        Borland.Vcl.TMainMenu v = Self.menuMain;
        v.Name = "menuMain";
        v.Images = Self.ilstSmall;
      }
      {
        Borland.Vcl.TMenuItem v = Self.menuItemScriptRecorder;
        v.Name = "menuItemScriptRecorder";
        v.Caption = "Script Recorder";
      }
      {
        Borland.Vcl.TMenuItem v = Self.menuItemStartRecording;
        v.Name = "menuItemStartRecording";
        v.Action = Self.actionStartRecording;
      }
      {
        Borland.Vcl.TMenuItem v = Self.menuItemStopRecording;
        v.Name = "menuItemStopRecording";
        v.Action = Self.actionStopRecording;
      }
      {
        Borland.Vcl.TMenuItem v = Self.menuItemSaveRecording;
        v.Name = "menuItemSaveRecording";
        v.Action = Self.actionSaveRecording;
      }
      {
        Borland.Vcl.TMenuItem v = Self.Debug1;
        v.Name = "Debug1";
        v.Action = Self.actnDebug;
      }
      {
        Borland.Vcl.TMenuItem v = Self.Default1;
        v.Name = "Default1";
        v.Action = Self.actnBrowserDefault;
      }
      {
        Borland.Vcl.TMenuItem v = Self.File1;
        v.Name = "File1";
        v.Caption = "File";
      }
      {
        Borland.Vcl.TMenuItem v = Self.FireFox1;
        v.Name = "FireFox1";
        v.Action = Self.actnFireFox;
      }
      {
        Borland.Vcl.TMenuItem v = Self.LargeIcons1;
        v.Name = "LargeIcons1";
        v.Action = Self.actnLargeIcons;
      }
      {
        Borland.Vcl.TMenuItem v = Self.InternetExplorer1;
        v.Name = "InternetExplorer1";
        v.Action = Self.actnIE;
      }
      {
        Borland.Vcl.TMenuItem v = Self.Mozilla1;
        v.Name = "Mozilla1";
        v.Action = Self.actnMozilla;
      }
      {
        Borland.Vcl.TMenuItem v = Self.N1;
        v.Name = "N1";
        v.Caption = "-";
      }
      {
        Borland.Vcl.TMenuItem v = Self.N2;
        v.Name = "N2";
        v.Caption = "-";
      }
      {
        Borland.Vcl.TMenuItem v = Self.N3;
        v.Name = "N3";
        v.Caption = "-";
      }
      {
        Borland.Vcl.TMenuItem v = Self.N4;
        v.Name = "N4";
        v.Caption = "-";
      }
      {
        Borland.Vcl.TMenuItem v = Self.N5;
        v.Name = "N5";
        v.Caption = "-";
      }
      {
        Borland.Vcl.TMenuItem v = Self.N6;
        v.Name = "N6";
        v.Caption = "-";
      }
      {
        Borland.Vcl.TMenuItem v = Self.N7;
        v.Name = "N7";
        v.Caption = "-";
      }
      {
        Borland.Vcl.TMenuItem v = Self.Netscape1;
        v.Name = "Netscape1";
        v.Action = Self.actnNetscape;
      }
      {
        Borland.Vcl.TMenuItem v = Self.ools1;
        v.Name = "ools1";
        v.Caption = "Tools";
      }
      {
        Borland.Vcl.TMenuItem v = Self.Opera1;
        v.Name = "Opera1";
        v.Action = Self.actnOpera;
      }
      {
        Borland.Vcl.TMenuItem v = Self.PopupTitle;
        v.Name = "PopupTitle";
        v.Caption = Borland.Vcl.Units.Forms.Application.Title;
      }
      {
        Borland.Vcl.TMenuItem v = Self.ResetSentdata1;
        v.Name = "ResetSentdata1";
        v.Action = Self.actnResetBytes;
      }
      {
        Borland.Vcl.TMenuItem v = Self.ResetSessions1;
        v.Name = "ResetSessions1";
        v.Action = Self.actnResetSessions;
      }
      AMenuItem = Self.Restore1;
      AMenuItem.Name = "Restore1";
      AMenuItem.Caption = "Restore";
      AMenuItem.OnClick = Self.Restore1Click;
      AMenuItem.Default = true;
      {
        Borland.Vcl.TMenuItem v = Self.Run1;
        v.Name = "Run1";
        v.Action = Self.actnExecute;
      }
      {
        Borland.Vcl.TMenuItem v = Self.RuninTrayicon1;
        v.Name = "RuninTrayicon1";
        v.Action = Self.actnRunTray;
      }
      {
        Borland.Vcl.TMenuItem v = Self.RunMinimized1;
        v.Name = "RunMinimized1";
        v.Action = Self.actnRunMinimized;
      }
      {
        Borland.Vcl.TMenuItem v = Self.Settings1;
        v.Name = "Settings1";
        v.Caption = "Settings";
      }
      {
        Borland.Vcl.TMenuItem v = Self.Shutdown1;
        v.Name = "Shutdown1";
        v.Action = Self.actnShutdown;
      }
      {
        Borland.Vcl.TMenuItem v = Self.Shutdown2;
        v.Name = "Shutdown2";
        v.Action = Self.actnShutdown;
      }
      {
        Borland.Vcl.TMenuItem v = Self.SmallIcons1;
        v.Name = "SmallIcons1";
        v.Action = Self.actnSmallIcons;
      }
      {
        Borland.Vcl.TMenuItem v = Self.UseSSL1;
        v.Name = "UseSSL1";
        v.Action = Self.actnUseSSL;
      }
      {
        Borland.Vcl.TMenuItem v = Self.View1;
        v.Name = "View1";
        v.Caption = "View";
      }
      {
        Borland.Vcl.TMenuItem v = Self.Browser1;
        v.Name = "Browser1";
        v.Caption = "Browser";
      }
      {
        Borland.Vcl.TMenuItem v = Self.CopyStartURL1;
        v.Name = "CopyStartURL1";
        v.Action = Self.actnCopyLink;
      }
      {
        Borland.Vcl.TPopupMenu v = Self.popupMain;
        v.Name = "popupMain";
      }
      Self.menuMain.Items.Add(new Borland.Vcl.TMenuItem[] {Self.File1, Self.Settings1, Self.ools1, Self.menuItemScriptRecorder});
      Self.menuItemScriptRecorder.Add(new Borland.Vcl.TMenuItem[] {Self.menuItemStartRecording, Self.menuItemStopRecording, Self.menuItemSaveRecording});
      Self.File1.Add(new Borland.Vcl.TMenuItem[] {Self.Run1, Self.N1, Self.Shutdown1});
      Self.Settings1.Add(new Borland.Vcl.TMenuItem[] {Self.View1, Self.N5, Self.Debug1, Self.UseSSL1, Self.N4, Self.RunMinimized1, Self.RuninTrayicon1, Self.N3, Self.Browser1});
      Self.View1.Add(new Borland.Vcl.TMenuItem[] {Self.SmallIcons1, Self.LargeIcons1});
      Self.Browser1.Add(new Borland.Vcl.TMenuItem[] {Self.Default1, Self.N7, Self.InternetExplorer1, Self.FireFox1, Self.Opera1, Self.Mozilla1, Self.Netscape1});
      Self.ools1.Add(new Borland.Vcl.TMenuItem[] {Self.CopyStartURL1, Self.N2, Self.ResetSessions1, Self.ResetSentdata1});
      Self.popupMain.Items.Add(new Borland.Vcl.TMenuItem[] {Self.PopupTitle, Self.N6, Self.Restore1, Self.Shutdown2});
    }
    #endregion
    private static string FormatBytes(int ABytes)
    {
      string Result;
      int BytesInt = ABytes;
      string Suffix = " bytes";
      if ((ABytes > (1024 * 1024)))
      {
        BytesInt = (ABytes / (1024 * 1024));
        Suffix = " MB";
      }
      else
        if ((ABytes > 1024))
      {
        BytesInt = (ABytes / 1024);
        Suffix = " KB";
      }
      Result = (Borland.Vcl.Units.SysUtils.FormatFloat("##,###,##0", BytesInt) + Suffix);
      return Result;
    }
  }
}
