// Stand-in for DevComponents.Editors.IntegerInput (DotNetBar, commercial, not on NuGet): a numeric
// box with an up/down spinner and an int Value kept between MinValue and MaxValue; Value reads the
// box's text as it stands (set through Text or typed), as the control's Value and Text stay in step.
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
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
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
