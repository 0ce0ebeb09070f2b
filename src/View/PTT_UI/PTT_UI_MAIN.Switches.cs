/*
 * Handles clicks and switch changes on a panel that ties a grid of recorded files to a chart, and
 * four feature switches to their group boxes and four guide buttons. A click in the grid's first
 * column toggles a row's highlight, and the highlight decides whether that file's curve series is
 * shown. Each switch turns its group box on or off and colors it and its guide button; the master
 * switch drives all four at once. Most handlers return at once unless IsUpdateCommandBarFlag is
 * set, so the panel ignores input until that flag is raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Form_MAIN.Src.Controller;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.View.PTT_UI;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_MAIN : UserControl
    {
        // 設定看表記錄檔(溫升CT)
        private void DataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only first-column clicks on data rows count; header clicks arrive with RowIndex -1
            // and are skipped.
            if (dataGridView2.Columns[e.ColumnIndex].Name == dataGridView2.Columns[0].Name && e.RowIndex >= 0)
            {
                Console.WriteLine("Name:" + dataGridView2.Columns[e.ColumnIndex].Name);
                Console.WriteLine(string.Format("Value:{0}", dataGridView2.Rows[e.RowIndex].Cells[0].Value));
                // The cell text must parse as a long key into ReadFileCurveDataList; non-numeric
                // text makes Convert.ToInt64 throw, and an empty cell makes ToString throw.
                long ReadFileName = Convert.ToInt64(dataGridView2.Rows[e.RowIndex].Cells[0].Value.ToString());
                // Scans every entry for the key; if none matches, the row keeps its color and no
                // series changes.
                foreach (KeyValuePair<long, Dictionary<int, PTT_GraphData_Struct>> ReadFileCurveList in ST_Define
                    .ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFileCurveDataList)
                    if (ReadFileName == ReadFileCurveList.Key)
                    {
                        JumpToCurvePage(3);
                        var DefaultColor = Color.SkyBlue;
                        var RowColor = dataGridView2.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                        // The row's back color holds the toggle state: a SkyBlue row turns White,
                        // any other color turns SkyBlue; e.g. an unclicked row becomes SkyBlue and
                        // its series is shown.
                        RowColor = RowColor == DefaultColor ? Color.White : DefaultColor;
                        dataGridView2.Rows[e.RowIndex].DefaultCellStyle.BackColor = RowColor;
                        var ShowOrhide = RowColor == DefaultColor ? true : false;
                        MainController.Instance().PTT_SetupSeries(ReadFileName, ShowOrhide, 2, this);
                    }
            }
        }

        // 全部內嵌功能按鈕
        private void PTT_CtrlAll_switchButton_ValueChanged(object sender, EventArgs e)
        {
            // Skips all updates while the flag is down.
            if (!IsUpdateCommandBarFlag) return;
            var IsOn = PTT_CtrlAll_switchButton.Value;
            // Guide colors are read at indices 1 to 4, matching buttons X1 to X4, so My_GuideColor
            // needs at least five entries.
            PTT_Guide_buttonX1.BackColor = IsOn ? My_GuideColor[1] : Color.LightGray;
            PTT_Guide_buttonX2.BackColor = IsOn ? My_GuideColor[2] : Color.LightGray;
            PTT_Guide_buttonX3.BackColor = IsOn ? My_GuideColor[3] : Color.LightGray;
            PTT_Guide_buttonX4.BackColor = IsOn ? My_GuideColor[4] : Color.LightGray;

            PTT_Set_groupBox.Enabled = IsOn;
            PTT_Tool_groupBox.Enabled = IsOn;
            PTT_JobName_groupBox.Enabled = IsOn;
            PTT_Barcode_groupBox.Enabled = IsOn;

            // Moves each individual switch to the master's value so the switches agree with the
            // enabled group boxes.
            PTT_Set_switchButton.Value = IsOn;
            PTT_Tool_switchButton.Value = IsOn;
            PTT_JobName_switchButton.Value = IsOn;
            PTT_Barcode_switchButton.Value = IsOn;
            // Repaints the control at once instead of waiting for the next paint message.
            this.Update();
        }

        // 內嵌功能按鈕
        private void PTT_Set_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!IsUpdateCommandBarFlag) return;
            PTT_Set_groupBox.Enabled = PTT_Set_switchButton.Value;
            // An enabled box takes its guide color and a disabled one goes transparent; the three
            // handlers below repeat this with indices 2, 3 and 4.
            PTT_Set_groupBox.BackColor = PTT_Set_groupBox.Enabled
                ? My_GuideColor[1]
                : Color.Transparent;
            PTT_Guide_buttonX1.BackColor = PTT_Set_switchButton.Value
                ? My_GuideColor[1]
                : Color.LightGray;
        }

        private void PTT_Tool_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!IsUpdateCommandBarFlag) return;
            PTT_Tool_groupBox.Enabled = PTT_Tool_switchButton.Value;
            PTT_Tool_groupBox.BackColor = PTT_Tool_groupBox.Enabled
                ? My_GuideColor[2]
                : Color.Transparent;
            PTT_Guide_buttonX2.BackColor = PTT_Tool_switchButton.Value
                ? My_GuideColor[2]
                : Color.LightGray;
        }

        private void PTT_JobName_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!IsUpdateCommandBarFlag) return;
            PTT_JobName_groupBox.Enabled = PTT_JobName_switchButton.Value;
            PTT_JobName_groupBox.BackColor = PTT_JobName_groupBox.Enabled
                ? My_GuideColor[3]
                : Color.Transparent;
            PTT_Guide_buttonX3.BackColor = PTT_JobName_switchButton.Value
                ? My_GuideColor[3]
                : Color.LightGray;
        }

        private void PTT_Barcode_switchButton_ValueChanged(object sender, EventArgs e)
        {
            if (!IsUpdateCommandBarFlag) return;
            PTT_Barcode_groupBox.Enabled = PTT_Barcode_switchButton.Value;
            PTT_Barcode_groupBox.BackColor = PTT_Barcode_groupBox.Enabled
                ? My_GuideColor[4]
                : Color.Transparent;
            PTT_Guide_buttonX4.BackColor = PTT_Barcode_switchButton.Value
                ? My_GuideColor[4]
                : Color.LightGray;
        }

        // 傳送工具用
        private void PTT_Set_button_Click(object sender, EventArgs e)
        {
            if (!IsUpdateCommandBarFlag) return;
            // Goes to the chosen job, at its first sequence.
            MainController.Instance().PTT_GoToJobSeq(PTT_Set_comboBox1.Text, "01");
        }

        private void PTT_Tool_button_Click(object sender, EventArgs e)
        {
            if (!IsUpdateCommandBarFlag) return;
            const int ComIndex = 2;

            // The byte string is passed as-is to SendHexData for port index 2.
            const string HexData = "3B 2C 03 01 01 05";
            SendHexData(ComIndex, HexData);
        }

        private void PTT_JobName_button_Click(object sender, EventArgs e)
        {
            // Apart from the flag check, this handler and the next do nothing.
            if (!IsUpdateCommandBarFlag) return;
        }
        private void PTT_Barcode_button_Click(object sender, EventArgs e)
        {
            if (!IsUpdateCommandBarFlag) return;
        }




        /// <summary>
        /// Handles every guide button; the clicked one is judged by name and every other one is
        /// greyed.
        /// </summary>
        private void PTT_Guide_AllbuttonX_Click(object sender, EventArgs e)
        {
            //全部內嵌功能按鈕 轉成OFF
            PTT_CtrlAll_switchButton.Value = false;

            // ChangeIndex stays 0 unless the clicked button's color differed from its guide color;
            // e.g. clicking a grey X2 gives 2.
            var ChangeIndex = 0;
            var Count = 4;
            for (var i = 1; i <= Count; i++)
            {
                var MainString = "PTT_Guide_buttonX" + i;

                // Controls.Find searches nested controls, and [0] takes for granted that each
                // button name exists.
                var obj = this.Controls.Find(MainString, true)[0];
                // The sender must be a ButtonX, or the cast throws.
                if (obj.Name == ((DevComponents.DotNetBar.ButtonX)sender).Name)
                {
                    var OrShow = this.Controls.Find(MainString, true)[0].BackColor != My_GuideColor[i];
                    this.Controls.Find(MainString, true)[0].BackColor = OrShow ? Color.LightGray : My_GuideColor[i];
                    ChangeIndex = OrShow ? i : 0;

                    //跳頁序號
                    var ExecuteJumpIndex = 1;
                    // Called once per click, with the clicked button's index or 0.
                    GuideButtonUpdate(ChangeIndex);
                    // ChangeIndex only takes values 0 to 4, so in effect any nonzero index
                    // switches to the first tab.
                    if (ChangeIndex > 0 && (ChangeIndex >= ExecuteJumpIndex && ChangeIndex <= Count) &&
                        PTT_superTabControl.SelectedTab != PTT_superTabItem1)
                        PTT_superTabControl.SelectedTab = PTT_superTabItem1;
                }
                else
                {
                    // Every button that was not clicked turns grey.
                    this.Controls.Find(MainString, true)[0].BackColor = Color.LightGray;
                }
            }
        }
    }
}
