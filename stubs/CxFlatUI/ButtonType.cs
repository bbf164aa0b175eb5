// Stand-in for CxFlatUI.ButtonType (CxFlatUI, not on NuGet): the colour scheme of a CxFlat button.
// Values are fixed in this order; the code casts numbers to it ((ButtonType)1 for a secondary button,
// (ButtonType)5 for the red "talking" state) and saves it as an int in UiStyleModel.
namespace CxFlatUI
{
    public enum ButtonType
    {
        Primary = 0,
        Secondary = 1,
        Info = 2,
        Warning = 3,
        Security = 4,
        Danger = 5,
        Lighting = 6,
        Platinum = 7,
    }
}
