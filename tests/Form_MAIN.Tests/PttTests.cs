/*
 * Drives the program's PTT feature end to end through its own handlers, with TcpClient tools
 * standing in for the real devices. Each test's constructor picks the first language, opens the
 * PTT page, opens an Ethernet server on a free local port and checks the socket. Tests then
 * connect tools, move them from the Unknown list into the Tools list, open their windows through
 * the grid's Setup cell, send hex frames such as names and curve points, and answer the program's
 * ASCII commands through each tool's Answer delegate. The lists, grids, windows and flags live in
 * static singletons shared by every test, so Dispose closes the windows and connections and
 * empties the lists and grid for the next test.
 */
using DevComponents.DotNetBar.Charts;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Dedicated;
using Form_MAIN.Src.View.PTT_UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Form_MAIN.Tests
{
    /// <summary>
    /// PTT from the program's start: Home, PTT, Connect, Ethernet 127.0.0.1 and a port, Open; the
    /// tools are TcpClients that send the frames these tests build and answer the program's
    /// ASCII commands. Handlers run as the program's clicks run them.
    /// </summary>
    public class PttTests : IDisposable
    {
        /// <summary>
        /// Every tool this test connected; Dispose closes each one, which also ends its reader
        /// thread.
        /// </summary>
        private readonly List<Tool> tools = new List<Tool>();
        /// <summary>
        /// The free port the program's server listens on after Open; tools connect to it, and it is
        /// part of the temp file names.
        /// </summary>
        private readonly int port;

        /// <summary>
        /// Order matters: the server must be open before any Tool is built, or the TcpClient
        /// constructor has nothing to connect to.
        /// </summary>
        public PttTests()
        {
            port = UiThread.FreePort();

            UiThread.Do(f => f.Setting_language_combox.SelectedIndex = 0);
            UiThread.Raise("RadialMenuItem_pos4_Click");
            UiThread.SetEthernet("127.0.0.1", port.ToString());
            UiThread.Raise("Conn_Ethernet_Open_button_Click");
            Assert.True(MainController.Instance().CheckSocketStatus());
        }

        public void Dispose()
        {
            // Tool windows that were never opened leave their fields null, which the
            // null-conditional Close skips.
            UiThread.Do(f =>
            {
                foreach (string name in new[] { "PTT_UI_C01", "PTT_UI_C02", "PTT_UI_C03", "PTT_UI_C04", "PTT_UI_C05" })
                {
                    UiThread.Field<Form>(Sel, name)?.Close();
                }
            });
            // The server is closed before the tools, then Pump lets the program handle the
            // disconnects before its lists are emptied.
            UiThread.Raise("Conn_Ethernet_Close_button_Click");
            foreach (Tool tool in tools)
            {
                tool.Dispose();
            }
            UiThread.Pump();
            UiThread.Do(f =>
            {
                // Lists 0 (Unknown) and 2 (Tools) and the tools grid are emptied, so the next
                // test's Single and IndexOf lookups see only its own tools.
                Sel.DeleteAllList(0, Sel.CListBox0, false);
                Sel.DeleteAllList(2, Sel.CListBox2, false);
                Sel.DataGridViewInit();
                // The CSV export and import flags are reset, so an export or import a test left
                // unfinished does not carry into the next test.
                ST_Define.ptt_ValueStruct.PTT_CMDStru.IsExportCSVConfigFlag = false;
                ST_Define.ptt_ValueStruct.PTT_CMDStru.IsImportCSVConfigFlag = false;
                // The go-to job and sequence are shared by the tool windows.
                ST_Define.ptt_ValueStruct.CommBarStru.JobID = null;
                ST_Define.ptt_ValueStruct.CommBarStru.SeqID = null;
            });
        }

        private static SmartToolsrDefine ST_Define => SmartToolsrDefine.ST_Define;

        private static PTT_FastenUI_SelTools Sel => PTT_FastenUI_SelTools.Instance();

        /// <summary>As UiThread.Until, but lets the window handle its messages between the tries instead of only sleeping.</summary>
        private static void Until(Func<SmartTools_Form, bool> condition, string what, int milliseconds = 5000)
        {
            // After the deadline the loop fails with "timed out waiting for" plus the description,
            // instead of hanging.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!UiThread.Do(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                UiThread.Pump(50);
            }
        }

        /// <summary>
        /// Connects a tool, registers it for disposal and, for a non-null name, sends command 0x0A
        /// with the name's ASCII bytes; null means the tool sends no name.
        /// </summary>
        private Tool Connect(string name)
        {
            var tool = new Tool(port);
            tools.Add(tool);
            if (name != null)
            {
                tool.Hex(0x0A, Encoding.ASCII.GetBytes(name));
            }
            // With a name, it also waits until the controller holds that name frame, so later
            // steps that read the name in the grid or the window title see it.
            Until(f => Sel.CListBox0.Items.Contains(tool.EndPoint) && (name == null || NameKept(tool)), "the tool (and its name) in the Unknown list");
            return tool;
        }

        /// <summary>Whether the program keeps the name frame the tool sent while it is unknown.</summary>
        private static bool NameKept(Tool tool)
        {
            // Reads the controller's private static field, then its endPoints (socket to
            // "ip:port") and unknownNameFrames dictionaries; a socket matches when its string
            // equals the tool's local endpoint.
            object controller = typeof(MainController).GetField("controller_PTT", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var endPoints = UiThread.Field<Dictionary<Socket, string>>(controller, "endPoints");
            return UiThread.Field<Dictionary<Socket, string[]>>(controller, "unknownNameFrames").Keys.Any(s => endPoints[s] == tool.EndPoint);
        }

        /// <summary>Ticks the tool in the Unknown list and presses "Tool".</summary>
        private static void TakeAsTool(Tool tool)
        {
            UiThread.Do(f =>
            {
                // IndexOf returns -1 for a tool that is not in the Unknown list, and
                // SetItemChecked then throws, so Connect must come first.
                Sel.CListBox0.SetItemChecked(Sel.CListBox0.Items.IndexOf(tool.EndPoint), true);
                UiThread.Call(Sel, "L0_TurnTool_button_Click");
            });
        }

        /// <summary>Takes the tool, ticks it in the Tools list and presses its [Setup].</summary>
        private static PTT_UI_MAIN OpenWindow(Tool tool)
        {
            // The row is found by the endpoint in column 3; clicking column 2 is the Setup cell,
            // and Single fails if the endpoint appears in no row or in two.
            TakeAsTool(tool);
            return UiThread.Do(f =>
            {
                Sel.CListBox2.SetItemChecked(Sel.CListBox2.Items.IndexOf(tool.EndPoint), true);
                var grid = UiThread.Field<DataGridView>(Sel, "dataGridView1");
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == tool.EndPoint).Index;
                UiThread.Call(Sel, "DataGridView1_CellClick", new DataGridViewCellEventArgs(2, row));
                return Page(tool);
            });
        }

        private static int Slot(Tool tool)
        {
            // Position of the tool's endpoint in list 2, taken from the controller; this is the
            // slot number shown in the grid and the window.
            return MainController.Instance().PTT_ItemIpFindListIndex(2, tool.EndPoint);
        }

        private static PTT_UI_MAIN Page(Tool tool)
        {
            // The page field name is built from the slot, so slot 3 reads the field PTT_UI_UC03.
            return UiThread.Field<PTT_UI_MAIN>(Sel, "PTT_UI_UC0" + Slot(tool));
        }

        private static ChartSeries[] Series(ChartControl chart)
        {
            // Casts the first container to ChartXy and returns its series; the tests call Single
            // on the result, so they expect exactly one curve drawn.
            return ((ChartXy)chart.ChartPanel.ChartContainers[0]).ChartSeries.ToArray();
        }

        /// <summary>A curve of points (time ms, torque, angle), then the pause that ends it.</summary>
        private static void Curve(Tool tool, params int[][] points)
        {
            foreach (int[] p in points)
            {
                // A 0x09 frame: a leading 1, then time, torque and angle as two bytes each, high
                // byte first, so {500, 150, 90} becomes 1, 01 F4, 00 96, 00 5A.
                tool.Hex(0x09, 1, (byte)(p[0] >> 8), (byte)p[0], (byte)(p[1] >> 8), (byte)p[1], (byte)(p[2] >> 8), (byte)p[2]);
                Thread.Sleep(10);
            }
            // The 700 ms of silence ends the curve; the 200 ms pump then lets the window draw it
            // before the test reads the charts.
            Thread.Sleep(700);
            UiThread.Pump(200);
        }

        /// <summary>
        /// Waits for the file dialog a handler opened, goes to the file's folder (the folder the
        /// dialog starts in may not exist on a new machine), types the name and presses its Open
        /// or Save; with replace, the dialog's question whether to replace the file is left to be
        /// answered, else the dialog must close.
        /// </summary>
        private static void ChooseFile(string path, bool replace = false)
        {
            Form dialog = null;
            // The dialog is found among the open forms by its type name and must be visible.
            UiThread.Until(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "DialogForm" && o.Visible)) != null, "the file dialog");
            UiThread.Do(f =>
            {
                // The visible form's owner field holds the FileDialog whose private parts are read
                // below.
                object owner = UiThread.Field<FileDialog>(dialog, "owner");
                // The dialog's parts are private fields of FileDialog, the owner's base class.
                Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
                object view = part("mwfFileView");
                // ChangeDirectory is called by reflection with a null sender and the file's
                // folder.
                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
                ((ComboBox)part("fileNameComboBox")).Text = Path.GetFileName(path);
                // BeginInvoke queues the click, so this Do returns before the handler runs; that
                // handler may open a further modal box.
                f.BeginInvoke(new Action(((Button)part("openSaveButton")).PerformClick));
            });
            // With replace, the dialog stays open behind its question, so waiting for it to close
            // would time out.
            if (!replace) UiThread.Until(() => !dialog.Visible, "the file dialog to close");
        }

        /// <summary>Whether the progress dialog is gone and the page's command bar is back.</summary>
        private static bool Ended(PTT_UI_MAIN page)
        {
            // Both checks are needed: the progress dialog can be gone before the page enables its
            // command bar again.
            return !UiThread.ProgressShown && UiThread.Field<Control>(page, "PTT_ConfToCSV_buttonX").Enabled;
        }

        [Fact]
        public void ConnectedToolsAreTakenAsToolsWithTheirNames_RemovedOrGone()
        {
            Tool a = Connect("TOOLA1");
            Tool b = Connect("TOOLB2");

            // Taking the tool moves it from Unknown to Tools, and the program sends it a binary
            // frame.
            TakeAsTool(a);
            Assert.True(UiThread.Do(f => Sel.CListBox2.Items.Contains(a.EndPoint) && !Sel.CListBox0.Items.Contains(a.EndPoint)));
            // The bytes match Frame(0x10) with no data (length 02, command 10, sum 12) but have no
            // AA BB tail.
            Assert.Equal("3B-2C-02-10-12", a.NextBinary());
            UiThread.Do(f => Sel.CListBox2.SetItemChecked(Sel.CListBox2.Items.IndexOf(a.EndPoint), true));
            // The name it sent while still unknown shows in the tools grid.
            Assert.Equal(new[] { Slot(a).ToString(), "TOOLA1", a.EndPoint }, UiThread.Do(f =>
                UiThread.Field<DataGridView>(Sel, "dataGridView1").Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Take(4).Where(c => c.ColumnIndex != 2).Select(c => (string)c.Value).ToArray()));

            // Closing b while it is still unknown must remove it from the Unknown list.
            b.Dispose();
            Until(f => !Sel.CListBox0.Items.Contains(b.EndPoint), "the gone tool to leave the Unknown list");

            // Remove acts on the checked tool a; afterwards the list and the grid together hold no
            // entries.
            UiThread.Call(Sel, "L2_Remove_button_Click");
            Assert.Equal(0, UiThread.Do(f => Sel.CListBox2.Items.Count + UiThread.Field<DataGridView>(Sel, "dataGridView1").Rows.Count));
            // The tool's reader sets its closed event when the program ends the connection.
            Assert.True(a.Closed(), "Remove closes the tool's connection");
        }

        [Fact]
        public void SetupOpensTheToolsWindowWithItsInformation()
        {
            Tool tool = Connect("PT0042");
            PTT_UI_MAIN page = OpenWindow(tool);
            UiThread.Pump();

            // The local endpoint is split into address and port for the Tool information boxes.
            string[] local = tool.EndPoint.Split(':');
            Assert.Equal("PT0042 / " + tool.EndPoint, UiThread.Do(f => page.ParentForm.Text));
            // Expected boxes: job and sequence "00", the slot as two digits, the name, the
            // server's address and port, "KL-PTT", and the tool's own address and port.
            Assert.Equal(new[] { "00", "00", Slot(tool).ToString("00"), "PT0042", "127.0.0.1", port.ToString(), "KL-PTT", local[0], local[1] },
                UiThread.Do(f => new[] { "PTT_JobID_textBox", "PTT_SeqID_textBox", "PTT_ToolID_textBox", "PTT_ToolName_textBox", "PTT_DI_textBox2",
                    "PTT_DI_textBox3", "PTT_DI_textBox4", "PTT_TI_textBox1", "PTT_TI_textBox2" }.Select(n => UiThread.Field<Control>(page, n).Text).ToArray()));
            Assert.Equal(Color.Lime, UiThread.Do(f => UiThread.Field<Control>(page, "PTT_TI_textBox8").BackColor));
        }

        [Fact]
        public void ACurveDrawsOnItsOwnToolsCharts_AndItsGridRowShowsItAgain()
        {
            Tool a = Connect("TOOLA1");
            Tool b = Connect("TOOLB2");
            PTT_UI_MAIN pageA = OpenWindow(a);
            PTT_UI_MAIN pageB = OpenWindow(b);

            // Waits for the next whole second, so a's one point and b's first curve start in the
            // same second.
            Thread.Sleep(1000 - DateTime.Now.Millisecond); // A's curve and B's first start in the same second
            // A single point for a: time 0, torque 9, angle 4.
            a.Hex(0x09, 1, 0, 0, 0, 9, 0, 4);
            Curve(b, new[] { 0, 5, 0 }, new[] { 500, 150, 90 }, new[] { 1000, 300, 180 });
            Thread.Sleep(1000); // graph numbers are to the second
            // The second curve falls a second later, so it gets its own graph number.
            Curve(b, new[] { 0, 7, 0 }, new[] { 250, 70, 45 });

            // a's torque chart holds only its own point: b's curves share the second but do not
            // mix into it.
            Assert.Equal(new[] { 9.0 }, UiThread.Do(f => Series(pageA.My_Curve_patn01.ChartControl1).Single()).SeriesPoints.Select(p => (double)p.ValueY[0]));
            ChartSeries live = UiThread.Do(f => Series(pageB.My_Curve_patn01.ChartControl1).Single());
            // X is in seconds, so 250 ms plots at 0.25; only b's latest curve is live.
            Assert.Equal(new[] { 0.0, 0.25 }, live.SeriesPoints.Select(p => (double)p.ValueX));
            Assert.Equal(new[] { 7.0, 70.0 }, live.SeriesPoints.Select(p => (double)p.ValueY[0]));
            // ChartControl2 plots angle, ChartControl1 torque.
            Assert.Equal(new[] { 0.0, 45.0 }, UiThread.Do(f => Series(pageB.My_Curve_patn01.ChartControl2).Single()).SeriesPoints.Select(p => (double)p.ValueY[0]));

            // The first curve's row brings it back on its own.
            var grid = UiThread.Field<DataGridView>(pageB, "dataGridView1");
            // Cell 0 of the first row holds the name the redrawn series must carry.
            string first = UiThread.Do(f => (string)grid.Rows[0].Cells[0].Value);
            // Clicking row 0 redraws b's first curve, torque 5, 150 and 300.
            UiThread.Call(pageB, "DataGridView1_CellContentClick", new DataGridViewCellEventArgs(0, 0));
            ChartSeries again = UiThread.Do(f => Series(pageB.My_Curve_patn01.ChartControl1).Single());
            Assert.Equal(first, again.Name);
            Assert.Equal(new[] { 5.0, 150.0, 300.0 }, again.SeriesPoints.Select(p => (double)p.ValueY[0]));
            // a's own row restores its single point.
            UiThread.Call(pageA, "DataGridView1_CellContentClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(new[] { 9.0 }, UiThread.Do(f => Series(pageA.My_Curve_patn01.ChartControl1).Single()).SeriesPoints.Select(p => (double)p.ValueY[0]));
        }

        [Fact]
        public void ResultsFillTheGridAndTrend_AreAutoSaved_AndASavedFileImportsWithItsGraph()
        {
            // Old result folders are deleted, so Single finds only the files this session writes.
            string fastenDir = Path.Combine(Directory.GetCurrentDirectory(), "Fasten Data");
            string graphDir = Path.Combine(Directory.GetCurrentDirectory(), "Graph Data");
            foreach (string dir in new[] { fastenDir, graphDir }.Where(Directory.Exists))
            {
                Directory.Delete(dir, true);
            }
            Tool tool = Connect("TOOL04");
            Tool other = Connect("TOOL4B");
            PTT_UI_MAIN page = OpenWindow(tool);
            OpenWindow(other);

            // Peak torque 220 comes at 400 ms with angle 360, so the row shows 0.4, 220 and 360;
            // the last point's torque 0 is not the peak.
            Curve(tool, new[] { 0, 10, 0 }, new[] { 400, 220, 360 }, new[] { 800, 0, 370 });
            Curve(other, new[] { 0, 30, 5 });
            Thread.Sleep(1000);
            // After a one-second pause this curve gets graph number 2, peaking at 300 ms with
            // torque 180 and angle 200.
            Curve(tool, new[] { 0, 10, 0 }, new[] { 300, 180, 200 });

            var grid = UiThread.Field<DataGridView>(page, "dataGridView1");
            string[][] rows = UiThread.Do(f => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray());
            // Only the page's own tool's results appear; the other tool's curve goes to its own
            // page.
            Assert.Equal(2, rows.Length);
            // Graph number, receive number, tool, and time, torque and angle at the peak torque.
            Assert.Equal(new[] { "1", "TOOL04", "0.4", "220", "360" }, new[] { rows[0][1], rows[0][4], rows[0][5], rows[0][7], rows[0][8] });
            Assert.Equal(new[] { "2", "0.3", "180", "200" }, new[] { rows[1][1], rows[1][5], rows[1][7], rows[1][8] });
            // The trend chart (Time by default) has a point per result.
            UiThread.Do(f => UiThread.Field<ComboBox>(page, "TS_Fasten_comboBox").SelectedIndex = 1);
            Assert.Equal(new[] { 220.0, 180.0 }, UiThread.Do(f => Series(UiThread.Field<ChartControl>(page, "Chart1")).Single()).SeriesPoints.Select(p => (double)p.ValueY[0]));

            string graphFile = Directory.GetFiles(graphDir).Single();
            Assert.Equal(12, File.ReadAllLines(graphFile).Length);
            // Every result of both tools is in the file, the first of the session too.
            string fastenFile = Directory.GetFiles(fastenDir).Single();
            // Skip(1) drops the header; field 1 is the graph number and field 4 the tool, and
            // TOOL4B's result is numbered 1 too.
            Assert.Equal(new[] { "1 TOOL04", "1 TOOL4B", "2 TOOL04" }, File.ReadAllLines(fastenFile).Skip(1).Select(l => l.Split(',')[1] + " " + l.Split(',')[4]));

            // The saved rows and curves come back under the file pages, and a row shows its curve.
            string saved = Path.Combine(fastenDir, "saved.csv");
            // A short line gives a row whose charted cell is empty; the trend skips it.
            File.WriteAllLines(saved, new[] { string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name)) + "," }
                .Concat(rows.Select(r => string.Join(",", r) + ",")).Concat(new[] { "3,3," }));
            // Both imports must return true: rows into the second grid, and curves from the graph
            // file.
            Assert.True(UiThread.Do(f => page.CSVImportToDataGridView_ReadFileDialog(saved) && page.CSVImportToDataGraph_ReadFileDialog(graphFile)));
            var grid2 = UiThread.Field<DataGridView>(page, "dataGridView2");
            // Two saved rows plus the short "3,3," line.
            Assert.Equal(3, UiThread.Do(f => grid2.Rows.Count));
            UiThread.Do(f => UiThread.Field<ComboBox>(page, "TS_Load_comboBox").SelectedIndex = 1);
            Assert.Equal(new[] { 220.0, 180.0 }, UiThread.Do(f => Series(UiThread.Field<ChartControl>(page, "Chart2")).Single()).SeriesPoints.Select(p => (double)p.ValueY[0]));
            // Row 1 was the tool's second curve, which the file import brings back into
            // ChartControl3.
            UiThread.Call(page, "DataGridView2_CellContentClick", new DataGridViewCellEventArgs(0, 1));
            ChartSeries fromFile = UiThread.Do(f => Series(page.My_Curve_patn01.ChartControl3).Single());
            Assert.Equal(rows[1][0], fromFile.Name);
            // The file's curve keeps both points, torque 10 and 180.
            Assert.Equal(new[] { 10.0, 180.0 }, fromFile.SeriesPoints.Select(p => (double)p.ValueY[0]));

            // A result that comes while another program holds the file open goes in with the next.
            using (File.Open(fastenFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // The pause gives result 3 a new second and so a new graph number.
                Thread.Sleep(1000);
                Curve(tool, new[] { 0, 12, 0 });
            }
            Thread.Sleep(1000);
            Curve(tool, new[] { 0, 14, 0 });
            // Skip(4) drops the header and the three earlier lines; result 3 appears once the file
            // is free, before result 4.
            Assert.Equal(new[] { "3 TOOL04", "4 TOOL04" }, File.ReadAllLines(fastenFile).Skip(4).Select(l => l.Split(',')[1] + " " + l.Split(',')[4]));

            // An empty file, or one whose header has a single field, is no results file.
            foreach (string[] lines in new[] { new string[0], new[] { "Recv. No" } })
            {
                // Each case reuses the saved file's path, overwritten with no lines or a one-field
                // header.
                File.WriteAllLines(saved, lines);
                // Post queues the handler, since it opens a modal dialog that ChooseFile must
                // answer from the test thread.
                UiThread.Post(page, "HDL_buttonX2_Click");
                ChooseFile(saved);
                Assert.Contains("tightening data file", UiThread.CloseMessageBox());
            }
        }

        [Fact]
        public void ProfileExportReadsEverythingAndImportWritesItBack()
        {
            Tool tool = Connect("TOOL05");
            Tool other = Connect("TOOL5B");
            // Write commands recorded by the default branch of Settings.
            var written = new ConcurrentQueue<string[]>();
            // While broken, the first CMD129 is answered with the single field "x", which cannot
            // be parsed.
            bool broken = true;
            tool.Answer = command => broken && command[0] == "{CMD129" ? new[] { Tool.AnswerText("129", new[] { "x" }) } : Settings(command, written);
            PTT_UI_MAIN page = OpenWindow(tool);
            // The second tool also sends nothing back, so any command sent to it would go
            // unanswered.
            OpenWindow(other); // ticked too (it answers nothing): the export and import go to the page's tool only
            // The port in the name keeps parallel or earlier runs from sharing the file.
            string file = Path.Combine(Path.GetTempPath(), "PttTests_" + port + "_Profile_.csv");
            File.Delete(file);
            // The export and import buttons are pressed in edit mode.
            UiThread.Do(f => page.ClickEditButton());

            // EXPORT, the file chosen, Yes. An answer that doesn't parse ends it; the next runs through.
            Action export = () =>
            {
                UiThread.Post(page, "PTT_ConfToCSV_buttonX_Click");
                ChooseFile(file);
                Assert.NotNull(UiThread.CloseMessageBox(DialogResult.Yes));
            };
            export();
            // The box's handler may go on a little later, so the end is taken after the export's first command.
            Until(f => tool.Sent().Any(c => c[0] == "{CMD129") && Ended(page), "the progress dialog to close and the command bar to come back");
            broken = false;
            export();
            // A full export of 300 sequences can take long, hence the 30-second wait for its final
            // box.
            Assert.NotNull(UiThread.CloseMessageBox(DialogResult.OK, 30000));
            string[] profile = File.ReadAllLines(file);
            // Job 20, sequence 15: torque 15 / 2.0 = 7.5, written as "007.5000".
            Assert.Contains("job20_seq15_step01_TargetTorque,'007.5000", profile);
            // Step 2's speed is 300 + 2.
            Assert.Contains("job03_seq01_step02_Rpm,'302", profile);
            Assert.Contains("job01_seq01_step11_Rpm,'311", profile);
            Assert.Contains("JobName20,'NAME20", profile);
            // The 7 comes from the third field of the 108 answer in Settings.
            Assert.Contains("DeiviceID,'7", profile);
            // Each sequence's steps were asked for once, after its last step came.
            Assert.Equal(20 * 15, tool.Sent().Count(c => c[0] == "{CMD128"));
            Until(f => Ended(page), "the page to end the export");

            // An export answered No keeps the file that was chosen (after the dialog's replace question).
            UiThread.Post(page, "PTT_ConfToCSV_buttonX_Click");
            // The existing file makes the dialog ask whether to replace it; that question is then
            // closed with Yes.
            ChooseFile(file, true);
            Assert.NotNull(UiThread.CloseMessageBox(DialogResult.Yes));
            Assert.NotNull(UiThread.CloseMessageBox(DialogResult.No));
            Assert.Equal(profile, File.ReadAllLines(file));

            // IMPORT of a file that isn't a profile: the box, then the dialog closes and the bar comes back.
            string notProfile = Path.Combine(Path.GetTempPath(), "PttTests_" + port + "_NotProfile.csv");
            // A header of results columns, not profile keys.
            File.WriteAllLines(notProfile, new[] { "Recv. No,Time,", "1,2," });
            Action<string> import = name =>
            {
                UiThread.Post(page, "PTT_CSVToConf_buttonX_Click");
                ChooseFile(name);
            };
            import(notProfile);
            Assert.NotNull(UiThread.CloseMessageBox());
            Until(f => Ended(page), "the progress dialog to close and the command bar to come back");

            // Only job 2's name changes; the file is written back as UTF-8.
            File.WriteAllLines(file, profile.Select(l => l == "JobName02,'NAME02" ? "JobName02,'NEW02" : l), Encoding.UTF8);
            import(file);
            Assert.NotNull(UiThread.CloseMessageBox(DialogResult.OK, 30000));
            string[][] writes = written.ToArray();
            // Sixty writes match 20 jobs times the three five-sequence blocks Settings answers per
            // job.
            Assert.Equal(60, writes.Count(w => w[0] == "{CMD127"));
            // Each job has 25 steps: eleven in sequence 1 and one in each of the other 14.
            Assert.Equal(20 * 25, writes.Count(w => w[0] == "{CMD126"));
            // Job 1, sequence 1, step 11: its speed field carries 300 + 11.
            Assert.Equal("311", writes.Single(w => w[0] == "{CMD126" && w[10] == "1" && w[11] == "1" && w[13] == "11/11")[15]);
            Assert.Equal("NEW02", writes.Single(w => w[0] == "{CMD130")[11]);
            Assert.Equal("7", writes.Single(w => w[0] == "{CMD103")[10]);
            // The import went only to the page's tool.
            Assert.Empty(other.Sent());
            File.Delete(file);
            File.Delete(notProfile);
        }

        [Fact]
        public void ToolControlAndGoToJobAndSequence()
        {
            Tool tool = Connect("TOOL05");
            tool.Answer = command => Settings(command, new ConcurrentQueue<string[]>());
            PTT_UI_MAIN page = OpenWindow(tool);

            UiThread.Do(f =>
            {
                // These four handlers open no box, so they are called directly; reset is Posted
                // because it asks Yes/No first.
                foreach (string button in new[] { "PTT_Confirm_buttonX_Click", "PTT_Clear_buttonX_Click", "PTT_Enable_buttonX_Click", "PTT_Disable_buttonX_Click" })
                {
                    UiThread.Call(page, button);
                }
            });
            UiThread.Post(page, "PTT_ResetController_buttonX_Click");
            Assert.NotNull(UiThread.CloseMessageBox(DialogResult.Yes));
            Until(f => tool.Sent().Count(c => c[0] == "{CMD151") == 5, "five tool-control commands");
            // Function 0 confirm, 1 clear, 2 enable, 3 disable, 4 reset; only confirm sends "1".
            Assert.Equal(new[] { "0 1", "1 0", "2 0", "3 0", "4 0" }, tool.Sent().Where(c => c[0] == "{CMD151").Select(c => c[10] + " " + c[11]));
            // The reset answer locks the command bar; the tool still listed, it comes back.
            Until(f => page.PTT_Edit_buttonX.Enabled && page.PTT_ResetController_buttonX.Enabled, "the command bar after the reset");

            // Edit, the job switch on, job 03 chosen, [Set]: the tool goes to job 3, sequence 1.
            UiThread.Do(f =>
            {
                // The job switch is set in edit mode; the sequence is not chosen, and the tool
                // goes to 1.
                page.ClickEditButton();
                page.PTT_Set_switchButton.Value = true;
                UiThread.Field<ComboBox>(page, "PTT_Set_comboBox1").Text = "03";
                UiThread.Call(page, "PTT_Set_button_Click");
            });
            // The job box changes only when the tool's answer comes back.
            Until(f => UiThread.Field<TextBox>(page, "PTT_JobID_textBox").Text == "03", "the go-to answer on the command bar");
            string[] goTo = tool.Sent().Last();
            // Fields 10 and 11 carry job 3 and sequence 1 as plain numbers.
            Assert.Equal(new[] { "{CMD104", "3", "1" }, new[] { goTo[0], goTo[10], goTo[11] });
            Assert.Equal("01", UiThread.Do(f => UiThread.Field<TextBox>(page, "PTT_SeqID_textBox").Text));
        }

        [Fact]
        public void LockOpensTheAuthorityForm_AndSigningInUnlocksThatToolsPage()
        {
            Tool tool = Connect("TOOL06");
            PTT_UI_MAIN page = OpenWindow(tool);
            UiThread.Do(f =>
            {
                // As at a later start, the accounts (the current admin account too) come from the file.
                ST_Define.ptt_ValueStruct.PTT_Aut_Stru.CurrAdminAccount = null;
                MainController.Instance().ReadAuthorityConfig();
                Assert.Equal("admin", ST_Define.ptt_ValueStruct.PTT_Aut_Stru.CurrAdminAccount);
                // The stored password is the DES-encrypted form, so signing in compares against
                // "pw1234".
                ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminPassword = new DesEncryption().DesEncrypt("pw1234");
                UiThread.Call(page, "PTT_Edit_buttonX_Click");
            });
            // Edit locks the command bar until someone signs in.
            Assert.True(ST_Define.ptt_ValueStruct.CommBarStru.LockStatus);

            // Posted, because the handler shows the authority form.
            UiThread.Post(page, "PTT_Lock_buttonX_Click");
            Auth_Manager_Form auth = null;
            Until(f => (auth = Auth_Manager_Form.Instance()).Visible, "the authority form");
            UiThread.Login("admin", "pw1234");
            Assert.False(ST_Define.ptt_ValueStruct.CommBarStru.LockStatus);
            // A green lock symbol marks the page as unlocked.
            Assert.Equal(Color.Green, UiThread.Do(f => UiThread.Field<DevComponents.DotNetBar.ButtonX>(page, "PTT_Lock_buttonX").SymbolColor));

            // Closing the authority form locks again.
            UiThread.Do(f => auth.Close());
            Assert.True(ST_Define.ptt_ValueStruct.CommBarStru.LockStatus);

            // Edit mode for an identity that is neither ADMIN nor GENERAL keeps the setting switches off.
            Assert.False(UiThread.Do(f =>
            {
                // The quit, identity and edit steps run in one Do, so the switch's state is read
                // right after edit mode starts.
                page.ClickQuitButton();
                UiThread.Field<TextBox>(page, "PTT_Identity_textBox").Text = "OPERATOR";
                page.ClickEditButton();
                return page.PTT_Set_switchButton.Enabled;
            }));
        }

        [Fact]
        public void AHexFrameWithAWrongChecksumIsDropped()
        {
            Tool tool = Connect("TOOL07");
            PTT_UI_MAIN page = OpenWindow(tool);
            // A one-point curve frame whose checksum byte, before AA BB, is raised by one.
            byte[] bad = Tool.Frame(0x09, 1, 0, 100, 0, 50, 0, 20);
            bad[bad.Length - 3]++;
            tool.Send(bad);
            // A valid point follows; the chart and grid must show only it.
            Curve(tool, new[] { 200, 60, 30 });

            ChartSeries drawn = UiThread.Do(f => Series(page.My_Curve_patn01.ChartControl1).Single());
            Assert.Equal(new[] { 60.0 }, drawn.SeriesPoints.Select(p => (double)p.ValueY[0]));
            Assert.Equal(1, UiThread.Do(f => UiThread.Field<DataGridView>(page, "dataGridView1").Rows.Count));
        }

        [Fact]
        public void AnAnswerToAnEarlierCommandIsIgnored()
        {
            Tool tool = Connect("TOOL08");
            PTT_UI_MAIN page = OpenWindow(tool);
            // The go-to is called straight on the controller; its command's last field is the
            // instruction number.
            UiThread.Do(f => MainController.Instance().PTT_GoToJobSeq("05", "01"));
            string[] goTo = tool.NextCommand();
            // A job-name answer carrying the go-to's instruction number minus one changes nothing.
            var names = Enumerable.Range(1, 20).Select(i => "OLD" + i).ToList();
            // The stale number is the last field, in the place where Settings puts the echoed
            // number.
            names.Add((int.Parse(goTo[goTo.Length - 1]) - 1).ToString());
            // Set on the UI thread so the later read compares against a value the program already
            // holds.
            UiThread.Do(f => ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[1] = "KEEP");
            tool.Send(Encoding.ASCII.GetBytes(Tool.AnswerText("131", names)));
            // Pump lets the program handle the answer before the name is checked.
            UiThread.Pump();
            Assert.Equal("KEEP", UiThread.Do(f => ST_Define.ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[1]));
        }

        /// <summary>
        /// A tool's answers to the settings commands: 20 jobs of 15 sequences, sequence 1 with eleven
        /// steps and the others one; writes are recorded and taken.
        /// </summary>
        private static IEnumerable<string> Settings(string[] c, ConcurrentQueue<string[]> written)
        {
            // "{CMD129" minus its first four characters gives the code "129".
            string code = c[0].Substring(4);
            // The command's last field is echoed as the last field of every answer.
            string n = c[c.Length - 1];
            switch (code)
            {
                case "129":
                    // start takes 1, 6 and 11, so three answers of five sequences (nine fields
                    // each) cover sequences 1 to 15.
                    for (int start = 1; start <= 11; start += 5)
                    {
                        var f = new List<string> { c[10], "JOB" + c[10], start.ToString(), "1", "5", "5" };
                        for (int s = start; s < start + 5; s++) f.AddRange(new[] { "SEQ" + s, "1", "0", "1", "0", "0", "0.5", "1.0", "1" });
                        f.Add(n);
                        yield return Tool.AnswerText(code, f);
                    }
                    break;
                case "128":
                    // Sequence 1 gets eleven step answers, the others one; steps are numbered like
                    // "0003/0011".
                    int seq = int.Parse(c[11]);
                    int total = seq == 1 ? 11 : 1;
                    for (int k = 1; k <= total; k++)
                    {
                        // Torque is the sequence number halved and formatted with the invariant
                        // culture, so "." is the separator whatever the machine's culture.
                        yield return Tool.AnswerText(code, new[] { c[10], c[11], "******", k.ToString("0000") + "/" + total.ToString("0000"), "2",
                            (300 + k).ToString(), "0", (seq / 2.0).ToString("000.0000", System.Globalization.CultureInfo.InvariantCulture), "1", "0.0", "9999", "0", "9", "0", n });
                    }
                    break;
                case "131":
                    // Names NAME01 to NAME20, then the echoed number.
                    yield return Tool.AnswerText(code, Enumerable.Range(1, 20).Select(i => "NAME" + i.ToString("00")).Concat(new[] { n }));
                    break;
                case "108":
                    // The third field, "7", is the value the export writes as DeiviceID.
                    yield return Tool.AnswerText(code, new[] { "0", "0", "7", "0", "0", "0", "0", "1", "1", "1", "1", "SN1", "SN2", "1", "0", "0", "0", "0", "0", n });
                    break;
                default:
                    // Any other code is taken as a write: recorded, then acknowledged.
                    written.Enqueue(c);
                    yield return Tool.AnswerText(code, new[] { "7", "SN1", "SN2", "1", n });
                    break;
            }
        }

        /// <summary>
        /// A tool: a TcpClient to the program's server. It sends hex frames 3B 2C LEN CMD DATA CS
        /// AA BB, keeps what the program sends (bytes, and the ASCII commands split into fields),
        /// and answers each command with Answer when that is set.
        /// </summary>
        private sealed class Tool : IDisposable
        {
            private readonly TcpClient client;
            /// <summary>
            /// Filled by the reader thread; NextCommand takes from it in order.
            /// </summary>
            private readonly BlockingCollection<string[]> commands = new BlockingCollection<string[]>();
            /// <summary>
            /// Binary frames as dash-separated hex, taken by NextBinary.
            /// </summary>
            private readonly BlockingCollection<string> binary = new BlockingCollection<string>();
            /// <summary>
            /// Set when the reader stops, whether the program closed the connection or Dispose did.
            /// </summary>
            private readonly ManualResetEventSlim closed = new ManualResetEventSlim();
            /// <summary>
            /// A second record of all commands that is never drained; it is locked because the
            /// reader adds to it while tests read it.
            /// </summary>
            private readonly List<string[]> sent = new List<string[]>();
            /// <summary>
            /// Read on every command, so a test may set it after the tool is connected.
            /// </summary>
            public Func<string[], IEnumerable<string>> Answer;

            public Tool(int port)
            {
                // NoDelay sends each small frame at once.
                client = new TcpClient("127.0.0.1", port) { NoDelay = true };
                // The local "ip:port" is the string the program shows in its lists.
                EndPoint = client.Client.LocalEndPoint.ToString();
                new Thread(Read) { IsBackground = true }.Start();
            }

            public string EndPoint { get; }

            public static byte[] Frame(byte cmd, params byte[] data)
            {
                // The length byte counts the data plus two; Frame(0x09, 1, 0, 0, 0, 9, 0, 4) gives
                // length 9 and checksum 9+9+1+9+4 = 32, or 0x20.
                var body = new List<byte> { (byte)(data.Length + 2), cmd };
                body.AddRange(data);
                // The sum covers length, command and data, truncated to a byte.
                byte cs = (byte)body.Sum(b => b);
                return new byte[] { 0x3B, 0x2C }.Concat(body).Concat(new byte[] { cs, 0xAA, 0xBB }).ToArray();
            }

            public static string AnswerText(string code, IEnumerable<string> fields)
            {
                // The fixed fields come before the given ones, and the closing brace ends the
                // answer.
                return "{ANS" + code + ",2024,05,01,10,20,30,2090,7528," + string.Join(",", fields) + "}";
            }

            public void Hex(byte cmd, params byte[] data)
            {
                Send(Frame(cmd, data));
            }

            public void Send(byte[] bytes)
            {
                client.Client.Send(bytes);
            }

            public string[][] Sent()
            {
                // Returns a copy, so callers can enumerate it while the reader goes on adding.
                lock (sent) return sent.ToArray();
            }

            public string NextBinary()
            {
                // Fails after five seconds instead of blocking.
                Assert.True(binary.TryTake(out string frame, 5000), "no binary frame from the program");
                return frame;
            }

            public string[] NextCommand()
            {
                Assert.True(commands.TryTake(out string[] command, 5000), "no command from the program");
                return command;
            }

            public bool Closed()
            {
                // True once the reader has stopped, waiting up to five seconds.
                return closed.Wait(5000);
            }

            /// <summary>
            /// Runs until Receive returns 0 or throws, which Dispose causes by closing the client.
            /// </summary>
            private void Read()
            {
                var text = new StringBuilder();
                var buffer = new byte[65536];
                try
                {
                    int count;
                    while ((count = client.Client.Receive(buffer)) > 0)
                    {
                        // A chunk that starts with 0x3B is stored whole as one binary frame.
                        if (buffer[0] == 0x3B)
                        {
                            binary.Add(BitConverter.ToString(buffer, 0, count));
                            continue;
                        }
                        // Text can arrive split or joined, so it is buffered and cut at each '}'.
                        text.Append(Encoding.ASCII.GetString(buffer, 0, count));
                        int end;
                        while ((end = text.ToString().IndexOf('}')) >= 0)
                        {
                            string frame = text.ToString(0, end);
                            text.Remove(0, end + 1);
                            // Anything before '{' is dropped, so field 0 is like "{CMD129".
                            string[] fields = frame.Substring(frame.IndexOf('{')).Split(',');
                            lock (sent) sent.Add(fields);
                            commands.Add(fields);
                            // With no Answer set, nothing is sent; answers go 2 ms apart.
                            foreach (string answer in Answer?.Invoke(fields) ?? new string[0])
                            {
                                Send(Encoding.ASCII.GetBytes(answer));
                                Thread.Sleep(2);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Runs after the loop or the swallowed exception, so Closed can return.
                closed.Set();
            }

            public void Dispose()
            {
                // Closing the client ends the reader's Receive.
                client.Close();
            }
        }
    }
}
