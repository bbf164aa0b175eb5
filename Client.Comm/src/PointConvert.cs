/*
 * Converts coordinates between WGS84, GCJ02 and BD09. WGSToGCJ adds a nonlinear offset, built from
 * two trigonometric series around longitude 105 and latitude 35, and only inside a bounding box.
 * GCJToBD rotates and shifts every point, with no zone test. WGSToBD chains the two, so points
 * outside the box still get the BD09 shift.
 */
using System;

namespace Client.Comm
{
    /// <summary>
    /// 坐标转换：WGS84(GPS)、GCJ02(国测局，高德/腾讯)、BD09(百度)
    /// </summary>
    public static class PointConvert
    {
        private const double pi = Math.PI;
        /// <summary>
        /// x_pi is pi × 3000 / 180, used only by GCJToBD's sine and cosine perturbations.
        /// </summary>
        private const double x_pi = Math.PI * 3000.0 / 180.0;
        /// <summary>
        /// a and ee enter the scaling in WGSToGCJ as a × (1 − ee) / (1 − ee·sin²)^1.5 for latitude
        /// and a / √(1 − ee·sin²) × cos for longitude, turning series values into degrees.
        /// </summary>
        private const double a = 6378245.0;
        private const double ee = 0.00669342162296594323;

        /// <summary>
        /// 是否在中国范围内（只有国内坐标需要偏转）
        /// </summary>
        public static bool PolygonIsInCnZone(double lat, double lng)
        {
            // This is a rectangle test with inclusive bounds, not a polygon: lng 72.004–137.8347
            // and lat 0.8293–55.8271, so some points beyond the national border also count as
            // inside.
            return lng >= 72.004 && lng <= 137.8347 && lat >= 0.8293 && lat <= 55.8271;
        }

        public static void WGSToGCJ(double lat, double lng, out double outLat, out double outLng)
        {
            // Outside the rectangle the input is returned unchanged, so GCJ02 equals WGS84 there.
            if (!PolygonIsInCnZone(lat, lng))
            {
                outLat = lat;
                outLng = lng;
                return;
            }
            // Both series take the offset from the fixed origin (lng 105, lat 35) as x and y, with
            // x always the longitude difference.
            double dLat = TransformLat(lng - 105.0, lat - 35.0);
            double dLng = TransformLng(lng - 105.0, lat - 35.0);
            double radLat = lat / 180.0 * pi;
            double magic = Math.Sin(radLat);
            magic = 1 - ee * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            // The series results become degree offsets by dividing by the local radius of
            // curvature along the meridian (dLat) and along the parallel (dLng), both in the units
            // of a.
            dLat = (dLat * 180.0) / ((a * (1 - ee)) / (magic * sqrtMagic) * pi);
            dLng = (dLng * 180.0) / (a / sqrtMagic * Math.Cos(radLat) * pi);
            outLat = lat + dLat;
            outLng = lng + dLng;
        }

        public static void GCJToBD(double lat, double lng, out double outLat, out double outLng)
        {
            // Converts to polar form around (0, 0), nudges the radius and angle by small latitude-
            // and longitude-based terms, then shifts by 0.0065 in longitude and 0.006 in latitude.
            // Note the order of lat and lng in the out parameters.
            double z = Math.Sqrt(lng * lng + lat * lat) + 0.00002 * Math.Sin(lat * x_pi);
            double theta = Math.Atan2(lat, lng) + 0.000003 * Math.Cos(lng * x_pi);
            outLng = z * Math.Cos(theta) + 0.0065;
            outLat = z * Math.Sin(theta) + 0.006;
        }

        public static void WGSToBD(double lat, double lng, out double outLat, out double outLng)
        {
            double gcjLat, gcjLng;
            WGSToGCJ(lat, lng, out gcjLat, out gcjLng);
            // The BD09 shift is applied even when WGSToGCJ left the point unchanged because it lay
            // outside the rectangle.
            GCJToBD(gcjLat, gcjLng, out outLat, out outLng);
        }

        private static double TransformLat(double x, double y)
        {
            // Latitude offset series: a quadratic in the shifted coordinates plus sine terms. The
            // √|x| term keeps it defined on both sides of longitude 105.
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * pi) + 40.0 * Math.Sin(y / 3.0 * pi)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * pi) + 320 * Math.Sin(y * pi / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        private static double TransformLng(double x, double y)
        {
            // Longitude offset series of the same shape as TransformLat, with its own coefficients
            // and sine terms driven by x only.
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * pi) + 40.0 * Math.Sin(x / 3.0 * pi)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * pi) + 300.0 * Math.Sin(x / 30.0 * pi)) * 2.0 / 3.0;
            return ret;
        }
    }
}
