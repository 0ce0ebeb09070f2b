using Form_MAIN.Src.View.Comm;
using Form_MAIN.Src.View.Dedicated;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
    /// program shows are answered by CloseMessageBox. It also holds the helpers the test classes
    /// share: handlers and fields reached by reflection, waiting, the Connect page and the login.
    /// </summary>
    public static class UiThread
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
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
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    form = SmartTools_Form.Instance();
                }
                catch (Exception e)
                {
                    // The test host swallows an exception that ends this thread (seen: no X
                    // display to open), so it is handed to the test, and each test fails at once.
                    failure = e;
                    ready.Set();
                    return;
                }
                form.Shown += (s, e) => ready.Set();
                Application.Run(form);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(ready.Wait(30000), "the main window did not show");
            Assert.True(failure == null, "the main window could not be made: " + failure);
        }

        /// <summary>Runs the action on the window's thread; fails, instead of waiting on, when it doesn't end within a minute.</summary>
        public static T Do<T>(Func<SmartTools_Form, T> action)
        {
            if (!Form.InvokeRequired) return action(form);
            IAsyncResult call = Form.BeginInvoke(new Func<T>(() => action(form)));
            Assert.True(call.AsyncWaitHandle.WaitOne(60000), "the window's thread is held (a message box or dialog left open?)");
            return (T)Form.EndInvoke(call);
        }

        public static void Do(Action<SmartTools_Form> action)
        {
            Do(f => { action(f); return 0; });
        }

        /// <summary>Runs a handler of the main window that the designer wires to a control's event.</summary>
        public static void Raise(string handler, EventArgs args = null)
        {
            Call(Form, handler, args);
        }

        /// <summary>As Post below, for a handler of the main window.</summary>
        public static void Post(string handler)
        {
            Post(Form, handler);
        }

        /// <summary>Runs a handler of target (a private one too, target as sender) on the window's thread and waits for it.</summary>
        public static void Call(object target, string handler, EventArgs args = null)
        {
            MethodInfo method = target.GetType().GetMethod(handler, Any);
            Do(f => method.Invoke(target, new object[] { target, args ?? EventArgs.Empty }));
        }

        /// <summary>As Call, without waiting, for a handler that shows a message box or a modal form.</summary>
        public static void Post(object target, string handler, EventArgs args = null)
        {
            MethodInfo method = target.GetType().GetMethod(handler, Any);
            Form.BeginInvoke(new Action(() => method.Invoke(target, new object[] { target, args ?? EventArgs.Empty })));
        }

        /// <summary>A field of target, a private one too.</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        /// <summary>Waits until the condition, tested on the window's thread, holds; fails after the time.</summary>
        public static void Until(Func<bool> condition, string what, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!Do(f => condition()))
            {
                Assert.True(DateTime.Now < end, "waited for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>A loopback port that nothing listens on.</summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Chooses Ethernet on the Connect page, with the address and port to open.</summary>
        public static void SetEthernet(string ip, string port)
        {
            Do(f =>
            {
                f.Conn_Connection_Type_comboBox.SelectedIndex = 1;
                f.Conn_IP_textBox1.Text = ip;
                f.Conn_Port_textBox.Text = port;
            });
        }

        /// <summary>Types the account and password into the authority dialog and presses its Login.</summary>
        public static void Login(string account, string password)
        {
            Do(f =>
            {
                Auth_Manager_Form dialog = Auth_Manager_Form.Instance();
                Field<TextBox>(dialog, "Main_Account_textBox").Text = account;
                Field<TextBox>(dialog, "Main_PassWord_textBox").Text = password;
                Call(dialog, "Main_Login_button_Click");
            });
        }

        /// <summary>Whether the controllers' progress dialog is on screen (to be asked on the window's thread).</summary>
        public static bool ProgressShown => Application.OpenForms.OfType<ProgressBarDialog_Form>().Any(o => o.Visible);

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
                Form box = null;
                string text = Do(f =>
                {
                    box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name.Contains("MessageBox") && o.Visible);
                    if (box == null) return null;
                    string all = string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(box)));
                    box.DialogResult = answer;
                    return all;
                });
                if (text != null)
                {
                    // The box's handler goes on once its ShowDialog has ended, which a call run
                    // inside the box's own loop can't tell; this waits for that end.
                    Until(() => !box.Visible && !box.Modal, "the message box's ShowDialog to end");
                    return text;
                }
                Thread.Sleep(100);
            }
            return null;
        }
    }
}
