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
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>
        /// The capture station's upload queue (UC_UploadFileList, with UploadFile running as UC_DsClientMain starts it):
        /// a file copied from a camera is listed, sent to the platform's FTP folder, and then listed as completed.
        /// </summary>
        [Fact]
        public void UploadQueueSendsCopiedFilesToThePlatform()
        {
            // The program's start-up settings (FTP server, colours) before any screen opens.
            typeof(Client.Main.frmMain).Assembly.GetType("Client.Main.Program").GetMethod("initConfig", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "BWC0001_" + Guid.NewGuid().ToString("N") + ".mp4");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray());
            DataDb.ClearData();
            // Queued as UC_DeviceArea queues a copied file.
            DataDb.Add(Utils.GetFileModel(file));
            Form frm = new Form();
            try
            {
                UC_UploadFileList uc = new UC_UploadFileList { Dock = DockStyle.Fill };
                frm.Controls.Add(uc);
                frm.Show();
                ListView lvwFiles = Get<ListView>(uc, "lvwFiles");
                Assert.Equal(new[] { Path.GetFileName(file) }, lvwFiles.Items.Cast<ListViewItem>().Select(i => i.Text));
                UploadFile.Start();
                foreach (string name in new[] { "UploadFileThread", "FileModelQueueThread" })
                    ((Thread)typeof(UploadFile).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).IsBackground = true;
                DateTime end = DateTime.Now.AddSeconds(20);
                do
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    uc.GetType().GetMethod("btnUploadComplete_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, new object[] { null, EventArgs.Empty });
                } while (lvwFiles.Items.Count == 0 && DateTime.Now < end);
                Assert.Single(lvwFiles.Items);
                string ftpRoot = Environment.GetEnvironmentVariable("MCS8_FTP_ROOT");
                // In the device's folder for videos of the file's hour.
                string sent = Directory.GetFiles(Path.Combine(string.IsNullOrEmpty(ftpRoot) ? "/tmp/mcs8_ftp" : ftpRoot, "BWC0001", "video"), Path.GetFileName(file), SearchOption.AllDirectories).Single();
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(sent));
                File.Delete(sent);
            }
            finally
            {
                frm.Close();
                DataDb.ClearData();
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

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
                VideoTests.Pump(() => tree.Nodes[0].Nodes.Cast<TreeNode>().Any(n => n.Text == "Cam1"));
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
    }
}
