// Stand-in for DevComponents.AdvTree.Node (DotNetBar AdvTree, commercial, not on NuGet): a tree item
// with text, tag, image, check box, expand state, parent and child nodes. The AdvTree control lays the
// nodes out and sets Bounds; NodeCollection.Changed (raised also when a shown property changes) tells it
// to refresh.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevComponents.AdvTree
{
    public class Node
    {
        public Node()
        {
            Nodes = new NodeCollection(this);
        }

        public Node(string text) : this()
        {
            Text = text;
        }

        private string text;
        private Image image;
        private int imageIndex = -1;
        private bool checkBoxVisible, isChecked, expanded;

        // Changes to what the tree shows raise the owner collection's Changed, so the tree redraws.
        public string Text { get { return text; } set { text = value; OwnerCollection?.OnChanged(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Image Image { get { return image; } set { image = value; OwnerCollection?.OnChanged(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OwnerCollection?.OnChanged(); } }
        public bool CheckBoxVisible { get { return checkBoxVisible; } set { checkBoxVisible = value; OwnerCollection?.OnChanged(); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; OwnerCollection?.OnChanged(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; OwnerCollection?.OnChanged(); } }
        public Rectangle Bounds { get; set; }

        public NodeCollection Nodes { get; }
        public Node Parent { get; internal set; }

        /// <summary>The collection holding this node (its parent's Nodes, or the tree's root nodes).</summary>
        public NodeCollection OwnerCollection { get; internal set; }

        public Node NextNode
        {
            get
            {
                if (OwnerCollection == null) return null;
                int i = OwnerCollection.IndexOf(this);
                return i >= 0 && i + 1 < OwnerCollection.Count ? OwnerCollection[i + 1] : null;
            }
        }

        public void Expand() { Expanded = true; OwnerCollection?.OnChanged(); }

        public void Remove()
        {
            OwnerCollection?.Remove(this);
        }

        public override string ToString() { return Text; }
    }

    public class NodeCollection : Collection<Node>
    {
        private readonly Node owner;

        public NodeCollection(Node owner) { this.owner = owner; }

        /// <summary>Raised after nodes are added, removed or changed, here or further down.</summary>
        public event EventHandler Changed;

        public void AddRange(Node[] nodes)
        {
            foreach (Node n in nodes) Add(n);
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
            owner?.OwnerCollection?.OnChanged();
        }

        protected override void InsertItem(int index, Node item)
        {
            item.OwnerCollection?.Remove(item);
            base.InsertItem(index, item);
            item.Parent = owner;
            item.OwnerCollection = this;
            OnChanged();
        }

        protected override void SetItem(int index, Node item)
        {
            Detach(this[index]);
            base.SetItem(index, item);
            item.Parent = owner;
            item.OwnerCollection = this;
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            Detach(this[index]);
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (Node n in this) Detach(n);
            base.ClearItems();
            OnChanged();
        }

        private static void Detach(Node n)
        {
            n.Parent = null;
            n.OwnerCollection = null;
        }
    }
}
