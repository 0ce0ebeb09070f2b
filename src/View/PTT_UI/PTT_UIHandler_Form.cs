using System.Drawing;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
    /// <summary>
    /// Window that hosts one tool's PTT_UI_MAIN page (PTT_FastenUI_SelTools.OpenToolsDisPlay puts
    /// the page into panel1). Closing it frees that tool's slot so the page can be opened again.
    /// </summary>
    public class PTT_UIHandler_Form : Form
    {
        /// <summary>
        /// Holds the tool page; filled by the caller.
        /// </summary>
        internal Panel panel1;

        /// <summary>
        /// Tool slot 1..5 this window shows; 0 until Load_Parameter.
        /// </summary>
        private int toolNo;

        public PTT_UIHandler_Form()
        {
            this.panel1 = new Panel { Dock = DockStyle.Fill, Name = "panel1" };
            this.Controls.Add(this.panel1);
            this.ClientSize = new Size(973, 696);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += (s, e) => this.ReleaseSlot();
        }

        /// <summary>
        /// Records which tool slot this window belongs to. The caller has already set the title
        /// "name / ip:port".
        /// </summary>
        public void Load_Parameter(int tool, string name, string ipPort)
        {
            this.toolNo = tool;
        }

        /// <summary>
        /// Clears this window and its page from PTT_FastenUI_SelTools, so received data no longer
        /// goes to the closed page and the Setup button opens a new window.
        /// </summary>
        private void ReleaseSlot()
        {
            var sel = PTT_FastenUI_SelTools.Instance();
            switch (this.toolNo)
            {
                case 1: if (sel.PTT_UI_C01 == this) { sel.PTT_UI_C01 = null; sel.PTT_UI_UC01 = null; } break;
                case 2: if (sel.PTT_UI_C02 == this) { sel.PTT_UI_C02 = null; sel.PTT_UI_UC02 = null; } break;
                case 3: if (sel.PTT_UI_C03 == this) { sel.PTT_UI_C03 = null; sel.PTT_UI_UC03 = null; } break;
                case 4: if (sel.PTT_UI_C04 == this) { sel.PTT_UI_C04 = null; sel.PTT_UI_UC04 = null; } break;
                case 5: if (sel.PTT_UI_C05 == this) { sel.PTT_UI_C05 = null; sel.PTT_UI_UC05 = null; } break;
            }
        }
    }
}
