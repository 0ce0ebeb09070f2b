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
        private static volatile ProgressBarDialog_Form shown;

        /// <summary>
        /// Set true before starting the thread that runs ShowUntilClosed; CloseShown clears it.
        /// </summary>
        public static volatile bool Wanted;

        public static ProgressBarDialog_Form Instance()
        {
            if (_singleton == null || _singleton.IsDisposed || !_singleton.Visible)
            {
                _singleton = new ProgressBarDialog_Form();
            }
            return _singleton;
        }

        /// <summary>
        /// Thread entry: shows the dialog until CloseShown, which may come before the dialog has a
        /// window. The dialog is closed on its own thread, because under Mono a ShowDialog whose
        /// thread is aborted leaves the program's windows broken.
        /// </summary>
        public static void ShowUntilClosed()
        {
            ProgressBarDialog_Form form = Instance();
            shown = form;
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) => { if (!Wanted) form.Close(); };
            closer.Start();
            if (Wanted) form.ShowDialog();
            closer.Dispose();
            shown = null;
        }

        public static void CloseShown()
        {
            Wanted = false;
            ProgressBarDialog_Form form = shown;
            if (form != null && form.IsHandleCreated && !form.IsDisposed)
            {
                form.BeginInvoke(new MethodInvoker(form.Close));
            }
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
