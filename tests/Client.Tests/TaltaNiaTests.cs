using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.Data;
using Client.TaltaNia;
using Xunit;
using static Client.Comm.VideoEnum;

namespace Client.Tests
{
    public class TaltaNiaTests
    {
        // The statuses UploadFile picks up, and those the "completed" view of UC_UploadFileList lists.
        private static readonly List<UploadStatus> Pending = new List<UploadStatus> { UploadStatus.ParseOk, UploadStatus.InitUpload, UploadStatus.Uploading, UploadStatus.UploadError, UploadStatus.ReStartUpload };
        private static readonly List<UploadStatus> Completed = new List<UploadStatus> { UploadStatus.UploadSucess };
        private static readonly List<UploadStatus> Waiting = new List<UploadStatus> { UploadStatus.Wait, UploadStatus.Faile, UploadStatus.Stop, UploadStatus.Uploading };

        [Fact]
        public void UploadQueueKeepsFilesUntilUploadedOrDeleted()
        {
            DataDb.ClearData();
            // Copied files are queued as UC_DeviceArea does: no status of their own.
            DataDb.Add(new FileModel { Mp4FilePath = "/src/BWC1/a_cam.mp4", FileName = "a_cam.mp4" });
            DataDb.Add(new FileModel { Mp4FilePath = "/src/BWC2/b_cam.mp4", FileName = "b_cam.mp4" });
            DataDb.Add(new FileModel { Mp4FilePath = "/src/BWC2/b_cam.mp4", FileName = "b_cam.mp4" });

            Assert.Equal(2, DataDb.Count(null));
            Assert.Equal(2, DataDb.GetAllUploadFileList(Pending, 1, 10000).Count);
            Assert.Equal(2, DataDb.Count(Waiting));
            Assert.Equal("/src/BWC2/b_cam.mp4", DataDb.GetAllUploadFileList(null, 2, 1)[0].Mp4FilePath);

            // UploadFile marks a finished upload; the completed view then lists it.
            DataDb.UpdateUpdateStatus("/src/BWC1/a_cam.mp4", UploadStatus.UploadOK);
            Assert.Equal(1, DataDb.Count(Completed));
            Assert.Single(DataDb.GetAllUploadFileList(Pending, 1, 10000));

            Assert.Equal(1, DataDb.CountSeach("bwc2"));
            Assert.Equal("b_cam.mp4", DataDb.GetAllUploadFileListByKeywork("BWC2", 1, 40)[0].FileName);
            Assert.Contains("/src/BWC2/b_cam.mp4", File.ReadAllText(DataDb.GetXmlFile()));

            DataDb.Delete("/src/BWC2/b_cam.mp4");
            Assert.Equal(0, DataDb.CountSeach("bwc2"));
            DataDb.ClearData();
            Assert.Equal(0, DataDb.Count(null));
        }

        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>
        /// Local disk files: Search with its defaults (all types, all labels) lists every file of the
        /// chosen folder, the important one too, and none of the folders above it. The storage
        /// folder is set with a backslash, as the client's default "/DevSource\AllDevices" is.
        /// </summary>
        [Fact]
        public void LocalDiskSearchWithItsDefaultsListsTheChosenFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "AllDevices", "Cam1"));
            string[] names = { "BWC0002_clip_01.mp4", "BWC0002_imp_01.mp4", "BWC0002_snap_01.jpg" };
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(root, "AllDevices", "Cam1", name), "x");
            }
            File.WriteAllText(Path.Combine(root, "AllDevices", "BWC0001_root_01.jpg"), "x");
            string oldPath = LocalConfig.RunConfig.DevSourcePath;
            LocalConfig.RunConfig.DevSourcePath = root + "\\AllDevices";
            LocalConfig.RunConfig.oUiStyleModel = LocalConfig.RunConfig.oUiStyleModel ?? new UiStyleModel();
            Form frm = new Form();
            try
            {
                UC_filesManage uc = new UC_filesManage { Dock = DockStyle.Fill };
                frm.Controls.Add(uc);
                frm.Show();
                TreeView tree = Get<TreeView>(uc, "treeView1");
                DateTime end = DateTime.Now.AddSeconds(15);
                while (DateTime.Now < end && tree.Nodes[0].Nodes.Cast<TreeNode>().All(n => n.Text != "Cam1"))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Cam1");
                uc.GetType().GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, new object[] { null, EventArgs.Empty });

                ListView lvwFiles = Get<ListView>(Get<UC_FilesViewList>(uc, "uC_FilesViewList1"), "lvwFiles");
                Assert.Equal(names, lvwFiles.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray());
            }
            finally
            {
                frm.Close();
                LocalConfig.RunConfig.DevSourcePath = oldPath;
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void DockedCameraIniIsReadWithoutKernel32()
        {
            string ini = Path.GetTempFileName();
            File.WriteAllText(ini, "[COMM]\r\nDevNo=BWC0001\r\nPolNo = 123456\r\nfilePath=DCIM\\VIDEO\r\n");
            try
            {
                UC_DsClient ucDsClient = new UC_DsClient();
                Assert.Equal("BWC0001", ucDsClient.IniReadValue("COMM", "DevNo", ini));
                Assert.Equal("123456", ucDsClient.IniReadValue("COMM", "PolNo", ini));
                Assert.Equal("", ucDsClient.IniReadValue("ZFY", "DevNo", ini));
            }
            finally
            {
                File.Delete(ini);
            }
        }
    }
}
