/*
 * Plain text description of a vehicle: plate, type, driver name and phone, and company, with no
 * logic.
 */
namespace Client.Comm.Model
{
    /// <summary>
    /// 车辆信息
    /// </summary>
    public class VehicleInfo
    {
        /// <summary>
        /// 车牌
        /// </summary>
        public string VehiPlate { get; set; }
        public string szVehiType { get; set; }
        public string szDriverName { get; set; }
        public string szDriverTele { get; set; }
        public string szVehiCampany { get; set; }
    }
}
