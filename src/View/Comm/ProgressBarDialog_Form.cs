using System.Drawing;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.Comm
{
    /// <summary>
    /// The busy dialog that the controllers show on its own thread while an export or import runs;
    /// they end it by stopping that thread.
    /// </summary>
    public class ProgressBarDialog_Form : Form
    {
        private static ProgressBarDialog_Form _singleton;

        public static ProgressBarDialog_Form Instance()
        {
            if (_singleton == null || _singleton.IsDisposed || !_singleton.Visible)
            {
                _singleton = new ProgressBarDialog_Form();
            }
            return _singleton;
        }

        public ProgressBarDialog_Form()
        {
            Text = "Processing...";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 70);
            TopMost = true;
            Controls.Add(new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                Location = new Point(20, 20),
                Size = new Size(280, 30)
            });
        }
    }
}
