/*
 * Delivers a single double to event handlers; the value is fixed when the arguments are created.
 */
using System;

namespace AlroTec
{
    public class ParamEventArgs : EventArgs
    {
        private double m_Value;
        public double Value
        {
            get
            {
                return m_Value;
            }
        }

        public ParamEventArgs(double value)
        {
            m_Value = value;
        }
    }
}
