/*
 * Refreshes the PTT control panel from the shared `define.ptt_ValueStruct` state, watches
 * controller reset and command timeouts, writes grid data to CSV and reads it back, and draws
 * charts from the grids. `PTT_RefreshUI` is the entry point for each refresh. It first lets
 * `CheckIsResetRunning` handle a pending reset or a command timeout, then fills the display
 * fields. The command bar and load/save cleanup run only while their flags ask for it. Auto-save
 * appends new grid rows to a daily or hourly file and keeps its progress in `PTT_DataLog_Stru`,
 * which `ShutoffDataClear` resets.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.View.Dedicated;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
	public partial class PTT_UI_CN : UserControl
	{
		#region UI GuideButton Update 動作步驟顏色動態刷新

		public void GuideButtonUpdate(int buttonNum)
		{
		}


		#endregion

		#region Reset Controller EasyUI


		/// <summary>
		/// Tests success before timeout, so a reset that has both reached the request count and run
		/// out of time still finishes instead of failing. While neither holds, nothing changes and
		/// the next refresh calls this again.
		/// </summary>
		private void ResetProcess()
		{
			var doCheckTime = CheckArrayTime(Convert.ToInt32(ResetWaitSec));

			if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount >= Convert.ToInt32(ResetWaitReqCount))
            {
				ResetControllerFinish();
				return;
			}

			if (doCheckTime)
			{
				ResetControllerFail();
				return;
			}
		}

		/// <summary>
		/// Rounds elapsed seconds to the nearest whole number before comparing, so the limit can
		/// trip early. For example, with needSec 3, an elapsed 2.6 s rounds to 3 and returns true.
		/// </summary>
		private bool CheckArrayTime(int needSec)
		{
			var ts3 = new TimeSpan(DateTime.Now.Ticks - define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetStartTime.Ticks);
			return Convert.ToInt32(ts3.TotalSeconds) >= needSec;
		}

		/// <summary>
		/// Clears all three reset fields before restarting commands, so `CheckIsResetRunning` stops
		/// sending refreshes here.
		/// </summary>
		private void ResetControllerFinish()
		{
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning = false;
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetType = 0;
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount = 0;
			MainController.Instance().CMDStart();
		}

		/// <summary>
		/// The reset fields are cleared before the modal dialog. Returning to the connect page and
		/// clicking both close buttons happens only when the dialog result is OK.
		/// </summary>
		private void ResetControllerFail()
		{
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning = false;
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetType = 0;
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.ResetReqCount = 0;

			const string message = "通讯异常!";
			const string caption = "通讯";

			if (MessageBox.Show(message,
				caption,
				MessageBoxButtons.OK,
				MessageBoxIcon.Error) != DialogResult.OK)
			{
				return;
			}

			var mainForm = SmartTools_Form.Instance();
			mainForm.sideNav1.SelectedItem = mainForm.Connect_sideNavItem;
			mainForm.Conn_Comport_Close_button.PerformClick();
			mainForm.Conn_Ethernet_Close_button.PerformClick();
		}
		#endregion

		#region Display EasyUI

		/// <summary>
		/// 拧紧机信息 Display
		/// </summary>
		/// <param name="job"></param>
		/// <param name="seq"></param>
		private void Display_CommandBar(string job, string seq)
		{
			PTT_JobID_textBox.Text = job;
			PTT_SeqID_textBox.Text = seq;
		}

		/// <summary>
		/// 拧紧机台信息1 Display  
		/// </summary>
		///<param name="idx"></param> 
		private void Fasten_Tool_01_Info(int idx)
		{
		}

		/// <summary>
		/// 拧紧机台信息2 Display  
		/// </summary>
		///<param name="idx"></param> 
		private void Fasten_Tool_02_Info(int idx)
		{
		}

		/// <summary>
		/// 拧紧机台信息3 Display  
		/// </summary>
		///<param name="idx"></param> 
		private void Fasten_Tool_03_Info(int idx)
		{
		}

		/// <summary>
		/// 同時更新拧紧机台信息（1、2、3）
		/// </summary>
		/// <param name="job"></param>
		/// <param name="seq"></param>
		private void Display_FastenInfo(string job, string seq)
		{
			Fasten_Tool_01_Info(1);
			Fasten_Tool_02_Info(2);
			Fasten_Tool_03_Info(3);
		}

		/// <summary>
		/// Job 设定 Index  
		/// </summary>
		/// <param name="job"></param>
		private void Display_JobSetting(string job)
		{

			// The combo box follows the controller's job only while the set switch is disabled,
			// which `SwitchButtonChance(false)` causes. Job "00" is shown as "01".
			if (PTT_Set_switchButton.Enabled == false)
			{
				PTT_Set_comboBox1.Text = job == "00" ? "01" : job;
			}
		}

		/// <summary>
		/// Device 设备 信息
		/// </summary>
		private void Display_DeviceInfo()
		{
			// Each part is formatted from its own read of the current time: the year as four
			// digits and the others as two, so month 3 becomes "03".
			define.ptt_ValueStruct.PTT_DI_Stru.DeviceTime
				= $"{Convert.ToDouble(DateTime.Now.Year):0000}/"
				  + $"{Convert.ToDouble(DateTime.Now.Month):00}/"
				  + $"{Convert.ToDouble(DateTime.Now.Day):00} "
				  + $"{Convert.ToDouble(DateTime.Now.Hour):00}:"
				  + $"{Convert.ToDouble(DateTime.Now.Minute):00}:"
				  + $"{Convert.ToDouble(DateTime.Now.Second):00}";
			PTT_DI_textBox1.Text = define.ptt_ValueStruct.PTT_DI_Stru.DeviceTime;
			PTT_DI_textBox2.Text = ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4" ? "KL-PTT" : "KL-PTT";
			// IP and port are copied from the main form's connection fields, not read back from
			// the controller.
			PTT_DI_textBox3.Text = SmartTools_Form.Instance().Conn_IP_textBox1.Text;
			PTT_DI_textBox4.Text = SmartTools_Form.Instance().Conn_Port_textBox.Text;
			// Device 设备 信息 - connectCount
			PTT_DI_textBox5.Text = define.ptt_ValueStruct.PTT_CMDStru.UnknownStruct.ConnectedCount.ToString();
			// The three text boxes show the connected counts of three separate socket groups.
			PTT_DI_textBox6.Text = define.ptt_ValueStruct.PTT_CMDStru.ClientStruct.ConnectedCount.ToString();
			PTT_DI_textBox7.Text = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ConnectedCount.ToString();
		}

		private void Display_ToolInfo(int listType, int toolID)
		{
			// `toolID` is 1-based: tool 1 reads `CListBox2.Items[0]`, whose text is resolved to
			// the index shared by `SocketList` and `ItemNameList`.
			if (toolID < 0)
			{
				return;
			}

			var foundIndex = MainController.Instance().PTT_ItemNameFindListIndex(listType, CListBox2.Items[toolID - 1].ToString());
			// The remote endpoint text has the form host:port. Splitting on ':' puts the host in
			// element 0 and the port in element 1.
			var epIp = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.SocketList[foundIndex].RemoteEndPoint.ToString().Split(':');

			PTT_ToolID_textBox.Text = toolID.ToString();
			PTT_ToolName_textBox.Text = define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[foundIndex];
			PTT_ToolIP_textBox.Text = epIp[0];
			PTT_ToolPort_textBox.Text = epIp[1];

			// Device 设备 信息 - 基本信息
			PTT_DI_textBox2.Text = ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceType == "4" ? "KL-PTT" : "KL-PTT";

			// ToolInfo 设备工具 信息 - 基本信息
			if (define.ptt_ValueStruct.PTT_DI_Stru.ToolSN != null)
				PTT_TI_textBox2.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolSN.Replace("_", string.Empty);
			PTT_TI_textBox3.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolHiRPM;
			PTT_TI_textBox4.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolLoRPM;
			PTT_TI_textBox5.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolHiTorque;
			PTT_TI_textBox6.Text = define.ptt_ValueStruct.PTT_DI_Stru.ToolLoTorque;
			// An empty status leaves the box, its colour and the confirm button as they were. "無"
			// paints it lime and leaves the confirm button alone.
			if (define.ptt_ValueStruct.PTT_DI_Stru.NsAsStatus != "")
			{
				PTT_TI_textBox7.Text = define.ptt_ValueStruct.PTT_DI_Stru.NsAsStatus;
				PTT_TI_textBox7.BackColor = PTT_TI_textBox7.Text == "無" ? Color.Lime : Color.Red;
				if (PTT_TI_textBox7.Text != "無")// NS/AS
				{
					// Only these five codes enable the confirm button. Any other text that is not
					// "無" disables it, and the box stays red.
					if (PTT_TI_textBox7.Text == "NS" ||
						PTT_TI_textBox7.Text == "AS" ||
						PTT_TI_textBox7.Text == "Er" ||
						PTT_TI_textBox7.Text == "C4" ||
						PTT_TI_textBox7.Text == "C5")
					{
						PTT_Confirm_buttonX.Enabled = true;
					}
					else
					{
						PTT_Confirm_buttonX.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Job 名字 Display  Modbus/EWON
		/// </summary>
		private void Display_JobName()
		{
		}

		/// <summary>
		/// Job 序列 名字 Display  Modbus/EWON
		/// </summary>
		private void Display_JobSeqStep(string jobStr)
		{
			PTT_Set_comboBox1.Text = jobStr;
		}

		#endregion

		#region 功能方法

		/// <summary>
		/// Closes the progress indicator and hides the authority form, so the error dialog that
		/// follows is not left behind them.
		/// </summary>
		private void CloseAllForm()
		{
			MainController.Instance().PTT_IsOpenCircularProgress(false);
			Auth_Manager_Form.Instance().Hide();
		}

		/// <summary>
		/// 要求PTT的计时器确保PTT有固定时间内响应PC Server
		/// 若PTT超时，认为PTT Server已断线
		/// </summary>
		/// <param name="isCheck"></param>
		/// <param name="checkSec"></param>
		private void CommunicationCheck(bool isCheck, int checkSec = 3)
		{
			if (!isCheck)
				return;

			// Measures from `SendCmdStartTime`, which the sending side must set. With the default
			// `checkSec` of 3, a reply missing for about three seconds counts as a lost
			// connection.
			var ts3 = new TimeSpan(DateTime.Now.Ticks - define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdStartTime.Ticks);
			if (Convert.ToInt32(ts3.TotalSeconds) >= checkSec)
			{
				// The flag is cleared on `ST_Define.ptt_ValueStruct` before the modal dialog
				// opens.
				ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
				CloseAllForm();
				const string message = "通讯异常!";
				const string caption = "通讯";
				if (MessageBox.Show(message,
					caption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error) == DialogResult.OK)
				{
					SmartTools_Form mainForm = SmartTools_Form.Instance();
					mainForm.sideNav1.SelectedItem = mainForm.Connect_sideNavItem;
					// The close routine depends on the connection type chosen on the main form. A
					// null or unmatched selection only switches to the connect page.
					var selectTpye = SmartTools_Form.Instance().Conn_Connection_Type_comboBox.SelectedItem as string;
					if (selectTpye != null)
						switch (selectTpye)
						{
							case "RS232":
								SmartTools_Form.Instance().CloseComportProcess();
								break;
							case "Ethernet":
								SmartTools_Form.Instance().CloseEthernetProcess();
								break;
						}
				}
			}
		}

		public void PTT_RefreshUI()
		{
			// During a reset, only the reset progress is checked and nothing is redrawn. Otherwise
			// this call has already run the command timeout check.
			if (CheckIsResetRunning())
			{
				return;
			}

			// A single digit is padded, so "5" becomes "05". "12" and "00" pass through unchanged.
			var jobIdWithPadLeft = define.ptt_ValueStruct.CommBarStru.JobID == "00" ? "00" : define.ptt_ValueStruct.CommBarStru.JobID.PadLeft(2, '0');
			var seqIdWithPadLeft = define.ptt_ValueStruct.CommBarStru.SeqID == "00" ? "00" : define.ptt_ValueStruct.CommBarStru.SeqID.PadLeft(2, '0');

			// 拧紧机信息 Display  //CommandBar
			Display_CommandBar(jobIdWithPadLeft, seqIdWithPadLeft);
			// 拧紧机台信息 Display
			Display_FastenInfo(jobIdWithPadLeft, seqIdWithPadLeft);
			// Job 设定 Index  
			Display_JobSetting(jobIdWithPadLeft);
			// Device 设备 信息
			Display_DeviceInfo();

			// Once the command bar has been set up and no load or save is pending, each refresh
			// stops after the basic display fields.
			if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag && define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad != true && define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave != true)
			{
				return;
			}

			Display_JobSeqStep(PTT_Set_comboBox1.Text);

			// 拧紧工作档名 Display  Modbus/EWON
			Display_JobName();

			// `CommandBarButtonReady` runs once, after the first read finishes. Setting the flag
			// makes later refreshes take the early return above.
			if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsReadFishishFlag &&
				define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag == false)
			{
				CommandBarButtonReady();
				define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsUpdateCommandBarFlag = true;
			}

			// This block runs once per load or save. It clears both flags, so the next refresh
			// skips it again.
			if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad ||
				define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave)
			{
				#region 清除PC汇入汇出的CVS标记

				if (define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag)
				{
					define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = false;
				}

				if (define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag)
				{
					define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag = false;
				}

				#endregion

				// Buttons are re-enabled first, and then `AuthorityUpdate` gets the final say on
				// access.
				SetCommandBarButton(true);
				AuthorityUpdate();
				define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsClickToolCotrolBtn = false;
				define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad = false;
				define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave = false;
			}
		}

		private bool CheckIsResetRunning()
		{
			// Returns true only while a reset is running, which tells `PTT_RefreshUI` to skip
			// drawing.
			if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning)
			{
				ResetProcess();
				return true;
			}

			// The command timeout check runs only when no reset is running, and only while
			// `SendCmdCheckEnable` is set.
			bool isCheck = define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable;
			CommunicationCheck(isCheck);
			return false;
		}

		private void PTT_Save()
		{
			bool set = PTT_Set_switchButton.Value;
			bool jobName = PTT_JobName_switchButton.Value;
			bool control = PTT_Controller_switchButton.Value;
		}

		#endregion

		#region Job Lock UI

		public void SetLockStatus(bool lockStatus)
		{
			define.ptt_ValueStruct.CommBarStru.LockStatus = lockStatus;

			// Unlocking only turns the symbol green and returns. Guide buttons and tabs keep
			// whatever state they had.
			if (!define.ptt_ValueStruct.CommBarStru.LockStatus)
			{
				PTT_Lock_buttonX.SymbolColor = Color.Green;
				return;
			}

			if (define.ptt_ValueStruct.CommBarStru.LockStatus)
			{
				PTT_Lock_buttonX.SymbolColor = Color.Red;
				PTT_Guide_buttonX1.Enabled = false;
				PTT_Guide_buttonX2.Enabled = false;
				PTT_Guide_buttonX3.Enabled = false;
				PTT_Guide_buttonX4.Enabled = false;

				// A lock restricts only the OPERATOR identity. Any other identity gets the tabs
				// and guide buttons back and is moved to the first tab.
				if ((string)PTT_Identity_textBox.Text == "OPERATOR")
				{
					PTT_superTabItem1.Enabled = false;
					PTT_Common_superTabItem1.Enabled = false;
				}
				else
				{
					PTT_superTabItem1.Enabled = true;
					PTT_Common_superTabItem1.Enabled = true;

					PTT_Guide_buttonX1.Enabled = true;
					PTT_Guide_buttonX2.Enabled = true;
					PTT_Guide_buttonX3.Enabled = true;
					PTT_Guide_buttonX4.Enabled = true;

					if (PTT_superTabControl.SelectedTab != PTT_superTabItem1)
					{
						PTT_superTabControl.SelectedTab = PTT_superTabItem1;
					}
				}
			}
		}

		#endregion

		#region 生產Data資料紀錄　汇出为CSV

		public void CheckAutoSaveToCSV()
		{
			// Auto-save runs only when both the title and real-time boxes are checked. It always
			// takes the append path, never the dialog path.
			if (DL_Title_checkBox.Checked &&
				DL_RealTime_checkBox.Checked)
			{
				DataGridViewExportToCSV_SaveFileDialog(dataGridView1, false);
			}
		}

		public void DataGridViewExportToCSV_SaveFileDialog(DataGridView dataGridView1, bool isPressSave)
		{
			// `true` means the user pressed save and gets a dialog; `false` appends to the rolling
			// auto-save file.
			if (isPressSave)
			{
				InstandSave(dataGridView1);
				return;
			}

			AutoSave(dataGridView1);
		}

		private void InstandSave(DataGridView dataGridView1)
		{
			// An empty grid gets a warning and no dialog.
			if (dataGridView1.Rows.Count > 0)
			{
				SaveFileDialog saveFileDialog1;
				using (saveFileDialog1 = new SaveFileDialog
				{
					Filter = @"CSV (*.csv)|*.csv",
					FileName = PTT_DI_textBox2.Text + "_Instant_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv"
				})
				{
					if (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						//如果存在则删除
						var isOpenSuccess = false;
						// The old file is deleted first so that `WriteAllLines` writes fresh
						// content. If the delete throws `IOException`, `isOpenSuccess` is set and
						// nothing is written.
						if (File.Exists(saveFileDialog1.FileName))
						{
							try
							{
								File.Delete(saveFileDialog1.FileName);
							}
							catch (IOException ioException)
							{
								isOpenSuccess = true;
								MessageBox.Show(@"无法将数据写入磁盘." + ioException.Message, @"信息");
							}
						}

						if (!isOpenSuccess)
						{
							try
							{
								// One line per grid row plus the header: index 0 holds the header
								// and index i+1 holds row i.
								var stOutput = new string[dataGridView1.Rows.Count + 1];

								#region 檔名第一行栏位

								var byteNum = dataGridView1.Columns.Count;

								if (byteNum != 0)
								{
									var str = "";
									for (var i = 0; i < byteNum; i++)
									{
										// Each header and cell is written as its text, unquoted,
										// with a comma after every field, including the last.
										str += dataGridView1.Columns[i].HeaderText + @",";
									}

									stOutput[0] += str;
								}

								#endregion

								for (var saveLastPos = 0; saveLastPos < dataGridView1.Rows.Count; saveLastPos++)
								{
									for (var i = 0; i < byteNum; i++)
									{
										stOutput[saveLastPos + 1] += dataGridView1.Rows[saveLastPos].Cells[i].Value.ToString() + @",";
									}
								}

								File.WriteAllLines(saveFileDialog1.FileName, stOutput, Encoding.UTF8);
								MessageBox.Show("数据汇出成功!", "信息");
							}
							catch (Exception ex)
							{
								MessageBox.Show(@"错误 :" + ex.Message);
							}
						}
					}
				}
			}
			else
			{
				MessageBox.Show(@"没有可汇出的数据!", "信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void AddFastenFirstLine(SaveFileDialog saveFileDialog)
		{
			// Reads the headers from the class's own `dataGridView1` field rather than from a
			// parameter. Appending with CRLF puts the header on its own first line of a new file.
			int byteNum = dataGridView1.Columns.Count;
			var str = "";
			for (var i = 0; i < byteNum; i++)
			{
				str += dataGridView1.Columns[i].HeaderText + @",";
			}
			File.AppendAllText(saveFileDialog.FileName, str + "\r\n", Encoding.UTF8);
		}

		//自動覆蓋單一檔案
		private void AutoSave(DataGridView dataGridView1)
		{
			if (dataGridView1.Rows.Count > 0)
			{
				if (define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime == null)
				{
					return;
				}
				// The dialog is never shown here. It only carries the computed file name: the
				// device type text plus the received time formatted by day when `LastAutoSaveUnit`
				// is 0, or by hour otherwise.
				var rootPath = Directory.GetCurrentDirectory() + ShutoffPath;
				var receivedTime = Convert.ToDateTime(define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime);
				var shutoffOption = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveUnit;
				var saveDateFormat = shutoffOption == 0 ? "yyyyMMdd" : "yyyyMMdd_HH";
				SaveFileDialog saveFileDialog;
				using (saveFileDialog = new SaveFileDialog
				{
					Filter = @"CSV (*.csv)|*.csv",
					FileName = rootPath + @"\" + PTT_DI_textBox2.Text + "_" + receivedTime.ToString(saveDateFormat) + ".csv"
				})
				{
					if (!file.IsFolderExist(rootPath))
					{
						file.CreateFolder(rootPath);
					}

					// When the computed file name changes, this call records the new name and goes
					// on to write.
					if (define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName != saveFileDialog.FileName)
					{
						define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = saveFileDialog.FileName;
					}

					// By default only `stOutput[Rows.Count]`, the last grid row, is appended. For
					// example, a first save of a 3-row grid writes the header, if the file is new,
					// and then only row index 2.
					var firstNewRow = dataGridView1.Rows.Count;
					//第一次汇出
					if (!define.ptt_ValueStruct.PTT_DataLog_Stru.IsFirstAutoSave)
					{
						define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = saveFileDialog.FileName;
						define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = receivedTime;
						define.ptt_ValueStruct.PTT_DataLog_Stru.IsFirstAutoSave = true;
						if (!File.Exists(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
						{
							AddFastenFirstLine(saveFileDialog);      //为CSV　档案加入第一行栏位
						}
					}
					else
					{
						//輸出檔案是否已經不存在
						if (File.Exists(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
						{
							//比對輸出筆數與DataGridView筆數是否相等
							if (define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount == dataGridView1.Rows.Count)
							{
								return;
							}

							if (file.FileIsOpen(define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName))
							{
								Console.WriteLine(@"File is open!");
								return;
							}

							var fileNeedUpdate = false;
							if (define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount < dataGridView1.Rows.Count)
							{
								// `stOutput` is 1-based for rows. With 5 rows saved before and 8
								// now, `firstNewRow` is 6 and `stOutput[6..8]` are appended, which
								// are grid rows 5 to 7. A grid that has shrunk keeps the default
								// and appends only its last row.
								firstNewRow = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount + 1;
							}

							//確認間隔 -- 日與年
							var dayGap = DateTime.Now.Day - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Day;
							var monthGap = DateTime.Now.Month - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Month;
							var hourGap = DateTime.Now.Hour - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Hour;
							var yearGap = DateTime.Now.Year - define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime.Year;

							// With option 0 the file rolls over on a new day; with option 1 it
							// also rolls over on a new hour. Any other option never starts a new
							// file here.
							switch (shutoffOption)
							{
								case 0:
									fileNeedUpdate = yearGap >= 1 || monthGap >= 1 || dayGap >= 1;
									break;
								case 1:
									fileNeedUpdate = yearGap >= 1 || monthGap >= 1 || dayGap >= 1 || hourGap >= 1;
									break;
							}

							if (fileNeedUpdate)
							{
								define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = saveFileDialog.FileName;
								define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = receivedTime;
								// Before switching to the new file, the row count already written
								// to the old file is kept in `LastAutoSaveBinningNum`.
								define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveBinningNum = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount;
								AddFastenFirstLine(saveFileDialog);      //为CSV　档案加入第一行栏位
							}
							else
							{
								// No rollover means appending to the recorded file, even if the
								// computed name differs from it.
								saveFileDialog.FileName = define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName;
							}
						}
						else
						{
							// If the recorded file has disappeared, it is recreated under the
							// current name with a fresh header. Only the default last row is then
							// appended.
							define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveFileName = saveFileDialog.FileName;
							define.ptt_ValueStruct.PTT_DataLog_Stru.LastCreateFileTime = receivedTime;
							AddFastenFirstLine(saveFileDialog);      //为CSV　档案加入第一行栏位
						}
					}

					try
					{
						// `stOutput[0]` is built but never appended here: `firstNewRow` is at
						// least 1, and the header comes only from `AddFastenFirstLine`.
						var stOutput = new string[dataGridView1.Rows.Count + 1];
						// 下方开始累加文件内容（不覆盖先前文件内容）
						#region 檔名第一行栏位

						var byteNum = dataGridView1.Columns.Count;

						if (byteNum != 0)
						{
							var str = "";
							for (var i = 0; i < byteNum; i++)
							{
								str += dataGridView1.Columns[i].HeaderText + @",";
							}

							stOutput[0] += str;
						}

						#endregion

						int saveLastPos;
						for (saveLastPos = 0; 1 - 1 + saveLastPos < dataGridView1.Rows.Count; saveLastPos++)
						{
							for (var i = 0; i < byteNum; i++)
							{
								stOutput[1 + saveLastPos] += dataGridView1.Rows[0 + saveLastPos].Cells[i].Value.ToString() + ",";
							}
						}

						// The grid rows not yet written, up to stOutput[Rows.Count], are appended
						// here. The header and earlier rows went in on earlier calls.
						var newRows = new StringBuilder();
						for (var r = firstNewRow; r <= dataGridView1.Rows.Count; r++)
						{
							newRows.Append(stOutput[r] + "\r\n");
						}
						File.AppendAllText(saveFileDialog.FileName, newRows.ToString(), Encoding.UTF8);

						// The row count and write time are updated only after a successful append.
						// A failure is swallowed, so the same rows are tried again on the next
						// call.
						define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveWriteTime = receivedTime;
						define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount = dataGridView1.Rows.Count;
						Console.WriteLine(@"########## Auto save cover file! ##########");
					}
					catch (Exception)
					{
					}
				}
			}
		}

		#endregion

		#region 動態顯示　圖表資訊

		#region 匯入CSV

		public void CSVImportToDataGridView_ReadFileDialog(string filePath)
		{
			try
			{
				// 设置DataTable的列
				var dt = new DataTable();
				using (var sr = new StreamReader(filePath))
				{
					// The first line must begin with "接收编号". The check tests topRow[0], so it
					// fails on the first pass before any column is added; so does an empty file.
					var topRow = (sr.ReadLine() ?? "").Split(',');

					// 根据CSV文件设置DataTable的列
					// 这里简单处理，假设CSV的第一行定义了列名
					foreach (var colName in topRow)
					{
						if (topRow[0] != "接收编号")
						{
							MessageBox.Show("请确认是否为汇入拧紧数据档案!",
								"汇入异常",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							return;
						}

						dt.Columns.Add(colName.Trim());
					}

					// 读取CSV的剩余行并添加到DataGridView
					while (sr.Peek() >= 0)
					{
						// Blank lines are skipped, and only lines whose first field parses as a
						// number become rows of `dataGridView2`. Headers or notes in the middle of
						// the file are dropped.
						var line = sr.ReadLine();
						if (line == "")
							continue;
						var values = line.Split(',');
						if (double.TryParse(values[0].ToString(), out var a))
						{
							dataGridView2.Rows.Add(values);
						}
					}
					// After import, chart 2 is redrawn for the chosen column: index 0 is 时间, 1 is
					// 扭力 and 2 is 角度. Any other index leaves the chart as it was.
					if (TS_Load_comboBox.Enabled)
					{
						switch (TS_Load_comboBox.SelectedIndex)
						{
							case 0://時間             
								SetChart2("时间");
								break;
							case 1://扭力    
								SetChart2("扭力");
								break;
							case 2://角度
								SetChart2("角度");
								break;

						}
					}

					MessageBox.Show(@"数据汇入成功!", @"信息");
				}
			}
			catch (IOException ex)
			{
				// Only `IOException` is caught here. Other exceptions leave this method.
				MessageBox.Show(@"无法将数据读取到磁盘." + ex.Message);
			}
		}

		#endregion

		//多筆資料時顯示曲線圖
		public void SetChart1Increase(string type, string value, bool isAdd)
		{
			// `isAdd` means `value` belongs to a row not yet in the grid. For example, 4 rows with
			// `isAdd` give 5 points: points 1 to 4 come from the cells and point 5 from `value`.
			// Without `isAdd`, `value` replaces the last row's cell.
			var rowCount = dataGridView1.Rows.Count;
			if (isAdd)
			{
				rowCount += 1;
			}

			var series1 = ((ChartXy)Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];
			series1.SeriesPoints.Clear();
			series1.Name = type;

			if (rowCount > 0)
			{
				for (int i = 0; i < rowCount; i++)
				{
					// Every cell in the chosen column must convert to a number here, because no
					// cell is skipped.
					var yData = Convert.ToDouble(rowCount == (i + 1) ? value : dataGridView1.Rows[i].Cells[type].Value);
					var point = new SeriesPoint(i + 1, yData);
					series1.SeriesPoints.Add(point);
					point.Dispose();
				}
			}
		}

		public void SetChart1(string type)
		{
			var rowCount = dataGridView1.Rows.Count;

			var series1 = ((ChartXy)Chart1.ChartPanel.ChartContainers[0]).ChartSeries[0];
			series1.SeriesPoints.Clear();
			series1.Name = type;

			if (rowCount > 0)
			{
				for (int i = 0; i < rowCount; i++)
				{
					// Cells that do not parse are skipped, but the x value stays i + 1, so points
					// keep their row positions. For example, if row 2 fails, the points sit at x =
					// 1 and x = 3.
					if (double.TryParse(dataGridView1.Rows[i].Cells[type].Value?.ToString(), out var a))
					{
						var yData = a;
						var point = new SeriesPoint(i + 1, yData);
						series1.SeriesPoints.Add(point);
						point.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Same drawing as `SetChart1`, but for imported data in `dataGridView2` on chart 2.
		/// </summary>
		public void SetChart2(string type)
		{
			var rowCount = dataGridView2.Rows.Count;
			var series1 = ((ChartXy)Chart2.ChartPanel.ChartContainers[0]).ChartSeries[0];
			series1.SeriesPoints.Clear();
			series1.Name = type;
			if (rowCount > 0)
			{
				for (int i = 0; i < rowCount; i++)
				{
					if (double.TryParse(dataGridView2.Rows[i].Cells[type].Value?.ToString(), out var a))
					{
						var yData = a;
						var point = new SeriesPoint(i + 1, yData);
						series1.SeriesPoints.Add(point);
						point.Dispose();
					}
				}
			}
		}

		#endregion

		#region 開通資訊 -> 清空PTT, DataGridView

		//開通資訊 -> 清空PTT, DataGridView
		public void ShutoffDataClear()
		{
			define.ptt_ValueStruct.PTT_DataLog_Stru.RecvivedNo = 0;
			// With the saved count at 0, the next auto-save to an existing file appends from
			// `stOutput[1]`, which is the whole grid.
			define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveDataGridViewCount = 0;
			define.ptt_ValueStruct.PTT_DataLog_Stru.LastAutoSaveBinningNum = 0;
		}

		#endregion

		#region SwitchButton Change Enabled && Clear Textbox text

		public void SwitchButtonChance(bool isOpen)
		{
			//控制輸入按鈕
			PTT_CtrlAll_switchButton.Enabled = isOpen;
			PTT_Set_switchButton.Enabled = isOpen;
			PTT_JobName_switchButton.Enabled = isOpen;
			PTT_Controller_switchButton.Enabled = isOpen;
			PTT_Barcode_switchButton.Enabled = isOpen;

			// A group box opens only when editing is allowed and its own switch is on.
			PTT_Set_groupBox.Enabled = isOpen && PTT_Set_switchButton.Value;
			PTT_JobName_groupBox.Enabled = isOpen && PTT_JobName_switchButton.Value;
			PTT_Controller_groupBox.Enabled = isOpen && PTT_Controller_switchButton.Value;
			PTT_Barcode_groupBox.Enabled = isOpen && PTT_Barcode_switchButton.Value;

			PTT_Guide_buttonX1.Enabled = isOpen;
			PTT_Guide_buttonX2.Enabled = isOpen;
			PTT_Guide_buttonX3.Enabled = isOpen;
			PTT_Guide_buttonX4.Enabled = isOpen;
		}

		#endregion

		#region Update Project Access UI

		/// <summary>
		/// 更新來自登入畫面的身分顯示
		/// </summary>
		public void SetIdentityDisplay()
		{
			// Copies the logged-in identity, which `SetLockStatus` checks for OPERATOR, and then
			// writes the authority settings to the INI file.
			PTT_Identity_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.Identity;
			PTT_NickName_textBox.Text = define.ptt_ValueStruct.PTT_Aut_Stru.NickName;
			MainController.Instance().WriteCommAuthorityConfigINI();
		}

		#endregion

		#region WriteJobName

		/// <summary>
		/// 寫入工作檔程式號碼和檔名
		/// </summary>
		/// <param name="dict"></param>
		public void Write_JobNameList(Dictionary<int, string> dict)
		{
			// Keeps a reference to the caller's dictionary, not a copy. Setting `SaveFlag` to 1
			// marks a pending write, and the command bar is disabled until it is done.
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList = dict;
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.SaveFlag = 1; //置拧紧机工作档储存旗标
			SetCommandBarButton(false);                  //改變拧紧机鍵按鍵 -> 因為需要寫入動作
		}

		#endregion

		#region 連線編輯開關 事件　Click

		/// <summary>
		/// 設備主畫面開啟編輯+檔案清單 Click
		/// </summary>
		public void ClickEditButton()
		{
			// Does nothing unless the edit button is enabled, so repeated clicks while already
			// editing are ignored.
			if (!PTT_Edit_buttonX.Enabled)
			{
				return;
			}

			PTT_Lock_buttonX.Enabled = true;
			MainController.Instance().GoToSettingMode();
			PTT_Edit_buttonX.Enabled = false;
			PTT_Clear_buttonX.Enabled = false;
			PTT_Confirm_buttonX.Enabled = false;
			PTT_Disable_buttonX.Enabled = false;
			PTT_Enable_buttonX.Enabled = false;
			PTT_ResetController_buttonX.Enabled = false;

			AuthorityUpdate();
			// These three buttons are enabled after `AuthorityUpdate`, so they end up enabled
			// whatever it set.
			PTT_Quit_buttonX.Enabled = true;
			PTT_ConfToCSV_buttonX.Enabled = true;
			PTT_CSVToConf_buttonX.Enabled = true;
			// The switches follow the identity level AuthorityUpdate found.
			SwitchButtonChance(ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.AuthorityLevel != (int)SmartToolsrDefine.AuthorityLevel.Guest);
			// The command timeout check is turned off while in setting mode.
			define.ptt_ValueStruct.PTT_CtrlProc_Stru.SendCmdCheckEnable = false;
		}

		#endregion
	}
}
