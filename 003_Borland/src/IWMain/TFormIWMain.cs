/*
 * Event handlers and helpers for the main window of a standalone web server host. Toolbar, menu
 * and combo-box actions mostly write straight into FStandaloneServer, the global HTTP server's
 * BitsPerSec or the global test recorder, then refresh the labels or check marks that mirror that
 * state. Server callbacks feed the log memo, the session counter and the sent-bytes label. Tray
 * mode depends on a fixed order: CreateTrayIcon installs MessageHook before the icon is
 * registered, and FreeTrayIcon reverses that. The settings are written to an ini file next to the
 * executable when the global HTTP server is removed.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace IWMain
{
	public partial class TFormIWMain: Borland.Vcl.TForm
	{
    #region "Event handlers"
    internal void actnSmallIconsExecute(object Sender)
    {
      // The small-icon view swaps in the 16-pixel image list and sizes the buttons to match, so
      // the toolbar does not keep the 24-pixel cells.
      tbarMain.Images = ilstSmall;
      tbarMain.ButtonWidth = 16;
      tbarMain.ButtonHeight = 16;
      // The separators narrow to 4 pixels here and widen back to 8 in the large-icon handler.
      ToolButton4.Width = 4;
      ToolButton7.Width = 4;
    }

    internal void actnLargeIconsExecute(object Sender)
    {
      tbarMain.Images = ilstLarge;
      tbarMain.ButtonWidth = 24;
      tbarMain.ButtonHeight = 24;
      ToolButton4.Width = 8;
      ToolButton7.Width = 8;
    }

    internal void cboxSimulatorChange(object Sender)
    {
      // Index 0 ("None") clears all three flags, and each other index sets exactly one, so only
      // one markup simulation is active at a time.
      FStandaloneServer.HTML32 = (cboxSimulator.ItemIndex == 1);
      FStandaloneServer.WML = (cboxSimulator.ItemIndex == 2);
      FStandaloneServer.XHTMLMP = (cboxSimulator.ItemIndex == 3);
      UpdateDeviceImage(this);
    }

    internal void cboxSpeedChange(object Sender)
    {
      // Only the last item, index 7 ("Custom..."), shows the free-entry speed label and edit box.
      FCustomSpeedLabel.Visible = (cboxSpeed.ItemIndex == 7);
      FCustomSpeedEdit.Visible = (cboxSpeed.ItemIndex == 7);
      switch (cboxSpeed.ItemIndex)
      {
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
          // StrToIntDef gives 0 for text that is empty or not a number, and 0 is the same value as
          // the "None" item.
          FBitsPerSec = Borland.Vcl.Units.SysUtils.StrToIntDef(FCustomSpeedEdit.Text, 0);
          break;
      }
      // The image is refreshed before the rate is pushed, and UpdateSpeedImage hides the picture
      // for indexes 0 and 7.
      UpdateSpeedImage(this);
      SetConnectionSpeed(FBitsPerSec);
    }

    internal void alstMainUpdate(Borland.Vcl.TBasicAction Action, ref bool Handled)
    {
      // Action-list update handler that re-syncs every check mark and enabled state from live
      // server and recorder state, so a toggle made anywhere shows up in both the menu and the
      // toolbar.
      actnDebug.Checked = FStandaloneServer.DebugLog;
      actnUseSSL.Checked = FStandaloneServer.RunSSL;
      actnLargeIcons.Checked = object.Equals(tbarMain.Images, ilstLarge);
      actnSmallIcons.Checked = object.Equals(tbarMain.Images, ilstSmall);
      actionStartRecording.Enabled = !IWGlobal.Units.IWGlobal.GTestFramework.IsRecording();
      actionStopRecording.Enabled = IWGlobal.Units.IWGlobal.GTestFramework.IsRecording();
      // Setting Handled to true tells the action list that the update is done, so the actions' own
      // update events are not fired.
      Handled = true;
    }

    internal void actnBrowserDefaultExecute(object Sender)
    {
      FStandaloneServer.RunIn = IWStandAloneServer.TIWWebBrowser.wbDefault;
      UpdateBrowserSelectionAction();
    }

    internal void actnShutdownExecute(object Sender)
    {
      Close();
    }

    internal void actnDebugExecute(object Sender)
    {
      FStandaloneServer.DebugLog = !FStandaloneServer.DebugLog;
    }

    internal void actnRunMinimizedExecute(object Sender)
    {
      // The check mark is toggled by hand, and only turning it on minimizes the window. Turning it
      // off leaves the window state alone and only changes the value saved to the ini.
      actnRunMinimized.Checked = !actnRunMinimized.Checked;
      if (actnRunMinimized.Checked)
      {
        WindowState = Borland.Vcl.TWindowState.wsMinimized;
      }
    }

    internal void actnCopyLinkExecute(object Sender)
    {
      FStandaloneServer.CopyStartURLToClipboard();
    }

    internal void actnResetSessionsExecute(object Sender)
    {
      // Only the label is zeroed here. FSessionCount keeps its value and the next session event
      // writes it back.
      FStandaloneServer.ClearSessions();
      lablSessions.Caption = "0";
      SetTotalBytes();
    }

    internal void actnResetBytesExecute(object Sender)
    {
      FStandaloneServer.TotalBytes = 0;
      SetTotalBytes();
    }

    internal void actnUseSSLExecute(object Sender)
    {
      FStandaloneServer.RunSSL = !FStandaloneServer.RunSSL;
    }

    internal void menuAboutClick(object Sender)
    {
      // The about box is built in code with the application as its owner, and the finally block
      // frees it once ShowModal returns.
      Borland.Vcl.TForm LForm = new Borland.Vcl.TForm(Borland.Vcl.Units.Forms.Application);
      try
      {
        LForm.Position = Borland.Vcl.TPosition.poScreenCenter;
        LForm.BorderStyle = Borland.Vcl.TFormBorderStyle.bsNone;
        LForm.VertScrollBar.Visible = false;
        LForm.HorzScrollBar.Visible = false;
        LForm.Caption = "About VCL for the Web";
        Borland.Vcl.TImage LImage = new Borland.Vcl.TImage(LForm);
        LImage.Parent = LForm;
        LImage.Name = "LImage";
        LImage.Left = 0;
        LImage.Top = 0;
        LImage.AutoSize = true;
        // AutoSize lets the image take the bitmap's size, which later sets the form's width and
        // height.
        LImage.Picture.Bitmap.LoadFromResourceName("IW_Splash", "IWMainAboutSplash", System.Reflection.Assembly.GetExecutingAssembly(), null);
        LImage.Align = Borland.Vcl.TAlign.alClient;
        // Every child's OnClick goes to AboutOnClick, so clicking anywhere on the splash closes
        // it.
        LImage.OnClick = AboutOnClick;
        Borland.Vcl.TLabel LLabel = new Borland.Vcl.TLabel(LForm);
        LLabel.Parent = LForm;
        LLabel.AutoSize = true;
        LLabel.Name = "LLabel";
        LLabel.Left = 105;
        LLabel.Top = 175;
        LLabel.Caption = "Version 9.0.42";
        LLabel.Transparent = true;
        LLabel.OnClick = AboutOnClick;
        Borland.Vcl.TLabel LVerLabel = new Borland.Vcl.TLabel(LForm);
        LVerLabel.Parent = LForm;
        LVerLabel.AutoSize = true;
        LVerLabel.Name = "LVerLable";
        LVerLabel.Font.Size = 70;
        LVerLabel.Font.Color = (Borland.Vcl.TColor)838041;
        LVerLabel.Font.Style = Borland.Vcl.TFontStyles.fsBold;
        LVerLabel.Font.Name = "Times New Roman";
        // Takes the first character of the version string, so "9.0.42" becomes "9", the large
        // digit drawn over the splash.
        LVerLabel.Caption = "9.0.42".Substring(0, 1);
        LVerLabel.OnClick = AboutOnClick;
        LVerLabel.Left = 10;
        LVerLabel.Top = 160;
        LVerLabel.Transparent = true;
        // This runs after the bitmap has loaded, so the autosized image already has its real width
        // and height.
        LForm.Width = LImage.Width;
        LForm.Height = LImage.Height;
        LForm.ShowModal();
      }
      finally
      {
        object g = LForm;
        // FreeAndNil takes its argument by ref as an object, so the form goes through a temporary
        // and is cast back to clear the local.
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref g); LForm = g as Borland.Vcl.TForm;
      }
    }

    internal void Restore1Click(object Sender)
    {
      WindowState = Borland.Vcl.TWindowState.wsNormal;
      // Both the form and the application window get 1, which undoes the 0 that MinimizeApp passes
      // in tray mode.
      Borland.Vcl.Units.Windows.ShowWindow(Handle, 1);
      Borland.Vcl.Units.Windows.ShowWindow(Borland.Vcl.Units.Forms.Application.Handle, 1);
    }

    internal void actnIEExecute(object Sender)
    {
      FStandaloneServer.RunIn = IWStandAloneServer.TIWWebBrowser.wbIE;
      UpdateBrowserSelectionAction();
    }

    internal void actnFireFoxExecute(object Sender)
    {
      FStandaloneServer.RunIn = IWStandAloneServer.TIWWebBrowser.wbFirefox;
      UpdateBrowserSelectionAction();
    }

    internal void actnOperaExecute(object Sender)
    {
      FStandaloneServer.RunIn = IWStandAloneServer.TIWWebBrowser.wbOpera;
      UpdateBrowserSelectionAction();
    }

    internal void actnMozillaExecute(object Sender)
    {
      FStandaloneServer.RunIn = IWStandAloneServer.TIWWebBrowser.wbMozilla;
      UpdateBrowserSelectionAction();
    }

    internal void actnNetscapeExecute(object Sender)
    {
      FStandaloneServer.RunIn = IWStandAloneServer.TIWWebBrowser.wbNS6;
      UpdateBrowserSelectionAction();
    }

    internal void MinimizeApp(object Sender)
    {
      // Runs as Application.OnMinimize, and also once through OnFirstShow. Both windows are hidden
      // only in tray mode, so a plain minimize stays an ordinary minimize.
      if (actnRunTray.Checked)
      {
        Borland.Vcl.Units.Windows.ShowWindow(Handle, 0);
        Borland.Vcl.Units.Windows.ShowWindow(Borland.Vcl.Units.Forms.Application.Handle, 0);
      }
    }

    internal void FormClose(object Sender, ref Borland.Vcl.TCloseAction Action)
    {
    }

    internal void OnDebugLog(object ASender, string ALog)
    {
      Log(ALog);
    }

    internal void OnDebugLogBytes(object ASender, int ABytes)
    {
      LogBytes(ABytes);
    }

    internal void OnUpdateTotalBytes(object ASender, [In] int ABytes)
    {
      SetTotalBytes();
    }

    internal void SetConnectionSpeed(int AValue)
    {
      // The value sent to the global HTTP server is read from the FBitsPerSec field, so callers
      // set that field first.
      IWHTTPServer.Units.IWHTTPServer.GHTTPServer.BitsPerSec = FBitsPerSec;
    }

    internal void SetTotalBytes()
    {
      // FormatBytes uses whole-number division, so 2,500,000 bytes shows as "2 MB" and 1,500 bytes
      // as "1 KB".
      lablData.Caption = FormatBytes(FStandaloneServer.TotalBytes);
    }

    internal void UpdateBrowserSelectionAction()
    {
      // The default action is set up front, so a RunIn value outside the cases below, such as an
      // odd integer read from the ini, still ends with the Default item checked.
      Borland.Vcl.TAction LAction = actnBrowserDefault;
      actnBrowserDefault.Checked = false;
      actnIE.Checked = false;
      actnMozilla.Checked = false;
      actnFireFox.Checked = false;
      actnNetscape.Checked = false;
      actnOpera.Checked = false;
      switch (FStandaloneServer.RunIn)
      {
        case IWStandAloneServer.TIWWebBrowser.wbDefault:
          LAction = actnBrowserDefault;
          break;

        case IWStandAloneServer.TIWWebBrowser.wbIE:
          LAction = actnIE;
          break;

        case IWStandAloneServer.TIWWebBrowser.wbNS6:
          LAction = actnNetscape;
          break;

        case IWStandAloneServer.TIWWebBrowser.wbMozilla:
          LAction = actnMozilla;
          break;

        case IWStandAloneServer.TIWWebBrowser.wbFirefox:
          LAction = actnFireFox;
          break;

        case IWStandAloneServer.TIWWebBrowser.wbOpera:
          LAction = actnOpera;
          break;
      }
      LAction.Checked = true;
      // The Execute action takes the chosen browser's icon, so the run button shows which browser
      // it will open.
      actnExecute.ImageIndex = LAction.ImageIndex;
    }

    internal void DoOnCustomSpeedChange(object Sender)
    {
      // Fires on every keystroke in the custom edit box, so a half-typed or bad value briefly sets
      // the rate to 0.
      FBitsPerSec = Borland.Vcl.Units.SysUtils.StrToIntDef(FCustomSpeedEdit.Text, 0);
      SetConnectionSpeed(FBitsPerSec);
    }

    internal void actnExecuteOnExecute(object Sender)
    {
      FStandaloneServer.Run();
    }

    internal void actnRunTrayExecute(object Sender)
    {
      // Toggles the tray setting and then adds or removes the icon and message hook to match it.
      actnRunTray.Checked = !actnRunTray.Checked;
      if (actnRunTray.Checked)
      {
        CreateTrayIcon();
      }
      else
      {
        FreeTrayIcon();
      }
    }

    internal void DoCreateSession(object Sender)
    {
      FSessionCount = FSessionCount + 1;
      // The counter is changed by the server's new-session and close-session events, and the label
      // shows its raw value.
      lablSessions.Caption = Borland.Vcl.Units.SysUtils.Format("%d", new object[] { FSessionCount });
    }

    internal void DoDestroySession(object Sender)
    {
      FSessionCount = FSessionCount - 1;
      lablSessions.Caption = Borland.Vcl.Units.SysUtils.Format("%d", new object[] { FSessionCount });
    }

    internal void editParamsChange(object Sender)
    {
      FStandaloneServer.Params = editParams.Text;
    }

    internal void AboutOnClick(object Sender)
    {
      // The controls on the about form were created with that form as their owner, so the sender's
      // owner is the form. Setting ModalResult to mrOk ends its ShowModal loop.
      Borland.Vcl.TForm LForm = Borland.Vcl.TComponentHelper.get_Owner((System.ComponentModel.Component)(Sender as Borland.Vcl.TControl)) as Borland.Vcl.TForm;
      LForm.ModalResult = (Borland.Vcl.TModalResult)Borland.Vcl.Units.Controls.mrOk;
    }

    internal void actionStartRecordingExecute(object Sender)
    {
      IWGlobal.Units.IWGlobal.GTestFramework.StartRecording();
    }

    internal void actionStopRecordingExecute(object Sender)
    {
      IWGlobal.Units.IWGlobal.GTestFramework.StopRecording();
    }

    internal void actionSaveRecordingExecute(object Sender)
    {
      Borland.Vcl.TSaveDialog LDialog = new Borland.Vcl.TSaveDialog(this);
      try
      {
        LDialog.Filter = "Pascal files (*.pas)|*.PAS";
        LDialog.DefaultExt = "PAS";
        LDialog.FileName = "IWTestUnit.pas";
        LDialog.Options = Borland.Vcl.TOpenOptions.ofOverwritePrompt;
        if (LDialog.Execute())
        {
          string LUnitName = Borland.Vcl.Units.SysUtils.ExtractFileName(LDialog.FileName);
          // Drops the last four characters, so "IWTestUnit.pas" gives the unit name "IWTestUnit".
          // Math.Max keeps names shorter than four characters from giving a negative length and
          // yields an empty name instead.
          LUnitName = LUnitName.Substring(0, Math.Max(0, LUnitName.Length - 4));
          SWSystem.Units.SWSystem.FileMake(LDialog.FileName, IWGlobal.Units.IWGlobal.GTestFramework.GenereateTestUnit(LUnitName), true);
        }
      }
      finally
      {
        LDialog.Free();
      }
    }

    protected internal void OnFirstShow(object Sender)
    {
      // Hooked up only when the form starts minimized. Clearing OnShow makes this one-time step
      // run on the first show only.
      MinimizeApp(Sender);
      OnShow = null;
    }

    protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
    {
      base.Notification(AComponent, Operation);
      // InitForm registers for FreeNotification on the global HTTP server, so this branch runs
      // when that server is removed. The settings are saved while FStandaloneServer still exists.
      if ((Operation == Borland.Vcl.TOperation.opRemove) && object.Equals(AComponent, IWHTTPServer.Units.IWHTTPServer.GHTTPServer) && (FStandaloneServer != null))
      {
        // The ini path is the executable's path with its extension changed to .iwb, the same file
        // InitForm reads.
        Borland.Vcl.TIniFile AIni = new Borland.Vcl.TIniFile(Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Delphi.Units.System.ParamStr(0), ".iwb"));
        try
        {
          try
          {
            AIni.WriteString("Main", "Parameters", FStandaloneServer.Params);
            AIni.WriteBool("Main", "SSL", FStandaloneServer.RunSSL);
            AIni.WriteBool("Main", "DebugInfo", FStandaloneServer.DebugLog);
            AIni.WriteBool("Main", "HTML32", FStandaloneServer.HTML32);
            AIni.WriteBool("Main", "WML", FStandaloneServer.WML);
            AIni.WriteBool("Main", "XHTMLMP", FStandaloneServer.XHTMLMP);
            AIni.WriteInteger("Main", "RunIn", (int)FStandaloneServer.RunIn);
            AIni.WriteInteger("HTTP", "SpeedLimit", IWHTTPServer.Units.IWHTTPServer.GHTTPServer.BitsPerSec);
            AIni.WriteBool("Main", "RunMinimized", actnRunMinimized.Checked);
            AIni.WriteBool("Main", "RunInTray", actnRunTray.Checked);
            AIni.UpdateFile();
          }
          catch (System.Exception)
          {
          }
        }
        finally
        {
          AIni.Free();
        }
      }
    }
    #endregion

    public bool MessageHook(ref Borland.Vcl.TMessage Msg)
    {
      bool Result;
      Borland.Vcl.TPoint P;

      Result = false;
      // 1025 is the callback message set in FIconData, so only tray-icon notifications are
      // handled. The mouse message comes in LParam.
      if ((Msg.Msg == 1025))
      {
        switch (Msg.LParam)
        {
          case 515:
            Restore1Click(this);
            break;

          case 516:
            Borland.Vcl.Units.Windows.GetCursorPos(out P);
            popupMain.Popup(P.X, P.Y);
            break;

        }
        // Every tray callback is reported as handled, including ones that match neither case, so
        // the application does no further processing of it.
        Result = true;
      }
      return Result;
    }

		public TFormIWMain(System.ComponentModel.Component AOwner):base(AOwner, 0, default(Borland.Vcl.TCustomForm.TCreateNewMarker))
    {
      InitForm();
    }

    public override void Destroy()
    {
      // Only dispose of components once
      if (!Disposed_)
      {
        if (actnRunTray.Checked)
        {
          FreeTrayIcon();
        }
          object g=ilstLarge;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref g); ilstLarge = g as TImageList;
          object g1=ilstSmall;
          Borland.Vcl.Units.SysUtils.FreeAndNil(ref g1); ilstSmall = g1 as TImageList;
        base.Destroy();
        Disposed_ = true;
      }
    }
    #region "Methods"
    public void Log([In] string AMsg)
    {
    // Adding an empty string turns null into "", so both null and empty messages are skipped.
    if ((AMsg+"" != ""))
      memoLog.Lines.Add(AMsg);
    }
    
    public void LogBytes([In] int ABytes)
    {
      if ((ABytes > 0))
      {
        // For example, 1234567 is logged as " Bytes: 1,234,567". Zero and negative counts are not
        // logged.
        memoLog.Lines.Add((" Bytes: " + Borland.Vcl.Units.SysUtils.FormatFloat("##,###,##0", ABytes)));
      }
    }
    
    public void CreateTrayIcon()
    {
      // The hook goes in before the icon exists, so no callback message can arrive unhandled.
      Borland.Vcl.Units.Forms.Application.HookMainWindow(MessageHook);
      Borland.Vcl.Units.ShellAPI.Shell_NotifyIcon(0u, ref FIconData);
    }
    
    public void FreeTrayIcon()
    {
      Borland.Vcl.Units.ShellAPI.Shell_NotifyIcon(2u, ref FIconData);
      // The icon is removed first and the hook last, the reverse of CreateTrayIcon.
      Borland.Vcl.Units.Forms.Application.UnhookMainWindow(MessageHook);
    }
    #endregion
  }
}
