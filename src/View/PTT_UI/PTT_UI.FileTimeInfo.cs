/*
 * Adds to the PTT_UI control a delegate type taking one object value, and a class pairing a file
 * name with its creation time.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using DevComponents.DotNetBar.Charts;


namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI : UserControl
    {
        public delegate void SetControlValue(object value);

        public class FileTimeInfo
        {
            public string FileName;
            public DateTime FileCreateTime;
        }
    }
}
