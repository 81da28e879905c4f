using System;
using System.Collections.Generic;
using System.Linq;

namespace Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper
{
    /// <summary>
    /// The time zones of this machine, one for each standard name, and their UTC offsets with
    /// daylight saving.
    /// </summary>
    public static class WindowsTimeZones
    {
        private static List<TimeZoneItem> ms_listTimeZones;

        /// <summary>
        /// The system's time zones; where several share a standard name, the local zone stands for it,
        /// else the first of those that observe daylight saving this year, else the first one.
        /// </summary>
        public static List<TimeZoneItem> TimeZones
        {
            get
            {
                if (ms_listTimeZones == null)
                {
                    List<TimeZoneItem> list = new List<TimeZoneItem>();
                    HashSet<string> names = new HashSet<string>();
                    int year = DateTime.Today.Year;
                    List<TimeZoneInfo> zones = new List<TimeZoneInfo>(TimeZoneInfo.GetSystemTimeZones());
                    zones.Sort((a, b) => a.Id.CompareTo(b.Id));
                    zones = zones.FindAll(zone => zone.IsDaylightSavingTime(new DateTime(year, 1, 15)) || zone.IsDaylightSavingTime(new DateTime(year, 7, 15)))
                        .Concat(zones).ToList();
                    zones.Insert(0, TimeZoneInfo.Local);
                    foreach (TimeZoneInfo zone in zones)
                    {
                        if (names.Add(zone.StandardName))
                            list.Add(new TimeZoneItem(zone));
                    }
                    ms_listTimeZones = list;
                }
                return ms_listTimeZones;
            }
        }

        public static List<string> StandardTimeZonesList
        {
            get { return TimeZones.ConvertAll(item => item.StandardName); }
        }

        public static TimeZoneItem FindSystemTimeZoneByStandardName(string standardName)
        {
            TimeZoneItem item = TimeZones.Find(zone => zone.StandardName == standardName);
            if (item == null)
                throw new TimeZoneNotFoundException("Time zone not found: " + standardName);
            return item;
        }

        /// <summary>
        /// The offset from UTC of the zone at the given UTC date and time.
        /// </summary>
        public static TimeSpan GetUTCOffset(DateTime utc, TimeZoneItem timezone)
        {
            return timezone.TimeZoneInfo.GetUtcOffset(DateTime.SpecifyKind(utc, DateTimeKind.Utc));
        }

        /// <summary>
        /// The offset from UTC of the zone at the given date and time of that zone.
        /// </summary>
        public static TimeSpan GetUTCOffsetByLocal(DateTime local, TimeZoneItem timezone)
        {
            return timezone.TimeZoneInfo.GetUtcOffset(DateTime.SpecifyKind(local, DateTimeKind.Unspecified));
        }
    }
}
