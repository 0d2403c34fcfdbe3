/*
 * Delegate signature for handlers that receive the raising object and a ParamEventArgs payload.
 */
namespace AlroTec
{
    public delegate void ParamEventHandler(object sender, ParamEventArgs e);
}
