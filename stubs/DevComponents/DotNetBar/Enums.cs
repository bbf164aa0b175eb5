// Stand-in for the DevComponents.DotNetBar enums (DotNetBar, commercial, not on NuGet) that the
// screens' designer code sets: style, colour scheme part, border and corner choices.
using System;

namespace DevComponents.DotNetBar
{
    public enum eBackgroundImagePosition { Stretch, Center, Tile }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, Etched }
    public enum eButtonColor { BlueOrb }
    public enum eColorSchemePart
    {
        None, BackstageItemHotForeColor, BarBackground, BarDockedBorder, BarLargeItemText,
        BarRepeaterItemGroupBackground, ItemCheckedBackground, ItemHotPressedForeColor, ItemHotText,
        ItemPressedBackground, ItemPressedBackground2, ItemPressedText, ItemText, MenuBackground,
        PanelBackground, PanelBorder, PanelText
    }
    public enum eCornerType { Square, Rounded, Diagonal }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, StyleManagerControlled, Metro, Office2016 }
    public enum eItemAlignment { Near, Center, Far }
    /// <summary>
    /// The library's eShortcut names many more keys and key combinations; this one has only None
    /// and F2.
    /// </summary>
    public enum eShortcut { None, F2 }
    public enum eSplitterStyle { Office2003, Mozilla }
    public enum eStyleBackgroundImage { Stretch, Center, Tile }
    public enum eStyleBorderType { None, Solid }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }
    public enum eTabStripStyle { Classic }
}
