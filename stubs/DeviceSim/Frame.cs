// Stand-in for the torque-tool controllers and tools (PTM, PTT, TCC), for trying and testing the
// program on this machine. This file: the frame helpers the three device parts share.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Form_MAIN.Src.Model;

namespace DeviceSim
{
    /// <summary>
    /// ASCII frames "{F0,F1,...,Fn}" with their time header (F1..F8) and checksum (F9), built and
    /// checked with the program's own CommFunction, and the binary PTT frames
    /// "3B 2C LEN CMD DATA.. CS AA BB".
    /// </summary>
    internal static class Frame
    {
        private static readonly CommFunction commFunc = new CommFunction();
        private static readonly object consoleLock = new object();

        /// <summary>A whole number in invariant form, or fallback.</summary>
        public static int Num(string text, int fallback = -1)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        /// <summary>A number in invariant form, or fallback.</summary>
        public static double ParseDouble(string text, double fallback)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        /// <summary>The field at index of a received frame or payload, or "" past its end.</summary>
        public static string Part(string[] f, int index)
        {
            return index < f.Length ? f[index] : string.Empty;
        }

        /// <summary>
        /// Steps runningNo on to the next running number of a frame the device starts: 1..255,
        /// 255 wraps to 1.
        /// </summary>
        public static int NextRunningNo(ref int runningNo)
        {
            runningNo = runningNo >= 255 ? 1 : runningNo + 1;
            return runningNo;
        }

        /// <summary>
        /// Makes a step list hold count steps: cut at the end, or filled up with newStep().
        /// </summary>
        public static void SetCount(List<string[]> steps, int count, Func<string[]> newStep)
        {
            while (steps.Count < count)
            {
                steps.Add(newStep());
            }
            if (steps.Count > count)
            {
                steps.RemoveRange(count, steps.Count - count);
            }
        }

        /// <summary>A torque as the settings frames carry it: 000.0000.</summary>
        public static string Torque(double value)
        {
            return value.ToString("000.0000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// F0 tag, F1..F6 YYYY MM DD hh mm ss, F7 their sum, F8 the sum + 5438, as the program's
        /// command builders write them.
        /// </summary>
        public static List<string> Header(string tag)
        {
            DateTime now = DateTime.Now;
            int sum = now.Year + now.Month + now.Day + now.Hour + now.Minute + now.Second;
            return new List<string>
            {
                tag,
                now.Year.ToString("0000"),
                now.Month.ToString("00"),
                now.Day.ToString("00"),
                now.Hour.ToString("00"),
                now.Minute.ToString("00"),
                now.Second.ToString("00"),
                sum.ToString(),
                (sum + 5438).ToString()
            };
        }

        /// <summary>
        /// The checksum as controller_PTM computes it (SetDictionaryCheckSum): CheckSumFunc over
        /// "," + F10 + "," + F11 + ... + "," + Fn, left-padded with '0' to four characters.
        /// </summary>
        public static string CheckSum(IList<string> fields)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 10; i < fields.Count; i++)
            {
                text.Append(',');
                text.Append(fields[i]);
            }
            return commFunc.CheckSumFunc(text.ToString()).PadLeft(4, '0');
        }

        /// <summary>
        /// True when F9 of a received frame matches the checksum of F10..Fn.
        /// </summary>
        public static bool IsCheckSumOk(string[] fields)
        {
            return fields.Length > 10 && fields[9] == CheckSum(fields);
        }

        /// <summary>
        /// Puts the checksum into F9 (the list must hold F0..F9 at least) and returns the frame
        /// text.
        /// </summary>
        public static string Seal(List<string> fields)
        {
            fields[9] = CheckSum(fields);
            return ToText(fields);
        }

        /// <summary>
        /// The frame text, made by the program's DictionaryValueToString so both agree on the
        /// form "{F0,F1,...,Fn}".
        /// </summary>
        public static string ToText(IList<string> fields)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            for (int i = 0; i < fields.Count; i++)
            {
                dict.Add("str" + (i + 1).ToString("00"), fields[i]);
            }
            return commFunc.DictionaryValueToString(dict);
        }

        /// <summary>
        /// A binary PTT frame 3B 2C LEN CMD DATA.. CS AA BB, where LEN counts the bytes after it up
        /// to CS and CS = (LEN + CMD + DATA..) &amp; 0xFF, as Controller_PTT.IsMatchCheckSum checks.
        /// Returns null when the bytes from LEN to CS hold 3B 2C or AA BB, which the program's
        /// frame finder would take for a frame start or end; the caller then changes a value.
        /// </summary>
        public static byte[] Binary(byte cmd, params byte[] data)
        {
            List<byte> body = new List<byte>();
            body.Add((byte)(data.Length + 2));
            body.Add(cmd);
            body.AddRange(data);
            int sum = 0;
            foreach (byte b in body)
            {
                sum += b;
            }
            body.Add((byte)(sum & 0xFF));

            for (int i = 0; i + 1 < body.Count; i++)
            {
                if ((body[i] == 0x3B && body[i + 1] == 0x2C) || (body[i] == 0xAA && body[i + 1] == 0xBB))
                {
                    return null;
                }
            }

            List<byte> frame = new List<byte> { 0x3B, 0x2C };
            frame.AddRange(body);
            frame.Add(0xAA);
            frame.Add(0xBB);
            return frame.ToArray();
        }

        /// <summary>
        /// Bytes as hex text "3B 2C 02 10 12", for the console.
        /// </summary>
        public static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace('-', ' ');
        }

        public static void Log(string who, string text)
        {
            lock (consoleLock)
            {
                Console.WriteLine("{0:HH:mm:ss.fff} {1} {2}", DateTime.Now, who, text);
            }
        }
    }

    /// <summary>
    /// Cuts a received byte stream into frames: ASCII "{...}" frames (returned as their fields,
    /// braces removed) and binary frames starting 3B 2C (returned as bytes, LEN deciding their
    /// length; an AA BB trailer after them is dropped). Bytes outside frames are skipped, and a
    /// frame split over two reads is kept until its end arrives.
    /// </summary>
    internal class FrameReader
    {
        private readonly List<byte> buffer = new List<byte>();

        public void Append(byte[] bytes, int count)
        {
            if (buffer.Count > 65536)
            {
                // A frame that never ends: give it up.
                buffer.Clear();
            }
            for (int i = 0; i < count; i++)
            {
                buffer.Add(bytes[i]);
            }
        }

        /// <summary>
        /// Takes the next whole frame: either ascii or binary is set. False when none is complete
        /// yet.
        /// </summary>
        public bool TryTake(out string[] ascii, out byte[] binary)
        {
            ascii = null;
            binary = null;
            while (buffer.Count > 0)
            {
                if (buffer[0] == (byte)'{')
                {
                    int end = buffer.IndexOf((byte)'}');
                    if (end < 0)
                    {
                        return false;
                    }
                    string text = Encoding.ASCII.GetString(buffer.GetRange(1, end - 1).ToArray());
                    buffer.RemoveRange(0, end + 1);
                    ascii = text.Split(',');
                    return true;
                }
                if (buffer[0] == 0x3B)
                {
                    if (buffer.Count < 3)
                    {
                        return false;
                    }
                    if (buffer[1] == 0x2C)
                    {
                        int total = 3 + buffer[2];
                        if (buffer.Count < total)
                        {
                            return false;
                        }
                        binary = buffer.GetRange(0, total).ToArray();
                        buffer.RemoveRange(0, total);
                        if (buffer.Count >= 2 && buffer[0] == 0xAA && buffer[1] == 0xBB)
                        {
                            buffer.RemoveRange(0, 2);
                        }
                        return true;
                    }
                }
                buffer.RemoveAt(0);
            }
            return false;
        }
    }

    /// <summary>
    /// One TCP connection of a device: a thread reads it and hands each whole frame on; sends are
    /// one write per frame. ASCII frames are shown on the console in both directions.
    /// </summary>
    internal class Link
    {
        private readonly Socket socket;
        private readonly string who;
        private readonly object sendLock = new object();
        private volatile bool open = true;

        public Link(Socket socket, string who)
        {
            this.socket = socket;
            this.who = who;
            socket.NoDelay = true;
        }

        public bool IsOpen
        {
            get { return open; }
        }

        /// <summary>
        /// Connects to host:port until stopped says so, retrying every 2 s: each new link is handed
        /// to connected, started with the two frame handlers, and waited on until it closes.
        /// </summary>
        public static void ConnectLoop(string host, int port, string who, Func<bool> stopped, Action<Link> connected,
            Action<string[]> onAscii, Action<byte[]> onBinary)
        {
            bool told = false;
            while (!stopped())
            {
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                try
                {
                    socket.Connect(host, port);
                }
                catch (SocketException ex)
                {
                    socket.Close();
                    if (!told)
                    {
                        Frame.Log(who, "can't connect to " + host + ":" + port + " (" + ex.Message + "), trying every 2 s");
                        told = true;
                    }
                    Thread.Sleep(2000);
                    continue;
                }
                told = false;
                ManualResetEvent closed = new ManualResetEvent(false);
                Link link = new Link(socket, who);
                Frame.Log(who, "connected to " + host + ":" + port + " from " + socket.LocalEndPoint);
                connected(link);
                link.Start(onAscii, onBinary, () => closed.Set());
                closed.WaitOne();
                Frame.Log(who, "disconnected");
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Starts the reading thread. onClosed runs once when the peer closes or the link fails.
        /// </summary>
        public void Start(Action<string[]> onAscii, Action<byte[]> onBinary, Action onClosed)
        {
            Thread thread = new Thread(() => ReadLoop(onAscii, onBinary, onClosed));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Send(string text)
        {
            Frame.Log(who, "< " + text);
            Send(Encoding.ASCII.GetBytes(text));
        }

        /// <summary>
        /// Seals an ASCII frame (Frame.Seal puts its checksum into F9) and sends it; nothing when
        /// the link is closed.
        /// </summary>
        public void Send(List<string> fields)
        {
            if (open)
            {
                Send(Frame.Seal(fields));
            }
        }

        public void Send(byte[] bytes)
        {
            if (!open)
            {
                return;
            }
            try
            {
                lock (sendLock)
                {
                    socket.Send(bytes);
                }
            }
            catch (Exception ex)
            {
                Frame.Log(who, "send failed: " + ex.Message);
                Close();
            }
        }

        public void Close()
        {
            open = false;
            try
            {
                socket.Close();
            }
            catch (Exception)
            {
            }
        }

        private void ReadLoop(Action<string[]> onAscii, Action<byte[]> onBinary, Action onClosed)
        {
            FrameReader reader = new FrameReader();
            byte[] bytes = new byte[8192];
            try
            {
                int count;
                while ((count = socket.Receive(bytes)) > 0)
                {
                    reader.Append(bytes, count);
                    string[] ascii;
                    byte[] binary;
                    while (reader.TryTake(out ascii, out binary))
                    {
                        try
                        {
                            if (ascii != null)
                            {
                                Frame.Log(who, "> {" + string.Join(",", ascii) + "}");
                                onAscii(ascii);
                            }
                            else
                            {
                                onBinary(binary);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A frame the device can't take is reported and skipped; the link stays.
                            Frame.Log(who, "frame not handled: " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (open)
                {
                    Frame.Log(who, "link error: " + ex.Message);
                }
            }
            open = false;
            socket.Close();
            onClosed();
        }
    }

    /// <summary>
    /// A simple model of one tightening, shared by the PTT tools and the TCC controller.
    /// </summary>
    internal static class Tightening
    {
        /// <summary>
        /// Points { time ms, torque, angle degrees }, one every 10 ms: run-down at rpm with a
        /// small friction torque (5 % of the target, rippling) for two turns, then the torque
        /// rises with the angle (target over 45 degrees) at a quarter of the speed until it
        /// reaches the target, holds for 50 ms and is released.
        /// </summary>
        public static List<double[]> Curve(double target, double rpm)
        {
            target = Math.Max(0.1, target);
            double degreesPerTick = Math.Max(1.0, rpm * 6.0 / 100.0);
            List<double[]> points = new List<double[]>();
            double friction = target * 0.05;
            double angle = 0;
            double time = 0;
            while (angle < 720)
            {
                points.Add(new[] { time, friction * (1 + 0.2 * Math.Sin(angle / 30.0)), angle });
                angle += degreesPerTick;
                time += 10;
            }
            double snug = angle;
            double torque = friction;
            while (torque < target)
            {
                angle += degreesPerTick / 4;
                torque = Math.Min(target, friction + (target - friction) * (angle - snug) / 45.0);
                points.Add(new[] { time, torque, angle });
                time += 10;
            }
            for (int i = 0; i < 5; i++)
            {
                points.Add(new[] { time, target, angle });
                time += 10;
            }
            points.Add(new[] { time, 0.0, angle });
            return points;
        }
    }
}
