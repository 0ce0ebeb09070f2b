/*
 * Runs the data grid and curve tab of the TCC page. A click on a data row, or a tick in the
 * read-file list, toggles that graph number's curve through MainController.TCC_SetupSeries: mode 1
 * is for live curves and mode 2 for curves read from a graph file. ShowNewestCurve does the same
 * for the largest key of CurveDataList when TCC_RefreshUI sees a finished curve.
 * CheckAutoSaveToCSV and AutoSaveGraph append to dated CSV files under the startup folder. The
 * stored row counter and last file names let a later call carry on from where the last one
 * stopped, and let IsCloseFastenFile and IsCloseGraphFile check the newest file.
 */
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.View.TCC_UI
{
    /// <summary>
    /// Data tab and curve tab of the TCC page: row selection for curves, CSV and graph
    /// auto-save, graph files.
    /// </summary>
    public partial class TCC_UI
    {
        /// <summary>
        /// The row colour is the selection state: a row counts as selected exactly when its
        /// BackColor equals this value.
        /// </summary>
        private static readonly Color CurveRowColor = Color.SkyBlue;

        /// <summary>
        /// Both folders are built from the startup folder on each use; the save methods create them
        /// on their first write.
        /// </summary>
        private static string DataFolder => Path.Combine(Application.StartupPath, "Data");
        private static string GraphFolder => Path.Combine(Application.StartupPath, "Graph");

        #region curve selection
        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1; it is ignored, as is any index outside the grid.
            if (e.RowIndex < 0 || e.RowIndex >= dataGridView1.Rows.Count)
                return;
            object value = dataGridView1.Rows[e.RowIndex].Cells[0].Value;
            long graphNo;
            // Column 0 holds the graph number, so a row whose first cell is empty or not a whole
            // number has no curve to toggle.
            if (value == null || !long.TryParse(value.ToString(), out graphNo))
                return;
            // Only rows whose curve data has arrived are toggled; any other row keeps its colour.
            if (!ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.CurveDataList.ContainsKey(graphNo))
                return;

            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            // A row that is not yet sky blue becomes selected and its series is added; a second
            // click paints it white and passes false to remove the series.
            bool select = row.DefaultCellStyle.BackColor != CurveRowColor;
            row.DefaultCellStyle.BackColor = select ? CurveRowColor : Color.White;
            MainController.Instance().TCC_SetupSeries(graphNo, select, 1);
        }

        /// <summary>
        /// Shows the newest completed curve alone on the live charts and marks its row, as a click
        /// on that row would.
        /// </summary>
        private void ShowNewestCurve()
        {
            // The largest graph number is taken as the newest curve. Max needs at least one key,
            // so this runs only after a curve has been stored.
            long graphNo = ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.CurveDataList.Keys.Max();
            // The live chart is cleared first, so the newest curve is drawn alone.
            TCC_CurveUI_Pattem01.Instance().RealData_CurveInit();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Rows are matched by the text of their first cell, so a row matches only when
                // that text equals graphNo.ToString().
                if (Convert.ToString(row.Cells[0].Value) == graphNo.ToString())
                    row.DefaultCellStyle.BackColor = CurveRowColor;
            }
            MainController.Instance().TCC_SetupSeries(graphNo, true, 1);
        }

        /// <summary>Clears the curve-selection colour of every data row.</summary>
        public void RealData_DataGridViewColorInit()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
                row.DefaultCellStyle.BackColor = Color.White;
            // Update repaints at once instead of waiting for the next paint message.
            Update();
        }

        /// <summary>Unticks every curve of the read-file list.</summary>
        public void ReadFile_DataGridViewColorInit()
        {
            // The flag stops each SetItemChecked call from reaching the ItemCheck handler, which
            // would otherwise send a TCC_SetupSeries call for every item.
            suppressReadFileCheck = true;
            for (int i = 0; i < TCC_ReadFile_checkedListBox.Items.Count; i++)
                TCC_ReadFile_checkedListBox.SetItemChecked(i, false);
            suppressReadFileCheck = false;
            Update();
        }

        private void TCC_ReadFile_checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (suppressReadFileCheck)
                return;
            long graphNo;
            if (!long.TryParse(TCC_ReadFile_checkedListBox.Items[e.Index].ToString(), out graphNo))
                return;
            // ItemCheck fires before the state changes, so NewValue, not the item's current state,
            // tells whether the curve is being added or removed.
            MainController.Instance().TCC_SetupSeries(graphNo, e.NewValue == CheckState.Checked, 2);
        }

        private void OpenGraphFile_button_Click(object sender, EventArgs e)
        {
            // The dialog opens in the Graph folder once it exists, and in the startup folder
            // before that.
            OpenFileDialog ofd = new OpenFileDialog
            {
                Filter = "CSV (*.csv)|*.csv",
                InitialDirectory = Directory.Exists(GraphFolder) ? GraphFolder : Application.StartupPath
            };
            if (ofd.ShowDialog() == DialogResult.OK)
                OpenGraphFile(ofd.FileName);
        }

        /// <summary>Reads the graph file's curves and lists their graph numbers for ticking.</summary>
        public void OpenGraphFile(string fileName)
        {
            try
            {
                // Blank lines are dropped, so the count passed on equals the number of content
                // lines.
                List<string> lines = File.ReadAllLines(fileName, Encoding.UTF8).Where(l => l.Trim() != string.Empty).ToList();
                // Curves from an earlier file are cleared before the new file is loaded with mode
                // 2. The list is then rebuilt from the keys of ReadFileCurveDataList.
                TCC_CurveUI_Pattem01.Instance().ReadFile_CurveInit();
                MainController.Instance().TCC_ReloadCurveData(lines.Count, lines, 2);
                suppressReadFileCheck = true;
                TCC_ReadFile_checkedListBox.Items.Clear();
                foreach (long graphNo in ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.ReadFileCurveDataList.Keys)
                    TCC_ReadFile_checkedListBox.Items.Add(graphNo.ToString());
                suppressReadFileCheck = false;
            }
            catch (Exception ex)
            {
                // The flag is cleared here as well, so a failure partway through does not leave
                // later ticks ignored.
                suppressReadFileCheck = false;
                MessageBox.Show(L("Cannot read the graph file: ", "無法讀取曲線檔: ", "无法读取曲线档: ") + ex.Message);
            }
        }
        #endregion

        #region data rows
        private void ClearData_button_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Clear();
            // Setting the counter back to 0 makes the next auto-save start from the first row of
            // the emptied grid instead of skipping new rows.
            ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.LastAutoSaveDataGridViewCount = 0;
            SetDataPageTotalFieldInit();
        }

        private static string CsvCell(object value)
        {
            // Commas become spaces so a value never splits into two CSV fields; a null value
            // writes an empty field.
            return (value?.ToString() ?? string.Empty).Replace(",", " ");
        }

        /// <summary>
        /// With "Auto save CSV" ticked, appends the rows added since the last call to
        /// Data\TCC_yyyyMMdd.csv (a header line starts each new file).
        /// </summary>
        public void CheckAutoSaveToCSV()
        {
            int rowCount = dataGridView1.Rows.Count;
            int saved = ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.LastAutoSaveDataGridViewCount;
            // If the grid now holds fewer rows than were saved, saving starts again from row 0.
            if (saved > rowCount)
                saved = 0;
            // While the box is unticked, the counter still follows the grid, so ticking it later
            // saves only rows added after that point and not the backlog.
            if (!TCC_AutoSaveCSV_checkBox.Checked)
            {
                ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.LastAutoSaveDataGridViewCount = rowCount;
                return;
            }
            if (saved == rowCount)
                return;

            // The date is part of the file name, so each day gets a new file, and a new file gets
            // its own header line.
            string fileName = Path.Combine(DataFolder, "TCC_" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
            try
            {
                Directory.CreateDirectory(DataFolder);
                List<string> lines = new List<string>();
                if (!File.Exists(fileName))
                {
                    List<string> header = new List<string>();
                    foreach (DataGridViewColumn column in dataGridView1.Columns)
                        header.Add(CsvCell(column.HeaderText));
                    lines.Add(string.Join(",", header));
                }
                // Only unsaved rows are written. For example, with saved 3 and rowCount 5, rows 3
                // and 4 are appended and the counter becomes 5.
                for (int i = saved; i < rowCount; i++)
                {
                    List<string> cells = new List<string>();
                    // The screw count "cur/total" gets a leading ' so that a spreadsheet keeps it as text.
                    foreach (DataGridViewCell cell in dataGridView1.Rows[i].Cells)
                        cells.Add((cell.ColumnIndex == 9 ? "'" : string.Empty) + CsvCell(cell.Value));
                    lines.Add(string.Join(",", cells));
                }
                File.AppendAllLines(fileName, lines, Encoding.UTF8);
                ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.LastAutoSaveFileName = fileName;
                ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.LastAutoSaveWriteTime = DateTime.Now;
                // The counter moves only after the append succeeds, so after a failed write the
                // same rows are tried again on a later call.
                ST_Define.tcc_ValueStruct.TCC_DataLog_Stru.LastAutoSaveDataGridViewCount = rowCount;
            }
            catch (IOException ex)
            {
                // The file is open in another program; try again on a later tick.
                Console.WriteLine("TCC auto save: " + ex.Message);
            }
        }

        /// <summary>
        /// With "Auto save graph" ticked, appends one finished curve to Graph\TCC_Graph_yyyyMMdd.csv
        /// as four lines (graph numbers, time, torque, angle), the format the graph-file reader
        /// expects: field 0 graph number, field 1 receive time, field 2 row name, values from
        /// field 3.
        /// </summary>
        public void AutoSaveGraph(Dictionary<int, TCC_GraphData_Struct> MultiPointList)
        {
            // Nothing is written while the box is unticked or when there are no points.
            if (!TCC_AutoSaveGraph_checkBox.Checked || MultiPointList == null || MultiPointList.Count == 0)
                return;
            // Sorting by dictionary key puts the points in key order, whatever order they were
            // added in.
            List<TCC_GraphData_Struct> points = MultiPointList.OrderBy(p => p.Key).Select(p => p.Value).ToList();
            // The graph number comes from the first point; the leading ' keeps a spreadsheet from
            // reading it as a number.
            string graphNo = "'" + points[0].GraphNo;
            // The stored receive time is used when there is one; otherwise the current time is
            // written.
            string time = ST_Define.tcc_ValueStruct.TCC_GraphLog_Stru.ReceivedTime ?? DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            string fileName = Path.Combine(GraphFolder, "TCC_Graph_" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
            // Each line repeats the graph number and time. With three points, the first line is
            // graph number, time, "Point" and then the three point numbers.
            List<string> lines = new List<string>
            {
                graphNo + "," + time + ",Point," + string.Join(",", points.Select(p => p.PointNo.ToString())),
                graphNo + "," + time + ",Time," + string.Join(",", points.Select(p => p.Time)),
                graphNo + "," + time + ",Torque," + string.Join(",", points.Select(p => p.Torque)),
                graphNo + "," + time + ",Angle," + string.Join(",", points.Select(p => p.Angle)),
            };
            try
            {
                Directory.CreateDirectory(GraphFolder);
                File.AppendAllLines(fileName, lines, Encoding.UTF8);
                ST_Define.tcc_ValueStruct.TCC_GraphLog_Stru.LastAutoSaveFileName = fileName;
                ST_Define.tcc_ValueStruct.TCC_GraphLog_Stru.LastAutoSaveWriteTime = DateTime.Now;
                // These fields are set only after a successful append; IsCloseGraphFile later
                // checks the stored file name.
                ST_Define.tcc_ValueStruct.TCC_GraphLog_Stru.IsFirstAutoSave = true;
            }
            catch (IOException ex)
            {
                // A failed write is only logged, and this curve is not tried again.
                Console.WriteLine("TCC graph auto save: " + ex.Message);
            }
        }

        /// <summary>
        /// false (after telling the user) when the file exists and another program holds it open.
        /// </summary>
        private bool CheckFileClosed(string fileName)
        {
            // True as soon as FileIsOpen reports false for the name; otherwise the user is warned
            // with the file name and the caller gets false.
            if (!new FileManagement().FileIsOpen(fileName))
                return true;
            MessageBox.Show(L("Please close the file first: ", "請先關閉檔案: ", "请先关闭档案: ") + fileName,
                L("File is open", "檔案已開啟", "档案已开启"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        #endregion
    }
}
