/*
 * Stand-in for the Windows kernel32.dll on machines that lack it: exports only
 * GetTimeZoneInformation, which GPSPosition.GetLocalDateTime calls. It fills the
 * TIME_ZONE_INFORMATION layout from the machine's time zone through the C library.
 * UTC = local time + bias + (standard or daylight) bias, all in minutes.
 */
#include <stdint.h>
#include <string.h>
#include <time.h>

#define TIME_ZONE_ID_STANDARD 1
#define TIME_ZONE_ID_DAYLIGHT 2

typedef struct
{
    int16_t parts[8];
} SystemTime;

typedef struct
{
    int32_t bias;
    uint16_t standardName[32];
    SystemTime standardDate;
    int32_t standardBias;
    uint16_t daylightName[32];
    SystemTime daylightDate;
    int32_t daylightBias;
} TimeZoneInformation;

static void CopyName(uint16_t *target, const char *name)
{
    for (int i = 0; i < 31 && name[i] != '\0'; i++)
    {
        target[i] = (unsigned char)name[i];
    }
}

int GetTimeZoneInformation(TimeZoneInformation *tz)
{
    time_t now = time(NULL);
    struct tm local;
    tzset();
    localtime_r(&now, &local);
    memset(tz, 0, sizeof(*tz));
    CopyName(tz->standardName, tzname[0]);
    CopyName(tz->daylightName, tzname[1]);
    if (local.tm_isdst <= 0)
    {
        tz->bias = (int32_t)(-local.tm_gmtoff / 60);
    }
    else
    {
        tz->bias = (int32_t)(timezone / 60);
    }
    /* The shift of daylight time: taken from now, or else from the next daylight moment within a year. */
    struct tm probe = local;
    for (int day = 30; day < 366 && probe.tm_isdst <= 0 && daylight; day += 30)
    {
        time_t later = now + (time_t)day * 86400;
        localtime_r(&later, &probe);
    }
    if (probe.tm_isdst > 0)
    {
        tz->daylightBias = (int32_t)(-probe.tm_gmtoff / 60) - tz->bias;
    }
    return local.tm_isdst > 0 ? TIME_ZONE_ID_DAYLIGHT : TIME_ZONE_ID_STANDARD;
}
