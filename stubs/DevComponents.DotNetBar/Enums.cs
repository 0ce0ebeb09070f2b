// Stand-in for DevComponents DotNetBar, written for this project from how its code uses the
// library, built on the WinForms controls that Mono runs. Enums: only the members the program
// names; they choose nothing in this stand-in except where a control says so.
namespace DevComponents.DotNetBar
{
    public enum eStyle { Metro }

    public enum eDotNetBarStyle { Office2007, Office2010, StyleManagerControlled }

    public enum eColorSchemePart
    {
        None,
        BarBackground,
        BarDockedBorder,
        ItemPressedBackground,
        ItemPressedBackground2,
        ItemText,
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText
    }

    public enum eBorderType { None, SingleLine }

    public enum eBorderSide { None, Bottom }

    public enum eBackgroundImagePosition { Stretch, Tile }

    public enum eCornerType { Default, Square, Rounded }

    public enum eStyleBorderType { None, Solid }

    public enum eStyleTextAlignment { Near, Center }

    public enum eSymbolSet { Awesome, Material }

    public enum eButtonColor { BlackAndWhite, BlueOrb, MagentaWithBackground, Office2007WithBackground, OrangeWithBackground }

    public enum eImagePosition { Left, Top }

    public enum eSuperTabStyle { Flat, Office2010BackstageBlue, VisualStudio2010Document }

    public enum eDockSide { None, Document }

    public enum eDesignMarkerOrientation { Horizontal, Vertical }
}
