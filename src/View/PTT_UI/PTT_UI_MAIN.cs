/*
 * Builds and drives the main page for one PTT tool connection. SetForm reads the language from the
 * shared SmartToolsrDefine singleton, loads texts and options, and puts new fasten and curve
 * sub-pages into their panels. It then styles the two charts and resets the per-page fields
 * through ParameterInit. SetSubPageNumber returns the lock state, status switches and settings
 * pages to their disconnected look. PTT_RefreshUI rebuilds the command bar and info panels from
 * current state on each call, closes a curve once points stop arriving, and reacts to reset,
 * export and import flags kept in the shared define.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Comm;
using static Form_MAIN.Src.Controller.MainController;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.View.PTT_UI
{
  /// <summary>
  /// 電動起子UI主頁面
  /// </summary>
  public partial class PTT_UI_MAIN : UserControl
  {
    #region Parameter
    /// <summary>
    /// 儲存SmartToolsrDefine靜態類別
    /// </summary>
    private readonly SmartToolsrDefine define = SmartToolsrDefine.ST_Define;

    /// <summary>
    /// 儲存FileManagement類別
    /// </summary>
    private readonly FileManagement file = new FileManagement();

    /// <summary>
    /// 碰撞開關檔案存放路徑
    /// </summary>
    private readonly string ShutoffPath = @"\Fasten Data";

    /// <summary>
    /// 曲線檔案存放路徑
    /// </summary>
    private readonly string GraphPath = @"\Graph Data";

    /// <summary>
    /// 設定目前頁面語系
    /// </summary>
    private int My_Language;

    /// <summary>
    /// 圖形截取的資料List
    /// </summary>
    public Dictionary<int, PTT_GraphData_Struct> MultiPointList;

    /// <summary>
    /// This tool's kept curves by graph number, for the grid's first column
    /// </summary>
    public Dictionary<long, Dictionary<int, PTT_GraphData_Struct>> CurveDataList = new Dictionary<long, Dictionary<int, PTT_GraphData_Struct>>();

    /// <summary>
    /// 曲線的名稱編號
    /// </summary>
    public string GraphNumber;

    /// <summary>
    /// 曲線總共的點數
    /// </summary>
    public int My_PointNo;

    /// <summary>
    /// 畫敷是否已無資料要繪圖
    /// </summary>
    private bool My_IsDataGraphRunning;

    /// <summary>
    /// When the last curve point came
    /// </summary>
    private DateTime My_LastPointTime;

    /// <summary>
    /// 用來儲存GraphName的string Array
    /// </summary>
    public string[] GraphNameArray = new string[] { "Graph No", "Point No", "Time", "Torque", "Angle" };

    /// <summary>
    /// PLC信號顯示
    /// </summary>
    public LogDisplay_Form LogForm = new LogDisplay_Form();

    /// <summary>
    /// 儲存PTT_ShowUI_Pattern01類別
    /// </summary>
    public PTT_FastenUI_Pattern01 My_Fasten_patn01 = new PTT_FastenUI_Pattern01();

    /// <summary>
    /// 儲存PTT_CurveUI_Pattern01類別
    /// </summary>
    public PTT_CurveUI_Pattern01 My_Curve_patn01 = new PTT_CurveUI_Pattern01();

    /// <summary>
    /// 顯示曲線上方的顏色
    /// </summary>
    public Dictionary<int, Color> My_GuideColor = new Dictionary<int, Color>()
                                                    {
                                                      {01,Color.LightSalmon },
                                                      {02,Color.Khaki},
                                                      {03,Color.LightPink },
                                                      {04,Color.LightBlue },
                                                      {05,Color.Aquamarine },
                                                      {06,Color.MediumPurple },
                                                      {07,Color.LightGreen },
                                                      {08,Color.LightBlue }
                                                    };

    /// <summary>
    /// IP+Part No的字串
    /// </summary>
    public string My_IpAndPart = string.Empty;

    /// <summary>
    /// 游標hide
    /// </summary>
    /// <param name="hWnd"></param>
    /// <returns></returns>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern bool HideCaret(IntPtr hWnd);
    #endregion Parameter

    /// <summary>
    /// 建構子
    /// </summary>
    public PTT_UI_MAIN()
    {
      // Only builds the designer controls; nothing is usable until SetForm runs, because the
      // charts, sub-pages and state fields are set up there.
      InitializeComponent();
    }

    #region Investigate list
    /// <summary>
    /// 設定Form頁面初始化的方法
    /// </summary>
    public void SetForm()
    {
      // The language is read before anything else because every init step below passes My_Language
      // on to pick its texts.
      My_Language = this.define.conn_valueStruct.CommConnectStru.LanguageType;

      this.CancelFocus();
      PTT_UI_Common.Instance().MainUiTextInit(this.My_Language, this);
      PTT_UI_Common.Instance().OptionsInit(this.My_Language, this);
      // The fasten sub-page comes before the curve sub-page and the grid, but ParameterInit runs
      // last, so its defaults win over anything the earlier steps set on the same fields or
      // controls.
      this.FastenUiInit();
      this.ChartInit();
      this.DataGridViewInit();
      this.GraphUiInit();
      // ParameterInit sets DL_DateTimeUnit_comboBox to index 0; InputOutputPageInit later sets it
      // to 1, so whichever of SetForm or SetSubPageNumber runs last decides the shown unit.
      this.ParameterInit();
    }

    /// <summary>
    /// 曲線Chart初始化
    /// </summary>
    private void ChartInit()
    {
      // The first chart container is cast to ChartXy; if the designer held another container type
      // here, the cast would throw InvalidCastException.
      ChartXy Chart1ChartPanel0 = (ChartXy)this.Chart1.ChartPanel.ChartContainers[0];
      // A line width of 0 hides the major grid lines on both axes, so only the curve stands out.
      Chart1ChartPanel0.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
      Chart1ChartPanel0.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
      // The flags are combined with a bitwise OR, so each sample is drawn as a marker and also
      // joined by a line.
      Chart1ChartPanel0.ChartLineDisplayMode = ChartLineDisplayMode.DisplayPoints | ChartLineDisplayMode.DisplayLine;
      Chart1ChartPanel0.ChartSeriesVisualStyle.LineStyle.LineWidth = 2;
      // The title text depends on My_Language, which is why SetForm must read the language before
      // ChartInit runs.
      Chart1ChartPanel0.Titles[0].Text = PTT_UI_Common.Instance().GetTighteningChartTitle(this.My_Language);
      ChartSeries Chart1ChartPanel0ChartSeries = Chart1ChartPanel0.ChartSeries[0];
      Chart1ChartPanel0ChartSeries.DisplayLinePointsOnTop = true;
      // Points left from an earlier session are cleared so a re-init starts with an empty curve.
      Chart1ChartPanel0ChartSeries.SeriesPoints.Clear();

      var seriesMarker = Chart1ChartPanel0ChartSeries.ChartSeriesVisualStyle.MarkerVisualStyle;
      seriesMarker.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.MediumPurple);
      // The 12 by 12 purple marker makes each sampled point visible on top of the 2-pixel line.
      seriesMarker.Size = new Size(12, 12);

      // The second chart gets the same styling as the first and differs only in the load title
      // taken from PTT_UI_Common.
      ChartXy Chart2ChartPanel0 = (ChartXy)this.Chart2.ChartPanel.ChartContainers[0];
      Chart2ChartPanel0.AxisX.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
      Chart2ChartPanel0.AxisY.MajorGridLines.GridLinesVisualStyle.LineWidth = 0;
      Chart2ChartPanel0.ChartLineDisplayMode = ChartLineDisplayMode.DisplayPoints | ChartLineDisplayMode.DisplayLine;
      Chart2ChartPanel0.ChartSeriesVisualStyle.LineStyle.LineWidth = 2;
      Chart2ChartPanel0.Titles[0].Text = PTT_UI_Common.Instance().GetLoadChartTitle(this.My_Language);
      ChartSeries Chart2ChartPanel0ChartSeries = Chart2ChartPanel0.ChartSeries[0];
      Chart2ChartPanel0ChartSeries.DisplayLinePointsOnTop = true;
      Chart2ChartPanel0ChartSeries.SeriesPoints.Clear();

      var seriesMarker2 = Chart2ChartPanel0ChartSeries.ChartSeriesVisualStyle.MarkerVisualStyle;
      seriesMarker2.Background = new DevComponents.DotNetBar.Charts.Style.Background(Color.MediumPurple);
      seriesMarker2.Size = new Size(12, 12);
    }

    /// <summary>
    /// 鎖緊UI初始
    /// </summary>
    private void FastenUiInit()
    {
      // A new fasten sub-page replaces whatever the panel held; Clear runs before Add, so repeated
      // SetForm calls never stack two sub-pages.
      this.My_Fasten_patn01 = new PTT_FastenUI_Pattern01() { Dock = DockStyle.Fill };
      this.Display_panel.Controls.Clear();
      this.Display_panel.Controls.Add(this.My_Fasten_patn01);
      // The sub-page is given this main page and the language so it can write back into this
      // page's fields.
      this.My_Fasten_patn01.FastenPageInit(this, this.My_Language);
      int jobNameCount = 30;
      // JobNameList lives in the shared define, so replacing it here resets job names for every
      // reader of that singleton, not only for this page.
      this.define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList = new Dictionary<int, string>();
      // Keys run from 1 to 30 inclusive, each with an empty name, so later lookups by job number
      // from 1 to 30 find a key.
      for (int i = 1; i <= jobNameCount; i++)
      {
        this.define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[i] = "";
      }
    }

    /// <summary>
    /// 圖形UI初始
    /// </summary>
    private void GraphUiInit()
    {
      // The curve sub-page is swapped in the same way as the fasten sub-page: the panel is
      // cleared, the new page is added, then it is initialised with this page and the language.
      this.My_Curve_patn01 = new PTT_CurveUI_Pattern01() { Dock = DockStyle.Fill };
      this.DisplayGraph_panel.Controls.Clear();
      this.DisplayGraph_panel.Controls.Add(this.My_Curve_patn01);
      this.My_Curve_patn01.GraphPageInit(this, this.My_Language);
    }

    /// <summary>
    /// 取得最新檔案並讀取曲線
    /// </summary>
    private void GetLastFileGraphData()
    {
      // 曲線的資料夾
      string filename = Application.StartupPath + @"\Graph Data";
      // Returning early when the folder does not exist keeps GetLatestFileTimeInfo from calling
      // GetFiles on a missing directory.
      if (!this.file.IsFolderExist(filename))
      {
        return;
      }
      // Only the newest CSV whose name carries both the product-type text and the language string
      // is considered.
      var fileTimeDay = GetLatestFileTimeInfo(filename, ".csv");
      if (fileTimeDay != null)
      {
        Console.WriteLine(@"最後曲線檔名：{0} 建立時間：{1}", fileTimeDay.FileName, fileTimeDay.FileCreateTime);
        // 檔案是否被開啟
        if (this.file.FileIsOpen(fileTimeDay.FileName))
        {
          return;
        }
        // 未被開啟開始讀資料
        List<string> csvCollect = new List<string>();
        // A fresh empty list is passed in, so the returned count equals the number of non-empty
        // lines in the file.
        int length = this.LastFileReadLine(fileTimeDay, ref csvCollect);

        // The line count and the trimmed lines go to MainController together with this page, and
        // the controller rebuilds the curve from them.
        MainController.Instance().PTT_ReloadCurveData(length, csvCollect, 1, this);
      }
      else
      {
        Console.WriteLine(@"資料夾中沒有指定副檔名的檔案!");
      }
    }

    /// <summary>
    /// 取得最近檔案名稱
    /// </summary>
    /// <param name="dir">該路徑擁有的檔案</param>
    /// <param name="ext">檔案副檔名</param>
    /// <returns></returns>
    private FileTimeInfo GetLatestFileTimeInfo(string dir, string ext)
    {
      // The caller must make sure the folder exists, because GetFiles on a missing directory
      // throws.
      DirectoryInfo di = new DirectoryInfo(dir);
      List<FileTimeInfo> infos = new List<FileTimeInfo>();

      // Only the top level of the folder is searched; subfolders are not included.
      FileInfo[] files = di.GetFiles();

      foreach (FileInfo item in files)
      {
        // The product-type text does not change inside the loop, but it is fetched again on each
        // pass; a file is kept only if its name contains it.
        string productName = MainController.Instance().GetTextByProductType(ProductType.ProductType_PTT);
        if (item.Name.Contains(productName))
        {
          // The language string must also appear in the name, so files written under another UI
          // language are skipped.
          if (item.Name.Contains(PTT_UI_Common.Instance().LanguageTypeTurnString(this.My_Language)))
          {
            // Extensions are compared in upper case, so ".CSV" and ".csv" both match ".csv".
            if (item.Extension.ToUpper() == ext.ToUpper())
            {
              infos.Add(new FileTimeInfo
              {
                FileName = item.FullName,
                FileCreateTime = item.CreationTime
              });
            }
          }
        }
      }
      // Sorting by creation time and taking the last entry gives the newest file. An empty list
      // yields null, which callers treat as "no file". OrderBy is stable, so on equal times the
      // file listed later by GetFiles wins.
      return infos.OrderBy(x => x.FileCreateTime).LastOrDefault();
    }

    /// <summary>
    /// 取得最後一個檔案的值
    /// </summary>
    /// <param name="file"></param>
    /// <param name="myList"></param>
    /// <returns></returns>
    private int LastFileReadLine(FileTimeInfo file, ref List<string> myList)
    {
      // Lines are added to whatever myList already holds, and the return value is the list's total
      // count, not just the lines read here.
      string fileLine;
      //● 載入檔案   
      StreamReader sr = new StreamReader(file.FileName);

      while ((fileLine = sr.ReadLine()) != null)
      {
        // Only lines that are exactly empty are skipped; every other line is trimmed at both ends
        // before it is added.
        if (fileLine != "")
        {
          myList.Add(fileLine.Trim());
        }
      }
      // The reader is closed after the loop so the file is released before the caller hands its
      // contents on.
      sr.Close();

      return myList.Count;
    }
    #endregion Investigate list

    /// <summary>
    /// 目前的Job Id
    /// </summary>
    public int JobID;

    /// <summary>
    /// 目前的Seq Id
    /// </summary>
    public int SeqID;

    /// <summary>
    /// 目前的Tool Id
    /// </summary>
    public int ToolID;

    /// <summary>
    /// 目前的工具名稱
    /// </summary>
    public string ToolName;

    /// <summary>
    /// 目前的工具IP
    /// </summary>
    public string ToolIP;

    /// <summary>
    /// 目前的工具Port
    /// </summary>
    public string ToolPort;

    /// <summary>
    /// 用來判斷是否需新增Grid
    /// </summary>
    public bool IsMustAddDataGrid;

    /// <summary>
    /// 用來更新CommandBar上顯示的job seq的狀態
    /// </summary>
    public bool IsUpdateCommandBarFlag;

    /// <summary>
    /// 讀取作業完成旗標
    /// </summary>
    public bool IsReadFishishFlag;

    /// <summary>
    /// 讀取Job旗標
    /// </summary>
    public bool IsLoad;

    /// <summary>
    /// 儲存Job作業完成旗標
    /// </summary>
    public bool IsSave;

    /// <summary>
    /// 儲存Job作業完成旗標
    /// </summary>
    public int SaveFlag;

    /// <summary>
    /// 讀取INP及OUTP訊號完成旗標
    /// </summary>
    public int ReadFlag;

    /// <summary>
    /// 用來設定命令啟用
    /// </summary>
    public bool SendCmdCheckEnable;

    /// <summary>
    /// PTT_Device_Welder_Count
    /// </summary>
    public string DeiviceCount;

    /// <summary>
    /// 重置：是否推出重置狀態檢查循環
    /// </summary>
    public bool IsResetRunning;

    /// <summary>
    /// 紀錄按下重置鈕時間，將於30秒後超時時候發出警告
    /// </summary>
    public DateTime ResetStartTime;

    /// <summary>
    /// 重置類型：0:未重置 1:重置 2:重置並關閉所有窗體
    /// </summary>
    public int ResetType;

    /// <summary>
    /// 判斷重置週期性訊號請求
    /// </summary>
    public int ResetReqCount;

    /// <summary>
    /// 是否重置命令flag
    /// </summary>
    public bool IsResetCmd;

    /// <summary>
    /// 鎖緊工具開關鈕任一個按下則為True、其餘則為false
    /// </summary>
    public bool IsClickToolCotrolBtn;

    /// <summary>
    /// 是否打開前往job seq UI
    /// </summary>
    public bool IsOpenGotoJobSeqUI;

    /// <summary>
    /// 目前選擇的Job Id
    /// </summary>
    public string JobSel;

    /// <summary>
    /// 目前選擇的Seq Id
    /// </summary>
    public string SeqSel;

    /// <summary>
    /// Job及Seq設定類型：1:copy 2:write 3:export
    /// </summary>
    public int SetJobSeqType;

    /// <summary>
    /// 全部的Job資訊
    /// </summary>
    public Dictionary<int, PTT_Job_Struct> JobList;

    /// <summary>
    /// 全部的Seq資訊
    /// </summary>
    public Dictionary<int, PTT_Seq_Struct> SeqList;

    /// <summary>
    /// 全部的Step資訊
    /// </summary>
    public Dictionary<int, PTT_Step_Struct> StepList;

    /// <summary>
    /// 權限等級
    /// </summary>
    public int AuthorityLevel;

    /// <summary>
    /// 儲存Job目前的最大量的數量
    /// </summary>
    public int JobMaxCount;

    /// <summary>
    /// 儲存Seq目前的最大量的數量
    /// </summary>
    public int SeqMaxCount;

    /// <summary>
    /// Job的初始值，作為檢核存入是否有沒有值
    /// </summary>
    public int ImportJobID;

    /// <summary>
    /// Seq的初始值，作為檢核存入是否有沒有值
    /// </summary>
    public int ImportSeqID;

    /// <summary>
    /// Step的初始值，作為檢核存入是否有沒有值
    /// </summary>
    public int ImportStepID;

    /// <summary>
    /// 開啟檔案dialog
    /// </summary>
    public SaveFileDialog ExportImportSfd;

    /// <summary>
    /// 接收到訊號的instruction number
    /// </summary>
    public int RecvInstructionNo;

    /// <summary>
    /// 發送命令的instruction number
    /// </summary>
    public int SendInstructionNo;

    /// <summary>
    /// 用來紀錄前一次訊號的時間，判斷重複問題
    /// </summary>
    public string ReceivedTime;

    /// <summary>
    /// 已收到訊號的次數
    /// </summary>
    public int RecvivedNo = 0;

    /// <summary>
    /// The grid's row count at this tool's last auto-saved row
    /// </summary>
    public int LastAutoSaveDataGridViewCount;

    /// <summary>
    /// DataGirdView NG數量
    /// </summary>
    public int NG_Count;

    /// <summary>
    /// DataGirdView OK數量
    /// </summary>
    public int OK_Count;

    /// <summary>
    /// DataGirdView OK_ALL數量
    /// </summary>
    public int OKALL_Count;

    /// <summary>
    /// 只建立一次新檔案
    /// </summary>
    public bool IsFirstAutoSave;

    /// <summary>
    /// DataGrid儲存檔案List
    /// </summary>
    public List<string[]> DataGridValueInfoList;

    /// <summary>
    /// 存在dataGrid上後，再寫入文件的最後分割筆數
    /// </summary>
    public int LastAutoSaveBinningNum = 0;

    /// <summary>
    /// Parameter初始化
    /// </summary>
    public void ParameterInit()
    {
      // Resets all per-page state to the values a fresh page starts from; SetForm calls it last.
      this.JobID = 0;
      this.SeqID = 0;
      this.ToolID = 0;
      this.ToolName = String.Empty;
      this.ToolIP = String.Empty;
      this.ToolPort = String.Empty;
      this.IsMustAddDataGrid = false;
      this.IsUpdateCommandBarFlag = false;
      this.IsReadFishishFlag = false;
      this.IsLoad = false;
      this.IsSave = false;
      this.SaveFlag = 0;
      this.ReadFlag = 0;
      this.IsResetRunning = false;
      this.ResetStartTime = DateTime.Now;
      this.ResetType = 0;
      this.ResetReqCount = 0;
      this.IsResetCmd = false;
      this.IsClickToolCotrolBtn = false;
      this.IsOpenGotoJobSeqUI = false;
      // Job and sequence selections start as two-digit "01" strings, matching the padded form used
      // on the command bar.
      this.JobSel = "01";
      this.SeqSel = "01";
      this.SetJobSeqType = 0;
      this.JobList = new Dictionary<int, PTT_Job_Struct>();
      this.SeqList = new Dictionary<int, PTT_Seq_Struct>();
      this.StepList = new Dictionary<int, PTT_Step_Struct>();
      // Authority starts at Administrator.
      this.AuthorityLevel = (int)SmartToolsrDefine.AuthorityLevel.Administrator;
      // Job and sequence limits both start at 6.
      this.JobMaxCount = 6;
      this.SeqMaxCount = 6;
      // The import IDs start at 1, not 0, so the first imported job, sequence and step is numbered
      // 1.
      this.ImportJobID = 1;
      this.ImportSeqID = 1;
      this.ImportStepID = 1;
      this.ExportImportSfd = new SaveFileDialog();
      // The received instruction number starts at -1 while the sent number starts at 0, so the two
      // never match before any data arrives.
      this.RecvInstructionNo = -1;
      this.SendInstructionNo = 0;
      this.ReceivedTime = null;
      this.RecvivedNo = 0;
      this.NG_Count = 0;
      this.OK_Count = 0;
      this.OKALL_Count = 0;
      this.IsFirstAutoSave = false;
      // A new list drops any grid rows kept from an earlier session.
      this.DataGridValueInfoList = new List<string[]>();
      this.LastAutoSaveBinningNum = 0;
      // Index 0 is set here, but SettingPageInit later sets index 1 when SetSubPageNumber runs.
      this.DL_DateTimeUnit_comboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// 設定各分頁初始化設定
    /// </summary>
    public void SetSubPageNumber()
    {
      // Prepares the page for a new connection: it clears the read and save flags, the point count
      // and the curve-running state.
      this.ReadFlag = 0;
      this.SaveFlag = 0;
      this.SendCmdCheckEnable = false;
      this.My_PointNo = 0;
      // With the curve marked as not running, PTT_RefreshUI will not call EndOfCurve until a new
      // curve starts.
      this.My_IsDataGraphRunning = false;
      this.DeiviceCount = "";
      this.SetLockStatus(true);
      this.PTT_Identity_label.Enabled = true;
      this.PTT_NickName_label.Enabled = true;
      // The status switches are disabled here and become usable only when SwitchButtonChance(true)
      // is called.
      this.SwitchButtonChance(false);
      this.SettingPageInit();
    }

    /// <summary>
    /// 狀態指示區的開關
    /// </summary>
    /// <param name="isOpen"></param>
    public void SwitchButtonChance(bool isOpen)
    {
      this.PTT_CtrlAll_switchButton.Enabled = isOpen;
      this.PTT_Set_switchButton.Enabled = isOpen;
      this.PTT_JobName_switchButton.Enabled = isOpen;
      this.PTT_Tool_switchButton.Enabled = isOpen;
      this.PTT_Barcode_switchButton.Enabled = isOpen;
      // A group box is enabled only when the area is open and its switch is on; for example, with
      // isOpen true and the Set switch off, the Set group stays disabled.
      this.PTT_Set_groupBox.Enabled = isOpen && this.PTT_Set_switchButton.Value;
      this.PTT_JobName_groupBox.Enabled = isOpen && this.PTT_JobName_switchButton.Value;
      this.PTT_Tool_groupBox.Enabled = isOpen && this.PTT_Tool_switchButton.Value;
      this.PTT_Barcode_groupBox.Enabled = isOpen && this.PTT_Barcode_switchButton.Value;
      // The four guide buttons follow isOpen directly and have no switch of their own.
      this.PTT_Guide_buttonX1.Enabled = isOpen;
      this.PTT_Guide_buttonX2.Enabled = isOpen;
      this.PTT_Guide_buttonX3.Enabled = isOpen;
      this.PTT_Guide_buttonX4.Enabled = isOpen;
    }
    #region Investigate
    /// <summary>
    /// 設定頁面參數初始化
    /// </summary>
    private void SettingPageInit()
    {
      // The configuration page is reset before the input/output page.
      this.ConfigurationPageInit();
      this.InputOutputPageInit();
    }

    /// <summary>
    /// 組態頁面初始化
    /// </summary>
    private void ConfigurationPageInit()
    {
      // The tool identity is cleared to 0 and empty strings. PTT_RefreshUI then shows a tool ID of
      // 0 as "00".
      this.JobID = 0;
      this.SeqID = 0;
      this.ToolID = 0;
      this.ToolName = "";
      this.ToolIP = "";
      this.ToolPort = "";
      // The link and status boxes show the "false" texts on red, the same look Display_ToolInfo
      // gives when isExist is false.
      this.PTT_TI_textBox8.Text = PTT_UI_Common.Instance().GetToolLink(false, this.My_Language);
      this.PTT_TI_textBox8.BackColor = Color.Red;
      this.PTT_TI_textBox9.Text = PTT_UI_Common.Instance().GetToolStatus(false, this.My_Language);
      this.PTT_TI_textBox9.BackColor = Color.Red;
      // The NsAs status is shown for the value "0".
      this.PTT_TI_textBox10.Text = PTT_UI_Common.Instance().GetNsAsStatus("0", this.My_Language);

    }

    /// <summary>
    /// 輸入輸出初始化
    /// </summary>
    private void InputOutputPageInit()
    {
      // Every read, write and history button on the input/output page is enabled again.
      this.RDL_button1.Enabled = true;
      this.RDL_button2.Enabled = true;
      this.RDL_button3.Enabled = true;
      this.ReadDL_button1.Enabled = true;
      this.ReadDL_button2.Enabled = true;
      this.ReadDL_button3.Enabled = true;
      this.HDL_buttonX1.Enabled = true;
      this.HDL_buttonX2.Enabled = true;
      this.RDL_groupBox.Enabled = true;
      this.DL_Title_checkBox.Checked = true;
      this.DL_RealTime_checkBox.Checked = true;
      this.DL_Time_Binning_checkBox.Checked = true;
      // Index 1 is chosen here, and the combo box is enabled only while time binning is checked.
      // Binning was just checked, so the box ends up enabled.
      this.DL_DateTimeUnit_comboBox.SelectedIndex = 1;
      this.DL_DateTimeUnit_comboBox.Enabled = this.DL_Time_Binning_checkBox.Checked;
      // Both tightening-source combo boxes go back to their first entry.
      this.TS_Fasten_comboBox.SelectedIndex = 0;
      this.TS_Load_comboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// 關檔案檢查檔案是否關閉
    /// </summary>
    /// <returns></returns>
    public bool IsCloseFastenFile()
    {
      // 碰撞開關資料(鎖緊)
      string filename = Application.StartupPath + @"\Fasten Data";
      // A missing folder means there is no file that could be open, so the check passes with true.
      if (!this.file.IsFolderExist(filename))
      {
        return true;
      }
      // Only the newest matching CSV is checked, chosen by the same product-type and language
      // filter used for graph files.
      var fileTimeDay = GetLatestFileTimeInfo(filename, ".csv");
      if (fileTimeDay != null)
      {
        // 檔案是否被開啟
        if (this.file.FileIsOpen(fileTimeDay.FileName))
        {
          string title = string.Empty;
          string message = string.Empty;
          // Title and message texts are filled by reference for message kind 0 in the current
          // language.
          PTT_UI_Common.Instance().MessageBoxMsg(this.My_Language, 0, ref title, ref message);
          if (MessageBox.Show(title, message, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
          {
            // When the newest fasten file is open elsewhere, an error box is shown and false is
            // returned.
            return false;
          }
        }
      }
      // True is also returned when no matching CSV exists or the newest one is not open.
      return true;
    }
    #endregion Investigate

    /// <summary>
    /// 用來更新UI上的值
    /// </summary>
    public void PTT_RefreshUI()
    {
      // A reset answer (Controller_PTT.ResetControllerStart) locked every page's command bar; a
      // page whose tool is listed is ready again as at connect. PTT_FastenUI_SelTools clears the flag.
      if (define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsResetRunning)
      {
        // Runs on every refresh while the shared reset flag stays set, so the command bar is
        // readied each time until that flag is cleared.
        this.CommandBarButtonReady();
      }
      // IDs are shown with at least two digits: 0 gives "00", 5 gives "05", 12 gives "12". PadLeft
      // never cuts, so 123 stays "123". Job and sequence are the tool's (the go-to answer fills
      // CommBarStru).
      string jobID = (define.ptt_ValueStruct.CommBarStru.JobID ?? "0").PadLeft(2, '0');
      string seqID = (define.ptt_ValueStruct.CommBarStru.SeqID ?? "0").PadLeft(2, '0');
      // A tool ID of 0 is shown as "00"; any other value is padded the same way as job and
      // sequence, so 7 gives "07".
      string toolID = this.ToolID == 0 ? "00" : this.ToolID.ToString().PadLeft(2, '0');
      string toolName = this.ToolName;
      this.Display_CommandBar(jobID, seqID, toolID, toolName);
      this.Display_DevceInfo();
      // The tool panel is always drawn here as linked, green, with the "true" texts, unlike the
      // red look set by ConfigurationPageInit.
      this.Display_ToolInfo(true);
      // A curve counts as finished once 500 ms pass with no new point. For example, a last point
      // at 12.0 s and a refresh at 12.6 s give 600 ms, so EndOfCurve runs; a refresh at 12.4 s
      // gives 400 ms and does nothing.
      if (this.My_IsDataGraphRunning && (DateTime.Now - this.My_LastPointTime).TotalMilliseconds > 500)
      {
        this.EndOfCurve();
      }
      // A finished profile export (IsLoad) or import (IsSave), run from a page in edit mode (Edit
      // disabled), gives that page's command bar back. PTT_FastenUI_SelTools clears the flags.
      if ((define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsLoad || define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsSave) && !this.PTT_Edit_buttonX.Enabled)
      {
        this.SetCommandBarButton(true);
      }
    }
    #region Investigate
    /// <summary>
    /// 命令列顯示
    /// </summary>
    /// <param name="currJob"></param>
    /// <param name="currSeq"></param>
    /// <param name="currToolID"></param>
    /// <param name="currToolName"></param>
    private void Display_CommandBar(string currJob, string currSeq, string currToolID, string currToolName)
    {
      // The four values are written as given; the padding is done by PTT_RefreshUI.
      this.PTT_JobID_textBox.Text = currJob;
      this.PTT_SeqID_textBox.Text = currSeq;
      this.PTT_ToolID_textBox.Text = currToolID;
      this.PTT_ToolName_textBox.Text = currToolName;
    }

    /// <summary>
    /// 工具面板
    /// </summary>
    private void Display_DevceInfo()
    {
      string currTime = "";
      // Each date part is formatted with zero padding, so a month of 7 becomes "07" and the year
      // keeps four digits, giving the "yyyy/MM/dd HH:mm:ss" form.
      currTime = string.Format("{0:0000}", Convert.ToDouble(DateTime.Now.Year)) + "/"
               + string.Format("{0:00}", Convert.ToDouble(DateTime.Now.Month)) + "/"
               + string.Format("{0:00}", Convert.ToDouble(DateTime.Now.Day)) + " "
               + string.Format("{0:00}", Convert.ToDouble(DateTime.Now.Hour)) + ":"
               + string.Format("{0:00}", Convert.ToDouble(DateTime.Now.Minute)) + ":"
               + string.Format("{0:00}", Convert.ToDouble(DateTime.Now.Second));

      this.PTT_DI_textBox1.Text = currTime;
      // IP and port are copied from the text boxes on the shared PTT_FastenUI_SelTools instance,
      // so the panel shows whatever is typed there, whether or not a connection exists.
      this.PTT_DI_textBox2.Text = PTT_FastenUI_SelTools.Instance().Conn_IP_textBox1.Text;
      this.PTT_DI_textBox3.Text = PTT_FastenUI_SelTools.Instance().Conn_Port_textBox.Text;
      // The product type is copied from the label on the shared SmartTools_Form instance.
      this.PTT_DI_textBox4.Text = SmartTools_Form.Instance().Conn_ProductType_label.Text;
    }

    /// <summary>
    /// 鎖緊工具面板
    /// </summary>
    public void Display_ToolInfo(bool isExist = false)
    {
      // IP and port come from this page's ToolIP and ToolPort fields, which ConfigurationPageInit
      // clears to empty.
      this.PTT_TI_textBox1.Text = this.ToolIP;
      this.PTT_TI_textBox2.Text = this.ToolPort;
      this.PTT_TI_textBox8.Text = PTT_UI_Common.Instance().GetToolLink(isExist, this.My_Language);
      // Lime marks a linked tool and red an unlinked one; the status box below follows the same
      // isExist flag.
      this.PTT_TI_textBox8.BackColor = isExist ? Color.Lime : Color.Red;
      this.PTT_TI_textBox9.Text = PTT_UI_Common.Instance().GetToolStatus(isExist, this.My_Language);
      this.PTT_TI_textBox9.BackColor = isExist ? Color.Lime : Color.Red;
    }
    #endregion
  }
}
