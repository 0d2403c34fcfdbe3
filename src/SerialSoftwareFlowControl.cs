namespace AlroTec
{
    /// <summary>
    /// Specifies the software flow control setting on a serial port.
    /// </summary>
    public enum SerialSoftwareFlowControl
    {
        /// <summary>
        /// No software flow control is used.
        /// </summary>
        sfNone = 0,

        /// <summary>
        /// XON/XOFF software flow control is used.
        /// </summary>
        sfXONXOFF = 1,
    }
}
