/*
 * Lists fence records fetched from the server as a vertical stack of UC_FaceItem rows and passes
 * their clicks and deletions on to its own subscribers. A load or refresh first clears the panel
 * and the tracking list on the UI thread. It then fetches the records on a background task and
 * hands each one back to the UI thread to create and place its row. ucFaceItemList mirrors the
 * rows in pnlContentList in display order. Each row's position comes from its index in that list,
 * so the list must stay in step whenever rows are added, removed or reordered.
 */
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Client.GIS
{
    /// <summary>
    /// 电子围栏管理
    /// </summary>
    public partial class UC_FaceManage : UserControl
    {
        public event EventHandler<MouseEventArgs> OnCreateFace;
        public delegate void DeleteFaceDelegate(Client.Comm.Model.FaceModel oFaceModel);
        public event DeleteFaceDelegate OnDeleteFace;
        public delegate void ClickFaceDelegate(UC_FaceItem ucFaceItem);
        /// <summary>
        /// Rows in display order. A row's vertical position is computed from the number of rows
        /// before it in this list.
        /// </summary>
        List<UC_FaceItem> ucFaceItemList = new List<UC_FaceItem>();
        public event ClickFaceDelegate OnClickFace;
        public UC_FaceManage()
        {

            InitializeComponent();
            InitLanguage();
        }
        /// <summary>
        /// 多语言初始化
        /// </summary>
        public void InitLanguage()
        {
            //创建电子围栏
            btnCreateFace.Text = LanguageParse.GetContentByKey("96082");
            //电子围栏
            this.tabitemFace.Text = LanguageParse.GetContentByKey("96081");
            btnRefresh.Text = LanguageParse.GetContentByKey("39818");
        }
        private void UC_FaceManage_Load(object sender, EventArgs e)
        {
            // The resize handler is attached on load, so resizes that happen before loading do not
            // trigger reordering.
            this.Resize += new System.EventHandler(this.UC_FaceManage_Resize);
            InitData();
            // Colours and button style come from the run configuration and override the designer
            // values.
            var barColor = System.Drawing.ColorTranslator.FromHtml(LocalConfig.RunConfig.oUiStyleModel.BannerBackColor);
            this.BackColor = barColor;
            this.tabControl1.ColorScheme.TabBackground = barColor;
            this.tabControl1.ColorScheme.TabBackground2 = barColor;
            this.tabFaceList.Style.BackColor2.Color = barColor;
            this.tabFaceList.Style.BackColor1.Color = barColor;
            btnCreateFace.ButtonType = (CxFlatUI.ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
            btnRefresh.ButtonType = (CxFlatUI.ButtonType)LocalConfig.RunConfig.oUiStyleModel.ButtonType;
        }

        private void InitData()
        {
            // Clearing runs synchronously before the task starts, so rows from an earlier load are
            // gone before new ones arrive.
            pnlContentList.Controls.Clear();
            ucFaceItemList.Clear();

            var task = new Task(() =>
            {


                // Requests page 0 with a page size of 1000. An empty response, or one that is just
                // a pair of double quotes, is treated as no data.
                var strUrl = Comm.Utils.GetList("GetFaceList?page=0&pagesize=1000");
                if (strUrl != "" && strUrl != "\"\"")
                {
                    var resultdto = Client.Comm.JsonHelper.JsonToObject<ResultDto<FaceModel>>(strUrl);
                    if (resultdto != null && resultdto.data != null && resultdto.data.Count > 0)
                    {
                        foreach (Client.Comm.Model.FaceModel model in resultdto.data)
                        {
                            // The task runs off the UI thread, so row creation is handed to
                            // UISync.Execute for each record instead of touching controls
                            // directly.
                            UISync.Execute(() =>
                            {
                                //创建UC对象
                                Add(model);
                            });
                        }
                    }
                }
            });
            task.Start();
        }

        /// <summary>
        /// 改变界面大小后调整围栏内容的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_FaceManage_Resize(object sender, EventArgs e)
        {
            OrderUI();
        }

        /// <summary>
        /// 重新排序
        /// </summary>
        public void OrderUI()
        {
            // Rebuilds the list one row at a time. SetFaceItemPoint then sees only the rows
            // already re-added and gives each row its index-based position. Called after resizes
            // and deletions to close gaps.
            if (ucFaceItemList != null)
            {
                List<UC_FaceItem> listuccontent = new List<UC_FaceItem>();
                listuccontent.AddRange(ucFaceItemList);
                ucFaceItemList.Clear();
                foreach (UC_FaceItem item in listuccontent)
                {
                    SetFaceItemPoint(item);
                    ucFaceItemList.Add(item);
                }
            }
        }
        /// <summary>
        /// 设置UC的位置和大小
        /// </summary>
        /// <param name="item"></param>
        public void SetFaceItemPoint(UC_FaceItem item)
        {
            // Must be called before the item is added to ucFaceItemList, because the list count is
            // taken as the item's index. Example: with rows 51 pixels high and two rows already
            // listed, y = 2*51 + 2*5 = 112. The first row gets y = 5 instead of 0. The width
            // follows the panel minus 15 pixels.
            int x = 5;
            int pw = pnlContentList.Width - 15;

            int w = ucFaceItemList.Count * (item.Height) + ucFaceItemList.Count * 5;
            item.Width = pw;
            if (w == 0)
            {
                w = 5;
            }
            item.Location = new System.Drawing.Point(x, w);
        }

        #region --添加围栏内容--

        #region 添加围栏内容

        public void Add(FaceModel oFaceModel)
        {
            UC_FaceItem uc = new UC_FaceItem(oFaceModel);
            uc.OnClickFace += Item_OnClickFace;
            uc.OnDelFace += new UC_FaceItem.DelFaceDelegate(Item_OnDelFace);
            AddUi(uc);
        }

        private void Item_OnDelFace(UC_FaceItem oFaceModel)
        {
            // Subscribers are told about the deletion before the row is removed, and the row is
            // removed even when nobody is subscribed.
            if (OnDeleteFace != null)
            {
                OnDeleteFace(oFaceModel.oCureFaceModel);
            }
            if (oFaceModel.oCureFaceModel != null)
            {
                // Rows are matched by FaceId, not by reference. The remaining rows are then
                // reordered to close the gap.
                UC_FaceItem del = ucFaceItemList.Find(delegate (UC_FaceItem x) { return x.oCureFaceModel.FaceId == oFaceModel.oCureFaceModel.FaceId; });
                if (del != null)
                {
                    ucFaceItemList.Remove(del);
                    pnlContentList.Controls.Remove(del);
                    OrderUI();
                }
            }
        }

        public void AddUi(UC_FaceItem item)
        {
            // The position is set before the item joins the list, as SetFaceItemPoint requires.
            pnlContentList.Controls.Add(item);
            SetFaceItemPoint(item);
            ucFaceItemList.Add(item);
        }
        #endregion

        #endregion

        private void Item_OnClickFace(UC_FaceItem ucFaceItem)
        {
            if (ucFaceItemList != null)
            {
                foreach (var item in ucFaceItemList)
                {
                    // Other rows are compared by model reference and reset to the unselected
                    // colour. The clicked row highlights itself after this handler returns.
                    if (item.oCureFaceModel != ucFaceItem.oCureFaceModel)
                    {
                        item.SetUnClickColor();
                    }
                }
            }
            if (OnClickFace != null)
            {
                OnClickFace(ucFaceItem);
            }
        }

        private void btnCreateFace_Click(object sender, EventArgs e)
        {
            if (OnCreateFace != null)
            {
                // Raised with a null sender and null arguments. The notice is shown only when
                // there is a subscriber.
                OnCreateFace(null, null);
                string sText = LanguageParse.GetContentByKey("96130");
                ShowFileMsg(sText);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            InitData();
        }

        public void ShowFileMsg(string txt)
        {
            Comm.NotifyWindow notifyWindow = new Comm.NotifyWindow(txt);
            // Pops up a 220 by 60 notification window tied to this control.
            notifyWindow.SetDimensions(220, 60);
            notifyWindow.Notify(this);
        }
    }
}
