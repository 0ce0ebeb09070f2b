using System.Windows.Forms;

namespace Form_MAIN.Src.View.Comm
{
    /// <summary>
    /// A window that shows the frames sent and received in real time.
    /// </summary>
    public class LogDisplay_Form : Form
    {
        public RichTextBox Recv_RichTextBox = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };

        public LogDisplay_Form()
        {
            Text = "Log";
            Width = 640;
            Height = 480;
            Controls.Add(Recv_RichTextBox);
        }
    }
}
