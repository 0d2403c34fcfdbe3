namespace AlroTec
{
    /// <summary>
    /// Specifies the hardware flow control setting on a serial port.
    /// </summary>
    public enum SerialHardwareFlowControl
    {
        /// <summary>
        /// No hardware flow control is used on the serial port.
        /// </summary>
        hfNone = 0,

        /// <summary>
        /// The Request To Send signal is used for hardware flow control.
        /// </summary>
        hfRTS = 1,

        /// <summary>
        /// The Request To Send and Clear To Send signals are used for hardware
        /// flow control.
        /// </summary>
        hfRTSCTS = 2,
    }
}
