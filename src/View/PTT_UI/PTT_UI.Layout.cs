using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_UI : UserControl
    {
        /// <summary>
        /// Creates the components container and sets the page's name and size only; the control
        /// fields declared in PTT_UI.cs are not created here and stay null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "PTT_UI";
            this.Size = new System.Drawing.Size(973, 696);
        }
    }
}
