using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Model;
using Client.FileManage;
using Xunit;
namespace Client.Tests {
  [Collection("TreeNodeDataPool")]
  public class TmpH910 {
        static bool Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!until() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            return until();
        }
    void Run(bool search, bool wait, int after) {
      using (var p = new PlatformFixture()) { LocalConfig.RunConfig.oUiStyleModel = new UiStyleModel { BannerBackColor = "#1A284B" }; var f = new Form(); var uc = new UC_DevPlayBack(); f.Controls.Add(uc); f.Show(); UISync.Init(f); Application.DoEvents();
        DataGridView grid = (DataGridView)uc.Controls.Find("dgvSearchList", true)[0];
        if (search) uc.DoSearchDevice(new SearchDeviceModel { devId = "BWC0001", channelId = "", keyword = "", devType = VideoEnum.DeviceType.BwcDev, startTime = "2024-01-01 00:00:00", endTime = "2024-01-02 00:00:00" });
        if (wait) Pump(() => grid.Rows.Count == 2);
        for (int i=0;i<after;i++){Application.DoEvents(); Thread.Sleep(20);}
        f.Close(); }
    }
    [Fact] public void D() { Run(true, false, 0); }
    [Fact] public void E() { Run(true, true, 0); }
    [Fact] public void F() { Run(true, true, 150); }
  }
}
