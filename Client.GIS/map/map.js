// Map page of UC_GisMain and UC_GisPlayer (Client.GIS), on Leaflet.
// The C# side calls the functions below through WebBrowser.Document.InvokeScript; the page calls back
// the C# side through window.external (UC_GisMain is the ObjectForScripting).
// Query (Utils.GetMapUrl): lg=cn|en, lat, lng, zoom, minZoom, maxZoom, and url = offline tile template.
// Kept to ES5 for the WebBrowser control (IE11 engine).
var q = {};
(function () {
    var a = location.search.substring(1).split('&');
    for (var i = 0; i < a.length; i++) {
        var kv = a[i].split('=');
        if (kv[0]) q[kv[0]] = decodeURIComponent(kv.slice(1).join('='));
    }
})();

var map = L.map('map', {
    minZoom: +q.minZoom || 3, maxZoom: +q.maxZoom || 18, doubleClickZoom: false
}).setView([+q.lat || 22.991662, +q.lng || 114.152325], +q.zoom || 10);
// Online: AutoNavi tiles, which use the GCJ-02 points the C# side sends (Utils.GetCorrect(.., 2)).
L.tileLayer(q.url || 'https://webrd0{s}.is.autonavi.com/appmaptile?lang=' + (q.lg == 'en' ? 'en' : 'zh_cn') + '&size=1&scale=1&style=8&x={x}&y={y}&z={z}',
    { subdomains: '1234', minZoom: +q.minZoom || 3, maxZoom: +q.maxZoom || 18 }).addTo(map);

var markers = {};                       // devId -> marker
var polygons = {};                      // FaceId -> fence polygon
var drawLayer = L.layerGroup().addTo(map);
var tracks = {};                        // trackId -> { pts, line, vehicle, timer }

function ext(name, a) {
    // window.external is the C# control; its members are COM methods (no apply), and a failing call
    // must not break the page.
    try {
        var e = window.external;
        switch (a.length) {
            case 1: e[name](a[0]); break;
            case 2: e[name](a[0], a[1]); break;
            case 3: e[name](a[0], a[1], a[2]); break;
            default: e[name](a[0], a[1], a[2], a[3]); break;
        }
    } catch (err) { }
}

var icoText = { user: '&#9679;', warning: '!', star: '&#9733;', flag: '&#9873;' };
function markerIcon(m) {
    return L.divIcon({
        className: 'mk' + (m.spin ? ' spin' : ''), iconSize: [22, 22], iconAnchor: [11, 11],
        html: '<div style="background:' + (m.mColor || 'blue') + ';color:' + (m.icoColor || '#fff') + '">' + (icoText[m.ico] || '&#9679;') + '</div>'
    });
}

// ---- device markers (UC_GisMain, UC_GisPlayer start/end markers) ----
function addMarker(json) {
    var m = JSON.parse(json);
    if (!m) return;
    delMarker(m.devId);
    var mk = L.marker([m.lat, m.lng], { icon: markerIcon(m) }).addTo(map);
    if (m.tipText) mk.bindTooltip(m.tipText, { permanent: !!m.permanent, direction: 'top', offset: [0, -10] });
    if (m.popuText) mk.bindPopup(m.popuText);
    markers[m.devId] = mk;
}
function updateMarker(json) { addMarker(json); }
function delMarker(devId) {
    if (markers[devId]) { map.removeLayer(markers[devId]); delete markers[devId]; }
}
function markerPan(devId, zoom) {
    if (markers[devId]) map.setView(markers[devId].getLatLng(), zoom);
}
// The buttons in a marker pop-up (UC_GisMain.GetVehileContent): 0 video, 1 talk, 2 listen.
function MarkerMenuClick(devId, menu, channel) { ext('OnClickMenu', [devId, menu, channel]); }

// ---- drawing: clicks add points; a point takes 1 click, a circle or rectangle 2, a line or polygon ends on double-click ----
var drawing = null;
function startDraw(kind, done) {
    stopDraw();
    var pts = [], temp = null;
    drawing = {
        click: function (e) {
            // the two clicks of a double-click land on the same point
            if (pts.length && pts[pts.length - 1].equals(e.latlng)) return;
            pts.push(e.latlng);
            if (temp) drawLayer.removeLayer(temp);
            temp = L.polyline(pts, { dashArray: '4' }).addTo(drawLayer);
            if (kind == 'point' || ((kind == 'circle' || kind == 'rect') && pts.length == 2)) finish();
        },
        dblclick: function () { if (pts.length > 1) finish(); }
    };
    function finish() {
        stopDraw();
        if (temp) drawLayer.removeLayer(temp);
        done(pts);
    }
    map.on('click', drawing.click);
    map.on('dblclick', drawing.dblclick);
    map.getContainer().style.cursor = 'crosshair';
}
function stopDraw() {
    if (!drawing) return;
    map.off('click', drawing.click);
    map.off('dblclick', drawing.dblclick);
    map.getContainer().style.cursor = '';
    drawing = null;
}
function lengthOf(pts) {
    var d = 0;
    for (var i = 1; i < pts.length; i++) d += pts[i - 1].distanceTo(pts[i]);
    return d;
}
function pairs(pts) {
    var a = [];
    for (var i = 0; i < pts.length; i++) a.push([pts[i].lat, pts[i].lng]);
    return a;
}

// Toolbar "Mark": the point goes back to UC_GisMain.OnAddUserMarker as {lat,lng}.
function addUserMarker(markerId) {
    startDraw('point', function (pts) {
        L.marker(pts[0]).addTo(drawLayer);
        ext('OnAddUserMarker', [JSON.stringify({ lat: pts[0].lat, lng: pts[0].lng })]);
    });
}
// Toolbar "Circle": centre and radius (metres) go back to UC_GisMain.OnDrawCircle.
function DrawCircle(markerId) {
    startDraw('circle', function (pts) {
        var r = pts[0].distanceTo(pts[1]);
        drawLayer.clearLayers();
        L.circle(pts[0], { radius: r }).addTo(drawLayer);
        ext('OnDrawCircle', [pts[0].lat, pts[0].lng, r]);
    });
}
// Toolbar "Measure": the length of the clicked line, shown in a pop-up.
function onDistance() {
    startDraw('line', function (pts) {
        var d = lengthOf(pts);
        L.polyline(pts).addTo(drawLayer).bindPopup('<div class="leaflet-measure-resultpopup">' +
            (d < 1000 ? d.toFixed(0) + ' m' : (d / 1000).toFixed(2) + ' km') + '</div>').openPopup(pts[pts.length - 1]);
    });
}
function onZoomIn() { map.zoomIn(); }
function onZoomOut() { map.zoomOut(); }
// UC_GisMain.MapTagType: Point 3, Circle 4, Rectangle 5, Polygon 6, Line 7 -> OnMapMarker(type, lng, lat, param).
function addMarkerPoint() { startDraw('point', function (p) { L.marker(p[0]).addTo(drawLayer); ext('OnMapMarker', [3, '' + p[0].lng, '' + p[0].lat, '']); }); }
function addMarkerCircle() { startDraw('circle', function (p) { var r = p[0].distanceTo(p[1]); L.circle(p[0], { radius: r }).addTo(drawLayer); ext('OnMapMarker', [4, '' + p[0].lng, '' + p[0].lat, '' + r]); }); }
function addMarkerRectangle() { startDraw('rect', function (p) { L.rectangle(L.latLngBounds(p[0], p[1])).addTo(drawLayer); ext('OnMapMarker', [5, '' + p[0].lng, '' + p[0].lat, JSON.stringify(pairs(p))]); }); }
function addMarkerPolygon() { startDraw('polygon', function (p) { L.polygon(p).addTo(drawLayer); ext('OnMapMarker', [6, '' + p[0].lng, '' + p[0].lat, JSON.stringify(pairs(p))]); }); }
function addMarkerLine() { startDraw('line', function (p) { L.polyline(p).addTo(drawLayer); ext('OnMapMarker', [7, '' + p[0].lng, '' + p[0].lat, JSON.stringify(pairs(p))]); }); }
// Road traffic layer: this page has no traffic tile source (the toolbar button is hidden in the designer).
function ShowTraffic(isShow) { }

// ---- electronic fences (UC_GisMain / UC_FaceManage); points are [lat, lng] pairs ----
function addLayerLines() {
    startDraw('polygon', function (pts) {
        if (pts.length < 3) return;
        L.polygon(pts).addTo(drawLayer);
        ext('OnAddMapFence', [JSON.stringify(pairs(pts))]);
    });
}
function AddPolygon(faceId, json) {
    DelPolygon(faceId);
    var pg = L.polygon(JSON.parse(json), { color: 'red' }).addTo(map);
    polygons[faceId] = pg;
    map.fitBounds(pg.getBounds());
}
function DelPolygon(faceId) {
    if (polygons[faceId]) { map.removeLayer(polygons[faceId]); delete polygons[faceId]; }
}
function ClearPolygon() {
    for (var k in polygons) DelPolygon(k);
    drawLayer.clearLayers();
}

// ---- track playback (UC_GisPlayer) ----
function track(id) {
    return tracks[id] || (tracks[id] = { pts: [], line: null, vehicle: null, timer: null });
}
function pan(json) {
    var p = JSON.parse(json);
    if (p.isfly) map.flyTo([p.lat, p.lng], p.level); else map.setView([p.lat, p.lng], p.level);
}
// PlayBack: one point of the track with its pop-up lines ([{key,value}]); GpsPlay draws and runs it.
function AddTrackPoint(id, lat, lng, time, values) {
    track(id).pts.push({ lat: lat, lng: lng, time: time, values: JSON.parse(values) });
}
function GpsPlay(id) {
    var t = track(id), i = 0;
    trackDrawPoint(id);
    GpsStop(id);
    t.timer = setInterval(function () {
        if (i >= t.pts.length) { GpsStop(id); return; }
        var p = t.pts[i++], html = '';
        for (var k = 0; k < (p.values || []).length; k++) html += '<p>' + p.values[k].key + ' ' + p.values[k].value + '</p>';
        moveVehicle(t, p.lat, p.lng, '', html);
    }, 200);
}
function GpsStop(id) {
    var t = tracks[id];
    if (t && t.timer) { clearInterval(t.timer); t.timer = null; }
}
function trackInsertTrack(id) { track(id); }
function trackDeleteTrack(id) {
    var t = tracks[id];
    if (!t) return;
    GpsStop(id);
    if (t.line) map.removeLayer(t.line);
    if (t.vehicle) map.removeLayer(t.vehicle);
    delMarker('s_' + id);
    delMarker('e_' + id);
    delete tracks[id];
}
function trackInsertVehicle(id, vehiId, headTip) { track(id).vehiId = vehiId; }
function trackPushPoint(id, lng, lat) { track(id).pts.push({ lat: lat, lng: lng }); }
function trackDrawPoint(id) {
    var t = track(id), ll = [];
    for (var i = 0; i < t.pts.length; i++) ll.push([t.pts[i].lat, t.pts[i].lng]);
    if (t.line) map.removeLayer(t.line);
    if (ll.length == 0) return;
    t.line = L.polyline(ll, { color: '#1e90ff', weight: 4 }).addTo(map);
    map.fitBounds(t.line.getBounds());
}
function trackUpdateVehicle(id, vehiId, name, lng, lat, direct, status, devName, info, isCenter) {
    moveVehicle(track(id), lat, lng, devName, info);
    if (isCenter) map.panTo([lat, lng]);
}
function deleteVehicle(id) {
    var t = tracks[id];
    if (t && t.vehicle) { map.removeLayer(t.vehicle); t.vehicle = null; }
}
function moveVehicle(t, lat, lng, name, info) {
    if (!t.vehicle) {
        t.vehicle = L.marker([lat, lng], { icon: markerIcon({ mColor: 'green', ico: 'user' }) }).addTo(map);
        if (name) t.vehicle.bindTooltip(name, { permanent: true, direction: 'top', offset: [0, -10] });
        t.vehicle.bindPopup('');
    }
    t.vehicle.setLatLng([lat, lng]);
    t.vehicle.setPopupContent('<div class="leaflet-measure-resultpopup">' + (info || '') + '</div>');
}

// This PC's own position (UC_GisMain.OnHostLocation, longitude first); not on the playback pages.
if (navigator.geolocation && location.pathname.toLowerCase().indexOf('playback') < 0) {
    navigator.geolocation.getCurrentPosition(function (p) {
        ext('OnHostLocation', [p.coords.longitude, p.coords.latitude]);
    }, function () { });
}
