namespace AlroTec
{
    /// <summary>
    /// Specifies the stop bits setting on a serial port.
    /// </summary>
    public enum SerialStopBits
    {
        /// <summary>
        /// 1 stop bit setting.
        /// </summary>
        sb1Bit = 0,

        /// <summary>
        /// 1.5 stop bits setting.
        /// </summary>
        sb1_5Bits = 1,

        /// <summary>
        /// 2 stop bits setting.
        /// </summary>
        sb2Bits = 2,
    }
}
