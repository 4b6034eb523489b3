/*
 * Haversine distance helper: CalcDistance turns the coordinate differences into radians with
 * ToRadian, computes the central angle between the points and scales it by the Earth radius of the
 * chosen unit.
 */
using System;

namespace SolteRex.Core.Utilities
{
    public static class GeoCodeCalc
    {
        private const double EarthRadiusInMiles = 3958.8;
        private const double EarthRadiusInKilometers = 6371.0;

        /// <summary>
        /// Great-circle (haversine) distance between two points given in degrees, in miles unless
        /// another measurement is asked for.
        /// </summary>
        public static double CalcDistance(double lat1, double lng1, double lat2, double lng2, GeoCodeCalcMeasurement m = GeoCodeCalcMeasurement.Miles)
        {
            // Every measurement other than Kilometers gives miles.
            double radius = m == GeoCodeCalcMeasurement.Kilometers ? EarthRadiusInKilometers : EarthRadiusInMiles;
            double dLat = ToRadian(lat2 - lat1);
            double dLng = ToRadian(lng2 - lng1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(ToRadian(lat1)) * Math.Cos(ToRadian(lat2)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            // Min(1, …) stops rounding error from pushing Asin outside its domain, where it
            // returns NaN. Example: two points one degree of latitude apart on one meridian give
            // 3958.8 × π/180 ≈ 69.1 miles.
            return radius * 2 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        private static double ToRadian(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
