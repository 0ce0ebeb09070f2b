using Form_MAIN.Src.Controller;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// TCC's and PTT's Ethernet link: the program listens and the controllers or tools connect.
    /// Each accepted socket goes to MainController.IsUnknownListFindSpace (closed when it has no
    /// room); received data goes to MainController.SocketServerReceive, ASCII frames as text and
    /// binary frames (starting 3B 2C) as hex text "3B-2C-...-AA-BB"; a closed socket goes to
    /// SmartTools_Form.CheckedListItemRemove("ip:port"). All three run on the thread that opened
    /// the server (the UI thread).
    /// </summary>
    public class TCP_Server
    {
        private static readonly TCP_Server _singleton = new TCP_Server();
        private TcpListener listener;
        private SynchronizationContext uiContext;
        private readonly List<Socket> clients = new List<Socket>();
        private readonly CommFunction commFunc = new CommFunction();

        public static TCP_Server Instance()
        {
            return _singleton;
        }

        /// <summary>
        /// True while the server is listening.
        /// </summary>
        public bool CheckSocketStatus()
        {
            return listener != null;
        }

        /// <summary>
        /// This machine's IPv4 addresses.
        /// </summary>
        public List<string> GetHostIPAddress()
        {
            return Dns.GetHostAddresses(Dns.GetHostName())
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork)
                .Select(a => a.ToString()).ToList();
        }

        public void OpenServer(string ip, int port)
        {
            CloseServer();
            uiContext = SynchronizationContext.Current;
            TcpListener tcp;
            try
            {
                tcp = new TcpListener(IPAddress.Parse(ip), port);
                tcp.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine("OpenServer: " + ex.Message);
                return;
            }
            listener = tcp;
            new Thread(() => AcceptLoop(tcp)) { IsBackground = true }.Start();
        }

        public void CloseServer()
        {
            TcpListener tcp = listener;
            listener = null;
            tcp?.Stop();
            lock (clients)
            {
                foreach (Socket socket in clients) socket.Close();
                clients.Clear();
            }
        }

        public void SendData(Socket socket, string data, bool isAscii = true)
        {
            Send(socket, data, isAscii);
        }

        /// <summary>
        /// Sends the text as ASCII, or, with isAscii false, hex text such as "3B 2C 02 10 12" (or
        /// with dashes) as bytes.
        /// </summary>
        public void Send(Socket socket, string data, bool isAscii)
        {
            byte[] bytes = isAscii ? Encoding.ASCII.GetBytes(data)
                : data.Split(new[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries)
                      .Select(h => Convert.ToByte(h, 16)).ToArray();
            socket.Send(bytes);
        }

        private void AcceptLoop(TcpListener tcp)
        {
            try
            {
                while (true)
                {
                    Socket socket = tcp.AcceptSocket();
                    UiPost.Post(uiContext, () => Accepted(socket));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("TCP_Server: " + ex.Message);
            }
        }

        private void Accepted(Socket socket)
        {
            if (listener == null || !MainController.Instance().IsUnknownListFindSpace(socket))
            {
                socket.Close();
                return;
            }
            lock (clients) clients.Add(socket);
            new Thread(() => ReceiveLoop(socket)) { IsBackground = true }.Start();
        }

        private void ReceiveLoop(Socket socket)
        {
            string endPoint = socket.RemoteEndPoint.ToString();
            byte[] buffer = new byte[8192];
            string pending = string.Empty;
            try
            {
                int count;
                while ((count = socket.Receive(buffer)) > 0)
                {
                    string text = count > 1 && buffer[0] == 0x3B && buffer[1] == 0x2C
                        ? BitConverter.ToString(buffer, 0, count)
                        : commFunc.TakeWholeFrames(ref pending, Encoding.ASCII.GetString(buffer, 0, count));
                    UiPost.Post(uiContext, () => MainController.Instance().SocketServerReceive(text, socket));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("TCP_Server: " + ex.Message);
            }
            lock (clients) clients.Remove(socket);
            socket.Close();
            UiPost.Post(uiContext, () => SmartTools_Form.Instance().CheckedListItemRemove(endPoint));
        }
    }
}
