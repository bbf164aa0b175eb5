using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Client.AlarmManage;
using Client.Comm;
using Client.Comm.Model;
using Client.CommUI;
using DevComponents.AdvTree;
using Xunit;

namespace Client.Tests
{
    /// <summary>Alarm info tab (Client.AlarmManage UC_AlarmMain): the platform's alarm history.</summary>
    [Collection("TreeNodeDataPool")]
    public class AlarmManageTests
    {
        /// <summary>The web API requests the platform stand-in logged ("&lt;- HTTP GET /api/name query").</summary>
        internal static List<string> WebRequests(StringBuilder log, string name)
        {
            lock (log) return log.ToString().Split('\n').Where(l => l.Contains("<- HTTP GET /api/" + name + " ")).Select(l => l.Substring(l.IndexOf(name) + name.Length + 1)).ToList();
        }

        /// <summary>Presses opener, and in the device picker it opens ticks the device and presses OK.</summary>
        internal static void Pick(Button opener, string devId)
        {
            using (Timer pick = new Timer { Interval = 50 })
            {
                pick.Tick += (s, e) =>
                {
                    frmSelectDevice picker = Application.OpenForms.OfType<frmSelectDevice>().FirstOrDefault(f => f.Visible);
                    Node node = picker == null ? null : VideoTests.Get<UC_DeviceTree>(picker, "bUcDeviceTree").GetTreeNodeList.FirstOrDefault(n => (n.Tag as NodeModeEx)?.oDvsModel?.szIDNO == devId);
                    if (node == null) return;
                    pick.Stop();
                    node.Checked = true;
                    VideoTests.Get<Button>(picker, "btnOK").PerformClick();
                };
                pick.Start();
                opener.PerformClick();
            }
        }

        static UC_AlarmMain Open(Form form)
        {
            UC_AlarmMain uc = new UC_AlarmMain { Dock = DockStyle.Fill };
            form.Controls.Add(uc);
            form.Show();
            return uc;
        }

        /// <summary>
        /// Search by time and by a device picked in the device picker lists the platform's alarms,
        /// newest first; Delete removes the selected one on the platform, so Refresh no longer lists it,
        /// also when pressed twice in a row.
        /// An operator without the ALARMDEL right gets the menu without Delete.
        /// </summary>
        [Fact]
        public void AlarmHistorySearchesByDayAndDeviceAndDeletes()
        {
            // The address lookup (an internet geocoder) is left out, as for the isFendaVio build.
            bool isFendaVio = LocalConfig.RunConfig.isFendaVio;
            LocalConfig.RunConfig.isFendaVio = true;
            try
            {
                VideoTests.WithPlatformLog((oPlatform, log) =>
                {
                    Form form = new Form { Width = 1200, Height = 700 };
                    UC_AlarmMain uc = Open(form);
                    DataGridView grid = VideoTests.Get<DataGridView>(uc, "dgvAlarmList");
                    Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colAlarmDevName"].Value + "/" + r.Cells["colAlarmContent"].Value).ToArray();
                    Assert.True(VideoTests.Pump(() => WebRequests(log, "GetAlarmList").Count == 1));

                    Pick(VideoTests.Get<Button>(uc, "btnSelectDeviceName"), "CAR0001");
                    Assert.Equal("Patrol car", VideoTests.Get<TextBox>(uc, "txtDevName").Text);

                    DateTime from = DateTime.Now.AddHours(-3), to = DateTime.Now.AddHours(1);
                    VideoTests.Get<DateTimePicker>(uc, "dtpStartTime").Value = from;
                    VideoTests.Get<DateTimePicker>(uc, "dtpEndTime").Value = to;
                    VideoTests.Get<Button>(uc, "btnOK").PerformClick();
                    Assert.True(VideoTests.Pump(() => grid.Rows.Count == 2));
                    Assert.Equal("st=" + from.ToString("yyyy-MM-dd HH:mm:ss") + "&et=" + to.ToString("yyyy-MM-dd HH:mm:ss") + "&did=CAR0001&page=1&pagesize=1000",
                        WebRequests(log, "GetAlarmList")[1].Substring(0, WebRequests(log, "GetAlarmList")[1].IndexOf("&SessionId")));
                    Assert.Equal(new[] { "Patrol car/Video lost CH2", "Patrol car/Vibration" }, shown());

                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    ToolStripMenuItem delete = VideoTests.Get<ToolStripMenuItem>(uc, "tsmiDelete");
                    Assert.True(delete.Available);
                    delete.PerformClick();
                    Assert.Equal(new[] { "Patrol car/Video lost CH2" }, shown());
                    Assert.Equal("id=2", WebRequests(log, "DelAlarm").Single().Substring(0, 4));
                    VideoTests.Get<ToolStripMenuItem>(uc, "tsmiRefresh").PerformClick();
                    Assert.True(VideoTests.Pump(() => WebRequests(log, "GetAlarmList").Count == 3 && grid.Rows.Count == 1));
                    Assert.Equal(new[] { "Patrol car/Video lost CH2" }, shown());
                    // Refresh pressed again before the list came lists each alarm once.
                    VideoTests.Get<ToolStripMenuItem>(uc, "tsmiRefresh").PerformClick();
                    VideoTests.Get<ToolStripMenuItem>(uc, "tsmiRefresh").PerformClick();
                    Assert.True(VideoTests.Pump(() => WebRequests(log, "GetAlarmList").Count == 5));
                    VideoTests.PumpFor(1);
                    Assert.Equal(new[] { "Patrol car/Video lost CH2" }, shown());
                    form.Close();
                });
                using (new PlatformFixture("operator", "operator"))
                {
                    Form form = new Form();
                    UC_AlarmMain uc = Open(form);
                    Assert.False(VideoTests.Get<ToolStripMenuItem>(uc, "tsmiDelete").Available);
                    Assert.True(VideoTests.Get<ToolStripMenuItem>(uc, "tsmiRefresh").Available);
                    form.Close();
                }
            }
            finally
            {
                LocalConfig.RunConfig.isFendaVio = isFendaVio;
            }
        }
    }
}
