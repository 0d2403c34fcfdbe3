/*
 * Delegate signature for handlers that receive the raising object and a DataEventArgs payload.
 */
namespace AlroTec
{
    public delegate void DataEventHandler(object sender, DataEventArgs e);
}
