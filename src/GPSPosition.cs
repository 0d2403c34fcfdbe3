/*
 * Holds one GPS reading and supplies static conversions and spherical-earth geometry around it.
 * Position is stored as degree, minute, second and hemisphere fields, plus separate m_Latitude and
 * m_Longitude values that only the GetXAsDM methods read. The fields are internal, so other code
 * in the assembly can set them; this class writes them only in the constructor. Instance methods
 * such as DistanceToAsKm and BearingTo turn this position's DMS fields into the first point and
 * hand both points to the static DistanceAsKm or Bearing. GetLocalDateTime builds on
 * GetUTCDateTime and asks Windows, through kernel32, for the machine's current time zone offsets.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlroTec
{
    public class GPSPosition
    {
        /// <summary>
        /// Earth's equatorial radius in kilometres, used as the radius of a perfect sphere by both
        /// DistanceAsKm overloads, so every distance here carries that spherical approximation.
        /// </summary>
        public const double RadiusEarth = 6378.14; // KM
        /// <summary>
        /// Return codes of GetTimeZoneInformation that GetLocalDateTime tests; any other return
        /// value, including the unknown-zone code 0 and the failure code, makes it return
        /// DateTime.MinValue.
        /// </summary>
        private const int TIME_ZONE_ID_STANDARD = 1;
        private const int TIME_ZONE_ID_DAYLIGHT = 2;

        /// <summary>
        /// Hemisphere tag for DMS values; DMSToDecimalDegrees makes South and West negative and
        /// leaves North and East positive.
        /// </summary>
        public enum CardinalPoint
        {
            North,
            South,
            East,
            West
        }
        /// <summary>
        /// Steering hint carried by GPSNavigationInfo.DirectionToSteer; nothing in this class
        /// computes it.
        /// </summary>
        public enum Direction
        {
            Forward,
            Left,
            Right
        }

        /// <summary>
        /// Latitude is kept as separate degree, minute and second parts with the hemisphere in
        /// m_LatitudeDirection; the instance distance and bearing methods read these parts, not
        /// m_Latitude.
        /// </summary>
        internal int m_LatitudeDegree;
        public int LatitudeDegree
        {
            get
            {
                return m_LatitudeDegree;
            }
        }
        internal int m_LatitudeMinute;
        public int LatitudeMinute
        {
            get
            {
                return m_LatitudeMinute;
            }
        }
        internal double m_LatitudeSecond;
        public double LatitudeSecond
        {
            get
            {
                return m_LatitudeSecond;
            }
        }
        internal CardinalPoint m_LatitudeDirection;
        public CardinalPoint LatitudeDirection
        {
            get
            {
                return m_LatitudeDirection;
            }
        }
        /// <summary>
        /// Separate latitude value with no public property; only GetLatitudeAsDM reads it, and
        /// nothing here derives it from the degree, minute and second fields, so the two can
        /// disagree if only one is set.
        /// </summary>
        internal double m_Latitude;
        internal int m_LongitudeDegree;
        public int LongitudeDegree
        {
            get
            {
                return m_LongitudeDegree;
            }
        }
        internal int m_LongitudeMinute;
        public int LongitudeMinute
        {
            get
            {
                return m_LongitudeMinute;
            }
        }
        internal double m_LongitudeSecond;
        public double LongitudeSecond
        {
            get
            {
                return m_LongitudeSecond;
            }
        }
        internal CardinalPoint m_LongitudeDirection;
        public CardinalPoint LongitudeDirection
        {
            get
            {
                return m_LongitudeDirection;
            }
        }
        /// <summary>
        /// Counterpart of m_Latitude for longitude; only GetLongitudeAsDM reads it, and it is not
        /// kept in step with the longitude DMS fields.
        /// </summary>
        internal double m_Longitude;
        internal double m_Altitude;
        public double Altitude
        {
            get
            {
                return m_Altitude;
            }
        }
        internal double m_Heading;
        public double Heading
        {
            get
            {
                return m_Heading;
            }
        }
        internal double m_SpeedAsKnots;
        public double SpeedAsKnots
        {
            get
            {
                return m_SpeedAsKnots;
            }
        }
        /// <summary>
        /// This class does not keep this in step with m_SpeedAsKnots; KnotsToKmh and KmhToKnots
        /// convert between the two.
        /// </summary>
        internal double m_SpeedAsKmh;
        public double SpeedAsKmh
        {
            get
            {
                return m_SpeedAsKmh;
            }
        }
        internal double m_MagneticVariation;
        public double MagneticVariation
        {
            get
            {
                return m_MagneticVariation;
            }
        }
        internal double m_MagneticHeading;
        public double MagneticHeading
        {
            get
            {
                return m_MagneticHeading;
            }
        }
        internal CardinalPoint m_MagneticVariationDirection;
        public CardinalPoint MagneticVariationDirection
        {
            get
            {
                return m_MagneticVariationDirection;
            }
        }
        internal int m_Day;
        public int Day
        {
            get
            {
                return m_Day;
            }
        }
        internal int m_Month;
        public int Month
        {
            get
            {
                return m_Month;
            }
        }
        internal int m_Year;
        public int Year
        {
            get
            {
                return m_Year;
            }
        }
        internal int m_Hour;
        public int Hour
        {
            get
            {
                return m_Hour;
            }
        }
        internal int m_Minute;
        public int Minute
        {
            get
            {
                return m_Minute;
            }
        }
        internal int m_Second;
        public int Second
        {
            get
            {
                return m_Second;
            }
        }
        internal int m_Millisecond;
        public int Millisecond
        {
            get
            {
                return m_Millisecond;
            }
        }
        internal uint m_SatelliteCount;
        public uint SatelliteCount
        {
            get
            {
                return m_SatelliteCount;
            }
        }
        internal double m_PDOP;
        public double PDOP
        {
            get
            {
                return m_PDOP;
            }
        }
        internal double m_HDOP;
        public double HDOP
        {
            get
            {
                return m_HDOP;
            }
        }
        internal double m_VDOP;
        public double VDOP
        {
            get
            {
                return m_VDOP;
            }
        }
        internal double m_GeoHeight;
        public double GeoHeight
        {
            get
            {
                return m_GeoHeight;
            }
        }
        internal int m_Fix;
        public int Fix
        {
            get
            {
                return m_Fix;
            }
        }
        // 1 Fix not available or invalid
        // 2 GPS SPS Mode, fix valid
        // 3 Differential GPS, SPS Mode, fix valid
        // 4 GPS PPS Mode, fix valid
        // 5 Differential GPS, PPS Mode, fix valid
        internal uint m_Mode1;
        public uint Mode1
        {
            get
            {
                return m_Mode1;
            }
        }
        // 1 = Fix not available
        // 2 = 2D
        // 3 = 3D
        internal uint m_Mode2;
        public uint Mode2
        {
            get
            {
                return m_Mode2;
            }
        }
        // Satellite information
        internal ArrayList m_Satellites;
        /// <summary>
        /// Returns the list itself rather than a copy, so callers can change its contents; the list
        /// is untyped, so its elements are whatever the filling code adds.
        /// </summary>
        public ArrayList Satellites
        {
            get
            {
                return m_Satellites;
            }
        }
        /// <summary>
        /// Managed mirror of the Win32 SYSTEMTIME structure: eight 16-bit fields whose order must
        /// not change, because the marshaller copies them by position inside TimeZoneInformation.
        /// </summary>
        private struct SystemTime
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }
        /// <summary>
        /// Mirrors Win32 TIME_ZONE_INFORMATION field for field; sequential layout and the Unicode
        /// charset put the two 32-character name buffers and the three bias integers at the offsets
        /// the native call writes. Biases are in minutes, with UTC equal to local time plus bias.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        private struct TimeZoneInformation
        {
            public int bias;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
            public string standardName;
            private SystemTime standardDate;
            public int standardBias;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
            public string daylightName;
            private SystemTime daylightDate;
            public int daylightBias;
        }
        /// <summary>
        /// SetLastError lets a caller read the Win32 error through Marshal.GetLastWin32Error after
        /// a failed call; this import binds to a Windows system library.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError=true)]
        static extern int GetTimeZoneInformation(ref TimeZoneInformation lpTimeZoneInformation);

        /// <summary>
        /// Defaults describe an empty reading: position 0,0 tagged North and West, date 1900-01-01
        /// 00:00:00.000 so GetUTCDateTime succeeds, dilution values and Fix at -1 as not-yet-set
        /// markers, both modes at 1 and an empty satellite list.
        /// </summary>
        public GPSPosition()
        {
            m_LatitudeDegree = 0;
            m_LatitudeMinute = 0;
            m_LatitudeSecond = 0;
            m_LatitudeDirection = CardinalPoint.North;
            m_Latitude = 0;
            m_LongitudeDegree = 0;
            m_LongitudeMinute = 0;
            m_LongitudeSecond = 0;
            m_LongitudeDirection = CardinalPoint.West;
            m_Longitude = 0;
            m_Altitude = 0;
            m_Heading = 0;
            m_SpeedAsKnots = 0;
            m_SpeedAsKmh = 0;
            m_MagneticVariation = 0;
            m_MagneticHeading = 0;
            m_MagneticVariationDirection = CardinalPoint.East;
            m_Day = 1;
            m_Month = 1;
            m_Year = 1900;
            m_Hour = 0;
            m_Minute = 0;
            m_Second = 0;
            m_Millisecond = 0;
            m_SatelliteCount = 0;
            m_PDOP = -1.0;
            m_HDOP = -1.0;
            m_VDOP = -1.0;
            m_GeoHeight = 0;
            m_Fix = -1; 
            m_Mode1 = 1;
            m_Mode2 = 1;
            m_Satellites = new ArrayList();
        }

        /// <summary>
        /// GPS date and system date represent GMT (Greenwich Mean Time)
        /// </summary>
        public DateTime GetUTCDateTime()
        {
            // The DateTime constructor throws ArgumentOutOfRangeException for impossible parts,
            // for example Month 0 or Day 31 in April; the catch turns any such failure into
            // DateTime.MinValue, which callers must treat as no valid time.
            try
            {
                return new DateTime(Year, Month,Day, Hour, Minute, Second, Millisecond); 
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public DateTime GetLocalDateTime()
        {
            // The native call fills the struct through ref; only its return code and bias fields
            // are used below.
            TimeZoneInformation tz = new TimeZoneInformation();
            switch (GetTimeZoneInformation(ref tz))
            {
                case TIME_ZONE_ID_STANDARD:
                    // Windows defines UTC as local plus bias, so local equals UTC minus (bias +
                    // standardBias). Example: bias -60 and standardBias 0 turn 12:00 UTC into
                    // 13:00 local.
                    return this.GetUTCDateTime().AddMinutes(-tz.standardBias - tz.bias);
                case TIME_ZONE_ID_DAYLIGHT:
                    // In daylight time daylightBias is added instead; bias -60 and daylightBias
                    // -60 turn 12:00 UTC into 14:00 local. The zone is the machine's current one,
                    // not one derived from the reported position.
                    return this.GetUTCDateTime().AddMinutes(-tz.daylightBias - tz.bias);
                default:
                    // Reached for the unknown-zone code and for the failure code; MinValue matches
                    // the invalid-time result of GetUTCDateTime.
                    return DateTime.MinValue;
            }
        }

        public static double DMSToDecimalDegrees(int degree, int minute, double second, CardinalPoint direction)
        {
            // minute / 60.0 forces floating division, since int division would truncate any minute
            // under 60 to 0. Example: 45, 30, 36.0, South gives 45 + 0.5 + 0.01 = 45.51, then
            // -45.51. Parts are not range-checked, so minute 75 simply adds 1.25 degrees.
            double decDegree = degree + minute / 60.0 + second / 3600.0;
            if (direction == CardinalPoint.West || direction == CardinalPoint.South)
            {
                decDegree = -1.0 * decDegree;
            }
            return decDegree;
        }

        public static double DMSToRadians(int degree, int minute, double second, CardinalPoint direction)
        {
            // Multiplies the signed decimal degrees by pi/180, so the hemisphere sign carries into
            // the radians.
            return DMSToDecimalDegrees(degree, minute, second, direction) * Math.PI / 180.0;
        }


        public static void DMSToDM(int dmsDegree, int dmsMinute, double dmsSecond, out int Degree, out double Minute)
        {
                // Seconds fold into fractional minutes: 12 degrees 34 minutes 30 seconds gives 12
                // and 34.5.
                Degree = dmsDegree;
                Minute = dmsMinute + dmsSecond / 60.0;
        }
        public static void DMToDMS(int dmDegree, double dmMinute, out int degree, out int minute, out double second)
        {
            degree = dmDegree;
            // Floor then integer conversion keeps the whole minutes and the remainder becomes
            // seconds. Example: 34.5 gives minute 34 and second 30.0; the degree passes through
            // unchanged.
            minute = Convert.ToInt32(Math.Floor(dmMinute));
            second = (dmMinute - minute) * 60.0;
        }

        public static double DecimalDegreesToRadians(double degree)
        {
            return degree * Math.PI / 180.0;
        }
        public static double RadiansToDecimalDegrees(double radian)
        {
            return radian * 180 / Math.PI;
        }
        /// <summary>
        /// Bring the latitude degrees from Decimal Degrees to DMS
        /// </summary>
        /// <param name="decDegree">Decimal Degrees of Latitude</param>
        /// <param name="degree">return Degree of DMS</param>
        /// <param name="minute">return Minute of DMS</param>
        /// <param name="second">return Second of DMS</param>
        /// <param name="direction">North or South</param>
        public static void LatitudeDecimalDegreesToDMS(double decDegree, out int degree, out int minute, out double second, out CardinalPoint direction)
        {
            // Zero counts as North; the sign lives only in direction, and the steps below work on
            // the magnitude.
            if (decDegree < 0)
            {
                direction = CardinalPoint.South;
            }
            else
            {
                direction = CardinalPoint.North;
            }
            decDegree = System.Math.Abs(decDegree);
            // Example: -33.8756 gives South, degree 33, decimal minute 0.8756 × 60 = 52.536,
            // minute 52 and second 0.536 × 60 ≈ 32.16. This inverts DMSToDecimalDegrees up to
            // floating rounding in the seconds.
            degree = Convert.ToInt32(Math.Floor(decDegree));
            double tempDecimalMinute = (decDegree - degree) * 60.0;
            minute = Convert.ToInt32(Math.Floor(tempDecimalMinute));
            // parse additional decimal minute to second
            second = (tempDecimalMinute - minute) * 60.0;
        }

        public static void LatitudeRadiansToDMS(double radian, out int degree, out int minute, out double second, out CardinalPoint direction)
        {
            // Converts to degrees first so the hemisphere and splitting logic live only in
            // LatitudeDecimalDegreesToDMS.
            double decDegree = RadiansToDecimalDegrees(radian);
            LatitudeDecimalDegreesToDMS(decDegree, out degree, out minute, out second, out direction);
        }

        public static void LongitudeDecimalDegreesToDMS(double decDegree, out int degree, out int minute, out double second, out CardinalPoint direction)
        {
            // Zero counts as East, the positive hemisphere, matching DMSToDecimalDegrees where
            // East stays positive.
            if (decDegree >= 0)
            {
                direction = CardinalPoint.East;
            }
            else
            {
                direction = CardinalPoint.West;
            }
            decDegree = System.Math.Abs(decDegree);
            // Same split as the latitude version; for example 151.2093 gives 151 degrees, decimal
            // minute 12.558, minute 12 and second about 33.48.
            degree = Convert.ToInt32(Math.Floor(decDegree));
            double tempDecimalMinute = (decDegree - degree) * 60.0;
            minute = Convert.ToInt32(Math.Floor(tempDecimalMinute));
            second = (tempDecimalMinute - minute) * 60.0;
        }

        public static void LongitudeRadiansToDMS(double radian, out int degree, out int minute, out double second, out CardinalPoint direction)
        {
            double decDegree = RadiansToDecimalDegrees(radian);
            LongitudeDecimalDegreesToDMS(decDegree, out degree, out minute, out second, out direction);
        }

        public static double KmhToKnots(double speed)
        {
            // Uses 0.5397 knots per km/h; KnotsToKmh divides by the same factor, so a round trip
            // returns the input up to rounding.
            return 0.5397 * speed;
        }

        public static double KnotsToKmh(double speed)
        {
            return speed / 0.5397;
        }

        public static double KmToMiles(double dist)
        {
            // 1.609344 km per statute mile; MilesToKm multiplies by the same constant, so the pair
            // are inverses apart from rounding.
            return dist / 1.609344;
        }

        public static double MilesToKm(double dist)
        {
            return dist * 1.609344;
        }

        public static double KmToNauticalMiles(double dist)
        {
            // 1.852 km per nautical mile; NauticalMilesToKm multiplies by the same constant.
            return dist / 1.852;
        }

        public static double NauticalMilesToKm(double dist)
        {
            return dist * 1.852;
        }

        public static double MetersToFeet(double dist)
        {
            // 3.2808399 feet per metre; FeetToMeters divides by the same constant.
            return dist * 3.2808399;
        }

        public static double FeetToMeters(double dist)
        {
            return dist / 3.2808399;
        }

        public static double DistanceAsKm(int latitudeDegree1, int latitudeMinute1, double latitudeSecond1, CardinalPoint latitudeDirection1,
                                     int Longitude_Degree1, int Longitude_Minute1, double Longitude_Second1, CardinalPoint Longitude_Direction1,
                                     int latitudeDegree2, int latitudeMinute2, double latitudeSecond2, CardinalPoint latitudeDirection2,
                                     int longitudeDegree2, int longitudeMinute2, double longitudeSecond2, CardinalPoint longitudeDirection2)
        {
            /* Calculation: r=6378.14*Acos[Cos[90-theta1]Cos[90-theta2]+Sin[90-theta1]Sin[90-theta2]Cos[lambda1-lambda2]]
            theta are the latitudes
            lambda are the longitudes  */
            double theta1 = DMSToRadians(latitudeDegree1, latitudeMinute1, latitudeSecond1, latitudeDirection1);
            // Every part goes through DMSToRadians, so South and West become negative angles
            // before the trigonometry.
            double lambda1 = DMSToRadians(Longitude_Degree1, Longitude_Minute1, Longitude_Second1, Longitude_Direction1);
            double theta2 = DMSToRadians(latitudeDegree2, latitudeMinute2, latitudeSecond2, latitudeDirection2);
            double lambda2 = DMSToRadians(longitudeDegree2, longitudeMinute2, longitudeSecond2, longitudeDirection2);
            // Cos(π/2 − θ) equals sin θ, so the sum is the cosine of the central angle between the
            // points. Math.Min caps it at 1 because rounding can push it just above 1 for
            // identical or very close points, where Acos would return NaN. Example: (0°,0°) to
            // (0°,90°E) gives 0 + 1·1·cos(−π/2) = 0, Acos 0 = π/2, and 6378.14 × π/2 ≈ 10018.8 km.
            return RadiusEarth * Math.Acos(Math.Min(1.0, Math.Cos(Math.PI / 2 - theta1) * Math.Cos(Math.PI / 2 - theta2) + 
                Math.Sin(Math.PI / 2 - theta1) * Math.Sin(Math.PI / 2 - theta2)
                   * Math.Cos(lambda1 - lambda2)));
        }
        public double DistanceToAsKm(int latitudeDegree, int latitudeMinute, double latitudeSecond, CardinalPoint latitudeDirection,
                                 int longitudeDegree, int longitudeMinute, double longitudeSecond, CardinalPoint longitudeDirection)
        {
            // This position's public DMS properties form the first point and the arguments the
            // second; the formula is symmetric, so the order does not change the result.
            return DistanceAsKm(LatitudeDegree, LatitudeMinute, LatitudeSecond, LatitudeDirection,
										LongitudeDegree, LongitudeMinute, LongitudeSecond, LongitudeDirection,
										latitudeDegree, latitudeMinute, latitudeSecond, latitudeDirection,
										longitudeDegree, longitudeMinute, longitudeSecond, longitudeDirection);
        }

        public static double DistanceAsMiles(int latitudeDegree1, int latitudeMinute1, double latitudeSecond1, CardinalPoint latitudeDirection1,
                                     int Longitude_Degree1, int Longitude_Minute1, double Longitude_Second1, CardinalPoint Longitude_Direction1,
                                     int latitudeDegree2, int latitudeMinute2, double latitudeSecond2, CardinalPoint latitudeDirection2,
                                     int longitudeDegree2, int longitudeMinute2, double longitudeSecond2, CardinalPoint longitudeDirection2)
        {
            // Computes in kilometres and converts once with KmToMiles.
            return KmToMiles(DistanceAsKm(latitudeDegree1, latitudeMinute1, latitudeSecond1, latitudeDirection1,
										  Longitude_Degree1, Longitude_Minute1, Longitude_Second1, Longitude_Direction1,
										  latitudeDegree2, latitudeMinute2, latitudeSecond2, latitudeDirection2,
										  longitudeDegree2, longitudeMinute2, longitudeSecond2, longitudeDirection2));
        }
        public double DistanceToAsMiles(int latitudeDegree, int latitudeMinute, double latitudeSecond, CardinalPoint latitudeDirection,
                                    int longitudeDegree, int longitudeMinute, double longitudeSecond, CardinalPoint longitudeDirection)
        {
            return KmToMiles(
                DistanceToAsKm(latitudeDegree, latitudeMinute, latitudeSecond, latitudeDirection,
                    longitudeDegree, longitudeMinute, longitudeSecond, longitudeDirection));
        }

        /// <summary>
        /// Same spherical formula as the DMS overload, but from signed decimal degrees where
        /// negative means South or West; inputs are not range-checked.
        /// </summary>
        public static double DistanceAsKm(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double theta1 = DecimalDegreesToRadians(latitude1);
            double lambda1 = DecimalDegreesToRadians(longitude1);
            double theta2 = DecimalDegreesToRadians(latitude2);
            double lambda2 = DecimalDegreesToRadians(longitude2);
            return RadiusEarth * Math.Acos(Math.Min(1.0, Math.Cos(Math.PI / 2 - theta1) * Math.Cos(Math.PI/2 - theta2) + 
                Math.Sin(Math.PI/2 - theta1)* Math.Sin(Math.PI / 2 - theta2)
                   * Math.Cos(lambda1 - lambda2)));
        }

        public static double DistanceAsMiles(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            return KmToMiles(
                DistanceAsKm(latitude1, longitude1, latitude2, longitude2));
        }
        public double DistanceToAsKm(double latitude, double longitude)
        {
            // Converts this position's DMS fields, not m_Latitude and m_Longitude, to signed
            // decimal degrees before calling the static overload.
            double lat1 = DMSToDecimalDegrees(LatitudeDegree, LatitudeMinute, LatitudeSecond, LatitudeDirection);
            double lon1 = DMSToDecimalDegrees(LongitudeDegree, LongitudeMinute, LongitudeSecond, LongitudeDirection);

            return 
                GPSPosition.DistanceAsKm(lat1, lon1, latitude, longitude);
        }

        public double DistanceToAsMiles(double latitude, double longitude)
        {
            double lat1 = DMSToDecimalDegrees(LatitudeDegree, LatitudeMinute, LatitudeSecond, LatitudeDirection);
            double lon1 = DMSToDecimalDegrees(LongitudeDegree, LongitudeMinute, LongitudeSecond, LongitudeDirection);

            // Same start point as DistanceToAsKm(double, double), with the result converted to
            // statute miles by DistanceAsMiles.
            return
                GPSPosition.DistanceAsMiles(lat1, lon1, latitude, longitude);
        }
        /// <summary>
        /// Robust modulo calculation
        /// Unlike Matlab using "C" function fmod to compute the remainder
        /// after x is divided by y. This function doesn't generate the
        /// same result as Matlab mod function if x and y are of different signs,
        /// i.e. mod(-1, 6283185307) = 5.2832e+009 wile Matlab's mod(-1, 6283185307) = -1.
        /// Therefore, DO NOT USE fmod!
        /// </summary>
        /// <param name="y"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        private static double FloatMod(double y, double x)
        {
            // The result takes the sign of x, so with x = 2π any y maps into [0, 2π). Example: y =
            // −π/2 gives −π/2 − 2π·floor(−0.25) = −π/2 + 2π = 3π/2. An x of 0 yields NaN.
            return y - x * Math.Floor(y / x);
        }
        public static double Bearing(int latitudeDegree1, int latitudeMinute1, double latitudeSecond1, CardinalPoint latitudeDirection1,
                                     int Longitude_Degree1, int Longitude_Minute1, double Longitude_Second1, CardinalPoint Longitude_Direction1,
                                     int latitudeDegree2, int latitudeMinute2, double latitudeSecond2, CardinalPoint latitudeDirection2,
                                     int longitudeDegree2, int longitudeMinute2, double longitudeSecond2, CardinalPoint longitudeDirection2)
        {
            double theta1 = DMSToRadians(latitudeDegree1, latitudeMinute1, latitudeSecond1, latitudeDirection1);
            double lambda1 = DMSToRadians(Longitude_Degree1, Longitude_Minute1, Longitude_Second1, Longitude_Direction1);
            double theta2 = DMSToRadians(latitudeDegree2, latitudeMinute2, latitudeSecond2, latitudeDirection2);
            double lambda2 = DMSToRadians(longitudeDegree2, longitudeMinute2, longitudeSecond2, longitudeDirection2);
            // Atan2 gives the initial great-circle bearing from point 1 to point 2 in (−π, π],
            // clockwise from north; FloatMod maps it into [0, 2π), so the result runs from 0 up to
            // 360 degrees. Example: (0°,0°) to (0°,1°E) gives atan2(sin 1°, 0) = π/2, so 90;
            // toward 1°W it gives −π/2, so 270. Identical points give atan2(0, 0) = 0.
            return RadiansToDecimalDegrees(
                FloatMod(Math.Atan2(Math.Sin(lambda2 - lambda1) * Math.Cos(theta2),
                Math.Cos(theta1) * Math.Sin(theta2) -
                Math.Sin(theta1) * Math.Cos(theta2) * Math.Cos(lambda2 - lambda1)),
                    2 * System.Math.PI));
        }
        public static double Bearing(double Latitude1, double Longitude1, double Latitude2, double Longitude2)
        {
            double theta1 = GPSPosition.DecimalDegreesToRadians(Latitude1);
            double lambda1 = GPSPosition.DecimalDegreesToRadians(Longitude1);
            double theta2 = GPSPosition.DecimalDegreesToRadians(Latitude2);
            double lambda2 = GPSPosition.DecimalDegreesToRadians(Longitude2);
            // Same bearing formula from signed decimal degrees, with the same 0 to 360 output
            // range.
            return RadiansToDecimalDegrees(
                FloatMod(Math.Atan2(Math.Sin(lambda2 - lambda1) * Math.Cos(theta2),
                Math.Cos(theta1) * Math.Sin(theta2) -
                Math.Sin(theta1) * Math.Cos(theta2) * Math.Cos(lambda2 - lambda1)),
                    2 * System.Math.PI));
        }
        public double BearingTo(
            int latitudeDegree, int latitudeMinute, double latitudeSecond, CardinalPoint latitudeDirection,
            int longitudeDegree, int longitudeMinute, double longitudeSecond, CardinalPoint longitudeDirection)
        {
            // Bearing is not symmetric: this position is the start, so swapping the points gives
            // the bearing of the reverse leg, which on a sphere generally differs from the forward
            // bearing by something other than exactly 180.
            return Bearing(
                LatitudeDegree, LatitudeMinute, LatitudeSecond, LatitudeDirection,
                LongitudeDegree, LongitudeMinute, LongitudeSecond, LongitudeDirection,
                latitudeDegree, latitudeMinute, latitudeSecond, latitudeDirection,
                longitudeDegree, longitudeMinute, longitudeSecond, longitudeDirection);
        }
        public double BearingTo(double latitude, double longitude)
        {
            // Builds the start point from this position's DMS fields, not from m_Latitude and
            // m_Longitude.
            double lat1 = DMSToDecimalDegrees(LatitudeDegree, LatitudeMinute, LatitudeSecond, LatitudeDirection);
            double lon1 = DMSToDecimalDegrees(LongitudeDegree, LongitudeMinute, LongitudeSecond, LongitudeDirection);
            return Bearing(lat1, lon1, latitude, longitude);
        }

        /// <summary>
        /// Returns GPSPosition Latitude as D.dddddddd format
        /// </summary>
        /// <returns></returns>
        public double GetLatitudeAsDecimalDegrees()
        {
            // Reads the DMS fields, not m_Latitude; the sign comes from LatitudeDirection.
            return DMSToDecimalDegrees(LatitudeDegree, LatitudeMinute, LatitudeSecond, LatitudeDirection) ;
        }

        /// <summary>
        /// Returns GPSPosition Latitude as Radians
        /// </summary>
        /// <returns></returns>
        public double GetLatitudeAsRadians()
        {
            // Equivalent to DecimalDegreesToRadians applied to the decimal latitude.
            return GetLatitudeAsDecimalDegrees() * Math.PI / 180.0;
        }

        /// <summary>
        /// Returns GPSPosition Latitude as D.mm format
        /// </summary>
        /// <returns></returns>
        public double GetLatitudeAsDM()
        {
            // Reads m_Latitude rather than the DMS fields and adds a sign only for South, so
            // m_Latitude is taken as a magnitude in whatever form its writer stored it.
            double latitude = this.m_Latitude ;
            if (m_LatitudeDirection == CardinalPoint.South)
            {
                latitude = -1 * latitude;
            }
            return latitude;
        }

        /// <summary>
        /// Returns GPSPosition Longitude as D.dddddddd format
        /// </summary>
        /// <returns></returns>
        public double GetLongitudeAsDecimalDegrees()
        {
            // Reads the DMS fields, not m_Longitude; West becomes negative.
            return DMSToDecimalDegrees(LongitudeDegree, LongitudeMinute, LongitudeSecond, LongitudeDirection);
        }
        /// <summary>
        /// Returns GPSPosition Longitude as Radians
        /// </summary>
        /// <returns></returns>
        public double GetLongitudeAsRadians()
        {
            return GetLongitudeAsDecimalDegrees() * Math.PI / 180.0;
        }
        /// <summary>
        /// Returns GPSPosition Longitude as D.mm format
        /// </summary>
        /// <returns></returns>
        public double GetLongitudeAsDM()
        {
            // Mirrors GetLatitudeAsDM with West as the negative hemisphere; reads m_Longitude, not
            // the DMS fields.
            double longitude = this.m_Longitude;
            if (m_LongitudeDirection == CardinalPoint.West)
            {
                longitude = -1 * longitude;
            }
            return longitude;
        }
    }
}
