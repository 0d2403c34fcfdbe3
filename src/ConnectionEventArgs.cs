/*
 * Passes the SerialCommPort involved in a connection event to its handlers; the reference is set
 * once and only read afterwards.
 */
using System;

namespace AlroTec
{
    public class ConnectionEventArgs : EventArgs
    {
        private SerialCommPort m_Port;
        public SerialCommPort Port
        {
            get
            {
                return m_Port;
            }
        }

        public ConnectionEventArgs(SerialCommPort port)
        {
            m_Port = port;
        }
    }
}
