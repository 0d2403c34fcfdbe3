/*
 * Delivers one coordinate in degree, minute and second form with its hemisphere; it does not
 * record whether it is a latitude or a longitude, so the raising event defines that.
 * GPSPosition.DMSToDecimalDegrees can combine the four values into one signed number.
 */
using System;

namespace AlroTec
{
    public class PositionEventArgs : EventArgs
    {
        private int m_Degree;
        public int Degree
        {
            get
            {
                return m_Degree;
            }
        }
        private int m_Minute;
        public int Minute
        {
            get
            {
                return m_Minute;
            }
        }
        private double m_Second;
        public double Second
        {
            get
            {
                return m_Second;
            }
        }
        private GPSPosition.CardinalPoint m_Direction;
        public GPSPosition.CardinalPoint Direction
        {
            get
            {
                return m_Direction;
            }
        }
        public PositionEventArgs(int degree, int minute, double second, GPSPosition.CardinalPoint direction)
        {
            m_Degree = degree;
            m_Minute = minute;
            m_Second = second;
            m_Direction = direction;
        }
    }
}
