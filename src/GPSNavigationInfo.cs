/*
 * Holds one snapshot of navigation data from an origin to a destination: range, true and magnetic
 * bearing, velocity toward the destination, cross-track error and a steering direction from
 * GPSPosition.Direction. The fields are internal, so code in the assembly can fill them through
 * the full constructor or set them one by one after the empty constructor, while outside code only
 * reads them. Values are stored as given, with no unit conversion and no consistency check between
 * the true and magnetic bearings.
 */
namespace AlroTec
{
    public class GPSNavigationInfo 
    {
        internal string m_Origin = string.Empty;
        internal string m_Destination = string.Empty;
        /// <summary>
        /// -1 marks a range that the parameterless constructor left unset, as opposed to an actual
        /// distance of 0.
        /// </summary>
        internal double m_RangeToDestination = -1;
        internal double m_TrueBearingToDestination;
        internal double m_MagneticBearingToDestination;
        internal double m_VelocityTowardsDestination;
        internal double m_CrossTrackError;
        internal GPSPosition.Direction m_DirectionToSteer;
        public string Origin
        {
            get
            {
                return m_Origin;
            }
        }
        public string Destination
        {
            get
            {
                return m_Destination;
            }
        }
        public double RangeToDestination
        {
            get
            {
                return m_RangeToDestination;
            }
        }
        public double TrueBearingToDestination
        {
            get
            {
                return m_TrueBearingToDestination;
            }
        }
        public double MagneticBearingToDestination
        {
            get
            {
                return m_MagneticBearingToDestination;
            }
        }
        public double VelocityTowardsDestination
        {
            get
            {
                return m_VelocityTowardsDestination;
            }
        }
        public double CrossTrackError
        {
            get
            {
                return m_CrossTrackError;
            }
        }
        public GPSPosition.Direction DirectionToSteer
        {
            get
            {
                return m_DirectionToSteer;
            }
        }
        /// <summary>
        /// Leaves both names empty, the range at -1 and the other numbers at 0; DirectionToSteer
        /// defaults to Forward, the first enum member.
        /// </summary>
        public GPSNavigationInfo() { }
        public GPSNavigationInfo(string origin, string destination, double rangeToDestination, double trueBearingToDestination, double magneticBearingToDestination, double velocityTowardsDestination, double crossTrackError, GPSPosition.Direction directionToSteer)
        {
            this.m_Origin = origin;
            this.m_Destination = destination;
            this.m_RangeToDestination = rangeToDestination;
            this.m_TrueBearingToDestination = trueBearingToDestination;
            this.m_MagneticBearingToDestination = magneticBearingToDestination ;
            this.m_VelocityTowardsDestination = velocityTowardsDestination;
            this.m_CrossTrackError = crossTrackError;
            this.m_DirectionToSteer = directionToSteer;
        }
    }
}
