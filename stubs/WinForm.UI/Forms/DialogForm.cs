// Stand-in for WinForm.UI.Forms.DialogForm, MessageFormIcon and MessageFormButtons (WinForm.UI, not on
// NuGet): a modal message box. Show returns the button pressed; OK and Yes both return
// DialogResult.Yes (the callers test for Yes), No returns No, Cancel or closing the box returns
// Cancel. Without a buttons argument it shows OK and Cancel.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinForm.UI.Forms
{
    /// <summary>
    /// Builds a non-resizable, topmost dialog centred on screen, with a system icon picked from
    /// MessageFormIcon (Information, Info and any unmatched value give the information icon), the
    /// text wrapped at 420 pixels, and a right-aligned button row. Show runs it modally and
    /// disposes it afterwards. MessageFormButtons values other than YesNo and OKCancel give a lone
    /// OK button.
    /// </summary>
    public enum MessageFormIcon { Information, Info, Warning, Error, Question, Ask, Exit, 错误 }

    public enum MessageFormButtons { OK, Ok, OKCancel, YesNo, 确定 }

    public class DialogForm : Form
    {
        private DialogForm(string text, string caption, MessageFormIcon icon, MessageFormButtons buttons)
        {
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            TableLayoutPanel layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2 };
            PictureBox pic = new PictureBox { Size = new Size(32, 32), Image = IconOf(icon).ToBitmap(), Margin = new Padding(0, 0, 12, 0) };
            Label label = new Label { Text = text ?? "", AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(0, 8, 0, 16) };
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            layout.Controls.Add(pic, 0, 0);
            layout.Controls.Add(label, 1, 0);
            layout.Controls.Add(row, 0, 1);
            layout.SetColumnSpan(row, 2);
            Controls.Add(layout);

            if (buttons == MessageFormButtons.YesNo)
            {
                AddButton(row, "No", DialogResult.No);
                AcceptButton = AddButton(row, "Yes", DialogResult.Yes);
            }
            else
            {
                if (buttons == MessageFormButtons.OKCancel) CancelButton = AddButton(row, "Cancel", DialogResult.Cancel);
                AcceptButton = AddButton(row, "OK", DialogResult.Yes);
            }
        }

        private static Button AddButton(FlowLayoutPanel row, string text, DialogResult result)
        {
            Button b = new Button { Text = text, DialogResult = result, Size = new Size(80, 28) };
            row.Controls.Add(b);
            return b;
        }

        private static Icon IconOf(MessageFormIcon icon)
        {
            switch (icon)
            {
                case MessageFormIcon.Warning:
                case MessageFormIcon.Exit: return SystemIcons.Warning;
                case MessageFormIcon.Error:
                case MessageFormIcon.错误: return SystemIcons.Error;
                case MessageFormIcon.Question:
                case MessageFormIcon.Ask: return SystemIcons.Question;
                default: return SystemIcons.Information;
            }
        }

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageFormIcon.Information, MessageFormButtons.OKCancel);
        }

        public static DialogResult Show(string text, string caption, MessageFormIcon icon)
        {
            return Show(text, caption, icon, MessageFormButtons.OKCancel);
        }

        public static DialogResult Show(string text, string caption, MessageFormIcon icon, MessageFormButtons buttons)
        {
            using (DialogForm f = new DialogForm(text, caption, icon, buttons))
            {
                DialogResult r = f.ShowDialog();
                return r == DialogResult.OK ? DialogResult.Yes : r;
            }
        }
    }
}
