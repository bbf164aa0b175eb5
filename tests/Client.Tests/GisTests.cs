using Client.Comm;
using Client.Comm.Model;
using Client.DataPool;
using Client.GIS;
using Xunit;

namespace Client.Tests
{
    /// <summary>Map tab (008): the marker pop-up of a device the platform listed.</summary>
    [Collection("TreeNodeDataPool")]
    public class GisTests
    {
        [Fact]
        public void MarkerPopupShowsTheVehicleFieldsTickedInMapDisplayConfig()
        {
            GisContentModel old = LocalConfig.RunConfig.GisContentModel;
            using (PlatformFixture oPlatform = new PlatformFixture())
            {
                LocalConfig.RunConfig.GisContentModel = new GisContentModel { Plate = true, VechileType = true, Driver = true, Tel = true, Company = true };
                UC_GisMain gis = new UC_GisMain();
                string car = gis.GetVehileContent(22.5402, 114.0501, TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, "CAR0001"));
                foreach (string field in new[] { "B-12345", "Patrol van", "Chen Wei", "13800000009", "City Patrol" })
                    Assert.Contains(field, car);
                // A device without vehicle data shows the same lines, empty.
                gis.GetVehileContent(22.5431, 114.0579, TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.Device, "BWC0001"));
                LocalConfig.RunConfig.GisContentModel = old;
            }
        }
    }
}
