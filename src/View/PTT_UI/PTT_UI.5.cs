using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI : UserControl
    {
        /// <summary>
        /// The first commit has no designer layout for this page: the control fields declared in
        /// PTT_UI.cs are not created here and stay null. Nothing constructs this page (only
        /// Auth_Manager_Form casts to it); PTT_UI_CN.Designer.cs is the nearest layout to port
        /// if it is ever shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "PTT_UI";
            this.Size = new System.Drawing.Size(973, 696);
        }
    }
}
