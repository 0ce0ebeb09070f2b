/*
 * Drives the running main window through its own handlers via UiThread, and checks what each job
 * leaves behind: settings files, the selected navigation item, the page inside the Comm panel,
 * message boxes, and socket and serial state. Most tests choose a product first, because the
 * connect controls and the shown page depend on it. Every test uses the one UiThread.Form and the
 * static IniSetup, so settings one test writes, such as language or Ethernet address, stay in
 * CommonConfig.ini for the next.
 */
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View;
using Form_MAIN.Src.View.PTT_UI;
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Form_MAIN.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its own handlers as a user's clicks run them.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// One shared reader and writer for CommonConfig.ini in the start-up folder, where the
        /// window keeps its settings.
        /// </summary>
        private static readonly IniSetup ini = new IniSetup();
        private static string Dir => Application.StartupPath;

        /// <summary>
        /// Runs the radial menu handler named by the string, as a click on that product would.
        /// </summary>
        private static void ChooseProduct(string handler)
        {
            UiThread.Raise(handler);
        }

        /// <summary>
        /// Reads the private Comm_ShowUI_panel field by reflection and returns its only child.
        /// Single throws if the panel holds no page or more than one, so a product switch that left
        /// the old page behind fails here.
        /// </summary>
        private static Control ShownPage()
        {
            return UiThread.Do(f =>
            {
                var panel = (Panel)typeof(SmartTools_Form).GetField("Comm_ShowUI_panel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                return panel.Controls.Cast<Control>().Single();
            });
        }

        [Fact]
        public void Start_WritesDefaultSettingsAndOffersTheThreeProducts()
        {
            // Reading UiThread.Form gives the shared window, which has already run its start-up by
            // this point.
            SmartTools_Form form = UiThread.Form;

            Assert.True(File.Exists(Path.Combine(Dir, "CommonConfig.ini")));
            Assert.True(File.Exists(Path.Combine(Dir, "CommonPassword.ini")));
            // Any non-empty language counts, since other tests may have saved a different one.
            Assert.NotEqual("", ini.IniReadValue("Common", "Language", Dir, "CommonConfig.ini"));
            Assert.Equal(new[] { "KL-WSCBSN-PTM", "KL-TCC", "KL-PTT" },
                UiThread.Do(f => new[] { f.RadialMenuItem_pos2.Text, f.RadialMenuItem_pos3.Text, f.RadialMenuItem_pos4.Text }));
            Assert.NotNull(UiThread.Do(f => f.Home_pictureBox.BackgroundImage));

            // The splash takes its logo from [Common] Logo.
            string logo = ini.IniReadValue("Common", "Logo", Dir, "CommonConfig.ini");
            // A known logo value is written, the distributor type is checked against it, and then
            // the saved logo is put back so later tests read the original.
            ini.IniWriteValue("Common", "Logo", Dir, "CommonConfig.ini", "Weldarix", "");
            Assert.Equal(2, SplashScreen.ReadDistributorTypeFormINI());
            ini.IniWriteValue("Common", "Logo", Dir, "CommonConfig.ini", logo, "");
        }

        [Fact]
        public void ChoosingAProduct_OpensConnectAndPutsItsPageUnderComm()
        {
            // The fourth radial item is KL-PTT, whose page is the PTT_FastenUI_SelTools singleton
            // rather than a new control.
            ChooseProduct("RadialMenuItem_pos4_Click");
            Assert.Equal("KL-PTT", UiThread.Do(f => f.Conn_ProductType_label.Text));
            // Choosing a product also moves the side navigation to Connect.
            Assert.Same(UiThread.Do(f => f.Connect_sideNavItem), UiThread.Do(f => f.sideNav1.SelectedItem));
            Assert.Same(PTT_FastenUI_SelTools.Instance(), ShownPage());

            // Switching to a second product must replace the page under Comm, which ShownPage's
            // Single checks.
            ChooseProduct("RadialMenuItem_pos2_Click");
            Assert.Equal("KL-WSCBSN-PTM", UiThread.Do(f => f.Conn_ProductType_label.Text));
            Assert.IsAssignableFrom<Form_MAIN.Src.View.PTM_UI.PTM_UI>(ShownPage());
        }

        [Fact]
        public void Ethernet_AnEmptyAddressOrAPortThatIsNoNumberGetsTheMessage_ForTheClientAndTheServer()
        {
            // Mono's ping answers for an empty host, so the open itself fails and says so.
            foreach (string product in new[] { "RadialMenuItem_pos2_Click", "RadialMenuItem_pos3_Click" })
            {
                ChooseProduct(product);
                // Two bad inputs: an empty host with a valid port, and a valid host with a port
                // that is not a number.
                foreach (string[] address in new[] { new[] { "", "23" }, new[] { "127.0.0.1", "x" } })
                {
                    UiThread.SetEthernet(address[0], address[1]);
                    // Post rather than Raise, because the handler shows a modal message box and
                    // would block a synchronous call until CloseMessageBox dismisses it.
                    UiThread.Post("Conn_Ethernet_Open_button_Click");
                    Assert.NotNull(UiThread.CloseMessageBox());
                    // After either failure no socket may be left open.
                    Assert.False(MainController.Instance().CheckSocketStatus());
                }
            }
        }

        [Fact]
        public void Serial_ListsThisMachinesPorts_AndOpensAndClosesOne()
        {
            ChooseProduct("RadialMenuItem_pos3_Click");
            // Index 0 of the connection type combo box is the choice under which the serial port
            // controls are used here.
            UiThread.Do(f => f.Conn_Connection_Type_comboBox.SelectedIndex = 0);
            // The DropDown handler fills the port list from this machine's ports; both lists are
            // sorted before comparing because the order may differ.
            UiThread.Raise("Common_Port_comboBox_DropDown");
            string[] ports = SerialPort.GetPortNames().OrderBy(p => p).ToArray();
            Assert.Equal(ports, UiThread.Do(f => f.Conn_Port_comboBox.Items.Cast<string>().OrderBy(p => p).ToArray()));
            // With no serial port on the machine only the empty list can be checked.
            if (ports.Length == 0) return;

            UiThread.Do(f => f.Conn_Port_comboBox.Text = ports[0]);
            UiThread.Raise("Comm_Comport_Open_button_Click");
            Assert.True(MainController.Instance().GetCurrentComport().IsOpen);
            // While a port is open the Open button stays disabled, so it cannot be opened twice.
            Assert.False(UiThread.Do(f => f.Conn_Comport_Open_button.Enabled));
            UiThread.Raise("Conn_Comport_Close_button_Click");
            // Closing drops the controller's port object as well as closing it.
            Assert.Null(MainController.Instance().GetCurrentComport());
        }

        [Fact]
        public void Remember_WritesTheConnectionSettings_ThatTheNextStartReads()
        {
            ChooseProduct("RadialMenuItem_pos3_Click");
            UiThread.SetEthernet("127.0.0.1", "4567");
            // The save handler confirms with a message box, so it is posted and the box is closed
            // before the file is read.
            UiThread.Post("CommSave_button_Click");
            Assert.NotNull(UiThread.CloseMessageBox());
            Assert.Equal("127.0.0.1", ini.IniReadValue("Ethernet", "IP", Dir, "CommonConfig.ini"));
            Assert.Equal("4567", ini.IniReadValue("Ethernet", "Port", Dir, "CommonConfig.ini"));
            Assert.Equal("Ethernet", ini.IniReadValue("Common", "CommnetType", Dir, "CommonConfig.ini"));

            // The Port in the shared struct is cleared so that only LoadCommConfig reading the
            // file can bring back "4567".
            SmartToolsrDefine.ST_Define.conn_valueStruct.EhternetStru.Port = "";
            UiThread.Do(f => MainController.Instance().LoadCommConfig());
            Assert.Equal("4567", SmartToolsrDefine.ST_Define.conn_valueStruct.EhternetStru.Port);
        }

        [Fact]
        public void Language_SwitchesTextsAndPageAndIsSaved()
        {
            ChooseProduct("RadialMenuItem_pos3_Click");
            // Index 2 first, so that selecting 0 is a real change and the SelectedIndexChanged
            // handler runs even when English was already chosen.
            UiThread.Do(f => f.Setting_language_combox.SelectedIndex = 2);
            UiThread.Do(f => f.Setting_language_combox.SelectedIndex = 0);
            // The English title ends in a three-part version number such as 1.2.3.
            Assert.Matches(@"^Data Acquisition System II \d+\.\d+\.\d+$", UiThread.Do(f => f.Text));
            Assert.Equal("EN", ini.IniReadValue("Common", "Language", Dir, "CommonConfig.ini"));
            // A language change rebuilds the shown page: TCC_UI for EN, TCC_UI_TW for TW.
            Assert.IsType<Form_MAIN.Src.View.TCC_UI.TCC_UI>(ShownPage());

            UiThread.Do(f => f.Setting_language_combox.SelectedIndex = 1);
            Assert.Equal("TW", ini.IniReadValue("Common", "Language", Dir, "CommonConfig.ini"));
            Assert.IsType<Form_MAIN.Src.View.TCC_UI.TCC_UI_TW>(ShownPage());
            Assert.DoesNotContain("Data Acquisition System II", UiThread.Do(f => f.Text));
        }

        [Fact]
        public void Exit_AsksFirst_AndNoKeepsTheProgram()
        {
            UiThread.Post("MenuExit_Click");
            // No to the exit question must leave the window open.
            Assert.NotNull(UiThread.CloseMessageBox(DialogResult.No));
            Assert.True(UiThread.Do(f => f.Visible));
        }
    }
}
