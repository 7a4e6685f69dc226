/*
 * Converts between degrees and statute miles: the great-circle distance between two points, and
 * the latitude or longitude span that covers a given distance.
 */
using System;

namespace JALTATO.FindNeurologistApi.Helper
{
    public static class DistanceHelper
    {
        /// <summary>
        /// Only the span helpers use this constant; CalculateDistance uses 60 times 1.1515 instead.
        /// </summary>
        const double _milesPerDegreeOfLatitude = 69.1703234283616;

        /// <summary>
        /// Uses the spherical law of cosines, so identical points give about zero.
        /// </summary>
        public static double CalculateDistance(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double longitudeDifference = longitude1 - longitude2;

            double distance = Math.Sin(DegreesToRadians(latitude1)) *  Math.Sin(DegreesToRadians(latitude2))
                + Math.Cos(DegreesToRadians(latitude1)) * Math.Cos(DegreesToRadians(latitude2)) * Math.Cos(DegreesToRadians(longitudeDifference));
            // Rounding can push the value just outside -1..1, where Math.Acos returns NaN.
            distance = Math.Acos(Math.Clamp(distance, -1.0, 1.0));

            distance = RadiansToDegrees(distance);
            // Sixty nautical miles per degree times 1.1515, so points one degree apart give about
            // 69.09 miles.
            distance = distance * 60 * 1.1515;
            return distance;
        }

        static double DegreesToRadians(double deg)
        {
            return (deg * Math.PI / 180.0);
        }

        /// <summary>
        /// Get a latitude range based on miles
        /// </summary>
        public static double GetLatitudeDegreesFromMiles(double miles)
        {
            // 10 miles is about 0.1446 degrees.
            return (1.0 / _milesPerDegreeOfLatitude) * miles;
        }

        public static double GetLongitudeDegreesFromMiles(double latitude, double miles)
        {
            // At latitude 60, d is about 34.59, so 10 miles is about 0.289 degrees.
            double d = Math.Abs(_milesPerDegreeOfLatitude * Math.Cos(latitude * (Math.PI / 180.0)));
            // Near the poles d nears zero, so the result grows very large.
            return (1.0/d) * miles;
        }

        /// <summary>
        /// This function converts radians to degrees
        /// </summary>
        static double RadiansToDegrees(double radians)
        {
            return radians / Math.PI * 180.0;
        }
    }
}
