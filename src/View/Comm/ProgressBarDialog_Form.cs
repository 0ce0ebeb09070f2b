using System.Drawing;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.Comm
{
    /// <summary>
    /// The busy dialog that the controllers show while an export or import runs: Open shows it,
    /// CloseShown closes it. Both run on the thread of the program's windows, where the links hand
    /// their answers; the dialog doesn't block that thread. (Shown from a thread of its own, its
    /// painting raced the main window's under Mono and crashed the program.)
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

        /// <summary>
        /// Shows the dialog over the program's windows; one already open is kept.
        /// </summary>
        public static void Open()
        {
            Instance().Show();
        }

        /// <summary>
        /// Closes the dialog if it is open.
        /// </summary>
        public static void CloseShown()
        {
            if (_singleton != null && _singleton.Visible) _singleton.Close();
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
