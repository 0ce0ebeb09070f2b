// Stand-in for the torque-tool controllers and tools (PTM, PTT, TCC), for trying and testing the
// program on this machine. This file: the PTT tools.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using static DeviceSim.Frame;

namespace DeviceSim
{
    /// <summary>
    /// Several PTT tools, each its own TCP client of the program's server. A tightening (a curve)
    /// runs on the program's request, on 'data', and every few seconds after 'auto'.
    /// </summary>
    internal class PttTools : ISimDevice
    {
        private readonly List<PttTool> tools = new List<PttTool>();
        private Timer autoTimer;

        public PttTools(string host, int port, int count)
        {
            for (int i = 1; i <= Math.Max(1, count); i++)
            {
                tools.Add(new PttTool(i, host, port));
            }
        }

        public void Start()
        {
            foreach (PttTool tool in tools)
            {
                tool.Start();
            }
            autoTimer = new Timer(_ => TightenAll(), null, Timeout.Infinite, Timeout.Infinite);
        }

        private void TightenAll()
        {
            foreach (PttTool tool in tools)
            {
                tool.Tighten();
            }
        }

        public void Stop()
        {
            autoTimer?.Dispose();
            foreach (PttTool tool in tools)
            {
                tool.Stop();
            }
        }

        public bool Command(string[] words)
        {
            switch (words[0].ToLowerInvariant())
            {
                case "data":
                    TightenAll();
                    return true;
                case "auto":
                    int seconds = words.Length > 1 ? Math.Max(0, Num(words[1])) : 0;
                    int period = seconds > 0 ? seconds * 1000 : Timeout.Infinite;
                    autoTimer.Change(period, period);
                    Frame.Log("PTT", seconds > 0 ? "a curve every " + seconds + " s" : "curves on the program's request and on 'data'");
                    return true;
                case "status":
                    foreach (PttTool tool in tools)
                    {
                        tool.ShowStatus();
                    }
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// One PTT tool. It connects to the program's server (again every 2 s while it can't), sends
    /// its name (binary 0x0A), and after the program's request "3B 2C 02 10 12" a tightening curve
    /// (binary 0x09 points, from a simple torque/angle-over-time model of the running job and
    /// sequence). It answers the ASCII commands from the settings it holds and is written.
    ///
    /// ASCII fields as Controller_PTT builds and parses them: a command is F0 "CMDnnn", F1..F8
    /// time header, F9 "1", F10.. payload, last field the instruction number N; an answer is
    /// F0 "ANSnnn", F1..F8 time header, F9.. payload, last field the N it answers.
    /// </summary>
    internal class PttTool
    {
        public const int JobCount = 20;
        public const int SeqCount = 15;

        private readonly int number;
        private readonly string host;
        private readonly int port;
        private readonly string who;
        private readonly string name;
        private readonly string toolSN;
        private readonly string deviceSN;
        private readonly object sync = new object();
        private volatile bool stopped;
        private Link link;

        // Controller settings in CMD103 payload order: 0 device ID, 1 dynamic torque, 2 gate,
        // 3 operation, 4 OKALL signal, 5 batch, 6 network, 7 buzzer, 8 language, 9 forward/reverse,
        // 10 locked, 11 tool start, 12 barcode enable, 13 start signal.
        private readonly string[] settings;

        // Jobs 1..20: name, direction, force, RPM. Sequences [job, 1..15]: name, repeat, joint
        // type, torque unit, NG stop, OKALL stop, OK alarm time, OKALL alarm time, display.
        // Steps [job, seq]: step name, target option, RPM, target angle, target torque,
        // direction, delay time, high angle, low angle, high torque, low torque.
        private readonly string[][] jobs = new string[JobCount + 1][];
        private readonly string[,][] seqs = new string[JobCount + 1, SeqCount + 1][];
        private readonly List<string[]>[,] steps = new List<string[]>[JobCount + 1, SeqCount + 1];
        private readonly Dictionary<string, string> toolControl = new Dictionary<string, string>();
        private int currentJob = 1;
        private int currentSeq = 1;
        private int tightenings;
        private bool curveRunning;

        public PttTool(int number, string host, int port)
        {
            this.number = number;
            this.host = host;
            this.port = port;
            who = "PTT" + number;
            name = "PTT" + number.ToString("000");
            toolSN = "SIM_PTT_T" + number.ToString("000");
            deviceSN = "SIM_PTT_C" + number.ToString("000");
            settings = new[] { number.ToString(), "0", "0", "0", "1", "0", "1", "0", "0", "0", "0", "0", "0", "0" };

            for (int j = 1; j <= JobCount; j++)
            {
                jobs[j] = new[] { "JOB" + j.ToString("00"), "1", "5", "5" };
                for (int s = 1; s <= SeqCount; s++)
                {
                    seqs[j, s] = new[] { "SEQ" + s.ToString("00"), s <= 3 ? "2" : "0", "0", "1", "0", "0", "0.5", "1.0", "1" };
                    steps[j, s] = new List<string[]> { DefaultStep(s) };
                }
            }
        }

        /// <summary>
        /// One torque step: 300 rpm to a torque of 2.0 N.m + 0.5 per sequence, +-10 %.
        /// </summary>
        private static string[] DefaultStep(int seq)
        {
            double torque = 2.0 + 0.5 * (seq - 1);
            return new[]
            {
                "******", "2", "300", "0", Torque(torque), "1", "0.0", "9999", "0", Torque(torque * 1.1), Torque(torque * 0.9)
            };
        }

        public void Start()
        {
            Thread thread = new Thread(ConnectLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            stopped = true;
            link?.Close();
        }

        public void ShowStatus()
        {
            lock (sync)
            {
                Frame.Log(who, string.Format("{0}, name {1}, job {2} seq {3}, {4} tightenings{5}",
                    link != null && link.IsOpen ? "connected" : "not connected", name, currentJob, currentSeq,
                    tightenings, curveRunning ? ", curve running" : string.Empty));
            }
        }

        private void ConnectLoop()
        {
            Link.ConnectLoop(host, port, who, () => stopped, newLink =>
            {
                link = newLink;
                SendName();
            }, OnAscii, OnBinary);
        }

        #region binary frames

        private void SendName()
        {
            byte[] frame = Frame.Binary(0x0A, Encoding.ASCII.GetBytes(name));
            Frame.Log(who, "< name " + name + ": " + Frame.Hex(frame));
            link?.Send(frame);
        }

        private void OnBinary(byte[] frame)
        {
            byte cmd = frame.Length > 3 ? frame[3] : (byte)0;
            switch (cmd)
            {
                case 0x10:
                    // Sent to every taken tool when the user takes tools ("Turn Tool").
                    Frame.Log(who, "> " + Frame.Hex(frame) + " (curve request)");
                    Tighten();
                    break;
                case 0x01:
                    // "Setup Tool" (3B 2C 03 01 01 05): nothing to send back.
                    Frame.Log(who, "> " + Frame.Hex(frame) + " (setup tool)");
                    break;
                default:
                    Frame.Log(who, "> " + Frame.Hex(frame) + " (not known)");
                    break;
            }
        }

        /// <summary>
        /// Runs one tightening and sends its curve on a thread of its own; nothing while a curve
        /// is still being sent or the tool isn't connected.
        /// </summary>
        public void Tighten()
        {
            lock (sync)
            {
                if (link == null || !link.IsOpen || curveRunning)
                {
                    return;
                }
                curveRunning = true;
            }
            Thread thread = new Thread(SendCurve);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// The curve of the running job and sequence (Tightening.Curve: the first step's speed,
        /// the last step's target torque), sent as 0x09 points: time in ms, torque in 1/100 of
        /// the unit, angle in degrees (each 16 bits, high byte first). The name goes first, so the
        /// program learns it even when it missed the one sent on connecting.
        /// </summary>
        private void SendCurve()
        {
            double target;
            double rpm;
            lock (sync)
            {
                List<string[]> list = steps[currentJob, currentSeq];
                target = ParseDouble(list[list.Count - 1][4], 1.0);
                rpm = ParseDouble(list[0][2], 300);
                tightenings++;
            }

            SendName();
            List<double[]> points = Tightening.Curve(target, rpm);
            Frame.Log(who, string.Format("< curve of {0} points to {1} (job {2} seq {3})",
                points.Count, target.ToString("0.00", CultureInfo.InvariantCulture), currentJob, currentSeq));
            foreach (double[] point in points)
            {
                if (link == null || !link.IsOpen)
                {
                    break;
                }
                link.Send(Point((int)point[0], (int)Math.Round(point[1] * 100), (int)Math.Round(point[2])));
                Thread.Sleep(10);
            }

            lock (sync)
            {
                curveRunning = false;
            }
        }

        /// <summary>
        /// A 0x09 point frame: 3B 2C 09 09 tool T_hi T_lo Q_hi Q_lo A_hi A_lo CS AA BB. A torque
        /// that would put a frame marker into the bytes is raised by 1/100.
        /// </summary>
        private byte[] Point(int time, int torque, int angle)
        {
            while (true)
            {
                byte[] frame = Frame.Binary(0x09, (byte)number,
                    (byte)(time >> 8), (byte)time, (byte)(torque >> 8), (byte)torque, (byte)(angle >> 8), (byte)angle);
                if (frame != null)
                {
                    return frame;
                }
                torque++;
            }
        }

        #endregion

        #region ASCII commands

        private void OnAscii(string[] f)
        {
            if (f.Length < 11 || !f[0].StartsWith("CMD"))
            {
                Frame.Log(who, "not a PTT command");
                return;
            }
            string code = f[0].Substring(3);
            string n = f[f.Length - 1];
            List<string> a;
            lock (sync)
            {
                switch (code)
                {
                    case "108":
                        a = Answer(code);
                        a.AddRange(new[]
                        {
                            settings[12], settings[5], settings[0], settings[1], settings[2], settings[3], settings[13],
                            currentJob.ToString(), currentSeq.ToString(), Enabled(), settings[4], toolSN, deviceSN,
                            settings[6], settings[7], settings[8], settings[9], settings[10], settings[11]
                        });
                        break;
                    case "116":
                        a = Answer(code);
                        a.AddRange(new[] { "36", toolSN, tightenings.ToString(), "100", "1500", "0.5", "12.0" });
                        break;
                    case "129":
                        AnswerJob(code, Num(f[10]), n);
                        return;
                    case "128":
                        AnswerSteps(code, Num(f[10]), f.Length > 12 ? Num(f[11]) : 0, n);
                        return;
                    case "131":
                        a = Answer(code);
                        for (int j = 1; j <= JobCount; j++)
                        {
                            a.Add(jobs[j][0]);
                        }
                        break;
                    case "100":
                        // The program's acknowledgement of a REQ101: no answer.
                        return;
                    default:
                        a = WriteAnswer(code, Write(code, f));
                        break;
                }
            }
            a.Add(n);
            link?.Send(Frame.ToText(a));
        }

        private static List<string> Answer(string code)
        {
            return Frame.Header("ANS" + code);
        }

        private string Enabled()
        {
            string value;
            return toolControl.TryGetValue("enabled", out value) ? value : "1";
        }

        /// <summary>
        /// ANS129, three frames (sequences 1, 6 and 11): F9 job ID, F10 name, F11 first sequence,
        /// F12 direction, F13 force, F14 RPM, F15.. five sequences of nine fields, F60 N.
        /// </summary>
        private void AnswerJob(string code, int job, string n)
        {
            if (job < 1 || job > JobCount)
            {
                Frame.Log(who, "no job " + job);
                return;
            }
            for (int start = 1; start <= SeqCount; start += 5)
            {
                List<string> a = Answer(code);
                a.AddRange(new[] { job.ToString(), jobs[job][0], start.ToString(), jobs[job][1], jobs[job][2], jobs[job][3] });
                for (int s = start; s < start + 5; s++)
                {
                    a.AddRange(seqs[job, s]);
                }
                a.Add(n);
                link?.Send(Frame.ToText(a));
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// ANS128, a frame per step: F9 job, F10 sequence, F11 step name, F12 "kkkk/nnnn", F13..F22
        /// target option, RPM, target angle, target torque, direction, delay, high/low angle,
        /// high/low torque, F23 N.
        /// </summary>
        private void AnswerSteps(string code, int job, int seq, string n)
        {
            if (job < 1 || job > JobCount || seq < 1 || seq > SeqCount)
            {
                Frame.Log(who, "no job " + job + " sequence " + seq);
                return;
            }
            List<string[]> list = steps[job, seq];
            for (int k = 1; k <= list.Count; k++)
            {
                List<string> a = Answer(code);
                a.AddRange(new[] { job.ToString(), seq.ToString(), list[k - 1][0], k.ToString("0000") + "/" + list.Count.ToString("0000") });
                for (int i = 1; i <= 10; i++)
                {
                    a.Add(list[k - 1][i]);
                }
                a.Add(n);
                link?.Send(Frame.ToText(a));
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// A write answer: F9 device ID, F10 tool SN, F11 device SN, F12 "1" taken / "0" not,
        /// then N.
        /// </summary>
        private List<string> WriteAnswer(string code, bool ok)
        {
            List<string> a = Answer(code);
            a.AddRange(new[] { settings[0], toolSN, deviceSN, ok ? "1" : "0" });
            return a;
        }

        /// <summary>
        /// Stores what a write command carries (payload F10 up to the N field); false when it
        /// doesn't fit.
        /// </summary>
        private bool Write(string code, string[] f)
        {
            int last = f.Length - 2;
            switch (code)
            {
                case "103":
                    // F10..F23 in settings order.
                    if (last != 23)
                    {
                        return false;
                    }
                    Array.Copy(f, 10, settings, 0, settings.Length);
                    return true;
                case "127":
                    {
                        // F10 job, F11 name, F12 first sequence, F13 count, F14..F16 direction,
                        // force, RPM, F17.. count x nine sequence fields.
                        int job = Num(f[10]);
                        int start = Num(f[12]);
                        int count = Num(f[13]);
                        if (job < 1 || job > JobCount || start < 1 || count < 0 || start + count - 1 > SeqCount || last != 16 + 9 * count)
                        {
                            return false;
                        }
                        jobs[job] = new[] { f[11], f[14], f[15], f[16] };
                        for (int i = 0; i < count; i++)
                        {
                            string[] seq = new string[9];
                            Array.Copy(f, 17 + 9 * i, seq, 0, 9);
                            seqs[job, start + i] = seq;
                        }
                        return true;
                    }
                case "126":
                    {
                        // F10 job, F11 sequence, F12 step name, F13 "k/n", F14..F23 the step,
                        // F24..F27 "0".
                        int job = Num(f[10]);
                        int seq = Num(f[11]);
                        string[] kn = f.Length > 13 ? f[13].Split('/') : new string[0];
                        int k = kn.Length == 2 ? Num(kn[0]) : 0;
                        int total = kn.Length == 2 ? Num(kn[1]) : 0;
                        if (job < 1 || job > JobCount || seq < 1 || seq > SeqCount || k < 1 || k > total || last < 23)
                        {
                            return false;
                        }
                        List<string[]> list = steps[job, seq];
                        SetCount(list, total, () => DefaultStep(seq));
                        string[] step = new string[11];
                        step[0] = f[12];
                        Array.Copy(f, 14, step, 1, 10);
                        list[k - 1] = step;
                        return true;
                    }
                case "130":
                    // F10.. one name per job.
                    if (last - 9 != JobCount)
                    {
                        return false;
                    }
                    for (int j = 1; j <= JobCount; j++)
                    {
                        jobs[j][0] = f[9 + j];
                    }
                    return true;
                case "104":
                    {
                        int job = Num(f[10]);
                        int seq = f.Length > 12 ? Num(f[11]) : 0;
                        if (job < 1 || job > JobCount || seq < 1 || seq > SeqCount)
                        {
                            return false;
                        }
                        currentJob = job;
                        currentSeq = seq;
                        return true;
                    }
                case "151":
                    // F10 function, F11 command "1"/"0", F12 "0": kept per function; the last one
                    // also counts as the tool's enable state shown in ANS108.
                    if (last < 11)
                    {
                        return false;
                    }
                    toolControl[f[10]] = f[11];
                    toolControl["enabled"] = f[11];
                    return true;
                default:
                    Frame.Log(who, "command " + code + " not known");
                    return false;
            }
        }

        #endregion
    }
}
