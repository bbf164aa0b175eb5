/*
 * Drives the client connector against a local platform whose behaviour comes from
 * platform-data.json. Each test opens a PlatformFixture and works with its login result, its
 * client, its server and its WaitFor, which hands back the callback events received. The tests
 * cover refused logins, the device tree filled into TreeNodeDataPool, status, alarm and GPS
 * pushes, a logout forced by the server, a call pushed from the server, and a request answered
 * through NetMsgDataPool. The class sits in the TreeNodeDataPool collection, so xUnit does not run
 * it alongside other classes of that collection that use the same static pools.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Client.Comm;
using Client.Comm.Model;
using Client.Comm.Model.DevConf;
using Client.DataPool;
using Client.Devices.MCS8;
using Client.Devices.MCS8.Model;
using Newtonsoft.Json.Linq;
using Xunit;
using ResponseModel = Client.Devices.MCS8.Model.ResponseModel;
using GPSModel = Client.Comm.Model.GPSModel;
using EventType = Client.Comm.VideoEnum.EventCallBackModelType;

namespace Client.Tests
{
    /// <summary>
    /// The connector end to end: DataAccess -> SDKClientHost -> libmcs8_devsdk stand-in -> platform stand-in.
    /// </summary>
    [Collection("TreeNodeDataPool")]
    public class ConnectorTests
    {
        /// <summary>A wrong password, and the platform refusing this client's licence (frmLogin tells each and goes no further).</summary>
        [Fact]
        public void RefusedLoginRaisesItsLoginFailure()
        {
            // A temp copy of the data file with the client licence refused gives the second case
            // its own platform setup, and the shared file stays unchanged.
            string refused = Path.GetTempFileName();
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform-data.json")));
            data["servers"]["clientLicenceRefused"] = true;
            File.WriteAllText(refused, data.ToString());
            // Each case holds a user, a data file and the error it expects: a wrong password
            // against the normal data, then admin against the copy that refuses the licence.
            foreach (var refusal in new[] { Tuple.Create("wrong", "platform-data.json", VideoEnum.ErrorInfo.LoginErrorPwd), Tuple.Create("admin", refused, VideoEnum.ErrorInfo.LicenseSysClient2LoginForbid) })
                using (PlatformFixture oPlatform = new PlatformFixture("admin", refusal.Item1, refusal.Item2))
                {
                    // The refusal must show up twice: as the login's return value and as the
                    // ErrorInfo of the one SVR_EV_LOGIN event.
                    Assert.Equal(refusal.Item3, oPlatform.LoginResult);
                    List<EventCallBackModel> events = oPlatform.WaitFor(EventType.SVR_EV_LOGIN);
                    Assert.Equal(refusal.Item3, events.Single(e => e.bEventCallBackModelType == EventType.SVR_EV_LOGIN).ErrorInfo);
                    // The test requires that no SDK_CMD_LOGIN_MEDIA event follows a refused login.
                    Assert.DoesNotContain(events, e => e.bEventCallBackModelType == EventType.SDK_CMD_LOGIN_MEDIA);
                }
            File.Delete(refused);
        }

        [Fact]
        public void GetDeviceListFillsTheTreeWithGroupsDevicesAndChannels()
        {
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                // Clearing the static pool first means the counts below come only from this
                // GetDeviceList and not from an earlier test's tree.
                TreeNodeDataPool.Clear();
                Assert.Equal(VideoEnum.ErrorInfo.Success, oPlatform.oClient.GetDeviceList());

                // Groups are compared as name<parent id after sorting, so the fill order does not
                // matter: Headquarters has parent 0, and Patrol and Sirens hang under group 1.
                Assert.Equal(new[] { "Headquarters<0", "Patrol<1", "Sirens<1" },
                    TreeNodeDataPool.GetNodeModeExList(VideoEnum.NodeType.Entrance).Select(n => n.oGroupModel.GroupName + "<" + n.oGroupModel.pGroupId).OrderBy(s => s));
                // Group 2 holds three devices, compared by IDNO in sorted order.
                Assert.Equal(new[] { "BWC0001", "BWC0002", "PC0002" }, TreeNodeDataPool.GetSubDeviceListByGroupId(2).Select(n => n.oDvsModel.szIDNO).OrderBy(s => s));
                Assert.Equal(7, TreeNodeDataPool.GetNodeModeExList(VideoEnum.NodeType.Dvs).Count);
                NodeModeEx oCar = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Dvs, "CAR0001");
                Assert.Equal("Patrol car", oCar.oDvsModel.szName);
                Assert.Equal(1, oCar.oDvsModel.nOnline);
                // CAR0001 has four channels, given as number:name. The 10 camera nodes in all mean
                // the other devices add six more.
                Assert.Equal(new[] { "1:Front", "2:Rear", "3:Cabin", "4:Side" },
                    TreeNodeDataPool.GetSubChannelListListByDeviceId("CAR0001").Select(n => n.oDeviceInfoModel.ChannelNum + ":" + n.oDeviceInfoModel.AvName).OrderBy(s => s));
                Assert.Equal(10, TreeNodeDataPool.GetNodeModeExList(VideoEnum.NodeType.Camera).Count);
            }
        }

        [Fact]
        public void StatusAndAlarmPushesReachTheEventCallBackWithTheirModels()
        {
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                // The data file brings BWC0002 online 3 s after login and raises an SOS alarm of BWC0001 at 5 s.
                List<EventCallBackModel> events = oPlatform.WaitFor(EventType.DevStatuCallBack,
                    e => ((List<DevStatus>)e.ModelEx).Any(s => s.DevId == "BWC0002" && s.Status == 1));
                // Takes the last status entry across every status event received, which should be
                // the BWC0002 one the wait above looked for.
                DevStatus oStatus = events.Where(e => e.bEventCallBackModelType == EventType.DevStatuCallBack).SelectMany(e => (List<DevStatus>)e.ModelEx).Last();
                Assert.Equal("BWC0002", oStatus.DevId);
                Assert.Equal(VideoEnum.DeviceType.BwcDev, oStatus.userType);

                // A second wait picks up the SOS alarm set for 5 s. The returned list is searched
                // by type because it can hold other events too.
                events = oPlatform.WaitFor(EventType.EVENTCALLBACK_REPORT_ALARM);
                DevAlarmModel oAlarm = (DevAlarmModel)events.First(e => e.bEventCallBackModelType == EventType.EVENTCALLBACK_REPORT_ALARM).ModelEx;
                Assert.Equal("BWC0001", oAlarm.DeviceId);
                Assert.Equal(2, oAlarm.AlarmType);
                Assert.Equal("SOS button", oAlarm.szDesc);
                Assert.Equal(VideoEnum.AlarmStartEnd.AlarmStart, oAlarm.AlarmStartType);
                Assert.Equal("BWC0001", oAlarm.GPSVehicleModel.DeviceId);
                // The same alarm model must also arrive as an AlarmPush event, not only as
                // EVENTCALLBACK_REPORT_ALARM.
                Assert.Contains(events, e => e.bEventCallBackModelType == EventType.AlarmPush && e.ModelEx == oAlarm);
            }
        }

        [Fact]
        public void GpsPushMovesTheDeviceItself()
        {
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                // The data file moves BWC0001 4 s after login; its node keeps the new place and time.
                oPlatform.WaitFor(EventType.UpdateGpsCallBack);
                NodeModeEx oNode = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, "BWC0001");
                Assert.Equal(114.0590, oNode.oDvsModel.nJingDu);
                Assert.Equal(22.5440, oNode.oDvsModel.nWeiDu);
                // Only the date is compared, so the exact time of the push does not matter.
                Assert.Equal(DateTime.Today, oNode.oDvsModel.GpsTime.Date);
                Assert.Equal(4.5, oNode.oGPSVehicleModel.uiSpeed);

                // A position typed at the console without speed and direction moves it too.
                oPlatform.Server.Inject(JObject.Parse("{\"devId\":\"BWC0001\",\"gps\":{\"lng\":114.06,\"lat\":22.545}}"));
                // The condition waits for this push in particular, because the earlier push from
                // the data file would already satisfy a plain wait.
                oPlatform.WaitFor(EventType.UpdateGpsCallBack, e => e.GPSVehicleModel.nJingDu == 114.06);
                // The node read before is checked again. With no speed in the injected JSON, the
                // speed reads 0.
                Assert.Equal(22.545, oNode.oDvsModel.nWeiDu);
                Assert.Equal(0d, oNode.oGPSVehicleModel.uiSpeed);
            }
        }

        /// <summary>Once the platform ends the session, its connection is answered no more (a Refresh gets no tree).</summary>
        [Fact]
        public void ForcedLogoutEndsTheSessionsAnswers()
        {
            using (PlatformFixture oPlatform = new PlatformFixture("operator", "operator"))
            {
                // The injected logout ends the session from the server side. After the logout
                // event, a device list request is expected to fill nothing.
                oPlatform.Server.Inject(JObject.Parse("{\"logout\":true}"));
                oPlatform.WaitFor(EventType.EVENTCALLBACK_LOGOUT);
                // Clearing first means the empty lists prove the refresh added nothing, rather
                // than that the pool was already empty.
                TreeNodeDataPool.Clear();
                oPlatform.oClient.GetDeviceList();
                Assert.Empty(TreeNodeDataPool.GetNodeModeExList(VideoEnum.NodeType.Entrance));
                Assert.Empty(TreeNodeDataPool.GetNodeModeExList(VideoEnum.NodeType.Dvs));
            }
        }

        /// <summary>A device's call made at the platform's console (or as a data-file event) reaches the event callback with its room.</summary>
        [Fact]
        public void DeviceCallMadeAtTheConsoleReachesTheEventCallBackWithItsRoom()
        {
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                oPlatform.Server.Inject(JObject.Parse("{\"devId\":\"BWC0001\",\"invite\":\"video\"}"));
                // Exactly one NewGroupConnectCallBack must arrive. Its model carries the room to
                // join in Ex.
                MediaGroupEx oInvite = (MediaGroupEx)oPlatform.WaitFor(EventType.NewGroupConnectCallBack).Single(e => e.bEventCallBackModelType == EventType.NewGroupConnectCallBack).ModelEx;
                JoinRoomProduct oJoin = (JoinRoomProduct)oInvite.Ex;
                Assert.Equal(VideoEnum.TalkGroupType.多视频, oInvite.TalkGroupType);
                // The group name is the room id, and the device list holds the caller first and
                // then PC0001, since Assert.Equal checks order.
                Assert.Equal(oInvite.GroupName, oJoin.roomId);
                Assert.Equal("BWC0001", oJoin.creatorId);
                Assert.Equal(new[] { "BWC0001", "PC0001" }, oJoin.devList.Select(d => d.szIDNO));
            }
        }

        [Fact]
        public void SendData2ServerGetsItsReplyThroughNetMsgDataPool()
        {
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                // A fresh sequence number ties the request to its entry in NetMsgDataPool and to
                // the id of the reply.
                int seq = Utils.GetUserData();
                // The call itself must return 200. The reply comes later and is written into the
                // pooled request's strResponse.
                Assert.Equal(200, oPlatform.oClient.SendData2Server("", "getGps", new CanSubTalkModel { devId = "BWC0001" }, seq));
                NetMsgDataPool.RequestModelEx oRequestModelEx = NetMsgDataPool.GetRequestModelExbyId(seq);
                Assert.Equal("getGps", oRequestModelEx.oRequestModel.method);
                // Polls up to 500 times every 20 ms, about 10 s. If no reply comes, strResponse
                // stays null and the parse below fails the test.
                for (int i = 0; i < 500 && oRequestModelEx.strResponse == null; i++)
                {
                    Thread.Sleep(20);
                }

                ResponseModel oResponse = JsonHelper.JsonToObject<ResponseModel>(oRequestModelEx.strResponse);
                Assert.True(oResponse.ok);
                Assert.Equal(seq, oResponse.id);
                // The reply's data is turned back into JSON text and read as a GPSModel for the
                // device asked about.
                GPSModel oGps = JsonHelper.JsonToObject<GPSModel>(oResponse.data.ToString());
                Assert.Equal("BWC0001", oGps.devId);
            }
        }
    }
}
