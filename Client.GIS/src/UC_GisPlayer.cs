/*
 * Replays a recorded list of GPS fixes on an embedded map, driving it only through named script
 * calls on uC_GisMain1. PlayBack draws the whole route at once, with start and end markers and
 * per-point popups of elapsed time and running distance. It then starts the map's own GpsPlay
 * animation and pans to the middle fix. Play instead builds a track line and steps a vehicle
 * marker along it from the WinForms timer, one fix per tick, with CureGPSModel and isEnd holding
 * the position between ticks. Both methods read and reassign GpsModelList and share trackId, so
 * ClearMapTrack and InitTraceLine remove whatever that id drew before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Client.Comm;
using Client.Comm.Language;
using Client.Comm.Model;
using Client.DataPool;
using Client.GIS.model;

namespace Client.GIS {

    public partial class UC_GisPlayer : UserControl {

        /// <summary>
        /// Input fixes, set by the caller before PlayBack or Play. Both methods replace it with a
        /// filtered or sorted copy, so after a call it no longer refers to the caller's list.
        /// </summary>
        public List<GPSModel> GpsModelList;

        /// <summary>
        /// Device node used for names and the single-fix marker. It is looked up from
        /// TreeNodeDataPool by a fix's devId only while still null, then kept for later calls.
        /// </summary>
        public NodeModeEx oCureNodeModeEx;

        /// <summary>
        /// Id under which every track, marker and animation script call is issued. PlayBack
        /// overwrites it from Utils.GetUserData; Play reuses whatever value is current.
        /// </summary>
        private int trackId = 123456;
        /// <summary>
        /// Id of the moving vehicle within the track, passed to trackInsertVehicle and
        /// trackUpdateVehicle.
        /// </summary>
        private int nVehiId = 654321;

        /// <summary>
        /// The list Play last built with corrected coordinates. Play compares GpsModelList to it by
        /// reference because the correction is written back into each GPSModel, and running it
        /// twice would shift the points again.
        /// </summary>
        private List<GPSModel> correctedList;

        public UC_GisPlayer() {
            InitializeComponent();
        }

        private void UC_GisPlayer_Load(object sender, EventArgs e) {
            // Puts the map control into playback mode before any track call is made.
            this.uC_GisMain1.isPlayback = true;
            this.uC_GisMain1.MapPageType = VideoEnum.MapPageType.GisPlayBack;
        }

        public void PlayBack(int accuracy) {
            // Clears the previous drawing under the old trackId before trackId is replaced below;
            // after that the old id could no longer be cleared.
            UISync.Execute(delegate () {
                ClearMapTrack();
            });

            if (GpsModelList != null && GpsModelList.Count > 0) {
                trackId = Utils.GetUserData();
                double totalLnt = 0;
                // Drops fixes with a zero latitude or longitude and those whose accuracy value
                // exceeds the limit. For example, with accuracy 50, a fix at 80 is skipped and one
                // at 50 is kept.
                GpsModelList = GpsModelList.Where(x => x.lat != 0 && x.lng != 0 && x.accuracy <= accuracy).ToList();
                if (GpsModelList == null || GpsModelList.Count == 0) {
                    return;
                }
                GPSModel model = null;
                GPSModel moeInit = GpsModelList[0];
                // The same correction as Play's trace: 2 for Google, 1 for the other maps.
                int precise = LocalConfig.RunConfig.MapType == VideoEnum.MapType.Google ? 2 : 1;
                foreach (GPSModel item in GpsModelList) {
                    double[] dLngLat = Utils.GetCorrect(item.lat, item.lng, precise);
                    long gpsTime = Utils.GetTimeStamp(item.gpsTime);
                    gpsTime = gpsTime / 1000;
                    List<KeyValue> valueList = new List<KeyValue>();
                    KeyValue keyValue = new KeyValue();
                    keyValue.key = LanguageParse.GetContentByKey("26020");
                    keyValue.value = item.gpsTime.ToString();
                    valueList.Add(keyValue);
                    string dTime = "";
                    string totalLntCalculate = "0";

                    // Reference comparison: the first fix gets the star start marker and no time
                    // or distance rows. With a single fix, the same item also matches Last below,
                    // so its end marker shows mileage "0" and an empty time.
                    if (item == moeInit) {
                        MarkerModel markerModel = GetMarkerModel(dLngLat[0], dLngLat[1], "star", "#ffffff", false, "0", "0", item);
                        markerModel.devId = "s_" + trackId.ToString();
                        string json = JsonHelper.ObjectToJson(markerModel, false);
                        this.uC_GisMain1.RunJavaScript("addMarker", new object[] { json });
                    }
                    else {
                        KeyValue k1 = new KeyValue();
                        k1.key = Comm.Language.LanguageParse.GetContentByKey("27090") + ":";
                        // Elapsed time is always measured from the first fix, not from the
                        // previous one.
                        dTime = Utils.ExecDateDiff(item.gpsTime, moeInit.gpsTime);
                        k1.value = dTime;
                        valueList.Add(k1);

                        KeyValue k2 = new KeyValue();
                        k2.key = LanguageParse.GetContentByKey("39631") + ":";
                        if (model == null) {
                            model = moeInit;
                        }
                        // Distance is taken between the raw, uncorrected coordinates of
                        // consecutive fixes and accumulated, so each popup shows the running total
                        // up to that point.
                        double distance = Utils.GetDistance(item.lat, item.lng, model.lat, model.lng);
                        totalLnt = totalLnt + distance;
                        // Totals under 1 are shown multiplied by 1000 with one unit label,
                        // otherwise as they are with another. For example, 0.4235 gives "423.50"
                        // and 2.5 gives "2.50".
                        if (totalLnt < 1) {
                            totalLntCalculate = Convert.ToDouble(totalLnt * 1000).ToString("0.00") + " " + LanguageParse.GetContentByKey("69510");
                        }
                        else {
                            totalLntCalculate = Convert.ToDouble(totalLnt).ToString("0.00") + " " + LanguageParse.GetContentByKey("39037");
                        }
                        k2.value = totalLntCalculate;

                        valueList.Add(k2);
                        model = item;
                    }

                    // The end marker reuses the running total and elapsed time computed for this
                    // last fix.
                    if (item == GpsModelList.Last()) {
                        MarkerModel markerModel = GetMarkerModel(dLngLat[0], dLngLat[1], "flag", "#ffffff", true, totalLntCalculate, dTime, item);
                        markerModel.devId = "e_" + trackId.ToString();
                        string json = JsonHelper.ObjectToJson(markerModel, false);
                        this.uC_GisMain1.RunJavaScript("addMarker", new object[] { json });
                    }
                    string values = JsonHelper.ObjectToJson(valueList, false);
                    // Every fix, including the first and last, becomes a track point that carries
                    // its popup rows as JSON.
                    this.uC_GisMain1.RunJavaScript("AddTrackPoint", new object[] { trackId, dLngLat[0], dLngLat[1], gpsTime, values });
                }
                UISync.Execute(delegate () {
                    this.uC_GisMain1.RunJavaScript("GpsPlay", new object[] { trackId });
                    // Pans to the middle fix by index, with corrected coordinates at zoom level
                    // 16. For example, 7 fixes gives index 3.
                    int len = GpsModelList.Count / 2;
                    panModel p = new panModel() {
                        isfly = true
                    };
                    double[] GetCorrect = Client.Comm.Utils.GetCorrect(GpsModelList[len].lat, GpsModelList[len].lng, precise);
                    p.lat = GetCorrect[0];
                    p.lng = GetCorrect[1];
                    p.level = 16;
                    string pan = JsonHelper.ObjectToJson(p, false);
                    this.uC_GisMain1.RunJavaScript("pan", new object[] { pan });
                });
            }
        }

        /// <summary>
        /// Builds a marker for one fix, with a popup holding the device name and fix time. For the
        /// end marker the popup also gets mileage and total time, and the colour is red instead of
        /// blue. Returns null when no fix is given.
        /// </summary>
        private MarkerModel GetMarkerModel(double lat, double lng, string icon, string icoColor, bool isEnd, string mileage, string totalTime, GPSModel oNodeModeEx) {
            if (null == oNodeModeEx) {
                return null;
            }
            string devId = oNodeModeEx.devId;
            MarkerModel markerModel = new MarkerModel();
            markerModel.lat = lat;
            markerModel.lng = lng;
            markerModel.devId = devId;
            // The name comes from the device tree by devId and serves as the marker name, tooltip
            // and popup heading.
            string name = TreeNodeDataPool.GetDevName(devId);
            markerModel.devName = name;
            markerModel.ico = icon;
            markerModel.spin = false;
            markerModel.icoColor = "#ffffff";
            markerModel.permanent = true;
            markerModel.tipText = name;
            markerModel.mColor = "blue";
            string popuText = "<div class=\"leaflet-measure-resultpopup\"><h3>" + name + "</h3>";
            popuText = popuText + "<p>" + LanguageParse.GetContentByKey("1007") + ":" + oNodeModeEx.gpsTime.ToString() + "</p>";
            if (isEnd) {
                popuText = popuText + "<p>" + LanguageParse.GetContentByKey("39631") + ":" + mileage + "</p>";
                popuText = popuText + "<p>" + LanguageParse.GetContentByKey("27090") + ":" + totalTime + "</p>";
                markerModel.mColor = "red";
            }
            markerModel.popuText = popuText;
            return markerModel;
        }

        /// <summary>
        /// Sets the timer interval in milliseconds, so each tick advances Play by one fix; the
        /// designer default is 500.
        /// </summary>
        public void SetPlayTime(int speed) {
            this.timer_GpsRun.Interval = speed;
        }

        public void Play() {
            if (GpsModelList != null && GpsModelList.Count > 0) {
                // Runs on a background task; only the timer start is marshalled to the UI thread
                // through UISync.
                Task task = new Task(() => {
                    // Correction mode as in PlayBack: 2 for Google, 1 for Baidu and any other map
                    // type.
                    int precise = 1;
                    switch (LocalConfig.RunConfig.MapType) {
                        case VideoEnum.MapType.Baidu:
                            precise = 1;
                            break;

                        case VideoEnum.MapType.Google:
                            precise = 2;
                            break;
                    }
                    // A single fix cannot form a line, so only a static marker is shown. It uses a
                    // clone of the device model marked offline, with the fix's raw coordinates.
                    if (GpsModelList.Count == 1) {
                        GPSModel gpsModel = GpsModelList[0];
                        if (null == oCureNodeModeEx) {
                            oCureNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.NodeType_Vehicle, gpsModel.devId);
                        }
                        if (null != oCureNodeModeEx) {
                            NodeModeEx nodeModeEx = new NodeModeEx();
                            nodeModeEx.oDvsModel = oCureNodeModeEx.oDvsModel.Clone() as DvsModel;
                            nodeModeEx.oDvsModel.nOnline = 0;
                            nodeModeEx.oGPSVehicleModel = new GPSVehicleModel();
                            nodeModeEx.oGPSVehicleModel.nJingDu = gpsModel.lng;
                            nodeModeEx.oGPSVehicleModel.nWeiDu = gpsModel.lat;
                            nodeModeEx.oGPSVehicleModel.GpsTime = gpsModel.gpsTime;
                            this.uC_GisMain1.addExtMarker(nodeModeEx, true);
                        }
                    }
                    else {
                        InitTraceLine();
                        // Checked before sorting, since OrderBy returns a new list that would
                        // never match correctedList.
                        bool alreadyCorrected = GpsModelList == correctedList;
                        GpsModelList = GpsModelList.OrderBy(m => m.gpsTime).ToList();
                        List<GPSModel> temp = new List<GPSModel>();
                        foreach (GPSModel item in GpsModelList) {
                            if (!item.lng.ToString().Contains("E-")) //科学计数法表示的都是错误坐标必须过滤掉
                            {
                                double[] dLngLat = alreadyCorrected ? new double[] { item.lat, item.lng } : Client.Comm.Utils.GetCorrect(item.lat, item.lng, precise);
                                double dLat = dLngLat[0];
                                double dLng = dLngLat[1];
                                item.lat = dLat;
                                item.lng = dLng;
                                this.uC_GisMain1.RunJavaScript("trackPushPoint", new object[] { trackId, dLng, dLat });
                                temp.Add(item);
                            }
                        }
                        // Only the kept, corrected fixes remain, and correctedList points at the
                        // same list so that a repeated Play on it skips the correction.
                        GpsModelList = temp;
                        correctedList = temp;
                        this.uC_GisMain1.RunJavaScript("trackDrawPoint", new object[] { trackId });
                        // Resets the end flag and places the vehicle on the first fix before the
                        // timer starts stepping.
                        isEnd = false;
                        UpdatePoint(GpsModelList[0]);
                        UISync.Execute(delegate () {
                            timer_GpsRun.Start();
                        });
                    }
                });
                task.Start();
            }
        }

        /// <summary>
        /// Removes the track, the vehicle and any running GpsPlay animation for the current
        /// trackId.
        /// </summary>
        public void ClearMapTrack() {
            this.uC_GisMain1.RunJavaScript("trackDeleteTrack", new object[] { trackId });
            this.uC_GisMain1.RunJavaScript("deleteVehicle", new object[] { trackId });
            this.uC_GisMain1.RunJavaScript("GpsStop", new object[] { trackId });
        }

        /// <summary>
        /// Deletes any track with this id first so a replay does not stack a second line, then
        /// creates an empty track and its vehicle with head tip value 3.
        /// </summary>
        private void InitTraceLine() {
            this.uC_GisMain1.RunJavaScript("trackDeleteTrack", new object[] { trackId });
            this.uC_GisMain1.RunJavaScript("trackInsertTrack", new object[] { trackId });
            int HeadTip = 3;
            this.uC_GisMain1.RunJavaScript("trackInsertVehicle", new object[] { trackId, nVehiId, HeadTip });
        }

        /// <summary>
        /// Moves the vehicle to the fix after CureGPSModel, found by reference. If CureGPSModel is
        /// not in the list, the index is -1 and the vehicle moves to the first fix. At the last fix
        /// the handler sets isEnd and stops the timer.
        /// </summary>
        private void timer_GpsRun_Tick(object sender, EventArgs e) {
            if (GpsModelList != null && GpsModelList.Count > 1 && CureGPSModel != null && !isEnd) {
                int currentIndex = GpsModelList.FindIndex(m => m == CureGPSModel);
                if (currentIndex < GpsModelList.Count - 1) {
                    UpdatePoint(GpsModelList[currentIndex + 1]);
                }
                else {
                    isEnd = true;
                    timer_GpsRun.Stop();
                }
            }
        }

        /// <summary>
        /// Fix the vehicle currently stands on; only UpdatePoint sets it.
        /// </summary>
        private GPSModel CureGPSModel;
        /// <summary>
        /// True once the timer has reached the last fix; Play clears it before starting.
        /// </summary>
        private bool isEnd = false;

        /// <summary>
        /// Records the fix as current and sends its position, direction and info text to the map.
        /// The label is the device name when a node is found, otherwise the devId.
        /// </summary>
        private void UpdatePoint(GPSModel model) {
            if (null == model) {
                return;
            }
            CureGPSModel = model;
            string info = TxtParse.GetVehilePlayBackContent(model);
            string devName = model.devId;
            if (null == oCureNodeModeEx) {
                oCureNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(VideoEnum.NodeType.NodeType_Vehicle, model.devId);
            }
            if (null != oCureNodeModeEx) {
                devName = oCureNodeModeEx.oDvsModel.szName;
            }
            this.uC_GisMain1.RunJavaScript("trackUpdateVehicle", new object[] { trackId, nVehiId, devName, model.lng, model.lat, model.direct, 1, devName, info, true });
        }

        private class testModel {
            public double lat { get; set; }
            public double lng { get; set; }
            public long time { get; set; }
            public int dir { get; set; }
        }

        /// <summary>
        /// Label and value row, serialized to JSON for a track point's popup.
        /// </summary>
        private class KeyValue {
            public string key;
            public string value;
        }

        /// <summary>
        /// Pan target serialized for the map's pan script: position, zoom level and the isfly flag.
        /// </summary>
        private class panModel {
            public bool isfly { get; set; }
            public double lat { get; set; }
            public double lng { get; set; }
            public int level { get; set; }
        }
    }
}
