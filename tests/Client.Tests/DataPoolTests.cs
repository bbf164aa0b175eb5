using System;
using System.Collections.Generic;
using System.Linq;
using Client.Comm;
using Client.Comm.Model;
using Client.DataPool;
using Client.Devices.MCS8;
using Client.Devices.MCS8.Model;
using Xunit;

namespace Client.Tests
{
    [Collection("TreeNodeDataPool")]
    public class DataPoolTests
    {
        static DevModel Dev(string id, int groupId, int online, params string[] channels)
        {
            return new DevModel
            {
                szIDNO = id, DeviceName = "name " + id, nDevType = "1", GroupId = groupId, nOnline = online,
                deviceInfoModelList = channels.Select(c => new ChannelModel { code = c, name = "CH" + c, deviceId = id }).ToList()
            };
        }

        static void FillTree()
        {
            TreeNodeDataPool.Clear();
            var groups = new List<GroupModel>
            {
                new GroupModel { Id = 1, GroupId = 1, pGroupId = 0, GroupName = "HQ" },
                new GroupModel { Id = 2, GroupId = 2, pGroupId = 1, GroupName = "Patrol" },
            };
            var devices = new List<DevModel> { Dev("D1", 1, 1, "1", "2"), Dev("D2", 2, 0, "1"), Dev("D3", 2, 1, "1") };
            SDKClientHost.FillDeviceTree(groups, devices);
        }

        [Fact]
        public void DeviceTreeFromGroupsDevicesAndChannelsCountsOnline()
        {
            FillTree();

            int total;
            Assert.Equal(2, TreeNodeDataPool.CountOnline(1, out total));
            Assert.Equal(3, total);
            Assert.Equal(1, TreeNodeDataPool.CountOnline(2, out total));
            Assert.Equal(2, total);
            Assert.Equal("Patrol", TreeNodeDataPool.GetSubGroupListByGroupId(1).Single().oGroupModel.GroupName);
            Assert.Equal(new[] { "D2", "D3" }, TreeNodeDataPool.GetSubDeviceListByGroupId(2).Select(m => m.oDvsModel.szIDNO).OrderBy(s => s));
            Assert.Equal(new[] { "1", "2" }, TreeNodeDataPool.GetSubChannelListListByDeviceId("D1").Select(m => m.oDeviceInfoModel.ChannelNum));
            Assert.Equal("name D2", TreeNodeDataPool.GetDevName("D2"));

            TreeNodeDataPool.SetDevStatus("D2", 1);
            Assert.Equal(3, TreeNodeDataPool.CountOnline(out total));
            Assert.Equal(3, total);
        }

        [Fact]
        public void RefillingTheTreeReplacesNodesInsteadOfAddingThemAgain()
        {
            FillTree();
            SDKClientHost.FillDeviceTree(new List<GroupModel> { new GroupModel { Id = 2, GroupId = 2, pGroupId = 1, GroupName = "Patrol 2" } },
                new List<DevModel> { Dev("D1", 1, 0, "1", "2") });

            int total;
            Assert.Equal(3, TreeNodeDataPool.Count());
            Assert.Equal(1, TreeNodeDataPool.CountOnline(out total));
            Assert.Equal(2, TreeNodeDataPool.GetSubChannelListListByDeviceId("D1").Count);
            Assert.Equal("Patrol 2", TreeNodeDataPool.GetGroupModel(2).GroupName);
        }

        [Fact]
        public void AlarmPoolAddsAndClearsAlarmsByDeviceAndType()
        {
            AlarmDataPool.Clear();
            DevAlarmModel sos = SDKClientHost.ToDevAlarmModel(new AlarmModel { devId = "D1", alarmType = 2, status = 1, alarmTime = DateTime.Now });
            AlarmDataPool.Add(sos);
            AlarmDataPool.Add(SDKClientHost.ToDevAlarmModel(new AlarmModel { devId = "D1", alarmType = 2, status = 1 }));
            AlarmDataPool.Add(SDKClientHost.ToDevAlarmModel(new AlarmModel { devId = "D1", alarmType = 5, status = 1 }));
            AlarmDataPool.Add(SDKClientHost.ToDevAlarmModel(new AlarmModel { devId = "D2", alarmType = 2, status = 1 }));
            Assert.Equal(VideoEnum.AlarmStartEnd.AlarmStart, sos.AlarmStartType);
            Assert.Equal(2, AlarmDataPool.GetAlarmListByAlarmType("D1", 2).Count);

            DevAlarmModel end = SDKClientHost.ToDevAlarmModel(new AlarmModel { devId = "D1", alarmType = 2, status = 0 });
            Assert.Equal(VideoEnum.AlarmStartEnd.AlarmEnd, end.AlarmStartType);
            AlarmDataPool.DeleteAlarmByAlarmType(end.DeviceId, end.AlarmType);
            Assert.Equal(2, AlarmDataPool.AlarmCount);
            Assert.Empty(AlarmDataPool.GetAlarmListByAlarmType("D1", 2));

            DevAlarmModel other = AlarmDataPool.GetAlarmListByAlarmType("D2", 2).Single();
            AlarmDataPool.Remove(other.guid);
            Assert.Null(AlarmDataPool.GetDevAlarmModel(other.guid));
            Assert.Equal(1, AlarmDataPool.AlarmCount);
        }
    }
}
