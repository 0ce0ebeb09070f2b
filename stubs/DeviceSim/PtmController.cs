// Stand-in for the torque-tool controllers and tools (PTM, PTT, TCC), for trying and testing the
// program on this machine. This file: the PTM controller.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using static DeviceSim.Frame;

namespace DeviceSim
{
    /// <summary>
    /// A PTM controller. It listens on 127.0.0.1:port for the program (a TCP client), answers
    /// CMD205, CMD204 and CMD203 from the eight blocks it holds, and sends a REQ201 heartbeat every
    /// second and a DATA200 fastening result every few seconds.
    ///
    /// Field numbers are those of the received list in Controller_PTM (list[0] = "{ANS204", ...).
    /// Command: F10 instruction number, F11 "1", F12 block 1..8 or CMD205 code, F13 start, F14
    /// count, F15.. data. Answer: F9 checksum, F10 the command's instruction number, F11 result
    /// ("00" = OK), F12 controller SN, F13 the command's F11, F14 the command's F12, F15 start, F16
    /// count, F17.. data. So an item that a CMD203 carries in F(14+k) is answered in F(16+k).
    /// </summary>
    internal class PtmController : ISimDevice
    {
        private const string Who = "PTM";

        // Answer results. "00" is what the program takes as success; the others are this
        // stand-in's own codes (the program only logs them).
        private const string ResultOk = "00";
        private const string ResultChecksum = "01";
        private const string ResultBadRequest = "02";

        // Identity. Device type 5 is "WSCBSN-PTM" in Controller_PTM.GetDeviceType; the program
        // removes the '_' from both serial numbers.
        private const string DeviceType = "5";
        private const string DeviceSN = "SIM_PTM_0001";
        private const string ToolSN = "SIM_TOOL_0001";
        private const string McbVersion = "101";
        private const string CcbVersion = "203";
        private const string ControllerVersion = "V1.05";
        private const int SdCardMB = 7580;

        // BK1 items (1..24) with a meaning the controller uses itself.
        private const int ItemSSeq = 2;
        private const int ItemESeq = 3;
        private const int ItemCurrentSeq = 4;
        private const int ItemInputGroup = 6;
        private const int ItemOutputGroup = 7;
        private const int ItemDeviceID = 8;
        private const int ItemExtSeqCtrl = 9;
        private const int ItemOperationMode = 10;

        // BK7 program fields (14): 0 name, 1 alarm time, 2 screw count, 3 force, 4 impacts,
        // 5 limit, 6 ignore thread, 7 "0", 8 "0", 9 rev thread, 10 prefastening, 11 "00",
        // 12 "00", 13 "0". The name is also the BK8 program name.
        private const int ProgName = 0;
        private const int ProgScrewCount = 2;
        private const int ProgForce = 3;
        private const int ProgImpacts = 4;
        private const int ProgLimit = 5;
        private const int ProgramFields = 14;

        private readonly int port;
        private readonly object sync = new object();
        private TcpListener listener;
        private Link link;
        private Timer heartbeatTimer;
        private Timer dataTimer;
        private int autoSeconds = 5;
        private volatile bool stopped;

        // What the controller holds: the eight blocks.
        private readonly string[] controller = new string[25];
        private readonly string[] toolMacs = new string[20];
        private readonly string[] seqGroups = new string[100];
        private readonly string[] barcodes = new string[10];
        private readonly string[] inputPins = new string[6];
        private readonly string[] inputSeqs = new string[6];
        private readonly string[] outputPins = new string[6];
        private readonly string[][] programs = new string[100][];
        private string inputGroup;
        private string outputGroup;

        // Running state.
        private bool settingMode;
        private bool scanning;
        private int currentSeq;
        private int screwCount;
        private int deviceCount;
        private int runningNo;
        private int okCount;
        private int ngCount;

        public PtmController(int port)
        {
            this.port = port;
            LoadDefaults();
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Frame.Log(Who, "listening on 127.0.0.1:" + port);
            Thread thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
            heartbeatTimer = new Timer(_ => SendHeartbeat(), null, 1000, 1000);
            dataTimer = new Timer(_ => SendData(false), null, autoSeconds * 1000, autoSeconds * 1000);
        }

        public void Stop()
        {
            stopped = true;
            heartbeatTimer?.Dispose();
            dataTimer?.Dispose();
            listener?.Stop();
            link?.Close();
        }

        public bool Command(string[] words)
        {
            switch (words[0].ToLowerInvariant())
            {
                case "data":
                    SendData(true);
                    return true;
                case "auto":
                    autoSeconds = words.Length > 1 ? Num(words[1], 0) : 0;
                    int period = autoSeconds > 0 ? autoSeconds * 1000 : Timeout.Infinite;
                    dataTimer.Change(period, period);
                    Frame.Log(Who, autoSeconds > 0 ? "DATA200 every " + autoSeconds + " s" : "DATA200 only on 'data'");
                    return true;
                case "status":
                    lock (sync)
                    {
                        Frame.Log(Who, string.Format("{0}, {1} mode{2}, SEQ {3} (program {4}), screws {5}/{6}, results {7} (OK {8}, NG {9})",
                            link != null && link.IsOpen ? "connected" : "waiting for the program",
                            settingMode ? "setting" : "connect", scanning ? ", scanning tool MACs" : string.Empty,
                            currentSeq, ProgramOfSeq(currentSeq), screwCount, ScrewTotal(ProgramOfSeq(currentSeq)),
                            deviceCount, okCount, ngCount));
                    }
                    return true;
                default:
                    return false;
            }
        }

        #region held values

        private void LoadDefaults()
        {
            string[] items =
            {
                null, "_", "01", "05", "__", "0", "1", "1", "01", "0", "0", "0", "1", "_", "_",
                "0000", "0001", "0", "0", "_", "0", "_", "01", "05", "1F"
            };
            Array.Copy(items, controller, items.Length);
            inputGroup = controller[ItemInputGroup];
            outputGroup = controller[ItemOutputGroup];

            for (int t = 1; t <= 19; t++)
            {
                // Tools 1 and 2 are paired; the other places are empty.
                toolMacs[t] = t <= 2 ? string.Format("50_32_54_46_53_{0:X2}", 0xA0 + t) : "00_00_00_00_00_00";
            }
            for (int s = 1; s <= 99; s++)
            {
                // SEQ s runs program s with tool 1 ("PPTT").
                seqGroups[s] = string.Format("{0:00}01", s);
            }
            for (int b = 1; b <= 9; b++)
            {
                // SEQ(3) program(2) tool(2) mask(4 hex) text(<= 16).
                barcodes[b] = string.Format("{0:000}{0:00}01FFFFCODE{0:00}", b);
            }
            for (int g = 1; g <= 5; g++)
            {
                // 7 pins of 2 digits, 7 SEQs of 3 digits, 6 output pins of 2 digits.
                inputPins[g] = string.Format("{0:00}{1:00}{2:00}{3:00}{4:00}{5:00}{6:00}", 1, 2, 3, 4, 5, 6, 7);
                inputSeqs[g] = string.Format("{0:000}{1:000}{2:000}{3:000}{4:000}{5:000}{6:000}", g, g + 1, g + 2, g + 3, g + 4, g + 5, g + 6);
                outputPins[g] = string.Format("{0:00}{1:00}{2:00}{3:00}{4:00}{5:00}", 1, 2, 3, 4, 5, 6);
            }
            for (int p = 1; p <= 99; p++)
            {
                programs[p] = new[]
                {
                    ("PROGRAM" + p.ToString("00")).PadRight(12, '_'),
                    "05",
                    ((p - 1) % 5 + 2).ToString("00"),
                    (20 + p % 30).ToString("000"),
                    (5 + p % 10).ToString("00"),
                    "03",
                    "010",
                    "0",
                    "0",
                    "020",
                    "005",
                    "00",
                    "00",
                    "0"
                };
            }

            currentSeq = Num(controller[ItemSSeq], 1);
            screwCount = 0;
        }

        /// <summary>
        /// The program a SEQ runs, from its "PPTT" group (1..99).
        /// </summary>
        private int ProgramOfSeq(int seq)
        {
            string group = seqGroups[Clamp(seq, 1, 99)];
            return Clamp(Num(group.Length >= 2 ? group.Substring(0, 2) : group, 1), 1, 99);
        }

        private string ToolOfSeq(int seq)
        {
            string group = seqGroups[Clamp(seq, 1, 99)];
            return group.Length >= 4 ? group.Substring(2, 2) : "01";
        }

        /// <summary>
        /// The SEQs the controller runs through: BK1's start SEQ (1..99) to its end SEQ (start..99).
        /// </summary>
        private void SeqLimits(out int low, out int high)
        {
            low = Clamp(Num(controller[ItemSSeq], 1), 1, 99);
            high = Clamp(Num(controller[ItemESeq], low), low, 99);
        }

        private int ScrewTotal(int program)
        {
            return Math.Max(1, Num(programs[program][ProgScrewCount], 1));
        }

        #endregion

        #region link

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    Socket socket = listener.AcceptSocket();
                    Link newLink = new Link(socket, Who);
                    lock (sync)
                    {
                        // The program connects again after a close: the newest link is the one.
                        link?.Close();
                        link = newLink;
                    }
                    Frame.Log(Who, "program connected from " + socket.RemoteEndPoint);
                    newLink.Start(OnFrame, bytes => Frame.Log(Who, "binary frame ignored: " + Frame.Hex(bytes)),
                        () => Frame.Log(Who, "program disconnected"));
                }
            }
            catch (Exception ex)
            {
                if (!stopped)
                {
                    Frame.Log(Who, "listener stopped: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The controller's own running number (1..255, three digits) for the frames it starts.
        /// </summary>
        private string NextRunningNo()
        {
            return Frame.NextRunningNo(ref runningNo).ToString("000");
        }

        #endregion

        #region commands

        private void OnFrame(string[] f)
        {
            lock (sync)
            {
                switch (f[0])
                {
                    case "CMD200":
                        // The program's acknowledgement of DATA200 ("0"), REQ200 ("1") or REQ201 ("2").
                        return;
                    case "CMD203":
                    case "CMD204":
                    case "CMD205":
                        break;
                    default:
                        Frame.Log(Who, "not a PTM command: " + f[0]);
                        return;
                }
                if (f.Length < 13)
                {
                    Frame.Log(Who, "command too short");
                    return;
                }
                if (!Frame.IsCheckSumOk(f))
                {
                    Frame.Log(Who, "checksum wrong, expected " + Frame.CheckSum(f));
                    link?.Send(Answer(f, ResultChecksum, Part(f, 13), Part(f, 14)));
                    return;
                }

                switch (f[0])
                {
                    case "CMD205":
                        Answer205(f);
                        break;
                    case "CMD204":
                        Answer204(f);
                        break;
                    case "CMD203":
                        Answer203(f);
                        break;
                }
            }
        }

        /// <summary>
        /// Answer F0..F16 for a command: see the class comment.
        /// </summary>
        private static List<string> Answer(string[] f, string result, string start, string count)
        {
            List<string> a = Frame.Header("ANS" + f[0].Substring(3));
            a.Add(string.Empty);
            a.Add(f[10]);
            a.Add(result);
            a.Add(DeviceSN);
            a.Add(f[11]);
            a.Add(f[12]);
            a.Add(start);
            a.Add(count);
            return a;
        }

        /// <summary>
        /// CMD205 F12 code: 001 connect mode, 004 setting mode, 011/012 start/stop the tool MAC
        /// scan, 024 reset (F13 type 1 controller, 2 Ethernet, 3 both), 030 MCB and CCB versions,
        /// 032 controller version, 033 SD card, 062 sync the group to the tools. The answer's F15
        /// holds the value the program reads, F16 a count, F17.. the scanned MACs.
        /// </summary>
        private void Answer205(string[] f)
        {
            string result = ResultOk;
            string value;
            List<string> list = new List<string>();
            switch (Num(f[12], -1))
            {
                case 1:
                    settingMode = false;
                    value = "0";
                    break;
                case 4:
                    settingMode = true;
                    value = "1";
                    break;
                case 11:
                    scanning = true;
                    // Status "01": tools found whose MAC the controller doesn't hold yet (the
                    // program fills MacScanList[0..9] with them).
                    value = "01";
                    for (int t = 1; t <= 4; t++)
                    {
                        string mac = string.Format("50_32_54_46_54_{0:X2}", 0xB0 + t);
                        if (Array.IndexOf(toolMacs, mac) < 0)
                        {
                            list.Add(mac);
                        }
                    }
                    break;
                case 12:
                    scanning = false;
                    value = "00";
                    break;
                case 24:
                    value = Part(f, 13);
                    if (value == "1" || value == "3")
                    {
                        LoadDefaults();
                    }
                    else if (value != "2")
                    {
                        result = ResultBadRequest;
                    }
                    break;
                case 30:
                    value = McbVersion + CcbVersion;
                    break;
                case 32:
                    value = ControllerVersion;
                    break;
                case 33:
                    // Used/total MB: one result record takes about 1 kB.
                    value = string.Format("{0}MB/{1}MB", deviceCount / 1024, SdCardMB);
                    break;
                case 62:
                    value = controller[22] + "-" + controller[23];
                    break;
                default:
                    result = ResultBadRequest;
                    value = "00";
                    break;
            }
            List<string> a = Answer(f, result, value, list.Count.ToString("00"));
            a.AddRange(list);
            link?.Send(a);
        }

        /// <summary>
        /// CMD204 reads a block from F13 start for F14 items. Block 7 with a count above 1 and
        /// block 8 are answered with several frames: programs one per frame, names ten per frame
        /// (01/10, 11/10, .. 91/09).
        /// </summary>
        private void Answer204(string[] f)
        {
            int block = Num(f[12], 0);
            string start = Part(f, 13);
            string count = Part(f, 14);
            int first = Num(start, 0);
            int number = Num(count, 0);

            switch (block)
            {
                case 1:
                    {
                        List<string> a = Answer(f, ResultOk, start, count);
                        for (int i = 1; i <= 24; i++)
                        {
                            a.Add(ControllerItem(i));
                        }
                        link?.Send(a);
                        return;
                    }
                case 2:
                    SendItems(f, start, count, toolMacs, first, number, 19);
                    return;
                case 3:
                    SendItems(f, start, count, seqGroups, first, number, 99);
                    return;
                case 4:
                    SendItems(f, start, count, barcodes, first, number, 9);
                    return;
                case 5:
                    {
                        List<string> a = Answer(f, ResultOk, start, count);
                        a.Add(inputGroup);
                        for (int g = 1; g <= 5; g++)
                        {
                            a.Add(inputPins[g]);
                            a.Add(inputSeqs[g]);
                        }
                        link?.Send(a);
                        return;
                    }
                case 6:
                    {
                        List<string> a = Answer(f, ResultOk, start, count);
                        a.Add(outputGroup);
                        for (int g = 1; g <= 5; g++)
                        {
                            a.Add(outputPins[g]);
                        }
                        link?.Send(a);
                        return;
                    }
                case 7:
                    if (!InRange(first, number, 99))
                    {
                        link?.Send(Answer(f, ResultBadRequest, start, count));
                        return;
                    }
                    for (int p = first; p < first + number; p++)
                    {
                        // A single read echoes the start as sent; a read-all numbers its frames.
                        List<string> a = Answer(f, ResultOk, number == 1 ? start : p.ToString("00"), "01");
                        a.AddRange(programs[p]);
                        link?.Send(a);
                        Pause(number);
                    }
                    return;
                case 8:
                    if (!InRange(first, number, 99))
                    {
                        link?.Send(Answer(f, ResultBadRequest, start, count));
                        return;
                    }
                    for (int p = first; p < first + number; p += 10)
                    {
                        int n = Math.Min(10, first + number - p);
                        List<string> a = Answer(f, ResultOk, p.ToString("00"), n.ToString("00"));
                        for (int i = p; i < p + n; i++)
                        {
                            a.Add(programs[i][ProgName]);
                        }
                        link?.Send(a);
                        Pause(number);
                    }
                    return;
                default:
                    link?.Send(Answer(f, ResultBadRequest, start, count));
                    return;
            }
        }

        /// <summary>
        /// BK1 item as read: item 4 is the SEQ running now, items 6 and 7 the ext input and output
        /// groups that BK5 and BK6 also carry.
        /// </summary>
        private string ControllerItem(int item)
        {
            switch (item)
            {
                case ItemCurrentSeq:
                    return currentSeq.ToString("00");
                case ItemInputGroup:
                    return inputGroup;
                case ItemOutputGroup:
                    return outputGroup;
                default:
                    return controller[item];
            }
        }

        private void SendItems(string[] f, string start, string count, string[] items, int first, int number, int last)
        {
            if (!InRange(first, number, last))
            {
                link?.Send(Answer(f, ResultBadRequest, start, count));
                return;
            }
            List<string> a = Answer(f, ResultOk, start, count);
            for (int i = first; i < first + number; i++)
            {
                a.Add(items[i]);
            }
            link?.Send(a);
        }

        /// <summary>
        /// Between the frames of a multi-frame answer, so the program reads them whole.
        /// </summary>
        private static void Pause(int frames)
        {
            if (frames > 1)
            {
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// CMD203 writes a block: F13 start, F14 count, data from F15. The answer carries no data.
        /// </summary>
        private void Answer203(string[] f)
        {
            int block = Num(f[12], 0);
            string start = Part(f, 13);
            string count = Part(f, 14);
            int first = Num(start, 0);
            int number = Num(count, 0);
            string[] data = new string[Math.Max(0, f.Length - 15)];
            Array.Copy(f, 15, data, 0, data.Length);
            bool ok;

            switch (block)
            {
                case 1:
                    ok = data.Length == 24;
                    if (ok)
                    {
                        for (int i = 1; i <= 24; i++)
                        {
                            if (i != ItemCurrentSeq)
                            {
                                controller[i] = data[i - 1];
                            }
                        }
                        inputGroup = controller[ItemInputGroup];
                        outputGroup = controller[ItemOutputGroup];
                        SeqLimits(out int low, out int high);
                        if (currentSeq < low || currentSeq > high)
                        {
                            currentSeq = low;
                            screwCount = 0;
                        }
                    }
                    break;
                case 2:
                    ok = StoreItems(toolMacs, first, number, data, 19);
                    break;
                case 3:
                    ok = StoreItems(seqGroups, first, number, data, 99);
                    break;
                case 4:
                    ok = StoreItems(barcodes, first, number, data, 9);
                    break;
                case 5:
                    ok = data.Length == 11;
                    if (ok)
                    {
                        inputGroup = data[0];
                        controller[ItemInputGroup] = inputGroup;
                        for (int g = 1; g <= 5; g++)
                        {
                            inputPins[g] = data[2 * g - 1];
                            inputSeqs[g] = data[2 * g];
                        }
                    }
                    break;
                case 6:
                    ok = data.Length == 6;
                    if (ok)
                    {
                        outputGroup = data[0];
                        controller[ItemOutputGroup] = outputGroup;
                        for (int g = 1; g <= 5; g++)
                        {
                            outputPins[g] = data[g];
                        }
                    }
                    break;
                case 7:
                    ok = data.Length == ProgramFields && first >= 1 && first <= 99;
                    if (ok)
                    {
                        programs[first] = data;
                    }
                    break;
                case 8:
                    ok = InRange(first, number, 99) && data.Length >= number;
                    if (ok)
                    {
                        for (int i = 0; i < number; i++)
                        {
                            programs[first + i][ProgName] = data[i].PadRight(12, '_');
                        }
                    }
                    break;
                default:
                    ok = false;
                    break;
            }
            if (!ok)
            {
                Frame.Log(Who, "CMD203 block " + f[12] + " not taken");
            }
            link?.Send(Answer(f, ok ? ResultOk : ResultBadRequest, start, count));
        }

        /// <summary>
        /// True when items first..first + number - 1 lie in 1..last and number is at least 1.
        /// </summary>
        private static bool InRange(int first, int number, int last)
        {
            return first >= 1 && number >= 1 && first + number - 1 <= last;
        }

        private static bool StoreItems(string[] items, int first, int number, string[] data, int last)
        {
            if (!InRange(first, number, last) || data.Length < number)
            {
                return false;
            }
            for (int i = 0; i < number; i++)
            {
                items[first + i] = data[i];
            }
            return true;
        }

        #endregion

        #region frames the controller starts

        /// <summary>
        /// REQ201: F10 running number, F11 device type, F12 device ID, F13 SN, F14 tool SN, F15
        /// operation mode, F16 external SEQ control as the controller sends it (the program inverts
        /// it: 0 means ExtSeqCtrl "1"), F17 job, F18 SEQ, F19 program, F20 tool, F21 BLE link
        /// (1 = tool connected), F22 tool status (0 off in setting mode, 2 on), F23 NS/AS,
        /// F24 screws "ccc/ttt".
        /// </summary>
        private void SendHeartbeat()
        {
            lock (sync)
            {
                if (link == null || !link.IsOpen)
                {
                    return;
                }
                int program = ProgramOfSeq(currentSeq);
                List<string> a = Frame.Header("REQ201");
                a.AddRange(new[]
                {
                    string.Empty,
                    NextRunningNo(),
                    DeviceType,
                    controller[ItemDeviceID],
                    DeviceSN,
                    ToolSN,
                    controller[ItemOperationMode],
                    controller[ItemExtSeqCtrl] == "1" ? "0" : "1",
                    "01",
                    currentSeq.ToString("00"),
                    program.ToString("00"),
                    ToolOfSeq(currentSeq),
                    "1",
                    settingMode ? "0" : "2",
                    "0",
                    string.Format("{0:000}/{1:000}", screwCount, ScrewTotal(program))
                });
                link?.Send(a);
            }
        }

        /// <summary>
        /// DATA200, one fastening with the program of the running SEQ: F10 running number, F11
        /// device type, F12 device ID, F13 SN, F14 tool SN, F15 result count, F16 job, F17 SEQ,
        /// F18 program, F19 program name, F20 tool, F21 time (s), F22 thread (impacts), F23 screws
        /// "ccc/ttt", F24 inc/dec, F25 OK / NG / OKALL, F26 NS/AS, F27 force, F28 impacts set,
        /// F29 temperature. Every sixth fastening overshoots the impact limit and is NG; the
        /// others count a screw, the last screw of the program is OKALL and moves to the next SEQ
        /// between BK1's start and end SEQ.
        /// </summary>
        private void SendData(bool now)
        {
            lock (sync)
            {
                if (link == null || !link.IsOpen || (settingMode && !now))
                {
                    return;
                }
                int seq = currentSeq;
                int program = ProgramOfSeq(seq);
                string[] prog = programs[program];
                int total = ScrewTotal(program);
                int impacts = Num(prog[ProgImpacts], 5);
                int limit = Num(prog[ProgLimit], 3);

                deviceCount++;
                bool ng = deviceCount % 6 == 0;
                int thread = ng ? impacts + limit + 1 : impacts + deviceCount % 3 - 1;
                string status;
                if (ng)
                {
                    ngCount++;
                    status = "NG";
                }
                else
                {
                    okCount++;
                    screwCount++;
                    status = screwCount >= total ? "OKALL" : "OK";
                }
                string screws = string.Format("{0:000}/{1:000}", screwCount, total);
                double seconds = 0.4 + thread * 0.08;

                List<string> a = Frame.Header("DATA200");
                a.AddRange(new[]
                {
                    string.Empty,
                    NextRunningNo(),
                    DeviceType,
                    controller[ItemDeviceID],
                    DeviceSN,
                    ToolSN,
                    deviceCount.ToString("0000"),
                    "01",
                    seq.ToString("00"),
                    program.ToString("00"),
                    prog[ProgName],
                    ToolOfSeq(seq),
                    seconds.ToString("0.00", CultureInfo.InvariantCulture),
                    thread.ToString("0000"),
                    screws,
                    "0",
                    status,
                    "0",
                    prog[ProgForce],
                    prog[ProgImpacts],
                    "36"
                });
                link?.Send(a);

                if (status == "OKALL")
                {
                    screwCount = 0;
                    SeqLimits(out int low, out int high);
                    currentSeq = seq >= high || seq < low ? low : seq + 1;
                }
            }
        }

        #endregion

        private static int Clamp(int value, int low, int high)
        {
            return Math.Max(low, Math.Min(high, value));
        }
    }
}
