// Stand-in for DevComponents.Editors.IntegerInput (DotNetBar, commercial, not on NuGet): a numeric
// box with an up/down spinner and an int Value kept between MinValue and MaxValue; Value and Text stay
// one number both ways, as in the control: Value reads the box's text as it stands (set through Text or
// typed), and setting Value shows it over typed text, also when Value already holds that number.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
    }

    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        public new int Value
        {
            get { ValidateEditText(); return (int)base.Value; }
            set { UserEdit = false; base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); UpdateEditText(); }
        }

        // Mono's box leaves ChangingText set when the text it writes is already shown, and then takes the
        // next Text set for its own (the arrows step from the old Value); .NET clears it after each write.
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public bool ShowUpDown { get; set; } = true;
    }
}
