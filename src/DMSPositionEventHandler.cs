/*
 * Delegate signature for handlers that receive the raising object and a DMSPositionEventArgs
 * payload.
 */
namespace AlroTec
{
    public delegate void DMSPositionEventHandler(object sender, DMSPositionEventArgs e);
}
