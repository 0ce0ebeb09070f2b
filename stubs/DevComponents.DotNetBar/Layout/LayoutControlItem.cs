// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar.Layout
{
    /// <summary>A cell of a layout control. The program only creates and sizes these; nothing shows them.</summary>
    [ToolboxItem(false)]
    public class LayoutControlItem : Component
    {
        public string Name { get; set; } = "";
        public int Width { get; set; }
        public int Height { get; set; }
        public Size MinSize { get; set; }
    }
}
