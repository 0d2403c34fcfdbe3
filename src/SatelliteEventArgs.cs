/*
 * Delivers four integer readings for one satellite: its pseudo-random code, azimuth, elevation and
 * signal-to-noise ratio. The constructor stores each value exactly as passed, without range checks
 * or unit conversion, and the class exposes them read-only, so one handler cannot alter what
 * another handler sees.
 */
using System;

namespace AlroTec
{
    public class SatelliteEventArgs : EventArgs
    {
        private int m_PseudoRandomCode;
        public int PseudoRandomCode
        {
            get
            {
                return m_PseudoRandomCode;
            }
        }
        private int m_Azimuth;
        public int Azimuth
        {
            get
            {
                return m_Azimuth;
            }
        }
        private int m_Elevation;
        public int Elevation
        {
            get
            {
                return m_Elevation;
            }
        }
        private int m_SignalToNoiseRatio;
        public int SignalToNoiseRatio
        {
            get
            {
                return m_SignalToNoiseRatio;
            }
        }
        public SatelliteEventArgs(int pseudoRandomCode, int azimuth, int elevation, int signalToNoiseRatio)
        {
            m_PseudoRandomCode = pseudoRandomCode;
            m_Azimuth = azimuth;
            m_Elevation = elevation;
            m_SignalToNoiseRatio = signalToNoiseRatio;
        }
    }
}
