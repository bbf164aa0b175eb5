// Stand-in for DevComponents.DotNetBar.TabControl, TabControlPanel and TabItem (DotNetBar, commercial,
// not on NuGet): a tab strip drawn across the top; each TabItem shows its AttachedControl (a
// TabControlPanel) below the strip, and a click on a tab selects it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControl : Control, ISupportInitialize
    {
        private const int StripHeight = 26;
        private int selectedTabIndex = -1;

        public TabControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Padding = new Padding(0, StripHeight, 0, 0);
            Tabs = new TabsCollection(this);
        }

        public TabsCollection Tabs { get; }
        public TabColorScheme ColorScheme { get; } = new TabColorScheme();
        /// <summary>
        /// CanReorderTabs, Style and TabLayoutType are only stored, so tabs can't be dragged into a
        /// new order here, as the library allows.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                for (int i = 0; i < Tabs.Count; i++)
                    if (Tabs[i].AttachedControl != null) Tabs[i].AttachedControl.Visible = i == value;
                if (value >= 0 && value < Tabs.Count) Tabs[value].AttachedControl?.BringToFront();
                Invalidate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { SelectedTabIndex = selectedTabIndex < 0 && Tabs.Count > 0 ? 0 : selectedTabIndex; }

        /// <summary>
        /// Each tab is a fixed 120 by 26 box placed side by side, so a long text ends in an
        /// ellipsis; the library sizes tabs to their text.
        /// </summary>
        private Rectangle TabRect(int i) { return new Rectangle(i * 120, 0, 120, StripHeight); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = ColorScheme.TabBackground.IsEmpty ? SystemColors.Control : ColorScheme.TabBackground;
            using (Brush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, 0, 0, Width, StripHeight);
            for (int i = 0; i < Tabs.Count; i++)
            {
                TabItem t = Tabs[i];
                Rectangle r = TabRect(i);
                bool sel = i == selectedTabIndex;
                Color tabBack = !t.BackColor.IsEmpty ? t.BackColor : sel ? (ColorScheme.TabPanelBackground.IsEmpty ? SystemColors.ControlLightLight : ColorScheme.TabPanelBackground) : back;
                using (Brush b = new SolidBrush(tabBack)) e.Graphics.FillRectangle(b, r);
                ControlPaint.DrawBorder(e.Graphics, r, t.BorderColor.IsEmpty ? SystemColors.ControlDark : t.BorderColor, ButtonBorderStyle.Solid);
                Color fore = sel && !ColorScheme.TabItemSelectedText.IsEmpty ? ColorScheme.TabItemSelectedText : ForeColor;
                TextRenderer.DrawText(e.Graphics, t.Text, sel && SelectedTabFont != null ? SelectedTabFont : Font, r, fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < Tabs.Count; i++)
                if (TabRect(i).Contains(e.Location)) SelectedTabIndex = i;
        }

        public class TabsCollection : List<TabItem>
        {
            private readonly TabControl owner;
            internal TabsCollection(TabControl owner) { this.owner = owner; }
            public new void Add(TabItem item) { base.Add(item); owner.Invalidate(); }
        }
    }

    public class TabControlPanel : Panel
    {
        private TabItem tabItem;

        public TabControlPanel() { DoubleBuffered = true; }

        public ItemStyle Style { get; } = new ItemStyle();

        public TabItem TabItem
        {
            get { return tabItem; }
            set { tabItem = value; if (value != null) value.AttachedControl = this; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Style.PaintBackground(e.Graphics, ClientRectangle)) base.OnPaintBackground(e);
        }
    }

    public class TabItem : Component
    {
        public TabItem() { }
        public TabItem(IContainer container) { container?.Add(this); }

        public Control AttachedControl { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public Color BackColor { get; set; }
        /// <summary>
        /// BackColor2 and the light and dark border colours are never read: a tab fills flat with
        /// BackColor, where the library shades it into BackColor2.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color DarkBorderColor { get; set; }
        public Color LightBorderColor { get; set; }
    }
}
