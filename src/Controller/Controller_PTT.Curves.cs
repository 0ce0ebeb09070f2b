/*
 * Keeps torque-versus-time and angle-versus-time charts in step with curve data, and parses
 * incoming device records into shared state. Text lines come in groups of four (curve, times,
 * torques, angles) and are parsed into per-curve dictionaries of 1-based points. Live curves go to
 * the page's CurveDataList and ChartControl1/2, and file curves go to the shared
 * ReadFileCurveDataList and ChartControl3/4. The two link methods keep a selection count on the
 * curve view and add or remove one chart series per selected curve, feeding each point through
 * DrawOnePointInfo; a Reload method must fill its dictionary first, since the link method looks
 * curves up by number. The receive handlers decode message fields into the shared ST_Define
 * structures and swallow every exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View;
using Form_MAIN.Src.View.PTT_UI;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{
    internal partial class Controller_PTT
    {
        /// <summary>
        /// Shows or hides one live curve on both charts when it is selected or deselected. graphNo
        /// must already be a key in page.CurveDataList, or the lookup throws before the selection
        /// count changes.
        /// </summary>
        public void LinkSetupSeries(long graphNo, bool isSelected, PTT_UI_MAIN page)
        {
            Console.WriteLine(string.Format("LinkSetupSeries-> graphNo:{0} isSelected:{1}", graphNo, isSelected));
            var curveDataList = page.CurveDataList[graphNo];
            var torqueChartXy = (ChartXy)page.My_Curve_patn01.ChartControl1.ChartPanel
                .ChartContainers[0];
            var angleChartXy = (ChartXy)page.My_Curve_patn01.ChartControl2.ChartPanel
                .ChartContainers[0];
            var torqueSeries = torqueChartXy.ChartSeries;
            var angleSeries = angleChartXy.ChartSeries;
            // The selection count on the curve view is the only record of how many curves are
            // shown. Each call moves it by one, so select and deselect calls must stay paired or
            // the series index used below drifts.
            var selCount = page.My_Curve_patn01.RealDataSelCount;
            if (isSelected)
            {
                page.My_Curve_patn01.RealDataSelCount = selCount + 1;
            }
            else
            {
                page.My_Curve_patn01.RealDataSelCount = selCount - 1;
            }

            // Dropping back to zero selections empties both charts outright instead of searching
            // for the curve by name.
            if (page.My_Curve_patn01.RealDataSelCount == 0)
            {
                torqueSeries.RemoveRange(0, torqueSeries.Count);
                angleSeries.RemoveRange(0, angleSeries.Count);
                return;
            }

            if (isSelected)
            {
                // The first selection takes the live curve off the charts and adds no series here,
                // because DrawOnePointInfo creates one when the chart is empty.
                if (page.My_Curve_patn01.RealDataSelCount == 1)
                {
                    torqueSeries.Clear();
                    angleSeries.Clear();
                }
                // From the second selection on, a fresh series named after the curve number is
                // appended, so the Nth selected curve lands at index N-1: with two curves
                // selected, points go to series 1.
                if (page.My_Curve_patn01.RealDataSelCount > 1)
                {
                    torqueSeries.Add(new ChartSeries(graphNo.ToString(), SeriesType.Line));
                    angleSeries.Add(new ChartSeries(graphNo.ToString(), SeriesType.Line));
                }

                // Points are keyed 1..Count, so this walks the dictionary by key rather than by
                // position; a gap in the keys would throw.
                var pointNo = 1;
                while (pointNo <= curveDataList.Count)
                {
                    DrawOnePointInfo(torqueChartXy, angleChartXy, curveDataList[pointNo], page,
                        page.My_Curve_patn01.RealDataSelCount - 1);
                    pointNo++;
                }

                return;
            }

            // Deselection removes any series whose name matches the curve number; DrawOnePointInfo
            // names series from the same number, so the strings compare equal. The angle series at
            // the same index is checked in the same pass, which depends on both charts holding
            // their series in the same order.
            for (var i = 0; i < torqueSeries.Count; i++)
            {
                if (torqueSeries[i].Name == graphNo.ToString()) torqueSeries.Remove(torqueSeries[i]);
                if (angleSeries[i].Name == graphNo.ToString()) angleSeries.Remove(angleSeries[i]);
            }
        }

        //重新載入曲線資料
        public void ReloadCurveData(int count, List<string> myList, PTT_UI_MAIN page)
        {
            // Parses count lines of myList in groups of four and rebuilds page.CurveDataList,
            // drawing only the last group onto the live charts. count should be a multiple of four
            // and no more than myList.Count; a trailing partial group makes myList[i + 3] throw.
            var curveDataList = new Dictionary<long, Dictionary<int, PTT_GraphData_Struct>>();
            // The page's list is replaced before parsing, so curves loaded earlier are gone even
            // if parsing throws.
            page.CurveDataList =
                new Dictionary<long, Dictionary<int, PTT_GraphData_Struct>>();
            page.CurveDataList.Clear();
            var torqueChartXy =
                (ChartXy)page.My_Curve_patn01.ChartControl1.ChartPanel
                    .ChartContainers[0];
            var angleChartXy =
                (ChartXy)page.My_Curve_patn01.ChartControl2.ChartPanel
                    .ChartContainers[0];
            var lineNo = 0;
            for (var i = 0; i < count; i++)
            {
                // lineNo is always i + 1, so lineNo % 4 == 1 picks i = 0, 4, 8 and so on as the
                // first line of each group; the next three lines are read through the offsets
                // below and then skipped.
                lineNo++;
                if (lineNo % 4 == 1)
                {
                    var pointDataList = new Dictionary<int, PTT_GraphData_Struct>();
                    string[] graphFields = myList[i].Split(',');
                    string[] timeFields = myList[i + 1].Split(',');
                    string[] torqueFields = myList[i + 2].Split(',');
                    string[] angleFields = myList[i + 3].Split(',');
                    // The first three comma fields of each line are a header and the rest are
                    // point values, so point j reads field 2 + j. Example: a curve line with 5
                    // fields gives pointCount 2, and points 1 and 2 read fields 3 and 4 of the
                    // time, torque and angle lines. If those lines have fewer fields than the
                    // curve line, indexing throws.
                    var pointCount = graphFields.Length - 3;
                    // The curve number is the first field with apostrophes removed, so "'12"
                    // becomes 12; a repeated curve number overwrites the earlier curve.
                    var curveNo = Convert.ToInt64(graphFields[0].Replace("'", string.Empty));
                    for (var j = 1; j <= pointCount; j++)
                    {
                        PTT_GraphData_Struct pointInfo;
                        pointInfo.GraphNo = curveNo.ToString();
                        pointInfo.PointNo = j;
                        pointInfo.Time = timeFields[2 + j];
                        pointInfo.Torque = torqueFields[2 + j];
                        pointInfo.Angle = angleFields[2 + j];
                        pointDataList[j] = pointInfo;
                        // Only the group starting at lineNo == count - 3 is drawn: with count 8
                        // the groups start at 1 and 5, and 5 == 8 - 3, so just the second curve is
                        // plotted, into series 0. If count is not a multiple of four, no group
                        // matches and nothing is drawn.
                        if (lineNo == count - 3)
                        {
                            DrawOnePointInfo(torqueChartXy, angleChartXy, pointInfo, page);
                        }
                    }

                    curveDataList[curveNo] = pointDataList;
                }

                // The page's list is pointed at the local dictionary on every pass. After the loop
                // it holds every curve parsed.
                page.CurveDataList = curveDataList;
            }
        }

        //繪製資料點
        public void DrawOnePointInfo(ChartXy chartXy1, ChartXy chartXy2, PTT_GraphData_Struct oncePointInfo, PTT_UI_MAIN page,
            int seriesNo = 0)
        {
            // Appends one point to series seriesNo of both charts, with time as X and torque or
            // angle as Y. An empty chart first gets a series so that index 0 exists; any other
            // seriesNo must already exist or the indexer throws.
            if (chartXy1.ChartSeries.Count == 0)
            {
                chartXy1.ChartSeries.Add(new ChartSeries(oncePointInfo.GraphNo, SeriesType.Line));
            }

            if (chartXy2.ChartSeries.Count == 0)
            {
                chartXy2.ChartSeries.Add(new ChartSeries(oncePointInfo.GraphNo, SeriesType.Line));
            }

            var graphNo = oncePointInfo.GraphNo;
            var time = Convert.ToDouble(oncePointInfo.Time);
            var torque = Convert.ToDouble(oncePointInfo.Torque);
            var angle = Convert.ToDouble(oncePointInfo.Angle);

            var torqueSeries = chartXy1.ChartSeries[seriesNo];
            // The series is renamed on every point, which is what lets the link methods find and
            // remove a curve by its number later.
            torqueSeries.Name = graphNo;
            page.My_Curve_patn01.AddXY(torqueSeries, time, torque);

            var angleSeries = chartXy2.ChartSeries[seriesNo];
            angleSeries.Name = graphNo;
            page.My_Curve_patn01.AddXY(angleSeries, time, angle);
        }

        /// <summary>
        /// Same selection flow as LinkSetupSeries, but for curves read from file, drawn on
        /// ChartControl3 and ChartControl4 and counted by ReadFileSelCount. Unlike the live
        /// version, the first selection does not clear the charts, so it draws into whatever series
        /// 0 already holds, or into one DrawOnePointInfo creates.
        /// </summary>
        public void ReadFileLinkSetupSeries(long graphNo, bool isSelected, PTT_UI_MAIN page)
        {
            Console.WriteLine(string.Format("ReadFileLinkSetupSeries-> graphNo:{0} isSelected:{1}", graphNo,
                isSelected));
            // The curve must already be in the shared ReadFileCurveDataList built by
            // ReadFileReloadCurveData; a missing number throws before the count changes.
            var curveDataList = ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFileCurveDataList[graphNo];
            var torqueChartXy =
                (ChartXy)page.My_Curve_patn01.ChartControl3.ChartPanel
                    .ChartContainers[0];
            var angleChartXy =
                (ChartXy)page.My_Curve_patn01.ChartControl4.ChartPanel
                    .ChartContainers[0];
            var torqueSeries = torqueChartXy.ChartSeries;
            var angleSeries = angleChartXy.ChartSeries;
            var readFileSelCount =
                page.My_Curve_patn01.ReadFileSelCount;
            if (isSelected)
            {
                page.My_Curve_patn01.ReadFileSelCount =
                    readFileSelCount + 1;
            }
            else
            {
                page.My_Curve_patn01.ReadFileSelCount =
                    readFileSelCount - 1;
            }

            if (page.My_Curve_patn01.ReadFileSelCount == 0)
            {
                torqueSeries.RemoveRange(0, torqueSeries.Count);
                angleSeries.RemoveRange(0, angleSeries.Count);
                return;
            }

            if (isSelected)
            {
                // Second and later selections get their own series named after the curve, at index
                // ReadFileSelCount - 1.
                if (page.My_Curve_patn01.ReadFileSelCount > 1)
                {
                    torqueSeries.Add(new ChartSeries(graphNo.ToString(), SeriesType.Line));
                    angleSeries.Add(new ChartSeries(graphNo.ToString(), SeriesType.Line));
                }

                var pointNo = 1;
                while (pointNo <= curveDataList.Count)
                {
                    DrawOnePointInfo(torqueChartXy, angleChartXy, curveDataList[pointNo], page,
                        page.My_Curve_patn01.ReadFileSelCount -
                        1);
                    pointNo++;
                }

                return;
            }

            // Deselection removes series by name, in the same way as on the live charts.
            for (var i = 0; i < torqueSeries.Count; i++)
            {
                if (torqueSeries[i].Name == graphNo.ToString()) torqueSeries.Remove(torqueSeries[i]);
                if (angleSeries[i].Name == graphNo.ToString()) angleSeries.Remove(angleSeries[i]);
            }
        }

        //重新載入讀取資料曲線資料
        public void ReadFileReloadCurveData(int count, List<string> myList, PTT_UI_MAIN page)
        {
            // Same four-line group parsing as ReloadCurveData, with the same limits on count and
            // field counts, but the result goes to the shared ReadFileCurveDataList and nothing is
            // drawn.
            var curveDataList = new Dictionary<long, Dictionary<int, PTT_GraphData_Struct>>();
            // Replacing the shared dictionary first means earlier file curves are gone even if
            // parsing throws partway.
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFileCurveDataList =
                new Dictionary<long, Dictionary<int, PTT_GraphData_Struct>>();
            ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFileCurveDataList.Clear();
            var lineNo = 0;
            for (var i = 0; i < count; i++)
            {
                lineNo++;
                if (lineNo % 4 == 1)
                {
                    var pointDataList = new Dictionary<int, PTT_GraphData_Struct>();
                    string[] graphFields = myList[i].Split(',');
                    string[] timeFields = myList[i + 1].Split(',');
                    string[] torqueFields = myList[i + 2].Split(',');
                    string[] angleFields = myList[i + 3].Split(',');
                    var pointCount = graphFields.Length - 3;
                    var curveNo = Convert.ToInt64(graphFields[0].Replace("'", string.Empty));
                    for (var j = 1; j <= pointCount; j++)
                    {
                        PTT_GraphData_Struct pointInfo;
                        pointInfo.GraphNo = curveNo.ToString();
                        pointInfo.PointNo = j;
                        pointInfo.Time = timeFields[2 + j];
                        pointInfo.Torque = torqueFields[2 + j];
                        pointInfo.Angle = angleFields[2 + j];
                        pointDataList[j] = pointInfo;
                    }

                    curveDataList[curveNo] = pointDataList;
                }

                // Assigned on every pass, so after the loop the shared list holds every parsed
                // curve, and after an exception it holds the groups parsed so far.
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.ReadFileCurveDataList = curveDataList;
            }
        }

        #region PTT_Recv

        //即時曲線圖資料
        public void PTT_Recv_CurveData(string[] list, int toolNum)
        {
            // Decodes one live curve sample: fields 4 to 9 are three high/low hex pairs for
            // torque, angle and time. A list shorter than 13 fields is logged and ignored.
            try
            {
                if (list.Length < 13)
                {
                    Console.WriteLine("指令[9]即時曲線圖資料，長度錯誤!");
                    return;
                }

                // index starts at 3 and is pre-incremented, so the first read is list[4]. The two
                // hex strings are joined before parsing: "01" and "F4" give "01F4", which is 500,
                // stored as the string "500".
                var index = 3;
                var torqueHigh = list[++index];
                var torque = Convert.ToInt32(torqueHigh + list[++index], 16).ToString();
                ST_Define.ptt_ValueStruct.PTT_GraphData_Stru.Torque = torque;
                var angleHigh = list[++index];
                var angle = Convert.ToInt32(angleHigh + list[++index], 16).ToString();
                ST_Define.ptt_ValueStruct.PTT_GraphData_Stru.Angle = angle;
                var timeHigh = list[++index];
                var time = Convert.ToInt32(timeHigh + list[++index], 16).ToString();
                ST_Define.ptt_ValueStruct.PTT_GraphData_Stru.Time = time;
                // Values pass through the shared PTT_GraphData_Stru before being stored for this
                // tool. A parse failure partway leaves the earlier fields updated and this tool's
                // entry untouched, since the catch discards the error.
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.RealTimeGraphList[toolNum] =
                    ST_Define.ptt_ValueStruct.PTT_GraphData_Stru;
            }
            catch
            {
                // ignored
            }
        }

        //---------------------讀取起子ID ----------------------------
        public void PTT_RecvRead_ToolName(string[] list, int toolNum)
        {
            // Fields 4 to 9 are joined into one hex string, converted to text by
            // commFunc.HexStr2ASCII and stripped of null characters before being stored as this
            // tool's name. A list shorter than 13 fields is logged and ignored.
            try
            {
                if (list.Length < 13)
                {
                    Console.WriteLine("指令[10]起子ID資料參數，長度錯誤!");
                    return;
                }

                var index = 3;
                string toolNameHex = list[++index] + list[++index] + list[++index] + list[++index] +
                                     list[++index] + list[++index];
                string toolName = commFunc.HexStr2ASCII(toolNameHex).Replace("\0", "");
                ST_Define.ptt_ValueStruct.PTT_CMDStru.ToolsStruct.ItemNameList[toolNum] = toolName;
                // Control.Invoke runs the empty delegate on the form's UI thread and blocks this
                // thread until it has run.
                SmartTools_Form instance = SmartTools_Form.Instance();
                instance.Invoke(new EventHandler(delegate(object s, EventArgs e) { }));
            }
            catch
            {
                // ignored
            }
        }

        //接收主機的Data
        public void PTT_Recv_ToolDATA(string[] list, int toolNum)
        {
            // Parses one fastening result record (fields 1 to 27) into shared log state and
            // publishes a row for the data grid. A record whose count field, with leading zeros
            // removed, equals the last stored count is treated as a repeat and dropped.
            try
            {
                if (ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.DeiviceCount == list[13].TrimStart('0'))
                {
                    return;
                }

                ST_Define.ptt_ValueStruct.PTT_CMDStru.RecvInstructionNo = Convert.ToInt32(list[10]);
                // Date and time fields are parsed as numbers and zero padded, so "7" becomes "07"
                // and the first field is padded to four digits.
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime =
                    string.Format("{0:0000}", Convert.ToDouble(list[1])) + "/" +
                    string.Format("{0:00}", Convert.ToDouble(list[2])) + "/" +
                    string.Format("{0:00}", Convert.ToDouble(list[3])) + " " +
                    string.Format("{0:00}", Convert.ToDouble(list[4])) + ":" +
                    string.Format("{0:00}", Convert.ToDouble(list[5])) + ":" +
                    string.Format("{0:00}", Convert.ToDouble(list[6]));
                ST_Define.ptt_ValueStruct.PTT_DC_Stru.DeiviceID = list[10];
                ST_Define.ptt_ValueStruct.PTT_DI_Stru.ToolSN = list[11].Replace(Convert.ToString('_'), string.Empty);
                ST_Define.ptt_ValueStruct.PTT_DI_Stru.DeviceSN = list[12].Replace(Convert.ToString('_'), string.Empty);
                // The count is stored before the later fields are parsed. If a later field fails,
                // the catch swallows it but this count is kept, so a resend of the same record is
                // then dropped by the check above.
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.DeiviceCount = list[13].TrimStart('0');
                //list[14]:母單號 
                //list[15]:子單號 
                //list[16]:程式號碼 
                //list[17]:程式名稱
                ST_Define.ptt_ValueStruct.CommBarStru.JobID = list[14];
                ST_Define.ptt_ValueStruct.CommBarStru.SeqID = list[15];
                ST_Define.ptt_ValueStruct.CommBarStru.ProgID = list[16];
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ProgramName = list[17];
                if (ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ProgramName != "")
                {
                    ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ProgramName =
                        ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ProgramName.Replace("_", string.Empty); //去底線
                }

                ST_Define.ptt_ValueStruct.CommBarStru.ToolID = list[18];
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenTorque = list[19];
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenTorqueUnit = GetTorqueUnit(list[20]);
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenTime = list[21];
                // If every character of list[22] is '0', the trim leaves an empty string. That
                // is padded back to "0" before conversion.
                var fastenThread = Convert.ToDouble(list[22].TrimStart('0').PadLeft(1, '0'));
                // The value is formatted with at least three integer digits and four decimals: 1.5
                // becomes "001.5000".
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenThread = fastenThread.ToString("#000.0000");
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ScrewCountArray = list[23];
                // Field 23 has the form current/total, so "003/010" gives current "3" and total
                // "10". Without a '/', the [1] index throws and the record stops here.
                var screwCountParts = list[23].Split('/');
                var currScrewCount = screwCountParts[0].TrimStart('0').PadLeft(1, '0');
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.CurrScrewCount = currScrewCount == "" ? "0" : currScrewCount;
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.TotalScrew = screwCountParts[1].TrimStart('0').PadLeft(1, '0');
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.IncDec = list[24];
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenStatus =
                    list[25].Replace(Convert.ToString('_'), string.Empty);
                // Any status containing "NG" or "NS" counts as a failure; only an exact "OK" or
                // "OKALL" counts as a pass, and "OKALL" raises both the OK and OKALL counts. Other
                // statuses are not counted.
                if (ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenStatus.Contains("NG") ||
                    ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenStatus.Contains("NS"))
                {
                    ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.NG_Count += 1;
                }
                else if (ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenStatus == "OK")//OK數量統計
                {
                    ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.OK_Count += 1;
                }
                else if (ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenStatus == "OKALL")//OKALL數量統計
                {
                    ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.OK_Count += 1;
                    ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.OKALL_Count += 1;
                }
                int languageType = ST_Define.conn_valueStruct.CommConnectStru.LanguageType;
                ST_Define.ptt_ValueStruct.PTT_DI_Stru.NsAsStatus =
                    PTT_UI_Common.Instance().GetNsAsStatus(list[26], languageType);
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenAngle = list[27].TrimStart('0').PadLeft(1, '0');
                // RecvivedNo numbers each record that gets this far and becomes column 0 of the
                // grid row.
                ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.RecvivedNo++;
                // The row has 20 slots but only 0 to 17 are filled; the rest stay null.
                var dataGridValues = new string[20];
                dataGridValues[0] = Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.RecvivedNo);
                dataGridValues[1] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ReceivedTime;
                dataGridValues[2] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.DeiviceCount;
                dataGridValues[3] = ST_Define.ptt_ValueStruct.PTT_DI_Stru.ToolSN;
                dataGridValues[4] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenTime;
                dataGridValues[5] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenTorqueUnit;
                dataGridValues[6] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenTorque;
                dataGridValues[7] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenAngle;
                dataGridValues[8] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenThread;
                dataGridValues[9] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.FastenStatus;
                dataGridValues[10] = "'" + ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.ScrewCountArray;
                dataGridValues[11] = ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.IncDec;
                // Counters are zero padded to six digits, so 42 becomes "000042".
                dataGridValues[12] = Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.NG_Count).PadLeft(6, '0');
                dataGridValues[13] = Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.OK_Count).PadLeft(6, '0');
                dataGridValues[14] = Convert.ToString(ST_Define.ptt_ValueStruct.PTT_DataLog_Stru.OKALL_Count).PadLeft(6, '0');
                dataGridValues[15] = ST_Define.ptt_ValueStruct.CommBarStru.JobID;
                // JobID must convert to an integer that JobNameList accepts as an index or key;
                // otherwise this throws and the row is never published.
                dataGridValues[16] = ST_Define
                    .ptt_ValueStruct
                    .PTT_CtrlProc_Stru.JobNameList[
                        Convert.ToInt32(ST_Define.ptt_ValueStruct.CommBarStru.JobID)
                    ];
                dataGridValues[17] = ST_Define.ptt_ValueStruct.CommBarStru.SeqID;
                // The row is stored, IsMustAddDataGrid is set to true and the row is appended to
                // DataGridValueInfoList only after every field has been built, so a failure above
                // leaves all three unchanged.
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.DataGridValueInfo = dataGridValues;
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.IsMustAddDataGrid = true;
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.DataGridValueInfoList.Add(
                    ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.DataGridValueInfo);
                // The whole log struct is stored for this tool last, after the row has been
                // published.
                ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.DataLogList[toolNum] =
                    ST_Define.ptt_ValueStruct.PTT_DataLog_Stru;
            }
            catch
            {
                // ignored
            }
        }
        #endregion
    }
}
