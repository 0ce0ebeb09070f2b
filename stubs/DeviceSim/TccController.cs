// Stand-in for the torque-tool controllers and tools (PTM, PTT, TCC), for trying and testing the
// program on this machine. This file: the TCC controller.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using static DeviceSim.Frame;

namespace DeviceSim
{
    /// <summary>
    /// A TCC controller, laid out as README.md, "TCC frames", describes. It
    /// connects to the program's server (again every 2 s while it can't), answers every command
    /// from the settings it holds and is written, and sends a tightening result (DATA300) with
    /// its curve (DATA301) every few seconds.
    ///
    /// Command: F0 "CMDnnn", F1..F8 time header, F9 checksum over F10..Fn, F10..Fn-1 payload, Fn
    /// instruction number. Answer: F0 "ANSnnn", F1..F8, F9 checksum, F10 the command's
    /// instruction number, F11 status ("00" = OK), F12.. payload.
    /// </summary>
    internal class TccController : ISimDevice
    {
        private const string Who = "TCC";
        public const int JobCount = 10;
        public const int SeqCount = 15;
        public const int StepMax = 4;
        private const int SeqPerPacket = 5;
        private const int PointsPerPacket = 20;

        // Status codes. "00" is what the program takes as success; the others are this
        // stand-in's own codes (the program shows them as the error code).
        private const string StatusOk = "00";
        private const string StatusChecksum = "01";
        private const string StatusBadRequest = "02";

        private const string DeviceType = "1";
        private const string DeviceSN = "SIM_TCC_0001";
        private const string DeviceVer = "V1.20";
        private const string ToolSN = "SIM_TCC_T001";

        private readonly string host;
        private readonly int port;
        private readonly object sync = new object();
        private volatile bool stopped;
        private Link link;
        private Timer dataTimer;
        private int autoSeconds = 5;

        // Controller settings in CMD103 order: device ID, operation, OKALL, batch, network,
        // buzzer, language, tool start, barcode, gate, start signal.
        private readonly string[] settings = { "1", "0", "1", "0", "1", "0", "0", "0", "0", "0", "0" };

        // Jobs 1..10: name, direction, force, RPM. Sequences [job, 1..15]: the sequence block
        // without its ID (name, repeat, joint type, torque unit, NG stop, OKALL stop, OK alarm
        // time, OKALL alarm time, K value, torque offset). Steps [job, seq]: the step block from
        // its step name on (16 fields: name, target option, RPM, target angle, target torque,
        // direction, delay, high/low angle, high/low torque, optimization, threshold enable,
        // threshold torque, downshift torque, downshift RPM).
        private readonly string[][] jobs = new string[JobCount + 1][];
        private readonly string[,][] seqs = new string[JobCount + 1, SeqCount + 1][];
        private readonly List<string[]>[,] steps = new List<string[]>[JobCount + 1, SeqCount + 1];
        private readonly List<string[]> barcodes = new List<string[]>();
        private readonly Dictionary<string, int> toolControl = new Dictionary<string, int>();

        private int currentJob = 1;
        private int currentSeq = 1;
        private int screwCount;
        private int resultCount;
        private int runningNo;

        public TccController(string host, int port)
        {
            this.host = host;
            this.port = port;
            for (int j = 1; j <= JobCount; j++)
            {
                jobs[j] = new[] { "JOB" + j.ToString("00"), "1", "5", "5" };
                for (int s = 1; s <= SeqCount; s++)
                {
                    seqs[j, s] = new[] { "SEQ" + s.ToString("00"), s <= 2 ? "3" : "0", "0", "1", "0", "0", "0.5", "1.0", "1000", "+0" };
                    steps[j, s] = new List<string[]> { DefaultStep(s) };
                }
            }
            barcodes.Add(new[] { "CODE01", "1", "0", "6" });
            barcodes.Add(new[] { "CODE02", "2", "0", "6" });
        }

        /// <summary>
        /// One torque step at 300 rpm to 2.0 N.m + 0.5 per sequence, +-10 %.
        /// </summary>
        private static string[] DefaultStep(int seq)
        {
            double torque = 2.0 + 0.5 * (seq - 1);
            return new[]
            {
                "******", "2", "300", "0", Torque(torque), "1", "0.0", "9999", "0", Torque(torque * 1.1), Torque(torque * 0.9),
                "0", "0", Torque(0), Torque(0), "0"
            };
        }

        public void Start()
        {
            Thread thread = new Thread(ConnectLoop);
            thread.IsBackground = true;
            thread.Start();
            dataTimer = new Timer(_ => SendResult(), null, autoSeconds * 1000, autoSeconds * 1000);
        }

        public void Stop()
        {
            stopped = true;
            dataTimer?.Dispose();
            link?.Close();
        }

        public bool Command(string[] words)
        {
            switch (words[0].ToLowerInvariant())
            {
                case "data":
                    SendResult();
                    return true;
                case "auto":
                    autoSeconds = words.Length > 1 ? Math.Max(0, Num(words[1])) : 0;
                    int period = autoSeconds > 0 ? autoSeconds * 1000 : Timeout.Infinite;
                    dataTimer.Change(period, period);
                    Frame.Log(Who, autoSeconds > 0 ? "DATA300 every " + autoSeconds + " s" : "DATA300 only on 'data'");
                    return true;
                case "status":
                    lock (sync)
                    {
                        Frame.Log(Who, string.Format("{0}, job {1} seq {2}, screws {3}/{4}, {5} results",
                            link != null && link.IsOpen ? "connected" : "not connected", currentJob, currentSeq,
                            screwCount, ScrewTotal(currentJob, currentSeq), resultCount));
                    }
                    return true;
                default:
                    return false;
            }
        }

        private void ConnectLoop()
        {
            Link.ConnectLoop(host, port, Who, () => stopped, newLink => link = newLink,
                OnFrame, bytes => Frame.Log(Who, "binary frame ignored: " + Frame.Hex(bytes)));
        }

        #region commands

        private void OnFrame(string[] f)
        {
            if (f.Length < 11 || !f[0].StartsWith("CMD"))
            {
                Frame.Log(Who, "not a TCC command");
                return;
            }
            int code = Num(f[0].Substring(3));
            // The payload: F10 up to the instruction number.
            string[] p = new string[f.Length - 11];
            Array.Copy(f, 10, p, 0, p.Length);
            List<string> payload = new List<string>();
            string status;
            lock (sync)
            {
                if (!Frame.IsCheckSumOk(f))
                {
                    Frame.Log(Who, "checksum wrong, expected " + Frame.CheckSum(f));
                    status = StatusChecksum;
                }
                else
                {
                    status = Answer(code, p, payload) ? StatusOk : StatusBadRequest;
                }
            }
            if (status != StatusOk)
            {
                payload.Clear();
            }
            List<string> a = Frame.Header("ANS" + code);
            a.Add(string.Empty);
            a.Add(f[f.Length - 1]);
            a.Add(status);
            a.AddRange(payload);
            link?.Send(a);
        }

        /// <summary>
        /// Does one command: stores what a write carries, fills the payload of a read. False when
        /// the command doesn't fit what the controller holds.
        /// </summary>
        private bool Answer(int code, string[] p, List<string> payload)
        {
            switch (code)
            {
                case 108:
                    payload.Add(DeviceType);
                    payload.AddRange(settings);
                    payload.AddRange(new[] { DeviceSN, DeviceVer, ToolSN });
                    return true;
                case 103:
                    if (p.Length != settings.Length)
                    {
                        return false;
                    }
                    Array.Copy(p, settings, settings.Length);
                    return true;
                case 129:
                case 135:
                    {
                        int job = Num(Part(p, 0));
                        int start = Num(Part(p, 1));
                        if (!IsJob(job) || start < 1 || start > SeqCount)
                        {
                            return false;
                        }
                        int count = Math.Min(SeqPerPacket, SeqCount - start + 1);
                        payload.Add(job.ToString());
                        if (code == 129)
                        {
                            payload.AddRange(jobs[job]);
                        }
                        payload.Add(start.ToString());
                        payload.Add(count.ToString());
                        for (int s = start; s < start + count; s++)
                        {
                            payload.Add(s.ToString());
                            payload.AddRange(seqs[job, s]);
                        }
                        return true;
                    }
                case 133:
                    {
                        // JobID, name, direction, force, RPM, first sequence, count, blocks.
                        int job = Num(Part(p, 0));
                        if (!IsJob(job) || p.Length < 7 || !StoreSeqs(job, p, 5))
                        {
                            return false;
                        }
                        jobs[job] = new[] { p[1], p[2], p[3], p[4] };
                        return true;
                    }
                case 134:
                    {
                        int job = Num(Part(p, 0));
                        return IsJob(job) && StoreSeqs(job, p, 1);
                    }
                case 128:
                    {
                        int job = Num(Part(p, 0));
                        int seq = Num(Part(p, 1));
                        int n = Num(Part(p, 2));
                        if (!IsJob(job) || seq < 1 || seq > SeqCount || n < 1)
                        {
                            return false;
                        }
                        List<string[]> list = steps[job, seq];
                        payload.Add(job.ToString());
                        payload.Add(seq.ToString());
                        if (n > list.Count)
                        {
                            // No such step: "0/0" and an empty step, as the layout comment says.
                            payload.Add(list.Count == 0 ? "0/0" : n + "/" + list.Count);
                            payload.AddRange(EmptyStep());
                            return list.Count == 0;
                        }
                        payload.Add(n + "/" + list.Count);
                        payload.AddRange(list[n - 1]);
                        return true;
                    }
                case 132:
                    {
                        // JobID, SeqID, "n/total", then the 16 step fields.
                        int job = Num(Part(p, 0));
                        int seq = Num(Part(p, 1));
                        string[] nt = Part(p, 2).Split('/');
                        int n = nt.Length == 2 ? Num(nt[0]) : 0;
                        int total = nt.Length == 2 ? Num(nt[1]) : 0;
                        if (!IsJob(job) || seq < 1 || seq > SeqCount || n < 1 || n > total || total > StepMax || p.Length != 19)
                        {
                            return false;
                        }
                        List<string[]> list = steps[job, seq];
                        SetCount(list, total, () => DefaultStep(seq));
                        string[] step = new string[16];
                        Array.Copy(p, 3, step, 0, 16);
                        list[n - 1] = step;
                        return true;
                    }
                case 131:
                    payload.Add(JobCount.ToString());
                    for (int j = 1; j <= JobCount; j++)
                    {
                        payload.Add(jobs[j][0]);
                    }
                    return true;
                case 130:
                    {
                        int count = Num(Part(p, 0));
                        if (count < 0 || count > JobCount || p.Length < count + 1)
                        {
                            return false;
                        }
                        for (int j = 1; j <= count; j++)
                        {
                            jobs[j][0] = p[j];
                        }
                        return true;
                    }
                case 127:
                    payload.Add(barcodes.Count.ToString());
                    foreach (string[] barcode in barcodes)
                    {
                        payload.AddRange(barcode);
                    }
                    return true;
                case 126:
                    {
                        int count = Num(Part(p, 0));
                        if (count < 0 || p.Length < 1 + 4 * count)
                        {
                            return false;
                        }
                        barcodes.Clear();
                        for (int i = 0; i < count; i++)
                        {
                            barcodes.Add(new[] { p[1 + 4 * i], p[2 + 4 * i], p[3 + 4 * i], p[4 + 4 * i] });
                        }
                        return true;
                    }
                case 104:
                    {
                        int job = Num(Part(p, 0));
                        int seq = Num(Part(p, 1));
                        if (!IsJob(job) || seq < 1 || seq > SeqCount)
                        {
                            return false;
                        }
                        if (job != currentJob || seq != currentSeq)
                        {
                            screwCount = 0;
                        }
                        currentJob = job;
                        currentSeq = seq;
                        return true;
                    }
                case 151:
                    {
                        // 1 tightening data, 2 offline data, 3 connect data, 4 force connect:
                        // counted per function.
                        int function = Num(Part(p, 0));
                        if (function < 1 || function > 4)
                        {
                            return false;
                        }
                        int times;
                        toolControl.TryGetValue(p[0], out times);
                        toolControl[p[0]] = times + 1;
                        return true;
                    }
                default:
                    Frame.Log(Who, "command " + code + " not known");
                    return false;
            }
        }

        private static bool IsJob(int job)
        {
            return job >= 1 && job <= JobCount;
        }

        /// <summary>
        /// Stores sequence blocks: p[first] first sequence, p[first + 1] count, then count blocks
        /// of 11 fields (sequence ID first).
        /// </summary>
        private bool StoreSeqs(int job, string[] p, int first)
        {
            int start = Num(Part(p, first));
            int count = Num(Part(p, first + 1));
            if (start < 1 || count < 0 || start + count - 1 > SeqCount || p.Length != first + 2 + 11 * count)
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                int b = first + 2 + 11 * i;
                int seq = Num(p[b]);
                if (seq < 1 || seq > SeqCount)
                {
                    return false;
                }
                string[] block = new string[10];
                Array.Copy(p, b + 1, block, 0, 10);
                seqs[job, seq] = block;
            }
            return true;
        }

        private static string[] EmptyStep()
        {
            return new[] { "******", "0", "0", "0", Torque(0), "0", "0.0", "0", "0", Torque(0), Torque(0), "0", "0", Torque(0), Torque(0), "0" };
        }

        #endregion

        #region results

        /// <summary>
        /// Screws of a sequence: its tightening repeat (at least 1).
        /// </summary>
        private int ScrewTotal(int job, int seq)
        {
            return Math.Max(1, Num(seqs[job, seq][1]));
        }

        /// <summary>
        /// One tightening of the running job and sequence: DATA300 (F12.. graph number, job, seq,
        /// torque, torque unit, angle, time s, status, screws "ccc/ttt", tool SN), then its curve
        /// as DATA301 packets of up to 20 points (graph number, packet, packets, points, then
        /// time s, torque, angle per point). Every sixth tightening overshoots the high torque and
        /// is NG; the others count a screw, the last screw of the sequence is OKALL and moves on to
        /// the next sequence of the job with a repeat above 0.
        /// </summary>
        private void SendResult()
        {
            lock (sync)
            {
                if (link == null || !link.IsOpen)
                {
                    return;
                }
                int job = currentJob;
                int seq = currentSeq;
                List<string[]> list = steps[job, seq];
                string[] last = list.Count > 0 ? list[list.Count - 1] : DefaultStep(seq);
                double target = ParseDouble(last[4], 1.0);
                double high = ParseDouble(last[9], target * 1.1);
                double rpm = list.Count > 0 ? ParseDouble(list[0][2], 300) : 300;

                resultCount++;
                bool ng = resultCount % 6 == 0;
                double reached = ng ? Math.Max(high, target) * 1.05 : target;
                List<double[]> points = Tightening.Curve(reached, rpm);
                double[] end = points[points.Count - 2];
                int total = ScrewTotal(job, seq);
                string status;
                if (ng)
                {
                    status = "NG";
                }
                else
                {
                    screwCount++;
                    status = screwCount >= total ? "OKALL" : "OK";
                }
                long graphNo = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"), CultureInfo.InvariantCulture) * 100 + resultCount % 100;

                List<string> a = DeviceFrame("DATA300");
                a.AddRange(new[]
                {
                    graphNo.ToString(), job.ToString(), seq.ToString(), reached.ToString("0.000", CultureInfo.InvariantCulture),
                    seqs[job, seq][3], ((int)end[2]).ToString(), (end[0] / 1000.0).ToString("0.00", CultureInfo.InvariantCulture),
                    status, string.Format("{0:000}/{1:000}", screwCount, total), ToolSN
                });
                link?.Send(a);

                int packets = (points.Count + PointsPerPacket - 1) / PointsPerPacket;
                for (int k = 0; k < packets; k++)
                {
                    int count = Math.Min(PointsPerPacket, points.Count - k * PointsPerPacket);
                    List<string> c = DeviceFrame("DATA301");
                    c.AddRange(new[] { graphNo.ToString(), (k + 1).ToString(), packets.ToString(), count.ToString() });
                    for (int i = k * PointsPerPacket; i < k * PointsPerPacket + count; i++)
                    {
                        c.Add((points[i][0] / 1000.0).ToString("0.00", CultureInfo.InvariantCulture));
                        c.Add(points[i][1].ToString("0.000", CultureInfo.InvariantCulture));
                        c.Add(((int)points[i][2]).ToString());
                    }
                    link?.Send(c);
                    Thread.Sleep(5);
                }

                if (status == "OKALL")
                {
                    screwCount = 0;
                    currentSeq = NextSeq(job, seq);
                }
            }
        }

        /// <summary>
        /// The next sequence of the job with a repeat above 0 (wrapping), or the same one.
        /// </summary>
        private int NextSeq(int job, int seq)
        {
            for (int i = 1; i <= SeqCount; i++)
            {
                int s = (seq - 1 + i) % SeqCount + 1;
                if (Num(seqs[job, s][1]) > 0)
                {
                    return s;
                }
            }
            return seq;
        }

        /// <summary>
        /// F0..F11 of a frame the controller starts: F10 its running number, F11 "00".
        /// </summary>
        private List<string> DeviceFrame(string tag)
        {
            List<string> a = Frame.Header(tag);
            a.Add(string.Empty);
            a.Add(Frame.NextRunningNo(ref runningNo).ToString());
            a.Add(StatusOk);
            return a;
        }

        #endregion
    }
}
