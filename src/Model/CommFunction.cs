using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// Frame building, checksum, number-text conversions and log files shared by the product
    /// controllers. Callers hold an instance (often a static readonly field), so the members are
    /// instance members.
    /// </summary>
    public class CommFunction
    {
        /// <summary>
        /// Serialises log writes from the UI thread and the receive threads.
        /// </summary>
        private static readonly object logLock = new object();

        /// <summary>
        /// The frame checksum: the sum of the text's UTF-8 byte values (for the ASCII frames the
        /// controllers build, simply the sum of the character codes) modulo 0x10000, written as
        /// four upper-case hex digits. Example: "," + "1" + "," + "2" = 44 + 49 + 44 + 50 = 187
        /// gives "00BB".
        /// </summary>
        public string CheckSumFunc(string text)
        {
            int sum = 0;
            foreach (byte b in Encoding.UTF8.GetBytes(text ?? string.Empty))
            {
                sum = (sum + b) & 0xFFFF;
            }
            return sum.ToString("X4");
        }

        /// <summary>
        /// Puts pending (what an earlier read left) in front of text and returns the result up to
        /// a last frame that has no '}' yet; that frame's head becomes pending for the next read.
        /// Example: "{1,2}{3" gives "{1,2}" and leaves "{3" pending.
        /// </summary>
        public string TakeWholeFrames(ref string pending, string text)
        {
            text = pending + text;
            int lastOpen = text.LastIndexOf('{');
            pending = lastOpen >= 0 && text.IndexOf('}', lastOpen) < 0 ? text.Substring(lastOpen) : string.Empty;
            return text.Substring(0, text.Length - pending.Length);
        }

        /// <summary>
        /// One ASCII frame "{v1,v2,...,vn}" from the dictionary's values in insertion order (the
        /// keys are not sent; a null value is sent as empty). The receive paths of MainController
        /// cut frames at '{' and '}' and split them on ',', so values must not contain those
        /// characters.
        /// </summary>
        public string DictionaryValueToString(Dictionary<string, string> dict)
        {
            return "{" + string.Join(",", dict.Values) + "}";
        }

        /// <summary>
        /// Hex text to binary text without leading zeros, e.g. "00FF" gives "11111111" and "0"
        /// gives "0". Blank text counts as 0; other non-hex text throws FormatException.
        /// </summary>
        public string HexToIntToBinary(string hex)
        {
            if (string.IsNullOrWhiteSpace(hex))
            {
                return "0";
            }
            return Convert.ToString(Convert.ToInt64(hex.Trim(), 16), 2);
        }

        /// <summary>
        /// Binary text to upper-case hex text without leading zeros, e.g. "10101" gives "15".
        /// Blank text counts as 0; other text that is not binary throws FormatException.
        /// </summary>
        public string BinaryToIntToHex(string binary)
        {
            if (string.IsNullOrWhiteSpace(binary))
            {
                return "0";
            }
            return Convert.ToInt64(binary.Trim(), 2).ToString("X");
        }

        /// <summary>
        /// Hex text, two digits per byte (separators '-' and ' ' are ignored), to the text with
        /// one character per byte, e.g. "4B4C2D3031" gives "KL-01". NUL bytes are kept; an odd
        /// last digit is ignored.
        /// </summary>
        public string HexStr2ASCII(string hex)
        {
            string digits = (hex ?? string.Empty).Replace("-", string.Empty).Replace(" ", string.Empty);
            StringBuilder text = new StringBuilder(digits.Length / 2);
            for (int i = 0; i + 1 < digits.Length; i += 2)
            {
                text.Append((char)Convert.ToByte(digits.Substring(i, 2), 16));
            }
            return text.ToString();
        }

        /// <summary>
        /// Splits a hex-text frame such as "3B-2C-0A-...-AA-BB" (or with spaces) into its byte
        /// fields in upper case, e.g. { "3B", "2C", "0A", ..., "AA", "BB" }. Empty fields are
        /// dropped.
        /// </summary>
        public string[] StringToHexArray(string hexText)
        {
            string[] fields = (hexText ?? string.Empty).Split(new[] { '-', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = fields[i].ToUpperInvariant();
            }
            return fields;
        }

        /// <summary>
        /// Appends one time-stamped line to the day's log file Log\{prefix}yyyyMMdd.log under the
        /// program's folder. logFileName holds the full path used; it is set (or replaced when
        /// the day or prefix changes) here. A write that fails is reported on the console only, so
        /// logging never breaks communication.
        /// </summary>
        public void WriteLogToFile(ref string logFileName, string text, string prefix)
        {
            WriteLog(ref logFileName, prefix + DateTime.Now.ToString("yyyyMMdd") + ".log",
                DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }

        /// <summary>
        /// As WriteLogToFile, for important events (e.g. error answers) kept apart from the
        /// traffic log: the file is Log\{title}HighLevel_yyyyMMdd.log and each line carries the
        /// date too.
        /// </summary>
        public void HighLevelWriteLogToFile(ref string logFileName, string text, string title)
        {
            WriteLog(ref logFileName, title + "HighLevel_" + DateTime.Now.ToString("yyyyMMdd") + ".log",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text);
        }

        /// <summary>
        /// Appends the line, without its own trailing line ends, to the file name in the Log
        /// folder beside the program. The folder is created only when the file's full path
        /// differs from logFileName (a new day or prefix, or the null the *_SetForm methods set),
        /// and logFileName is then set to that path.
        /// </summary>
        private static void WriteLog(ref string logFileName, string name, string line)
        {
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", name);
            string entry = line.TrimEnd('\r', '\n') + "\r\n";
            try
            {
                lock (logLock)
                {
                    if (logFileName != fileName)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                        logFileName = fileName;
                    }
                    File.AppendAllText(fileName, entry, Encoding.UTF8);
                }
            }
            catch (IOException ex)
            {
                Console.WriteLine("Log write failed: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("Log write failed: " + ex.Message);
            }
        }
    }
}
