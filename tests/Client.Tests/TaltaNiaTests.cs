using System.Collections.Generic;
using System.IO;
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
