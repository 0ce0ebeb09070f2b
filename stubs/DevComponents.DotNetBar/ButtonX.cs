// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A plain Button; the symbol, colour and style settings are kept, not drawn.</summary>
    public class ButtonX : Button
    {
        public string Symbol { get; set; } = "";
        public eSymbolSet SymbolSet { get; set; }
        public Color SymbolColor { get; set; } = Color.Empty;
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public string Tooltip { get; set; } = "";
    }
}
