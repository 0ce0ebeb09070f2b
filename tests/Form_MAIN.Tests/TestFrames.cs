using Form_MAIN.Src.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Form_MAIN.Tests
{
    /// <summary>
    /// ASCII frames as the PTM and TCC controllers send them: "{tag,F1..F6,F7,F8,F9,F10..Fn}" with
    /// the time now in F1..F6 (yyyy,MM,dd,HH,mm,ss), their sum in F7, the sum + 5438 in F8 and the
    /// checksum of F10..Fn in F9.
    /// </summary>
    internal static class TestFrames
    {
        private static readonly CommFunction comm = new CommFunction();

        /// <summary>A frame of the time now with the number in F10 and the body after it.</summary>
        public static string Build(string tag, string number, params string[] body)
        {
            DateTime now = DateTime.Now;
            int sum = now.Year + now.Month + now.Day + now.Hour + now.Minute + now.Second;
            var f = new List<string>
            {
                tag, now.Year.ToString("0000"), now.Month.ToString("00"), now.Day.ToString("00"), now.Hour.ToString("00"),
                now.Minute.ToString("00"), now.Second.ToString("00"), sum.ToString(), (sum + 5438).ToString(), "", number
            };
            f.AddRange(body);
            f[9] = CheckSum(f);
            return "{" + string.Join(",", f) + "}";
        }

        /// <summary>The checksum (F9) of a frame's fields: the program's CheckSumFunc of ",F10,...,Fn".</summary>
        public static string CheckSum(IList<string> f)
        {
            return comm.CheckSumFunc(string.Concat(f.Skip(10).Select(x => "," + x))).PadLeft(4, '0');
        }

        /// <summary>The frame with another checksum in F9.</summary>
        public static string Spoil(string frame)
        {
            string[] f = frame.Trim('{', '}').Split(',');
            f[9] = f[9] == "FFFF" ? "FFFE" : "FFFF";
            return "{" + string.Join(",", f) + "}";
        }
    }
}
