using System;

namespace AlroTec
{
    public class DataEventArgs : EventArgs
    {
        private byte[] m_Buffer;
        public byte[] Buffer
        {
            get
            {
                return m_Buffer;
            }
        }

        /// <summary>
        /// Holds the payload as bytes, stored as given.
        /// </summary>
        public DataEventArgs(byte[] buffer)
        {
            m_Buffer = buffer;
        }
    }
}
