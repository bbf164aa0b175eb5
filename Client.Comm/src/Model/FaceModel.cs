/*
 * FaceModel describes a control point with a time window, an in-or-out direction, its devices and
 * its coordinate points. ImageSize is a plain width and height pair.
 */
using System;
using System.Collections.Generic;

namespace Client.Comm.Model
{
    public class FaceModel {
        public string FaceId { get; set; }
        /// <summary>
        /// 占控点名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime startTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endTime { get; set; }
        /// <summary>
        /// 进场，还是出场
        /// </summary>
        public inOrOut inOrOut { get; set; }

        /// <summary>
        /// devList and pointList have no initializers, so both are null until assigned; pointList
        /// holds locationModel entries declared in RouteModel.cs.
        /// </summary>
        public List<string> devList { get; set; }

        public List<locationModel> pointList { get; set; }
    }

    public class ImageSize {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
