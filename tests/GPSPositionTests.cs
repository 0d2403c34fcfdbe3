/*
 * Pins down the static coordinate, unit, distance and bearing helpers of GPSPosition, and the
 * instance accessors that read a fix's stored fields. LondonFix builds a fix by writing the fields
 * directly, as a receiver would. Several tests check that an instance method matches the static
 * method given the same point in decimal degrees. London and Paris appear both as DMS and as
 * decimal degrees, so the two kinds of overloads are checked against each other.
 */
using System;
using AlroTec;
using Xunit;

namespace AlroTec.Tests
{
    public class GPSPositionTests
    {
        /// <summary>
        /// A fix as a receiver fills it: 51 30' 26.64" North, 0 7' 40.08" West (London).
        /// </summary>
        private static GPSPosition LondonFix()
        {
            GPSPosition position = new GPSPosition();
            position.m_LatitudeDegree = 51;
            position.m_LatitudeMinute = 30;
            position.m_LatitudeSecond = 26.64;
            position.m_LatitudeDirection = GPSPosition.CardinalPoint.North;
            position.m_LongitudeDegree = 0;
            position.m_LongitudeMinute = 7;
            position.m_LongitudeSecond = 40.08;
            position.m_LongitudeDirection = GPSPosition.CardinalPoint.West;
            return position;
        }

        [Fact]
        public void CoordinatesConvertBetweenDMSDecimalDegreesRadiansAndDM()
        {
            // 40 + 30/60 + 36/3600 = 40.51, negated because the point is South; the radian form is
            // the same value times pi/180.
            Assert.Equal(-40.51, GPSPosition.DMSToDecimalDegrees(40, 30, 36, GPSPosition.CardinalPoint.South), 9);
            Assert.Equal(-40.51 * Math.PI / 180, GPSPosition.DMSToRadians(40, 30, 36, GPSPosition.CardinalPoint.South), 9);

            // 0.8675 degrees is 52.05 minutes, and 0.05 minutes is 3 seconds; the negative sign
            // becomes South, with a positive degree count.
            GPSPosition.LatitudeDecimalDegreesToDMS(-33.8675, out int degree, out int minute, out double second, out GPSPosition.CardinalPoint direction);
            Assert.Equal((33, 52, GPSPosition.CardinalPoint.South), (degree, minute, direction));
            Assert.Equal(3.0, second, 6);

            // Goes through radians and back: 0.2093 degrees is 12.558 minutes, and 0.558 minutes
            // is 33.48 seconds.
            GPSPosition.LongitudeRadiansToDMS(GPSPosition.DecimalDegreesToRadians(151.2093), out degree, out minute, out second, out direction);
            Assert.Equal((151, 12, GPSPosition.CardinalPoint.East), (degree, minute, direction));
            Assert.Equal(33.48, second, 6);

            // DM keeps whole degrees and folds the seconds into fractional minutes: 12 + 30/60
            // gives 12.5.
            GPSPosition.DMSToDM(12, 12, 30, out int dmDegree, out double dmMinute);
            Assert.Equal((12, 12.5), (dmDegree, dmMinute));
        }

        [Fact]
        public void HemisphereSignsFollowTheCardinalPoint()
        {
            Assert.True(GPSPosition.DMSToDecimalDegrees(1, 0, 0, GPSPosition.CardinalPoint.West) < 0);
            Assert.True(GPSPosition.DMSToDecimalDegrees(1, 0, 0, GPSPosition.CardinalPoint.North) > 0);
            Assert.True(GPSPosition.DMSToDecimalDegrees(1, 0, 0, GPSPosition.CardinalPoint.East) > 0);

            // Zero latitude must count as North and zero longitude as East, so the non-negative
            // side owns the boundary.
            GPSPosition.LatitudeDecimalDegreesToDMS(0, out _, out _, out _, out GPSPosition.CardinalPoint direction);
            Assert.Equal(GPSPosition.CardinalPoint.North, direction);
            GPSPosition.LatitudeRadiansToDMS(-0.1, out _, out _, out _, out direction);
            Assert.Equal(GPSPosition.CardinalPoint.South, direction);
            GPSPosition.LongitudeDecimalDegreesToDMS(0, out _, out _, out _, out direction);
            Assert.Equal(GPSPosition.CardinalPoint.East, direction);
            // -0.1 degrees gives 0 degrees 6 minutes West, so the sign must move to the direction
            // even when the degree part is zero.
            GPSPosition.LongitudeDecimalDegreesToDMS(-0.1, out int degree, out int minute, out double second, out direction);
            Assert.Equal((0, 6, GPSPosition.CardinalPoint.West), (degree, minute, direction));
            Assert.Equal(0.0, second, 6);
        }

        [Fact]
        public void DMToDMSUndoesDMSToDM()
        {
            // 48 51' 23.76" becomes 48 degrees 51.396 minutes and goes back again; the 9-place
            // check on the seconds limits the rounding allowed in the round trip.
            GPSPosition.DMSToDM(48, 51, 23.76, out int dmDegree, out double dmMinute);
            GPSPosition.DMToDMS(dmDegree, dmMinute, out int degree, out int minute, out double second);
            Assert.Equal((48, 51), (degree, minute));
            Assert.Equal(23.76, second, 9);
        }

        [Fact]
        public void UnitsConvertBothWays()
        {
            // Each pair is the inverse of the other; 100 km/h is pinned to exactly 53.97 knots and
            // 1 metre to 3.2808399 feet.
            Assert.Equal(53.97, GPSPosition.KmhToKnots(100), 9);
            Assert.Equal(100, GPSPosition.KnotsToKmh(53.97), 9);
            Assert.Equal(1, GPSPosition.KmToMiles(1.609344), 9);
            Assert.Equal(1.609344, GPSPosition.MilesToKm(1), 9);
            Assert.Equal(1, GPSPosition.KmToNauticalMiles(1.852), 9);
            Assert.Equal(1.852, GPSPosition.NauticalMilesToKm(1), 9);
            Assert.Equal(3.2808399, GPSPosition.MetersToFeet(1), 9);
            Assert.Equal(1, GPSPosition.FeetToMeters(3.2808399), 9);
        }

        [Fact]
        public void DistanceIsTheGreatCircleOnTheSphereOfRadiusEarth()
        {
            // Two equator points one degree apart are one degree of arc apart, so the distance is
            // RadiusEarth times pi/180.
            Assert.Equal(GPSPosition.RadiusEarth * Math.PI / 180, GPSPosition.DistanceAsKm(0, 0, 0, 1), 6);
            Assert.Equal(GPSPosition.KmToMiles(GPSPosition.RadiusEarth * Math.PI / 180), GPSPosition.DistanceAsMiles(0, 0, 0, 1), 6);
            // Rounding can put the cosine just above 1 for a point and itself.
            Assert.Equal(0, GPSPosition.DistanceAsKm(58.0, 10.0, 58.0, 10.0), 6);
            // The DMS overload is held to the same zero for a point and itself, here at 8 degrees
            // North.
            Assert.Equal(0, GPSPosition.DistanceAsKm(8, 0, 0, GPSPosition.CardinalPoint.North, 0, 0, 0, GPSPosition.CardinalPoint.East,
                8, 0, 0, GPSPosition.CardinalPoint.North, 0, 0, 0, GPSPosition.CardinalPoint.East), 6);
        }

        [Fact]
        public void DistanceOverloadsForDMSAndDecimalDegreesAgree()
        {
            // London (51 30' 26.64" N, 0 7' 40.08" W) to Paris (48 51' 23.76" N, 2 21' 7.92" E).
            double decimalKm = GPSPosition.DistanceAsKm(51.5074, -0.1278, 48.8566, 2.3522);
            // The great-circle distance rounds to 343.9 km, and the DMS overloads must match it to
            // six places because both describe the same two points.
            Assert.Equal(343.9, decimalKm, 1);
            Assert.Equal(decimalKm, GPSPosition.DistanceAsKm(51, 30, 26.64, GPSPosition.CardinalPoint.North, 0, 7, 40.08, GPSPosition.CardinalPoint.West,
                48, 51, 23.76, GPSPosition.CardinalPoint.North, 2, 21, 7.92, GPSPosition.CardinalPoint.East), 6);
            Assert.Equal(GPSPosition.KmToMiles(decimalKm), GPSPosition.DistanceAsMiles(51, 30, 26.64, GPSPosition.CardinalPoint.North, 0, 7, 40.08, GPSPosition.CardinalPoint.West,
                48, 51, 23.76, GPSPosition.CardinalPoint.North, 2, 21, 7.92, GPSPosition.CardinalPoint.East), 6);
        }

        [Fact]
        public void BearingIsTrueDegreesClockwiseFromNorth()
        {
            Assert.Equal(90, GPSPosition.Bearing(0, 0, 0, 1), 9);
            double londonToParis = GPSPosition.Bearing(51.5074, -0.1278, 48.8566, 2.3522);
            Assert.Equal(148.1, londonToParis, 1);
            Assert.Equal(londonToParis, GPSPosition.Bearing(51, 30, 26.64, GPSPosition.CardinalPoint.North, 0, 7, 40.08, GPSPosition.CardinalPoint.West,
                48, 51, 23.76, GPSPosition.CardinalPoint.North, 2, 21, 7.92, GPSPosition.CardinalPoint.East), 6);
            // The reverse bearing is 330.0, not 148.1 + 180 = 328.1, because the initial bearing
            // along a great circle changes over the path.
            Assert.Equal(330.0, GPSPosition.Bearing(48.8566, 2.3522, 51.5074, -0.1278), 1);
        }

        [Fact]
        public void FixGivesItsDefaultsCoordinatesAndDistanceAndBearingToAPoint()
        {
            GPSPosition noFix = new GPSPosition();
            // A new instance signals no fix: Fix -1, both modes 1, every dilution of precision -1,
            // no satellites and a date of 1 January 1900 at midnight.
            Assert.Equal((-1, 1u, 1u), (noFix.Fix, noFix.Mode1, noFix.Mode2));
            Assert.Equal((-1.0, -1.0, -1.0), (noFix.PDOP, noFix.HDOP, noFix.VDOP));
            Assert.Empty(noFix.Satellites);
            Assert.Equal(new DateTime(1900, 1, 1), noFix.GetUTCDateTime());

            GPSPosition london = LondonFix();
            // The accessors combine the stored DMS fields with their directions, so a West
            // longitude comes back negative.
            Assert.Equal(51.5074, london.GetLatitudeAsDecimalDegrees(), 9);
            Assert.Equal(-0.1278, london.GetLongitudeAsDecimalDegrees(), 9);
            Assert.Equal(51.5074 * Math.PI / 180, london.GetLatitudeAsRadians(), 9);
            Assert.Equal(-0.1278 * Math.PI / 180, london.GetLongitudeAsRadians(), 9);

            double km = GPSPosition.DistanceAsKm(51.5074, -0.1278, 48.8566, 2.3522);
            // The instance distance and bearing methods use the fix as the start point and must
            // match the static methods started from 51.5074, -0.1278.
            Assert.Equal(km, london.DistanceToAsKm(48.8566, 2.3522), 6);
            Assert.Equal(GPSPosition.KmToMiles(km), london.DistanceToAsMiles(48.8566, 2.3522), 6);
            Assert.Equal(km, london.DistanceToAsKm(48, 51, 23.76, GPSPosition.CardinalPoint.North, 2, 21, 7.92, GPSPosition.CardinalPoint.East), 6);
            Assert.Equal(GPSPosition.KmToMiles(km), london.DistanceToAsMiles(48, 51, 23.76, GPSPosition.CardinalPoint.North, 2, 21, 7.92, GPSPosition.CardinalPoint.East), 6);

            double bearing = GPSPosition.Bearing(51.5074, -0.1278, 48.8566, 2.3522);
            Assert.Equal(bearing, london.BearingTo(48.8566, 2.3522), 6);
            Assert.Equal(bearing, london.BearingTo(48, 51, 23.76, GPSPosition.CardinalPoint.North, 2, 21, 7.92, GPSPosition.CardinalPoint.East), 6);
        }

        [Fact]
        public void DMFlipsTheSignForSouthAndWest()
        {
            GPSPosition position = LondonFix();
            // These fields hold degrees and minutes in one number: 5130.444 is 51 degrees 30.444
            // minutes and 7.668 is 0 degrees 7.668 minutes, matching the seconds LondonFix sets.
            position.m_Latitude = 5130.444;
            position.m_Longitude = 7.668;
            // The DM accessors keep the stored magnitude and take the sign from the direction
            // field alone.
            Assert.Equal(5130.444, position.GetLatitudeAsDM());
            Assert.Equal(-7.668, position.GetLongitudeAsDM());

            // Swapping the directions flips both signs, so the sign comes from the direction and
            // not from the stored number.
            position.m_LatitudeDirection = GPSPosition.CardinalPoint.South;
            position.m_LongitudeDirection = GPSPosition.CardinalPoint.East;
            Assert.Equal(-5130.444, position.GetLatitudeAsDM());
            Assert.Equal(7.668, position.GetLongitudeAsDM());
        }

        [Fact]
        public void ImpossibleDateGivesMinValue()
        {
            GPSPosition position = new GPSPosition();
            position.m_Year = 2026;
            position.m_Month = 4;
            // April has 30 days, so 31 April must yield DateTime.MinValue rather than an
            // exception.
            position.m_Day = 31;
            Assert.Equal(DateTime.MinValue, position.GetUTCDateTime());
            position.m_Day = 30;
            position.m_Hour = 12;
            position.m_Millisecond = 250;
            Assert.Equal(new DateTime(2026, 4, 30, 12, 0, 0, 250), position.GetUTCDateTime());
        }

        [Fact]
        public void LocalTimeIsTheSameMomentInTheMachinesZone()
        {
            DateTime now = DateTime.UtcNow;
            GPSPosition position = new GPSPosition();
            position.m_Year = now.Year;
            position.m_Month = now.Month;
            position.m_Day = now.Day;
            position.m_Hour = now.Hour;
            position.m_Minute = now.Minute;
            position.m_Second = now.Second;
            // The offset is taken for the current moment, so daylight saving applies. A zero
            // offset would make local time equal UTC and prove nothing, so the test asserts a
            // machine zone that differs from UTC.
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(now);
            Assert.NotEqual(TimeSpan.Zero, offset);
            Assert.Equal(position.GetUTCDateTime() + offset, position.GetLocalDateTime());
        }
    }
}
