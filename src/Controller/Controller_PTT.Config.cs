/*
 * Loads and saves connection, log and account settings in an INI file, and exports the tightening
 * process setup (jobs, sequences, steps, job names and controller settings) as a CSV file. The
 * read methods fill the shared conn_valueStruct and ptt_ValueStruct fields from named INI sections
 * and keys through the ini helper. The write methods put those structures back and then show a
 * confirmation box in the language chosen by
 * ST_Define.conn_valueStruct.CommConnectStru.LanguageType (0, 1 or 2). ExportProcess keeps the
 * save dialog, calls ReadAllProcessControl and opens the progress indicator. ConfToCSV reads the
 * job, sequence and step lists through computed integer keys, so the entries at those keys must
 * exist before it runs. Any failed lookup or conversion during the export lands in its catch block
 * and ends the export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Form_MAIN.Src.Model;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Src.Controller
{
    internal partial class Controller_PTT
    {
        /// <summary>
        /// Fuction: Read the communicate configuration from the specified Ini file
        /// </summary>
        /// <param name="currPath">File path</param>
        /// <param name="fileName">File name</param>
        public void ReadCommConnectConfigINI(string currPath, string fileName)
        {
            //Read the serial port related config from the Ini file to the configuration structure
            conn_valueStruct.SerialStru.PortName = ini.IniReadValue("SerialPort", "PortName", currPath, fileName);
            // Every serial value is stored as the raw string from the file, and nothing here
            // parses or checks it. A bad BaudRate or Parity only shows up wherever SerialStru is
            // used later.
            conn_valueStruct.SerialStru.BaudRate = ini.IniReadValue("SerialPort", "BaudRate", currPath, fileName);
            conn_valueStruct.SerialStru.Parity = ini.IniReadValue("SerialPort", "Parity", currPath, fileName);
            conn_valueStruct.SerialStru.DataBits = ini.IniReadValue("SerialPort", "DataBits", currPath, fileName);
            conn_valueStruct.SerialStru.StopBits = ini.IniReadValue("SerialPort", "StopBits", currPath, fileName);

            //Read the conncet type from the Ini file to the common related configuration structure
            conn_valueStruct.CommConnectStru.ConnectType = ini.IniReadValue("Common", "CommnetType", currPath, fileName);

            //Read the Ethernet related config from the Ini file to the configuration structure
            conn_valueStruct.EhternetStru.IP = ini.IniReadValue("Ethernet", "IP", currPath, fileName);
            // The port is kept as a string, like the IP. The connect type above is read from the
            // key spelled CommnetType, and WriteCommConnectConfigINI writes that same key, so the
            // two methods must change together.
            conn_valueStruct.EhternetStru.Port = ini.IniReadValue("Ethernet", "Port", currPath, fileName);

            //Get local IP to conn_valueStruct
            if (conn_valueStruct.EhternetStru.IP == "")
            {
                // An empty IP entry means no address has been configured. The first address
                // returned by GetHostIPAddress is used in its place.
                List<string> localIP = TCP_Server.Instance().GetHostIPAddress();
                conn_valueStruct.EhternetStru.IP = localIP[0];
                // Writing the chosen address back to the Ethernet section means the next read
                // finds a value and skips this host lookup.
                ini.IniWriteValue("Ethernet", "IP", currPath, fileName, conn_valueStruct.EhternetStru.IP, "192.168.0.120");
            }

            //Read the log config from the Ini file to the common related configuration structure
            ptt_ValueStruct.PTT_CMDStru.LogVisible = ini.IniReadValue("Log", "Visible", currPath, fileName) == "true";
            // Only the exact lowercase string true turns these flags on. The comparison is ordinal
            // and case-sensitive, so True, TRUE, 1 or a missing key all give false.
            ptt_ValueStruct.PTT_CMDStru.LogCheck = ini.IniReadValue("Log", "Checked", currPath, fileName) == "true";
        }

        /// <summary>
        /// Fuction: Save the communicate configuration to ini
        /// </summary>
        /// <param name="currPath">File path</param>
        /// <param name="fileName">File name</param>
        /// <param name="conn_valueStruct">Transport Configuration Structure</param>
        public void WriteCommConnectConfigINI(string currPath, string fileName, ConnectValueStruct conn_valueStruct)
        {
            //Save the connect type to the Ini file
            ini.IniWriteValue("Common", "CommnetType", currPath, fileName, conn_valueStruct.CommConnectStru.ConnectType, "RS232");

            //Determine the connect type
            if (conn_valueStruct.CommConnectStru.ConnectType == "RS232")
            {
                //Save the serial port related config to the Ini file
                ini.IniWriteValue("SerialPort", "PortName", currPath, fileName, conn_valueStruct.SerialStru.PortName, "COM4");
                // This branch runs only when the connect type is exactly RS232. Any other value,
                // including an empty one, takes the Ethernet branch, and the SerialPort keys in
                // the file are then left as they were.
                ini.IniWriteValue("SerialPort", "BaudRate", currPath, fileName, conn_valueStruct.SerialStru.BaudRate, "115200");
                ini.IniWriteValue("SerialPort", "Parity", currPath, fileName, conn_valueStruct.SerialStru.Parity, "None");
                ini.IniWriteValue("SerialPort", "DataBits", currPath, fileName, conn_valueStruct.SerialStru.DataBits, "8");
                ini.IniWriteValue("SerialPort", "StopBits", currPath, fileName, conn_valueStruct.SerialStru.StopBits, "Two");
            }
            else
            {
                //Get local IP to conn_valueStruct
                if (conn_valueStruct.EhternetStru.IP == "") 
                {
                    // With no IP entered, the first local host address is used, the same fallback
                    // as in ReadCommConnectConfigINI.
                    List<string> localIP = TCP_Server.Instance().GetHostIPAddress();
                    conn_valueStruct.EhternetStru.IP = localIP[0];
                    // The fallback address is also put into the form's IP text box, so the shown
                    // value matches what is about to be saved.
                    SmartTools_Form.Instance().Conn_IP_textBox1.Text = conn_valueStruct.EhternetStru.IP;
                }
                //Save the Ethernet related config to the Ini file
                ini.IniWriteValue("Ethernet", "IP", currPath, fileName, conn_valueStruct.EhternetStru.IP, "192.168.0.120");
                // Only the Ethernet branch writes IP and Port. The section not chosen keeps its
                // old values, so switching type and back restores the earlier settings.
                ini.IniWriteValue("Ethernet", "Port", currPath, fileName, conn_valueStruct.EhternetStru.Port, "23");
            }

            string str = string.Empty;
            string caption = string.Empty;

            // The message text is picked by language index: 0 English, 1 and 2 the two Chinese
            // variants. Any other index leaves both strings empty, so an empty box is shown.
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                    str = "Save Success!";
                    caption = "Connenct Configuration";
                    break;
                case 1:
                    str = "儲存成功!";
                    caption = "連線設置";
                    break;
                case 2:
                    str = "储存成功!";
                    caption = "连线设置";
                    break;
            }
            // MessageBox.Show is modal, so this method returns only after the user closes the box.
            // The box appears after the INI writes have run.
            MessageBox.Show(str, caption);
        }

        /// <summary>
        /// Fuction: Read the authority configuration from the specified Ini file
        /// </summary>
        /// <param name="currPath">File path</param>
        /// <param name="fileName">File name</param>
        private void ReadCommAuthorityConfigINI(string currPath, string fileName)
        {
            // Reads the AuthorityManagement section: an admin slot and five user slots, each with
            // an account and password key. Passwords are copied exactly as stored, and this method
            // does not transform them.
            ptt_ValueStruct.PTT_Aut_Stru.AdminAccount = ini.IniReadValue("AuthorityManagement", "AdminAccount", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.AdminPassword = ini.IniReadValue("AuthorityManagement", "AdminPassword", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User1Account = ini.IniReadValue("AuthorityManagement", "User1Account", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User1Password = ini.IniReadValue("AuthorityManagement", "User1Password", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User2Account = ini.IniReadValue("AuthorityManagement", "User2Account", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User2Password = ini.IniReadValue("AuthorityManagement", "User2Password", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User3Account = ini.IniReadValue("AuthorityManagement", "User3Account", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User3Password = ini.IniReadValue("AuthorityManagement", "User3Password", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User4Account = ini.IniReadValue("AuthorityManagement", "User4Account", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User4Password = ini.IniReadValue("AuthorityManagement", "User4Password", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User5Account = ini.IniReadValue("AuthorityManagement", "User5Account", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User5Password = ini.IniReadValue("AuthorityManagement", "User5Password", currPath, fileName);

            // Identity, NickName and CurrAdminAccount have no slot prefix and sit alongside the
            // per-slot Identity and NickName keys. All of them go into the same PTT_Aut_Stru.
            ptt_ValueStruct.PTT_Aut_Stru.Identity = ini.IniReadValue("AuthorityManagement", "Identity", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.AdminIdentity = ini.IniReadValue("AuthorityManagement", "AdminIdentity", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User1Identity = ini.IniReadValue("AuthorityManagement", "User1Identity", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User2Identity = ini.IniReadValue("AuthorityManagement", "User2Identity", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User3Identity = ini.IniReadValue("AuthorityManagement", "User3Identity", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User4Identity = ini.IniReadValue("AuthorityManagement", "User4Identity", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User5Identity = ini.IniReadValue("AuthorityManagement", "User5Identity", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.NickName = ini.IniReadValue("AuthorityManagement", "NickName", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.AdminNickName = ini.IniReadValue("AuthorityManagement", "AdminNickName", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User1NickName = ini.IniReadValue("AuthorityManagement", "User1NickName", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User2NickName = ini.IniReadValue("AuthorityManagement", "User2NickName", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User3NickName = ini.IniReadValue("AuthorityManagement", "User3NickName", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User4NickName = ini.IniReadValue("AuthorityManagement", "User4NickName", currPath, fileName);
            ptt_ValueStruct.PTT_Aut_Stru.User5NickName = ini.IniReadValue("AuthorityManagement", "User5NickName", currPath, fileName);
            // Each key name here must match the key written in WriteCommAuthorityConfigINI; a
            // renamed key on one side alone would read an empty value.
            ptt_ValueStruct.PTT_Aut_Stru.CurrAdminAccount = ini.IniReadValue("AuthorityManagement", "CurrAdminAccount", currPath, fileName);
        }

        /// <summary>
        /// Fuction: Save the authority configuration to ini
        /// </summary>
        /// <param name="currPath">File path</param>
        /// <param name="fileName">File name</param>
        public void WriteCommAuthorityConfigINI(string currPath, string fileName)
        {
            // Writes back every field read by ReadCommAuthorityConfigINI, using the same section
            // and key names in the same order. Each call also passes a fixed last argument next to
            // the current value.
            ini.IniWriteValue("AuthorityManagement", "AdminAccount", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.AdminAccount, "admin");
            ini.IniWriteValue("AuthorityManagement", "AdminPassword", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.AdminPassword, "eeoUkelULHU=");
            ini.IniWriteValue("AuthorityManagement", "User1Account", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User1Account, "user");
            ini.IniWriteValue("AuthorityManagement", "User1Password", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User1Password, "sAlYXzCdZbg=");
            ini.IniWriteValue("AuthorityManagement", "User2Account", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User2Account, "user");
            ini.IniWriteValue("AuthorityManagement", "User2Password", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User2Password, "sAlYXzCdZbg=");
            ini.IniWriteValue("AuthorityManagement", "User3Account", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User3Account, "user");
            ini.IniWriteValue("AuthorityManagement", "User3Password", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User3Password, "sAlYXzCdZbg=");
            ini.IniWriteValue("AuthorityManagement", "User4Account", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User4Account, "user");
            ini.IniWriteValue("AuthorityManagement", "User4Password", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User4Password, "sAlYXzCdZbg=");
            ini.IniWriteValue("AuthorityManagement", "User5Account", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User5Account, "user");
            ini.IniWriteValue("AuthorityManagement", "User5Password", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User5Password, "sAlYXzCdZbg=");

            // The admin identity entries are passed ADMIN and the five user slots GENERAL as their
            // fixed last arguments.
            ini.IniWriteValue("AuthorityManagement", "Identity", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.Identity, "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "AdminIdentity", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.AdminIdentity, "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "User1Identity", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User1Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User2Identity", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User2Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User3Identity", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User3Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User4Identity", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User4Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "User5Identity", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User5Identity, "GENERAL");
            ini.IniWriteValue("AuthorityManagement", "NickName", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.NickName, "ADMIN");
            ini.IniWriteValue("AuthorityManagement", "AdminNickName", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.AdminNickName, "admin");
            ini.IniWriteValue("AuthorityManagement", "User1NickName", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User1NickName, "User1");
            ini.IniWriteValue("AuthorityManagement", "User2NickName", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User2NickName, "User2");
            ini.IniWriteValue("AuthorityManagement", "User3NickName", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User3NickName, "User3");
            ini.IniWriteValue("AuthorityManagement", "User4NickName", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User4NickName, "User4");
            ini.IniWriteValue("AuthorityManagement", "User5NickName", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.User5NickName, "User5");
            // CurrAdminAccount is written last, after all slot and identity keys, and before the
            // confirmation box.
            ini.IniWriteValue("AuthorityManagement", "CurrAdminAccount", currPath, fileName, ptt_ValueStruct.PTT_Aut_Stru.CurrAdminAccount, "admin");

            string s = string.Empty;
            string c = string.Empty;
            // Same language choice as the connection save, but this box uses an OK button and the
            // Information icon. An unknown language index again leaves the text and caption empty.
            switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
            {
                case 0:
                    s = "Success!";
                    c = "Setting Config";
                    break;
                case 1:
                    s = "成功!";
                    c = "配置設置";
                    break;
                case 2:
                    s = "成功!";
                    c = "配置设置";
                    break;
            }
            MessageBox.Show(s, c, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Function:Get torque unit by number
        /// </summary>
        /// <param name="num">number (0 ~ 3)</param>
        /// <returns> torque unit type </returns>
        private string GetTorqueUnit(string num)
        {
            // Maps a unit code string to a torque unit label, for example 2 gives lbf.in and 3
            // gives kfg.m. Codes are compared as whole strings, so 02, a padded 1 or a null all
            // fall to the default.
            switch (num)
            {
                case "0":
                    return "kfg.cm";
                case "1":
                    return "N.m";
                case "2":
                    return "lbf.in";
                case "3":
                    return "kfg.m";
                default:
                    // The default returns N.m, the same as code 1, so an unknown code cannot be
                    // told apart from a real N.m setting.
                    return "N.m";
            }
        }

        /// <summary>
        /// Function:Get job sequence fail
        /// </summary>
        private void JobSeqReadFail()
        {
            SmartTools_Form.Instance().Invoke(new EventHandler((sender, e) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                        {
                            break;
                        }

                    case 1:
                        {
                            break;
                        }

                    case 2:
                        {
                            break;
                        }

                }

            }));
        }

        /// <summary>
        /// Function:Get step config fail
        /// </summary>
        private void StepReadFail()
        {
            SmartTools_Form.Instance().Invoke(new EventHandler((sender, e) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                        {
                            break;
                        }

                    case 1:
                        {
                            break;
                        }

                    case 2:
                        {
                            break;
                        }

                }

            }));
        }

        /// <summary>
        /// Function:Update the job or sequence display by the current set type
        /// </summary>
        /// <param name="currSetJobSeqType"></param>
        /// <param name="seqID"></param>
        private void FormUpdateDisplay(int currSetJobSeqType, int seqID)
        {
            // Type 1 updates the job display and type 2 the sequence display. Any other value does
            // nothing.
            if (currSetJobSeqType == 1)
            {
                JobFormUpdateDisplay(seqID);
            }
            else if (currSetJobSeqType == 2)
            {
                SeqFormUpdateDisplay(seqID);
            }

        }

        /// <summary>
        /// Function:Update the job display
        /// </summary>
        /// <param name="seqID"></param>
        private void JobFormUpdateDisplay(int seqID)
        {
            SmartTools_Form.Instance().Invoke(new EventHandler((sender, e) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                        {
                            break;
                        }

                    case 1:
                        {
                            break;
                        }

                    case 2:
                        {
                            break;
                        }
                }

            }));
        }

        /// <summary>
        /// Function:Update the sequence display
        /// </summary>
        /// <param name="seqID"></param>
        private void SeqFormUpdateDisplay(int seqID)
        {
            SmartTools_Form.Instance().Invoke(new EventHandler((sender, e) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                        {
                            break;
                        }

                    case 1:
                        {
                            break;
                        }

                    case 2:
                        {
                            break;
                        }
                }

            }));
        }

        /// <summary>
        /// Function:Update the step display
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="seqID"></param>
        /// <param name="isLastPacket"></param>
        private void StepFormUpdateDisplay(int jobID, int seqID, bool isLastPacket)
        {
            SmartTools_Form.Instance().Invoke(new EventHandler((sender, e) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                        {
                            break;
                        }

                    case 1:
                        {
                            break;
                        }

                    case 2:
                        {
                            break;
                        }

                }

            }));
        }

        /// <summary>
        /// Function:Update the job name display
        /// </summary>
        /// <param name="isSuccess"></param>
        private void JobNameUpdateDisplay(bool isSuccess)
        {
            SmartTools_Form.Instance().Invoke(new EventHandler((sender, e) =>
            {
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                        {
                            break;
                        }

                    case 1:
                        {
                            break;
                        }

                    case 2:
                        {
                            break;
                        }

                }

            }));
        }

        /// <summary>
        /// Function:Set the read finish flag
        /// </summary>
        public void ReadStart()
        {
            // Sets IsReadFishishFlag in PTT_CtrlProc_Stru to true and changes nothing else.
            ptt_ValueStruct.PTT_CtrlProc_Stru.IsReadFishishFlag = true;
        }

        public void ExportProcess(SaveFileDialog sfd)
        {
            // The dialog is kept in exportSfd so code that runs once the read finishes can still
            // reach the chosen file name.
            exportSfd = sfd;
            // ReadAllProcessControl is called before the progress indicator is opened. ConfToCSV
            // later closes that indicator on both its success and failure paths.
            ReadAllProcessControl(sfd);
            IsOpenCircularProgress(true);
        }

        public void ConfToCSV(SaveFileDialog sfd)
        {
            try
            {
                // These counts set the number of jobs and sequences exported. With a count of 0
                // the loops run no times and only the section headers and controller fields are
                // written.
                var jobMaxCount = ptt_ValueStruct.PTT_CMDStru.JobMaxCount;
                var seqMaxCount = ptt_ValueStruct.PTT_CMDStru.SeqMaxCount;
                // Every entry becomes one line of the file. Job, sequence and step fields go under
                // the [Job Seq Seq] header, followed by the [Job Name] and [Controller] sections.
                var csvDatas = new List<string>
                {
                    "[Job Seq Seq],",
                };
                for (int jobID = 1; jobID <= jobMaxCount; jobID++)
                {
                    // A separator line begins each job's block.
                    csvDatas.Add($"================================,");
                    // Job entries are keyed at jobID times 1000, so job 2 reads JobList[2000].
                    var jobIndex = jobID * 1000;
                    // PadLeft gives two-digit prefixes such as job03_. It never truncates, so job
                    // 123 becomes job123_.
                    var jobPrePath = $"job{jobID.ToString().PadLeft(2, '0')}_";
                    csvDatas.Add(SetCombinationField($"{jobPrePath}JobID", ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[jobIndex].JobID));
                    csvDatas.Add(SetCombinationField($"{jobPrePath}JobName", ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[jobIndex].JobName));
                    csvDatas.Add(SetCombinationField($"{jobPrePath}Direction", ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[jobIndex].Direction));
                    csvDatas.Add(SetCombinationField($"{jobPrePath}Force", ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[jobIndex].Force));
                    csvDatas.Add(SetCombinationField($"{jobPrePath}RPM", ptt_ValueStruct.PTT_CtrlProc_Stru.JobList[jobIndex].RPM));
                    // Every job exports every sequence up to seqMaxCount, whether or not the
                    // sequence is in use.
                    for (int seqID = 1; seqID <= seqMaxCount; seqID++)
                    {
                        // Sequence keys add 10 per sequence to the job key, so job 2, sequence 3
                        // gives 2030. Keys stay apart from the next job's range while seqID is 99
                        // or less.
                        var seqIndex = 1000 * jobID + 10 * seqID;
                        // Prefixes nest, so job 1, sequence 2 fields are named job01_seq02_
                        // followed by the field name.
                        var seqPrePath = $"{jobPrePath}seq{seqID.ToString().PadLeft(2, '0')}_";
                        csvDatas.Add(SetCombinationField($"{seqPrePath}SeqID", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].SeqID));
                        csvDatas.Add(SetCombinationField($"{seqPrePath}SeqName", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].SeqName));
                        csvDatas.Add(SetCombinationField($"{seqPrePath}TighteningRepeat", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].TighteningRepeat));
                        csvDatas.Add(SetCombinationField($"{seqPrePath}JointType", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].JointType));
                        csvDatas.Add(SetCombinationField($"{seqPrePath}TorqueUnit", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].TorqueUnit));
                        csvDatas.Add(SetCombinationField($"{seqPrePath}NGStop", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].NGStop));
                        csvDatas.Add(SetCombinationField($"{seqPrePath}OKALLStop", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].OKALLStop));
                        csvDatas.Add(SetCombinationField($"{seqPrePath}OKAlarmTime", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].OKAlarmTime));
                        csvDatas.Add(SetCombinationField($"{seqPrePath}OKALLAlarmTime", ptt_ValueStruct.PTT_CtrlProc_Stru.SeqList[seqIndex].OKALLAlarmTime));

                        // The step count is stored on step 1 of the sequence, so the key is the
                        // sequence's step key plus 1.
                        var stepSeqIndex = 100000 * jobID + 100 * seqID + 1;
                        // ArrayStepCount is split on a slash and the part after the first slash is
                        // parsed as an int, so 3/5 gives 5 steps. A value without a slash or with
                        // a non-number there throws, and the catch block ends the export.
                        var stepCount = Convert.ToInt32(ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepSeqIndex].ArrayStepCount.Split('/')[1]);
                        // The step count is written before the steps, so a reader of the file
                        // learns how many step blocks follow.
                        csvDatas.Add(SetCombinationField($"{seqPrePath}StepCount", stepCount.ToString()));
                        for (int stepID = 1; stepID <= stepCount; stepID++)
                        {
                            // Step keys are 100000 per job, 100 per sequence plus stepID, so job
                            // 3, sequence 2, step 1 gives 300201. They stay apart from the next
                            // sequence's keys while stepID is 99 or less.
                            var stepIndex = 100000 * jobID + 100 * seqID + stepID;
                            // Step prefixes nest one level deeper, for example
                            // job01_seq02_step03_.
                            var stepPrePath = $"{seqPrePath}step{stepID.ToString().PadLeft(2, '0')}_";

                            // Only the three torque values are reformatted. The format #000.0000
                            // gives at least three integer digits and four decimals, so 12.5
                            // becomes 012.5000 and 1234.5 becomes 1234.5000, using the current
                            // culture's decimal separator. A value that cannot be converted ends
                            // the export through the catch block.
                            string stepTargetTorque = Convert.ToDouble(ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].TargetTorque).ToString("#000.0000");
                            string stepHighTorque = Convert.ToDouble(ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].HighTorque).ToString("#000.0000");
                            string stepLowTorque = Convert.ToDouble(ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].LowTorque).ToString("#000.0000");

                            csvDatas.Add(SetCombinationField($"{stepPrePath}StepID", ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].StepID));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}TargetOption", ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].TargetOption));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}Rpm", ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].Rpm));
                            // Angles, speed, delay and the other step fields are written exactly
                            // as stored, with no numeric formatting.
                            csvDatas.Add(SetCombinationField($"{stepPrePath}TargetAngle", ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].TargetAngle));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}TargetTorque", stepTargetTorque));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}Direction", ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].Direction));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}DelayTime", ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].DelayTime));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}HighAngle", ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].HighAngle));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}LowAngle", ptt_ValueStruct.PTT_CtrlProc_Stru.StepList[stepIndex].LowAngle));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}HighTorque", stepHighTorque));
                            csvDatas.Add(SetCombinationField($"{stepPrePath}LowTorque", stepLowTorque));
                        }
                    }
                }

                // The lone comma line separates sections. It matches the trailing-comma style of
                // the header lines.
                csvDatas.Add($",");
                csvDatas.Add($"[Job Name],");
                for (int jobID = 1; jobID <= jobMaxCount; jobID++)
                {
                    // JobNameList is indexed by jobID directly (1, 2, 3 and so on), not by the
                    // 1000-based job key used above.
                    csvDatas.Add(SetCombinationField($"JobName{jobID.ToString().PadLeft(2, '0')}", ptt_ValueStruct.PTT_CtrlProc_Stru.JobNameList[jobID]));
                }

                csvDatas.Add($",");
                csvDatas.Add($"[Controller],");
                // Labels are written as spelled here, including DeiviceID and OKALLSingal. The
                // label Operation differs from the field OperationMode, so anything that matches
                // these lines must use the labels, not the field names.
                csvDatas.Add(SetCombinationField("DeiviceID", ptt_ValueStruct.PTT_DC_Stru.DeiviceID));
                csvDatas.Add(SetCombinationField("Operation", ptt_ValueStruct.PTT_DC_Stru.OperationMode));
                csvDatas.Add(SetCombinationField("OKALLSingal", ptt_ValueStruct.PTT_DC_Stru.OKALLSingal));
                csvDatas.Add(SetCombinationField("BatchMode", ptt_ValueStruct.PTT_DC_Stru.BatchMode));
                csvDatas.Add(SetCombinationField("NetworkSettings", ptt_ValueStruct.PTT_DC_Stru.NetworkSettings));
                csvDatas.Add(SetCombinationField("BuzzerMode", ptt_ValueStruct.PTT_DC_Stru.BuzzerMode));
                csvDatas.Add(SetCombinationField("LanguageSelect", ptt_ValueStruct.PTT_DC_Stru.LanguageSelect));
                csvDatas.Add(SetCombinationField("ToolStartMode", ptt_ValueStruct.PTT_DC_Stru.ToolStartMode));
                csvDatas.Add(SetCombinationField("BarcodeEnable", ptt_ValueStruct.PTT_DC_Stru.BarcodeEnable));
                csvDatas.Add(SetCombinationField("GateMode", ptt_ValueStruct.PTT_DC_Stru.GateMode));

                // Nothing touches the file until the whole list is built, so a failure earlier
                // leaves any existing file unchanged. WriteAllLines replaces the file's contents,
                // and Encoding.UTF8 puts a byte order mark at the start.
                File.WriteAllLines(sfd.FileName, csvDatas, Encoding.UTF8);

                // The progress indicator is closed before the modal box, so it is not still
                // showing while the user reads the result.
                IsOpenCircularProgress(false);

                string s = string.Empty;
                string c = string.Empty;
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    // Case 0 shares its branch with default, so an unknown language index shows
                    // the English text here, unlike the empty box in the save methods.
                    case 0:
                    default:
                        s = "Export profile successfully!";
                        c = "Export";
                        break;
                    case 1:
                        s = "匯出設定檔成功!";
                        c = "匯出";
                        break;
                    case 2:
                        s = "汇出设定档成功!";
                        c = "汇出";
                        break;
                }
                MessageBox.Show(s, c);
            }
            catch (Exception ex)
            {
                // Any exception from a lookup, conversion or file write arrives here. The progress
                // indicator is closed first so it does not stay open after a failure.
                IsOpenCircularProgress(false);
                string s = string.Empty;
                switch (ST_Define.conn_valueStruct.CommConnectStru.LanguageType)
                {
                    case 0:
                        s = "Error :";
                        break;
                    case 1:
                        s = "異常: ";
                        break;
                    case 2:
                        s = "异常: ";
                        break;
                }
                // The exception message follows a localized prefix. An unknown language index
                // leaves the prefix empty, so only the raw message is shown.
                MessageBox.Show(s + ex.Message);
            }
        }
    }
}
