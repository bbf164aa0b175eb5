// Stand-in for Manina.Windows.Forms.ImageListView (the ImageListView library, not on NuGet): a list
// view that holds items added with a key, a text and an item adaptor. The adaptor supplies each
// item's thumbnail and details (file path, folder name and the column values); the view lists the
// items as thumbnails (Thumbnails, Gallery, Pane), as a list (List) or with one column per
// ImageListViewColumnHeader (Details), and raises ItemClick, ItemDoubleClick and ItemHover.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Manina.Windows.Forms
{
    public enum ColumnType { FileName, FilePath, FolderName, FileSize, CreationDate, DateAccessed, Description, AlbumName, Custom }

    public enum SortOrder { None, Ascending, Descending }

    public enum View { Thumbnails, Gallery, Pane, Details, List }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ItemDoubleClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void ItemHoverEventHandler(object sender, ItemHoverEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(ImageListViewItem item) { Item = item; }
        public ImageListViewItem Item { get; }
    }

    public class ItemHoverEventArgs : EventArgs
    {
        public ItemHoverEventArgs(ImageListViewItem item) { Item = item; }
        /// <summary>The item under the mouse, or null when the mouse left the items.</summary>
        public ImageListViewItem Item { get; }
    }

    public class ImageListViewItem
    {
        private readonly ImageListView owner;
        internal readonly ListViewItem ListItem = new ListViewItem();
        internal int ImageIndex = -1;

        internal ImageListViewItem(ImageListView owner, object key, string text, ImageListView.ImageListViewItemAdaptor adaptor)
        {
            this.owner = owner;
            VirtualItemKey = key;
            Adaptor = adaptor;
            Text = text;
            ListItem.Tag = this;
        }

        public object VirtualItemKey { get; }
        public ImageListView.ImageListViewItemAdaptor Adaptor { get; }
        public string FilePath { get; private set; }
        public string FolderName { get; private set; }
        internal Dictionary<ColumnType, object> Details { get; } = new Dictionary<ColumnType, object>();
        internal Dictionary<string, object> CustomDetails { get; } = new Dictionary<string, object>();

        public string Text
        {
            get { return ListItem.Text; }
            set { ListItem.Text = value; }
        }

        public int Index { get { return owner.Items.IndexOf(this); } }

        /// <summary>Reads the thumbnail and the details again from the adaptor and redraws the item.</summary>
        public void Update()
        {
            Details.Clear();
            CustomDetails.Clear();
            Tuple<ColumnType, string, object>[] details = Adaptor?.GetDetails(VirtualItemKey);
            if (details != null)
                foreach (Tuple<ColumnType, string, object> d in details)
                {
                    if (d.Item1 == ColumnType.Custom) CustomDetails[d.Item2 ?? ""] = d.Item3;
                    else Details[d.Item1] = d.Item3;
                }
            FilePath = Details.TryGetValue(ColumnType.FilePath, out object path) ? Convert.ToString(path) : null;
            FolderName = Details.TryGetValue(ColumnType.FolderName, out object folder) ? Convert.ToString(folder) : null;
            owner.ShowThumbnail(this, Adaptor?.GetThumbnail(VirtualItemKey, owner.ThumbnailSize));
            owner.FillSubItems(this);
        }

        public override string ToString() { return Text; }
    }

    public partial class ImageListView : ListView
    {
        private readonly ImageList thumbnails = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(96, 96) };
        private View view = View.Thumbnails;
        private Size thumbnailSize = new Size(96, 96);
        private ImageListViewItem hoverItem;

        public ImageListView()
        {
            Items = new ImageListViewItemCollection(this);
            Columns = new ImageListViewColumnHeaderCollection(this);
            LargeImageList = thumbnails;
            FullRowSelect = true;
            HideSelection = false;
            base.View = System.Windows.Forms.View.LargeIcon;
        }

        public event ItemClickEventHandler ItemClick;
        public event ItemDoubleClickEventHandler ItemDoubleClick;
        public event ItemHoverEventHandler ItemHover;

        public new ImageListViewItemCollection Items { get; }
        public new ImageListViewColumnHeaderCollection Columns { get; }
        public new List<ImageListViewItem> SelectedItems
        {
            get { return base.SelectedItems.Cast<ListViewItem>().Select(l => (ImageListViewItem)l.Tag).ToList(); }
        }

        /// <summary>
        /// These settings are only stored: this view neither groups items nor keeps a thumbnail
        /// cache on disk, unlike the library.
        /// </summary>
        public bool AllowDuplicateFileNames { get; set; }
        public ColumnType GroupColumn { get; set; }
        public SortOrder GroupOrder { get; set; }
        public string PersistentCacheDirectory { get; set; }
        public long PersistentCacheSize { get; set; }
        public bool UseWIC { get; set; }

        public new View View
        {
            get { return view; }
            set
            {
                view = value;
                // Thumbnails, Gallery and Pane all show as plain large icons; the library's
                // Gallery and Pane views also show a large preview of the chosen item.
                base.View = value == View.Details ? System.Windows.Forms.View.Details : value == View.List ? System.Windows.Forms.View.List : System.Windows.Forms.View.LargeIcon;
            }
        }

        /// <summary>Thumbnail size; an ImageList holds at most 256 x 256.</summary>
        public Size ThumbnailSize
        {
            get { return thumbnailSize; }
            set
            {
                thumbnailSize = value;
                // ThumbnailSize keeps the size as set while the images use the clamped size, so
                // 300 by 80 shows as 256 by 80; then each item asks its adaptor again at once.
                thumbnails.ImageSize = new Size(Math.Max(1, Math.Min(256, value.Width)), Math.Max(1, Math.Min(256, value.Height)));
                foreach (ImageListViewItem item in Items) { item.ImageIndex = -1; item.Update(); }
            }
        }

        internal void ShowThumbnail(ImageListViewItem item, Image image)
        {
            if (image == null) return;
            if (item.ImageIndex < 0 || item.ImageIndex >= thumbnails.Images.Count)
            {
                thumbnails.Images.Add(image);
                item.ImageIndex = thumbnails.Images.Count - 1;
            }
            else thumbnails.Images[item.ImageIndex] = image;
            item.ListItem.ImageIndex = item.ImageIndex;
            Invalidate();
        }

        internal void FillSubItems(ImageListViewItem item)
        {
            ListViewItem li = item.ListItem;
            while (li.SubItems.Count > 1) li.SubItems.RemoveAt(1);
            // The first shown column is the list's own text column, so it always shows the item's
            // Text whatever its Type; only the later columns take values by type, unlike the
            // library, where every column shows its own type.
            foreach (ImageListViewColumnHeader c in Columns.Shown.Skip(1))
            {
                object value = null;
                if (c.Type == ColumnType.Custom) item.CustomDetails.TryGetValue(c.Key ?? "", out value);
                else if (c.Type == ColumnType.FileName) value = item.Text;
                else item.Details.TryGetValue(c.Type, out value);
                li.SubItems.Add(value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value));
            }
        }

        internal void RefreshColumns()
        {
            base.Columns.Clear();
            foreach (ImageListViewColumnHeader c in Columns.Shown) base.Columns.Add(c.Text, c.Width);
            foreach (ImageListViewItem item in Items) FillSubItems(item);
        }

        internal void ClearThumbnails() { thumbnails.Images.Clear(); }

        private ImageListViewItem ItemAt(Point p) { return GetItemAt(p.X, p.Y)?.Tag as ImageListViewItem; }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ImageListViewItem item = ItemAt(e.Location);
            if (item != null) ItemClick?.Invoke(this, new ItemClickEventArgs(item));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ImageListViewItem item = ItemAt(e.Location);
            if (item != null) ItemDoubleClick?.Invoke(this, new ItemClickEventArgs(item));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetHover(ItemAt(e.Location));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHover(null);
        }

        private void SetHover(ImageListViewItem item)
        {
            if (item == hoverItem) return;
            hoverItem = item;
            ItemHover?.Invoke(this, new ItemHoverEventArgs(item));
        }

        /// <summary>
        /// The source of an item's data. Items.Add(key, text, adaptor) asks the adaptor for the item's
        /// thumbnail and details; Update asks again.
        /// </summary>
        public abstract class ImageListViewItemAdaptor : IDisposable
        {
            /// <summary>The thumbnail of the item with this key, at most size; null when there is none.</summary>
            public abstract Image GetThumbnail(object key, Size size);

            /// <summary>
            /// The details of the item with this key: (column, custom column key, value). FilePath and
            /// FolderName also become the item's FilePath and FolderName; Custom values are matched to
            /// columns by their Key.
            /// </summary>
            public abstract Tuple<ColumnType, string, object>[] GetDetails(object key);

            public virtual void Dispose() { }
        }

        public class ImageListViewColumnHeader
        {
            private string text;
            private int width = 100;
            internal ImageListView Owner;

            public ImageListViewColumnHeader() { }

            public ImageListViewColumnHeader(ColumnType type, string text, int width, int displayIndex, bool visible)
                : this(type, "", text, width, displayIndex, visible) { }

            public ImageListViewColumnHeader(ColumnType type, string key, string text, int width, int displayIndex, bool visible)
            {
                Type = type; Key = key; this.text = text; this.width = width; DisplayIndex = displayIndex; Visible = visible;
            }

            public ColumnType Type { get; set; }
            public string Key { get; set; }
            public int DisplayIndex { get; set; }
            public bool Visible { get; set; } = true;
            /// <summary>
            /// Comparer and Grouper are only stored; clicking a column header doesn't sort the
            /// items here, as it does in the library.
            /// </summary>
            public IComparer<ImageListViewItem> Comparer { get; set; }
            public object Grouper { get; set; }
            /// <summary>
            /// Only Text and Width rebuild the columns; a change to Type, Key, DisplayIndex or
            /// Visible after AddRange shows only at the next rebuild, while the library redraws at
            /// once.
            /// </summary>
            public string Text { get { return text; } set { text = value; Owner?.RefreshColumns(); } }
            public int Width { get { return width; } set { width = value; Owner?.RefreshColumns(); } }
        }

        public class ImageListViewColumnHeaderCollection : IEnumerable<ImageListViewColumnHeader>
        {
            private readonly ImageListView owner;
            private readonly List<ImageListViewColumnHeader> list = new List<ImageListViewColumnHeader>();

            internal ImageListViewColumnHeaderCollection(ImageListView owner) { this.owner = owner; }

            internal IEnumerable<ImageListViewColumnHeader> Shown { get { return list.Where(c => c.Visible).OrderBy(c => c.DisplayIndex); } }

            public int Count { get { return list.Count; } }
            public ImageListViewColumnHeader this[int index] { get { return list[index]; } }
            public ImageListViewColumnHeader this[ColumnType type] { get { return list.First(c => c.Type == type); } }

            public void AddRange(ImageListViewColumnHeader[] columns)
            {
                foreach (ImageListViewColumnHeader c in columns) { c.Owner = owner; list.Add(c); }
                owner.RefreshColumns();
            }

            public IEnumerator<ImageListViewColumnHeader> GetEnumerator() { return list.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        public class ImageListViewItemCollection : IEnumerable<ImageListViewItem>
        {
            private readonly ImageListView owner;
            private readonly List<ImageListViewItem> list = new List<ImageListViewItem>();

            internal ImageListViewItemCollection(ImageListView owner) { this.owner = owner; }

            public int Count { get { return list.Count; } }
            public ImageListViewItem this[int index] { get { return list[index]; } }
            public int IndexOf(ImageListViewItem item) { return list.IndexOf(item); }

            public void Add(object key, string text, ImageListViewItemAdaptor adaptor)
            {
                ImageListViewItem item = new ImageListViewItem(owner, key, text, adaptor);
                list.Add(item);
                ((ListView)owner).Items.Add(item.ListItem);
                // Add reads the details and thumbnail from the adaptor right away on the calling
                // thread, so the item is complete when Add returns; the library fetches thumbnails
                // on a background thread and draws them later.
                item.Update();
            }

            public bool Remove(ImageListViewItem item)
            {
                ((ListView)owner).Items.Remove(item.ListItem);
                return list.Remove(item);
            }

            public void Clear()
            {
                list.Clear();
                ((ListView)owner).Items.Clear();
                owner.ClearThumbnails();
            }

            public IEnumerator<ImageListViewItem> GetEnumerator() { return list.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }
}
