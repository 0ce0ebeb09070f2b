using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Form_MAIN.Src.View.Comm
{
    /// <summary>
    /// The busy dialog that the controllers show on its own thread while an export or import runs;
    /// they end it by stopping that thread, after which the dialog re-enables the windows it
    /// disabled and disposes itself (Mono leaves both as they were when a ShowDialog is stopped).
    /// </summary>
    public class ProgressBarDialog_Form : Form
    {
        private static ProgressBarDialog_Form _singleton;
        private System.Threading.Timer threadWatch;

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

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Thread shownOn = Thread.CurrentThread;
            // The windows that this modal dialog disabled; a stopped ShowDialog leaves them so.
            List<Form> disabled = Application.OpenForms.Cast<Form>().Where(f => f != this && !f.Enabled).ToList();
            threadWatch = new System.Threading.Timer(_ =>
            {
                if (shownOn.IsAlive) return;
                threadWatch.Dispose();
                foreach (Form form in disabled.Where(f => f.IsHandleCreated && !f.IsDisposed))
                {
                    form.BeginInvoke(new Action(() => form.Enabled = true));
                }
                Dispose();
            }, null, 50, 50);
        }
    }
}
