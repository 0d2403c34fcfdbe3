/*
 * Delegate signature for handlers that receive the raising object and an ArrivalEventArgs payload.
 */
namespace AlroTec
{
    public delegate void ArrivalEventHandler(object sender, ArrivalEventArgs e);
}
