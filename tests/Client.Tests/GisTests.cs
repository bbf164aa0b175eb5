/*
 * Drives the map tab's controls against a platform fixture and checks what they show or send. The
 * checks cover the marker pop-up text built from the run configuration's ticked fields, fence
 * create, rename and delete, own-position upload, and the track playback search. WithPlatformLog
 * supplies the platform and its log, which Requests reads back. Static state is shared with other
 * tests: LocalConfig.RunConfig, Utils.oCureLoginModel and the INetClient events. Each test
 * therefore puts back or detaches what it changed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.DataPool;
using Client.Devices.Interface;
using Client.GIS;
using DevComponents.AdvTree;
using Newtonsoft.Json.Linq;
using Xunit;
using static Client.Tests.ExamplesTests;
using static Client.Tests.VideoTests;

namespace Client.Tests
{
    /// <summary>Map tab (Client.GIS): the marker pop-up, fences, own position and track playback, over the platform's data.</summary>
    [Collection("TreeNodeDataPool")]
    public class GisTests
    {
        [Fact]
        public void MarkerPopupShowsTheVehicleFieldsTickedInMapDisplayConfig()
        {
            // RunConfig is static, so the model is saved here and restored before the fixture is
            // disposed.
            GisContentModel old = LocalConfig.RunConfig.GisContentModel;
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                // All five fields are ticked, so each of the five vehicle values below must appear
                // in the pop-up.
                LocalConfig.RunConfig.GisContentModel = new GisContentModel { Plate = true, VechileType = true, Driver = true, Tel = true, Company = true };
                UC_GisMain gis = new UC_GisMain();
                string car = gis.GetVehileContent(22.5402, 114.0501, TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, "CAR0001"));
                foreach (string field in new[] { "B-12345", "Patrol van", "Chen Wei", "13800000009", "City Patrol" })
                    Assert.Contains(field, car);
                // A device without vehicle data shows the same lines, empty.
                string officer = gis.GetVehileContent(22.5431, 114.0579, TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, "BWC0001"));
                // A line ending in ":</p>" has nothing after its label; exactly five such lines
                // means every ticked field is still listed, each one empty.
                Assert.Equal(5, System.Text.RegularExpressions.Regex.Matches(officer, ":</p>").Count);
                LocalConfig.RunConfig.GisContentModel = old;
            }
        }

        /// <summary>
        /// The map's Fence button opens the panel with the platform's fences; a polygon drawn on the
        /// map (the page calls OnAddMapFence) is named and saved as a fence; a row's edit icon renames it, its
        /// delete icon removes it; Refresh reads each change back from the platform's web API.
        /// </summary>
        [Fact]
        public void FencePanelListsCreatesEditsAndDeletesThePlatformsFences()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                // As the login sets it: the map page's address names its server.
                Utils.oCureLoginModel = new ServerModel { IpAddress = "127.0.0.1", UserName = "admin" };
                using (Form form = new Form { Width = 1000, Height = 700 })
                {
                    UISync.Init(form);
                    UC_GisMain gis = new UC_GisMain { Dock = DockStyle.Fill };
                    form.Controls.Add(gis);
                    form.Show();
                    gis.AddMapFence();
                    UC_FaceManage faces = Get<UC_FaceManage>(gis, "UCFace");
                    // Single fails if no fence or more than one fence has that name, so names must
                    // stay unique across the steps.
                    Func<string, UC_FaceItem> row = name => All<UC_FaceItem>(faces).Single(i => i.oCureFaceModel.name == name);
                    // Takes each row label's text after its last ':' and joins the results with
                    // '|'; a label "Name:Market" gives "Market".
                    Func<string> shown = () => string.Join("|", All<UC_FaceItem>(faces).Select(i => Get<Label>(i, "lblName").Text.Split(':').Last()));
                    // Clicks Refresh and then waits for the list to equal names. The result
                    // reflects what the platform returns, not only local edits.
                    Func<string, bool> platformHas = names => { Raise(Get<Control>(faces, "btnRefresh"), "OnClick", EventArgs.Empty); return Pump(() => shown() == names); };
                    // The two fences come from the platform's data before anything is changed.
                    Assert.True(Pump(() => shown() == "Station square|Depot exit"));

                    // The polygon is a JSON array of [lat, lng] pairs. The frmEditFace it opens is
                    // filled and confirmed in the handler.
                    WithDialog<frmEditFace>(() => gis.OnAddMapFence("[[22.54,114.05],[22.55,114.05],[22.55,114.06]]"), dlg =>
                    {
                        Get<TextBox>(dlg, "txtName").Text = "Market";
                        Raise(Get<Control>(dlg, "btnOK"), "OnClick", EventArgs.Empty);
                    });
                    Assert.True(platformHas("Station square|Depot exit|Market"));
                    // Only the second item of each pair appears as lng, in the order drawn:
                    // 114.05, 114.05, 114.06.
                    Assert.Equal(new[] { 114.05, 114.05, 114.06 }, row("Market").oCureFaceModel.pointList.Select(p => p.lng));

                    WithDialog<frmEditFace>(() => Raise(Get<Control>(row("Market"), "picEdit"), "OnClick", EventArgs.Empty), dlg =>
                    {
                        Get<TextBox>(dlg, "txtName").Text = "Market hall";
                        Raise(Get<Control>(dlg, "btnOK"), "OnClick", EventArgs.Empty);
                    });
                    // Checked before any Refresh: the rename shows in the list at once. The next
                    // assertion confirms the platform stored it.
                    Assert.Equal("Station square|Depot exit|Market hall", shown());
                    Assert.True(platformHas("Station square|Depot exit|Market hall"));

                    // No dialog handler is set up, and the row is gone straight after the click.
                    Raise(Get<Control>(row("Depot exit"), "picDel"), "OnClick", EventArgs.Empty);
                    Assert.Equal("Station square|Market hall", shown());
                    Assert.True(platformHas("Station square|Market hall"));
                }
            });
        }

        /// <summary>The map page's own position (OnHostLocation) is uploaded as this PC's device's and shown at its node.</summary>
        [Fact]
        public void OwnPositionIsUploadedAsThisPcsDevice()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                // Longitude is passed first and latitude second, as the uploaded fields show.
                new UC_GisMain().OnHostLocation(114.061, 22.546);
                Assert.True(Pump(() => Requests(log, "gpsUpload").Any()));
                // Single also checks that only one upload was sent.
                JObject sent = Requests(log, "gpsUpload").Single();
                // PC0001 is the device the platform's data gives this PC.
                Assert.Equal("PC0001|114.061|22.546", sent["devId"] + "|" + sent["lng"] + "|" + sent["lat"]);
                // The PC's own node model keeps the longitude, so the map can show it at that
                // node.
                Assert.Equal(114.061, Utils.oCureNodeModeEx.oGPSVehicleModel.nMapJingDu);
            });
        }

        /// <summary>
        /// Track playback refuses a search without a device; with a device picked and the day set, the
        /// platform's points of that device and day go to the track player.
        /// </summary>
        [Fact]
        public void TrackPlaybackSearchReturnsTheDaysPoints()
        {
            WithPlatformLog((oPlatform, log) =>
            {
                // Set as the login does, so the controls have a server address and a user.
                Utils.oCureLoginModel = new ServerModel { IpAddress = "127.0.0.1", UserName = "admin" };
                UC_GpsBackPlay uc = new UC_GpsBackPlay { Dock = DockStyle.Fill };
                using (Form form = new Form { Width = 1000, Height = 700 })
                {
                    UISync.Init(form);
                    form.Controls.Add(uc);
                    form.Show();
                    Control btnOK = Get<Control>(uc, "btnOK");
                    // OK with no device picked shows one box whose text is language key 25034; it
                    // is answered with OK and no search runs.
                    Assert.Equal(new[] { LanguageParse.GetContentByKey("25034") }, MainTests.Answer(() => Raise(btnOK, "OnClick", EventArgs.Empty), "OK"));
                    WithDialog<Client.CommUI.frmSelectDevice>(() => Raise(Get<Control>(uc, "btnSelectDeviceName"), "OnClick", EventArgs.Empty), pick =>
                    {
                        AdvTree tree = All<AdvTree>(pick).Single();
                        // Ticks BWC0001 in the device picker so that its name fills txtDevName.
                        CommUITests.Tick(tree, Find(tree.Nodes, "BWC0001"));
                        Raise(Get<Control>(pick, "btnOK"), "OnClick", EventArgs.Empty);
                    });
                    // A one-day range; the four expected points all fall on that day.
                    Get<DateTimePicker>(uc, "dtpStartTime").Value = new DateTime(2024, 1, 1);
                    Get<DateTimePicker>(uc, "dtpEndTime").Value = new DateTime(2024, 1, 2);
                    Raise(btnOK, "OnClick", EventArgs.Empty);
                    UC_GisPlayer player = Get<UC_GisPlayer>(uc, "ucGisPlayer");
                    // GpsModelList is filled asynchronously after the search, so it is polled
                    // until it is set.
                    Assert.True(Pump(() => player.GpsModelList != null));
                    Assert.Equal("Officer 1", Get<TextBox>(uc, "txtDevName").Text);
                    // Points come back in time order, each with its device id and time.
                    Assert.Equal(new[] { "BWC0001 09:00", "BWC0001 09:03", "BWC0001 09:06", "BWC0001 09:10" }, player.GpsModelList.Select(p => p.devId + " " + p.gpsTime.ToString("HH:mm")));
                    // Builds a delegate on the same instance and private method as the control's
                    // handler; such delegates compare equal, so -= detaches it. Later GPS
                    // callbacks then no longer reach this control after its form is disposed.
                    DataAccess.INetClient.OnEventGpsCBCellBack -= (EventGpsCBCellBackDelegate)Delegate.CreateDelegate(typeof(EventGpsCBCellBackDelegate), uc, typeof(UC_GpsBackPlay).GetMethod("INetClient_OnEventGpsCBCellBack", BindingFlags.Instance | BindingFlags.NonPublic));
                }
            });
        }
    }
}

