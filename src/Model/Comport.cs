using Form_MAIN.Src.Controller;
using System;
using System.IO.Ports;
using System.Threading;

namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// The serial link: one port at a time. Received text goes to MainController.ComportReceive on
    /// the thread that opened the port (the UI thread).
    /// </summary>
    public class Comport
    {
        private static readonly Comport _singleton = new Comport();
        private SynchronizationContext uiContext;

        /// <summary>
        /// The open port, or null before the first OpenComport and after CloseComport.
        /// </summary>
        public SerialPort My_Comport { get; private set; }

        public static Comport Instance()
        {
            return _singleton;
        }

        /// <summary>
        /// Lists this machine's serial ports; false when there is none.
        /// </summary>
        public bool GetSerialPort(ref string[] ports)
        {
            ports = SerialPort.GetPortNames();
            Array.Sort(ports);
            return ports.Length > 0;
        }

        public bool OpenComport(SerialPort serialPort)
        {
            CloseComport();
            uiContext = SynchronizationContext.Current;
            serialPort.DataReceived += SerialPort_DataReceived;
            serialPort.Open();
            My_Comport = serialPort;
            return serialPort.IsOpen;
        }

        public void ComPortWriteLine(string data)
        {
            My_Comport?.Write(data);
        }

        /// <summary>
        /// Closes the port; does nothing when it is closed or was never opened.
        /// </summary>
        public void CloseComport()
        {
            SerialPort port = My_Comport;
            My_Comport = null;
            if (port == null) return;
            port.DataReceived -= SerialPort_DataReceived;
            if (port.IsOpen) port.Close();
            port.Dispose();
        }

        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string text = ((SerialPort)sender).ReadExisting();
            UiPost.Post(uiContext, () => MainController.Instance().ComportReceive(text));
        }
    }
}
