using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.Comm
{
    /// <summary>
    /// The busy dialog that the controllers show on its own thread while an export or import runs:
    /// Open starts it, CloseShown ends it.
    /// </summary>
    public class ProgressBarDialog_Form : Form
    {
        private static ProgressBarDialog_Form _singleton;
        private static volatile ProgressBarDialog_Form shown;
        private static Thread thread;

        /// <summary>
        /// Set true by Open before it starts the thread that runs ShowUntilClosed; CloseShown clears it.
        /// </summary>
        private static volatile bool Wanted;

        public static ProgressBarDialog_Form Instance()
        {
            if (_singleton == null || _singleton.IsDisposed || !_singleton.Visible)
            {
                _singleton = new ProgressBarDialog_Form();
            }
            return _singleton;
        }

        /// <summary>
        /// Shows the modal dialog on its own background thread, because ShowDialog blocks until the
        /// dialog closes. If that thread is still running, its dialog is kept instead.
        /// </summary>
        public static void Open()
        {
            Wanted = true;
            if (thread != null && thread.IsAlive)
                return;
            thread = new Thread(ShowUntilClosed) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Thread entry: shows the dialog until CloseShown, which may come before the dialog has a
        /// window. The dialog is closed on its own thread, because under Mono a ShowDialog whose
        /// thread is aborted leaves the program's windows broken.
        /// </summary>
        private static void ShowUntilClosed()
        {
            try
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
            catch (Exception ex)
            {
                Console.WriteLine("Progress dialog: " + ex.Message);
            }
        }

        /// <summary>
        /// Closes the dialog on its own thread and waits up to 2 s for that thread to end, so a
        /// message box shown next is not covered by the dialog.
        /// </summary>
        public static void CloseShown()
        {
            Wanted = false;
            ProgressBarDialog_Form form = shown;
            if (form != null && form.IsHandleCreated && !form.IsDisposed)
            {
                form.BeginInvoke(new MethodInvoker(form.Close));
            }
            thread?.Join(2000);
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
