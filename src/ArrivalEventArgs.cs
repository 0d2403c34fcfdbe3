/*
 * Carries a waypoint name and a circle radius to handlers of an arrival event; the constructor
 * sets both, and since the fields are internal only code in this assembly can change them
 * afterwards.
 */
using System;

namespace AlroTec
{
    public class ArrivalEventArgs : EventArgs 
    {
        internal string m_Waypoint = string.Empty;
        internal double m_CircleRadius;
        public string Waypoint
        {
            get
            {
                return m_Waypoint;
            }
        }
        public double CircleRadius
        {
            get
            {
                return m_CircleRadius;
            }
        }

        public ArrivalEventArgs(string waypoint, double circleRadius)
	    {
            m_Waypoint = waypoint;
            m_CircleRadius = circleRadius ;
	    }
    }
}
