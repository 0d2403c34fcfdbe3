/*
 * Groups a port name with its stop-bit, parity, hardware flow-control and software flow-control
 * choices, so a connection event can pass the whole configuration to a handler as one object.
 */
namespace AlroTec
{
    /// <summary>
    /// A serial port described by its name and its settings. Every value is stored as given and
    /// is read-only afterwards.
    /// </summary>
    public class SerialCommPort
    {
        /// <summary>
        /// Only this field holds a reference, and strings are immutable, so the name cannot change
        /// after construction.
        /// </summary>
        private string m_PortName;
        public string PortName
        {
            get
            {
                return m_PortName;
            }
        }
        private SerialStopBits m_StopBits;
        public SerialStopBits StopBits
        {
            get
            {
                return m_StopBits;
            }
        }
        private SerialParityBits m_ParityBits;
        public SerialParityBits ParityBits
        {
            get
            {
                return m_ParityBits;
            }
        }
        private SerialHardwareFlowControl m_HardwareFlowControl;
        public SerialHardwareFlowControl HardwareFlowControl
        {
            get
            {
                return m_HardwareFlowControl;
            }
        }
        private SerialSoftwareFlowControl m_SoftwareFlowControl;
        public SerialSoftwareFlowControl SoftwareFlowControl
        {
            get
            {
                return m_SoftwareFlowControl;
            }
        }

        /// <summary>
        /// No argument is checked: a null or empty name and enum values outside the defined members
        /// are stored unchanged, and nothing here opens or touches a real port.
        /// </summary>
        public SerialCommPort(string portName, SerialStopBits stopBits, SerialParityBits parityBits, SerialHardwareFlowControl hardwareFlowControl, SerialSoftwareFlowControl softwareFlowControl)
        {
            m_PortName = portName;
            m_StopBits = stopBits;
            m_ParityBits = parityBits;
            m_HardwareFlowControl = hardwareFlowControl;
            m_SoftwareFlowControl = softwareFlowControl;
        }
    }
}
