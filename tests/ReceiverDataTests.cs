/*
 * Checks that each receiver event delegate passes its arguments through unchanged, and that
 * GPSNavigationInfo keeps its defaults and its constructor values. Each handler is built from a
 * lambda and invoked directly. It stores what it saw in one shared local, which the next assertion
 * reads before the next handler overwrites it.
 */
using System;
using AlroTec;
using Xunit;

namespace AlroTec.Tests
{
    public class ReceiverDataTests
    {
        [Fact]
        public void HandlersDeliverReceiverDataAndNavigationInfoCarriesRouteGuidance()
        {
            // Tuples are boxed into this object, so Assert.Equal compares them member by member,
            // while the port and the array use Assert.Same to prove the same reference arrives.
            object received = null;
            SerialCommPort port = new SerialCommPort("COM3", SerialStopBits.sb2Bits, SerialParityBits.pbEven, SerialHardwareFlowControl.hfRTSCTS, SerialSoftwareFlowControl.sfXONXOFF);

            new ArrivalEventHandler((sender, e) => received = (e.Waypoint, e.CircleRadius))(this, new ArrivalEventArgs("HOME", 0.5));
            Assert.Equal(("HOME", 0.5), received);
            new ConnectionEventHandler((sender, e) => received = e.Port)(this, new ConnectionEventArgs(port));
            Assert.Equal(("COM3", SerialStopBits.sb2Bits, SerialParityBits.pbEven, SerialHardwareFlowControl.hfRTSCTS, SerialSoftwareFlowControl.sfXONXOFF),
                (port.PortName, port.StopBits, port.ParityBits, port.HardwareFlowControl, port.SoftwareFlowControl));
            Assert.Same(port, received);
            // The int 36 becomes the double 36.0 in the event, so the expected tuple must use 36.0
            // to compare equal.
            new PositionEventHandler((sender, e) => received = (e.Degree, e.Minute, e.Second, e.Direction))(this, new PositionEventArgs(40, 30, 36, GPSPosition.CardinalPoint.South));
            Assert.Equal((40, 30, 36.0, GPSPosition.CardinalPoint.South), received);
            new DMSPositionEventHandler((sender, e) => received = (e.Latitude, e.Longitude))(this, new DMSPositionEventArgs(-33.8675, 151.2093));
            Assert.Equal((-33.8675, 151.2093), received);
            new DMSPosition3DEventHandler((sender, e) => received = (e.Latitude, e.Longitude, e.Altitude))(this, new DMSPosition3DEventArgs(-33.8675, 151.2093, 58));
            Assert.Equal((-33.8675, 151.2093, 58.0), received);
            new SatelliteEventHandler((sender, e) => received = (e.PseudoRandomCode, e.Azimuth, e.Elevation, e.SignalToNoiseRatio))(this, new SatelliteEventArgs(12, 270, 45, 38));
            Assert.Equal((12, 270, 45, 38), received);
            // This handler takes plain EventArgs, so EventArgs.Empty itself is passed and must
            // come back as the same instance.
            new SatellitesEventHandler((sender, e) => received = e)(this, EventArgs.Empty);
            Assert.Same(EventArgs.Empty, received);
            new ParamEventHandler((sender, e) => received = e.Value)(this, new ParamEventArgs(1.5));
            Assert.Equal(1.5, received);
            byte[] buffer = { 0x24, 0x47, 0x50 };
            new DataEventHandler((sender, e) => received = e.Buffer)(this, new DataEventArgs(buffer));
            Assert.Same(buffer, received);

            // An empty route has no origin or destination, a range of -1, no cross-track error and
            // Forward steering.
            GPSNavigationInfo empty = new GPSNavigationInfo();
            Assert.Equal((string.Empty, string.Empty, -1.0, 0.0, GPSPosition.Direction.Forward), (empty.Origin, empty.Destination, empty.RangeToDestination, empty.CrossTrackError, empty.DirectionToSteer));

            // The arguments are, in order, origin, destination, range, true bearing, magnetic
            // bearing, velocity, cross-track error and steering direction; the int 450 is widened
            // to 450.0.
            GPSNavigationInfo info = new GPSNavigationInfo("LHR", "CDG", 343.9, 148.1, 149.0, 450, 0.2, GPSPosition.Direction.Left);
            Assert.Equal(("LHR", "CDG", 343.9, 148.1, 149.0, 450.0, 0.2, GPSPosition.Direction.Left),
                (info.Origin, info.Destination, info.RangeToDestination, info.TrueBearingToDestination, info.MagneticBearingToDestination, info.VelocityTowardsDestination, info.CrossTrackError, info.DirectionToSteer));
        }
    }
}
