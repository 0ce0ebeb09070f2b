// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs. The style and colour-scheme holders
// below only keep what the designers assign; the controls draw with plain WinForms colours.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>The program's global look; kept, not applied.</summary>
    public static class StyleManager
    {
        public static eStyle Style { get; set; }
    }

    /// <summary>A colour given either directly or as a part of the colour scheme.</summary>
    public class ColorSchemeColor
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Look of PanelEx and of ExpandablePanel's body and title.</summary>
    public class PanelStyle
    {
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public ColorSchemeColor BackColor1 { get; } = new ColorSchemeColor();
        public ColorSchemeColor BackColor2 { get; } = new ColorSchemeColor();
        public ColorSchemeColor BorderColor { get; } = new ColorSchemeColor();
        public ColorSchemeColor ForeColor { get; } = new ColorSchemeColor();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eCornerType CornerType { get; set; }
        public int GradientAngle { get; set; }
        public bool WordWrap { get; set; }
    }

    /// <summary>Look of GroupPanel, LabelX and SwitchButton backgrounds.</summary>
    public class ElementStyle
    {
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }
}
