using System;

namespace Bravitor.Uilitity.Extensions.Converts
{
    /// <summary>
    /// 坐标系转换
    /// </summary>
    public class CoordinateConverter
    {
        /// <summary>
        /// π·3000/180, the angular scale of the BD-09 perturbation terms.
        /// </summary>
        private static double xPi = (Math.PI * 3000.0 / 180.0);

        /// <summary>
        /// 火星坐标系 (GCJ-02) 与百度坐标系 (BD-09) 的转换算法 将 BD-09 坐标转换成GCJ-02 坐标
        /// 将百度地图坐标系统 --->腾讯地图或阿里系还有网上大多数公开的坐标系统
        /// </summary>
        /// <param name="bdLon">百度地图经度</param>
        /// <param name="bdLat">百度地图纬度</param>
        /// <returns></returns>
        public static (double mglng, double mglat) BD09ToGCJ02(double bdLon, double bdLat)
        {
            // Inverse of GCJ02ToBD09: removes the fixed (0.0065, 0.006) shift, then undoes the
            // radius and angle nudges. The nudges are evaluated on shifted BD-09 values, so the
            // result is approximate.
            double x = bdLon - 0.0065, y = bdLat - 0.006;
            double z = Math.Sqrt(x * x + y * y) - 0.00002 * Math.Sin(y * xPi);
            double theta = Math.Atan2(y, x) - 0.000003 * Math.Cos(x * xPi);
            double gg_lng = z * Math.Cos(theta);
            double gg_lat = z * Math.Sin(theta);
            return (mglng: gg_lng, mglat: gg_lat);
        }

        /// <summary>
        ///  火星坐标系 (GCJ-02) 与百度坐标系 (BD-09) 的转换算法 将 GCJ-02 坐标转换成 BD-09 坐标
        /// 将网上其他地图库公开的坐标转至百度地图的坐标体系
        /// </summary>
        /// <param name="ggLon">公开坐标系经度</param>
        /// <param name="ggLat">公开坐标系纬度</param>
        public static (double BDlon, double BDlat) GCJ02ToBD09(double ggLon, double ggLat)
        {
            // Treats (lon, lat) as a polar vector. Nudges the radius by 0.00002·sin(lat·xPi) and
            // the angle by 0.000003·cos(lon·xPi), then shifts by (0.0065, 0.006).
            double z = Math.Sqrt(ggLon * ggLon + ggLat * ggLat) + 0.00002 * Math.Sin(ggLat * xPi);
            double theta = Math.Atan2(ggLat, ggLon) + 0.000003 * Math.Cos(ggLon * xPi);
            double bd_lon = z * Math.Cos(theta) + 0.0065;
            double bd_lat = z * Math.Sin(theta) + 0.006;
            return (BDlon: bd_lon, BDlat: bd_lat);
        }

    }
}
