using System;
using System.Windows.Forms;

namespace Client.CommUI
{
    /// <summary>
    /// Paging strip under a list. The owner loads a page, then calls InitPage with the record
    /// count; the buttons raise OnGotoPage with the page wanted (pages count from 1).
    /// </summary>
    public partial class UC_Pager : UserControl
    {
        public delegate void GotoPageDelegate(int PageIndex, int PageSize);
        public event GotoPageDelegate OnGotoPage;

        private int PageSize = 40;
        private int PageIndex = 1;
        private int RecordCount = 0;

        public UC_Pager()
        {
            InitializeComponent();
            InitPage(PageSize, PageIndex, RecordCount);
        }

        /// <summary>
        /// An empty list still shows one page, e.g. 0 records give "1/1 (0)", 81 records of 40 a
        /// page give 3 pages.
        /// </summary>
        private int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        public void InitPage(int pageSize, int pageIndex, int _recordCount)
        {
            PageSize = pageSize > 0 ? pageSize : PageSize;
            RecordCount = _recordCount;
            PageIndex = Math.Min(Math.Max(1, pageIndex), PageCount);
            lblPage.Text = PageIndex + "/" + PageCount + " (" + RecordCount + ")";
            btnFirst.Enabled = btnPrev.Enabled = PageIndex > 1;
            btnNext.Enabled = btnLast.Enabled = PageIndex < PageCount;
        }

        private void GotoPage(int pageIndex)
        {
            if (OnGotoPage != null)
            {
                OnGotoPage(Math.Min(Math.Max(1, pageIndex), PageCount), PageSize);
            }
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            GotoPage(1);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            GotoPage(PageIndex - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GotoPage(PageIndex + 1);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            GotoPage(PageCount);
        }
    }
}
