/*
 * Connection and account settings are saved to and loaded from INI sections through the shared ini
 * helper, and CMD203 write messages are built and sent to the device. The configuration methods
 * copy between INI keys and the global ST_Define value structs. The two save methods end with a
 * dialog whose text follows LanguageType 0, 1 or 2. PTM_SendCMD203 picks a builder by block
 * number, and each builder advances the shared SendInstructionNo, lays out time fields and a
 * checksum slot in string-keyed dictionary entries, appends block data, stores the text in LastCMD
 * and sends it. CheckRecvANS checks a reply that is already split into fields against the same
 * checksum rule and the last instruction number, and turns the outcome into a two-character code.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Charts;
using System.Security.Cryptography;
using DevComponents.DotNetBar.Controls;
using static Form_MAIN.Src.Model.CommFunction;

namespace Form_MAIN.Src.Controller
{
    partial class Controller_PTM
    {
        /// <summary>
        /// Saves the connection settings from conn_valueStruct under currPath and fileName, then
        /// confirms with a dialog. Common/CommnetType is always written, but only one of the
        /// SerialPort or Ethernet sections is written, so the other section keeps whatever the file
        /// already held. Each IniWriteValue call passes a fixed literal as its last argument
        /// alongside the value.
        /// </summary>
        public void WriteCommConnectConfigINI(string currPath, string fileName, ConnectValueStruct conn_valueStruct)
        {
            ini.IniWriteValue("Common", "CommnetType", currPath, fileName, conn_valueStruct.CommConnectStru.ConnectType, "RS232");
            // This is an exact, case-sensitive match on "RS232". "Ethernet", any other type and an
            // empty type all go to the else branch and write the Ethernet keys.
            if (conn_valueStruct.CommConnectStru.ConnectType == "RS232")
            {
                ini.IniWriteValue("SerialPort", "PortName", currPath, fileName, conn_valueStruct.SerialStru.PortName, "COM4");
                ini.IniWriteValue("SerialPort", "BaudRate", currPath, fileName, conn_valueStruct.SerialStru.BaudRate, "115200");
                ini.IniWriteValue("SerialPort", "Parity", currPath, fileName, conn_valueStruct.SerialStru.Parity, "None");
                ini.IniWriteValue("SerialPort", "DataBits", currPath, fileName, conn_valueStruct.SerialStru.DataBits, "8");
                ini.IniWriteValue("SerialPort", "StopBits", currPath, fileName, conn_valueStruct.SerialStru.StopBits, "Two");
            }
            else
            {
                ini.IniWriteValue("Ethernet", "IP", currPath, fileName, conn_valueStruct.EhternetStru.IP, "192.168.0.184");
                ini.IniWriteValue("Ethernet", "Port", currPath, fileName, conn_valueStruct.EhternetStru.Port, "23");
            }

            // Both strings start empty, so a LanguageType outside 0 to 2 still shows a dialog,
            // only with empty text and an empty caption.
            string showSaveSuccess_String = string.Empty;
            string configCaption_String = string.Empty;
            // The language is read from the global ST_Define.conn_valueStruct, not from the
            // conn_valueStruct parameter, so a language value carried only in the argument has no
            // effect on this message.
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                    showSaveSuccess_String = "Save Success!";
                    configCaption_String = "Connenct Configuration";
                    break;
                case 1:
                    showSaveSuccess_String = "儲存成功!";
                    configCaption_String = "連線設置";
                    break;
                case 2:
                    showSaveSuccess_String = "储存成功!";
                    configCaption_String = "连线设置";
                    break;
            }

            // The dialog is modal, so the method returns only after the user closes it.
            MessageBox.Show(showSaveSuccess_String, configCaption_String);
        }

        /// <summary>
        /// 讀取權限設置的ini檔
        /// </summary>
        private void ReadCommAuthorityConfigINI(string currPath, string fileName)
        {
            // Loads every AuthorityManagement key into the global PTM_Aut_Stru. These are the
            // account and password for the admin slot and five user slots, then identity and
            // nickname for the current login and for each slot, then CurrAdminAccount. The keys
            // match the ones WriteCommAuthorityConfigINI writes, one for one, so a new field must
            // be added to both methods. Password entries are copied exactly as stored in the file,
            // and nothing here checks or converts them.
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminAccount = ini.IniReadValue("AuthorityManagement", "AdminAccount", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminPassword = ini.IniReadValue("AuthorityManagement", "AdminPassword", currPath, fileName);

            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Account = ini.IniReadValue("AuthorityManagement", "User1Account", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Password = ini.IniReadValue("AuthorityManagement", "User1Password", currPath, fileName);

            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Account = ini.IniReadValue("AuthorityManagement", "User2Account", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Password = ini.IniReadValue("AuthorityManagement", "User2Password", currPath, fileName);

            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Account = ini.IniReadValue("AuthorityManagement", "User3Account", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Password = ini.IniReadValue("AuthorityManagement", "User3Password", currPath, fileName);

            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Account = ini.IniReadValue("AuthorityManagement", "User4Account", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Password = ini.IniReadValue("AuthorityManagement", "User4Password", currPath, fileName);

            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Account = ini.IniReadValue("AuthorityManagement", "User5Account", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Password = ini.IniReadValue("AuthorityManagement", "User5Password", currPath, fileName);

            // Identity and NickName have no slot prefix and hold the login currently in use. The
            // prefixed keys that follow hold the values for each of the six slots.
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.Identity = ini.IniReadValue("AuthorityManagement", "Identity", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminIdentity = ini.IniReadValue("AuthorityManagement", "AdminIdentity", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Identity = ini.IniReadValue("AuthorityManagement", "User1Identity", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Identity = ini.IniReadValue("AuthorityManagement", "User2Identity", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Identity = ini.IniReadValue("AuthorityManagement", "User3Identity", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Identity = ini.IniReadValue("AuthorityManagement", "User4Identity", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Identity = ini.IniReadValue("AuthorityManagement", "User5Identity", currPath, fileName);

            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.NickName = ini.IniReadValue("AuthorityManagement", "NickName", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminNickName = ini.IniReadValue("AuthorityManagement", "AdminNickName", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1NickName = ini.IniReadValue("AuthorityManagement", "User1NickName", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2NickName = ini.IniReadValue("AuthorityManagement", "User2NickName", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3NickName = ini.IniReadValue("AuthorityManagement", "User3NickName", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4NickName = ini.IniReadValue("AuthorityManagement", "User4NickName", currPath, fileName);
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5NickName = ini.IniReadValue("AuthorityManagement", "User5NickName", currPath, fileName);

            // CurrAdminAccount is stored as read, and nothing here checks that it names one of the
            // six accounts.
            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.CurrAdminAccount = ini.IniReadValue("AuthorityManagement", "CurrAdminAccount", currPath, fileName);
        }

        /// <summary>
        /// 寫入Pass設置的ini檔
        /// </summary>
        public void WriteCommAuthorityConfigINI(string currPath, string fileName)
        {
            // Writes all of PTM_Aut_Stru back to AuthorityManagement using the same key set that
            // ReadCommAuthorityConfigINI reads, so a save followed by a read restores the same
            // values. Each call passes a fixed literal per key as its last argument: an account
            // name, ADMIN or GENERAL, a nickname, or, for passwords, a stored text that is passed
            // through unchanged.
            ini.IniWriteValue("AuthorityManagement", "AdminAccount", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminAccount, "admin");
            ini.IniWriteValue("AuthorityManagement", "AdminPassword", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminPassword, "cpC3kwO6kPDarm3diIz2gi==");

            ini.IniWriteValue("AuthorityManagement", "User1Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Account, "user1");
            ini.IniWriteValue("AuthorityManagement", "User1Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Password, "UCpdPxEfg9E=");

            ini.IniWriteValue("AuthorityManagement", "User2Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Account, "user2");
            ini.IniWriteValue("AuthorityManagement", "User2Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Password, "UCpdPxEfg9E=");

            ini.IniWriteValue("AuthorityManagement", "User3Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Account, "user3");
            ini.IniWriteValue("AuthorityManagement", "User3Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Password, "UCpdPxEfg9E=");

            ini.IniWriteValue("AuthorityManagement", "User4Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Account, "user4");
            ini.IniWriteValue("AuthorityManagement", "User4Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Password, "UCpdPxEfg9E=");

            ini.IniWriteValue("AuthorityManagement", "User5Account", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Account, "user5");
            ini.IniWriteValue("AuthorityManagement", "User5Password", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Password, "UCpdPxEfg9E=");

            // The admin slot is paired with the ADMIN literal and the five user slots with
            // GENERAL. Identity itself describes the current login.
            ini.IniWriteValue("AuthorityManagement", "Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.Identity, "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "AdminIdentity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminIdentity, "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "User1Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User2Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User3Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User4Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User5Identity", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Identity, "GENERAL");

            ini.IniWriteValue("AuthorityManagement", "NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.NickName, "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "AdminNickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminNickName, "admin");
            ini.IniWriteValue("AuthorityManagement", "User1NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1NickName, "User1");
            ini.IniWriteValue("AuthorityManagement", "User2NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2NickName, "User2");
            ini.IniWriteValue("AuthorityManagement", "User3NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3NickName, "User3");
            ini.IniWriteValue("AuthorityManagement", "User4NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4NickName, "User4");
            ini.IniWriteValue("AuthorityManagement", "User5NickName", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5NickName, "User5");

            ini.IniWriteValue("AuthorityManagement", "CurrAdminAccount", currPath, fileName, ST_Define.ptm_ValueStruct.PTM_Aut_Stru.CurrAdminAccount, "admin");

            // This is the same language switch as in the connection save, with different texts and
            // an Asterisk icon. A LanguageType outside 0 to 2 again leaves both strings empty.
            string showSaveSuccess_String = string.Empty;
            string configCaption_String = string.Empty;
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                    showSaveSuccess_String = "Success!";
                    configCaption_String = "Setting Config";
                    break;
                case 1:
                    showSaveSuccess_String = "成功!";
                    configCaption_String = "配置設置";
                    break;
                case 2:
                    showSaveSuccess_String = "成功!";
                    configCaption_String = "配置设置";
                    break;
            }

            MessageBox.Show(showSaveSuccess_String, configCaption_String, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Maps a device type code to its display name. Only the strings "1" through "5" are
        /// matched. Anything else, including null or an empty string, falls to default and gets the
        /// same name as "5", so a caller cannot tell an unknown code from type 5 by the result.
        /// </summary>
        private string GetDeviceType(string type)
        {
            switch (type)
            {
                case "1":
                    return "CTDS 2.0";
                case "2":
                    return "MCTDS";
                case "3":
                    return "WSCBSN-BEW";
                case "4":
                    return "CTDS V1.x";
                case "5":
                    return "WSCBSN-PTM";
                default:
                    return "WSCBSN-PTM";
            }
        }

        /// <summary>
        /// 條碼SEQ檔選取
        /// </summary>
        public void ReadSeqByBarcode(string selectSeq, int selectNum)
        {
            // Records the sequence chosen by barcode and its number, raises CurrSelBarcodeSeqFlag
            // and sets ReadFlag to 1. All of this state is in place before ReadProcessControl is
            // called at the end.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeSeq = selectSeq;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeNum = selectNum;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.CurrSelBarcodeSeqFlag = true;
            ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ReadFlag = 1;
            // Entries 1 to 8 of SwitchButtonList are assigned so that only entry 4 is true, and
            // entry 0 is left as it was. All eight are set on every call, which clears a selection
            // left over from an earlier call.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[1] = false;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[2] = false;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[3] = false;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[4] = true;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[5] = false;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[6] = false;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[7] = false;
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SwitchButtonList[8] = false;
            ReadProcessControl();
        }

        /// <summary>
        /// Starts or stops the tool scan by sending CMD205 with a fixed code: true sends 11 and
        /// false sends 12.
        /// </summary>
        public void ToolMacScan(bool isScan)
        {
            int setNumber = 0;
            if (isScan)
            {
                setNumber = 11;
            }
            else
            {
                setNumber = 12;
            }
            PTM_SendCMD205(setNumber);
        }

        /// <summary>
        /// 檢查是否要送出取得MCB&CCB版本號
        /// </summary>
        private bool CheckGetMcbCCbVer()
        {
            // Decides whether to request the MCB and CCB versions after a connect. While
            // IsConnected is set, each call increments ConnectedReqCount, and on the call where
            // the count reaches 2 both values are reset and true is returned. Starting from a
            // fresh connect with a count of 0, the first call leaves the count at 1 and returns
            // false. The second call reaches 2, clears IsConnected and the count, and returns
            // true. Later calls return false until IsConnected is set again.
            bool result = false;
            if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsConnected)
            {
                ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ConnectedReqCount++;
                if (ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ConnectedReqCount >= 2)
                {
                    // Clearing IsConnected here makes the true result happen only once per
                    // connection.
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.IsConnected = false;
                    ST_Define.ptm_ValueStruct.PTM_CtrlProc_Stru.ConnectedReqCount = 0;
                    result = true;
                    Console.WriteLine("######################## 執行取得版本號 ########################");
                }
            }
            return result;
        }

        /// <summary>
        /// Ans需要做相關回應
        /// </summary>
        private string CheckRecvANS(string[] list)
        {
            // Checks one received reply. Each field list[r] is stored under the key "str" + (r+1)
            // with no zero padding, so list[9] is at "str10", list[10] at "str11" and list[11] at
            // "str12". The method returns "01" on a checksum mismatch, "00" when the reply is
            // accepted or when an ANS reply carries the wrong instruction number, and otherwise
            // the status from field 12 of an ANS reply. The list needs at least ten fields for the
            // checksum step, eleven for the number check and fifteen on the error path, or the
            // indexing throws.
            Dictionary<string, string> d_RecvAns = new Dictionary<string, string>();
            for (int r = 0; r < (list.Length); r++)
            {
                d_RecvAns.Add("str" + Convert.ToString(r + 1), list[r]);
            }

            // The received checksum slot is blanked before the checksum is recomputed, which
            // matches the empty "str10" that the send builders start from. The received value is
            // still available in list[9] for the comparison.
            d_RecvAns["str10"] = "";
            SetDictionaryCheckSum("str", 11, 10, ref d_RecvAns);

            Console.WriteLine("CheckSum Recv:{0} Real:{1}", list[9], d_RecvAns["str10"]);
            // This is plain string equality, so any difference in case or padding counts as a
            // mismatch.
            if (d_RecvAns["str10"] != list[9]) //Checksum不正確
            {

                Console.WriteLine("~~~~~~~~~~~~~~~~~Checksum異常 重發重發~~~~~~~~~~~~~~~~~");
                string showSaveChecksumErrorSuccess_String = string.Empty;
                string checksumErrorCaption_String = string.Empty;
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                        showSaveChecksumErrorSuccess_String = "Checksum Error!";
                        checksumErrorCaption_String = "Error";
                        break;
                    case 1:
                        showSaveChecksumErrorSuccess_String = "校驗異常!";
                        checksumErrorCaption_String = "異常";
                        break;
                    case 2:
                        showSaveChecksumErrorSuccess_String = "校验异常!";
                        checksumErrorCaption_String = "异常";
                        break;
                }
                // The dialog has only an OK button. Once it is dismissed, the UI returns to the
                // connect page and the link in use is closed, so a reply with a bad checksum
                // always ends the connection.
                if (MessageBox.Show(showSaveChecksumErrorSuccess_String, checksumErrorCaption_String, MessageBoxButtons.OK, MessageBoxIcon.Stop) == DialogResult.OK)
                {
                    // Invoke runs the navigation change and the close of the link in use on the
                    // form's UI thread, so this works even if CheckRecvANS is called from another
                    // thread.
                    SmartTools_Form.Instance().Invoke(new Action(delegate
                    {
                        SmartTools_Form.Instance().sideNav1.SelectedItem = SmartTools_Form.Instance().Connect_sideNavItem;
                        // A ConnectType of "Ethernet" closes the Ethernet process directly. Any
                        // other type triggers the serial close button's click, so serial teardown
                        // runs through the same handler as a user click.
                        if (MainController.Instance().ConnectType == "Ethernet")
                            SmartTools_Form.Instance().CloseEthernetProcess();
                        else
                            SmartTools_Form.Instance().Conn_Comport_Close_button.PerformClick();
                    }));
                }
                // "01" is returned only after the dialog has been closed, so the caller learns of
                // the mismatch after the user has acknowledged it.
                return "01";
            }
            else
            {

                // Only replies whose first field contains "{ANS" get the instruction number check.
                // list[10] is parsed as an integer, so "007" and "7" both match a
                // SendInstructionNo of 7, and a non-numeric field throws FormatException.
                if (list[0].Contains("{ANS") && Convert.ToInt32(list[10]) != ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo)
                {
                    Console.WriteLine("~~~~~~~~~~~~~~~~~指令序號異常 重發重發~~~~~~~~~~~~~~~~~");
                    // A wrong number returns "00", the same code as an accepted reply, and only
                    // the console line tells the two apart.
                    return "00";
                }

                // An ANS reply with a matching number but a status other than "00" is logged to
                // the high level log, using fields 1, 15 and 12, and its status is returned
                // unchanged. Replies without "{ANS" skip both checks and return "00" once the
                // checksum matches.
                if (list[0].Contains("{ANS") && d_RecvAns["str12"] != "00")
                {
                    Console.WriteLine("錯誤碼:{0}", d_RecvAns["str12"]);
                    string RecvNGMsg = Convert.ToString(list[0] + " " + list[14] + " errorcode: " + list[11]);
                    HighLevelWriteLogToFile(ref HighLevelLogPath, RecvNGMsg, "(rec)PTM_");
                    return d_RecvAns["str12"];
                }

                return "00";  //ANS 且 序號ok  
            }

        }

        /// <summary>
        /// CMD203，Mode送1~2個封包
        /// </summary>
        public void PTM_SendCMD203(int bkNumber, int packetNum)
        {
            // Each block number from 1 to 8 goes to its own SendCMD203_ builder, and any other
            // number sends nothing. packetNum is passed through, and each builder decides which
            // packet indexes it accepts.
            switch (bkNumber)
            {
                case 1:
                    SendCMD203_Controller(packetNum);
                    break;
                case 2:
                    SendCMD203_ToolMac(packetNum);
                    break;
                case 3:
                    SendCMD203_SEQ(packetNum);
                    break;
                case 4:
                    SendCMD203_Barcode(packetNum);
                    break;
                case 5:
                    SendCMD203_ExtInput(packetNum);
                    break;
                case 6:
                    SendCMD203_ExtOutput(packetNum);
                    break;
                case 7:
                    SendCMD203_Program(packetNum);
                    break;
                case 8:
                    SendCMD203_ProgramName(packetNum);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Block 1 is a single packet. Any packetNum above 0 returns before the instruction number
        /// is touched, and every value of 0 or below sends the same message.
        /// </summary>
        private void SendCMD203_Controller(int packetNum)
        {
            if (packetNum > 0)
            {
                return;
            }

            // The shared instruction number advances before each send and wraps from 255 back to
            // 1, so it stays within 1 to 255. For example, 255 becomes 256 and is then reset to 1,
            // which is sent as "001". CheckRecvANS compares replies against this value.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }

            //報文框架資訊
            DateTime dateNow = DateTime.Now;
            int nYear = dateNow.Year;
            int nMonth = dateNow.Month;
            int nDay = dateNow.Day;
            int nHour = dateNow.Hour;
            int nMinute = dateNow.Minute;
            int nSecond = dateNow.Second;
            //檢查碼 = (年+月+日+時+分+秒)
            int checksumNumber = nYear + nMonth + nDay + nHour + nMinute + nSecond;
            // sendMsgNumber is the time sum plus 5438, and both numbers go into str08 and str09 as
            // plain decimal text.
            int sendMsgNumber = checksumNumber + 5438;

            Dictionary<string, string> d_SendData_203 = new Dictionary<string, string>() {
                                       {"str01","CMD203"},
                                       {"str02",string.Format("{0:0000}",Convert.ToDouble(nYear))},
                                       {"str03",string.Format("{0:00}",Convert.ToDouble(nMonth))},
                                       {"str04",string.Format("{0:00}",Convert.ToDouble(nDay))},
                                       {"str05",string.Format("{0:00}",Convert.ToDouble(nHour))},
                                       {"str06",string.Format("{0:00}",Convert.ToDouble(nMinute))},
                                       {"str07",string.Format("{0:00}",Convert.ToDouble(nSecond))},
                                       {"str08",Convert.ToString(checksumNumber)},
                                       {"str09",Convert.ToString(sendMsgNumber)},
                                       {"str10","" }};

            //送出 CMD203 帶【指令序號】 
            d_SendData_203.Add("str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0'));
            // str13 holds "1", the same value as the bkNumber that dispatches here. PadLeft(2,
            // '0') turns "1" into "01" for str14 and leaves "24" unchanged for str15.
            d_SendData_203.Add("str12", "1");
            d_SendData_203.Add("str13", "1");
            d_SendData_203.Add("str14", "1".PadLeft(2, '0'));
            d_SendData_203.Add("str15", "24".PadLeft(2, '0'));
            d_SendData_203.Add("str16", "_");
            // These values are read from the global PTM_DC_Stru and PTM_Ext_Stru at send time, so
            // the message reflects whatever those structs hold at that moment. The fixed "_" and
            // "__" entries sit between them.
            d_SendData_203.Add("str17", ST_Define.ptm_ValueStruct.PTM_DC_Stru.SSeq);
            d_SendData_203.Add("str18", ST_Define.ptm_ValueStruct.PTM_DC_Stru.ESeq);
            d_SendData_203.Add("str19", "__");
            d_SendData_203.Add("str20", ST_Define.ptm_ValueStruct.PTM_DC_Stru.GateMode);
            d_SendData_203.Add("str21", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.InputCurrGroup);
            d_SendData_203.Add("str22", ST_Define.ptm_ValueStruct.PTM_Ext_Stru.OutputCurrGroup);
            d_SendData_203.Add("str23", ST_Define.ptm_ValueStruct.PTM_DC_Stru.DeviceID);
            d_SendData_203.Add("str24", ST_Define.ptm_ValueStruct.PTM_DC_Stru.ExtSeqCtrl);
            d_SendData_203.Add("str25", ST_Define.ptm_ValueStruct.PTM_DC_Stru.OperationMode);
            d_SendData_203.Add("str26", ST_Define.ptm_ValueStruct.PTM_DC_Stru.DataPort);
            d_SendData_203.Add("str27", ST_Define.ptm_ValueStruct.PTM_DC_Stru.OKALL);
            d_SendData_203.Add("str28", "_");
            d_SendData_203.Add("str29", "_");
            d_SendData_203.Add("str30", ST_Define.ptm_ValueStruct.PTM_DC_Stru.Password);
            d_SendData_203.Add("str31", ST_Define.ptm_ValueStruct.PTM_DC_Stru.ProductNo);
            d_SendData_203.Add("str32", ST_Define.ptm_ValueStruct.PTM_DC_Stru.OKALLStop);
            d_SendData_203.Add("str33", ST_Define.ptm_ValueStruct.PTM_DC_Stru.NGStop);
            d_SendData_203.Add("str34", "_");
            d_SendData_203.Add("str35", ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncProgramStart);
            d_SendData_203.Add("str36", "_");
            d_SendData_203.Add("str37", ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolStart);
            d_SendData_203.Add("str38", ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolEnd);
            d_SendData_203.Add("str39", ST_Define.ptm_ValueStruct.PTM_DC_Stru.SyncToolCycle);

            SetDictionaryCheckSum("str", 11, 10, ref d_SendData_203); //防呆設計，依rule重設一次 Check Sum
            // The message text is produced by commFunc.DictionaryValueToString from the finished
            // dictionary, including the checksum set just above.
            string msg_cmd203 = commFunc.DictionaryValueToString(d_SendData_203);
            Console.WriteLine("Send Write CMD203(BK1) = {0}", msg_cmd203);
            // LastCMD is overwritten on every build, so it holds only the most recent CMD203 from
            // any block.
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = msg_cmd203;
            SendData(msg_cmd203);
        }

        /// <summary>
        /// Sends the tool list in two packets. Packet 0 carries MacList entries 1 to 10 with the
        /// header values "01" and "10", and packet 1 carries entries 11 to 19 with "11" and "09". A
        /// packetNum above 1 returns without sending. Because the branches test only for 0, a
        /// negative packetNum is built like packet 1. MacList must contain every key used, or the
        /// lookup throws KeyNotFoundException.
        /// </summary>
        private void SendCMD203_ToolMac(int packetNum)
        {

            if (packetNum > 1)
            {
                return;
            }

            string useActCount16 = ((packetNum == 0) ? "01" : "11");
            string useActCount10 = ((packetNum == 0) ? "10" : "09");
            // d_dataList refers to the global MacList dictionary itself, and it is only read here.
            Dictionary<int, string> d_dataList = ST_Define.ptm_ValueStruct.PTM_CMDStru.MacList;

            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }

            //報文框架資訊
            DateTime dateNow = DateTime.Now;
            int nYear = dateNow.Year;
            int nMonth = dateNow.Month;
            int nDay = dateNow.Day;
            int nHour = dateNow.Hour;
            int nMinute = dateNow.Minute;
            int nSecond = dateNow.Second;
            //檢查碼 = (年+月+日+時+分+秒)
            int checksumNumber = nYear + nMonth + nDay + nHour + nMinute + nSecond;
            int sendMsgNumber = checksumNumber + 5438;

            Dictionary<string, string> d_SendData_203 = new Dictionary<string, string>() {
                                       {"str01","CMD203"},
                                       {"str02",string.Format("{0:0000}",Convert.ToDouble(nYear))},
                                       {"str03",string.Format("{0:00}",Convert.ToDouble(nMonth))},
                                       {"str04",string.Format("{0:00}",Convert.ToDouble(nDay))},
                                       {"str05",string.Format("{0:00}",Convert.ToDouble(nHour))},
                                       {"str06",string.Format("{0:00}",Convert.ToDouble(nMinute))},
                                       {"str07",string.Format("{0:00}",Convert.ToDouble(nSecond))},
                                       {"str08",Convert.ToString(checksumNumber)},
                                       {"str09",Convert.ToString(sendMsgNumber)},
                                       {"str10","" }};

            //送出 CMD203 帶【指令序號】 
            d_SendData_203.Add("str11", Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3, '0'));
            d_SendData_203.Add("str12", "1");
            // The "2" in str13 matches bkNumber 2 in PTM_SendCMD203.
            d_SendData_203.Add("str13", "2");
            d_SendData_203.Add("str14", useActCount16);
            d_SendData_203.Add("str15", useActCount10);
            d_SendData_203.Add("str16", packetNum == 0 ? d_dataList[1] : d_dataList[11]);
            d_SendData_203.Add("str17", packetNum == 0 ? d_dataList[2] : d_dataList[12]);
            d_SendData_203.Add("str18", packetNum == 0 ? d_dataList[3] : d_dataList[13]);
            d_SendData_203.Add("str19", packetNum == 0 ? d_dataList[4] : d_dataList[14]);
            d_SendData_203.Add("str20", packetNum == 0 ? d_dataList[5] : d_dataList[15]);
            d_SendData_203.Add("str21", packetNum == 0 ? d_dataList[6] : d_dataList[16]);
            d_SendData_203.Add("str22", packetNum == 0 ? d_dataList[7] : d_dataList[17]);
            d_SendData_203.Add("str23", packetNum == 0 ? d_dataList[8] : d_dataList[18]);
            d_SendData_203.Add("str24", packetNum == 0 ? d_dataList[9] : d_dataList[19]);
            // Only packet 0 adds str25 with entry 10. That gives it ten entries against nine in
            // packet 1, which matches the "10" and "09" counts in str15.
            if (packetNum == 0)
            {
                d_SendData_203.Add("str25", d_dataList[10]);
            }

            SetDictionaryCheckSum("str", 11, 10, ref d_SendData_203); //防呆設計，依rule重設一次 Check Sum
            string msg_cmd203 = commFunc.DictionaryValueToString(d_SendData_203);
            Console.WriteLine("Send Write CMD203(BK2) = {0}", msg_cmd203);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = msg_cmd203;
            SendData(msg_cmd203);
        }

        /// <summary>
        /// Block 3 is one packet, sent only for a packetNum of 0 or below. The header carries
        /// StartSEQ and UseSEQ padded to two digits, followed by UseSEQ entries of P_T_Group
        /// starting at index StartSEQ.
        /// </summary>
        private void SendCMD203_SEQ(int packetNum)
        {
            if (packetNum > 0)
            {
                return;
            }

            ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo++;
            if (ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo > 255)
            {
                ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo = 1;
            }

            //報文框架資訊
            DateTime dateNow = DateTime.Now;
            int nYear = dateNow.Year;
            int nMonth = dateNow.Month;
            int nDay = dateNow.Day;
            int nHour = dateNow.Hour;
            int nMinute = dateNow.Minute;
            int nSecond = dateNow.Second;
            //檢查碼 = (年+月+日+時+分+秒)
            int checksumNumber = nYear + nMonth + nDay + nHour + nMinute + nSecond;
            int sendMsgNumber = checksumNumber + 5438;

            //01 (Seq)00 (Pr/Tq)(Seq Group 1)(Seq Group 2) … (Seq Group N)
            Dictionary<string, string> d_SendData_203 = new Dictionary<string, string>() {
                                       {"str01","CMD203"},
                                       {"str02",string.Format("{0:0000}",Convert.ToDouble(nYear))},
                                       {"str03",string.Format("{0:00}",Convert.ToDouble(nMonth))},
                                       {"str04",string.Format("{0:00}",Convert.ToDouble(nDay))},
                                       {"str05",string.Format("{0:00}",Convert.ToDouble(nHour))},
                                       {"str06",string.Format("{0:00}",Convert.ToDouble(nMinute))},
                                       {"str07",string.Format("{0:00}",Convert.ToDouble(nSecond))},
                                       {"str08",Convert.ToString(checksumNumber)},
                                       {"str09",Convert.ToString(sendMsgNumber)},
                                       {"str10","" },
                                       //送出 CMD203 帶【指令序號】 
                                       {"str11",Convert.ToString(ST_Define.ptm_ValueStruct.PTM_CMDStru.SendInstructionNo).PadLeft(3,'0')},
                                       {"str12","1"},
                                       {"str13","3"},
                                       {"str14",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.StartSEQ.PadLeft(2,'0')},
                                       {"str15",ST_Define.ptm_ValueStruct.PTM_ASL_Stru.UseSEQ.PadLeft(2,'0')}
                                       };
            //Add Seq Data
            int startIndex = Convert.ToInt32(ST_Define.ptm_ValueStruct.PTM_ASL_Stru.StartSEQ);
            // Both settings are parsed with Convert.ToInt32, so they must hold numeric text. For
            // example, StartSEQ "3" and UseSEQ "2" give str14 "03", str15 "02", str16 =
            // P_T_Group[3] and str17 = P_T_Group[4]. A count of 0 or less adds no group fields.
            int useCount = Convert.ToInt32(ST_Define.ptm_ValueStruct.PTM_ASL_Stru.UseSEQ);
            if (useCount > 0)
            {
                for (int s = 1; s <= useCount; s++)
                {
                    // Keys run from "str16" upward with no gaps because s starts at 1. Every index
                    // from startIndex to startIndex + useCount - 1 must exist in P_T_Group, or the
                    // lookup throws.
                    d_SendData_203.Add("str" + Convert.ToString(15 + s), ST_Define.ptm_ValueStruct.PTM_ASL_Stru.P_T_Group[startIndex + s - 1]);
                }
            }


            SetDictionaryCheckSum("str", 11, 10, ref d_SendData_203); //防呆設計，依rule重設一次 Check Sum
            string msg_cmd203 = commFunc.DictionaryValueToString(d_SendData_203);
            Console.WriteLine("Send Write CMD203(BK3) = {0}", msg_cmd203);
            ST_Define.ptm_ValueStruct.PTM_CMDStru.LastCMD = msg_cmd203;
            // The same send path is used by every block builder, after LastCMD has been updated.
            SendData(msg_cmd203);
        }
    }

}
