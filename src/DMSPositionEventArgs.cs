/*
 * Carries one latitude and longitude pair as event data; the constructor sets both values once,
 * and nothing checks their range or sign.
 */
using System;

namespace AlroTec
{
    /// <summary>
    /// Latitude and Longitude Coordinates are in D.dddddd format
    /// </summary>
    public class DMSPositionEventArgs : EventArgs
    {
        private double m_Latitude;
        public double Latitude
        {
            get
            {
                return m_Latitude;
            }
        }
        private double m_Longitude;
        public double Longitude
        {
            get
            {
                return m_Longitude;
            }
        }
        /// <summary>
        /// South and West are passed as negatives, as in the tests' -33.8675 and 151.2093.
        /// </summary>
        public DMSPositionEventArgs(double latitude, double longitude)
        {
            m_Latitude = latitude;
            m_Longitude = longitude;
        }
    }
}
