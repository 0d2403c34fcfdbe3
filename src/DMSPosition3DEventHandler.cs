/*
 * Delegate signature for handlers that receive the raising object and a DMSPosition3DEventArgs
 * payload.
 */
namespace AlroTec
{
    public delegate void DMSPosition3DEventHandler(object sender, DMSPosition3DEventArgs e);
}
