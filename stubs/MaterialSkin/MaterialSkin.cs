// Stand-in for the MaterialSkin namespace (MaterialSkin, a modified build, not on NuGet):
// MaterialSkinManager (the singleton that forms register with), MouseState and the Primary colour
// enum. Primary's values are the colours' RGB values as in MaterialSkin, listed here in a fixed
// order; the settings file keeps them as ints (UiStyleModel.bTitleColor/bBannerColor).
using System.Collections.Generic;
using MaterialSkin.Controls;

namespace MaterialSkin
{
    public enum MouseState { HOVER, DOWN, OUT }

    public enum Primary
    {
        Red500 = 0xF44336, Red700 = 0xD32F2F,
        Pink500 = 0xE91E63, Pink700 = 0xC2185B,
        Purple500 = 0x9C27B0, Purple700 = 0x7B1FA2,
        DeepPurple500 = 0x673AB7, DeepPurple700 = 0x512DA8,
        Indigo500 = 0x3F51B5, Indigo700 = 0x303F9F,
        Blue500 = 0x2196F3, Blue700 = 0x1976D2,
        LightBlue500 = 0x03A9F4, LightBlue700 = 0x0288D1,
        Cyan500 = 0x00BCD4, Cyan700 = 0x0097A7,
        Teal500 = 0x009688, Teal700 = 0x00796B,
        Green500 = 0x4CAF50, Green700 = 0x388E3C,
        LightGreen500 = 0x8BC34A, LightGreen700 = 0x689F38,
        Lime500 = 0xCDDC39, Lime700 = 0xAFB42B,
        Yellow500 = 0xFFEB3B, Yellow700 = 0xFBC02D,
        Amber500 = 0xFFC107, Amber700 = 0xFFA000,
        Orange500 = 0xFF9800, Orange700 = 0xF57C00,
        DeepOrange500 = 0xFF5722, DeepOrange700 = 0xE64A19,
        Brown500 = 0x795548, Brown700 = 0x5D4037,
        Grey500 = 0x9E9E9E, Grey700 = 0x616161,
        BlueGrey500 = 0x607D8B, BlueGrey700 = 0x455A64, BlueGrey800 = 0x37474F, BlueGrey900 = 0x263238,
    }

    public class MaterialSkinManager
    {
        private readonly List<MaterialForm> forms = new List<MaterialForm>();

        private MaterialSkinManager() { }

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        public void AddFormToManage(MaterialForm form)
        {
            forms.Add(form);
            form.FormClosed += (s, e) => forms.Remove(form);
        }
    }
}
