/*
 * Delegate signature for handlers that receive the raising object and a ConnectionEventArgs
 * payload.
 */
namespace AlroTec
{
    public delegate void ConnectionEventHandler(object sender, ConnectionEventArgs e);
}
