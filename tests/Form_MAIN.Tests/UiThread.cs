using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Form_MAIN.Tests
{
    /// <summary>
    /// Runs the program's main window on its own thread with a message loop, as Program.Main does,
    /// so that the links' callbacks reach it; tests act on it through Do. Message boxes that the
    /// program shows are answered by CloseMessageBox.
    /// </summary>
    public static class UiThread
    {
        private static SmartTools_Form form;

        public static SmartTools_Form Form
        {
            get
            {
                if (form == null) Start();
                return form;
            }
        }

        private static void Start()
        {
            // A new machine: the window writes its settings files on its first start.
            File.Delete(Path.Combine(Application.StartupPath, "CommonConfig.ini"));
            File.Delete(Path.Combine(Application.StartupPath, "CommonPassword.ini"));
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                form = SmartTools_Form.Instance();
                form.Shown += (s, e) => ready.Set();
                Application.Run(form);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(ready.Wait(30000), "the main window did not show");
        }

        public static T Do<T>(Func<SmartTools_Form, T> action)
        {
            return (T)Form.Invoke(new Func<T>(() => action(form)));
        }

        public static void Do(Action<SmartTools_Form> action)
        {
            Do(f => { action(f); return 0; });
        }

        /// <summary>Runs a handler that the designer wires to a control's event.</summary>
        public static void Raise(string handler, EventArgs args = null)
        {
            MethodInfo method = typeof(SmartTools_Form).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            Do(f => method.Invoke(f, new object[] { f, args ?? EventArgs.Empty }));
        }

        /// <summary>Starts a handler without waiting, for one that shows a message box.</summary>
        public static void Post(string handler)
        {
            MethodInfo method = typeof(SmartTools_Form).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            Form.BeginInvoke(new Action(() => method.Invoke(form, new object[] { form, EventArgs.Empty })));
        }

        /// <summary>Lets queued callbacks run on the window's thread.</summary>
        public static void Pump(int milliseconds = 300)
        {
            Thread.Sleep(milliseconds);
            Do(f => Application.DoEvents());
        }

        /// <summary>
        /// Waits for a message box, closes it with the given answer and returns its text, or null
        /// when none shows within the time.
        /// </summary>
        public static string CloseMessageBox(DialogResult answer = DialogResult.OK, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                string text = Do(f =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name.Contains("MessageBox"));
                    if (box == null) return null;
                    string all = string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(box)));
                    box.DialogResult = answer;
                    return all;
                });
                if (text != null) return text;
                Thread.Sleep(100);
            }
            return null;
        }
    }
}
