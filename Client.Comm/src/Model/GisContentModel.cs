/*
 * Holds on/off switches, one per detail such as name, speed, plate or driver, that choose which
 * device details are shown. Every member is a bool, DeviceName and DeviceId included, and each
 * starts false.
 */
namespace Client.Comm.Model
{
    public class GisContentModel
    {
        public bool DeviceName { get; set; }

        public bool DeviceId { get; set; }

        public bool Speed { get; set; }

        public bool Mileage { get; set; }
        
        public bool Plate { get; set; }

        public bool VechileType { get; set; }

        public bool JobNo { get; set; }

        public bool Sex { get; set; }

        public bool Tel { get; set; }

        public bool Company { get; set; }

        public bool NetWork { get; set; }

        public bool LngLat { get; set; }

        public bool Status { get; set; }

        public bool LastGpsTime { get; set; }

        public bool Location { get; set; }

        public bool Driver { get; set; }
    }
}
