/*
 * Drives the TCC page of the main window end to end, with the program as the server and FakeTcc
 * clients as controllers. Each test gets a fresh instance. The constructor opens the Ethernet
 * server on a free loopback port and checks that it is up. The tests then act on the UI through
 * UiThread and read or answer frames on the FakeTcc socket, mostly in lockstep: a UI action, then
 * the Expect or Answer pairs it causes, then an Until wait on a status label or grid. Dispose
 * undoes what outlives an instance: the singleton forms, the page lock, the authority level in the
 * static ST_Define struct, and the open server.
 */
using DevComponents.DotNetBar.Charts;
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Dedicated;
using Form_MAIN.Src.View.TCC_UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Tests
{
    /// <summary>
    /// The TCC product's jobs, from the program's start: the main window chooses TCC and opens its
    /// server, and a TcpClient plays the controller with frames built from README.md "TCC frames".
    /// </summary>
    public class TccTests : IDisposable
    {
        /// <summary>
        /// Includes NonPublic and Instance so the reflection call on the tool buttons can reach
        /// Control.OnClick, which is protected.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Every FakeTcc made through NewController is kept here, so Dispose closes its client even
        /// when a test stops at a failed assertion.
        /// </summary>
        private readonly List<FakeTcc> controllers = new List<FakeTcc>();
        /// <summary>
        /// Static, so the count carries across test instances and each Connect gets a job-name
        /// prefix the page has not shown yet. Example: 0 gives "CA", 25 gives "CZ", and 26 wraps
        /// back to "CA".
        /// </summary>
        private static int connects;

        public TccTests()
        {
            // The tests compare status and message texts literally, so the language is set to the
            // same entry before anything else.
            UiThread.Do(f => f.Setting_language_combox.SelectedIndex = 0);
            UiThread.Raise("RadialMenuItem_pos3_Click");
            // Each instance listens on its own port, which keeps a server still closing from an
            // earlier test out of the way.
            int port = UiThread.FreePort();
            UiThread.SetEthernet("127.0.0.1", port.ToString());
            UiThread.Raise("Conn_Ethernet_Open_button_Click");
            // Checked before any FakeTcc connects, because FakeTcc's constructor connects at once
            // and fails if nothing listens.
            Assert.True(MainController.Instance().CheckSocketStatus());
            Port = port;
        }

        public void Dispose()
        {
            // Dismisses a message box a failing test may have left open, before the forms are
            // closed.
            UiThread.CloseMessageBox(DialogResult.OK, 100);
            UiThread.Do(f =>
            {
                // These forms come from Instance() and are shared across tests, so closing them
                // here keeps one test's open form out of the next test's Visible checks.
                foreach (Form form in new Form[] { TCC_Step_Form.Instance(), TCC_Program_Form.Instance(), TCC_Job_Form.Instance(), TCC_Controller_Form.Instance() })
                {
                    if (form.Visible) form.Close();
                }
            });
            // Lets the queued close messages run before the controllers drop their connections.
            UiThread.Pump(100);
            foreach (FakeTcc c in controllers) c.Dispose();
            UiThread.Do(f =>
            {
                // Unlock leaves the page unlocked at level 0, and one test sets General. The
                // static struct outlives this instance, so the level is put back to 2 and the page
                // locked again.
                f.TCC_UI.SetLockStatus(true);
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel = 2;
            });
            // Closes the server. The disconnect test already raised this, so here it is raised a
            // second time.
            UiThread.Raise("Conn_Ethernet_Close_button_Click");
        }

        /// <summary>
        /// The server's port. FakeTcc connects to it, and the disconnect test checks that nothing
        /// accepts on it after close.
        /// </summary>
        private int Port { get; }

        #region helpers
        /// <summary>
        /// Reads the page on the UI thread. Helpers below reach its controls through this property.
        /// </summary>
        private static TCC_UI Page => UiThread.Do(f => f.TCC_UI);

        /// <summary>
        /// Status_label is reached through UiThread.Field rather than a public member. The tests
        /// wait on its text as the sign that a read or save has ended.
        /// </summary>
        private static string StatusOf(Form form) => UiThread.Do(f => UiThread.Field<Label>(form, "Status_label").Text);

        private static void SetCell(DataGridView grid, int row, int column, string value)
        {
            // Puts the string straight into the cell. The forms check these strings only on save,
            // which is how the invalid-value tests reach the message box.
            UiThread.Do(f => grid.Rows[row].Cells[column].Value = value);
        }

        /// <summary>Unlocks the page as the authority dialog does after an ADMIN login.</summary>
        private static void Unlock()
        {
            // Uses the same two calls the authority dialog uses, so the page's buttons follow the
            // new level.
            UiThread.Do(f =>
            {
                f.TCC_UI.SetLockStatus(false);
                f.TCC_UI.AuthorityUpdate();
            });
            // Level 0 is what the writing tests rely on; the step test shows that General disables
            // Modify and INS.
            Assert.Equal(0, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel);
        }

        private FakeTcc NewController()
        {
            // Connecting is enough for the program to begin the start-up read, so the first frame
            // each new controller gets is CMD108.
            var c = new FakeTcc(Port);
            controllers.Add(c);
            return c;
        }

        /// <summary>A controller that is connected and has answered the start-up read.</summary>
        private FakeTcc Connect()
        {
            FakeTcc c = NewController();
            // Device ID "1"; tests that look at the ID answer the 108 themselves.
            c.Answer(c.Expect(108), "00", Settings("1"));
            // Names new to the page show that the start-up read is done.
            string prefix = "C" + (char)('A' + connects++ % 26);
            c.Answer(c.Expect(131), "00", JobNames(prefix));
            // Waits for the first combo item, for example "1 CA1", which the page shows only once
            // the 131 answer has been read.
            UiThread.Until(() => Page.TCC_Job_comboBox.Items[0].ToString() == "1 " + prefix + "1", "the start-up read");
            return c;
        }

        private static string[] Settings(string deviceId, string buzzer = "0")
        {
            // Fifteen fields. The device ID is the second and the buzzer the seventh. The 103
            // write sends fields 2 to 12 with the form's values, and the last one, "TSN1", is what
            // the page shows as the tool.
            return new[] { "4", deviceId, "0", "1", "0", "1", buzzer, "0", "2", "1", "0", "1", "SN1", "V1.0", "TSN1" };
        }

        private static string[] JobNames(string prefix)
        {
            // A count of "10", then ten names. With prefix "NAME" the combo shows "1 NAME1"
            // through "10 NAME10".
            return new[] { "10" }.Concat(Enumerable.Range(1, 10).Select(i => prefix + i)).ToArray();
        }

        private static string[] SeqBlock(int seq)
        {
            // Eleven fields per sequence, led by its number and a name "SEQ" plus that number. The
            // save tests count on this width (7 + 5 * 11 = 62 fields for one job packet).
            return new[] { seq.ToString(), "SEQ" + seq, "2", "0", "1", "0", "0", "0.5", "1.0", "1000", "+0" };
        }

        /// <summary>Answer of 129 for one packet: job fields, then the packet's 5 sequence blocks.</summary>
        private static string[] JobPacket(int job, string name, int start)
        {
            // Seven job fields, with the first sequence number as the sixth. Grid cells 3 to 5 of
            // the job form map to fields 3 to 5 here, as the 133 assertion shows.
            var p = new List<string> { job.ToString(), name, "1", "5", "5", start.ToString(), "5" };
            for (int s = start; s < start + 5; s++) p.AddRange(SeqBlock(s));
            return p.ToArray();
        }

        private static string[] Step(int job, int seq, string count, string rpm = "300")
        {
            // Nineteen fields. The count "n/m" is third and the rpm sixth; the rpm shows in grid
            // column 2 and the torque "002.0000" in column 4. Every 132 write the tests check has
            // this same length.
            return new[] { job.ToString(), seq.ToString(), count, "******", "2", rpm, "0", "002.0000", "1", "0.0", "9999", "0", "002.2000", "001.8000", "0", "0", "000.0000", "000.0000", "0" };
        }

        /// <summary>Answers the three packets of a job read (129, sequences 1, 6, 11).</summary>
        private static void AnswerJobRead(FakeTcc c, string name)
        {
            // Fifteen sequences come in three packets of five, so the starts are 1, 6 and 11, each
            // asked for on its own.
            foreach (int start in new[] { 1, 6, 11 })
            {
                string[] cmd = c.Expect(129);
                // Each 129 asks for job 1 and the packet's first sequence number.
                Assert.Equal(new[] { "1", start.ToString() }, FakeTcc.Payload(cmd));
                c.Answer(cmd, "00", JobPacket(1, name, start));
            }
        }

        /// <summary>Page [Job] (reads job 1), then the job's [Seq. Edit].</summary>
        private void OpenJobAndSequences(FakeTcc c)
        {
            // The job form's writes need level 0, and later tests save from the forms opened here.
            Unlock();
            UiThread.Do(f => f.TCC_UI.TCC_Job_comboBox.SelectedIndex = 0);
            // Posted, not called, because the test thread must be free to answer the three 129
            // reads it causes.
            UiThread.Post(Page, "TCC_Job_button_Click");
            AnswerJobRead(c, "JOBA");
            TCC_Job_Form job = TCC_Job_Form.Instance();
            UiThread.Until(() => job.Visible && UiThread.Field<Label>(job, "Status_label").Text == "Read success", "the job form");
            // A click in column 2 of row 0 opens the sequences of that job, which are the 15 rows
            // the next wait counts.
            UiThread.Post(job, "DataGridView1_CellClick", new DataGridViewCellEventArgs(2, 0));
            UiThread.Until(() => TCC_Program_Form.Instance().Visible && TCC_Program_Form.Instance().dataGridView1.Rows.Count == 15, "the sequence form");
        }

        /// <summary>The sequence form's [Step Edit] of sequence 1, answered with the given steps.</summary>
        private TCC_Step_Form OpenSteps(FakeTcc c, params string[][] steps)
        {
            OpenJobAndSequences(c);
            TCC_Step_Form form = TCC_Step_Form.Instance();
            // The form keeps its status from the last time it was open.
            UiThread.Do(f => UiThread.Field<Label>(form, "Status_label").Text = "");
            UiThread.Post(TCC_Program_Form.Instance(), "DataGridView1_CellClick", new DataGridViewCellEventArgs(2, 0));
            foreach (string[] step in steps)
            {
                string[] cmd = c.Expect(128);
                // Each 128 asks job 1, sequence 1, and the step number from the answer's "n/m". A
                // "0/0" answer was still asked for step 1. Examples: "2/2" was asked as "1,1,2",
                // and "0/0" as "1,1,1".
                Assert.Equal(new[] { "1", "1", step[2].Split('/')[0] == "0" ? "1" : step[2].Split('/')[0] }, FakeTcc.Payload(cmd));
                c.Answer(cmd, "00", step);
            }
            UiThread.Until(() => form.Visible && UiThread.Field<Label>(form, "Status_label").Text == "Read success", "the step form");
            return form;
        }

        /// <summary>
        /// Each chart control holds one ChartXy as its first container, and the curve series live
        /// on it.
        /// </summary>
        private static ChartXy Chart(ChartControl control) => (ChartXy)control.ChartPanel.ChartContainers[0];

        private static double[] Ys(ChartXy chart, string series)
        {
            // Picks the series named after the result and parses each Y with the invariant
            // culture, so the decimal points in the expected values parse the same on any machine.
            return UiThread.Do(f => chart.ChartSeries.Cast<ChartSeries>().Single(s => s.Name == series)
                .SeriesPoints.Cast<SeriesPoint>().Select(p => Convert.ToDouble(p.ValueY[0], CultureInfo.InvariantCulture)).ToArray());
        }
        #endregion

        #region one test per job
        [Fact]
        public void ControllerIsListed_AndTheStartUpReadFillsThePage()
        {
            // Uses NewController, not Connect, so this test answers the start-up read itself and
            // checks what it fills in.
            FakeTcc c = NewController();
            c.Answer(c.Expect(108), "00", Settings("3"));
            string[] names = c.Expect(131);
            c.Answer(names, "00", JobNames("NAME"));

            UiThread.Until(() => Page.TCC_Job_comboBox.Items[0].ToString() == "1 NAME1", "the start-up read");
            Assert.Equal("TSN1", UiThread.Do(f => f.TCC_UI.TCC_Tool_textBox.Text));
            // The program lists the connection by the client's address as it sees it, which is
            // this client's local endpoint.
            Assert.Contains(c.LocalEndPoint, UiThread.Do(f => f.TCC_UI.TCC_Conn_checkedListBox.Items.Cast<string>().ToList()));
            Assert.Equal("10 NAME10", UiThread.Do(f => f.TCC_UI.TCC_Job_comboBox.Items[9].ToString()));
            // The answer's second field ends up in the shared struct as the device ID.
            Assert.Equal("3", ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceID);
            Assert.True(UiThread.Do(f => f.TCC_UI.TCC_Controller_button.Enabled));
        }

        [Fact]
        public void ControllerSettings_SaveWrites103_AndALaterReadShowsIt()
        {
            FakeTcc c = Connect();
            Unlock();
            UiThread.Post(Page, "TCC_Controller_button_Click");
            // Opening the controller form reads 108 again. Device ID 5 differs from the start-up
            // answer, so the wait below proves the form took this answer.
            c.Answer(c.Expect(108), "00", Settings("5"));
            TCC_Controller_Form form = TCC_Controller_Form.Instance();
            UiThread.Until(() => form.Visible && form.TCC_DC_numericUpDown1.Value == 5, "the controller form");
            Assert.Equal("Read success", StatusOf(form));

            UiThread.Do(f => { form.TCC_DC_numericUpDown1.Value = 7; form.TCC_DC_comboBox6.SelectedIndex = 1; });
            UiThread.Call(form, "Modify_button_Click");
            string[] write = c.Expect(103);
            // The write carries the edited device ID 7 and the buzzer index 1 in the seventh
            // place; the rest of the values are read back as the 108 answer gave them.
            Assert.Equal(new[] { "7", "0", "1", "0", "1", "1", "0", "2", "1", "0", "1" }, FakeTcc.Payload(write));
            c.Answer(write, "00");
            UiThread.Until(() => StatusOf(form) == "Save success", "the save");

            // The UI is moved away from the saved values first, so a matching read can only come
            // from the 108 answer below.
            UiThread.Do(f => { form.TCC_DC_numericUpDown1.Value = 1; form.TCC_DC_comboBox6.SelectedIndex = 0; });
            UiThread.Call(form, "Read_button_Click");
            c.Answer(c.Expect(108), "00", Settings("7", "1"));
            UiThread.Until(() => form.TCC_DC_numericUpDown1.Value == 7, "the read");
            Assert.Equal(1, UiThread.Do(f => form.TCC_DC_comboBox6.SelectedIndex));
        }

        [Fact]
        public void Job_ReadEditSave133_AndAnInvalidValueGetsTheMessageAndNothingIsSent()
        {
            FakeTcc c = Connect();
            Unlock();
            UiThread.Post(Page, "TCC_Job_button_Click");
            AnswerJobRead(c, "JOBA");
            TCC_Job_Form form = TCC_Job_Form.Instance();
            UiThread.Until(() => form.Visible && StatusOf(form) == "Read success", "the job form");
            Assert.Equal("JOBA", UiThread.Do(f => form.dataGridView1.Rows[0].Cells[1].Value));

            SetCell(form.dataGridView1, 0, 1, "NEWJ");
            SetCell(form.dataGridView1, 0, 3, "0");
            SetCell(form.dataGridView1, 0, 4, "9");
            SetCell(form.dataGridView1, 0, 5, "3");
            UiThread.Call(form, "Modify_button_Click");
            // A save writes all three packets of the job in turn, each sent after the previous one
            // is answered.
            foreach (int start in new[] { 1, 6, 11 })
            {
                string[] write = c.Expect(133);
                string[] p = FakeTcc.Payload(write);
                // The first seven fields are the job header with the edited name and cells 3 to 5,
                // and the packet's first sequence number in sixth place.
                Assert.Equal(new[] { "1", "NEWJ", "0", "9", "3", start.ToString(), "5" }, p.Take(7));
                Assert.Equal(7 + 5 * 11, p.Length);
                c.Answer(write, "00");
            }
            UiThread.Until(() => StatusOf(form) == "Save success", "the save");

            // Eleven is outside the range the form accepts for this column. The grid is checked
            // afterwards to be back at 9, the last saved value.
            SetCell(form.dataGridView1, 0, 4, "11");
            // Posted because the message box would hold a synchronous call until CloseMessageBox
            // answers it.
            UiThread.Post(form, "Modify_button_Click");
            Assert.Contains("'reverse force' value is not a valid value", UiThread.CloseMessageBox());
            // No frame within half a second: the check happens before anything is sent.
            Assert.Null(c.Next(500));
            UiThread.Until(() => StatusOf(form) == "Save failed", "the failed save");
            Assert.Equal("9", UiThread.Do(f => form.dataGridView1.Rows[0].Cells[4].Value));
        }

        [Fact]
        public void Sequences_FromSeqEdit_ReadEditSave134()
        {
            FakeTcc c = Connect();
            OpenJobAndSequences(c);
            TCC_Program_Form form = TCC_Program_Form.Instance();

            // A second explicit read, so the rows checked below come from the sequence form's own
            // read and not from the job form.
            UiThread.Call(form, "Read_button_Click");
            AnswerJobRead(c, "JOBA");
            UiThread.Until(() => StatusOf(form) == "Read success" && form.dataGridView1.Rows.Count == 15, "the sequence read");

            // Row 6 is sequence 7. It falls in the packet that starts at 6, as that packet's
            // second block.
            SetCell(form.dataGridView1, 6, 1, "S7NEW");
            SetCell(form.dataGridView1, 6, 3, "4");
            UiThread.Call(form, "Save_button_Click");
            foreach (int start in new[] { 1, 6, 11 })
            {
                string[] write = c.Expect(134);
                string[] p = FakeTcc.Payload(write);
                // Unlike the 133 write, the 134 payload starts with only job, first sequence and
                // count.
                Assert.Equal(new[] { "1", start.ToString(), "5" }, p.Take(3));
                Assert.Equal(start.ToString(), p[3]);
                if (start == 6)
                    Assert.Equal(new[] { "7", "S7NEW", "4" }, p.Skip(3 + 11).Take(3));
                c.Answer(write, "00");
            }
            UiThread.Until(() => StatusOf(form) == "Save success", "the save");
        }

        [Fact]
        public void Steps_FromStepEdit_ReadSave132_InsertAndDelete()
        {
            FakeTcc c = Connect();
            // Two steps of sequence 1, with rpm 300 and 400.
            TCC_Step_Form form = OpenSteps(c, Step(1, 1, "1/2", "300"), Step(1, 1, "2/2", "400"));
            DataGridView grid = form.dataGridView1;
            Assert.Equal(new[] { "300", "400" }, UiThread.Do(f => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToArray()));

            SetCell(grid, 0, 2, "500");
            UiThread.Call(form, "Modify_button_Click");
            // A save rewrites every step of the sequence, in order, each with its "n/m".
            foreach (string n in new[] { "1/2", "2/2" })
            {
                string[] write = c.Expect(132);
                Assert.Equal(new[] { "1", "1", n, "******", "2", n == "1/2" ? "500" : "400" }, FakeTcc.Payload(write).Take(6));
                Assert.Equal(19, FakeTcc.Payload(write).Length);
                c.Answer(write, "00");
            }
            UiThread.Until(() => StatusOf(form) == "Save success", "the save");

            // An insert renumbers every step, so all three are written as "1/3" to "3/3".
            UiThread.Call(form, "INS_button_Click");
            foreach (string n in new[] { "1/3", "2/3", "3/3" })
            {
                string[] write = c.Expect(132);
                Assert.Equal(n, FakeTcc.Payload(write)[2]);
                c.Answer(write, "00");
            }
            UiThread.Until(() => StatusOf(form) == "Save success" && grid.Rows.Count == 3, "the insert");

            // Deleting row 0 leaves the former second step and the inserted one. The writes show
            // the inserted step held rpm 100 and stood last.
            UiThread.Do(f => grid.CurrentCell = grid.Rows[0].Cells[0]);
            UiThread.Call(form, "DEL_button_Click");
            string[] first = c.Expect(132);
            Assert.Equal(new[] { "1/2", "******", "2", "400" }, FakeTcc.Payload(first).Skip(2).Take(4));
            c.Answer(first, "00");
            string[] second = c.Expect(132);
            Assert.Equal(new[] { "2/2", "******", "2", "100" }, FakeTcc.Payload(second).Skip(2).Take(4));
            c.Answer(second, "00");
            UiThread.Until(() => StatusOf(form) == "Save success" && grid.Rows.Count == 2, "the delete");
            // Checks the shared StepList has no entry under key 1013 once the delete is saved.
            Assert.False(ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.StepList.ContainsKey(1013));
        }

        [Fact]
        public void StepForm_ADeleteMeetingATorqueThatIsNoNumberReadsBack_AShorterReadChoosesTheLastRow_AndOnlyADMINWrites()
        {
            FakeTcc c = Connect();
            TCC_Step_Form form = OpenSteps(c, Step(1, 1, "1/3"), Step(1, 1, "2/3"), Step(1, 1, "3/3"));
            DataGridView grid = form.dataGridView1;
            Action<string[][]> read = steps =>
            {
                // Each read asks one 128 per step, so the lambda answers as many as it is given
                // and waits for the status.
                foreach (string[] step in steps) c.Answer(c.Expect(128), "00", step);
                UiThread.Until(() => StatusOf(form) == "Read success", "the read");
            };

            // Row 1 deleted while row 3 holds a torque that is no number: the message, nothing
            // written, and the steps read back as the controller has them.
            SetCell(grid, 2, 4, "x");
            // The delete finds the bad torque in row 3 while rewriting the steps after row 1,
            // shows the message and then reads the steps back.
            UiThread.Do(f => grid.CurrentCell = grid.Rows[0].Cells[0]);
            UiThread.Post(form, "DEL_button_Click");
            Assert.Contains("Field handling exception", UiThread.CloseMessageBox());
            read(new[] { Step(1, 1, "1/3"), Step(1, 1, "2/3"), Step(1, 1, "3/3") });
            // Column 4 holds the torque; all three rows show the controller's value again instead
            // of "x".
            Assert.Equal(new[] { "002.0000", "002.0000", "002.0000" }, UiThread.Do(f => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()).ToArray()));

            // Row 3 chosen, and the controller now holds one step: its row is chosen.
            UiThread.Do(f => grid.CurrentCell = grid.Rows[2].Cells[0]);
            UiThread.Call(form, "Read_button_Click");
            read(new[] { Step(1, 1, "1/1") });
            // The chosen row 3 no longer exists after a one-step read, so the form falls back to
            // the last row it has, here row 0.
            Assert.True(UiThread.Do(f => grid.Rows.Count == 1 && grid.CurrentCell.RowIndex == 0 && grid.Rows[0].Selected));

            // A GENERAL user may read, but not save or insert (with one row, delete is off for anyone).
            UiThread.Do(f => ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel = (int)AuthorityLevel.General);
            UiThread.Call(form, "Read_button_Click");
            read(new[] { Step(1, 1, "1/1") });
            // Only Read stays enabled for General.
            Assert.Equal(new[] { true, false, false }, UiThread.Do(f => new[] { "Read_button", "Modify_button", "INS_button" }.Select(b => UiThread.Field<Button>(form, b).Enabled).ToArray()));
        }

        [Fact]
        public void ResultsFillGridAndTotals_SaveToCsv_CurvesDrawAndTheGraphFileReadsBack()
        {
            FakeTcc c = Connect();
            // The daily file names are built the way the checks below expect, and the files are
            // deleted first so the line counts start from nothing.
            string csv = Path.Combine(Application.StartupPath, "Data", "TCC_" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
            string graph = Path.Combine(Application.StartupPath, "Graph", "TCC_Graph_" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
            File.Delete(csv);
            File.Delete(graph);
            // Clears the grid and the OK, NG and OKALL totals left by earlier tests.
            UiThread.Call(Page, "ClearData_button_Click");
            UiThread.Do(f => { f.TCC_UI.TCC_AutoSaveCSV_checkBox.Checked = true; f.TCC_UI.TCC_AutoSaveGraph_checkBox.Checked = true; });

            // A 16-digit result ID made of the current time with two extra digits. g + 1 and g + 2
            // stay distinct IDs for the later results.
            long g = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss")) * 100;
            // One result frame: ID, then values the grid shows in order, with the judgement "OK"
            // and the count "001/002".
            c.Send("DATA300", "7", "00", g.ToString(), "1", "2", "3.500", "1", "720", "0.80", "OK", "001/002", "TSN1");
            // Curve packet 1 of 2 with three points. Each point is a triple, and the second and
            // third values of each triple feed the two live charts.
            c.Send("DATA301", "8", "00", g.ToString(), "1", "2", "3", "0.00", "0.100", "0", "0.01", "1.000", "10", "0.02", "2.000", "20");
            // Packet 2 of 2 with two points. Together the curve has Ys 0.1, 1, 2, 3, 3.5 and 0,
            // 10, 20, 30, 40.
            c.Send("DATA301", "9", "00", g.ToString(), "2", "2", "2", "0.03", "3.000", "30", "0.04", "3.500", "40");
            // A frame that reaches the program in two reads is joined.
            c.Send("DATA300", "10", "00", new[] { (g + 1).ToString(), "1", "2", "4.100", "1", "760", "0.90", "NG", "001/002", "TSN1" }, false, 20);
            c.Send("DATA300", "11", "00", (g + 2).ToString(), "1", "2", "3.400", "1", "715", "0.80", "OKALL", "002/002", "TSN1");

            DataGridView grid = Page.dataGridView1;
            // Three DATA300 frames give three rows; the DATA301 frames add none.
            UiThread.Until(() => grid.Rows.Count == 3, "three rows");
            Assert.Equal(new[] { g.ToString(), "1", "2", "3.500", "N.m", "720", "0.80", "OK", "001/002", "TSN1" },
                UiThread.Do(f => grid.Rows[0].Cells.Cast<DataGridViewCell>().Where(x => x.ColumnIndex != 1).Select(x => x.Value.ToString()).ToArray()));
            // OKALL counts as OK too, so OK, NG and OKALL give "OK: 2", "NG: 1", "OKALL: 1".
            Assert.Equal(new[] { "OK: 2", "NG: 1", "OKALL: 1" }, UiThread.Do(f => new[] { f.TCC_UI.TCC_OK_label.Text, f.TCC_UI.TCC_NG_label.Text, f.TCC_UI.TCC_OKALL_label.Text }));
            UiThread.Until(() => File.Exists(csv) && File.ReadAllText(csv).Contains((g + 2).ToString()), "the CSV file");
            // Three results give four lines, so one line is more than the results.
            Assert.Equal(4, File.ReadAllLines(csv).Length);
            // The count is written with a leading apostrophe. Line index 1 is the first result.
            Assert.Contains(",'001/002,", File.ReadAllLines(csv)[1]);

            // The completed curve draws as it comes in; a click on its row hides it, another shows it.
            TCC_CurveUI_Pattem01 curve = TCC_CurveUI_Pattem01.Instance();
            UiThread.Until(() => Chart(curve.ChartControl1).ChartSeries.Cast<ChartSeries>().Any(s => s.Name == g.ToString()), "the live curve");
            Assert.Equal(new[] { 0.1, 1.0, 2.0, 3.0, 3.5 }, Ys(Chart(curve.ChartControl1), g.ToString()));
            Assert.Equal(new[] { 0.0, 10, 20, 30, 40 }, Ys(Chart(curve.ChartControl2), g.ToString()));
            // Column 0 of row 0 is the result with ID g; the same click toggles its series off and
            // on.
            UiThread.Call(Page, "DataGridView1_CellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(0, UiThread.Do(f => Chart(curve.ChartControl1).ChartSeries.Count));
            UiThread.Call(Page, "DataGridView1_CellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(new[] { 0.1, 1.0, 2.0, 3.0, 3.5 }, Ys(Chart(curve.ChartControl1), g.ToString()));

            // Read as UTF-8 and, like the CSV, four lines for this one curve.
            Assert.Equal(4, File.ReadAllLines(graph, Encoding.UTF8).Length);
            UiThread.Do(f => f.TCC_UI.OpenGraphFile(graph));
            // The graph file's items are named by result ID. Checking one draws its curve on the
            // third and fourth charts with the same values as live.
            UiThread.Do(f => f.TCC_UI.TCC_ReadFile_checkedListBox.SetItemChecked(f.TCC_UI.TCC_ReadFile_checkedListBox.Items.IndexOf(g.ToString()), true));
            Assert.Equal(new[] { 0.1, 1.0, 2.0, 3.0, 3.5 }, Ys(Chart(curve.ChartControl3), g.ToString()));
            Assert.Equal(new[] { 0.0, 10, 20, 30, 40 }, Ys(Chart(curve.ChartControl4), g.ToString()));
            // The auto-save boxes stay on the shared page, so they are unchecked for the tests
            // after this one.
            UiThread.Do(f => { f.TCC_UI.TCC_AutoSaveCSV_checkBox.Checked = false; f.TCC_UI.TCC_AutoSaveGraph_checkBox.Checked = false; });
        }

        [Fact]
        public void ExportAndImportAProfile_AndTheToolControls()
        {
            FakeTcc c = Connect();
            string file = Path.Combine(Path.GetTempPath(), "tcc_profile_" + Guid.NewGuid().ToString("N") + ".csv");
            var written = new List<string[]>();
            // A background task answers every frame, since export and import send many commands in
            // an order the test does not follow. Job reads get "J" plus the job number as name.
            // Only job 1, sequence 1 has a step (1/1, rpm 350); every other sequence is "0/0".
            Task.Run(() => c.Serve(cmd =>
            {
                string[] p = FakeTcc.Payload(cmd);
                switch (cmd[0])
                {
                    case "CMD129": return JobPacket(int.Parse(p[0]), "J" + p[0], int.Parse(p[1]));
                    case "CMD128": return p[0] == "1" && p[1] == "1" ? Step(1, 1, "1/1", "350") : Step(int.Parse(p[0]), int.Parse(p[1]), "0/0");
                    case "CMD131": return JobNames("J");
                    case "CMD108": return Settings("4");
                    // Writes are recorded and answered with status "00" and no payload. The list
                    // is locked because the handler runs on the Serve task.
                    default: lock (written) written.Add(cmd); return new string[0];
                }
            }));
            // The dialog is only a carrier for the file name; the export reads the whole
            // controller and writes the profile.
            UiThread.Do(f => MainController.Instance().ExportProcess(new SaveFileDialog { FileName = file }));
            // Waits up to 30 s, long enough for all the reads the export makes.
            Assert.Contains("Export profile successfully!", UiThread.CloseMessageBox(DialogResult.OK, 30000));
            string[] profile = File.ReadAllLines(file);
            Assert.Contains("job03_JobName,'J3", profile);
            Assert.Contains("job01_seq01_StepCount,'1", profile);
            Assert.Contains("job01_seq01_step01_Rpm,'350", profile);
            Assert.Contains("job02_seq01_StepCount,'0", profile);
            Assert.Contains("DeiviceID,'4", profile);

            Unlock();
            // Renames job 2 under both keys the profile holds it by, and changes the device ID to
            // 9, so the import's writes can be told apart from what was read.
            File.WriteAllLines(file, profile.Select(l => l == "job02_JobName,'J2" ? "job02_JobName,'IMP2" : l == "JobName02,'J2" ? "JobName02,'IMP2" : l == "DeiviceID,'4" ? "DeiviceID,'9" : l));
            UiThread.Do(f => MainController.Instance().CSVToConf(file));
            Assert.Contains("Import profile successfully!", UiThread.CloseMessageBox(DialogResult.OK, 30000));
            // Ten jobs with three packets each give 30 writes of 133.
            Assert.Equal(30, written.Count(w => w[0] == "CMD133"));
            Assert.Contains(written, w => w[0] == "CMD133" && FakeTcc.Payload(w)[1] == "IMP2");
            // Exactly one 132, because only job 1, sequence 1 had a step in the exported profile.
            string[] step = written.Single(w => w[0] == "CMD132");
            Assert.Equal(new[] { "1", "1", "1/1", "******", "2", "350" }, FakeTcc.Payload(step).Take(6));
            Assert.Contains("IMP2", FakeTcc.Payload(written.Single(w => w[0] == "CMD130")));
            Assert.Equal("9", FakeTcc.Payload(written.Last())[0]);
            // The settings write comes last and carries the imported device ID 9 as its first
            // field.
            Assert.Equal("CMD103", written.Last()[0]);
            File.Delete(file);

            written.Clear();
            for (int i = 0; i < 4; i++)
            {
                Button button = Page.TCC_ToolControl_buttons[i];
                // OnClick is invoked directly, so each button acts as clicked even if it is hidden
                // or disabled.
                UiThread.Do(f => typeof(Control).GetMethod("OnClick", Any).Invoke(button, new object[] { EventArgs.Empty }));
            }
            // Read under the same lock the Serve task writes under.
            UiThread.Until(() => { lock (written) return written.Count(w => w[0] == "CMD151") == 4; }, "the four tool controls");
            Assert.Equal(new[] { "1", "2", "3", "4" }, written.Where(w => w[0] == "CMD151").Select(w => FakeTcc.Payload(w)[0]));
            // Force connect (4) runs the start-up read again once it is answered (the export read
            // 108 and 131 once before).
            UiThread.Until(() => { lock (c.Served) return c.Served.Count(x => x == "CMD108") == 2 && c.Served.Count(x => x == "CMD131") == 2; },
                "the start-up read after force connect");
        }

        [Fact]
        public void ADisconnectedControllerLeavesTheList_AndCloseClearsItAndClosesTheServer()
        {
            FakeTcc a = Connect();
            FakeTcc b = Connect();
            Func<List<string>> listed = () => UiThread.Do(f => f.TCC_UI.TCC_Conn_checkedListBox.Items.Cast<string>().ToList());
            Assert.Contains(a.LocalEndPoint, listed());
            Assert.Contains(b.LocalEndPoint, listed());
            // While the server is open the refresh timer runs and Open is disabled.
            Assert.True(UiThread.Do(f => f.RefreshTimer.Enabled && !f.Conn_Ethernet_Open_button.Enabled));

            string gone = a.LocalEndPoint;
            // Closing the client is the disconnect the program must notice.
            a.Dispose();
            UiThread.Until(() => !listed().Contains(gone), "the disconnected controller to leave the list");
            Assert.Contains(b.LocalEndPoint, listed());
            Assert.DoesNotContain(gone, ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct.ItemNameList.Values);
            // The program side of b's link has b's local endpoint as its remote one. Missing
            // entries may be null, hence the null check.
            Assert.Contains(ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct.SocketList.Values, s => s?.RemoteEndPoint.ToString() == b.LocalEndPoint);

            UiThread.Raise("Conn_Ethernet_Close_button_Click");
            Assert.Empty(listed());
            Assert.False(MainController.Instance().CheckSocketStatus());
            Assert.True(UiThread.Do(f => !f.RefreshTimer.Enabled && f.Conn_Ethernet_Open_button.Enabled));
            // Readable with zero bytes available means the program closed its side within 3 s.
            Assert.True(b.IsClosedByPeer(3000));
            // Close keeps the keys of SocketList but leaves no socket in them.
            Assert.All(ST_Define.tcc_ValueStruct.TCC_CMDStru.UnknownStruct.SocketList.Values, s => Assert.Null(s));
            // Nothing listens on the port any more, so the connect is refused.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", Port));
        }
        #endregion

        #region rules, branches and error paths
        [Fact]
        public void Answers_WrongInstructionNumberIsDropped_BadChecksumIsOnlyLogged_ErrorStatusAndUnreadableAnswerAreShown()
        {
            FakeTcc c = Connect();
            UiThread.Post(Page, "TCC_Controller_button_Click");
            string[] read = c.Expect(108);
            TCC_Controller_Form form = TCC_Controller_Form.Instance();
            UiThread.Until(() => form.Visible, "the controller form");
            // Cleared so a dropped answer would leave the label empty, as the next check expects.
            UiThread.Do(f => UiThread.Field<Label>(form, "Status_label").Text = "");

            // The command's last field is its frame number.
            int no = int.Parse(read[read.Length - 1]);
            // A number that never equals no: 255 maps to 1, and any other value to itself plus 1.
            // The answer's device ID 8 must not reach the form or the struct.
            c.Send("ANS108", (no % 255 + 1).ToString(), "00", Settings("8"));
            // No status change to wait for, so a fixed pause gives the program time to drop the
            // frame.
            Thread.Sleep(500);
            Assert.Equal("", StatusOf(form));
            Assert.NotEqual("8", ST_Define.tcc_ValueStruct.TCC_DC_Stru.DeiviceID);

            // Same number, spoiled checksum: the form still takes device ID 9 and reports success.
            c.Send("ANS108", no.ToString(), "00", Settings("9"), badChecksum: true);
            UiThread.Until(() => StatusOf(form) == "Read success", "the answer with a bad checksum");
            Assert.Equal(9, UiThread.Do(f => form.TCC_DC_numericUpDown1.Value));

            UiThread.Call(form, "Read_button_Click");
            // A non-zero status with no payload; the status shows in brackets and the old value
            // stays.
            c.Answer(c.Expect(108), "02");
            UiThread.Until(() => StatusOf(form) == "Read failed (02)", "the error status");
            Assert.True(UiThread.Do(f => UiThread.Field<Button>(form, "Read_button").Enabled));
            Assert.Equal(9, UiThread.Do(f => form.TCC_DC_numericUpDown1.Value));

            UiThread.Call(form, "Read_button_Click");
            // Only two fields where fifteen are expected, so the answer cannot be read.
            c.Answer(c.Expect(108), "00", "4", "8");
            UiThread.Until(() => StatusOf(form) == "Read failed", "the unreadable answer");
            Assert.True(UiThread.Do(f => UiThread.Field<Button>(form, "Read_button").Enabled));
        }

        [Fact]
        public void AMissingAnswer_TimesOutInTheWaitingForm_AndTheNextPacketIsNotSent()
        {
            FakeTcc c = Connect();
            Unlock();
            UiThread.Post(Page, "TCC_Job_button_Click");
            string[] first = c.Expect(129);
            // Only the first of the three job packets is answered.
            c.Answer(first, "00", JobPacket(1, "JOBA", 1));
            // The second 129 is taken off the socket and left unanswered.
            c.Expect(129);
            TCC_Job_Form form = TCC_Job_Form.Instance();
            // Waits up to 6 s for the waiting form to give up.
            UiThread.Until(() => form.Visible && StatusOf(form) == "Timeout", "the timeout", 6000);
            Assert.True(UiThread.Do(f => UiThread.Field<Button>(form, "Read_button").Enabled && UiThread.Field<Button>(form, "Modify_button").Enabled));
            // After a timeout the third packet is not asked for.
            Assert.Null(c.Next(300));
        }

        [Fact]
        public void SequenceAndStepForms_AnInvalidValueGetsTheMessageAndNothingIsSent()
        {
            FakeTcc c = Connect();
            TCC_Step_Form steps = OpenSteps(c, Step(1, 1, "1/1"));
            TCC_Program_Form sequences = TCC_Program_Form.Instance();

            // Out of range, then not a number: the step's rpm and target torque, the sequence's
            // K value and OK time.
            foreach (var bad in new[]
            {
                Tuple.Create<Form, int, string, string>(steps, 2, "10", "'rpm' value is not a valid value"),
                Tuple.Create<Form, int, string, string>(steps, 4, "x", "Field handling exception"),
                Tuple.Create<Form, int, string, string>(sequences, 10, "100", "'K Value' value is not a valid value"),
                Tuple.Create<Form, int, string, string>(sequences, 8, "x", "Field handling exception"),
            })
            {
                // The step form is closed before the sequence cases, which act on the sequence
                // form.
                UiThread.Do(f => { if (bad.Item1 == sequences && steps.Visible) steps.Close(); });
                DataGridView grid = UiThread.Field<DataGridView>(bad.Item1, "dataGridView1");
                // The cell's value before the bad edit; after the failed save the grid must show
                // it again.
                object before = UiThread.Do(f => grid.Rows[0].Cells[bad.Item2].Value);
                UiThread.Do(f => UiThread.Field<Label>(bad.Item1, "Status_label").Text = "");
                SetCell(grid, 0, bad.Item2, bad.Item3);
                // Each form has its own name for the save handler.
                UiThread.Post(bad.Item1, bad.Item1 == steps ? "Modify_button_Click" : "Save_button_Click");
                Assert.Contains(bad.Item4, UiThread.CloseMessageBox());
                Assert.Null(c.Next(500));
                UiThread.Until(() => StatusOf(bad.Item1) == "Save failed", "the failed save");
                Assert.Equal(before, UiThread.Do(f => grid.Rows[0].Cells[bad.Item2].Value));
            }
        }

        [Fact]
        public void ASequenceWithoutSteps_CanBeReadAgain_AndGetsItsFirstStepByInsert()
        {
            FakeTcc c = Connect();
            // A "0/0" answer leaves the grid empty, yet the read still counts as a success.
            TCC_Step_Form form = OpenSteps(c, Step(1, 1, "0/0"));
            Assert.Equal(0, UiThread.Do(f => form.dataGridView1.Rows.Count));

            UiThread.Call(form, "Read_button_Click");
            c.Answer(c.Expect(128), "00", Step(1, 1, "0/0"));
            UiThread.Until(() => StatusOf(form) == "Read success", "the read");

            UiThread.Call(form, "INS_button_Click");
            string[] write = c.Expect(132);
            // The first step of an empty sequence is written as "1/1".
            Assert.Equal(new[] { "1", "1", "1/1" }, FakeTcc.Payload(write).Take(3));
            c.Answer(write, "00");
            UiThread.Until(() => StatusOf(form) == "Save success" && form.dataGridView1.Rows.Count == 1, "the first step");
        }

        [Fact]
        public void UnlockingWhileTheAuthorityDialogIsOpen_EnablesImport()
        {
            Connect();
            // Connect leaves the page locked, as Dispose left it, so import is disabled at the
            // start.
            Assert.False(UiThread.Do(f => f.TCC_UI.TCC_ImportCSV_button.Enabled));
            Auth_Manager_Form dialog = Auth_Manager_Form.Instance();
            // Waits until no earlier run of the shared dialog is still shown or modal before
            // opening it.
            UiThread.Until(() => !dialog.Visible && !dialog.Modal, "a dialog closed before to end");
            // Posted because the dialog opens modally and would hold a synchronous call.
            UiThread.Post(Page, "TCC_Lock_button_Click");
            UiThread.Until(() => dialog.Visible, "the authority dialog");
            UiThread.Login("<SUPER_ID>", "<SUPER_PWD>");
            UiThread.Do(f => dialog.Close());
            // Once the modal loop has ended, the page has taken the new level.
            UiThread.Until(() => !dialog.Modal, "the dialog to end");
            Assert.True(UiThread.Do(f => f.TCC_UI.TCC_ImportCSV_button.Enabled));
        }

        [Fact]
        public void ExportStopsOnAControllerError_AndImportRejectsAFileThatIsNoProfile()
        {
            FakeTcc c = Connect();
            string file = Path.Combine(Path.GetTempPath(), "tcc_profile_" + Guid.NewGuid().ToString("N") + ".csv");
            UiThread.Do(f => MainController.Instance().ExportProcess(new SaveFileDialog { FileName = file }));
            // The first job packet succeeds and the second comes back with status 03.
            c.Answer(c.Expect(129), "00", JobPacket(1, "J1", 1));
            c.Answer(c.Expect(129), "03");
            Assert.Contains("Controller error code: 03", UiThread.CloseMessageBox());
            // The export stops at the error: no further reads, and no file is written.
            Assert.Null(c.Next(500));
            Assert.False(File.Exists(file));
            Assert.True(UiThread.Do(f => f.TCC_UI.TCC_ExportCSV_button.Enabled));

            // A header and a single key are not enough to count as a profile.
            File.WriteAllLines(file, new[] { "[Job Seq Step],", "job01_JobName,'X" });
            // Started with BeginInvoke, so the rejection message can be answered from the test
            // thread.
            UiThread.Form.BeginInvoke(new Action(() => MainController.Instance().CSVToConf(file)));
            Assert.Contains("Please confirm whether it is an import configuration file!", UiThread.CloseMessageBox());
            Assert.Null(c.Next(500));
            File.Delete(file);
        }
        #endregion

        /// <summary>
        /// Plays a TCC controller: connects to the program's server, reads its command frames and
        /// answers them, laid out as README.md "TCC frames" says.
        /// </summary>
        private sealed class FakeTcc : IDisposable
        {
            /// <summary>
            /// The client owns the socket; closing it in Dispose closes the link.
            /// </summary>
            private readonly TcpClient client;
            private readonly Socket socket;
            /// <summary>
            /// Text received but not yet cut into frames. A read may hold part of a frame or
            /// several frames.
            /// </summary>
            private readonly StringBuilder pending = new StringBuilder();
            /// <summary>
            /// Keeps the two writes of a cut frame together when Serve and the test thread both
            /// send.
            /// </summary>
            private readonly object sendLock = new object();

            public FakeTcc(int port)
            {
                client = new TcpClient("127.0.0.1", port);
                socket = client.Client;
                // Kept as a string taken at connect time, so the disconnect test can still name
                // the link after Dispose.
                LocalEndPoint = socket.LocalEndPoint.ToString();
            }

            public string LocalEndPoint { get; }

            /// <summary>Codes of the commands Serve answered.</summary>
            public List<string> Served { get; } = new List<string>();

            /// <summary>F10..Fn-1 of a command frame.</summary>
            public static string[] Payload(string[] cmd) => cmd.Skip(10).Take(cmd.Length - 11).ToArray();

            /// <summary>The next frame's fields (braces removed), or null when none comes in time.</summary>
            public string[] Next(int milliseconds = 4000)
            {
                DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
                while (true)
                {
                    // A complete frame already buffered is returned before anything else is read
                    // from the socket.
                    string text = pending.ToString();
                    int open = text.IndexOf('{');
                    int close = open < 0 ? -1 : text.IndexOf('}', open);
                    // When there is no '{', both indices are -1; when there is a '{' but no '}',
                    // close is -1. In both cases more data is needed.
                    if (close > open)
                    {
                        // Drops everything up to and including '}', including any text before '{'.
                        pending.Remove(0, close + 1);
                        return text.Substring(open + 1, close - open - 1).Split(',');
                    }
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    try
                    {
                        // Poll takes microseconds, hence left * 1000. Nothing readable in the time
                        // left means no frame.
                        if (left <= 0 || !socket.Poll(left * 1000, SelectMode.SelectRead))
                            return null;
                        var buffer = new byte[8192];
                        int count = socket.Receive(buffer);
                        // Zero bytes means the program closed the link.
                        if (count == 0)
                            return null;
                        pending.Append(Encoding.ASCII.GetString(buffer, 0, count));
                    }
                    catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                    {
                        // A closed or broken socket counts as no frame, which is how Serve leaves
                        // its loop when the client is disposed.
                        return null;
                    }
                }
            }

            public string[] Expect(int code)
            {
                // Waits up to the default 4 s and fails the test if no frame comes.
                string[] f = Next();
                Assert.True(f != null, "no CMD" + code);
                Assert.Equal("CMD" + code, f[0]);
                // Fields 1 to 6 are summed as integers. The frame must carry that sum and the sum
                // plus 5438; example: 1 to 6 give 21 and 5459.
                int sum = Enumerable.Range(1, 6).Sum(i => int.Parse(f[i]));
                Assert.Equal(new[] { sum.ToString(), (sum + 5438).ToString() }, new[] { f[7], f[8] });
                Assert.Equal(TestFrames.CheckSum(f), f[9]);
                return f;
            }

            public bool IsClosedByPeer(int milliseconds)
            {
                // Poll reports readable both for data and for a closed peer; with no bytes
                // available it can only be the close.
                return socket.Poll(milliseconds * 1000, SelectMode.SelectRead) && socket.Available == 0;
            }

            public void Answer(string[] cmd, string status, params string[] payload)
            {
                // "CMD108" is answered as "ANS108". The command's frame number is sent back, the
                // value the program pairs answers by; the answers test shows one with a different
                // number dropped.
                Send("ANS" + cmd[0].Substring(3), cmd[cmd.Length - 1], status, payload);
            }

            /// <summary>Sends "{tag,time header,checksum,no,status,payload...}"; with cut, in two writes with a pause between.</summary>
            public void Send(string tag, string no, string status, string[] payload, bool badChecksum = false, int cut = 0)
            {
                // The status goes first in the payload, so every answer reads as status then data.
                string frame = TestFrames.Build(tag, no, new[] { status }.Concat(payload).ToArray());
                byte[] bytes = Encoding.ASCII.GetBytes(badChecksum ? TestFrames.Spoil(frame) : frame);
                lock (sendLock)
                {
                    // With cut 0 this block is skipped and the whole frame goes in one write from
                    // offset 0.
                    if (cut > 0)
                    {
                        socket.Send(bytes, cut, SocketFlags.None);
                        // The pause makes the two parts reach the program in separate reads.
                        Thread.Sleep(300);
                    }
                    socket.Send(bytes, cut, bytes.Length - cut, SocketFlags.None);
                }
            }

            public void Send(string tag, string no, string status, params string[] payload)
            {
                // With params, callers can list the payload fields inline. Calls that pass
                // badChecksum or cut by name bind to the overload above.
                Send(tag, no, status, payload, false);
            }

            /// <summary>Answers every command with the handler's payload until the link closes.</summary>
            public void Serve(Func<string[], string[]> handler)
            {
                string[] cmd;
                // Runs until the link closes or no frame comes for 60 s.
                while ((cmd = Next(60000)) != null)
                {
                    string[] payload = handler(cmd);
                    // The code is recorded before the answer goes out, under a lock, since the
                    // test reads Served from another thread.
                    lock (Served) Served.Add(cmd[0]);
                    Answer(cmd, "00", payload);
                }
            }

            public void Dispose()
            {
                // The program sees this as the controller disconnecting, and a Serve loop on this
                // socket ends.
                client.Close();
            }
        }
    }
}
