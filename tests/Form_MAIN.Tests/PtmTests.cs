/*
 * Each test opens a loopback TCP link between the program and the Controller class, waits for the
 * page's start-up read, then acts on the page through UiThread. It judges the result two ways: by
 * the frames the Controller recorded and by the grids, labels and shared ptm_ValueStruct the page
 * filled. Recorded frames are split on commas with the braces removed, so index 0 is the tag, 10
 * the number that Ans echoes back, 12 the command code or block, and 13 and 14 a start and a
 * count. Dispose clears message boxes, closes the Ethernet link and stops the Controller, so the
 * next test starts disconnected.
 */
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Dedicated;
using Form_MAIN.Src.View.PTM_UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Form_MAIN.Tests
{
    /// <summary>
    /// The jobs of the PTM page, run as the program joins them: PTM chosen in the main window,
    /// Ethernet opened to a controller that the test runs (Controller below), the page's own
    /// handlers clicked. The controller answers CMD203/204/205 with frames built with the
    /// program's CommFunction, and sends heartbeats (REQ201) as the device does.
    /// </summary>
    public class PtmTests : IDisposable
    {
        /// <summary>
        /// A ref return: reads and writes through V act on the static ptm_ValueStruct itself, not
        /// on a copy of the struct.
        /// </summary>
        private static ref SmartToolsrDefine.PTM_ValueStruct V => ref SmartToolsrDefine.ST_Define.ptm_ValueStruct;
        /// <summary>
        /// The Controller for the current test; Open creates it, and it stays null in a test that
        /// never opens.
        /// </summary>
        private Controller device;

        public void Dispose()
        {
            // Keeps dismissing message boxes with OK until none is left, so a box left by a failed
            // test cannot block the close or the next test.
            while (UiThread.CloseMessageBox(DialogResult.OK, 300) != null)
            {
            }
            // The program side is closed before the Controller is disposed.
            UiThread.Raise("Conn_Ethernet_Close_button_Click");
            device?.Dispose();
        }

        #region The program's side
        private static PTM_UI Page => UiThread.Form.PTM_UI;

        /// <summary>
        /// Reads a private field of the PTM page by name.
        /// </summary>
        private static T Field<T>(string name)
        {
            return UiThread.Field<T>(Page, name);
        }

        /// <summary>What the page's Start scan (true) and Stop scan (false) buttons run.</summary>
        private static void ToolMacScan(bool start)
        {
            // The method is non-public, so it is found by reflection and invoked on the UI thread
            // through UiThread.Do.
            MethodInfo m = typeof(PTM_UI).GetMethod("ToolMacScan", BindingFlags.Instance | BindingFlags.NonPublic);
            UiThread.Do(f => m.Invoke(Page, new object[] { start }));
        }

        /// <summary>What the page's Export button runs once its file dialog gave the name.</summary>
        private static void Export(string file)
        {
            MethodInfo m = typeof(PTM_UI).GetMethod("Export", BindingFlags.Instance | BindingFlags.NonPublic);
            // The dialog is never shown; only its FileName is preset and passed as if the user had
            // chosen it.
            UiThread.Do(f => m.Invoke(Page, new object[] { new SaveFileDialog { FileName = file } }));
        }

        private static string Cell(int block, int row)
        {
            // Column 1 holds the value. Convert.ToString turns an empty (null) cell into "", so a
            // cleared cell compares as an empty string.
            return UiThread.Do(f => Convert.ToString(Field<DataGridView[]>("block_dataGridView")[block].Rows[row].Cells[1].Value));
        }

        private static string Status(int block)
        {
            return UiThread.Do(f => Field<Label[]>("blockStatus_label")[block].Text);
        }

        private static void Choose(params int[] blocks)
        {
            UiThread.Do(f =>
            {
                CheckBox[] boxes = Field<CheckBox[]>("block_checkBox");
                // Blocks are numbered 1 to 8 in the checkbox array. Each listed block is checked
                // and every other block unchecked, so earlier choices do not carry over.
                for (int bk = 1; bk <= 8; bk++) boxes[bk].Checked = blocks.Contains(bk);
            });
        }

        /// <summary>No read, write, export, import or reset running.</summary>
        private static bool Idle()
        {
            // All three must hold: the command bar may update, no reset runs, and the page shows
            // no busy text.
            return V.PTM_CtrlProc_Stru.IsUpdateCommandBarFlag && !V.PTM_CtrlProc_Stru.IsResetRunning && Field<string>("busyText") == null;
        }

        /// <summary>Idle and in connect mode (Edit offered).</summary>
        private static bool Ready()
        {
            // The Edit button is enabled only outside setting mode, so Ready also rules out edit
            // mode.
            return Idle() && Page.PTM_Edit_buttonX.Enabled;
        }

        private static string LogFile(string name)
        {
            // Gives a log file in the Log folder under the base directory, named from the prefix,
            // today's date as yyyyMMdd and ".log".
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", name + DateTime.Now.ToString("yyyyMMdd") + ".log");
        }

        /// <summary>Home, PTM, Connect, Ethernet 127.0.0.1 and the controller's port, Open.</summary>
        private void Open()
        {
            // English, with the window's language and the controllers' language agreeing.
            UiThread.Do(f => f.Setting_language_combox.SelectedIndex = 1);
            // Index 1 first, so that selecting 0 is a change and the language handler runs even
            // when English was already set.
            UiThread.Do(f => f.Setting_language_combox.SelectedIndex = 0);
            UiThread.Raise("RadialMenuItem_pos2_Click");
            // The Controller is created before the address is entered, because its port is the one
            // the OS gave the listener bound to port 0.
            device = new Controller();
            UiThread.SetEthernet("127.0.0.1", device.Port.ToString());
            // Accept blocks until the program connects, so it runs on a task before the open; the
            // test then waits up to 5 s for that task.
            Task accept = Task.Run(() => device.Accept());
            UiThread.Raise("Conn_Ethernet_Open_button_Click");
            Assert.True(accept.Wait(5000), "the program did not connect");
        }

        private void OpenAndRead()
        {
            Open();
            // The page reads the controller on connect, and nothing else may be done until that
            // read ends in Ready.
            UiThread.Until(Ready, "the start-up read", 15000);
        }

        /// <summary>
        /// Edit on the locked page: the authority dialog opens, the user logs in and closes it
        /// (which signs out again), and the controller is put in setting mode.
        /// </summary>
        private void Edit()
        {
            // Only frames recorded after this count are searched for the setting-mode command.
            int from = device.Count;
            // Posted, because the Edit handler opens the authority dialog and would block a
            // synchronous call.
            UiThread.Post(Page, "Edit_Click");
            Form dialog = null;
            // Polls open forms until an Auth_Manager_Form is visible, and keeps a reference to it
            // in dialog.
            UiThread.Until(() => (dialog = Application.OpenForms.OfType<Auth_Manager_Form>().FirstOrDefault(o => o.Visible)) != null, "the authority dialog", 15000);
            UiThread.Do(f =>
            {
                UiThread.Login("<SUPER_ID>", "<SUPER_PWD>");
                dialog.Close();
            });
            // Code 004 in a CMD205 is what the page sends to enter setting mode.
            device.WaitFor(from, r => r[0] == "CMD205" && r[12] == "004");
            UiThread.Until(() => !Page.PTM_Edit_buttonX.Enabled, "edit mode", 15000);
            // In setting mode the command bar's LockStatus is set and the Edit button is disabled.
            Assert.True(V.CommBarStru.LockStatus);
        }

        private static void ProgressClosed()
        {
            UiThread.Until(() => !UiThread.ProgressShown, "the progress dialog to close");
        }
        #endregion

        #region Frames
        private static string[] Fasten(string count, string status, string time)
        {
            // The DATA200 body: the device count is field 4, the fasten time field 10 and the
            // status field 14. A record sent twice with the same count is acknowledged but not
            // added again.
            return new[] { "5", "01", "SN_0001", "TOOL_0001", count, "01", "02", "03", "PROGRAM03___", "04", time, "0007", "001/002", "0", status, "0", "021", "06", "36" };
        }
        #endregion

        /// <summary>
        /// The PTM controller: answers CMD203/204/205 from what it holds, keeps what it is written,
        /// and sends REQ201 every 1.5 s. Every frame the program sends is kept in order.
        /// </summary>
        private sealed class Controller : IDisposable
        {
            /// <summary>
            /// Port 0 lets the OS pick a free loopback port, read back through Port.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Every frame the program sent, split into fields; all access is under lock(received),
            /// because ReadLoop adds while the test thread reads.
            /// </summary>
            private readonly List<string[]> received = new List<string[]>();
            /// <summary>
            /// The heartbeat timer, ReadLoop and the test thread all write to the stream; this lock
            /// keeps one frame's bytes from mixing with another's.
            /// </summary>
            private readonly object sendLock = new object();
            private TcpClient client;
            private NetworkStream stream;
            private System.Threading.Timer heartbeat;
            /// <summary>
            /// Counter behind Next; it is only changed through Interlocked, because timer and test
            /// threads both call Next.
            /// </summary>
            private int number;
            /// <summary>
            /// Set once the link fails or ends, or on Dispose; after that Send drops frames instead
            /// of writing.
            /// </summary>
            private volatile bool closed;

            /// <summary>
            /// The 24 values of block 1 with fields shown as "_". Index 7, "07", is what the page
            /// shows in block 1 row 3 and exports as DeviceID.
            /// </summary>
            public readonly string[] Controller1 = "_,01,05,01,0,1,1,07,0,0,0,1,_,_,0000,0001,0,0,_,0,_,01,05,1F".Split(',');
            public readonly Dictionary<int, string> Names = Enumerable.Range(1, 99).ToDictionary(i => i, i => "PROGRAM" + i.ToString("00") + "___");
            /// <summary>
            /// Only MAC 1 is set; MACs 2 to 19 are all zeros.
            /// </summary>
            public readonly Dictionary<int, string> Macs = Enumerable.Range(1, 19).ToDictionary(i => i, i => i == 1 ? "50_32_54_46_53_A1" : "00_00_00_00_00_00");
            /// <summary>
            /// Each SEQ is its number and "01": SEQ 3 is "0301".
            /// </summary>
            public readonly Dictionary<int, string> Seqs = Enumerable.Range(1, 99).ToDictionary(i => i, i => i.ToString("00") + "01");
            /// <summary>
            /// Barcode 9 is "009" + "09" + "01FFFFCODE" + "09" = "0090901FFFFCODE09", which the
            /// start-up read must show in block 4 row 8.
            /// </summary>
            public readonly Dictionary<int, string> Barcodes = Enumerable.Range(1, 9).ToDictionary(i => i, i => i.ToString("000") + i.ToString("00") + "01FFFFCODE" + i.ToString("00"));
            /// <summary>The result code an answer to a request carries; "00" is success.</summary>
            public Func<string[], string> Result = r => "00";
            /// <summary>The heartbeat's Job, Seq, Prog, Tool and BLE fields.</summary>
            public string[] Bar = { "01", "01", "01", "01", "0" };
            /// <summary>The heartbeat's tool SN.</summary>
            public string ToolSN = "TOOL_0001";

            public Controller()
            {
                listener.Start();
            }

            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            public int Count
            {
                // A locked read, so a waiting test sees a count that ReadLoop is not changing at
                // that moment.
                get { lock (received) return received.Count; }
            }

            public List<string[]> Since(int from)
            {
                // Returns a copy made under the lock, so callers can enumerate it while new frames
                // keep arriving.
                lock (received) return received.Skip(from).ToList();
            }

            public void Accept()
            {
                client = listener.AcceptTcpClient();
                // NoDelay sends each short frame at once instead of letting TCP hold it back to
                // merge with later writes.
                client.NoDelay = true;
                stream = client.GetStream();
                // A background thread, so a read still blocked at the end of the tests does not
                // keep the process alive.
                new Thread(ReadLoop) { IsBackground = true }.Start();
                // Often enough for the page's 3 s reply watchdog, seldom enough that a busy test
                // machine finishes an export or import within the 3 heartbeats the code allows.
                heartbeat = new System.Threading.Timer(_ => Send(Heartbeat()), null, 1500, 1500);
            }

            /// <summary>The first frame from the program after index from that matches.</summary>
            public string[] WaitFor(int from, Func<string[], bool> match, int milliseconds = 10000)
            {
                DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
                // Polls every 20 ms until a match or the deadline; only frames at index from or
                // later are searched, so older matches do not count.
                while (DateTime.Now < end)
                {
                    string[] found = Since(from).FirstOrDefault(match);
                    if (found != null) return found;
                    Thread.Sleep(20);
                }
                // Assert.Fail throws, so the null return is only there to satisfy the compiler.
                Assert.Fail("the program sent no such frame");
                return null;
            }

            public string Heartbeat()
            {
                // Bar supplies Job, Seq, Prog, Tool and BLE in that order; a test changes Bar or
                // ToolSN and the next heartbeat carries the new values.
                return TestFrames.Build("REQ201", Next(), "5", "01", "SN_0001", ToolSN, "0", "1", Bar[0], Bar[1], Bar[2], Bar[3], Bar[4], "2", "0", "001/002");
            }

            public string Next()
            {
                // Gives numbers 1 to 255 as three digits: the first call gives "002", and a
                // counter of 255 gives 0 + 1 = "001".
                return (Interlocked.Increment(ref number) % 255 + 1).ToString("000");
            }

            public void Send(string frame)
            {
                // Once the link has failed, heartbeats and answers stop quietly.
                if (closed) return;
                try
                {
                    lock (sendLock)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(frame);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (Exception)
                {
                    // A failed write marks the link closed rather than throwing on the timer or
                    // read thread.
                    closed = true;
                }
            }

            /// <summary>Sends the frame in two writes with a pause between, so the program reads it cut in two.</summary>
            public void SendCut(string frame)
            {
                // The frame must be longer than 20 bytes; the first 20 go out, then the rest after
                // 300 ms.
                byte[] bytes = Encoding.ASCII.GetBytes(frame);
                // The lock covers both writes and the pause, so no heartbeat can land inside the
                // cut frame.
                lock (sendLock)
                {
                    stream.Write(bytes, 0, 20);
                    Thread.Sleep(300);
                    stream.Write(bytes, 20, bytes.Length - 20);
                }
            }

            private void ReadLoop()
            {
                var text = new StringBuilder();
                var buffer = new byte[8192];
                try
                {
                    int n;
                    // Read returns 0 when the program closes the link, which ends the loop.
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        text.Append(Encoding.ASCII.GetString(buffer, 0, n));
                        string all = text.ToString();
                        int end;
                        // Each '}' ends a frame that starts at the last '{' before it. Text after
                        // the last '}' is kept for the next read, so a frame cut across two reads
                        // is joined.
                        while ((end = all.IndexOf('}')) >= 0)
                        {
                            // If no '{' precedes the '}', LastIndexOf gives -1 and the frame is
                            // taken from the start of the buffer.
                            int start = all.LastIndexOf('{', end);
                            string[] f = all.Substring(start + 1, end - start - 1).Split(',');
                            all = all.Substring(end + 1);
                            // The frame is recorded before its answers are sent, so a test waiting
                            // for a request sees it no later than the reply.
                            lock (received) received.Add(f);
                            foreach (string answer in Answer(f)) Send(answer);
                        }
                        text.Clear().Append(all);
                    }
                }
                catch (Exception)
                {
                }
                // Whether the stream ended or a read threw, Send stops writing from here on.
                closed = true;
            }

            private string Ans(string tag, string[] r, params string[] body)
            {
                // Echoes the request's field 10, then the result code from Result, the SN and "1",
                // then the body.
                return TestFrames.Build(tag, r[10], new[] { Result(r), "SN_0001", "1" }.Concat(body).ToArray());
            }

            private IEnumerable<string> Answer(string[] r)
            {
                switch (r[0])
                {
                    case "CMD205":
                        string code = r[12];
                        // Values by code: 033 "2GB", 032 "V1.23", 030 "101203", 024 echoes the
                        // request's field 13 (the reset type), and any other code gets "00".
                        string value = code == "033" ? "2GB" : code == "032" ? "V1.23" : code == "030" ? "101203" : code == "024" ? r[13] : "00";
                        // Code 011 (scan start) answers two tool MACs, which the page lists.
                        if (code == "011")
                            return new[] { Ans("ANS205", r, code, "01", "02", "50_32_54_46_54_B1", "50_32_54_46_54_B2") };
                        return new[] { Ans("ANS205", r, code, value, "00") };
                    case "CMD204":
                        return Read(r);
                    case "CMD203":
                        // A write is kept first, then answered by echoing block, start and count.
                        Keep(r);
                        return new[] { Ans("ANS203", r, r[12], r[13], r[14]) };
                    default:
                        // Other frames, such as CMD200 acknowledgements, get no answer.
                        return new string[0];
                }
            }

            private IEnumerable<string> Read(string[] r)
            {
                string bk = r[12];
                int start = Convert.ToInt32(r[13]);
                int count = Convert.ToInt32(r[14]);
                switch (bk)
                {
                    case "1":
                        // Block 1 is always answered whole as 01/24, whatever start and count were
                        // asked.
                        return new[] { Ans("ANS204", r, new[] { bk, "01", "24" }.Concat(Controller1).ToArray()) };
                    case "2":
                        // Blocks 2 to 4 return entries start to start + count - 1; asking for
                        // start 11, count 9 gives MACs 11 to 19.
                        return new[] { Ans("ANS204", r, new[] { bk, r[13], r[14] }.Concat(Enumerable.Range(start, count).Select(i => Macs[i])).ToArray()) };
                    case "3":
                        return new[] { Ans("ANS204", r, new[] { bk, r[13], r[14] }.Concat(Enumerable.Range(start, count).Select(i => Seqs[i])).ToArray()) };
                    case "4":
                        return new[] { Ans("ANS204", r, new[] { bk, r[13], r[14] }.Concat(Enumerable.Range(start, count).Select(i => Barcodes[i])).ToArray()) };
                    case "5":
                        var input = new List<string> { bk, "01", "05", "1" };
                        // Five input groups, each with a pin string and a value string: group 1
                        // gives "01020304050601" and "001002003004005006001".
                        for (int g = 1; g <= 5; g++) { input.Add("0102030405060" + g); input.Add("00100200300400500600" + g); }
                        return new[] { Ans("ANS204", r, input.ToArray()) };
                    case "6":
                        return new[] { Ans("ANS204", r, new[] { bk, "01", "05", "1" }.Concat(Enumerable.Range(1, 5).Select(g => "01020304050" + g)).ToArray()) };
                    case "7":
                        // 01/99 asks for all 99 programs, one answer each.
                        IEnumerable<int> programs = count == 99 ? Enumerable.Range(1, 99) : new[] { start };
                        return programs.Select(p => Ans("ANS204", r, bk, p.ToString("00"), "01", Names[p], "05", "02", "021", "06", "03", "010", "0", "0", "020", "005", "00", "00", "0")).ToList();
                    case "8":
                        // 01/99 gets the 99 names in ten parts: 01/10, 11/10 ... 91/09.
                        return Enumerable.Range(0, 10).Select(k => Ans("ANS204", r, new[] { bk, (k * 10 + 1).ToString("00"), k == 9 ? "09" : "10" }
                            .Concat(Enumerable.Range(k * 10 + 1, k == 9 ? 9 : 10).Select(i => Names[i])).ToArray())).ToList();
                    default:
                        return new string[0];
                }
            }

            /// <summary>
            /// Only a write that gets result "00" is kept, so a failed write leaves the data as it
            /// was.
            /// </summary>
            private void Keep(string[] r)
            {
                if (Result(r) != "00") return;
                int start = Convert.ToInt32(r[13]);
                switch (r[12])
                {
                    case "1":
                        // The 24 block-1 values start at field 15; index 3 is not taken from the
                        // write.
                        for (int i = 0; i < 24; i++) if (i != 3) Controller1[i] = r[15 + i];
                        break;
                    case "7":
                        Names[start] = r[15];
                        break;
                    case "8":
                        // Consecutive names from field 15 go to programs start, start + 1 and so
                        // on: a part starting at 11 fills programs 11 to 20.
                        for (int i = 15; i < r.Length; i++) Names[start + i - 15] = r[i];
                        break;
                }
            }

            public void Dispose()
            {
                // Set first, so a heartbeat firing during the shutdown does not write to the
                // closing stream.
                closed = true;
                heartbeat?.Dispose();
                client?.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void Open_RunsTheStartUpChain_AndThePageShowsTheController()
        {
            Open();
            UiThread.Until(Ready, "the start-up read", 15000);

            // 205 033, 032, 030, then blocks 8, 1, 2 (two parts), 3, 4 (two parts), 5, 6, 7.
            string[] asked = device.Since(0).Where(r => r[0] != "CMD200").Select(r => r[0] + " " + r[12] + (r[0] == "CMD204" ? "/" + r[13] : "")).ToArray();
            Assert.Equal(new[]
            {
                "CMD205 033", "CMD205 032", "CMD205 030", "CMD204 8/01", "CMD204 1/01", "CMD204 2/01", "CMD204 2/11",
                "CMD204 3/01", "CMD204 4/01", "CMD204 4/06", "CMD204 5/01", "CMD204 6/01", "CMD204 7/01"
            }, asked.Take(13).ToArray());

            // Row offsets differ per block: block 1 index 7 sits in row 3, SEQ 3 in row 4, barcode
            // 9 in row 8, and program 99 in row 98.
            Assert.Equal("07", Cell(1, 3));
            Assert.Equal("V1.23", UiThread.Do(f => V.PTM_DI_Stru.DeviceVer));
            Assert.Equal("50_32_54_46_53_A1", Cell(2, 0));
            Assert.Equal("0301", Cell(3, 4));
            Assert.Equal("0090901FFFFCODE09", Cell(4, 8));
            Assert.Equal("01020304050601", Cell(5, 1));
            Assert.Equal("010203040501", Cell(6, 1));
            Assert.Equal("PROGRAM01___", Cell(7, 2));
            Assert.Equal("PROGRAM99___", Cell(8, 98));
            for (int bk = 1; bk <= 8; bk++) Assert.StartsWith("Read OK", Status(bk));
        }

        [Fact]
        public void Heartbeat_FillsTheCommandBarAndTheControllerBlock_AndIsAcknowledged()
        {
            OpenAndRead();
            // The next heartbeat carries these values; the count is taken afterwards, so only
            // frames sent after the change are searched.
            device.Bar = new[] { "03", "04", "05", "02", "0" };
            device.ToolSN = "TOOL_0042";
            int from = device.Count;

            // A heartbeat is acknowledged by CMD200 with field 12 "2" and field 13 "00".
            string[] ack = device.WaitFor(from, r => r[0] == "CMD200" && r[12] == "2");
            Assert.Equal("00", ack[13]);
            UiThread.Until(() => Field<TextBox>("job_textBox").Text == "03", "the command bar", 15000);
            Assert.Equal(new[] { "04", "05", "02" },
                UiThread.Do(f => new[] { Field<TextBox>("seq_textBox").Text, Field<TextBox>("prog_textBox").Text, Field<TextBox>("tool_textBox").Text }));
            // Device type, tool SN and BLE status in block 1, with no block read.
            UiThread.Until(() => Cell(1, 26) == "TOOL0042", "the tool SN in block 1", 15000);
            Assert.Equal(new[] { "WSCBSN-PTM", "0" }, new[] { Cell(1, 20), Cell(1, 27) });
        }

        [Fact]
        public void Heartbeat_WhenTheToolLinkComesUp_AsksForTheVersionsOnTheSecond_InsteadOfAcknowledging()
        {
            OpenAndRead();
            // One acknowledgement first, so the page has seen BLE 0 before it changes to 1.
            device.WaitFor(device.Count, r => r[0] == "CMD200" && r[12] == "2");
            device.Bar = new[] { "01", "01", "01", "01", "1" };
            int from = device.Count;

            // BLE 0 -> 1: no answer to that heartbeat, CMD205 030 to the next, then acks again.
            device.WaitFor(from, r => r[0] == "CMD205" && r[12] == "030", 5000);
            List<string[]> sent = device.Since(from);
            int ask = sent.FindIndex(r => r[0] == "CMD205" && r[12] == "030");
            // No acknowledgement may come between the change and the version request.
            Assert.DoesNotContain(sent.Take(ask), r => r[0] == "CMD200");
            device.WaitFor(from + ask + 1, r => r[0] == "CMD200" && r[12] == "2", 5000);
        }

        [Fact]
        public void Data200_AddsRowsTotalsChartAndPanel_LogsTheFrames_AndSavesTheRowsToCsv()
        {
            OpenAndRead();
            string log = LogFile("PTM_");
            // Logging is turned on before any record is sent, so all of them reach the log.
            UiThread.Do(f => Page.PTM_Log_checkBox.Checked = true);
            int from = device.Count;

            string ok = TestFrames.Build("DATA200", device.Next(), Fasten("0101", "OK", "0.88"));
            device.Send(ok);
            // A frame that reaches the program in two reads is joined.
            device.SendCut(TestFrames.Build("DATA200", device.Next(), Fasten("0102", "NG", "1.50")));
            device.Send(TestFrames.Build("DATA200", device.Next(), Fasten("0103", "OKALL", "0.96")));
            // A record sent again (same device count) is acknowledged but not counted twice.
            device.Send(TestFrames.Build("DATA200", device.Next(), Fasten("0103", "OKALL", "0.96")));

            // Two of the three rows count as OK, which means OKALL is counted as OK as well as in
            // its own total.
            UiThread.Until(() => Field<DataGridView>("data_dataGridView").Rows.Count == 3 && Field<Label>("ok_label").Text == "2", "three rows", 15000);
            // NG percent is 1 NG of 3 rows, 33 % rounded down.
            Assert.Equal(new[] { "2", "1", "1", "33" }, UiThread.Do(f => new[] { "ok_label", "ng_label", "okAll_label", "ngPercent_label" }.Select(n => Field<Label>(n).Text).ToArray()));
            Assert.Equal(new[] { "OK", "NG", "OKALL" }, UiThread.Do(f => Field<DataGridView>("data_dataGridView").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[6].Value).ToArray()));
            Assert.Equal("OKALL", UiThread.Do(f => PTM_FastenUI_Pattern01.Instance().PTM_DS_label1.Text));
            object trend = Field<object>("trend_panel");
            // The trend panel keeps its points in a private list, read by reflection: one fasten
            // time per counted row.
            var points = (List<double>)trend.GetType().GetField("points", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(trend);
            Assert.Equal(new[] { 0.88, 1.50, 0.96 }, points.ToArray());
            // Four acknowledgements with code 0: the repeated record is acknowledged too.
            UiThread.Until(() => device.Since(from).Count(r => r[0] == "CMD200" && r[12] == "0") == 4, "an acknowledgement of each record", 15000);

            // The log holds the frame without its braces.
            UiThread.Until(() => File.Exists(log) && File.ReadAllText(log).Contains(ok.Trim('{', '}')), "the log", 15000);
            // The page saves the rows to CSV itself; the test waits until the saved count reaches
            // 3, then reads the file named in the struct.
            UiThread.Until(() => V.PTM_DataLog_Stru.LastAutoSaveDataGridViewCount == 3, "the CSV", 15000);
            string[] csv = File.ReadAllLines(V.PTM_DataLog_Stru.LastAutoSaveFileName);
            Assert.Equal(4, csv.Length);
            Assert.StartsWith("3,", csv[3]);
            Assert.True(UiThread.Do(f => Page.IsCloseFastenFile()));
            // Logging is turned off again so later tests do not write to the log.
            UiThread.Do(f => Page.PTM_Log_checkBox.Checked = false);
        }

        [Fact]
        public void Read_TheChosenBlocks_ShowsTheValuesAndReadOk()
        {
            OpenAndRead();
            // Both values are changed on the Controller after the start-up read, so only a new
            // read can show them.
            device.Controller1[7] = "33";
            device.Macs[11] = "50_32_54_46_53_BB";
            Choose(1, 2);
            int from = device.Count;

            UiThread.Call(Page, "Read_Click");
            UiThread.Until(Ready, "the read", 15000);

            // Only the chosen blocks are read; block 2 again in two parts, 01 and 11.
            Assert.Equal(new[] { "1/01", "2/01", "2/11" }, device.Since(from).Where(r => r[0] == "CMD204").Select(r => r[12] + "/" + r[13]).ToArray());
            Assert.Equal("33", Cell(1, 3));
            // MAC 11 sits in row 10 of block 2.
            Assert.Equal("50_32_54_46_53_BB", Cell(2, 10));
            Assert.StartsWith("Read OK", Status(1));
            Assert.StartsWith("Read OK", Status(2));
        }

        [Fact]
        public void Write_EditedBlocks_InSettingMode_PartByPart_ThenQuit_AndAReadShowsTheChange()
        {
            OpenAndRead();
            Edit();
            UiThread.Do(f =>
            {
                Field<DataGridView[]>("block_dataGridView")[1].Rows[3].Cells[1].Value = "12";
                // Row 44 of block 8 is program 45.
                Field<DataGridView[]>("block_dataGridView")[8].Rows[44].Cells[1].Value = "NEW_NAME_45";
            });
            Choose(1, 8);
            int from = device.Count;

            UiThread.Call(Page, "Write_Click");
            // Idle, not Ready, because the page is still in setting mode after the write.
            UiThread.Until(Idle, "the write", 15000);

            // Setting mode, block 8 in its ten parts (each asked by the answer to the one
            // before), then block 1.
            Assert.Equal(new[] { "CMD205 004", "CMD203 8/01", "CMD203 8/11", "CMD203 8/21", "CMD203 8/31", "CMD203 8/41", "CMD203 8/51",
                                 "CMD203 8/61", "CMD203 8/71", "CMD203 8/81", "CMD203 8/91", "CMD203 1/01" },
                device.Since(from).Where(r => r[0] == "CMD203" || r[0] == "CMD205").Select(r => r[0] + " " + r[12] + (r[0] == "CMD203" ? "/" + r[13] : "")).ToArray());
            Assert.StartsWith("Write OK", Status(1));
            Assert.StartsWith("Write OK", Status(8));
            // The name is padded with '_' to twelve characters, the length of "PROGRAM01___".
            Assert.Equal("NEW_NAME_45_", device.Names[45]);

            from = device.Count;
            UiThread.Call(Page, "Quit_Click");
            // Quit sends CMD205 code 001, and the page returns to connect mode.
            device.WaitFor(from, r => r[0] == "CMD205" && r[12] == "001");
            UiThread.Until(() => Page.PTM_Edit_buttonX.Enabled, "connect mode", 15000);
            // The cell is cleared first, so only the new read can show "12".
            UiThread.Do(f => Field<DataGridView[]>("block_dataGridView")[1].Rows[3].Cells[1].Value = "");
            Choose(1);
            UiThread.Call(Page, "Read_Click");
            UiThread.Until(() => Cell(1, 3) == "12", "the read after the write", 15000);
        }

        [Fact]
        public void Write_AnErrorResult_ShowsWriteFailedAndIsLogged_AndTheNextBlockStillGoes()
        {
            OpenAndRead();
            Edit();
            // Only block-1 writes get result "05"; every other request still gets "00".
            device.Result = r => r[0] == "CMD203" && r[12] == "1" ? "05" : "00";
            Choose(1, 3);
            int from = device.Count;

            UiThread.Call(Page, "Write_Click");
            UiThread.Until(Idle, "the write", 15000);

            Assert.StartsWith("Write failed", Status(1));
            Assert.StartsWith("Write OK", Status(3));
            // Keep skipped the failed write, so the Controller still holds "07".
            Assert.Equal("07", device.Controller1[7]);
            Assert.Contains(device.Since(from), r => r[0] == "CMD203" && r[12] == "3");
            string high = LogFile("(rec)PTM_HighLevel_");
            // The failed answer is written to the high-level log with its error code.
            Assert.Contains("{ANS203 1 errorcode: 05", File.ReadAllText(high));
        }

        [Fact]
        public void Answer_WithAnotherInstructionNumber_IsOnlyNoted_AndTaken()
        {
            OpenAndRead();
            // The code notes a wrong echoed number on the console and goes on with the answer.
            string[] bk1 = new[] { "00", "SN_0001", "1", "1", "01", "24" }.Concat(device.Controller1.Select((v, i) => i == 7 ? "44" : v)).ToArray();
            // ReadFlag is reset, and the frame goes straight into SocketClientReceive on the UI
            // thread with number 250, which the program did not send.
            UiThread.Do(f => V.PTM_CtrlProc_Stru.ReadFlag = 0);
            UiThread.Do(f => MainController.Instance().SocketClientReceive(TestFrames.Build("ANS204", "250", bk1)));
            // The value is still applied and the block marked Read OK.
            Assert.Equal("44", Cell(1, 3));
            Assert.StartsWith("Read OK", Status(1));
        }

        [Fact]
        public void Export_WritesTheProfile_AndImport_WritesItBack_AndAFileThatIsNoProfileGetsTheMessage()
        {
            OpenAndRead();
            string file = Path.Combine(Path.GetTempPath(), "ptm_profile_" + Guid.NewGuid().ToString("N") + ".csv");
            device.Names[7] = "EXPORT_07___";
            device.Seqs[16] = "1607";
            try
            {
                // After a read of 5 SEQ groups the export still keeps the 10 of each answer.
                UiThread.Do(f =>
                {
                    // Rows 0 and 1 of block 3 hold the start and count of the SEQ read, here 01
                    // and 05.
                    Field<DataGridView[]>("block_dataGridView")[3].Rows[0].Cells[1].Value = "01";
                    Field<DataGridView[]>("block_dataGridView")[3].Rows[1].Cells[1].Value = "05";
                });
                Choose(3);
                UiThread.Call(Page, "Read_Click");
                UiThread.Until(Ready, "the SEQ read", 15000);
                Export(file);
                // The export ends with a message box that must be closed before the progress
                // dialog goes away.
                Assert.Contains("Export profile successfully!", UiThread.CloseMessageBox(DialogResult.OK, 20000));
                ProgressClosed();
                UiThread.Until(Ready, "the end of the export", 15000);
                string[] lines = File.ReadAllLines(file);
                // Each exported value follows its name after a comma and an apostrophe.
                Assert.Contains("DeviceID,'07", lines);
                Assert.Contains("Program_Name07,'EXPORT_07___", lines);
                Assert.Contains("ProgramName99,'PROGRAM99___", lines);
                Assert.Contains("PT16,'1607", lines);

                var changes = new Dictionary<string, string>
                {
                    { "DeviceID,'07", "DeviceID,'21" }, { "ProgramName03,'PROGRAM03___", "ProgramName03,'IMPORT_03___" },
                    { "InputGROUPUSE,'1", "InputGROUPUSE,'3" }, { "OutputGROUPUSE,'1", "OutputGROUPUSE,'2" }
                };
                // Only the lines in changes are replaced; every other line is written back as
                // exported.
                File.WriteAllLines(file, lines.Select(l => changes.ContainsKey(l) ? changes[l] : l));
                Edit();
                int from = device.Count;
                // Called directly on the UI thread, with the page in setting mode from Edit.
                UiThread.Do(f => MainController.Instance().CSVToConf(file));
                Assert.Contains("Import profile successfully!", UiThread.CloseMessageBox(DialogResult.OK, 20000));
                ProgressClosed();
                // DeviceID 21 went into block 1 index 7.
                Assert.Equal("21", device.Controller1[7]);
                // Block 7 is written one program per write, 99 in all.
                Assert.Equal(99, device.Since(from).Count(r => r[0] == "CMD203" && r[12] == "7"));
                // The first block-8 part starts at program 1, so field 15 is program 1 and field
                // 17 is program 3.
                Assert.Equal("IMPORT_03___", device.Since(from).First(r => r[0] == "CMD203" && r[12] == "8")[17]);
                // The page shows the pins of the groups in use that the file holds.
                Assert.Equal(new[] { "3", "01020304050603", "2", "010203040502" },
                    new[] { V.PTM_Ext_Stru.InputCurrGroup, V.PTM_Ext_Stru.InputPinValue, V.PTM_Ext_Stru.OutputCurrGroup, V.PTM_Ext_Stru.OutputPinValue });

                File.WriteAllText(file, "not,a,profile\r\n");
                // BeginInvoke lets the import run on the UI thread while the test thread stays
                // free to wait for the message.
                UiThread.Form.BeginInvoke(new Action(() => MainController.Instance().CSVToConf(file)));
                UiThread.Until(() => Application.OpenForms.Cast<Form>().Any(o => o.GetType().Name.Contains("MessageBox")), "the message", 15000);
                // The progress dialog must already be gone when the error message shows.
                Assert.False(UiThread.Do(f => UiThread.ProgressShown), "the progress dialog is still over the message");
                Assert.Contains("Please confirm whether it is an import configuration file", UiThread.CloseMessageBox(DialogResult.OK, 10000));
                ProgressClosed();
            }
            finally
            {
                // The profile is deleted even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void ReadOneSeqByBarcode_ScanToolMacs_AndTheThreeResets()
        {
            OpenAndRead();
            device.Seqs[3] = "0705";
            UiThread.Do(f =>
            {
                Page.PTM_superTabControl.SelectedTab = Page.PTM_superTabItem2;
                // Tab index 3 is block 4, the barcode grid, and row 2 is barcode 3.
                Field<TabControl>("block_tabControl").SelectedIndex = 3;
                DataGridView grid = Field<DataGridView[]>("block_dataGridView")[4];
                grid.CurrentCell = grid.Rows[2].Cells[1];
            });
            int from = device.Count;
            UiThread.Call(Page, "BarcodeSeq_Click");
            UiThread.Until(Ready, "the barcode SEQ read", 15000);
            string[] ask = device.Since(from).Single(r => r[0] == "CMD204");
            // Reading by barcode asks SEQ block 3 for start 03, count 01, the SEQ named in the
            // selected barcode.
            Assert.Equal(new[] { "3", "03", "01" }, new[] { ask[12], ask[13], ask[14] });
            // Barcode 3 was "0030301FFFFCODE03"; its "0301" part is replaced by the new SEQ 3
            // value "0705".
            Assert.Equal("0030705FFFFCODE03", Cell(4, 2));
            Assert.StartsWith("Read OK", Status(4));
            // The flag is cleared once the read by barcode ends.
            Assert.False(V.PTM_CMDStru.CurrSelBarcodeSeqFlag);

            // Scanning needs setting mode.
            Edit();
            from = device.Count;
            ToolMacScan(true);
            device.WaitFor(from, r => r[0] == "CMD205" && r[12] == "011");
            UiThread.Until(() => Field<ListBox>("scan_listBox").Items.Count == 2, "the found MACs", 15000);
            // The second MAC from the Controller's 011 answer is the second list item.
            Assert.Equal("50_32_54_46_54_B2", UiThread.Do(f => Field<ListBox>("scan_listBox").Items[1].ToString()));
            ToolMacScan(false);
            device.WaitFor(from, r => r[0] == "CMD205" && r[12] == "012");

            for (int type = 1; type <= 3; type++)
            {
                // The first reset runs in the setting mode left from the scan; every later reset
                // needs Edit again, since each reset's re-read returns the page to connect mode.
                if (type > 1) Edit();
                int index = type - 1;
                UiThread.Do(f => Field<ComboBox>("reset_comboBox").SelectedIndex = index);
                from = device.Count;
                // Posted, because Reset asks Yes or No in a modal box first.
                UiThread.Post(Page, "Reset_Click");
                Assert.NotNull(UiThread.CloseMessageBox(DialogResult.Yes));
                string[] reset = device.WaitFor(from, r => r[0] == "CMD205" && r[12] == "024");
                // The reset type sent is the combo index plus one.
                Assert.Equal(type.ToString(), reset[13]);
                // After the answer the page waits for a heartbeat, then reads the controller again.
                device.WaitFor(from, r => r[0] == "CMD204" && r[12] == "7");
                UiThread.Until(Ready, "the read after the reset", 15000);
            }
        }

        [Fact]
        public void AWrongChecksum_TakesTheChecksumErrorPath_AndClosesTheLink()
        {
            OpenAndRead();
            string frame = TestFrames.Build("DATA200", device.Next(), Fasten("0201", "OK", "0.70"));
            int rows = UiThread.Do(f => Field<DataGridView>("data_dataGridView").Rows.Count);
            int from = device.Count;

            // The frame is sent with its checksum spoiled.
            device.Send(TestFrames.Spoil(frame));
            Assert.Contains("Checksum Error!", UiThread.CloseMessageBox());
            // A checksum error closes the link and returns the window to Connect.
            UiThread.Until(() => !MainController.Instance().CheckSocketStatus(), "the link closed", 15000);
            Assert.Same(UiThread.Do(f => f.Connect_sideNavItem), UiThread.Do(f => f.sideNav1.SelectedItem));
            Assert.Equal(rows, UiThread.Do(f => Field<DataGridView>("data_dataGridView").Rows.Count));
            // The bad record is neither acknowledged nor added as a row.
            Assert.DoesNotContain(device.Since(from), r => r[0] == "CMD200" && r[12] == "0");
        }
    }
}
