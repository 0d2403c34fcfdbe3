namespace AlroTec
{
    /// <summary>
    /// Specifies the parity setting on a serial port.
    /// </summary>
    public enum SerialParityBits
    {
        /// <summary>
        /// No parity setting.
        /// </summary>
        pbNone = 0,

        /// <summary>
        /// Odd parity setting.
        /// </summary>
        pbOdd = 1,

        /// <summary>
        /// Even parity setting.
        /// </summary>
        pbEven = 2,

        /// <summary>
        /// Mark parity setting.
        /// </summary>
        pbMark = 3,

        /// <summary>
        /// Space parity setting.
        /// </summary>
        pbSpace = 4,
    }
}
