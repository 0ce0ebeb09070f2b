/*
 * Shows a borderless 640 by 320 splash window whose background is a logo chosen from a distributor
 * name. ReadDistributorTypeFormINI reads that name from CommonConfig.ini in the startup folder,
 * and GetDistributorType turns it into a number. ShowSplashScreen builds and shows the form for
 * that number and keeps it in the static Instance, which the caller disposes and clears.
 */
using Form_MAIN.Src.Model;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Form_MAIN.Src.View
{
    public partial class SplashScreen : Form
    {
        /// <summary>
        /// Holds the form made by the last ShowSplashScreen call; Program sets it back to null once
        /// it has scheduled the form's disposal.
        /// </summary>
        public static SplashScreen Instance { get; set; }
        /// <summary>
        /// Several numbers share the Elredex logo, and any number outside 0 to 7 falls back to it
        /// as well.
        /// </summary>
        private Image GetLogo(int distributorType)
        {
            switch (distributorType)
            {
                case 0:
                    return Properties.Resources.logo_Elredex;
                case 1:
                    return Properties.Resources.logo_CYNERIO;
                case 2:
                    return Properties.Resources.logo_WELDARIX;
                case 3:
                    return Properties.Resources.logo_DELTA;
                case 4:
                    return Properties.Resources.logo_Elredex; //SHARK
                case 5:
                    return Properties.Resources.logo_Elredex;
                case 6:
                    return Properties.Resources.logo_Elredex;
                case 7:
                    return Properties.Resources.logo_BSD;
                default:
                    return Properties.Resources.logo_Elredex;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Unknown names and null give 0, and "SMT-C1" shares
        /// 0 with "Elredex".
        /// </summary>
        public static int GetDistributorType(string type)
        {
            switch (type)
            {
                case "Elredex":
                    return 0;
                case "Cynerio":
                    return 1;
                case "Weldarix":
                    return 2;
                case "Delta":
                    return 3;
                case "Shark":
                    return 4;
                case "SMT-C1":
                    return 0;
                case "ElredexCN":
                    return 6;
                case "Bsd":
                    return 7;
                default:
                    return 0;
            }
        }

        private static readonly DirectoryInfo Dir = new DirectoryInfo(Application.StartupPath);
        private static readonly FileManagement file = new FileManagement();
        private static readonly IniSetup ini = new IniSetup();

        public static int ReadDistributorTypeFormINI()
        {
            var checkFile = Dir.FullName;
            var iniFileName = "CommonConfig.ini";
            // A missing file gives 0, the Elredex logo; otherwise the Logo key of the Common
            // section is mapped, so Logo=Delta gives 3 and the DELTA logo.
            if (!file.IsFileExist(checkFile, iniFileName))
            {
                return 0;
            }
            else
            {
                return GetDistributorType(ini.IniReadValue("Common", "Logo", checkFile, iniFileName));
            }
        }
        public static void ShowSplashScreen(int distributorType)
        {
            Instance = new SplashScreen(distributorType);
            Instance.Show();
        }

        public SplashScreen(int distributorType)
        {
            InitializeComponent();

            ShowInTaskbar = false;
            // The logo is scaled to 640 by 320 whatever its own size, and the client area is then
            // sized to match it.
            var logo = new Bitmap(GetLogo(distributorType), 640, 320);
            ClientSize = logo.Size;
            this.BackgroundImage = logo;
        }
    }
}
