/*
 * Keeps one shared instance of the tool-selection control, created on the first call and docked to
 * fill its parent, so every caller sees the same state.
 */
using System.Windows.Forms;

namespace Form_MAIN.Src.View.PTT_UI
{
    public partial class PTT_FastenUI_SelTools
    {
        private static PTT_FastenUI_SelTools _singleton;
        public static PTT_FastenUI_SelTools Instance()
        {
            if (_singleton is null)
            {
                _singleton = new PTT_FastenUI_SelTools()
                {
                    Dock = DockStyle.Fill
                };
            }
            return _singleton;
        }
    }
}
