/*
 * Pairs a file name with its creation time in a nested class that has only fields and no behavior.
 */
using System;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar.Charts;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI_MAIN : UserControl
    {
        /// <summary>
        /// A new instance holds a null FileName and DateTime.MinValue until the caller assigns both
        /// fields.
        /// </summary>
        public class FileTimeInfo
        {
            public string FileName;        // 文件名
            public DateTime FileCreateTime;//文件创建时间
        }
    }
}
