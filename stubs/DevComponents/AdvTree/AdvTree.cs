// Stand-in for DevComponents.AdvTree.AdvTree (DotNetBar AdvTree, commercial, not on NuGet): a tree
// control that lays out and draws its Nodes (expand button, check box, image, text), scrolls, keeps
// SelectedNode, and raises NodeClick, NodeMouseEnter and NodeMouseLeave besides the control's mouse
// events; NodeMouseLeave only as the pointer leaves a node within the tree, not when the tree loses the
// pointer (to its context menu). It draws its own expand button and check box and the images set for them
// over these (the program's are blank placeholders here). A press selects the node under it; a click
// on the expand button toggles Expanded, a click on a visible check box toggles Checked before
// NodeClick is raised, and a double click expands or collapses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eSelectionStyle { HighlightCells, FullRowSelect, NodeMarker }

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button) { Node = node; Button = button; }
        public Node Node { get; }
        public MouseButtons Button { get; }
    }

    public class NodeConnector : Component
    {
        public Color LineColor { get; set; }
    }

    public class AdvTree : ScrollableControl, ISupportInitialize
    {
        private const int Indent = 16, BoxSize = 16;
        private readonly NodeCollection nodes = new NodeCollection(null);
        private readonly List<Node> rows = new List<Node>();
        private readonly Dictionary<Node, int> levels = new Dictionary<Node, int>();
        private bool dirty = true;
        private Node selectedNode, hoverNode, downNode;

        public AdvTree()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            nodes.Changed += (s, e) => NodesChanged();
        }

        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeMouseEnter;
        public event TreeNodeMouseEventHandler NodeMouseLeave;

        public NodeCollection Nodes { get { return nodes; } }
        public ImageList ImageList { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public Image CheckBoxImageChecked { get; set; }
        public Image CheckBoxImageUnChecked { get; set; }
        public Image ExpandImage { get; set; }
        public Image ExpandImageCollapse { get; set; }
        public int ExpandWidth { get; set; } = BoxSize;
        public Size ExpandButtonSize { get; set; } = new Size(9, 9);
        public Color ExpandBackColor { get; set; }
        public Color ExpandBackColor2 { get; set; }
        public Color ExpandBorderColor { get; set; }
        public Color AlternateRowColor { get; set; }
        public Color GridLinesColor { get; set; }
        public Color TileGroupLineColor { get; set; }
        public bool FullRowSelect { get; set; }
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public bool MultiNodeDragCountVisible { get; set; }
        public bool MultiNodeDragDropAllowed { get; set; }
        public string PathSeparator { get; set; } = "\\";
        public eSelectionStyle SelectionBoxStyle { get; set; }

        public Node SelectedNode
        {
            get { return selectedNode; }
            set
            {
                selectedNode = value;
                for (Node p = value?.Parent; p != null; p = p.Parent) p.Expanded = true;
                dirty = true;
                ScrollTo(value);
                Invalidate();
            }
        }

        /// <summary>Index of SelectedNode among the shown rows; -1 when none is selected.</summary>
        public int SelectedIndex
        {
            get { EnsureLayout(); return selectedNode == null ? -1 : rows.IndexOf(selectedNode); }
            set { EnsureLayout(); SelectedNode = value >= 0 && value < rows.Count ? rows[value] : null; }
        }

        public void BeginInit() { }
        public void EndInit() { NodesChanged(); }

        private void NodesChanged()
        {
            dirty = true;
            if (!InvokeRequired) Invalidate();
            else if (IsHandleCreated) BeginInvoke(new MethodInvoker(Invalidate));
        }

        private int RowHeight
        {
            get
            {
                int h = Math.Max((NodeStyle?.Font ?? Font).Height, BoxSize);
                if (ImageList != null) h = Math.Max(h, ImageList.ImageSize.Height);
                return h + 4;
            }
        }

        private void EnsureLayout()
        {
            if (!dirty) return;
            dirty = false;
            rows.Clear();
            levels.Clear();
            AddRows(nodes, 0);
            int width = 0;
            Font font = NodeStyle?.Font ?? Font;
            foreach (Node n in rows)
                width = Math.Max(width, TextLeft(n) + TextRenderer.MeasureText(n.Text ?? "", font).Width + 4);
            AutoScrollMinSize = new Size(width, rows.Count * RowHeight);
        }

        private void AddRows(NodeCollection list, int level)
        {
            foreach (Node n in list)
            {
                rows.Add(n);
                levels[n] = level;
                if (n.Expanded) AddRows(n.Nodes, level + 1);
            }
        }

        private int ExpandLeft(Node n) { return levels[n] * Indent; }
        private int CheckLeft(Node n) { return ExpandLeft(n) + ExpandWidth; }
        private int ImageLeft(Node n) { return CheckLeft(n) + (n.CheckBoxVisible ? BoxSize + 2 : 0); }
        private int TextLeft(Node n) { return ImageLeft(n) + (NodeImage(n) != null ? ImageWidth(n) + 2 : 0); }
        private int ImageWidth(Node n) { return ImageList != null && n.Image == null ? ImageList.ImageSize.Width : NodeImage(n).Width; }

        private Image NodeImage(Node n)
        {
            if (n.Image != null) return n.Image;
            if (ImageList != null && n.ImageIndex >= 0 && n.ImageIndex < ImageList.Images.Count) return ImageList.Images[n.ImageIndex];
            return null;
        }

        private Rectangle RowRect(int i)
        {
            return new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y + i * RowHeight, Math.Max(ClientSize.Width, AutoScrollMinSize.Width), RowHeight);
        }

        private void ScrollTo(Node n)
        {
            EnsureLayout();
            int i = n == null ? -1 : rows.IndexOf(n);
            if (i < 0) return;
            int top = i * RowHeight, y = -AutoScrollPosition.Y;
            if (top < y) AutoScrollPosition = new Point(-AutoScrollPosition.X, top);
            else if (top + RowHeight > y + ClientSize.Height) AutoScrollPosition = new Point(-AutoScrollPosition.X, top + RowHeight - ClientSize.Height);
        }

        private int HitRow(Point p)
        {
            EnsureLayout();
            int i = (p.Y - AutoScrollPosition.Y) / RowHeight;
            return p.Y - AutoScrollPosition.Y >= 0 && i < rows.Count ? i : -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            Graphics g = e.Graphics;
            Color back = BackgroundStyle.BackColor.IsEmpty ? BackColor : BackgroundStyle.BackColor;
            using (Brush b = new SolidBrush(back)) g.FillRectangle(b, ClientRectangle);
            Font font = NodeStyle?.Font ?? Font;
            Color fore = NodeStyle == null || NodeStyle.TextColor.IsEmpty ? ForeColor : NodeStyle.TextColor;
            int h = RowHeight;
            int first = Math.Max(0, -AutoScrollPosition.Y / h);
            for (int i = first; i < rows.Count; i++)
            {
                Rectangle r = RowRect(i);
                if (r.Top > ClientSize.Height) break;
                Node n = rows[i];
                int x = r.X;
                n.Bounds = new Rectangle(x + CheckLeft(n), r.Y, r.Width - CheckLeft(n), h);
                if (n == selectedNode || n == hoverNode)
                    using (Brush b = new SolidBrush(Color.FromArgb(n == selectedNode ? 110 : 50, SystemColors.Highlight)))
                        g.FillRectangle(b, FullRowSelect ? r : n.Bounds);
                if (n.Nodes.Count > 0)
                {
                    Rectangle box = new Rectangle(x + ExpandLeft(n), r.Y, ExpandWidth, h);
                    Rectangle sq = new Rectangle(box.X + (box.Width - 9) / 2, box.Y + (box.Height - 9) / 2, 8, 8);
                    using (Pen p = new Pen(ExpandBorderColor.IsEmpty ? fore : ExpandBorderColor))
                    using (Pen t = new Pen(fore))
                    {
                        g.DrawRectangle(p, sq);
                        g.DrawLine(t, sq.X + 2, sq.Y + 4, sq.Right - 2, sq.Y + 4);
                        if (!n.Expanded) g.DrawLine(t, sq.X + 4, sq.Y + 2, sq.X + 4, sq.Bottom - 2);
                    }
                    Image img = n.Expanded ? ExpandImageCollapse : ExpandImage;
                    if (img != null) g.DrawImage(img, box.X + (box.Width - img.Width) / 2, box.Y + (box.Height - img.Height) / 2, img.Width, img.Height);
                }
                if (n.CheckBoxVisible)
                {
                    Rectangle cb = new Rectangle(x + CheckLeft(n), r.Y + (h - BoxSize) / 2, BoxSize, BoxSize);
                    ControlPaint.DrawCheckBox(g, cb, n.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                    Image img = n.Checked ? CheckBoxImageChecked : CheckBoxImageUnChecked;
                    if (img != null) g.DrawImage(img, cb);
                }
                Image image = NodeImage(n);
                if (image != null)
                {
                    int w = ImageWidth(n), ih = ImageList != null && n.Image == null ? ImageList.ImageSize.Height : image.Height;
                    g.DrawImage(image, x + ImageLeft(n), r.Y + (h - ih) / 2, w, ih);
                }
                TextRenderer.DrawText(g, n.Text ?? "", font, new Rectangle(x + TextLeft(n), r.Y, r.Width, h), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int i = HitRow(e.Location);
            SetHover(i < 0 ? null : rows[i], e.Button);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hoverNode = null;
            Invalidate();
        }

        private void SetHover(Node n, MouseButtons button)
        {
            if (n == hoverNode) return;
            Node old = hoverNode;
            hoverNode = n;
            Invalidate();
            if (old != null) NodeMouseLeave?.Invoke(this, new TreeNodeMouseEventArgs(old, button));
            if (n != null)
            {
                int i = rows.IndexOf(n);
                if (i >= 0) n.Bounds = new Rectangle(RowRect(i).X + CheckLeft(n), RowRect(i).Y, RowRect(i).Width - CheckLeft(n), RowHeight);
                NodeMouseEnter?.Invoke(this, new TreeNodeMouseEventArgs(n, button));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            int i = HitRow(e.Location);
            downNode = i < 0 ? null : rows[i];
            if (downNode != null && !(downNode.Nodes.Count > 0 && e.X - AutoScrollPosition.X >= ExpandLeft(downNode) && e.X - AutoScrollPosition.X < CheckLeft(downNode))) SelectedNode = downNode;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            int i = HitRow(e.Location);
            Node n = i < 0 ? null : rows[i];
            if (n != null && n == downNode)
            {
                int x = e.X - AutoScrollPosition.X;
                if (e.Button == MouseButtons.Left && n.Nodes.Count > 0 && x >= ExpandLeft(n) && x < CheckLeft(n))
                {
                    n.Expanded = !n.Expanded;
                    NodesChanged();
                }
                else
                {
                    if (e.Button == MouseButtons.Left && n.CheckBoxVisible && x >= CheckLeft(n) && x < CheckLeft(n) + BoxSize) n.Checked = !n.Checked;
                    SelectedNode = n;
                    NodeClick?.Invoke(this, new TreeNodeMouseEventArgs(n, e.Button));
                    Invalidate();
                }
            }
            downNode = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            int i = HitRow(e.Location);
            if (i >= 0 && e.Button == MouseButtons.Left && rows[i].Nodes.Count > 0 && e.X - AutoScrollPosition.X >= CheckLeft(rows[i]))
            {
                rows[i].Expanded = !rows[i].Expanded;
                NodesChanged();
            }
            base.OnMouseDoubleClick(e);
        }
    }
}
