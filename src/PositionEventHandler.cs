/*
 * Delegate signature for handlers that receive the raising object and a PositionEventArgs payload.
 */
namespace AlroTec
{
    public delegate void PositionEventHandler(object sender, PositionEventArgs e);
}
