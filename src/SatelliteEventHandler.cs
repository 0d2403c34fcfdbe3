/*
 * Delegate signature for handlers that receive the raising object and a SatelliteEventArgs
 * payload.
 */
namespace AlroTec
{
    public delegate void SatelliteEventHandler(object sender, SatelliteEventArgs e);
}
