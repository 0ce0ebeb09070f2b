/*
 * Holds one shared TCP connection to the controller. OpenClient closes any earlier link, remembers
 * the calling thread's synchronization context, waits up to 3 s for the connect, and then starts a
 * background thread. That thread decodes each chunk it reads as ASCII and posts it through UiPost
 * to MainController.SocketClientReceive; chunks are passed on as they arrive, not split into
 * frames. SendMsg writes only while connected, and CloseClient empties the field before closing
 * the socket.
 */
using Form_MAIN.Src.Controller;
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Form_MAIN.Src.Model
{
    /// <summary>
    /// PTM's Ethernet link: one TCP connection to the controller. Received text goes to
    /// MainController.SocketClientReceive on the thread that opened the link (the UI thread).
    /// </summary>
    public class TCP_Client
    {
        private static readonly TCP_Client _singleton = new TCP_Client();
        private TcpClient client;
        private SynchronizationContext uiContext;

        public static TCP_Client Instance()
        {
            return _singleton;
        }

        public bool CheckSocketStatus()
        {
            return client != null && client.Connected;
        }

        /// <summary>
        /// Connects before it returns (3 s at most); on failure the status stays false.
        /// </summary>
        public void OpenClient(string ip, int port)
        {
            CloseClient();
            // Taken before connecting so every receive callback returns to this thread; with no
            // context, UiPost runs the callback on the receiving thread instead.
            uiContext = SynchronizationContext.Current;
            TcpClient tcp = new TcpClient();
            try
            {
                // Wait returns false once 3000 ms pass; a refused or failed connect shows up as an
                // exception from Wait and ends in the catch.
                if (!tcp.ConnectAsync(ip, port).Wait(3000))
                {
                    tcp.Close();
                    return;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("OpenClient: " + ex.Message);
                tcp.Close();
                return;
            }
            client = tcp;
            new Thread(() => ReceiveLoop(tcp)) { IsBackground = true }.Start();
        }

        public void SendMsg(string data)
        {
            if (!CheckSocketStatus()) return;
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        public void CloseClient()
        {
            TcpClient tcp = client;
            // Cleared before closing, so CheckSocketStatus turns false at once and a running
            // receive loop can see that its link has been replaced.
            client = null;
            tcp?.Close();
        }

        private void ReceiveLoop(TcpClient tcp)
        {
            byte[] buffer = new byte[8192];
            try
            {
                NetworkStream stream = tcp.GetStream();
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    string text = Encoding.ASCII.GetString(buffer, 0, count);
                    UiPost.Post(uiContext, () => MainController.Instance().SocketClientReceive(text));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("TCP_Client: " + ex.Message);
            }
            // Closes the link only if it is still the current one; a loop ended because OpenClient
            // replaced its connection leaves the new connection open.
            if (client == tcp) CloseClient();
        }
    }
}
