using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;

namespace Form_MAIN.Src.View.PTT_UI;

public partial class PTT_UI : UserControl
{
  private void RDL_button3_Click(object sender, EventArgs e)
  {
    dataGridView1.Rows.Clear();
    var chartSeries = ((CustomCollection<ChartSeries>) ((ChartXy) (object) ((CustomCollection<ChartContainer>) Chart1.ChartPanel.ChartContainers)[0]).ChartSeries)[0];
    ((CustomCollection<SeriesPoint>) chartSeries.SeriesPoints).Clear();
    switch (TS_Fasten_comboBox.SelectedIndex)
    {
      case 0:
        ((ChartElement) chartSeries).Name = "Time";
        break;
      case 1:
        ((ChartElement) chartSeries).Name = "Torque";
        break;
      case 2:
        ((ChartElement) chartSeries).Name = "Angle";
        break;
    }

    ShutoffDataClear();
  }

  private void ReadDL_button1_Click(object sender, EventArgs e)
  {
    if (Comm_DN_tabControl.SelectedIndex == 2)
      return;
    Comm_DN_tabControl.SelectedIndex = 2;
  }

  private void ReadDL_button2_Click(object sender, EventArgs e)
  {
    if (Comm_DN_tabControl.SelectedIndex == 3)
      return;
    Comm_DN_tabControl.SelectedIndex = 3;
  }

  private void ReadDL_button3_Click(object sender, EventArgs e)
  {
    dataGridView2.Rows.Clear();
    ((CustomCollection<SeriesPoint>) ((CustomCollection<ChartSeries>)
      ((ChartXy) (object) ((CustomCollection<ChartContainer>)
        Chart2.ChartPanel.ChartContainers)[0]).ChartSeries)[0].SeriesPoints).Clear();
  }

  private void HDL_buttonX1_Click(object sender, EventArgs e)
  {
    DataGridViewExportToCSV_SaveFileDialog(dataGridView1, true);
  }

  private void 
    HDL_buttonX2_Click(object sender, EventArgs e)
  {
    var openFileDialog = new OpenFileDialog()
    {
      Filter = "CSV (*.csv)|*.csv"
    };
    if (openFileDialog.ShowDialog() != DialogResult.OK)
      return;
    dataGridView2.Rows.Clear();
    dataGridView2.AllowUserToAddRows = false;
    var fileName = openFileDialog.FileName;
    CSVImportToDataGridView_ReadFileDialog(fileName);
  }

  private void TS_Fasten_comboBox_SelectedValueChanged(object sender, EventArgs e)
  {
    define.ptt_ValueStruct.DataLogStru.FastenTrendSetting = TS_Fasten_comboBox.Text;
    switch (TS_Fasten_comboBox.SelectedIndex)
    {
      case 0:
        SetChart1("Time");
        break;
      case 1:
        SetChart1("Torque");
        break;
      case 2:
        SetChart1("Angle");
        break;
    }
  }

  private void TS_Load_comboBox_SelectedValueChanged(object sender, EventArgs e)
  {
    define.ptt_ValueStruct.DataLogStru.LoadTrendSetting = TS_Load_comboBox.Text;
    switch (TS_Load_comboBox.SelectedIndex)
    {
      case 0:
        SetChart2("Time");
        break;
      case 1:
        SetChart2("Torque");
        break;
      case 2:
        SetChart2("Angle");
        break;
    }
  }

  private void DL_Title_checkBox_CheckedChanged(object sender, EventArgs e)
  {
    if (!DL_Title_checkBox.Enabled)
      return;
    DL_RealTime_checkBox.Enabled = DL_Title_checkBox.Checked;
    DL_Time_Binning_checkBox.Enabled = DL_Title_checkBox.Checked;
    DL_DateTimeUnit_comboBox.Enabled = DL_Title_checkBox.Checked && DL_Time_Binning_checkBox.Checked;
  }

  private void DL_Time_Binning_checkBox_CheckedChanged(object sender, EventArgs e)
  {
    if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag || 
        !DL_Time_Binning_checkBox.Enabled)
      return;
    DL_DateTimeUnit_comboBox.Enabled = DL_Time_Binning_checkBox.Checked;
    if (!DL_Time_Binning_checkBox.Checked)
      return;
    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = DL_DateTimePicker1.Value;
    Console.WriteLine("DateTime:{0}", DL_DateTimePicker1.Value);
  }

  private void DL_DateTimeUnit_comboBox_SelectedValueChanged(object sender, EventArgs e)
  {
    if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag || 
        !DL_Time_Binning_checkBox.Checked || 
        Controller.MainController.Instance().GetCurrProductType() != 2)
      return;
    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = DL_DateTimePicker1.Value;
    define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveUnit = DL_DateTimeUnit_comboBox.SelectedIndex;
  }

  private void PTT_Job_Set_comboBox1_SelectedValueChanged(object sender, EventArgs e)
  {
    if (!define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag)
      return;
    define.ptt_ValueStruct.PTT_Job_Stru.JobID = PTT_Set_comboBox1.Text;
    var convert = Convert.ToInt32(PTT_Set_comboBox1.Text);
    PTT_Set_textBox1.Text = define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[convert];
  }

  private void PTT_Job_button_Click(object sender, EventArgs e)
  {
    define.ptt_ValueStruct.PTT_Job_Stru.JobID = PTT_Set_comboBox1.Text.TrimStart('0').PadLeft(1, '0');
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.SetJobSeqType = 1;
  }

  private void PTT_JobName_button1_Click(object sender, EventArgs e)
  {
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
  }

  private void PTT_Controller_button_Click(object sender, EventArgs e)
  {
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
  }

  private void PTT_Barcode_button_Click(object sender, EventArgs e)
  {
    define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFlag = 1;
  }

  private void PTT_KeyPressLimit(object sender, KeyPressEventArgs e)
  {
    if (e.KeyChar == 8 || e.KeyChar == '|' || e.KeyChar >= ' ' && e.KeyChar <= 'z' && e.KeyChar != '_' && e.KeyChar != ',')
      e.Handled = false;
    else
      e.Handled = true;
  }

  private void PTT_UI_EN_Load(object sender, EventArgs e)
  {
    CancelFocus();
  }

  private void PTT_Prog_comboBox3_SelectedIndexChanged(object sender, EventArgs e)
  {
  }

  private void DataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
  {
    DataGridViewSort(e);
  }

  
  private void DataGridView2_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
  {
    DataGridViewSort(e);
  }

  private void PTT_superTabControl_SelectedTabChanged(
    object sender,
    SuperTabStripSelectedTabChangedEventArgs e)
  {
    _ = PTT_superTabControl.SelectedTabIndex;
  }

  private void L0_TurnClient_button_Click(object sender, EventArgs e)
  {
    if (CListBox0.Items.Count == 0)
      return;
    int listType = 0;
    var clientListCheck = 1;
    for (int index = CListBox0.Items.Count - 1; index >= 0; --index)
    {
      if (!CListBox0.GetItemChecked(index))
        continue;
      var name = CListBox0.Items[index].ToString();
      if (Controller.MainController.Instance().PTT_CheckTurnItemListProcess(listType, name, clientListCheck))
        CListBox0.Items.Remove(CListBox0.Items[index]);
    }
  }

  private void L0_TurnTool_button_Click(object sender, EventArgs e)
  {
    if (CListBox0.Items.Count == 0)
      return;
    int listType = 0;
    var clientListCheck = 2;
    for (int index = CListBox0.Items.Count - 1; index >= 0; --index)
    {
      if (!CListBox0.GetItemChecked(index))
        continue;
      var name = CListBox0.Items[index].ToString();
      if (Controller.MainController.Instance().PTT_CheckTurnItemListProcess(listType, name, clientListCheck))
        CListBox0.Items.Remove(CListBox0.Items[index]);
    }
  }

  private void L0_SelectAll_button_Click(object sender, EventArgs e)
  {
    var checkList = new Dictionary<int, bool>();
    for (int index = 0; index < CListBox0.Items.Count; ++index)
    {
      if (CListBox0.GetItemChecked(index))
      {
        CListBox0.SetItemChecked(index, false);
        checkList[index + 1] = false;
      }
      else
      {
        CListBox0.SetItemChecked(index, true);
        checkList[index + 1] = true;
      }
    }
    Controller.MainController.Instance().PTT_SetCheckList(0, checkList);
  }

  private void L0_Remove_button_Click(object sender, EventArgs e)
  {
    DeleteAllList(0, CListBox0, true);
  }

  private void CheckedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
  {
    int listType = 1;
    Dictionary<int, bool> checkList = new Dictionary<int, bool>();
    Controller.MainController.Instance().PTT_GetCheckList(listType, ref checkList);
    for (int index = 1; index <= checkList.Count; ++index)
      checkList[index] = false;
    if (e.CurrentValue == CheckState.Checked)
    {
      Controller.MainController.Instance().PTT_SetCheckList(listType, checkList);
    }
    else
    {
      for (int index = 0; index < ((CheckedListBox) sender).Items.Count; ++index)
        ((CheckedListBox) sender).SetItemChecked(index, false);
      e.NewValue = CheckState.Checked;
      int index1 = e.Index + 1;
      checkList[index1] = Convert.ToBoolean(e.NewValue);
      Controller.MainController.Instance().PTT_SetCheckList(listType, checkList);
    }
  }

  private void CheckedListBox1_MouseDown(object sender, MouseEventArgs e)
  {
    if (CListBox1.Items.Count == 0 || 
        e.Button != System.Windows.Forms.MouseButtons.Right)
      return;
    CListBox1.SelectedIndex = CListBox1.IndexFromPoint(e.Location);
    if (CListBox1.SelectedIndex < 0)
      return;
    var productType = 1;
    var name = CListBox1.Items[CListBox1.SelectedIndex].ToString();
    var languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
    PTT_Rename_Form.Instance().GetLanguageType(languageType);
    PTT_Rename_Form.Instance().FormInitial(productType, CListBox1.SelectedIndex, name, this);
    PTT_Rename_Form.Instance().ShowDialog();
  }

  private void L1_Remove_button_Click(object sender, EventArgs e)
  {
    DeleteAllList(1, CListBox1, true);
  }

  private void L1_Send_button_Click(object sender, EventArgs e)
  {
    var data = "Test";
    SendAllToItemList(data, 1, CListBox1);
  }

  private void L2_Remove_button_Click(object sender, EventArgs e)
  {
    DeleteAllList(2, CListBox2, true);
    InitDisplay_ToolInfo();
  }

  private void CheckedListBox2_MouseDown(object sender, MouseEventArgs e)
  {
    if (CListBox2.Items.Count == 0 || e.Button != System.Windows.Forms.MouseButtons.Right)
      return;
    CListBox2.SelectedIndex = CListBox2.IndexFromPoint(e.Location);
    if (CListBox2.SelectedIndex < 0)
      return;
    var productType = 2;
    var name = CListBox2.Items[CListBox2.SelectedIndex].ToString();
    var languageType = define.conn_valueStruct.CommConnectStru.LanguageType;
    PTT_Rename_Form.Instance().GetLanguageType(languageType);
    PTT_Rename_Form.Instance().FormInitial(productType, CListBox2.SelectedIndex, name, this);
    PTT_Rename_Form.Instance().ShowDialog();
  }

  private void CheckedListBox2_ItemCheck(object sender, ItemCheckEventArgs e)
  {
    int listType = 2;
    Dictionary<int, bool> checkList = new Dictionary<int, bool>();
    Controller.MainController.Instance().PTT_GetCheckList(listType, ref checkList);
    for (int index = 1; index <= checkList.Count; ++index)
      checkList[index] = false;
    if (e.CurrentValue == CheckState.Checked)
    {
      InitDisplay_ToolInfo();
      Controller.MainController.Instance().PTT_SetCheckList(listType, checkList);
    }
    else
    {
      for (int index = 0; index < ((CheckedListBox) sender).Items.Count; ++index)
        ((CheckedListBox) sender).SetItemChecked(index, false);
      e.NewValue = CheckState.Checked;
      int itemIndex = e.Index + 1;
      checkList[itemIndex] = Convert.ToBoolean(e.NewValue);
      Controller.MainController.Instance().PTT_SetCheckList(listType, checkList);
      Display_ToolInfo(2, itemIndex);
    }
  }

  private void L2_Send_button_Click(object sender, EventArgs e)
  {
    var data = "Test";
    SendAllToItemList(data, 2, CListBox2);
  }

  private void SendAllToItemList(string data, int listType, CheckedListBox cListBox)
  {
    if (data == "")
      return;
    Controller.SmartToolsrDefine.ST_Define.ptt_ValueStruct.PTT_CMDStru.SendPersonType = listType;
    for (int index = cListBox.Items.Count - 1; index >= 0; --index)
    {
      if (cListBox.GetItemChecked(index))
      {
        var num = Controller.MainController.Instance().
          PTT_ItemNameFindListIndex(listType, cListBox.Items[index].ToString());
        Dictionary<int, System.Net.Sockets.Socket> socketList = new Dictionary<int, System.Net.Sockets.Socket>();
        Controller.MainController.Instance().
          PTT_GetSocketList(listType, ref socketList);
        Model.TCP_Server.Instance().Send(socketList[num], data, false);
      }
    }
  }

  private void PTT_LogDisplay_button_Click(object sender, EventArgs e)
  {
    if (!LogForm.Visible)
    {
      LogForm = new View.Comm.LogDisplay_Form
      {
        Text = "Log"
      };
      LogForm.Recv_RichTextBox.Clear();
      LogForm.Show();
    }
    else
      LogForm.BringToFront();
  }
  
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

}
