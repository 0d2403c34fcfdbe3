/*
 * Delegate signature whose event passes only plain System.EventArgs, so handlers get no specific
 * data.
 */
using System;
namespace AlroTec
{
    public delegate void SatellitesEventHandler(object sender, System.EventArgs e);
}
