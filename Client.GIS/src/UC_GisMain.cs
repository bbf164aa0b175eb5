/*
 * Hosts a WebBrowser map page and links it to the device data pools. C# pushes vehicle markers,
 * polygons and drawing modes into the page by calling its script functions through RunJavaScript.
 * The page calls back into public methods such as OnDrawCircle, OnAddMapFence, OnClickMenu and
 * OnHostLocation, because the control is set as the browser's scripting object. Every vehicle
 * position takes the same path: read from a model, corrected when inside the PointConvert zone,
 * wrapped in a MarkerModel whose popup HTML comes from GetVehileContent, serialized to JSON and
 * sent only when neither coordinate is zero. Marker loading runs on background tasks, while
 * RunJavaScript marshals script calls to the UI thread, and MonitorVehicleDataPool records which
 * devices already have markers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using Client;
using Client.DataPool;
using Client.GIS.model;
using Client.Comm;
using Client.Comm.Model;
using Client.Comm.Language;
using static Client.Comm.VideoEnum;
using Client.CommUI;
using static Client.Devices.Interface.DataAccess;
using System.Threading.Tasks;
using System.Net;

namespace Client.GIS
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class UC_GisMain : UserControl
    {


        /// <summary>
        /// Raised by OnClickMenu with the operation chosen from a marker popup, the device id and
        /// the channel id.
        /// </summary>
        public delegate void ResposeMapOptTypeDelegate(UC_DeviceTree.EventType bMapOptType, string DeviceId, int ChannelId);//响应地图菜单操作状态


        public event ResposeMapOptTypeDelegate OnResposeMapOptType;


        /// <summary>
        /// Selects the page URL in UC_GisMain_Load, so it must be set before the control loads;
        /// changing it later does not reload the page.
        /// </summary>
        public MapPageType MapPageType = MapPageType.Device;//地图页面类型
        public bool isPlayback = false;//是否回放
        /// <summary>
        /// Shared across calls because RunJavaScript returns this field, so a call that invokes
        /// nothing returns whatever the previous call left here.
        /// </summary>
        private object ResultObject;//调用js方法结果

        /// <summary>
        /// Set from Utils.GetUserData just before addUserMarker or DrawCircle is sent to the page.
        /// </summary>
        private int markerId;//当前发送地理位置ID
        /// <summary>
        /// Toggle flags for the toolbar drawing modes; SetMapTag clears all of them.
        /// </summary>
        private bool isZoomBig;
        private bool isZoomOut = false;
        private bool isAddPoint = false;
        private bool isAddCircle = false;
        private bool isAddRectangle = false;
        private bool isAddPolygon = false;
        private bool isAddLine = false;

        public UC_GisMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MapPageType picks the page. ObjectForScripting lets that page's script call this
        /// control's public methods, which is why the class is ComVisible.
        /// </summary>
        private void UC_GisMain_Load(object sender, EventArgs e)
        {
            string Text = Utils.GetMapUrl(MapPageType);

            webBrowser1.Url = new Uri(Text);
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.ObjectForScripting = this;



            this.Cursor = Cursors.Default;

            // Face panel events are routed to polygon script calls; they are wired only once the
            // control has loaded.
            UCFace.OnCreateFace += new EventHandler<MouseEventArgs>(UCFace_OnCreateFace);
            UCFace.OnDeleteFace += new UC_FaceManage.DeleteFaceDelegate(UCFace_OnDeleteFace);
            UCFace.OnClickFace += new UC_FaceManage.ClickFaceDelegate(UCFace_OnClickFace);
        }



        /// <summary>
        /// 运行JavaScript
        /// </summary>
        /// <param name="sFunctionName"></param>
        /// <param name="inputParams"></param>
        /// <returns></returns>
        public object RunJavaScript(string sFunctionName, object[] inputParams)
        {
            try
            {
                // There are three paths. Off the UI thread, the call is re-posted through
                // BeginInvoke, and this call returns the earlier ResultObject at once. With null
                // parameters, the function is invoked with no arguments. With a non-null but empty
                // array, nothing is invoked.
                if (this.webBrowser1.InvokeRequired)
                {
                    TheadHandle td = new TheadHandle(this.RunJavaScript);
                    webBrowser1.BeginInvoke(td, new object[] { sFunctionName, inputParams });
                }
                else if (inputParams != null)
                {
                    if (inputParams.Length > 0)
                    {
                        ResultObject = this.webBrowser1.Document.InvokeScript(sFunctionName, inputParams);
                    }
                }
                else
                {
                    ResultObject = this.webBrowser1.Document.InvokeScript(sFunctionName);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller still receives ResultObject, which holds
                // the last successful result.
                LogManager.WriteErrorLog(ex.Message);
            }
            return ResultObject;
        }
        /// <summary>
        /// Matches RunJavaScript's signature so that method can be passed to BeginInvoke.
        /// </summary>
        private delegate object TheadHandle(string sFunctionName, object[] inputParams);

        /// <summary>
        /// 添加车辆Marker
        /// </summary>
        /// <param name="oNodeModeEx"></param>
        private void DoAddExtMarker(NodeModeEx oNodeModeEx, bool isPanTo)
        {
            // Null nodes and nodes without a GPS model add nothing.
            if (oNodeModeEx == null)
                return;
            if (oNodeModeEx.oGPSVehicleModel != null)
            {
                double lat = oNodeModeEx.oGPSVehicleModel.nWeiDu;
                double lng = oNodeModeEx.oGPSVehicleModel.nJingDu;

                // Positions inside the zone are converted by Utils.GetCorrect with mode 2, which
                // returns latitude at index 0 and longitude at index 1.
                if (PointConvert.PolygonIsInCnZone(lat, lng))//外部接口经纬度需要偏转
                {
                    double[] gcj = Utils.GetCorrect(lat, lng, 2);
                    lat = gcj[0];
                    lng = gcj[1];
                }

                string MarkerInfo = JsonHelper.ObjectToJson(GetMarkerModel(lat, lng, oNodeModeEx), false);

                // A zero latitude or longitude counts as no fix: the JSON is built but not sent,
                // and the map is not panned.
                if (lat != 0 && lng != 0)
                {
                    RunJavaScript("addMarker", new object[] { MarkerInfo });
                    if (isPanTo)
                    {
                        PanToVechile(oNodeModeEx);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the marker the page draws. The id and tooltip come from the device record, the
        /// popup HTML from GetVehileContent, and the colour from nOnline.
        /// </summary>
        private MarkerModel GetMarkerModel(double lat, double lng, NodeModeEx oNodeModeEx)
        {
            if (oNodeModeEx == null)
                return null;
            string vechile_no = oNodeModeEx.oDvsModel.szIDNO;
            MarkerModel oMarkerModel = new MarkerModel();
            oMarkerModel.lat = lat;
            oMarkerModel.lng = lng;
            oMarkerModel.devId = vechile_no;
            oMarkerModel.devName = oNodeModeEx.oDvsModel.szName;
            oMarkerModel.ico = "user";
            oMarkerModel.spin = false;
            oMarkerModel.icoColor = "#ffffff";
            oMarkerModel.permanent = true;
            oMarkerModel.tipText = oNodeModeEx.oDvsModel.szName;
            string ContentInfo = GetVehileContent(lat, lng, oNodeModeEx);

            oMarkerModel.popuText = ContentInfo;
           
            
            // Example: nOnline 1 gives a blue marker and 0 a light grey one. Any other value, such
            // as the 3 that SetVechileAlarm writes, gives a red spinning warning icon.
            if (oNodeModeEx.oDvsModel.nOnline == 1)
            {
                oMarkerModel.mColor = "blue";
            }
            else if (oNodeModeEx.oDvsModel.nOnline == 0)
            {
                oMarkerModel.mColor = "lightgray";
            }
            else
            {
                oMarkerModel.icoColor = "#ffffff";
                oMarkerModel.mColor = "red";
                oMarkerModel.spin = true;
                oMarkerModel.ico = "warning";
            }
            return oMarkerModel;
        }
        /// <summary>
        /// 添加车辆Marker
        /// </summary>
        /// <param name="oNodeModeEx"></param>
        public void addExtMarker(NodeModeEx oNodeModeEx, bool isPanTo)
        {
            // Runs DoAddExtMarker on a thread-pool thread and returns at once; RunJavaScript
            // marshals its script call back to the UI thread, so the marker appears after this
            // method returns.
            new addExtMarkerDelegate(DoAddExtMarker).BeginInvoke(oNodeModeEx, isPanTo, null, null);
        }
        /// <summary>
        /// 删除车辆
        /// </summary>
        /// <param name="oNodeModeEx"></param>
        public void DelVechile(NodeModeEx oNodeModeEx)
        {
            // Markers are keyed by the device IDNO, the same value GetMarkerModel stores as devId.
            string vechileNo = oNodeModeEx.oDvsModel.szIDNO;
            object[] delInfo = { vechileNo };
            RunJavaScript("delMarker", delInfo);

        }
        /// <summary>
        /// Signature of DoAddExtMarker, used by addExtMarker to queue it asynchronously.
        /// </summary>
        private delegate void addExtMarkerDelegate(NodeModeEx oNodeModeEx, bool isPanTo);
        /// <summary>
        /// 聚焦地图到对应车辆
        /// </summary>
        /// <param name="oNodeModeEx"></param>
        public void PanToVechile(NodeModeEx oNodeModeEx)
        {
            string carId = oNodeModeEx.oDvsModel.szIDNO;
            // Sends the device IDNO and the fixed value 13 to the page's markerPan function.
            object[] outObj = { carId, 13 };
            RunJavaScript("markerPan", outObj);
        }
        /// <summary>
        /// 更新车辆信息
        /// </summary>
        /// <param name="oGPSVehicleModel"></param>
        public void UpdateVechile(Client.Comm.Model.GPSVehicleModel oGPSVehicleModel)
        {
            if (oGPSVehicleModel != null)
            {
                // The node supplies the popup text and colour, while the position comes from the
                // incoming GPS model.
                NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.DeviceNode, oGPSVehicleModel.DeviceId);

                double lat = oGPSVehicleModel.nWeiDu;
                double lng = oGPSVehicleModel.nJingDu;

                if (PointConvert.PolygonIsInCnZone(lat, lng))//外部接口经纬度
                {
                    double[] gcj = Utils.GetCorrect(lat, lng, 2);
                    lat = gcj[0];
                    lng = gcj[1];
                }

                string MarkerInfo = JsonHelper.ObjectToJson(GetMarkerModel(lat, lng, oNodeModeEx), false);


                if (lat != 0 && lng != 0)
                {
                    // updateMarker targets the marker that addMarker created under the same devId.
                    RunJavaScript("updateMarker", new object[] { MarkerInfo });
                }

            }
        }
        /// <summary>
        /// 更新车辆信息
        /// </summary>
        /// <param name="oNodeModeEx"></param>
        public void UpdateVechile(Client.Comm.Model.NodeModeEx oNodeModeEx)
        {
            if (oNodeModeEx != null)
            {

                // This overload reads the position from the device record rather than a GPS model;
                // the remaining steps match the GPS overload.
                double lat = oNodeModeEx.oDvsModel.nWeiDu;
                double lng = oNodeModeEx.oDvsModel.nJingDu;

                if (PointConvert.PolygonIsInCnZone(lat, lng))//外部接口经纬度
                {
                    double[] gcj = Utils.GetCorrect(lat, lng, 2);
                    lat = gcj[0];
                    lng = gcj[1];
                }

                string MarkerInfo = JsonHelper.ObjectToJson(GetMarkerModel(lat, lng, oNodeModeEx), false);
                if (lat != 0 && lng != 0)
                {
                    RunJavaScript("updateMarker", new object[] { MarkerInfo });
                }
            }
        }
        public void SetVechileAlarm(DevAlarmModel oAlarmModel)
        {
            // An alarm for a device with no tree node does nothing.
            NodeModeEx oNodeModeEx = TreeNodeDataPool.GetDvsNodeModeEx(NodeType.DeviceNode, oAlarmModel.DeviceId);
            if (oNodeModeEx != null)
            {
                double lat = oAlarmModel.GPSVehicleModel.nWeiDu;
                double lng = oAlarmModel.GPSVehicleModel.nJingDu;
                if (PointConvert.PolygonIsInCnZone(lat, lng))//外部接口经纬度
                {
                    double[] gcj = Utils.GetCorrect(lat, lng, 2);
                    lat = gcj[0];
                    lng = gcj[1];
                }
                // Setting nOnline to 3 makes GetMarkerModel take its alarm branch, which gives a
                // red marker with a spinning warning icon.
                oNodeModeEx.oDvsModel.nOnline = 3;
                string MarkerInfo = JsonHelper.ObjectToJson(GetMarkerModel(lat, lng, oNodeModeEx), false);

                if (lat != 0 && lng != 0)
                {
                    RunJavaScript("updateMarker", new object[] { MarkerInfo });
                }
            }
        }
        /// <summary>
        /// 加载自定义添加Marker
        /// </summary>
        public void AddUserMarker()
        {
            // Stores the id in markerId and passes it to the page's addUserMarker function.
            markerId = Utils.GetUserData();
            RunJavaScript("addUserMarker", new object[] { markerId });

        }
        public void OnAddUserMarker(string strModel)
        {
            UserMarkerModel model = JsonHelper.JsonToObject<UserMarkerModel>(strModel);
            if (model != null)
            {
                locationModel oLoc = new locationModel();
                oLoc.lat = model.lat;
                oLoc.lng = model.lng;
            }
        }


        /// <summary>
        /// 圈选车辆
        /// </summary>
        public void DrawCircle()
        {

            markerId = Utils.GetUserData();
            RunJavaScript("DrawCircle", new object[] { markerId });

        }
        /// <summary>
        /// Called from the page with the circle's centre and radius. The scan runs on a background
        /// task, so the UI thread is not held while every device node is checked.
        /// </summary>
        public void OnDrawCircle(double lat, double lng, double radius)
        {
            Task task = new Task(() =>
            {
                List<NodeModeEx> nodeModeExList = TreeNodeDataPool.GetNodeModeExList(NodeType.DeviceNode);
                List<NodeModeEx> selecList = new List<NodeModeEx>();
                foreach (NodeModeEx oNodeModeEx in nodeModeExList)
                {
                    // Nodes that lack device info or a GPS model are skipped.
                    if (oNodeModeEx.oDeviceInfoModel != null && oNodeModeEx.oGPSVehicleModel != null)
                    {
                        double nWeiDu = oNodeModeEx.oGPSVehicleModel.nWeiDu;
                        double nJingDu = oNodeModeEx.oGPSVehicleModel.nJingDu;
                        // The zone test uses the circle centre. Either every vehicle position is
                        // corrected or none is, depending on where the circle was drawn.
                        if (PointConvert.PolygonIsInCnZone(lat, lng))//外部接口经纬度
                        {
                            double[] gcj = Utils.GetCorrect(nWeiDu, nJingDu, 2);
                            nWeiDu = gcj[0];
                            nJingDu = gcj[1];
                        }
                        // Utils.Distance takes longitude before latitude for each point. The
                        // strict comparison excludes a vehicle lying exactly on the radius.
                        if (Utils.Distance(lng, lat, nJingDu, nWeiDu) < radius)
                        {
                            selecList.Add(oNodeModeEx);
                        }
                    }
                }
                // The event fires only when at least one vehicle lies inside the circle, and it is
                // raised on the UI thread through UISync.Execute.
                if (selecList.Count > 0 && OnDrawCircleResponse != null)
                    UISync.Execute(() =>
                    {
                        OnDrawCircleResponse(selecList);
                    });
            });
            task.Start();

        }





        /// <summary>
        /// Receives the vehicles found inside a circle drawn on the map.
        /// </summary>
        public delegate void DrawCircleDelegate(List<NodeModeEx> SelectNodeModeExList);
        public event DrawCircleDelegate OnDrawCircleResponse;

        /// <summary>
        /// 测距
        /// </summary>
        public void Distance()
        {
            // Null parameters make RunJavaScript invoke onDistance with no arguments.
            RunJavaScript("onDistance", null);
        }

        /// <summary>
        /// 添加区域
        /// </summary>
        public void AddMapFence()
        {
            // Toggles the face panel; collapsing it also clears any polygon shown on the map.
            spRight.Expanded =  !spRight.Expanded;
            if (!spRight.Expanded)
            {
                RunJavaScript("ClearPolygon", null);
            }
          
        }
        /// <summary>
        /// In real-video mode the splitter is hidden and collapsed, so the face panel cannot be
        /// opened. Otherwise only visibility is restored, and the expanded state stays as it was.
        /// </summary>
        public void DisplayMapFeance(bool isRealVideo)
        {
            if (isRealVideo)
            {
                spRight.Visible = false;
                spRight.Expanded = false;
            }
            else
            {
                spRight.Visible = true;
            }
        }
        /// <summary>
        /// Called from the page with the drawn polygon as JSON, for example
        /// [[30.1,120.2],[30.2,120.3]]. Each pair becomes a point with latitude from index 0 and
        /// longitude from index 1. A null or empty string, or JSON that yields no list, does
        /// nothing.
        /// </summary>
        public void OnAddMapFence(string strPoints)
        {
            if (strPoints != null && strPoints != "")
            {
                List<double[]> polygonList = JsonHelper.JsonToObject<List<double[]>>(strPoints);
                if (polygonList != null)
                {

                    List<locationModel> points = new List<locationModel>();
                    foreach (double[] polygon in polygonList)
                    {
                        locationModel oLocationModel = new locationModel();
                        oLocationModel.lat = polygon[0];
                        oLocationModel.lng = polygon[1];
                        points.Add(oLocationModel);
                    }
                    FaceModel oFaceModel = new FaceModel();
                    oFaceModel.pointList = points;

                    // The modal dialog blocks until closed. The face is added to the panel only
                    // when the dialog reports isOK, using the model as the dialog left it.
                    frmEditFace oFrmEditFace = new frmEditFace();
                    oFrmEditFace.oFaceModel = oFaceModel;
                    oFrmEditFace.ShowDialog();
                    if (oFrmEditFace.isOK)
                    {

                        UCFace.Add(oFrmEditFace.oFaceModel);
                    }
                }

            }
        }


      #region 前端接口

        private void UCFace_OnCreateFace(object sender, MouseEventArgs e)
        {
            RunJavaScript("addLayerLines", null);
        }
        /// <summary>
        /// 点击区域
        /// </summary>
        /// <param name="ucFaceItem"></param>
        private void UCFace_OnClickFace(UC_FaceItem ucFaceItem)
        {
            // Converts the face's points back to [latitude, longitude] pairs, the same order
            // OnAddMapFence reads.
            if (ucFaceItem.oCureFaceModel != null&& ucFaceItem.oCureFaceModel.pointList!=null)
            {
                List<double[]> polygonList = new List<double[]>();
                foreach (locationModel oLocationModel in ucFaceItem.oCureFaceModel.pointList)
                {
                    polygonList.Add(new double[] { oLocationModel.lat, oLocationModel.lng });

                }
                // Clearing first means only the clicked face is shown on the map.
                RunJavaScript("ClearPolygon", null);
                string PolygonJson = JsonHelper.ObjectToJson(polygonList, false);
                RunJavaScript("AddPolygon", new object[] { ucFaceItem.oCureFaceModel.FaceId, PolygonJson });
            }
        }

        /// <summary>
        /// 删除区域
        /// </summary>
        /// <param name="oFaceModel"></param>
        private void UCFace_OnDeleteFace(FaceModel oFaceModel)
        {
            // Removes the polygon from the map, then asks the server through Utils.GetList to
            // delete the face by id; the result of that request is not used.
            RunJavaScript("DelPolygon", new object[] { oFaceModel.FaceId });
            Utils.GetList(string.Format("DeleteFace?FaceId={0}", oFaceModel.FaceId));
          
        }

        #endregion


        //响应地图菜单操作类型
        public enum MapOptType
        {
            None,
            RealVideo,
            Talk,
            ListenIn,
            Capture,
            DeviceUpgrade,
            DeviceInfo
        }

        /// <summary>
        /// Drawing mode that each toolbar handler passes to SetMapTag.
        /// </summary>
        public enum MapTagType
        {
            none,
            ZoomBig,         //放大
            ZoomSmall,         //缩小
            Point,         //标注
            Circle,         //圈选
            Rectangle,         //矩形
            Polygon,         //多边形
            Line,         //路线
        }


        /// <summary>
        /// 创建区域操作菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateFace_Click(object sender, EventArgs e)
        {
            RunJavaScript("addLayerLines", null);
        }
        /// <summary>
        /// Marker菜单操作
        /// </summary>
        /// <param name="_MarkerType"></param>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <param name="param"></param>
        public void OnMapMarker(int _MarkerType, string lng, string lat, string param)
        {
        }
        /// <summary>
        /// Marker菜单响应
        /// </summary>
        /// <param name="DeviceId"></param>
        /// <param name="MenuNumber"></param>
        /// <param name="ChannelId"></param>
        public void OnClickMenu(string DeviceId, int MenuNumber, int ChannelId)
        {
            // Maps the page's menu number: 0 is real video, 1 is talk and 2 is listen-in. Case 3
            // and any other number leave EventType.None, which is still forwarded to subscribers.
            UC_DeviceTree.EventType bMapOptType = UC_DeviceTree.EventType.None;
            switch (MenuNumber)
            {
                case 0:
                    bMapOptType = UC_DeviceTree.EventType.RealVideo;
                    break;
                case 1:
                    bMapOptType = UC_DeviceTree.EventType.Talk;
                    break;
                case 2:
                    bMapOptType = UC_DeviceTree.EventType.ListenIn;
                    break;
                case 3:
                    break;
            }
            if (OnResposeMapOptType != null)
            {
                OnResposeMapOptType(bMapOptType, DeviceId, ChannelId);
            }

        }
        /// <summary>
        /// 定位回调
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        public void OnHostLocation(double lng, double lat)
        {
            // Called from the page with the host's own position. It builds a GPS record stamped
            // with local time and zero speed, uploads it as gpsUpload, then stores the position on
            // the current node and pans to it.
            try
            {
                GPSModel gpsModel = new GPSModel();
                gpsModel.lng = lng;
                gpsModel.lat = lat;
                gpsModel.netWorkType = 0;
                gpsModel.gpsTime = DateTime.Now;
                gpsModel.speed = 0;
                // The device id comes from the current node, or else from the connection info;
                // with neither, devId keeps the model's default.
                if (Utils.oCureNodeModeEx != null)
                {
                    gpsModel.devId = Utils.oCureNodeModeEx.oDvsModel.szIDNO;
                }
                else if (Utils.oConnecteInfo != null)
                {
                    gpsModel.devId = Utils.oConnecteInfo.devid;
                }
                INetClient.SendMsg2Server("", "gpsUpload", gpsModel, 0);
                if (Utils.oCureNodeModeEx != null)
                {
                    // Creates the GPS model on demand so the position can be stored even before
                    // any GPS report exists.
                    if (Utils.oCureNodeModeEx.oGPSVehicleModel == null)
                        Utils.oCureNodeModeEx.oGPSVehicleModel = new Client.Comm.Model.GPSVehicleModel();
                    // Only the map coordinates and the time are set here. nJingDu and nWeiDu,
                    // which the marker methods read, are left as they were.
                    Utils.oCureNodeModeEx.oGPSVehicleModel.nMapJingDu = lng;
                    Utils.oCureNodeModeEx.oGPSVehicleModel.nMapWeiDu = lat;
                    Utils.oCureNodeModeEx.oGPSVehicleModel.GpsTime = gpsModel.gpsTime;
                    PanToVechile(Utils.oCureNodeModeEx);
                }


            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// 地图设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSetGisContent_Click(object sender, EventArgs e)
        {
            frmGisContentConfig frm = new frmGisContentConfig();
            frm.ShowDialog();
        }
        public void ShowTraffic(bool isShow)
        {
            // The boolean is passed unchanged to the page's ShowTraffic function.
            RunJavaScript("ShowTraffic", new object[] { isShow });
        }

        #region isAdd
        private void tsbtnZoomBig_Click(object sender, EventArgs e)
        {
            RunJavaScript("onZoomIn", null);
            // Each handler toggles its flag, but SetMapTag then resets every flag, so all flags
            // are false when any handler returns.
            isZoomBig = !isZoomBig;
            SetMapTag(MapTagType.ZoomBig, isZoomBig);
        }

        private void tsbtnZoomSmall_Click(object sender, EventArgs e)
        {
            RunJavaScript("onZoomOut", null);
            isZoomOut = !isZoomOut;
            SetMapTag(MapTagType.ZoomSmall, isZoomOut);
        }
        private void tsbtnDistance_Click(object sender, EventArgs e)
        {
            RunJavaScript("onDistance", null);
            SetMapTag(MapTagType.none, false);
        }

        private void tsbtnAddPoint_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerPoint", null);
            isAddPoint = !isAddPoint;

            SetMapTag(MapTagType.Point, isAddPoint);
        }


        private void tsbtnAddCircle_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerCircle", null);
            isAddCircle = !isAddCircle;
            SetMapTag(MapTagType.Circle, isAddCircle);
        }
        private void tsbtnAddRectangle_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerRectangle", null);
            isAddRectangle = !isAddRectangle;
            SetMapTag(MapTagType.Rectangle, isAddRectangle);
        }

        private void tsbtnAddPolygon_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerPolygon", null);
            isAddPolygon = !isAddPolygon;
            SetMapTag(MapTagType.Polygon, isAddPolygon);
        }

        private void tsbtnAddLine_Click(object sender, EventArgs e)
        {
            RunJavaScript("addMarkerLine", null);
            isAddLine = !isAddLine;
            SetMapTag(MapTagType.Line, isAddLine);
        }

        /// <summary>
        /// Ignores both arguments and sets every mode flag to false.
        /// </summary>
        private void SetMapTag(MapTagType bMapTagType, bool isAdd)
        {
            isZoomBig = false;
            isZoomOut = false;
            isAddPoint = false;
            isAddCircle = false;
            isAddRectangle = false;
            isAddLine = false;
            isAddPolygon = false;
        }
        #endregion

        /// <summary>
        /// 获取车辆弹框内容
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lng"></param>
        /// <param name="oNodeModeEx"></param>
        /// <returns></returns>
        public string GetVehileContent(double lat, double lng, NodeModeEx oNodeModeEx)
        {

            // Each enabled flag in the configured content model adds one paragraph. Text taken
            // from device records is HTML-encoded because the result is inserted into the page as
            // popup markup.
            GisContentModel oGisContentModel = LocalConfig.RunConfig.GisContentModel;

            string retinfo = "<div class=\"leaflet-measure-resultpopup\"><h3>"+WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.szName)+"</h3>";

            if (oGisContentModel.LastGpsTime && oNodeModeEx.oGPSVehicleModel != null)
            {
                // Paragraphs guarded by oGPSVehicleModel are skipped for devices that have no GPS
                // report yet.
                retinfo += "<p>" + LanguageParse.GetContentByKey("1007") + ":" + oNodeModeEx.oGPSVehicleModel.GpsTime.ToString() + "</p>";
            }
            if (oGisContentModel.Mileage && oNodeModeEx.oGPSVehicleModel != null)
            {
                // Mileage and speed get fixed km and km/h suffixes; the heading text comes from
                // Utils.GetDirection.
                double licheng = oNodeModeEx.oGPSVehicleModel.uiLiCheng;
                retinfo += "<p>" + LanguageParse.GetContentByKey("39631") + ":" + licheng.ToString()+"km</p>";
            }
            if (oGisContentModel.Speed && oNodeModeEx.oGPSVehicleModel != null)
            {
                string strHangXiang = Utils.GetDirection(oNodeModeEx.oGPSVehicleModel.uiHangXiang);
                double speed = oNodeModeEx.oGPSVehicleModel.uiSpeed;	
                retinfo += "<p>" + LanguageParse.GetContentByKey("20007") + ":" + speed.ToString()+"km/h (" + strHangXiang+")</p>";
            }
            if (oGisContentModel.NetWork && oNodeModeEx.oGPSVehicleModel != null)
            {
                string netWork = TxtParse.GetNetWorkType(oNodeModeEx.oGPSVehicleModel.uiNetWorkType);
                retinfo += "<p>" + LanguageParse.GetContentByKey("27112") + ":" + WebUtility.HtmlEncode(netWork) + "</p>";
            }
            if (oGisContentModel.DeviceId)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("61004") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.szIDNO) + "</p>";
            }
            if (oGisContentModel.DeviceName && oNodeModeEx != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("39907") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.szName) + "</p>";
            }
            if (oGisContentModel.Plate && oNodeModeEx != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("84302") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.VehiPlate) + "</p>";
            }
            if (oGisContentModel.VechileType && oNodeModeEx != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("1000") + LanguageParse.GetContentByKey("16111") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.szVehiType) + "</p>";
            }
            if (oGisContentModel.Driver && oNodeModeEx != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("26019") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.szDriverName) + "</p>";
            }
            if (oGisContentModel.JobNo && oNodeModeEx != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("20052") + ":</p>";
            }
            if (oGisContentModel.Sex && oNodeModeEx != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("20054") + ":</p>";
            }
            if (oGisContentModel.Tel && oNodeModeEx != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("39791") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.szDriverTele) + "</p>";
            }
            if (oGisContentModel.Company && oNodeModeEx != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("10129") + ":" + WebUtility.HtmlEncode(oNodeModeEx.oDvsModel.oVehicleInfo.szVehiCampany) + "</p>";
            }
            if (oGisContentModel.LngLat && oNodeModeEx.oGPSVehicleModel != null)
            {
                retinfo += "<p>" + LanguageParse.GetContentByKey("34021") + ":" + oNodeModeEx.oGPSVehicleModel.nJingDu.ToString() + " , " + oNodeModeEx.oGPSVehicleModel.nWeiDu.ToString() + "</p>";
            }
            if (oGisContentModel.Status && oNodeModeEx.oGPSVehicleModel != null)
            {
                string devStatus = LanguageParse.GetContentByKey("96125") + ":" + oNodeModeEx.oGPSVehicleModel.battery.ToString()+"%";
                // Sizes are divided by 1024 twice and labelled GB; for example, a totalSize of
                // 31457280 shows as 30.00GB. The second figure is totalSize minus useSize, scaled
                // the same way.
                double sdTotleSize = (double)oNodeModeEx.oGPSVehicleModel.totalSize / 1024 / 1024;
                double sdUsedSize = (double)(oNodeModeEx.oGPSVehicleModel.totalSize - oNodeModeEx.oGPSVehicleModel.useSize) / 1024 / 1024;
                devStatus += "，" + LanguageParse.GetContentByKey("96126") + ":" + sdTotleSize.ToString("0.00") + "GB";
                devStatus += "，" + LanguageParse.GetContentByKey("96127") + ":" + sdUsedSize.ToString("0.00") + "GB";


                retinfo += "<p>" + devStatus + "</p>";
            }
            if (oGisContentModel.Location && oNodeModeEx.oGPSVehicleModel != null)
            {

                // The address lookup uses the uncorrected coordinates as strings. It runs every
                // time a popup is built, which means on each marker add or update.
                string Address = Utils.GetAddress(1, oNodeModeEx.oGPSVehicleModel.nWeiDu.ToString(), oNodeModeEx.oGPSVehicleModel.nJingDu.ToString());

              

                retinfo += "<p>" + LanguageParse.GetContentByKey("80005") + ":" + WebUtility.HtmlEncode(Address) + "</p>"; 
            }

            if (oNodeModeEx.oGPSVehicleModel != null)
            {
                string gpsType = "GPS ";
                // When uiMapType is above zero, the localized label replaces the "GPS " text in
                // the accuracy line.
                if (oNodeModeEx.oGPSVehicleModel.uiMapType >0)
                {
                    gpsType = LanguageParse.GetContentByKey("27112");

                }
                retinfo += "<p>" + LanguageParse.GetContentByKey("96136") +":" + oNodeModeEx.oGPSVehicleModel.accuracy.ToString()+"【"+ gpsType+" "+ LanguageParse.GetContentByKey("70222")+"】" + "</p>";
            
            }

            // UVS_BM_CLIENT devices get no buttons. Each button needs the user role and, when
            // Props is present, the matching Enable flag; a null Props allows all three buttons.
            if (oNodeModeEx.oDvsModel!=null&& oNodeModeEx.oDvsModel.nDevType != DeviceType.UVS_BM_CLIENT)
            {
                // The id is placed in a single-quoted script string inside an onclick attribute,
                // so it goes through JsStringAttr.
                string vechile_no = JsStringAttr(oNodeModeEx.oDvsModel.szIDNO);
                string VideoName =LanguageParse.GetContentByKey("39516");
                string TalkName =LanguageParse.GetContentByKey("96043");
                string listenInName =  LanguageParse.GetContentByKey("96044");

                retinfo = retinfo + "<div class=\"btn-group\">";

                bool IsRole = Utils.GetUserRole("VIDEOMONITOR");
                if (IsRole)
                    IsRole = oNodeModeEx.oDvsModel.Props == null || oNodeModeEx.oDvsModel.Props.EnableVideo;
                // The menu numbers 0, 1 and 2 match the cases OnClickMenu maps to real video, talk
                // and listen-in.
                if (IsRole)
                    retinfo = retinfo + "<button  class=\"btn btn-default\" onclick=\"MarkerMenuClick('" + vechile_no + "',0,0)\" >" + VideoName + "</button>";
                IsRole = Utils.GetUserRole("AUDIOCALL");
                if (IsRole)
                    IsRole = oNodeModeEx.oDvsModel.Props == null || oNodeModeEx.oDvsModel.Props.EnableAudioCall;
                if (IsRole)
                    retinfo = retinfo + "<button  class=\"btn btn-default\" onclick=\"MarkerMenuClick('" + vechile_no + "',1,0)\" >" + TalkName + "</button>";
                IsRole = Utils.GetUserRole("AUDIOMONITOR");
                if (IsRole)
                    IsRole = oNodeModeEx.oDvsModel.Props == null || oNodeModeEx.oDvsModel.Props.EnableAudio;
                if (IsRole)
                    retinfo = retinfo + "<button  class=\"btn btn-default\" onclick=\"MarkerMenuClick('" + vechile_no + "',2,0)\" >" + listenInName + "</button>";

                retinfo = retinfo + "</div>";
            }

            return retinfo;
        }

        /// <summary>
        /// Backslashes are escaped first so the later escapes are not doubled; quotes and line
        /// breaks follow, then the result is HTML-encoded for the attribute. Example: O'Brien
        /// becomes O\'Brien, then O\&amp;#39;Brien, which the browser decodes back to O\'Brien
        /// before running the script. Null gives an empty string.
        /// </summary>
        private static string JsStringAttr(string value)
        {
            if (value == null)
                return string.Empty;
            string js = value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
            return WebUtility.HtmlEncode(js);
        }
        /// <summary>
        /// 显示车辆Marker
        /// </summary>
        public void showDev2Map(bool isAllDev2Map)
        {
            // Runs on a background task; addExtMarker then queues each marker again to the thread
            // pool.
            Task task = new Task(() =>
            {

                List<NodeModeEx> nodeModeExList =null;
                if (isAllDev2Map)
                {//全部设备
                    nodeModeExList = TreeNodeDataPool.GetNodeModeExList(NodeType.DeviceNode);
                }
                else 
                {//全在线设备
                    // In online-only mode, offline devices lose their map marker and their
                    // MonitorVehicleDataPool entry, so they can be added again when they reappear
                    // in a list.
                    nodeModeExList = TreeNodeDataPool.GetDevOnlineList(true);
                    List<NodeModeEx> offlineNodeModeExList = TreeNodeDataPool.GetDevOnlineList(false);
                    if (offlineNodeModeExList != null)
                    {
                        foreach (NodeModeEx oNodeModeEx in offlineNodeModeExList)
                        {
                            DelVechile(oNodeModeEx);
                            MonitorVehicleDataPool.Remove(oNodeModeEx.oDvsModel.szIDNO);
                        }
                    }


                }

                if (nodeModeExList != null)
                {
                    foreach (NodeModeEx oNodeModeEx in nodeModeExList)
                    {
                        // A node is added only if it has a GPS model, is not already in
                        // MonitorVehicleDataPool and has non-zero coordinates; the pool check
                        // keeps repeated calls from adding duplicate markers.
                        if (oNodeModeEx.oGPSVehicleModel != null && !MonitorVehicleDataPool.DeviceIdExis(oNodeModeEx.oGPSVehicleModel.DeviceId) && oNodeModeEx.oGPSVehicleModel != null && oNodeModeEx.oGPSVehicleModel.nJingDu != 0 && oNodeModeEx.oGPSVehicleModel.nWeiDu != 0)
                        {
                            // The 50 ms pause spaces out marker requests: 100 new vehicles take at
                            // least 5 seconds to queue.
                            System.Threading.Thread.Sleep(50);
                            addExtMarker(oNodeModeEx, false);

                            // The device is recorded right after its marker is queued, before the
                            // asynchronous add has run.
                            MonitorVehicleDataPool.Add(oNodeModeEx);
                        }
                    }
                }
            });
            task.Start();



        }
    }
}
