/*
 * Loads and saves five serial-port settings (port name, baud rate, parity, data bits and stop
 * bits) under the "SerialPort" section of an INI file given by a path and a file name. Reading
 * stores each value as a string in the shared ST_Define.conn_valueStruct.SerialStru and then
 * copies it into the matching combo box of the SmartTools_Form instance. Writing takes its values
 * from a struct passed in by the caller rather than from the shared one.
 */
using Form_MAIN.Src.Model;
using System.Windows.Forms;


namespace Form_MAIN.Src.Controller
{
    class Controller_MCTDS5
    {
        /// <summary>
        /// One IniSetup instance serves both the reads and the writes.
        /// </summary>
        readonly IniSetup ini = new IniSetup();
        public void SetForm()
        {
        }
        /// <summary>
        /// All five struct fields are filled before any combo box is touched, so the form is
        /// updated only from values already held in the shared struct.
        /// </summary>
        public void ReadCommConnectConfigINI(string currPath, string fileName)
        {
            SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.PortName = ini.IniReadValue("SerialPort", "PortName",
                                                           currPath, fileName);
            SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.BaudRate = ini.IniReadValue("SerialPort", "BaudRate",
                                                           currPath, fileName);
            SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.Parity = ini.IniReadValue("SerialPort", "Parity",
                                                           currPath, fileName);
            SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.DataBits = ini.IniReadValue("SerialPort", "DataBits",
                                                           currPath, fileName);
            SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.StopBits = ini.IniReadValue("SerialPort", "StopBits",
                                                           currPath, fileName);
            // Each box gets the string just stored, so the form and the shared struct hold the
            // same text after this call.
            SmartTools_Form.Instance().Conn_Port_comboBox.Text = SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.PortName;
            SmartTools_Form.Instance().Conn_Baud_Rate_comboBox.Text = SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.BaudRate;
            SmartTools_Form.Instance().Conn_Parity_comboBox.Text = SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.Parity;
            SmartTools_Form.Instance().Conn_DataBit_comboBox.Text = SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.DataBits;
            SmartTools_Form.Instance().Conn_StopBit_comboBox.Text = SmartToolsrDefine.ST_Define.conn_valueStruct.SerialStru.StopBits;

        }

        /// <summary>
        /// Writes the same five keys from the given struct, each paired with a literal string, such
        /// as "COM3" for PortName or "115200" for BaudRate.
        /// </summary>
        public void WriteCommConnectConfigINI(string currPath, string fileName, SmartToolsrDefine.ConnectValueStruct conn_valueStruct)
        {
            ini.IniWriteValue("SerialPort", "PortName", currPath, fileName, conn_valueStruct.SerialStru.PortName, "COM3");
            ini.IniWriteValue("SerialPort", "BaudRate", currPath, fileName, conn_valueStruct.SerialStru.BaudRate, "115200");
            ini.IniWriteValue("SerialPort", "Parity", currPath, fileName, conn_valueStruct.SerialStru.Parity, "None");
            ini.IniWriteValue("SerialPort", "DataBits", currPath, fileName, conn_valueStruct.SerialStru.DataBits, "8");
            ini.IniWriteValue("SerialPort", "StopBits", currPath, fileName, conn_valueStruct.SerialStru.StopBits, "Two");
            // The success message is shown once all five write calls return, without checking
            // their results.
            MessageBox.Show("Save Success!", "Connenct Configuration");
        }
    }
}
