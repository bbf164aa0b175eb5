/*
 * Plain property bag with no logic, carrying a device ID string, two integer numbers, and strings
 * for the duty person and a remark.
 */
namespace Client.Config.Devices
{
    public class SetDeviceInfo
    {
        public string devId { get; set; }//设备IDNO
        public int network { get; set; }//对讲编号
        public string peopleNo { get; set; }//值班人号牌
        public string workNo { get; set; }//值班人工号
        public int cameraId { get; set; }//联动摄像头编号
        public string peopleName { get; set; }//值班人姓名
        public string peopleUnit { get; set; }//值班人单位
        public string ex { get; set; }//备注信息
    }
}
