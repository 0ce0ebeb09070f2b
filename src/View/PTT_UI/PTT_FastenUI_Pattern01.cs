using System.Drawing;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
    /// <summary>
    /// 型號: PTT 系列
    /// 樣式: Pattern_01
    /// 鎖附顯示區: the page PTT_UI_MAIN puts on its "Display Status" tab. It shows a caption in
    /// the page's language.
    /// </summary>
    public class PTT_FastenUI_Pattern01 : UserControl
    {
        private readonly Label Title_label;

        public PTT_FastenUI_Pattern01()
        {
            this.Title_label = new Label
            {
                Name = "Title_label",
                Dock = DockStyle.Top,
                Height = 30,
                Font = new Font("Times New Roman", 12F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft
            };
            this.Controls.Add(this.Title_label);
            this.BackColor = Color.White;
        }

        /// <summary>
        /// 初始化: language 0 English (also any unknown value), 1 Traditional, 2 Simplified Chinese.
        /// </summary>
        public void FastenPageInit(PTT_UI_MAIN product_ui, int language)
        {
            switch (language)
            {
                case 1: this.Title_label.Text = "鎖附狀態"; break;
                case 2: this.Title_label.Text = "锁附状态"; break;
                default: this.Title_label.Text = "Fastening Status"; break;
            }
        }
    }
}
