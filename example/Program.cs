using System;
using AlroTec;

// London to Paris, in signed decimal degrees (South and West negative).
double km = GPSPosition.DistanceAsKm(51.5074, -0.1278, 48.8566, 2.3522);
double miles = GPSPosition.DistanceAsMiles(51.5074, -0.1278, 48.8566, 2.3522);
Console.WriteLine($"London to Paris: {km:F1} km, {miles:F1} miles");

GPSPosition.LatitudeDecimalDegreesToDMS(-33.8675, out int degree, out int minute, out double second, out GPSPosition.CardinalPoint direction);
Console.WriteLine($"Latitude -33.8675: {degree} {minute}' {second:F1}\" {direction}");

// A receiver fills a GPSPosition; a new one holds the no-fix defaults.
GPSPosition position = new GPSPosition();
Console.WriteLine($"Time of the fix: {position.GetUTCDateTime():yyyy-MM-dd HH:mm} UTC, {position.GetLocalDateTime():yyyy-MM-dd HH:mm} local");
