/*
 * Routes every user action and every piece of received data to one of three per-product
 * controllers, chosen by the static currProductType value. That value starts as PTM and changes
 * only through SetCurrProductType. The single instance comes from Instance(), and the three
 * product controllers are static fields, so every call reaches the same objects. Serial and
 * client-socket input is cut into brace-delimited frames, logged through WriteLogToFile and handed
 * to the PTM or TCC controller. Server-socket input is also scanned for hex-text frames, which go
 * to the PTT controller with their socket. Settings and password INI files live in the startup
 * folder: a missing one is copied from two levels up before a write, or filled with defaults
 * before a read.
 */
using Form_MAIN.Properties;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View;
using Form_MAIN.Src.View.PTT_UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Form_MAIN.Src.Controller
{
    class MainController
    {
        /// <summary>
        /// Four named positions, used as the location part of ProductDisPlay.
        /// </summary>
        public enum ProductLaction { UP, RT, DN, LT };

        /// <summary>
        /// Pairs a position with a product type. The struct has no constructor, so a default
        /// instance holds UP and PTM, the zero members of both enums.
        /// </summary>
        public struct ProductDisPlay
        {
            public ProductLaction location;
            public ProductType type;
        }
        
        /// <summary>
        /// Also stored and compared as ints. CheckExit, CloseSocket and GetIxsarelMapURL choose
        /// text or views by this value.
        /// </summary>
        public enum LanguageType
        {
            Language_English = 0,
            Language_Traditional = 1,
            Language_Simplified = 2
        }

        /// <summary>
        /// Stored as an int in currProductType and compared after a cast, so any int can be held,
        /// not only these four. TCS has no controller in this class, so most dispatch switches
        /// below treat it like an unknown value and do nothing for it.
        /// </summary>
        public enum ProductType
        {
            ProductType_PTM = 0,
            ProductType_TCC = 1,
            ProductType_PTT = 2,
            ProductType_TCS = 3
        }

        #region 變數宣告

        /// <summary>
        /// Created on the first Instance() call and returned by every later call; the private
        /// constructor keeps other code from making a second instance.
        /// </summary>
        private static MainController _singleton = null;
        public static MainController Instance()
        {
            if (_singleton == null)
            {
                _singleton = new MainController();
            }
            return _singleton;
        }

        private MainController()
        {
        }

        /// <summary>
        /// Created once when the type is initialised. Being static and readonly, they are the same
        /// objects for every call, so each controller's state survives a switch to another product
        /// and back.
        /// </summary>
        private static readonly Controller_PTM controller_PTM = new Controller_PTM();
        private static readonly Controller_TCC controller_TCC = new Controller_TCC();
        private static readonly Controller_PTT controller_PTT = new Controller_PTT();
        /// <summary>
        /// File helper used for the existence checks, path joins and copies in the INI methods.
        /// </summary>
        private readonly FileManagement file = new FileManagement();
        /// <summary>
        /// Static, so the chosen product belongs to the type. It starts as PTM (0), and every
        /// dispatch switch reads it at call time, so changing it redirects the very next received
        /// frame or command.
        /// </summary>
        private static int currProductType = (int)ProductType.ProductType_PTM; //產品類型指標
        /// <summary>
        /// Public and settable directly, which skips the change check in SetLanguageType. Starts as
        /// Traditional (1).
        /// </summary>
        public int currLanguageType = (int)LanguageType.Language_Traditional;

        /// <summary>
        /// Fixed at construction to the application's startup folder. Config and password files are
        /// read and written here, and Dir.Parent.Parent is the folder copies come from when a file
        /// is missing.
        /// </summary>
        public readonly DirectoryInfo Dir = new DirectoryInfo(Application.StartupPath);
        
        /// <summary>
        /// Public and static, and passed by ref to each product controller's WriteLogToFile, so a
        /// controller can assign the name there. PTM_SetForm, TCC_SetForm and PTT_SetForm set it
        /// back to null.
        /// </summary>
        public static string LogFileName;
        public string ConnectType;
        
        /// <summary>
        /// Every product value from PTM to TCS resolves to this one settings file in ReadSetConfig
        /// and the write methods.
        /// </summary>
        private readonly string MyCommonFileName = "CommonConfig.ini";
        /// <summary>
        /// Password and permission file used by ReadAuthorityConfig and
        /// WriteCommAuthorityConfigINI.
        /// </summary>
        private readonly string MyCommonPwdFileName = "CommonPassword.ini";

        /// <summary>
        /// Supplies TakeWholeFrames for the two framed receive paths.
        /// </summary>
        private readonly CommFunction commFunc = new CommFunction();
        /// <summary>
        /// Carry-over text for the serial stream. It is passed by ref to TakeWholeFrames on each
        /// ComportReceive call, so its content lasts between calls. Keeping it apart from
        /// socketClientPending stops a partial serial frame from being joined to socket data.
        /// </summary>
        private string comportPending = string.Empty;
        private string socketClientPending = string.Empty;
        
        #endregion

        #region 產品設定相關

        /// <summary>
        /// 提示是否結束程序
        /// </summary>
        public void CheckExit()
        {
            // These stay empty when currLanguageType is not one of the three languages, and the
            // dialog then shows with no text and no caption.
            string text = string.Empty;
            string capText = string.Empty;

            switch (currLanguageType)
            {
                case (int)LanguageType.Language_English:
                    text = "Are you sure you want to leave the program?";
                    capText = "Close the program";
                    break;
                case (int)LanguageType.Language_Traditional:
                    text = "您確定要退出該程序嗎？";
                    capText = "關閉程序";
                    break;
                case (int)LanguageType.Language_Simplified:
                    text = "您确定要退出该程序吗？";
                    capText = "关闭程序";
                    break;
                default:
                    break;
            }

            // Kill ends the process at once, so form closing events and other shutdown code do not
            // run. Answering No returns with nothing changed.
            if (MessageBox.Show(text, capText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// 變更語言
        /// </summary>
        /// <param name="type">語言類型</param>
        public bool SetLanguageType(int type)
        {
            // There is no range check: any int is stored, and values outside 0 to 2 fall to the
            // default branch of every language switch. The result tells whether anything changed;
            // for example, calling with 2 while already 2 returns false.
            if (currLanguageType != type)
            {
                currLanguageType = type;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 預設產品類型
        /// </summary>
        /// <returns></returns>
        public int GetCurrProductType()
        {
            // Reads the static field, so every caller sees the same product.
            return currProductType;
        }

        /// <summary>
        /// 變更產品類型
        /// </summary>
        /// <param name="type">類型</param>
        /// <returns>是否有變更</returns>
        public bool SetCurrProductType(int type)
        {
            // Only the field changes. Open connections and controller state stay as they are, and
            // the next dispatch simply goes to the new product's controller. It returns false when
            // the same value is set again.
            if (currProductType != type)
            {
                currProductType = type;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 紀錄Log
        /// </summary>
        /// <param name="text">輸出文字</param>
        public void WriteLogToFile(string text)
        {
            // PTM only writes to the log file. TCC and PTT also show the same text in their
            // real-time log. TCS and unknown values log nothing at all, not even to file.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.WriteLogToFile(ref LogFileName, text);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.WriteLogToFile(ref LogFileName, text);
                    controller_TCC.ShowRealTimeLog(text);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.WriteLogToFile(ref LogFileName, text);
                    controller_PTT.ShowRealTimeLog(text);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region ComPort(U)

        /// <summary>
        /// 寫入資料至Comport
        /// </summary>
        /// <param name="data">寫入資料</param>
        public void ComPortWriteLine(string data)
        {
            // Goes straight to the Comport singleton whatever the current product is.
            Comport.Instance().ComPortWriteLine(data);
        }

        /// <summary>
        /// 傳回ComPort狀態
        /// </summary>
        /// <returns>Bool</returns>
        public bool IsComportExist()
        {
            // True only when a port object exists, has a non-empty name and is open. A configured
            // but closed port returns false.
            SerialPort serial = GetCurrentComport();
            if (serial != null && serial.PortName != "" && serial.IsOpen)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// 傳回執行區PTM中ComPort
        /// </summary>
        /// <returns>ComPort＝Null 或 ComPort</returns>
        public SerialPort GetCurrentComport()
        {
            // The port belongs to the Comport singleton, so this may be null when no port has been
            // set up there.
            return Comport.Instance().My_Comport;
        }

        /// <summary>
        /// 得到串口名称
        /// </summary>
        /// <param name="ports">ports=得到當前 SerialPort AT List</param>
        /// <returns>bool</returns>
        public bool GetSerialPort(ref string[] ports)
        {
            // Fills ports by ref through the Comport singleton and returns its result unchanged.
            return Comport.Instance().GetSerialPort(ref ports);
        }

        /// <summary>
        /// 開啟Comport接口
        /// </summary>
        /// <param name="serialPort">串口參數</param>
        /// <returns>Bool</returns>
        public bool OpenComport(SerialPort serialPort)
        {
            // Opening is delegated whole; the bool comes from the Comport singleton.
            return Comport.Instance().OpenComport(serialPort);
        }

        /// <summary>
        /// 關閉Comport接口
        /// </summary>
        public void CloseComport()
        {
            // Closes through the same singleton, so IsComportExist reports false afterwards if the
            // port is no longer open.
            Comport.Instance().CloseComport();
        }

        /// <summary>
        /// 接到資料傳給Controller
        /// </summary>
        /// <param name="message">message</param>
        public void ComportReceive(string message)
        {
            try
            {
                // Splitting on '{' with empty entries removed gives one piece per opening brace. A
                // frame cut off at the end of this read is kept and put in front of the next call.
                // Example: "{1,2}{3" handles "{1,2}" and keeps "{3".
                message = commFunc.TakeWholeFrames(ref comportPending, message);
                string[] messages = message.Split(new char[] { '{' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string text in messages)
                {
                    // Each piece lost its leading '{' in the split. Only pieces that contain '}'
                    // are treated as frames; the rest are skipped without logging.
                    if (text.Contains("}"))
                    {
                        // Puts the brace back so the console and the log show the frame as it
                        // arrived; for example, "1,2}" becomes "{1,2}".
                        string str = '{' + text;
                        // The console line is in addition to the log. "Recv 1" marks the serial
                        // path, and "Recv 2" the client-socket path.
                        Console.WriteLine("Recv 1 = " + str);
                        WriteLogToFile(str);

                        // str begins with '{', so startIndex is 0, and using endIndex as the
                        // length keeps everything before the first '}'. Trace: "{1,2}" gives
                        // endIndex 4, Substring(0,4) is "{1,2", and the comma split yields "{1"
                        // and "2". The first field handed on still starts with '{'.
                        int startIndex = str.IndexOf("{");
                        int endIndex = str.IndexOf("}");
                        str = str.Substring(startIndex, endIndex);
                        str = str.Replace(Convert.ToString('}'), string.Empty);
                        string[] split = str.Split(',');

                        // The product is read when each frame is parsed. PTT frames on this path
                        // are logged and shown above but not handed on, and for TCS nothing is
                        // logged or dispatched.
                        switch (currProductType)
                        {
                            case (int)ProductType.ProductType_PTM:
                                controller_PTM.ReceiveData(split);
                                break;
                            case (int)ProductType.ProductType_TCC:
                                controller_TCC.ReceiveData(split);
                                break;
                            case (int)ProductType.ProductType_PTT:
                                break;
                            default:
                                break;
                        }

                        split = null;
                    }
                }

                message = null;
            }
            catch (Exception ex)
            {
                // Any exception ends the loop, so later frames from this call are not dispatched.
                // The message goes only to the console and nothing is rethrown.
                Console.WriteLine("Exception:{0}", ex.Message);
            }
            finally
            {
                // Runs after success and failure alike. In Optimized mode the runtime decides
                // whether a full collection is worth doing now.
                GC.Collect(2, GCCollectionMode.Optimized);
            }
        }
        #endregion

        #region Ethernet(E)
        /// <summary>
        /// 判斷連接Socket是否存在
        /// </summary>
        /// <returns>Bool</returns>
        public bool CheckSocketStatus()
        {
            // PTM works as a TCP client, and TCC and PTT as a TCP server, so the status comes from
            // whichever singleton that product uses. TCS and unknown values report false.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    return TCP_Client.Instance().CheckSocketStatus();
                case (int)ProductType.ProductType_TCC:
                    return TCP_Server.Instance().CheckSocketStatus();
                case (int)ProductType.ProductType_PTT:
                    return TCP_Server.Instance().CheckSocketStatus();
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// 開啟Ethernet接口
        /// </summary>
        /// <param name="ip">IP</param>
        /// <param name="port">Port</param>
        public void EthernetConnect(string ip, int port)
        {
            // The same split applies: PTM connects out to ip:port, while TCC and PTT listen on it.
            // For TCS nothing is opened and nothing is reported.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    TCP_Client.Instance().OpenClient(ip, port);
                    break;
                case (int)ProductType.ProductType_TCC:
                    TCP_Server.Instance().OpenServer(ip, port);
                    break;
                case (int)ProductType.ProductType_PTT:
                    TCP_Server.Instance().OpenServer(ip, port);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 等待Ethernet資料寫入Event
        /// </summary>
        /// <param name="data"></param>
        public void WriteDataToSocket(string data)
        {
            // PTM writes through the client singleton. TCC and PTT pass the text to their
            // controllers' SendDataToClient. TCS and unknown values drop the data silently.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    TCP_Client.Instance().SendMsg(data);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.SendDataToClient(data);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.SendDataToClient(data);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 接到資料傳給Controller-client
        /// </summary>
        /// <param name="message">message</param>
        public void SocketClientReceive(string message)
        {
            try
            {
                // Same framing as ComportReceive: a frame cut off at the end is kept for the next
                // call, and only text before the first '}' is kept. Frames are logged, then handed
                // to PTM or TCC. Other products are only logged.
                message = commFunc.TakeWholeFrames(ref socketClientPending, message);
                string[] messages = message.Split(new char[] { '{' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string text in messages)
                {
                    if (text.Contains("}"))
                    {
                        string str = '{' + text;
                        Console.WriteLine("Recv 2 = " + str);
                        WriteLogToFile(str);

                        int startIndex = str.IndexOf("{");
                        int endIndex = str.IndexOf("}");
                        str = str.Substring(startIndex, endIndex);
                        str = str.Replace(Convert.ToString('}'), string.Empty);
                        string[] split = str.Split(',');

                        // There is no PTT case here. PTT frames are dispatched in
                        // SocketServerReceive, so on this path they are only logged.
                        switch (currProductType)
                        {
                            case (int)ProductType.ProductType_PTM:
                                controller_PTM.ReceiveData(split);
                                break;
                            case (int)ProductType.ProductType_TCC:
                                controller_TCC.ReceiveData(split);
                                break;
                            default:
                                break;
                        }

                        split = null;
                    }
                }

                message = null;
            }
            catch (Exception ex)
            {
                // As on the serial path, a failure skips the rest of this call's frames and is
                // only written to the console.
                Console.WriteLine("Exception:{0}", ex.Message);
            }
            finally
            {
                GC.Collect(2, GCCollectionMode.Optimized);
            }
        }

        /// <summary>
        /// 接到資料傳給Controller-server
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="socket"></param>
        public void SocketServerReceive(string message, Socket socket = null)
        {
            try
            {
                // The text is walked one character at a time in one of two modes. MsgType 1
                // follows a '{' and collects an ASCII frame that ends at '}'. MsgType 2 follows a
                // 3B-2C marker and collects a hex-text frame that ends at an AA-BB marker.
                // PosStart remembers where the current frame began, and in mode 0 characters are
                // ignored until a start marker appears.
                char[] charArray = message.ToCharArray(0, message.Length);
                int PosStart = -1;
                // Keeps the last mode set; only a new start marker changes it.
                int MsgType = 0;

                for (int i = 0; i < charArray.Length; i++)
                {
                    // A '{' starts an ASCII frame. Because of the else, the hex start check is not
                    // tried on this character.
                    if (charArray[i] == '{')
                    {
                        PosStart = i;
                        MsgType = 1;
                    }
                    else if (charArray.Length >= i + 5)
                    {
                        string strHex = charArray[i].ToString() +
                                        charArray[i + 1].ToString() +
                                        charArray[i + 2].ToString() +
                                        charArray[i + 3].ToString() +
                                        charArray[i + 4].ToString();

                        // The comparison is upper-cased, so "3b-2c" also starts a hex frame, and
                        // both dash and space separators are accepted. It runs at every character
                        // that is not '{', so this marker inside an ASCII frame switches to hex
                        // mode.
                        if (strHex.ToUpper() == "3B-2C" || strHex.ToUpper() == "3B 2C")
                        {
                            PosStart = i;
                            MsgType = 2;
                        }
                    }

                    switch (MsgType)
                    {
                        case 1:
                            {
                                if (charArray[i] == '}')
                                {
                                    int PosEnd = i;
                                    // The length PosEnd - PosStart + 1 includes both braces. For
                                    // "{1,2}", PosStart 0 and PosEnd 4 give length 5, the whole
                                    // frame. The comma split then passes "{1" and "2}" with their
                                    // braces, unlike the serial and client paths.
                                    string strAsc = message.Substring(PosStart, PosEnd - PosStart + 1);
                                    Console.WriteLine("ASCII Recv = " + strAsc);
                                    WriteLogToFile(strAsc);

                                    // On the server path TCC and PTT receive ASCII frames. For every
                                    // other product they are only logged.
                                    string[] split = strAsc.Split(',');
                                    switch (currProductType)
                                    {
                                        case (int)ProductType.ProductType_TCC:
                                            controller_TCC.ReceiveData(split);
                                            break;
                                        case (int)ProductType.ProductType_PTT:
                                            controller_PTT.ReceiveData(split);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            // In ASCII mode the rest of the loop body, the hex end check, is
                            // skipped.
                            continue;
                        case 2:
                            {
                            }
                            // Hex mode leaves the switch and goes on to the end-marker check
                            // below.
                            break;
                        default:
                            // No start marker has been seen yet, so the character is ignored.
                            continue;
                    }

                    // The cheap 'A' test comes first, and the five-character read is guarded the
                    // same way as the start check.
                    if (charArray[i].ToString().ToUpper() == "A" && charArray.Length >= i + 5)
                    {
                        string strHex = charArray[i].ToString() +
                                        charArray[i + 1].ToString() +
                                        charArray[i + 2].ToString() +
                                        charArray[i + 3].ToString() +
                                        charArray[i + 4].ToString();
                        if (strHex.ToUpper() == "AA-BB" || strHex.ToUpper() == "AA BB")
                        {
                            // The frame runs from its start marker through the last B of the end
                            // marker. Example: "3B-2C-01-AA-BB" starts at 0 and the end marker
                            // begins at 9, so PosEnd is 13 and all 14 characters are taken.
                            int PosEnd = i + 4;
                            string strHexString = message.Substring(PosStart, PosEnd - PosStart + 1);

                            WriteLogToFile(strHexString);
                            // Hex frames are logged for PTM, TCC and PTT, but only PTT receives
                            // them. It gets the socket passed in with them, which is null when the
                            // caller left it out.
                            if (currProductType == (int)ProductType.ProductType_PTT)
                            {
                                controller_PTT.ReceiveHexData(strHexString, socket);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Bad input, such as a null message, ends the scan here. The error is only written
                // to the console.
                Console.WriteLine("Exception:{0}", ex.Message);
            }
            finally
            {
                GC.Collect(2, GCCollectionMode.Optimized);
            }
        }

        /// <summary>
        /// 關閉Socket接口
        /// </summary>
        public void CloseSocket()
        {
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    TCP_Client.Instance().CloseClient();
                    break;
                case (int)ProductType.ProductType_TCC:
                    TCP_Server.Instance().CloseServer();

                    // TCC keeps one list view per language, and the one matching currLanguageType
                    // is emptied. An unknown language clears the English view.
                    switch (currLanguageType)
                    {
                        case (int)LanguageType.Language_English:
                            SmartTools_Form.Instance().TCC_UI.DeleteAllList(0);
                            break;
                        case (int)LanguageType.Language_Traditional:
                            SmartTools_Form.Instance().TCC_UI_TW.DeleteAllList(0);
                            break;
                        case (int)LanguageType.Language_Simplified:
                            SmartTools_Form.Instance().TCC_UI_CN.DeleteAllList(0);
                            break;
                        default:
                            SmartTools_Form.Instance().TCC_UI.DeleteAllList(0);
                            break;
                    }
                    break;
                case (int)ProductType.ProductType_PTT:
                    TCP_Server.Instance().CloseServer();
                    // For PTT only the Traditional view is reset: both lists are cleared, the grid
                    // is re-initialised and the item counts are refreshed. English and Simplified
                    // only close the server.
                    switch (currLanguageType)
                    {
                        case (int)LanguageType.Language_English:
                        case (int)LanguageType.Language_Simplified:
                            break;
                        case (int)LanguageType.Language_Traditional:
                            PTT_FastenUI_SelTools.Instance().DeleteAllList(ModelType.Can, PTT_FastenUI_SelTools.Instance().CListBox0,false);
                            PTT_FastenUI_SelTools.Instance().DeleteAllList(ModelType.Unknown, PTT_FastenUI_SelTools.Instance().CListBox2,false);
                            PTT_FastenUI_SelTools.Instance().DataGridViewInit();
                            PTT_FastenUI_SelTools.Instance().CommItemCountRefresh();
                            break;
                    }
                    break;
                default:
                    // For TCS or an unknown product, both the client and the server are closed,
                    // which covers both roles.
                    TCP_Client.Instance().CloseClient();
                    TCP_Server.Instance().CloseServer();
                    break;
            }
        }
        #endregion

        #region 程設參數Event
        /// <summary>
        /// 匯出工程配置 CSV
        /// </summary>
        /// <param name="sfd"></param>
        public void ExportProcess(SaveFileDialog sfd)
        {
            // TCS and unknown values do nothing, so no file is written even though the dialog was
            // passed in.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.ExportProcess(sfd);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.ExportProcess(sfd);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.ExportProcess(sfd); break;
                case (int)ProductType.ProductType_TCS:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 轉換型號至 CSV
        /// </summary>
        /// <param name="sfd"></param>
        public void ConfToCSV(SaveFileDialog sfd)
        {
            // The same dispatch as ExportProcess; TCS does nothing.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.ConfToCSV(sfd);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.ConfToCSV(sfd);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.ConfToCSV(sfd);
                    break;
                case (int)ProductType.ProductType_TCS:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 轉換 CSV 至型號選擇
        /// </summary>
        /// <param name="fileName"></param>
        public void CSVToConf(string fileName)
        {
            // Only PTM, TCC and PTT read the CSV; for TCS the file name is ignored.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.CSVToConf(fileName);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.CSVToConf(fileName);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.CSVToConf(fileName);
                    break;
                case (int)ProductType.ProductType_TCS:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 讀取相關設定資訊
        /// </summary>
        public void LoadCommConfig()
        {
            // Settings are read before the password file. Each step first creates a default file
            // if the startup folder has none.
            ReadSetConfig();
            ReadAuthorityConfig();
        }

        /// <summary>
        /// 儲存 軟體連接設定
        /// </summary>
        /// <param name="conn_valueStruct">ConnectValueStruct</param>
        public void WriteCommConnectConfigToINI(SmartToolsrDefine.ConnectValueStruct conn_valueStruct)
        {
            // Dir.Parent.Parent is two levels above the startup folder. When the settings file is
            // missing locally, it is copied from there, with overwriting allowed, before the
            // product controller writes its values into the local copy.
            string dratavexDir = Dir.Parent.Parent.FullName;
            string currentDir = Dir.FullName;
            string fileName = MyCommonFileName;
            if (!file.IsFileExist(currentDir, fileName))
            {
                string sourceFile = file.CombinedPathName(dratavexDir, fileName);
                string destFile = file.CombinedPathName(currentDir, fileName);
                file.CopyFile(sourceFile, destFile, true);
            }

            // TCS and unknown values still get the copy but write nothing into it.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.WriteCommConnectConfigINI(currentDir, fileName, conn_valueStruct);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.WriteCommConnectConfigINI(currentDir, fileName, conn_valueStruct);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.WriteCommConnectConfigINI(currentDir, fileName, conn_valueStruct);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 儲存 語言設定
        /// </summary>
        /// <param name="conn_valueStruct">ConnectValueStruct</param>
        public void WriteCommLanguageConfigToINI(SmartToolsrDefine.ConnectValueStruct conn_valueStruct)
        {
            // The same copy-if-missing step as WriteCommConnectConfigToINI, after which the
            // product controller writes only the language part.
            string dratavexDir = Dir.Parent.Parent.FullName;
            string currentDir = Dir.FullName;
            string fileName = MyCommonFileName;
            if (!file.IsFileExist(currentDir, fileName))
            {
                string sourceFile = file.CombinedPathName(dratavexDir, fileName);
                string destFile = file.CombinedPathName(currentDir, fileName);
                file.CopyFile(sourceFile, destFile, true);
            }

            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.WriteCommLanguageConfigToINI(currentDir, fileName, conn_valueStruct);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.WriteCommLanguageConfigToINI(currentDir, fileName, conn_valueStruct);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.WriteCommLanguageConfigToINI(currentDir, fileName, conn_valueStruct);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 讀取參數配置檔
        /// </summary>
        public void ReadSetConfig()
        {
            string currentDir = Dir.FullName;
            string fileName = "";
            // All four product values pick the same settings file; only an unknown value leaves
            // fileName empty.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    fileName = MyCommonFileName;
                    break;
                case (int)ProductType.ProductType_TCC:
                    fileName = MyCommonFileName;
                    break;
                case (int)ProductType.ProductType_PTT:
                    fileName = MyCommonFileName;
                    break;
                case (int)ProductType.ProductType_TCS:
                    fileName = MyCommonFileName;
                    break;
                default:
                    break;
            }

            // A missing file is written with defaults before it is read. TCC, TCS and any unknown
            // value all get TCC's defaults.
            if (!file.IsFileExist(currentDir, fileName))
            {
                switch (currProductType)
                {
                    case (int)ProductType.ProductType_PTM:
                        controller_PTM.WriteDefaultCommonComfig(currentDir, fileName);
                        break;
                    case (int)ProductType.ProductType_PTT:
                        controller_PTT.WriteDefaultCommonComfig(currentDir, fileName);
                        break;
                    case (int)ProductType.ProductType_TCC:
                    default:
                        controller_TCC.WriteDefaultCommonComfig(currentDir, fileName);
                        break;
                }
            }

            // The file is read back only for PTM, TCC and PTT. For TCS the defaults written above
            // are not read here.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.ReadSetConfig(currentDir, fileName);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.ReadSetConfig(currentDir, fileName);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.ReadSetConfig(currentDir, fileName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 讀取密碼權限檔
        /// </summary>
        public void ReadAuthorityConfig()
        {
            string currentDir = Dir.FullName;
            string fileName = "";
            // As in ReadSetConfig, every product value picks the one password file, and an unknown
            // value leaves the name empty.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    fileName = MyCommonPwdFileName;
                    break;
                case (int)ProductType.ProductType_TCC:
                    fileName = MyCommonPwdFileName;
                    break;
                case (int)ProductType.ProductType_PTT:
                    fileName = MyCommonPwdFileName;
                    break;
                case (int)ProductType.ProductType_TCS:
                    fileName = MyCommonPwdFileName;
                    break;
                default:
                    break;
            }

            // A missing password file gets defaults first. TCC, TCS and unknown values use TCC's
            // defaults.
            if (!file.IsFileExist(currentDir, fileName))
            {
                switch (currProductType)
                {
                    case (int)ProductType.ProductType_PTM:
                        controller_PTM.WriteDefaultCommonAuthorityComfig(currentDir, fileName);
                        break;
                    case (int)ProductType.ProductType_PTT:
                        controller_PTT.WriteDefaultCommonAuthorityComfig(currentDir, fileName);
                        break;
                    case (int)ProductType.ProductType_TCC:
                    default:
                        controller_TCC.WriteDefaultCommonAuthorityComfig(currentDir, fileName);
                        break;
                }
            }

            // Only PTM, TCC and PTT load the permissions; TCS gets none.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.ReadSetAuthorityConfig(currentDir, fileName);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.ReadSetAuthorityConfig(currentDir, fileName);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.ReadSetAuthorityConfig(currentDir, fileName);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 儲存普通權限
        /// </summary>
        public void WriteCommAuthorityConfigINI()
        {
            string dratavexDir = Dir.Parent.Parent.FullName;
            string currentDir = Dir.FullName;
            string fileName = "";
            // Unlike the read path, TCS is not listed here. For it fileName stays empty, and the
            // final switch writes nothing.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    fileName = MyCommonPwdFileName;
                    break;
                case (int)ProductType.ProductType_TCC:
                    fileName = MyCommonPwdFileName;
                    break;
                case (int)ProductType.ProductType_PTT:
                    fileName = MyCommonPwdFileName;
                    break;
                default:
                    break;
            }

            // Copies the password file from two levels up when it is missing locally, so the
            // controller writes into an existing file.
            if (!file.IsFileExist(currentDir, fileName))
            {
                string sourceFile = file.CombinedPathName(dratavexDir, fileName);
                string destFile = file.CombinedPathName(currentDir, fileName);
                file.CopyFile(sourceFile, destFile, true);
            }

            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.WriteCommAuthorityConfigINI(currentDir, fileName);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.WriteCommAuthorityConfigINI(currentDir, fileName);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.WriteCommAuthorityConfigINI(currentDir, fileName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 設定 Product 圖片
        /// </summary>
        /// <param name="type">類型</param>
        /// <returns>圖片</returns>
        public System.Drawing.Image SetProductTypeProductImg(ProductType type)
        {
            // The distributor type from the main form picks an image set, then the product type
            // picks the image; null means no image for that pair. The default branch returns the
            // same images as the first case, and TCS has no image in any branch.
            switch (SmartTools_Form.Instance().My_DistributorType)
            {
                case (int)SmartToolsType.SmartTools:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return Resources.KL_WSCBSN_PTM;
                            case ProductType.ProductType_TCC:
                                return Resources.TCC_75P;
                            case ProductType.ProductType_PTT:
                                return Resources.TCG_75P;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }

                case (int)SmartToolsType.MY_WSIO:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return Resources.MY_WSIO;
                            case ProductType.ProductType_TCC:
                                return Resources.MY_Current;
                            case ProductType.ProductType_PTT:
                                return Resources.TCG_75P;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }
                        
                case (int)SmartToolsType.WELDARIX_PTM:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return Resources.Weldarix_PTM;
                            case ProductType.ProductType_TCC:
                                return Resources.SCT_C1;
                            case ProductType.ProductType_PTT:
                                return Resources.TCG_75P;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }

                case (int)SmartToolsType.ION:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return null;
                            case ProductType.ProductType_TCC:
                                return null;
                            case ProductType.ProductType_PTT:
                                return null;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }
                        
                case (int)SmartToolsType.DRARONO_E:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return null;
                            case ProductType.ProductType_TCC:
                                return Resources.TelviRio_EPTC_188x46;
                            case ProductType.ProductType_PTT:
                                return null;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }

                case (int)SmartToolsType.BSD:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return null;
                            case ProductType.ProductType_TCC:
                                return null;
                            case ProductType.ProductType_PTT:
                                return null;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }

                case (int)SmartToolsType.BSD_BL_EPCC:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return null;
                            case ProductType.ProductType_TCC:
                                return Resources.BSD_BL_EPCC_TCC;
                            case ProductType.ProductType_PTT:
                                return Resources.TCG_75P;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }

                case (int)SmartToolsType.BSD_BL_TCC:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return null;
                            case ProductType.ProductType_TCC:
                                return Resources.BSD_BL_EPCC_TCC;
                            case ProductType.ProductType_PTT:
                                return null;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }

                default:
                        switch (type)
                        {
                            case ProductType.ProductType_PTM:
                                return Resources.KL_WSCBSN_PTM;
                            case ProductType.ProductType_TCC:
                                return Resources.TCC_75P;
                            case ProductType.ProductType_PTT:
                                return Resources.TCG_75P;
                            case ProductType.ProductType_TCS:
                                return null;
                            default:
                                return null;
                        }
            }
        }

        /// <summary>
        /// 設定 Product 文字
        /// </summary>
        /// <param name="type">類型</param>
        /// <returns>產品名稱</returns>
        public string GetTextByProductType(ProductType type)
        {
            // The same two-level choice as SetProductTypeProductImg, returning display names
            // instead; an empty string marks a product the distributor does not list.
            // GetProductTypeByText maps display names like these back to a type.
            switch (SmartTools_Form.Instance().My_DistributorType)
            {
                case (int)SmartToolsType.SmartTools:
                    switch (type)
                    {
                        case ProductType.ProductType_PTM:
                            return "KL-WSCBSN-PTM";
                        case ProductType.ProductType_TCC:
                            return "KL-TCC";
                        case ProductType.ProductType_PTT:
                            return "KL-PTT";
                        case ProductType.ProductType_TCS:
                            return "KL-TCS";
                        default:
                            return "";
                    }

                case (int)SmartToolsType.MY_WSIO:
                    switch (type)
                    {
                        case ProductType.ProductType_PTM:
                            return "MY-WSIO";
                        case ProductType.ProductType_TCC:
                            return "MY-Current";
                        case ProductType.ProductType_PTT:
                            return "MY-PTT";
                        case ProductType.ProductType_TCS:
                            return "MY-TCS";
                        default:
                            return "";
                    }

                case (int)SmartToolsType.WELDARIX_PTM:
                    switch (type)
                    {
                        case ProductType.ProductType_PTM:
                            return "EAA-WSCBSN-1";
                        case ProductType.ProductType_TCC:
                            return "SCT-C1";
                        case ProductType.ProductType_PTT:
                            return "KL-PTT";
                        case ProductType.ProductType_TCS:
                            return "KL-TCS";
                        default:
                            return "";
                    }

                case (int)SmartToolsType.ION:
                    switch (type)
                    {
                        case ProductType.ProductType_PTT:
                            return "KL-PTT";
                        case ProductType.ProductType_TCS:
                            return "KL-TCS";
                        default:
                            return "";
                    }

                case (int)SmartToolsType.DRARONO_E:
                    switch (type)
                    {
                        case ProductType.ProductType_TCC:
                            return "LEK-EPTC";
                        case ProductType.ProductType_PTT:
                            return "KL-PTT";
                        case ProductType.ProductType_TCS:
                            return "KL-TCS";
                        default:
                            return "";
                    }

                case (int)SmartToolsType.BSD:
                    switch (type)
                    {
                        case ProductType.ProductType_PTT:
                            return "KL-PTT";
                        case ProductType.ProductType_TCS:
                            return "KL-TCS";
                        default:
                            return "";
                    }

                case (int)SmartToolsType.BSD_BL_EPCC:
                    switch (type)
                    {
                        case ProductType.ProductType_PTM:
                            return "";
                        case ProductType.ProductType_TCC:
                            return "BL-EPCC";
                        case ProductType.ProductType_PTT:
                            return "KL-PTT";
                        case ProductType.ProductType_TCS:
                            return "KL-TCS";
                        default:
                            return "";
                    }

                case (int)SmartToolsType.BSD_BL_TCC:
                    switch (type)
                    {
                        case ProductType.ProductType_TCC:
                            return "BL-TCC";
                        default:
                            return "";
                    }

                default:
                    switch (type)
                    {
                        case ProductType.ProductType_PTM:
                            return "KL-WSCBSN-PTM";
                        case ProductType.ProductType_TCC:
                            return "KL-TCC";
                        case ProductType.ProductType_PTT:
                            return "KL-PTT";
                        case ProductType.ProductType_TCS:
                            return "KL-TCS";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// 用名稱取得 Product Index
        /// </summary>
        /// <param name="str">產品名稱</param>
        /// <returns>產品類型</returns>
        public int GetProductTypeByText(string str)
        {
            // The match is exact and case-sensitive. Several distributor names share one type, and
            // the short codes "PTM" and "TCC" are accepted too. A null or unknown string writes an
            // error line and returns -1, which is no ProductType member; passed to
            // SetCurrProductType, it would leave every dispatch switch on its default branch.
            switch (str)
            {
                case "PTM":
                case "KL-WSCBSN-PTM":
                case "EAA-WSCBSN-1":
                case "MY-WSIO":
                    return (int)ProductType.ProductType_PTM;
                case "TCC":
                case "BL-EPCC":
                case "KL-TCC":
                case "SCT-C1":
                case "BL-TCC":
                case "MY-Current":
                case "LEK-EPTC":
                    return (int)ProductType.ProductType_TCC;
                case "KL-PTT":
                case "MY-PTT":
                    return (int)ProductType.ProductType_PTT;
                case "KL-TCS":
                    return (int)ProductType.ProductType_TCS;
                default:
                    Console.WriteLine("GetProductTypeByText Error!");
                    return -1;
            }
        }
        #endregion

        #region 功能區Event
        /// <summary>
        /// 取得公司Map位置URL
        /// </summary>
        /// <returns>公司Map位置URL</returns>
        public string GetIxsarelMapURL()
        {
            string url = "";
            // All three languages return the same link, and an unknown language returns an empty
            // string.
            switch (currLanguageType)
            {
                case (int)LanguageType.Language_English:
                    url = "https://maps.example/place/company-location";
                    break;
                case (int)LanguageType.Language_Traditional:
                    url = "https://maps.example/place/company-location";
                    break;
                case (int)LanguageType.Language_Simplified:
                    url = "https://maps.example/place/company-location";
                    break;
                default:
                    break;
            }

            return url;
        }
        #endregion

        /// <summary>
        /// PTM 重新界面設定值
        /// </summary>
        public void PTM_SetForm()
        {
            // Resets the PTM form, then clears LogFileName, so the name from the earlier session
            // is not passed on to the next log write.
            controller_PTM.SetForm();
            LogFileName = null;
        }

        /// <summary>
        /// TCC 重新界面設定值
        /// </summary>
        public void TCC_SetForm()
        {
            // The same order for TCC: the form reset first, then the log name is cleared.
            controller_TCC.SetForm();
            LogFileName = null;
        }

        /// <summary>
        /// PTT 重新界面設定值
        /// </summary>
        public void PTT_SetForm()
        {
            // PTT has no form reset call here; only the log name is cleared.
            LogFileName = null;
        }

        /// <summary>
        /// 讀取起始流程 CMD
        /// </summary>
        public void CMDStart()
        {
            // Each product's controller runs its own start sequence; TCS and unknown values do
            // nothing.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.ReadStart();
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.ReadStart();
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.ReadStart();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 讀取設置 來獲得流程
        /// </summary>
        public void ReadProcessControl()
        {
            // The same dispatch pattern; TCS and unknown values are ignored.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.ReadProcessControl();
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.ReadProcessControl();
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.ReadProcessControl();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 進入設置模式
        /// </summary>
        public void GoToSettingMode()
        {
            // Setting mode differs by product: PTM sends command 205 with argument 4, while TCC
            // and PTT save their process control instead.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.PTM_SendCMD205(4);
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.SaveProcessControl();
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.SaveProcessControl();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 進入連線模式
        /// </summary>
        public void GoToConnectMode()
        {
            // Only PTM has a connect mode, using the same command 205 with argument 1; every other
            // product ignores the call.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.PTM_SendCMD205(1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 工具列複寫動作
        /// </summary>
        /// <param name="functionNum">方法代碼</param>
        /// 1(Tightening)姿態扭力數據讀取
        /// 2執行離線任務數據讀取
        /// 3 Connect data read
        /// 4 Connect controller (Now only Force Connect)
        public void CommandBarToolControl(int functionNum)
        {
            // Only TCC and PTT handle toolbar functions. Other products ignore the call.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.CommandBarToolControl(functionNum);
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.CommandBarToolControl(functionNum);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// 重置控制器
        /// </summary>
        public void ResetOnlyController()
        {
            switch (currProductType)
            {
                // PTM sends command 205 with 241. TCC passes 4 to CommandBarToolControl, and PTT
                // passes the ResetController member; CommandBarToolControl then dispatches again
                // on the current product.
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.PTM_SendCMD205(241);
                    break;
                case (int)ProductType.ProductType_TCC:
                    CommandBarToolControl(4);
                    break;
                case (int)ProductType.ProductType_PTT:
                    CommandBarToolControl((int)SmartToolsrDefine.ComandBarTool_Conrtol.ResetController);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 重置網路
        /// </summary>
        public void ResetOnlyEthernet()
        {
            // Only PTM can reset the network alone, with command 205 and 242. TCC and PTT ignore
            // the call.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.PTM_SendCMD205(242);
                    break;
                case (int)ProductType.ProductType_TCC:
                    break;
                case (int)ProductType.ProductType_PTT:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 重置控制器與網路
        /// </summary>
        public void ResetControlAndEthernet()
        {
            // Only PTM handles the combined reset, with command 205 and 243. The other products do
            // nothing.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.PTM_SendCMD205(243);
                    break;
                case (int)ProductType.ProductType_TCC:
                    break;
                case (int)ProductType.ProductType_PTT:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Tool掃碼 #AddNew
        /// </summary>
        public void ToolMacScan(bool isScan)
        {
            // Only PTM supports the scan toggle; other products ignore isScan.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.ToolMacScan(isScan);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Read SeqByBarcode
        /// </summary>
        public void ReadSeqByBarcode(string selectSeq, int selectNum)
        {
            // Only PTM reads a sequence by barcode; for the others the selection is dropped.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.ReadSeqByBarcode(selectSeq, selectNum);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 是否連線
        /// </summary>
        public void CloseCheckCmd()
        {
            // Every product with a controller gets the call; TCS and unknown values do not.
            switch (currProductType)
            {
                case (int)ProductType.ProductType_PTM:
                    controller_PTM.CloseCheckCmd();
                    break;
                case (int)ProductType.ProductType_TCC:
                    controller_TCC.CloseCheckCmd();
                    break;
                case (int)ProductType.ProductType_PTT:
                    controller_PTT.CloseCheckCmd();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 是否有空位
        /// </summary>
        /// <param name="socket"></param>
        /// <returns></returns>
        public bool IsUnknownListFindSpace(Socket socket)
        {
            // Stays false for PTM, TCS and unknown products. For TCC, a slot that is found starts
            // TCC's read-start sequence at once; PTT only reports the result.
            bool isSpace = false;
            switch (currProductType)
            {
                case (int)ProductType.ProductType_TCC:
                    isSpace = controller_TCC.IsUnknownListFindSpace(socket);
                    if (isSpace) controller_TCC.ReadStart();
                    break;
                case (int)ProductType.ProductType_PTT:
                    isSpace = controller_PTT.IsUnknownListFindSpace(socket);
                    break;
                default:
                    break;
            }

            return isSpace;
        }

        /// <summary>
        /// 獲取 Seq 序號 -PTM-
        /// </summary>
        /// <param name="num"></param>
        public string PTM_Get_BarcodeSeqItem(int num)
        {
            // Numbers above 99 are named commands, and only 103, 104 and 105 have names; any other
            // such value gives an empty string. Up to 99 the number is padded to two digits: 7
            // gives "07" and 42 stays "42". A negative value like -5 already has two characters
            // and stays "-5".
            if (num > 99)
            {
                switch (num)
                {
                    case 103:
                        return "C03_Confirm";
                    case 104:
                        return "C04_Clear";
                    case 105:
                        return "C05_ResetSEQ";
                    default:
                        return "";
                }
            }

            return Convert.ToString(num).PadLeft(2, '0');
        }

        /// <summary>
        /// Seq Num 字串 -PTM-
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string PTM_Get_BarcodeSeqNumStr(string str)
        {
            // Turns a name from PTM_Get_BarcodeSeqItem back into its three-digit code, and pads
            // any other string to three characters: "07" becomes "007". A null str matches no
            // case, so PadLeft is called on null and throws.
            switch (str)
            {
                case "C03_Confirm":
                    return "103";
                case "C04_Clear":
                    return "104";
                case "C05_ResetSEQ":
                    return "105";
                default:
                    return str.PadLeft(3, '0');
            }
        }

        /// <summary>
        /// Barcode Options -PTM-
        /// </summary>
        public void PTM_Set_BarcodeData()
        {
            // Forwards to the PTM controller whatever the current product is, as do the other PTM_
            // wrappers.
            controller_PTM.SetBarcodeData();
        }
        
        /// <summary>
        /// 是否帶入 Circular Progress -PTM-
        /// </summary>
        public void PTM_IsOpenCircularProgress(bool isOpen)
        {
            controller_PTM.IsOpenCircularProgress(isOpen);
        }

        /// <summary>
        /// 選擇工作和操作 -TCC-
        /// </summary>
        public void TCC_GoToJobSeq(string job, string seq)
        {
            // Goes to the TCC controller even when another product is current.
            controller_TCC.GoToJobSeq(job, seq);
        }
        
        /// <summary>
        /// Write Tightening Sequence Step -TCC-
        /// </summary>
        public void TCC_Send_Write_StepList()
        {
            // TCC read and write commands come in pairs, each with a fixed number and 0 as the
            // second argument. The step list reads with 128 and writes with 132, the job sequence
            // list uses 129/133, the job name list 131/130, series calibration 135/134, controller
            // settings 108/103 and barcode options 127/126.
            controller_TCC.TCC_SendWriteCMD(132, 0);
        }

        /// <summary>
        /// Read Tightening Sequence Step -TCC-
        /// </summary>
        public void TCC_Send_Read_StepList()
        {
            controller_TCC.TCC_SendReadCMD(128, 0);
        }

        /// <summary>
        /// Write Job Sequence List -TCC-
        /// </summary>
        public void TCC_Send_Write_JobSeqList()
        {
            controller_TCC.TCC_SendWriteCMD(133, 0);
        }

        /// <summary>
        /// Read Job Sequence List -TCC-
        /// </summary>
        public void TCC_Send_Read_JobSeqList()
        {
            controller_TCC.TCC_SendReadCMD(129, 0);
        }

        /// <summary>
        /// Write Job Name List -TCC-
        /// </summary>
        public void TCC_Send_Write_JobNameList()
        {
            controller_TCC.TCC_SendWriteCMD(130, 0);
        }

        /// <summary>
        /// Read Seriers Calibration -TCC-
        /// </summary>
        public void TCC_Send_Read_SeqCalibration()
        {
            controller_TCC.TCC_SendReadCMD(135, 0);
        }

        /// <summary>
        /// Write Seriers Calibration -TCC-
        /// </summary>
        public void TCC_Send_Write_SeqCalibration()
        {
            controller_TCC.TCC_SendWriteCMD(134, 0);
        }

        /// <summary>
        /// Read Job Name List -TCC-
        /// </summary>
        public void TCC_Send_Read_JobNameList()
        {
            controller_TCC.TCC_SendReadCMD(131, 0);
        }
        
        /// <summary>
        /// Save Controller Setting -TCC-
        /// </summary>
        public void TCC_Send_Write_Controller()
        {
            controller_TCC.TCC_SendWriteCMD(103, 0);
        }

        /// <summary>
        /// Read Controller Setting -TCC-
        /// </summary>
        public void TCC_Send_Read_Controller()
        {
            controller_TCC.TCC_SendReadCMD(108, 0);
        }
        
        /// <summary>
        /// Write Barcode Options -TCC-
        /// </summary>
        public void TCC_Send_Write_Barcode()
        {
            controller_TCC.TCC_SendWriteCMD(126, 0);
        }

        /// <summary>
        /// Read Barcode Options -TCC-
        /// </summary>
        public void TCC_Send_Read_Barcode()
        {
            controller_TCC.TCC_SendReadCMD(127, 0);
        }

        /// <summary>
        /// 是否帶入 Circular Progress -TCC-
        /// </summary>
        public void TCC_IsOpenCircularProgress(bool isOpen)
        {
            // Forwarded without checking the current product.
            controller_TCC.IsOpenCircularProgress(isOpen);
        }

        /// <summary>
        /// 獲取 List -TCC-
        /// </summary>
        /// <param name="dict"></param>
        public void TCC_GetSocketList(int listType, ref Dictionary<int, Socket> dict)
        {
            // dict is passed by ref, so the TCC controller can fill it or replace it. listType is
            // forwarded unchanged.
            controller_TCC.GetSocketList(listType, ref dict);
        }

        /// <summary>
        /// 移除 List 中變數 -TCC-
        /// </summary>
        /// <param name="idx"></param>
        public void TCC_IdxRemoveDict(int listType, int idx, bool isRemove = true)
        {
            // isRemove defaults to true, and the index and list type go to the TCC controller
            // unchanged.
            controller_TCC.IdxRemoveDict(listType, idx, isRemove);
        }

        /// <summary>
        /// 根據勾選後的值初始化序列名稱 -TCC-
        /// </summary>
        public void TCC_SetupSeries(long graphNo, bool isSelected, int dtNum = 1)
        {
            // dtNum defaults to 1, the live-series handler, and 2 routes to the file-read variant.
            // Any other value is ignored without error.
            switch (dtNum)
            {
                case 1:
                    controller_TCC.LinkSetupSeries(graphNo, isSelected);
                    break;
                case 2:
                    controller_TCC.ReadFileLinkSetupSeries(graphNo, isSelected);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根據勾選後的值重載表格數據 -TCC-
        /// </summary>
        public void TCC_ReloadCurveData(int count, List<string> myList, int dtNum = 1)
        {
            // The same dtNum choice as TCC_SetupSeries: 1 reloads live data, 2 reloads data read
            // from a file, and other values do nothing.
            switch (dtNum)
            {
                case 1:
                    controller_TCC.ReloadCurveData(count, myList);
                    break;
                case 2:
                    controller_TCC.ReadFileReloadCurveData(count, myList);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 選擇工作和操作 -PTT-
        /// </summary>
        public void PTT_GoToJobSeq(string job, string seq)
        {
            // Goes to the PTT controller even when another product is current.
            controller_PTT.GoToJobSeq(job, seq);
        }

        /// <summary>
        /// 是否帶入 Circular Progress -PTT-
        /// </summary>
        public void PTT_IsOpenCircularProgress(bool isOpen)
        {
            controller_PTT.IsOpenCircularProgress(isOpen);
        }
        
        /// <summary>
        /// 獲取 List -PTT-
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="dict"></param>
        public void PTT_GetSocketList(int listType, ref Dictionary<int, Socket> dict)
        {
            // By ref, like the TCC version, so the PTT controller may fill or replace the caller's
            // dictionary.
            controller_PTT.GetSocketList(listType, ref dict);
        }
        
        /// <summary>
        /// 獲取 CheckBox List -PTT-
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="dict"></param>
        public void PTT_GetCheckList(int listType, ref Dictionary<int, bool> dict)
        {
            // The caller's dictionary is passed by ref, so it can be filled or replaced by the PTT
            // controller.
            controller_PTT.GetCheckList(listType, ref dict);
        }

        /// <summary>
        /// 設定 CheckBox List -PTT-
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="dict"></param>
        public void PTT_SetCheckList(int listType, Dictionary<int, bool> dict)
        {
            // dict arrives by value, and ref passes on only this method's copy of the reference.
            // If the controller assigns a new dictionary, the caller keeps the old one, though
            // changes made inside the same dictionary are still seen.
            controller_PTT.SetCheckList(listType, ref dict);
        }


        /// <summary>
        /// 獲取 List -PTT-
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="dict"></param>
        public void PTT_GetItemNameList(int listType, ref Dictionary<int, string> dict)
        {
            // By ref, so the PTT controller can fill or replace the name dictionary for the given
            // list type.
            controller_PTT.GetItemNameList(listType, ref dict);
        }

        /// <summary>
        /// 移除 List 中變數 -PTT-
        /// </summary>
        /// <param name="idx"></param>
        public void PTT_IdxRemoveDict(int listType, int idx, bool isRemove = true)
        {
            // isRemove defaults to true, as in the TCC version, and both values go to the PTT
            // controller unchanged.
            controller_PTT.IdxRemoveDict(listType, idx, isRemove);
        }

        /// <summary>
        /// 獲取 List.IP 中變數 -PTT-
        /// </summary>
        /// <param name="ipAndPort"></param>  
        public int PTT_ItemIpFindListIndex(int listType, string ipAndPort)
        {
            // The index comes straight from the PTT controller for the given list type.
            return controller_PTT.ItemIpFindListIndex(listType, ipAndPort);
        }

        /// <summary>
        /// 獲取 List.Socket 中變數 -PTT-
        /// </summary>
        /// <param name="socket"></param>  
        public int PTT_ItemSocketFindListIndex(int listType, Socket socket)
        {
            // Looks the socket up in the chosen PTT list and returns the controller's index as it
            // is.
            return controller_PTT.ItemSocketFindListIndex(listType, socket);
        }

        /// <summary>
        /// 獲取 List.ItemName 中變數 -PTT-
        /// </summary>
        /// <param name="itemName"></param>  
        public int PTT_ItemNameFindListIndex(int listType, string itemName)
        {
            // The same lookup by item name, passed through unchanged.
            return controller_PTT.ItemNameFindListIndex(listType, itemName);
        }

        /// <summary>
        /// 檢查流程做設定動作 -PTT-
        /// </summary>
        /// <param name="listType"></param>
        /// <param name="itemName"></param>
        /// <param name="turnType"></param>
        /// <returns></returns>
        public bool PTT_CheckTurnItemListProcess(int listType, string itemName, int turnType)
        {
            // The bool result comes from the PTT controller unchanged.
            return controller_PTT.CheckTurnItemListProcess(listType, itemName, turnType);
        }

        /// <summary>
        /// 根據勾選後的值初始化序列名稱 -PTT-
        /// </summary>
        public void PTT_SetupSeries(long graphNo, bool isSelected, int dtNum, PTT_UI_MAIN page)
        {
            // dtNum 1 is the live curves, 2 the curves read from a file. Other values do nothing.
            switch (dtNum)
            {
                case 1:
                    controller_PTT.LinkSetupSeries(graphNo, isSelected, page);
                    break;
                case 2:
                    controller_PTT.ReadFileLinkSetupSeries(graphNo, isSelected, page);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根據勾選後的值重載表格數據 -PTT-
        /// </summary>
        public void PTT_ReloadCurveData(int count, List<string> myList, int dtNum, PTT_UI_MAIN page)
        {
            // The same dtNum choice as PTT_SetupSeries, with the page passed through to the
            // controller.
            switch (dtNum)
            {
                case 1:
                    controller_PTT.ReloadCurveData(count, myList, page);
                    break;
                case 2:
                    controller_PTT.ReadFileReloadCurveData(count, myList, page);
                    break;
                default:
                    break;
            }
        }
    }
}
