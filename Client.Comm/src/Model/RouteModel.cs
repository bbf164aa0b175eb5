/*
 * Maps an address lookup reply: ResultModel wraps a status and a POIModel that has a formatted
 * address, business area, address components and nearby points of interest. Each of these points
 * has a distance and a pointModel position. locationModel is a separate latitude and longitude
 * pair.
 */
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class ResultModel
    {
        public int status { get; set; }

        public POIModel result { get; set; }
    }

    /// <summary>
    /// locationModel and pointModel hold the same lat and lng pair but are distinct types, so one
    /// must be copied field by field into the other.
    /// </summary>
    public class locationModel {

        public double lng { get; set; }

        public double lat { get; set; }
    }

    public class POIModel
    {
        public string formatted_address { get; set; }

        public string business { get; set; }

        public addressComponentModel addressComponent { get; set; }

        /// <summary>
        /// pois is null until assigned.
        /// </summary>
        public List<Poi> pois { get; set; }
    }

    public class addressComponentModel
    {
        public string street_number { get; set; }

        public string street { get; set; }

        public string district { get; set; }

        public string city { get; set; }

        public string province { get; set; }
    }

    public class Poi
    {
        public string Addr { get; set; }

        /// <summary>
        /// distance is an int, so values arrive whole.
        /// </summary>
        public int distance { get; set; }

        public string Name { get; set; }

        public string poiType { get; set; }

        public string tel { get; set; }

        public string zip { get; set; }

        public pointModel point { get; set; }
    }

    public class pointModel
    {
        public double lat { get; set; }

        public double lng { get; set; }
    }
}
