/*
 * Refreshes the PTT panel from the shared state in define.ptt_ValueStruct and writes tightening
 * data from the grids to CSV files. PTT_RefreshUI is the periodic entry point. It first lets
 * CheckIsResetRunning handle a running controller reset or a timed-out command, then fills the
 * command bar, job setting and device info. When a load or save is pending it re-enables the
 * command bar and clears the load/save flags. The data-log side exports dataGridView1 through a
 * dialog, or appends its newest row to a daily or hourly auto-save file, keeping file name,
 * creation time and row count in PTT_DataLog_Stru between calls; CSV files can also be imported
 * into dataGridView2 and charted.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.View.Dedicated;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

#nullable disable
namespace Form_MAIN.Src.View.PTT_UI;

public partial class PTT_UI : UserControl
{
  /// <summary>
  /// Toggles one of two control sets, chosen by IsClickToolCotrolBtn: while a tool-control click is
  /// in progress only the clear, disable, enable, reset-controller and edit buttons change;
  /// otherwise the quit, CSV, lock, switch, group-box and guide controls do.
  /// </summary>
  private void SetCommandBarButton(bool isEnable)
  {
    if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn)
    {
      ((Control) this.PTT_Clear_buttonX).Enabled = isEnable;
      ((Control) this.PTT_Disable_buttonX).Enabled = isEnable;
      ((Control) this.PTT_Enable_buttonX).Enabled = isEnable;
      ((Control) this.PTT_ResetController_buttonX).Enabled = isEnable;
      ((Control) this.PTT_Edit_buttonX).Enabled = isEnable;
    }
    else
    {
      ((Control) this.PTT_Quit_buttonX).Enabled = isEnable;
      ((Control) this.PTT_ConfToCSV_buttonX).Enabled = isEnable;
      ((Control) this.PTT_CSVToConf_buttonX).Enabled = isEnable;
      ((Control) this.PTT_Lock_buttonX).Enabled = isEnable;
      ((Control) this.PTT_CtrlAll_switchButton).Enabled = isEnable;
      ((Control) this.PTT_Set_switchButton).Enabled = isEnable;
      ((Control) this.PTT_JobName_switchButton).Enabled = isEnable;
      ((Control) this.PTT_Controller_switchButton).Enabled = isEnable;
      ((Control) this.PTT_Barcode_switchButton).Enabled = isEnable;
      this.PTT_Set_groupBox.Enabled = isEnable;
      this.PTT_JobName_groupBox.Enabled = isEnable;
      this.PTT_Controller_groupBox.Enabled = isEnable;
      this.PTT_Barcode_groupBox.Enabled = isEnable;
      ((Control) this.PTT_Guide_buttonX1).Enabled = isEnable;
      ((Control) this.PTT_Guide_buttonX2).Enabled = isEnable;
      ((Control) this.PTT_Guide_buttonX3).Enabled = isEnable;
      ((Control) this.PTT_Guide_buttonX4).Enabled = isEnable & ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4";
      if (this.PTT_Set_switchButton.Value)
        this.PTT_Set_groupBox.Enabled = isEnable;
      if (this.PTT_JobName_switchButton.Value)
        this.PTT_JobName_groupBox.Enabled = isEnable;
      if (this.PTT_Controller_switchButton.Value)
        this.PTT_Controller_groupBox.Enabled = isEnable;
      if (!this.PTT_Barcode_switchButton.Value)
        return;
      this.PTT_Barcode_groupBox.Enabled = isEnable;
    }
  }

  public void GuideButtonUpdate(int buttonNum)
  {
  }

  /// <summary>
  /// Runs on each refresh while a reset is running. It finishes once ResetReqCount reaches
  /// ResetWaitReqCount and otherwise fails once ResetWaitSec has passed. The count check wins, so a
  /// reset whose count arrives after the timeout still finishes.
  /// </summary>
  private void ResetProcess()
  {
    // The timeout is evaluated before the count, but it is used only when the count has not yet
    // reached the threshold.
    bool needToFail = this.CheckArrayTime(this.ResetWaitSec);
    if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount >= this.ResetWaitReqCount)
      this.ResetControllerFinish();
    else if (needToFail)
      this.ResetControllerFail();
  }

  /// <summary>
  /// Measures whole seconds since ResetStartTime. Convert.ToInt32 rounds to the nearest integer
  /// with ties to even. With needSec 3, 2.5 s rounds to 2 (false) and 2.6 s rounds to 3 (true).
  /// </summary>
  private bool CheckArrayTime(int needSec)
  {
    return Convert.ToInt32(new TimeSpan(DateTime.Now.Ticks - define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetStartTime.Ticks).TotalSeconds) >= needSec;
  }

  /// <summary>
  /// Clears the reset state so CheckIsResetRunning stops routing refreshes here, then restarts the
  /// command cycle through MainController.CMDStart.
  /// </summary>
  private void ResetControllerFinish()
  {
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning = false;
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetType = (byte) 0;
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount = 0;
    MainController.Instance().CMDStart();
  }

  /// <summary>
  /// Clears the same reset state as ResetControllerFinish but does not call CMDStart. Instead it
  /// reports the error and, after OK, moves the main form to its connection page and clicks both
  /// the serial and Ethernet close buttons.
  /// </summary>
  private void ResetControllerFail()
  {
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning = false;
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetType = (byte) 0;
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount = 0;
    if (MessageBox.Show("Communication abnormal!", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Hand) != DialogResult.OK)
      return;
    SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Connect_sideNavItem;
    SmartTools_Form.Instance().Conn_Comport_Close_button.PerformClick();
    SmartTools_Form.Instance().Conn_Ethernet_Close_button.PerformClick();
  }

  private void Display_CommandBar(string job, string seq)
  {
    this.PTT_JobID_textBox.Text = job;
    this.PTT_SeqID_textBox.Text = seq;
  }

  private void Fasten_Tool_01_Info(int idx)
  {
  }

  private void Fasten_Tool_02_Info(int idx)
  {
  }

  private void Fasten_Tool_03_Info(int idx)
  {
  }

  private void Display_FastenInfo(string job, string seq)
  {
    this.Fasten_Tool_01_Info(1);
    this.Fasten_Tool_02_Info(2);
    this.Fasten_Tool_03_Info(3);
  }

  /// <summary>
  /// The combo follows the device only while the set switch is disabled, which is when
  /// SetCommandBarButton(false) has locked the command bar. Job "00" is shown as "01".
  /// </summary>
  private void Display_JobSetting(string job)
  {
    if (this.PTT_Set_switchButton.Enabled)
      return;
    this.PTT_Set_comboBox1.Text = job == "00" ? "01" : job;
  }

  /// <summary>
  /// DeviceTime is built from the local clock as year/month/day hour:minute:second, each field
  /// zero-padded, so month 3 and minute 7 appear as "03" and "07".
  /// </summary>
  private void Display_DeviceInfo()
  {
    define.ptt_ValueStruct.PTT_DI_Stru.DeviceTime = string.Format("{0:0000}", (object) Convert.ToDouble(DateTime.Now.Year)) + "/" + string.Format("{0:00}", (object) Convert.ToDouble(DateTime.Now.Month)) + "/" + string.Format("{0:00}", (object) Convert.ToDouble(DateTime.Now.Day)) + " " + string.Format("{0:00}", (object) Convert.ToDouble(DateTime.Now.Hour)) + ":" + string.Format("{0:00}", (object) Convert.ToDouble(DateTime.Now.Minute)) + ":" + string.Format("{0:00}", (object) Convert.ToDouble(DateTime.Now.Second));
    this.PTT_DI_textBox1.Text = define.ptt_ValueStruct.PTT_DI_Stru.DeviceTime;
    this.PTT_DI_textBox2.Text = ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4" ? "KL-PTT" : "KL-PTT";
    // IP and port are copied from the main form's connection page, not from the live socket.
    this.PTT_DI_textBox3.Text = SmartTools_Form.Instance().Conn_IP_textBox1.Text;
    this.PTT_DI_textBox4.Text = SmartTools_Form.Instance().Conn_Port_textBox.Text;
    // Shows the connected counts of the three socket groups held in PTT_CMDStru.
    this.PTT_DI_textBox5.Text = define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ConnectedCount.ToString();
    this.PTT_DI_textBox6.Text = define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ConnectedCount.ToString();
    this.PTT_DI_textBox7.Text = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ConnectedCount.ToString();
  }

  /// <summary>
  /// toolID is a 1-based position in CListBox2. The item text at that position is mapped by
  /// PTT_ItemNameFindListIndex to an index into the ToolsStruct lists, and the socket and tool
  /// details at that index are shown.
  /// </summary>
  private void Display_ToolInfo(int listType, int toolID)
  {
    // A negative toolID returns before the list box or socket lists are touched.
    if (toolID < 0)
      return;
    int index = MainController.Instance().PTT_ItemNameFindListIndex(listType, this.CListBox2.Items[toolID - 1].ToString());
    // The endpoint text "address:port" splits into [address, port], which fill the IP and port
    // boxes.
    string[] strArray = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList[index].RemoteEndPoint.ToString().Split(':');
    this.PTT_ToolID_textBox.Text = toolID.ToString();
    this.PTT_ToolName_textBox.Text = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[index];
    this.PTT_ToolIP_textBox.Text = strArray[0];
    this.PTT_ToolPort_textBox.Text = strArray[1];
    this.PTT_DI_textBox2.Text = ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4" ? "KL-PTT" : "KL-PTT";
    // Underscores are stripped from the serial number; a null serial leaves the box unchanged.
    if (define.ptt_ValueStruct.PTT_DI_Stru.ToolSN != null)
      this.PTT_TI_textBox2.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolSN.Replace("_", string.Empty);
    this.PTT_TI_textBox3.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolHiRPM;
    this.PTT_TI_textBox4.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolLoRPM;
    this.PTT_TI_textBox5.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolHiTorque;
    this.PTT_TI_textBox6.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolLoTorque;
    // An empty status leaves the status box and the Confirm button as they were. The value "無" is
    // shown on lime and any other value on red.
    if (!(define.ptt_ValueStruct.PTT_DI_Stru.NsAsStatus != ""))
      return;
    this.PTT_TI_textBox7.Text = define.ptt_ValueStruct.PTT_DI_Stru.NsAsStatus;
    this.PTT_TI_textBox7.BackColor = this.PTT_TI_textBox7.Text == "無" ? Color.Lime : Color.Red;
    // For "無" the method returns here, so the Confirm button keeps its previous state.
    if (!(this.PTT_TI_textBox7.Text != "無"))
      return;
    // Confirm is enabled only for the status codes NS, AS, Er, C4 and C5; every other non-"無"
    // status disables it.
    if (this.PTT_TI_textBox7.Text == "NS" || this.PTT_TI_textBox7.Text == "AS" || this.PTT_TI_textBox7.Text == "Er" || this.PTT_TI_textBox7.Text == "C4" || this.PTT_TI_textBox7.Text == "C5")
      ((Control) this.PTT_Confirm_buttonX).Enabled = true;
    else
      ((Control) this.PTT_Confirm_buttonX).Enabled = false;
  }

  private void Display_JobName()
  {
  }

  private void Display_JobSeqStep(string jobStr) => this.PTT_Set_comboBox1.Text = jobStr;

  /// <summary>
  /// Hides the progress indicator and the Auth_Manager form; CommunicationCheck calls it before
  /// showing its error dialog.
  /// </summary>
  private void CloseAllForm()
  {
    MainController.Instance().PTT_IsOpenCircularProgress(false);
    Auth_Manager_Form.Instance().Hide();
  }

  /// <summary>
  /// Treats a command as timed out once at least checkSec rounded seconds (default 3) have passed
  /// since SendCmdStartTime. It then clears SendCmdCheckEnable on ST_Define, closes overlays and
  /// shows the error. After OK it goes to the connection page and closes the link named by the
  /// connection-type combo, "RS232" or "Ethernet"; a null or other selection closes nothing.
  /// </summary>
  private void CommunicationCheck(bool isCheck, int checkSec = 3)
  {
    if (!isCheck || Convert.ToInt32(new TimeSpan(DateTime.Now.Ticks - define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdStartTime.Ticks).TotalSeconds) < checkSec)
      return;
    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
    this.CloseAllForm();
    if (MessageBox.Show("Communication abnormal!", "Communication", MessageBoxButtons.OK, MessageBoxIcon.Hand) != DialogResult.OK)
      return;
    SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Connect_sideNavItem;
    string selectedItem = SmartTools_Form.Instance().Conn_Connection_Type_comboBox.SelectedItem as string;
    if (selectedItem == null)
      return;
    if (!(selectedItem == "RS232"))
    {
      if (!(selectedItem == "Ethernet"))
        return;
      SmartTools_Form.Instance().CloseEthernetProcess();
    }
    else
      SmartTools_Form.Instance().CloseComportProcess();
  }

  /// <summary>
  /// Called repeatedly. It does nothing else while a reset runs, then always refreshes the command
  /// bar, fasten info, job setting and device info. The remaining steps run only until the command
  /// bar has been marked updated, or while a load or save is pending.
  /// </summary>
  public void PTT_RefreshUI()
  {
    if (this.CheckIsResetRunning())
      return;
    // "00" is kept as is and any other id is left-padded to two characters, so "5" becomes "05";
    // ids already two or more characters long are unchanged.
    string jobStr = !(define.ptt_ValueStruct.CommBarStru.JobID == "00") ? define.ptt_ValueStruct.CommBarStru.JobID.PadLeft(2, '0') : "00";
    string seq = !(define.ptt_ValueStruct.CommBarStru.SeqID == "00") ? define.ptt_ValueStruct.CommBarStru.SeqID.PadLeft(2, '0') : "00";
    this.Display_CommandBar(jobStr, seq);
    this.Display_FastenInfo(jobStr, seq);
    this.Display_JobSetting(jobStr);
    this.Display_DeviceInfo();
    // Once IsUpdateCommandBarFlag is set, refreshes stop here unless IsLoad or IsSave is set.
    if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag && !define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad && !define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave)
      return;
    this.Display_JobSeqStep(this.PTT_Set_comboBox1.Text);
    this.Display_JobName();
    // The first refresh after reading finishes calls CommandBarButtonReady once and sets
    // IsUpdateCommandBarFlag, so it is not repeated.
    if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsReadFishishFlag && !define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
    {
      this.CommandBarButtonReady();
      define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag = true;
    }
    // Everything below completes a load or save: it clears the CSV export/import flags, re-enables
    // controls and applies authority.
    if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad && !define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave)
      return;
    if (define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag)
      define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = false;
    if (define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag)
      define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag = false;
    // SetCommandBarButton reads IsClickToolCotrolBtn to choose which controls to enable, so it
    // must run before that flag is cleared two lines later.
    this.SetCommandBarButton(true);
    this.AuthorityUpdate();
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = false;
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad = false;
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = false;
  }

  /// <summary>
  /// Returns true after advancing the reset check while a reset runs, which makes PTT_RefreshUI
  /// skip the display. Otherwise it runs the command timeout check and returns false.
  /// </summary>
  private bool CheckIsResetRunning()
  {
    if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning)
    {
      this.ResetProcess();
      return true;
    }
    this.CommunicationCheck(define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable);
    return false;
  }

  private void PTT_Save()
  {
    bool flag1 = this.PTT_Set_switchButton.Value;
    bool flag2 = this.PTT_JobName_switchButton.Value;
    bool flag3 = this.PTT_Controller_switchButton.Value;
  }

  /// <summary>
  /// Stores the lock state. Unlocking only turns the lock symbol green. Locking turns it red and
  /// disables the guide buttons. An exact "OPERATOR" identity then also disables both tabs, while
  /// any other identity re-enables the tabs and guide buttons and selects PTT_superTabItem1.
  /// </summary>
  public void SetLockStatus(bool lockStatus)
  {
    define.ptt_ValueStruct.CommBarStru.LockStatus = lockStatus;
    if (!define.ptt_ValueStruct.CommBarStru.LockStatus)
    {
      this.PTT_Lock_buttonX.SymbolColor = Color.Green;
    }
    else
    {
      if (!define.ptt_ValueStruct.CommBarStru.LockStatus)
        return;
      this.PTT_Lock_buttonX.SymbolColor = Color.Red;
      ((Control) this.PTT_Guide_buttonX1).Enabled = false;
      ((Control) this.PTT_Guide_buttonX2).Enabled = false;
      ((Control) this.PTT_Guide_buttonX3).Enabled = false;
      ((Control) this.PTT_Guide_buttonX4).Enabled = false;
      if (this.PTT_Identity_textBox.Text == "OPERATOR")
      {
        ((BaseItem) this.PTT_superTabItem1).Enabled = false;
        ((BaseItem) this.PTT_Common_superTabItem1).Enabled = false;
      }
      else
      {
        ((BaseItem) this.PTT_superTabItem1).Enabled = true;
        ((BaseItem) this.PTT_Common_superTabItem1).Enabled = true;
        ((Control) this.PTT_Guide_buttonX1).Enabled = true;
        ((Control) this.PTT_Guide_buttonX2).Enabled = true;
        ((Control) this.PTT_Guide_buttonX3).Enabled = true;
        ((Control) this.PTT_Guide_buttonX4).Enabled = true;
        if (this.PTT_superTabControl.SelectedTab == this.PTT_superTabItem1)
          return;
        this.PTT_superTabControl.SelectedTab = this.PTT_superTabItem1;
      }
    }
  }

  /// <summary>
  /// Auto-saves only when both the title and real-time checkboxes are checked; it passes false, so
  /// AutoSave is used.
  /// </summary>
  public void CheckAutoSaveToCSV()
  {
    if (!this.DL_Title_checkBox.Checked || !this.DL_RealTime_checkBox.Checked)
      return;
    this.DataGridViewExportToCSV_SaveFileDialog(this.dataGridView1, false);
  }

  public void DataGridViewExportToCSV_SaveFileDialog(DataGridView dataGridView1, bool isPressSave)
  {
    if (isPressSave)
      this.InstandSave(dataGridView1);
    else
      this.AutoSave(dataGridView1);
  }

  /// <summary>
  /// Writes the whole grid to a user-chosen file named from the device-name box, "_Instant_" and
  /// the current timestamp. An empty grid only shows a message.
  /// </summary>
  private void InstandSave(DataGridView dataGridView1)
  {
    if (dataGridView1.Rows.Count <= 0)
    {
      int num = (int) MessageBox.Show("No Record To Export!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
    else
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog()
      {
        Filter = "CSV (*.csv)|*.csv",
        FileName = this.PTT_DI_textBox2.Text + "_Instant_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv"
      };
      bool flag = false;
      if (saveFileDialog.ShowDialog() != DialogResult.OK)
        return;
      // Any existing file is deleted first. An IOException during deletion shows a message and
      // sets flag, which aborts the export.
      if (File.Exists(saveFileDialog.FileName))
      {
        try
        {
          File.Delete(saveFileDialog.FileName);
        }
        catch (IOException ex)
        {
          flag = true;
          int num = (int) MessageBox.Show("It wasn't possible to write the data to the disk." + ex.Message, "Info");
        }
      }
      if (flag)
        return;
      try
      {
        int count = dataGridView1.Columns.Count;
        string str1 = "";
        // Slot 0 holds the header and slot i holds grid row i-1, so the array has Rows.Count + 1
        // lines. Each line ends with a comma; headers A and B give "A,B,".
        string[] strArray = new string[dataGridView1.Rows.Count + 1];
        for (int index = 0; index < count; ++index)
          str1 = str1 + dataGridView1.Columns[index].HeaderText.ToString() + ",";
        strArray[0] += str1;
        for (int index1 = 1; index1 - 1 < dataGridView1.Rows.Count; ++index1)
        {
          for (int index2 = 0; index2 < count; ++index2)
          {
            string[] strArray1 = strArray;
            int index3 = index1;
            // A null cell value contributes an empty field, so the comma still keeps the columns
            // aligned.
            string str2 = strArray1[index3] + dataGridView1.Rows[index1 - 1].Cells[index2].Value?.ToString() + ",";
            strArray1[index3] = str2;
          }
        }
        // Writes all lines at once with Encoding.UTF8, replacing the file; any exception is
        // reported in a message box.
        File.WriteAllLines(saveFileDialog.FileName, strArray, Encoding.UTF8);
        int num = (int) MessageBox.Show("Data Exported Successfully!", "Info");
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show("Error :" + ex.Message);
      }
    }
  }

  /// <summary>
  /// Appends the header of the dataGridView1 field (not a parameter) plus CRLF to the file named in
  /// sfd; File.AppendAllText creates the file when missing.
  /// </summary>
  private void AddFastenFirstLine(SaveFileDialog sfd)
  {
    int columnCount = this.dataGridView1.Columns.Count;
    string str = "";
    for (int index = 0; index < columnCount; ++index)
      str = str + this.dataGridView1.Columns[index].HeaderText.ToString() + ",";
    File.AppendAllText(sfd.FileName, str + "\r\n", Encoding.UTF8);
  }

  /// <summary>
  /// Appends only the newest grid row to a log file under the current directory plus ShutoffPath.
  /// The file name is the device-name box, "_" and ReceivedTime formatted as yyyyMMdd when
  /// LastAutoSaveUnit is 0, or as yyyyMMdd_HH for any other unit. Nothing happens when the grid is
  /// empty or ReceivedTime is null.
  /// </summary>
  private void AutoSave(DataGridView dataGridView1)
  {
    if (dataGridView1.Rows.Count <= 0 || define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime == null)
      return;
    string folderPath = Directory.GetCurrentDirectory() + this.ShutoffPath;
    DateTime dateTime = Convert.ToDateTime(define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime);
    int lastAutoSaveUnit = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveUnit;
    string format = lastAutoSaveUnit == 0 ? "yyyyMMdd" : "yyyyMMdd_HH";
    // The SaveFileDialog is never shown; it only carries the computed file name to
    // AddFastenFirstLine and the append below.
    SaveFileDialog sfd = new SaveFileDialog();
    sfd.Filter = "CSV (*.csv)|*.csv";
    sfd.FileName = folderPath + "\\" + this.PTT_DI_textBox2.Text + "_" + dateTime.ToString(format) + ".csv";
    if (!file.IsFolderExist(folderPath))
      file.CreateFolder(folderPath);
    // When the computed name changes, the new name is recorded first and the row is then written
    // in the same call.
    if (define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName != sfd.FileName)
    {
      define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
    }
    {
      // On the first auto-save of a session the computed name and time are adopted. A header is
      // written only if that file does not already exist, and the row is then appended below.
      if (!define.ptt_ValueStruct.PTT_DataLog_Stru.IsFirstAutoSave)
      {
        define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
        define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = dateTime;
        define.ptt_ValueStruct.PTT_DataLog_Stru.IsFirstAutoSave = true;
        if (!File.Exists(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
          this.AddFastenFirstLine(sfd);
      }
      else if (File.Exists(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
      {
        // An unchanged row count since the last write means the newest row is already in the file,
        // so nothing is appended.
        if (define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount == dataGridView1.Rows.Count)
          return;
        // If file.FileIsOpen reports the file in use, the call returns without writing and without
        // updating the stored count.
        if (file.FileIsOpen(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
        {
          Console.WriteLine("File is open!");
          return;
        }
        bool flag = false;
        // Rollover compares calendar fields of now against LastCreateFileTime, and any positive
        // difference starts a new file. Going from hour 23 to hour 0 of the next day gives
        // hourDiff -23 but dayDiff 1, so flag is true. Going from day 31 to day 1 of the next
        // month gives dayDiff -30 but monthDiff 1. A unit other than 0 or 1 leaves flag false.
        int dayDiff = DateTime.Now.Day - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Day;
        int monthDiff = DateTime.Now.Month - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Month;
        int hourDiff = DateTime.Now.Hour - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Hour;
        int yearDiff = DateTime.Now.Year - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Year;
        if (lastAutoSaveUnit == 0)
          flag = yearDiff >= 1 || monthDiff >= 1 || dayDiff >= 1;
        else if (lastAutoSaveUnit == 1)
          flag = yearDiff >= 1 || monthDiff >= 1 || dayDiff >= 1 || hourDiff >= 1;
        // On rollover the new name and time are adopted, the previous row count is kept in
        // LastAutoSaveBinningNum, and a header starts the new file.
        if (flag)
        {
          define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
          define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = dateTime;
          define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveBinningNum = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount;
          this.AddFastenFirstLine(sfd);
        }
        else
          sfd.FileName = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName;
      }
      else
      {
        // The recorded file no longer exists, so the computed name is adopted and a fresh header
        // is written.
        define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = sfd.FileName;
        define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = dateTime;
        this.AddFastenFirstLine(sfd);
      }
      try
      {
        // Lines are built for every row as in InstandSave, and num is 0 on both paths, but only
        // strArray[Rows.Count], the last row, is written.
        string[] strArray = new string[dataGridView1.Rows.Count + 1];
        int count = dataGridView1.Columns.Count;
        int num;
        if (count == 0)
        {
          string str = "";
          for (int index = 0; index < count; ++index)
            str = str + dataGridView1.Columns[index].HeaderText.ToString() + ",";
          strArray[0] += str;
          num = 0;
        }
        else
          num = 0;
        for (int index1 = 1; index1 - 1 + num < dataGridView1.Rows.Count; ++index1)
        {
          for (int index2 = 0; index2 < count; ++index2)
          {
            string[] strArray1 = strArray;
            int index3 = index1;
            string str = strArray1[index3] + dataGridView1.Rows[index1 - 1 + num].Cells[index2].Value?.ToString() + ",";
            strArray1[index3] = str;
          }
        }
        File.AppendAllText(sfd.FileName, strArray[dataGridView1.Rows.Count] + "\r\n", Encoding.UTF8);
        define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = dateTime;
        // The stored count is compared at the duplicate check on the next call.
        define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount = dataGridView1.Rows.Count;
        Console.WriteLine("########## Auto save cover file! ##########");
      }
      catch (Exception ex)
      {
      }
    }
  }

  /// <summary>
  /// Reads a CSV into dataGridView2. The first line is the header and must begin with "Recv. No";
  /// otherwise a message is shown and nothing is imported. An empty file yields a single empty
  /// field and fails this check.
  /// </summary>
  public void CSVImportToDataGridView_ReadFileDialog(string filePath)
  {
    try
    {
      DataTable dataTable = new DataTable();
      using (StreamReader streamReader = new StreamReader(filePath))
      {
        string[] strArray1 = (streamReader.ReadLine() ?? "").Split(',');
        foreach (string str in strArray1)
        {
          if (strArray1[0] != "Recv. No")
          {
            int num1 = (int) MessageBox.Show("Please confirm whether it is importing a tightening data file!", "Import exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
          dataTable.Columns.Add(str.Trim());
        }
        while (streamReader.Peek() >= 0)
        {
          string str1;
          // Blank lines are skipped, and so are lines whose first field is not a number, such as a
          // repeated header. Kept lines are added as string cells, one per field.
          if ((str1 = streamReader.ReadLine()) != "")
          {
            string[] strArray2 = str1.Split(',');
            double result;
            if (double.TryParse(strArray2[0].ToString(), out result))
            {
              DataGridViewRowCollection rows = this.dataGridView2.Rows;
              object[] objArray = new object[strArray2.Length];
              for (int index = 0; index < strArray2.Length; ++index)
                objArray[index] = (object) strArray2[index];
              rows.Add(objArray);
            }
          }
        }
        // Redraws Chart2 from the imported rows using the column chosen by TS_Load_comboBox: index
        // 0, 1 and 2 give Time, Torque and Angle, and any other index leaves the chart alone.
        if (this.TS_Load_comboBox.Enabled)
        {
          switch (this.TS_Load_comboBox.SelectedIndex)
          {
            case 0:
              this.SetChart2("Time");
              break;
            case 1:
              this.SetChart2("Torque");
              break;
            case 2:
              this.SetChart2("Angle");
              break;
          }
        }
        int num2 = (int) MessageBox.Show("Data Imported Successfully!", "Info");
      }
    }
    catch (IOException ex)
    {
      // Only IOException is caught here; other exceptions leave the method.
      int num = (int) MessageBox.Show("It wasn't possible to read the data to the disk." + ex.Message);
    }
  }

  public void SetChart1Increase(string type, string value, bool isAdd)
  {
    int rowCount = this.dataGridView1.Rows.Count;
    if (isAdd)
      ++rowCount;
    ChartSeries chartSeries = ((ChartXy) this.Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];
    chartSeries.SeriesPoints.Clear();
    ((ChartElement) chartSeries).Name = type;
    if (rowCount <= 0)
      return;
    for (int index = 0; index < rowCount; ++index)
    {
      double yValue = Convert.ToDouble(rowCount == index + 1 ? value : this.dataGridView1.Rows[index].Cells[type].Value);
      SeriesPoint seriesPoint = new SeriesPoint((object) (index + 1), (object) yValue);
      chartSeries.SeriesPoints.Add(seriesPoint);
      seriesPoint.Dispose();
    }
  }

  /// <summary>
  /// Plots column type of dataGridView1, skipping cells that do not parse as a double. The x value
  /// keeps the row position, so if row 2 holds "abc" the points sit at x = 1 and x = 3.
  /// </summary>
  public void SetChart1(string type)
  {
    int rowCount = this.dataGridView1.Rows.Count;
    ChartSeries chartSeries = ((ChartXy) this.Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];
    chartSeries.SeriesPoints.Clear();
    ((ChartElement) chartSeries).Name = type;
    if (rowCount <= 0)
      return;
    for (int index = 0; index < rowCount; ++index)
    {
      double result;
      if (double.TryParse(this.dataGridView1.Rows[index].Cells[type].Value?.ToString(), out result))
      {
        double yValue = result;
        SeriesPoint seriesPoint = new SeriesPoint((object) (index + 1), (object) yValue);
        chartSeries.SeriesPoints.Add(seriesPoint);
        seriesPoint.Dispose();
      }
    }
  }

  /// <summary>
  /// Does the same for dataGridView2, which holds rows imported by
  /// CSVImportToDataGridView_ReadFileDialog.
  /// </summary>
  public void SetChart2(string type)
  {
    int rowCount = this.dataGridView2.Rows.Count;
    ChartSeries chartSeries = ((ChartXy) this.Chart2.ChartPanel.ChartContainers[0]).ChartSeries[0];
    chartSeries.SeriesPoints.Clear();
    ((ChartElement) chartSeries).Name = type;
    if (rowCount <= 0)
      return;
    for (int index = 0; index < rowCount; ++index)
    {
      double result;
      if (double.TryParse(this.dataGridView2.Rows[index].Cells[type].Value?.ToString(), out result))
      {
        double yValue = result;
        SeriesPoint seriesPoint = new SeriesPoint((object) (index + 1), (object) yValue);
        chartSeries.SeriesPoints.Add(seriesPoint);
        seriesPoint.Dispose();
      }
    }
  }

  /// <summary>
  /// Zeroing LastAutoSaveDataGridViewCount means the next AutoSave on a non-empty grid passes the
  /// unchanged-count check and appends a row.
  /// </summary>
  public void ShutoffDataClear()
  {
    define.ptt_ValueStruct.PTT_DataLog_Stru.RecvivedNo = 0;
    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount = 0;
    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveBinningNum = 0;
  }
}
