// Stand-in for the CxFlatUI controls (CxFlatUI, not on NuGet): CxFlatCheckBox and CxFlatSwitch (check
// boxes that toggle), CxFlatComboBox (a combo box that draws its own items, so it works with the
// owner-draw modes the designer sets), CxFlatTextBox (a text box that shows Hint while empty),
// CxFlatContextMenuStrip (a context menu) and CxFlatSliderBar (a slider: pressing or dragging with
// the left button sets Value before the mouse events reach the form).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CxFlatUI
{
    public class CxFlatCheckBox : CheckBox
    {
        public Color EnabledUnCheckedColor { get; set; }
    }

    public class CxFlatSwitch : CheckBox
    {
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }
    }

    public class CxFlatComboBox : ComboBox
    {
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class CxFlatTextBox : TextBox
    {
        private readonly Label hintLabel = new Label { ForeColor = SystemColors.GrayText, AutoSize = false, Cursor = Cursors.IBeam };

        public CxFlatTextBox()
        {
            hintLabel.BackColor = BackColor;
            hintLabel.MouseDown += (s, e) => Focus();
            Controls.Add(hintLabel);
        }

        public string Hint
        {
            get { return hintLabel.Text; }
            set { hintLabel.Text = value; ShowHint(); }
        }

        private void ShowHint()
        {
            hintLabel.Font = Font;
            hintLabel.BackColor = BackColor;
            hintLabel.Bounds = new Rectangle(1, 1, Math.Max(0, ClientSize.Width - 2), Math.Max(0, Math.Min(ClientSize.Height - 2, Font.Height + 2)));
            hintLabel.Visible = TextLength == 0 && !string.IsNullOrEmpty(hintLabel.Text);
        }

        protected override void OnTextChanged(EventArgs e) { ShowHint(); base.OnTextChanged(e); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); ShowHint(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); ShowHint(); }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); ShowHint(); }
    }

    public class CxFlatContextMenuStrip : ContextMenuStrip
    {
    }

    public class CxFlatSliderBar : Control
    {
        private int value, minValue, maxValue = 100;

        public CxFlatSliderBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Color ThemeColor { get; set; } = Color.FromArgb(64, 158, 255);
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }
        public bool ShowValue { get; set; }
        public int MinValue { get { return minValue; } set { minValue = value; Value = this.value; } }
        public int MaxValue { get { return maxValue; } set { maxValue = value; Value = this.value; } }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(minValue, Math.Min(maxValue, value)); Invalidate(); }
        }

        private void SetFromX(int x)
        {
            int track = Math.Max(1, Width - Height);
            Value = minValue + (int)Math.Round((double)(x - Height / 2) * (maxValue - minValue) / track);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) SetFromX(e.X);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) SetFromX(e.X);
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int d = Height - 1, track = Math.Max(1, Width - Height);
            int x = maxValue > minValue ? (int)((long)(value - minValue) * track / (maxValue - minValue)) : 0;
            int y = Height / 2 - 2;
            Color left = LeftColor.IsEmpty ? ThemeColor : LeftColor, right = RightColor.IsEmpty ? Color.FromArgb(228, 231, 237) : RightColor;
            using (Brush b = new SolidBrush(right)) g.FillRectangle(b, Height / 2, y, track, 4);
            using (Brush b = new SolidBrush(Enabled ? left : Color.Gray)) g.FillRectangle(b, Height / 2, y, x, 4);
            using (Brush b = new SolidBrush(Enabled ? ThemeColor : Color.Gray)) g.FillEllipse(b, x, 0, d, d);
            if (ShowValue) TextRenderer.DrawText(g, value.ToString(), Font, ClientRectangle, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace CxFlatUI.Flat
{
    // The code only imports CxFlatUI.Flat (Client.Main frmMain.cs); this type makes the namespace exist.
    internal static class FlatNamespace { }
}
